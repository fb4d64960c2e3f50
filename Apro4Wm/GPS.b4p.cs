/*
 * Groups GPS-related screen handlers and calendar helpers of the b4p partial class. Every value
 * travels as a string: numbers are parsed with the culture cul, an empty string counts as zero,
 * and results are written back with ToString(cul). The handlers save settings or erase user data
 * through __main_qryconfig, append position lines to a text file, and poll the position source on
 * a timer. The flag var__main_gpsexterno chooses between the serial receiver (__main_serial1,
 * __main_gps1) and the __main_gpsdrv driver. Every method catches its own exceptions, passes them
 * to ShowError, and returns "" on failure.
 */
using AdaptorsInfoDevice;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Telnorel
{
    public partial class b4p
    {
        #region  Internal Methods 

        /// <summary>
        /// Builds a day count from the day, month and year text boxes. The result goes into the
        /// shared fields var__funcionesgps_j (whole days) and var__funcionesgps_f (fraction of a
        /// day) rather than into the return value, which is always "".
        /// </summary>
        private string __funcionesgps_x760()
        {
            try
            {
                string var__funcionesgps_case0, var__funcionesgps_d, var__funcionesgps_m, var__funcionesgps_y, var__funcionesgps_ga, var__funcionesgps_dd, var__funcionesgps_fc;
                var__funcionesgps_case0 = "";
                var__funcionesgps_dd = "";
                var__funcionesgps_m = "";
                var__funcionesgps_y = "";
                var__funcionesgps_ga = "";
                var__funcionesgps_fc = "";
                var__funcionesgps_d = ((__funcionesgps_day).Text);
                var__funcionesgps_m = ((__funcionesgps_month).Text);
                var__funcionesgps_y = ((__funcionesgps_year).Text);
                var__funcionesgps_case0 = "1";
                // case0 is "1" for years of 1582 or later and "0" for earlier years. Later it
                // multiplies the fc correction and the 2-day term, so earlier years get neither.
                if ((var__funcionesgps_y == "" ? 0d : double.Parse(var__funcionesgps_y, cul)) < 1582)
                {
                    var__funcionesgps_case0 = "0";
                }
                // ga is the whole-day part of the day field, so a fractional day such as "15.25"
                // becomes ga = 15.
                var__funcionesgps_ga =(Math.Floor((var__funcionesgps_d == "" ? 0d : double.Parse(var__funcionesgps_d, cul)))).ToString(cul);
                // f is the fractional day minus one half, so it starts between -0.5 and 0.5. For a
                // whole day such as "15", f = 15 - 15 - 0.5 = -0.5.
                var__funcionesgps_f = ((var__funcionesgps_d == "" ? 0d : double.Parse(var__funcionesgps_d, cul)) - (var__funcionesgps_ga == "" ? 0d : double.Parse(var__funcionesgps_ga, cul)) - .5).ToString(cul);
                // Starts j with -floor((7 * (y + floor((m + 9) / 12))) / 4). The inner floor is 1
                // for months 3 to 14 and 0 for months 1 and 2, which moves the first two months
                // onto the previous year.
                var__funcionesgps_j = (0 - Math.Floor((7 * (Math.Floor(((var__funcionesgps_m == "" ? 0d : double.Parse(var__funcionesgps_m, cul)) + 9) / 12)) + (var__funcionesgps_y == "" ? 0d : double.Parse(var__funcionesgps_y, cul))) / 4)).ToString(cul);

                // The century correction is computed only when case0 is "1". For earlier years fc
                // keeps its value "" (zero), and the product at the next step adds nothing in any
                // case.
                if (!LCompareEqual(var__funcionesgps_case0, "0"))
                {
                    // Month 9 takes the year directly. The other branch reaches the same result
                    // for months 3 to 15 because floor(|m - 9| / 7) is 0 there; it reduces the
                    // year by one only for months 1, 2 and 16 or above.
                    if (LCompareEqual(var__funcionesgps_m, "9"))
                    {
                        var__funcionesgps_fc = (Math.Floor((var__funcionesgps_y == "" ? 0d : double.Parse(var__funcionesgps_y, cul)))).ToString(cul);
                    }
                    else
                    {
                        // dd = |m - 9| is never zero in this branch, because month 9 goes the
                        // other way, so the division on the next line is safe. s is -1 for months
                        // below 9 and +1 above.
                        var__funcionesgps_dd = (Math.Abs((var__funcionesgps_m == "" ? 0d : double.Parse(var__funcionesgps_m, cul)) - 9)).ToString(cul);
                        var__funcionesgps_s = (((var__funcionesgps_m == "" ? 0d : double.Parse(var__funcionesgps_m, cul)) - 9) / (var__funcionesgps_dd == "" ? 0d : double.Parse(var__funcionesgps_dd, cul))).ToString(cul);
                        var__funcionesgps_fc = (Math.Floor((var__funcionesgps_y == "" ? 0d : double.Parse(var__funcionesgps_y, cul)) + (var__funcionesgps_s == "" ? 0d : double.Parse(var__funcionesgps_s, cul)) * Math.Floor((var__funcionesgps_dd == "" ? 0d : double.Parse(var__funcionesgps_dd, cul)) / 7))).ToString(cul);
                    }
                    // Reduces fc to a century number and then to -floor((century + 1) * 3 / 4).
                    // Example: y = 2000, m = 1 gives fc = 1999, then 19, then -floor(20 * 3 / 4) =
                    // -15.
                    var__funcionesgps_fc = (Math.Floor((var__funcionesgps_fc == "" ? 0d : double.Parse(var__funcionesgps_fc, cul)) / 100)).ToString(cul);
                    var__funcionesgps_fc = (0 - Math.Floor(((var__funcionesgps_fc == "" ? 0d : double.Parse(var__funcionesgps_fc, cul)) + 1) * 3 / 4)).ToString(cul);
                }
                // Adds floor(275 * m / 9), the whole day, and the correction (zero when case0 is
                // "0") to the partial total in j.
                var__funcionesgps_j = ((var__funcionesgps_j == "" ? 0d : double.Parse(var__funcionesgps_j, cul)) + Math.Floor(275 * (var__funcionesgps_m == "" ? 0d : double.Parse(var__funcionesgps_m, cul)) / 9) + (var__funcionesgps_ga == "" ? 0d : double.Parse(var__funcionesgps_ga, cul)) + (var__funcionesgps_case0 == "" ? 0d : double.Parse(var__funcionesgps_case0, cul)) * (var__funcionesgps_fc == "" ? 0d : double.Parse(var__funcionesgps_fc, cul))).ToString(cul);
                // Adds the fixed offset, 2 days only when case0 is "1", and 367 days per year,
                // which completes the whole-day count.
                var__funcionesgps_j = ((var__funcionesgps_j == "" ? 0d : double.Parse(var__funcionesgps_j, cul)) + 1721027 + 2 * (var__funcionesgps_case0 == "" ? 0d : double.Parse(var__funcionesgps_case0, cul)) + 367 * (var__funcionesgps_y == "" ? 0d : double.Parse(var__funcionesgps_y, cul))).ToString(cul);
                // A non-negative fraction means the time is at or after the half-day point, so j
                // and f stay as computed.
                if ((var__funcionesgps_f == "" ? 0d : double.Parse(var__funcionesgps_f, cul)) >= 0)
                {
                    return "";
                }
                // A negative fraction moves back one day: f rises by 1 and j falls by 1. Example:
                // day "15" gives f = -0.5, so f becomes 0.5 and j goes down by one.
                var__funcionesgps_f = ((var__funcionesgps_f == "" ? 0d : double.Parse(var__funcionesgps_f, cul)) + 1).ToString(cul);
                var__funcionesgps_j = ((var__funcionesgps_j == "" ? 0d : double.Parse(var__funcionesgps_j, cul)) - 1).ToString(cul);
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__funcionesgps_x760");
                return "";
            }
        }

        /// <summary>
        /// When the user-data form closes, this handler runs the connect routine again and restarts
        /// timer2, in that order.
        /// </summary>
        private string __main_fdatosusuarios_close()
        {
            try
            {
                __main_mnuconnect_click();
                __main_timer2.Enabled = Convert.ToBoolean("true".ToLower(cul));
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_fdatosusuarios_close");
                return "";
            }
        }

        /// <summary>
        /// Language "4" is first selected and then applied, in that order.
        /// </summary>
        private string __main_fr_click()
        {
            try
            {
                __main_sel_lang("4");
                __main_cambiar_idioma("4");
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_fr_click");
                return "";
            }
        }

        /// <summary>
        /// Fills the registration form's two labels with the current user and the application
        /// version stored in the shared fields.
        /// </summary>
        private string __main_fregistro_show()
        {
            try
            {
                //Form 'registro' object
                __main_reglabel1.Text = var__main_user;
                __main_reglabel2.Text = var__main_appver;
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_fregistro_show");
                return "";
            }
        }

        /// <summary>
        /// Deletes every row of DATOS_USUARIO after the user confirms, then empties the on-screen
        /// table to match.
        /// </summary>
        private string __main_mnudu_click()
        {
            try
            {
                string var__main_answer;
                // The dialog result is turned into its integer text, and 6 is the value of
                // DialogResult.Yes. Answering No leaves the data alone.
                var__main_answer = ((int)System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "11"), __main_msg_box(var__main_lang, "13"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1)).ToString(cul);
                if ((var__main_answer) == "6")
                {
                    {
						System.Windows.Forms.Cursor.Current = Convert.ToBoolean("true".ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
                        // The command object is rebuilt on every use against the current
                        // connection, and the old one is first removed from
                        // CEnhancedObject.htShemotAzamim. Without this, that table would keep a
                        // stale entry.
                        if (htControls["__main_qryconfig"] != null)
                            CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);
                        __main_qryconfig = new B4PSQL.Command("", __main_dbconfig.Value);
                        htControls["__main_qryconfig"] = __main_qryconfig;
                        CEnhancedObject.htShemotAzamim[__main_qryconfig] = "__main_qryconfig";
                        // The delete runs inside a transaction on __main_dbconfig. If the delete
                        // throws, the catch block closes the transaction.
                        __main_dbconfig.BeginTransaction();
                        __main_qryconfig.CommandText = "DELETE FROM DATOS_USUARIO";
                        __main_qryconfig.ExecuteNonQuery();
                        __main_dbconfig.EndTransaction();
						System.Windows.Forms.Cursor.Current = Convert.ToBoolean("false".ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
                        // Clears the grid's DataTable and accepts the changes, so the cleared rows
                        // are not left pending as deletions, then redraws the grid.
                        __main_tabledu.dataTable.Clear();
                        __main_tabledu.dataTable.AcceptChanges();
                        ((__main_tabledu)).Refresh();
                        // Updates the detail view for whatever row the grid now reports as
                        // current, after the table has been emptied.
                        __main_ver_registro_du(__main_tabledu.CurrentCell.RowNumber.ToString(cul));
                    }
                }
                return "";
            }
            catch (Exception e)
            {
                // Ends the transaction on any failure, including failures thrown before
                // BeginTransaction was called.
                __main_dbconfig.EndTransaction();
                ShowError(e, "__main_mnudu_click");
                return "";
            }
        }

        private string __veralarmas_veralarmasbtncerrar_click()
        {
            try
            {
                __veralarmas_fveralarmas.close();
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__veralarmas_veralarmasbtncerrar_click");
                return "";
            }
        }

        /// <summary>
        /// Appends one line "lat;lon;heading;timestamp;banda" to AvisosRD.txt in b4pdir. The
        /// heading comes from the serial receiver or from the driver, depending on
        /// var__main_gpsexterno.
        /// </summary>
        private string __main_guardarposrd(string var__main_banda)
        {
            try
            {
                // A log flag of "N" turns the logging off completely. No file is touched in that
                // case.
                if (LCompareEqual(var__main_actrd_log, "N"))
                {
                    return "";
                }
                string var__main_linea, var__main_fechagps;
                var__main_fechagps = "";
                var__main_linea = "";
                // The timestamp has the form day-month-year hour:minute:second with no zero
                // padding, so 09:05:03 is written as 9:5:3. It uses local time from DateTime.Now.
                var__main_fechagps = (((((((System.DateTime.Now.Day.ToString(cul)) + "-") + System.DateTime.Now.Month.ToString(cul)) + "-") + System.DateTime.Now.Year.ToString(cul)) + " ") + System.DateTime.Now.Hour.ToString(cul)) + ":" + System.DateTime.Now.Minute.ToString(cul) + ":" + System.DateTime.Now.Second.ToString(cul);
                // The external receiver gives its heading through CourseOverGround. The driver
                // path formats Heading with cul.
                if (LCompareEqual(var__main_gpsexterno, "true"))
                {
                    var__main_linea = ((__main_lat).Text) + ";" + ((__main_lon).Text) + ";" + __main_gps1.CourseOverGround + ";" + var__main_fechagps + ";" + var__main_banda;
                }
                else
                {
                    var__main_linea = ((__main_lat).Text) + ";" + ((__main_lon).Text) + ";" + __main_gpsdrv.Heading.ToString(cul) + ";" + var__main_fechagps + ";" + var__main_banda;
                }
                // Opens the file in append mode with ASCII encoding under the key "_main_con1". If
                // that key is still present in htStreams, Add throws and the line is not written.
                htStreams.Add("_main_con1", new CStreamWriter(System.IO.Path.Combine(b4pdir, b4pdir + "\\AvisosRD.txt"), true, Encoding.ASCII));
                ((htStreams[("_main_con1")] as StreamWriter)).WriteLine(var__main_linea);
                // The file is opened and closed on every call, and the key is removed again, so
                // the next call can add it once more.
                if (htStreams.Contains("_main_con1"))
                {
                    ((htStreams[("_main_con1")] as IStream)).Close();
                    htStreams.Remove("_main_con1");
                    GC.Collect();
                }
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_guardarposrd");
                return "";
            }
        }

        /// <summary>
        /// Switches the antenna off if it is on, clears var__main_actrd, and then opens the
        /// configuration form chosen by var__main_tipord.
        /// </summary>
        private string __main_mnurd_click()
        {
            try
            {
                if (LCompareEqual(var__main_antenaencendida, "true"))
                {
                    __main_apagar_rd();
                    var__main_antenaencendida = "false";
                }
                var__main_actrd = "false";
                // Types "1" to "3" each open their own configuration form. Type "4" only shows
                // message 4. Any other value does nothing further.
                switch ((var__main_tipord))
                {
                    case "1":
                        {
                            __main_fconfigrda.show();
                            break;
                        }
                    case "2":
                        {
                            __main_fconfigrdb.show();
                            break;
                        }
                    case "3":
                        {
                            __main_fconfigrdc.show();
                            break;
                        }
                    case "4":
                        System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "4"), "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        return "";
                }
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_mnurd_click");
                return "";
            }
        }

        /// <summary>
        /// Plays the voice sample for the current language on the speaker and keeps the resulting
        /// channel so it can be controlled later.
        /// </summary>
        private string __main_imagebutton2_click()
        {
            try
            {
                string var__main_canal1;
                // Closes the speaker and opens it again with fixed parameters (44100, 16, true, 0,
                // 16) before every playback.
                __main_speaker.close();
                __main_speaker.open(44100, 16, Convert.ToBoolean("true".ToLower(cul)), 0, 16);
                // The file name is built from "1x0" plus the language code, for example "1x04.wav"
                // when the language is "4".
                __main_sonidovoces.load(b4pdir + "\\1x0" + var__main_lang + ".wav");
                // Volume and pan come from the two track bars, cast through double to uint.
                __main_sonidovoces.volume(((uint)((double)(__main_trackvolvoz).Value)));
                __main_sonidovoces.pan(((uint)((double)(__main_trackpanvoz).Value)));
                // playSound returns a channel index. It passes through text and back to int to
                // look up the channel that __main_canalvoces then holds.
                var__main_canal1 = __main_speaker.playSound(__main_sonidovoces.Value()).ToString(cul);
                __main_canalvoces.Value = __main_speaker.channel((int)(var__main_canal1 == "" ? 0d : double.Parse(var__main_canal1, cul)));
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_imagebutton2_click");
                return "";
            }
        }

        /// <summary>
        /// Returns, as text, the number of days between __funcionesgps_tishrei1 of the given year
        /// and of the following year. On an error it returns "".
        /// </summary>
        private string __funcionesgps_lengthofyear(string var__funcionesgps_nyearh)
        {
            try
            {
                string var__funcionesgps_dd1, var__funcionesgps_dd2, var__funcionesgps_dd3, var__funcionesgps_dh1, var__funcionesgps_dh2;

                var__funcionesgps_dd1 = "";
                var__funcionesgps_dd2 = "";
                var__funcionesgps_dd3 = "";
                var__funcionesgps_dh1 = "";
                var__funcionesgps_dh2 = "";
                // dh2 is the start date of the given year and dh1 the start date of the next year.
                // Both are date strings in dateFormat.
                var__funcionesgps_dh2 = __funcionesgps_tishrei1(var__funcionesgps_nyearh);
                var__funcionesgps_dh1 = __funcionesgps_tishrei1(((var__funcionesgps_nyearh == "" ? 0d : double.Parse(var__funcionesgps_nyearh, cul)) + 1).ToString(cul));
                // Only the day of the year of each date is kept, so the plain difference is
                // correct only when both dates fall in the same calendar year.
                var__funcionesgps_dd3 = new DateTime(Other.DateTimeParse(var__funcionesgps_dh2, dateFormat)).DayOfYear.ToString(cul);
                var__funcionesgps_dd1 = new DateTime(Other.DateTimeParse(var__funcionesgps_dh1, dateFormat)).DayOfYear.ToString(cul);
                var__funcionesgps_dd2 = ((var__funcionesgps_dd1 == "" ? 0d : double.Parse(var__funcionesgps_dd1, cul)) - (var__funcionesgps_dd3 == "" ? 0d : double.Parse(var__funcionesgps_dd3, cul))).ToString(cul);
                // A difference below 353 means the second date fell in the next calendar year.
                // Example: days 270 and 258 give -12, and adding 365 gives 353.
                if ((var__funcionesgps_dd2 == "" ? 0d : double.Parse(var__funcionesgps_dd2, cul)) < 353)
                {
                    var__funcionesgps_date_split = var__funcionesgps_dh2.Split(".".ToCharArray());
                    // The year is taken as the third dot-separated part of dh2. The day of the
                    // year of 31.12 of that year gives 365 or 366 to add.
                    var__funcionesgps_c = new DateTime(Other.DateTimeParse("31.12." + ((string[])var__funcionesgps_date_split)[2], dateFormat)).DayOfYear.ToString(cul);
                    var__funcionesgps_dd2 = ((var__funcionesgps_dd2 == "" ? 0d : double.Parse(var__funcionesgps_dd2, cul)) + (var__funcionesgps_c == "" ? 0d : double.Parse(var__funcionesgps_c, cul))).ToString(cul);
                }
                return var__funcionesgps_dd2;
            }
            catch (Exception e)
            {
                ShowError(e, "__funcionesgps_lengthofyear");
                return "";
            }
        }

        private string __main_fonlineconfigbtn_click()
        {
            try
            {
				__main_fonlineconfig.close();
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_fonlineconfigbtn_click");
                return "";
            }
        }

        /// <summary>
        /// Converts a date given as text into the numbering built on __funcionesgps_tishrei1 and
        /// returns only the day of the month. The year and month parameters are reassigned only
        /// locally, since they are passed by value.
        /// </summary>
        private string __funcionesgps_gregtoheb(string var__funcionesgps_dgreg, string var__funcionesgps_nyearh, string var__funcionesgps_nmonthh, string var__funcionesgps_ndateh)
        {
            try
            {
                string var__funcionesgps_dd, var__funcionesgps_dd1, var__funcionesgps_dd2, var__funcionesgps_dd3, var__funcionesgps_dd4, var__funcionesgps_dd5, var__funcionesgps_dg, var__funcionesgps_dm;

                var__funcionesgps_dd = "";
                var__funcionesgps_dd1 = "";
                var__funcionesgps_dd2 = "";
                var__funcionesgps_dd3 = "";
                var__funcionesgps_dd4 = "";
                var__funcionesgps_dd5 = "";
                var__funcionesgps_dg = "";
                var__funcionesgps_dm = "";

                // dd2 is the product of the two constants and is used as the average year length
                // to estimate the year number.
                var__funcionesgps_dd = (29.53059413580247).ToString(cul);
                var__funcionesgps_dd2 = ((var__funcionesgps_dd == "" ? 0d : double.Parse(var__funcionesgps_dd, cul)) * 12.368421052631579).ToString(cul);
                var__funcionesgps_dg = new DateTime(Other.DateTimeParse("01.01.1900", dateFormat)).ToString(dateFormat, cul);
                // The day offset of dgreg from 01.01.1900 plus 2067025 is divided by dd2, and 1 is
                // added, to give the first guess for the year.
                var__funcionesgps_dd1 = __funcionesgps_daysbetweendates(var__funcionesgps_dgreg, var__funcionesgps_dg);
                var__funcionesgps_dd1 = ((var__funcionesgps_dd1 == "" ? 0d : double.Parse(var__funcionesgps_dd1, cul)) + 2067025).ToString(cul);
                var__funcionesgps_nyearh = ((Math.Floor((var__funcionesgps_dd1 == "" ? 0d : double.Parse(var__funcionesgps_dd1, cul)) / (var__funcionesgps_dd2 == "" ? 0d : double.Parse(var__funcionesgps_dd2, cul)))) + 1).ToString(cul);
                var__funcionesgps_dd = __funcionesgps_tishrei1(var__funcionesgps_nyearh);
                // If the year's start date equals the given date, this is day 1 of month 1 and no
                // search is needed.
                if (CompareEqual(var__funcionesgps_dd, var__funcionesgps_dgreg))
                {
                    var__funcionesgps_nmonthh = "1";
                    var__funcionesgps_ndateh = "1";
                }
                else
                {
                    // If the guessed year starts before the given date, the year moves forward
                    // while the next year still starts on or before that date. Otherwise it moves
                    // back until its start is not after the date.
                    if (((Other.DateTimeParse(var__funcionesgps_dd, dateFormat)) < (Other.DateTimeParse(var__funcionesgps_dgreg, dateFormat))))
                    {
                        while (((Other.DateTimeParse(__funcionesgps_tishrei1(((((var__funcionesgps_nyearh == "" ? 0d : double.Parse(var__funcionesgps_nyearh, cul)) + 1)).ToString(cul))), dateFormat)) <= (Other.DateTimeParse(var__funcionesgps_dgreg, dateFormat))))
                        {
                            var__funcionesgps_nyearh = ((((var__funcionesgps_nyearh == "" ? 0d : double.Parse(var__funcionesgps_nyearh, cul)) + 1)).ToString(cul));
                        }
                    }
                    else
                    {
                        // Steps one year back at once, because the guessed year starts after the
                        // given date.
                        var__funcionesgps_nyearh = ((((var__funcionesgps_nyearh == "" ? 0d : double.Parse(var__funcionesgps_nyearh, cul)) - 1)).ToString(cul));
                        while (((Other.DateTimeParse(__funcionesgps_tishrei1(var__funcionesgps_nyearh), dateFormat)) > (Other.DateTimeParse(var__funcionesgps_dgreg, dateFormat))))
                        {
                            var__funcionesgps_nyearh = ((((var__funcionesgps_nyearh == "" ? 0d : double.Parse(var__funcionesgps_nyearh, cul)) - 1)).ToString(cul));
                        }
                    }
                    // dd1 is the number of days from the start of the found year to the given
                    // date. The month loop uses it up month by month.
                    var__funcionesgps_dd1 = __funcionesgps_daysbetweendates(var__funcionesgps_dgreg, __funcionesgps_tishrei1(var__funcionesgps_nyearh));
                    var__funcionesgps_dd2 = __funcionesgps_lengthofyear(var__funcionesgps_nyearh);
                    // The year length sets the variable months: 353 or 383 days makes month 3
                    // short (29 days), and 355 or 385 days makes month 2 long (30 days).
                    if ((LCompareEqual(var__funcionesgps_dd2, "353")) || (LCompareEqual(var__funcionesgps_dd2, "383")))
                    {
                        var__funcionesgps_dd3 = "true";
                    }
                    else
                    {
                        var__funcionesgps_dd3 = "false";
                    }
                    if ((LCompareEqual(var__funcionesgps_dd2, "355")) || (LCompareEqual(var__funcionesgps_dd2, "385")))
                    {
                        var__funcionesgps_dd5 = "true";
                    }
                    else
                    {
                        var__funcionesgps_dd5 = "false";
                    }
                    // dd4 decides whether month 6 exists. When it is not "true", month 5 jumps
                    // straight to 7.
                    var__funcionesgps_dd4 =  __funcionesgps_isleapyear(var__funcionesgps_nyearh);
                    var__funcionesgps_nmonthh = "1";
                    // Subtracts whole months from dd1 until the remainder is smaller than the
                    // current month's length. Example: dd1 = 45 takes 30 for month 1, leaving 15,
                    // which is below 29 for month 2, so the result is day 16.
                    do
                    {
                        switch ((var__funcionesgps_nmonthh))
                        {
                            case "1":
                            case "5":
                            case "8":
                            case "10":
                            case "12":
                                var__funcionesgps_dg = "30";
                                break;
                            case "4":
                            case "7":
                            case "9":
                            case "11":
                            case "13":
                                var__funcionesgps_dg = "29";
                                break;
                            case "6":
                                var__funcionesgps_dg = "30";
                                break;
                            case "2":
                                if (var__funcionesgps_dd5.ToLower(cul) == "true")
                                {
                                    var__funcionesgps_dg = "30";
                                }
                                else
                                {
                                    var__funcionesgps_dg = "29";
                                }
                                break;
                            case "3":
                                if (var__funcionesgps_dd3.ToLower(cul) == "true")
                                {
                                    var__funcionesgps_dg = "29";
                                }
                                else
                                {
                                    var__funcionesgps_dg = "30";
                                }
                                break;
                        }
                        // A remainder equal to the month length still moves to the next month,
                        // because the day number is the remainder plus one.
                        if ((var__funcionesgps_dd1 == "" ? 0d : double.Parse(var__funcionesgps_dd1, cul)) >= (var__funcionesgps_dg == "" ? 0d : double.Parse(var__funcionesgps_dg, cul)))
                        {
                            var__funcionesgps_dm = "true";
                            if ((var__funcionesgps_dd4.ToLower(cul) == "true") || !LCompareEqual(var__funcionesgps_nmonthh, "5"))
                            {
                                var__funcionesgps_nmonthh = ((((var__funcionesgps_nmonthh == "" ? 0d : double.Parse(var__funcionesgps_nmonthh, cul)) + 1)).ToString(cul));
                            }
                            else
                            {
                                var__funcionesgps_nmonthh = ((((var__funcionesgps_nmonthh == "" ? 0d : double.Parse(var__funcionesgps_nmonthh, cul)) + 2)).ToString(cul));
                            }
                            var__funcionesgps_dd1 = ((((var__funcionesgps_dd1 == "" ? 0d : double.Parse(var__funcionesgps_dd1, cul)) - (var__funcionesgps_dg == "" ? 0d : double.Parse(var__funcionesgps_dg, cul)))).ToString(cul));
                        }
                        else
                        {
                            var__funcionesgps_dm = "false";
                        }
                    } while (!(LCompareEqual(var__funcionesgps_dm, "false")));
                    // The remaining offset is zero-based, so 1 is added to get the day of the
                    // month.
                    var__funcionesgps_ndateh = ((((var__funcionesgps_dd1 == "" ? 0d : double.Parse(var__funcionesgps_dd1, cul)) + 1)).ToString(cul));
                }
                return var__funcionesgps_ndateh;
            }
            catch (Exception e)
            {
                ShowError(e, "__funcionesgps_gregtoheb");
                return "";
            }
        }

        /// <summary>
        /// When the GPS settings form closes, this handler saves its fields to row ID=1 of table
        /// GPS, applies the antenna mode, sets up the position source again, and reconnects.
        /// </summary>
        private string __main_fgps_close()
        {
            try
            {
                // Rebuilds and registers the command in the same way as the other database
                // handlers before starting a transaction.
                if (htControls["__main_qryconfig"] != null)
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);
                __main_qryconfig = new B4PSQL.Command("", __main_dbconfig.Value);
                htControls["__main_qryconfig"] = __main_qryconfig;
                CEnhancedObject.htShemotAzamim[__main_qryconfig] = "__main_qryconfig";
                __main_dbconfig.BeginTransaction();
                __main_qryconfig.CommandText = "UPDATE GPS ";
                // Text fields are embedded with their single quotes doubled. Numeric fields go
                // through double.Parse, so non-numeric input throws, and the catch block ends the
                // transaction without saving.
                __main_qryconfig.CommandText = __main_qryconfig.CommandText + "SET PUERTO ='" + ((__main_txtpuerto).Text).Replace("'", "''") + "', BAUDIOS=" + double.Parse(((__main_txtbaudios).Text), cul).ToString(cul);
                __main_qryconfig.CommandText = __main_qryconfig.CommandText + ", BITS=" + double.Parse(((__main_txtbits).Text), cul).ToString(cul) + ", STOPBITS=" + double.Parse(((__main_txtstopbits).Text), cul).ToString(cul);
                __main_qryconfig.CommandText = __main_qryconfig.CommandText + ", PARIDAD='" + ((__main_txtparidad).Text).Replace("'", "''") + "' ";
                __main_qryconfig.CommandText = __main_qryconfig.CommandText + ", FILTRO1_ESCANEO=" + __main_numgpsangulolow.Value.ToString(cul);
                __main_qryconfig.CommandText = __main_qryconfig.CommandText + ", FILTRO2_ESCANEO=" + __main_numgpsangulohigh.Value.ToString(cul);
                __main_qryconfig.CommandText = __main_qryconfig.CommandText + ", LARGO_ESCANEO=" + __main_numgpslargo.Value.ToString(cul);
                __main_qryconfig.CommandText = __main_qryconfig.CommandText + ", ANCHO_ESCANEO=" + __main_numgpsancho.Value.ToString(cul);
                // A null var__main_autospeed is stored as an empty string.
                __main_qryconfig.CommandText = __main_qryconfig.CommandText + ", AUTOSPEED='" + (var__main_autospeed ?? "").Replace("'", "''") + "'";
                __main_qryconfig.CommandText = __main_qryconfig.CommandText + ", RECEPCION=" + __main_configgpsnum1.Value.ToString(cul);
                // The RECEPCION value also switches the antenna menu: greater than zero enables it
                // and sets var__main_actrd to "true", while zero disables it and clears the flag.
                if ((double)(__main_configgpsnum1.Value) > 0)
                {
                    var__main_actrd = "true";
                    __main_mnurd.Text = "Antena";
                    __main_mnurd.Enabled = Convert.ToBoolean("true".ToLower(cul));
                }
                else
                {
                    var__main_actrd = "false";
                    __main_mnurd.Text = "- Configuración de funciones -";
                    __main_mnurd.Enabled = Convert.ToBoolean("false".ToLower(cul));
                }
                // var__main_tipord takes the new reception type before the command is run. It is
                // reused below to decide whether to start or stop the antenna.
                var__main_tipord = __main_configgpsnum1.Value.ToString(cul);
                __main_qryconfig.CommandText = __main_qryconfig.CommandText + " WHERE ID=1";
                __main_qryconfig.ExecuteNonQuery();
                __main_dbconfig.EndTransaction();
                // A positive type starts the antenna only when __main_cfggpscomodin shows "0". A
                // zero type stops it only when __main_cfggpscomodin is above zero.
                if ((var__main_tipord == "" ? 0d : double.Parse(var__main_tipord, cul)) > 0)
                {
                    if (__main_cfggpscomodin.Text == "0")
                    {
                        __main_inicializo_rd();
                        __main_imgbtnreset.Text = "*";
                    }
                }
                else
                {
                    __main_imgbtnreset.Text = "";
                    if (double.Parse(__main_cfggpscomodin.Text, cul) > 0)
                    {
                        // var__main_tipord is set to the value in __main_cfggpscomodin only for
                        // the __main_apagar_rd call, then reset to "0", so the shutdown runs for
                        // that type.
                        var__main_tipord = __main_cfggpscomodin.Text; __main_apagar_rd(); var__main_tipord = "0";
                        if (((__main_serial2.PortOpen)).ToString(cul).ToLower(cul).ToLower(cul) == "true")
                        {
                            __main_serial2.PortOpen = Convert.ToBoolean("false".ToLower(cul));
                        }
                    }
                }
                // The serial port is closed before its settings change. The port number, bit rate,
                // data bits, stop bits and parity come from the same text boxes that were just
                // saved.
                if (LCompareEqual(var__main_gpsexterno, "true"))
                {
                    if (((__main_serial1.PortOpen)).ToString(cul).ToLower(cul).ToLower(cul) == "true")
                    {
                        __main_serial1.PortOpen = Convert.ToBoolean("false".ToLower(cul));
                    }
                    var__main_puerto = ((__main_txtpuerto).Text);
                    __main_serial1.CommPort = (int)(double.Parse(((__main_txtpuerto).Text), cul));
                    __main_serial1.BitRate = (int)(double.Parse(((__main_txtbaudios).Text), cul));
                    __main_serial1.DataBits = (int)(double.Parse(((__main_txtbits).Text), cul));
                    __main_serial1.StopBits = (float)(double.Parse(((__main_txtstopbits).Text), cul));
                    __main_serial1.Parity = ((__main_txtparidad).Text);
                }
                else
                {
                    // Without an external receiver, the driver is opened here instead.
                    __main_gpsdrv.Open();
                }
                // Copies the scan filters and sizes into the shared fields and clears the position
                // fields, so old readings are not shown after the change.
                var__main_largo_escaneo = __main_numgpslargo.Value.ToString(cul);
                var__main_ancho_escaneo = __main_numgpsancho.Value.ToString(cul);
                var__main_filtro1_escaneo = __main_numgpsangulolow.Value.ToString(cul);
                var__main_filtro2_escaneo = __main_numgpsangulohigh.Value.ToString(cul);
                __main_rumbo.Text = "";
                __main_lat.Text = "";
                __main_lon.Text = "";
                __main_alt.Text = "";
                __main_fecha.Text = "";
                __main_hora.Text = "";
                // Reconnects and restarts timer2 after all the settings are applied.
                __main_mnuconnect_click();
                __main_timer2.Enabled = Convert.ToBoolean("true".ToLower(cul));
                return "";
            }
            catch (Exception e)
            {
                // Closes the transaction whether the failure came from parsing, the update, or the
                // later port setup.
                __main_dbconfig.EndTransaction();
                ShowError(e, "__main_fgps_close");
                return "";
            }
        }

        /// <summary>
        /// On each tick, counts toward the online download and then polls the active position
        /// source.
        /// </summary>
        private string __main_timer1_tick()
        {
            try
            {
                var__main_contadortimeronline = ((((var__main_contadortimeronline == "" ? 0d : double.Parse(var__main_contadortimeronline, cul)) + 1)).ToString(cul));
                // When the counter reaches var__main_tiempoonline it resets to "0", and data is
                // downloaded only if var__main_datos_online is "true". Example: a value of "10"
                // triggers on every tenth tick, while an empty value triggers on every tick.
                if ((var__main_contadortimeronline == "" ? 0d : double.Parse(var__main_contadortimeronline, cul)) >= (var__main_tiempoonline == "" ? 0d : double.Parse(var__main_tiempoonline, cul)))
                {
                    if (LCompareEqual(var__main_datos_online, "true"))
                    {
                        __datosonline_descargarinfo();
                    }
                    var__main_contadortimeronline = "0";
                }
                // The external receiver is handled by __main_timer1_tick1. Otherwise the driver is
                // asked for data with GetGpsData(6000).
                if (LCompareEqual(var__main_gpsexterno, "true"))
                {
                    __main_timer1_tick1();
                }
                else
                {
                    __main_gpsdrv.GetDeviceData();
                    // New data is processed by __main_timer1_tick2. If none arrives, only
                    // __main_hardware.KeepAlive is called.
                    if ((__main_gpsdrv.GetGpsData(6000)).ToString(cul).ToLower(cul) == "true")
                    {
                        __main_timer1_tick2();
                    }
                    else
                    {
                        __main_hardware.KeepAlive();
                    }
                }
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_timer1_tick");
                return "";
            }
        }

        /// <summary>
        /// Selects the fourth entry of the speed limiter list.
        /// </summary>
        private string __main_imglimvel40_click()
        {
            try
            {
                __main_numlimitadorvel.SelectedIndex = 3;
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_imglimvel40_click");
                return "";
            }
        }

        #endregion
    }
}
