/*
 * Handles several form actions: it reports a position over HTTP, fills the settings form from the
 * GPS table and in-memory flags, shuts down the GPS alarm, reacts to losing satellites, and
 * imports rows from SMS.txt that fall inside a latitude/longitude box into the __main_temp table.
 * It also holds small string helpers and click handlers. Whenever one of these methods replaces a
 * shared object, it first removes the old object's entry from CEnhancedObject.htShemotAzamim, then
 * stores the new one in htControls and names it in htShemotAzamim, so each name maps to exactly
 * one live object. Exceptions go to ShowError, and most methods then return an empty string.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using B4PSQL;
using HTTP;
using FMOD;
using System.Text;
using AdaptorsInfoDevice;
using BytesConverter;

namespace Telnorel
{
    public partial class b4p
    {
        /// <summary>
        /// Sends one position report as an HTTP GET to var__main_vhttp + "insertdata.php". It
        /// identifies the device by the first network adapter, or by the device ID when there is no
        /// adapter. If the reply text does not contain "Ok", the reply is shown to the user. The
        /// method returns "" on every path.
        /// </summary>
        private string __main_mnuenviarposicion(string var__main_locallat, string var__main_locallon, string var__main_localrumbo)
        {
            string var__main_ip = "";
            string var__main_hwaddress = "";
            string var__main_result = "";
            try
            {
                System.Windows.Forms.Cursor.Current = bool.Parse("true".ToLower(cul)) ? Cursors.WaitCursor : Cursors.Default;
                if (htControls["__main_infoadaptors"] != null)
                {
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_infoadaptors"]);
                }
                __main_infoadaptors = new Adaptors();
                htControls["__main_infoadaptors"] = __main_infoadaptors;
                CEnhancedObject.htShemotAzamim[__main_infoadaptors] = "__main_infoadaptors";
                if (htControls["__main_convbyteconverter"] != null)
                {
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_convbyteconverter"]);
                }
                __main_convbyteconverter = new BytesConverter.BytesConverter();
                htControls["__main_convbyteconverter"] = __main_convbyteconverter;
                CEnhancedObject.htShemotAzamim[__main_convbyteconverter] = "__main_convbyteconverter";
                // The adapter count is compared as a string, so only an exact count of zero takes
                // the device-ID branch.
                var__main_result = __main_infoadaptors.AdaptorCount().ToString(cul);
                if (LCompareEqual(var__main_result, "0"))
                {
                    var__main_hwaddress = __main_hardware.GetDeviceID();
                    var__main_ip = "0.0.0.0";
                }
                else
                {
                    // var__main_infobuf is a field, not a local, so it keeps this byte buffer
                    // after the method returns.
                    var__main_infobuf = __main_infoadaptors.AdaptorAt(0);
                    // The byte at offset 400 gives how many bytes to hex-encode, starting at
                    // offset 404. For example, if that byte is 3, bytes 404 through 406 are
                    // encoded.
                    var__main_hwaddress = __main_convbyteconverter.HexFromBytes((byte[])var__main_infobuf, 404, (int)(double)((byte[])var__main_infobuf)[400]);
                    // The ip value is read as a character string from the same buffer, starting at
                    // offset 432.
                    var__main_ip = __main_convbyteconverter.StringFromChars((byte[])var__main_infobuf, 432);
                }
                if (cPPC.ToLower(cul) == "true")
                {
                    if (htControls["__main_httprequest"] != null)
                    {
                        CEnhancedObject.htShemotAzamim.Remove(htControls["__main_httprequest"]);
                    }
                    // fecha is built from separate DateTime.Now calls with no zero padding. For
                    // example, 7 minutes past the hour gives ":7".
                    __main_httprequest = new HTTP.WebRequest(var__main_vhttp + "insertdata.php?id=" + var__main_hwaddress + "&lat=" + var__main_locallat + "&lon=" + var__main_locallon + "&rbo=" + var__main_localrumbo + "&ip=" + var__main_ip + "&fecha=" + System.DateTime.Now.Year.ToString(cul) + "-" + System.DateTime.Now.Month.ToString(cul) + "-" + System.DateTime.Now.Day.ToString(cul) + " " + System.DateTime.Now.Hour.ToString(cul) + ":" + System.DateTime.Now.Minute.ToString(cul) + ":" + System.DateTime.Now.Second.ToString(cul));
                    htControls["__main_httprequest"] = __main_httprequest;
                    CEnhancedObject.htShemotAzamim[__main_httprequest] = "__main_httprequest";
                }
                else
                {
                    if (htControls["__main_httprequest"] != null)
                    {
                        CEnhancedObject.htShemotAzamim.Remove(htControls["__main_httprequest"]);
                    }
                    __main_httprequest = new HTTP.WebRequest(var__main_vhttp + "insertdata.php?id=" + var__main_hwaddress + "&lat=40.41680000&lon=-3.70380000&rbo=180&ip=" + var__main_ip + "&fecha=" + System.DateTime.Now.Year.ToString(cul) + "-" + System.DateTime.Now.Month.ToString(cul) + "-" + System.DateTime.Now.Day.ToString(cul) + " " + System.DateTime.Now.Hour.ToString(cul) + ":" + System.DateTime.Now.Minute.ToString(cul) + ":" + System.DateTime.Now.Second.ToString(cul));
                    htControls["__main_httprequest"] = __main_httprequest;
                    CEnhancedObject.htShemotAzamim[__main_httprequest] = "__main_httprequest";
                }
                __main_httprequest.Method = "GET";
                __main_httprequest.TimeOut = ((int)(double)(30000d));
                if (htControls["__main_httpresponse"] != null)
                {
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_httpresponse"]);
                }
                __main_httpresponse = new WebResponse();
                htControls["__main_httpresponse"] = __main_httpresponse;
                CEnhancedObject.htShemotAzamim[__main_httpresponse] = "__main_httpresponse";
                __main_httpresponse.Value = __main_httprequest.GetResponse();
                var__main_result = __main_httpresponse.GetString();
                __main_httpresponse.Close();
                // IndexOf returns -1 when "Ok" is absent. Its result is compared as a string with
                // (-1).ToString(), so the message box appears only for replies that lack "Ok".
                if (var__main_result.IndexOf("Ok", (int)(double)(0d)).ToString(cul) == ((double)(-1d)).ToString(cul))
                {
                    var__main_result = ((int)System.Windows.Forms.MessageBox.Show(var__main_result, "", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
                }
                System.Windows.Forms.Cursor.Current = bool.Parse("false".ToLower(cul)) ? Cursors.WaitCursor : Cursors.Default;
                return "";
            }
            catch (Exception e)
            {
                // Closing the response here releases it when an exception occurs after it was
                // created. The error is then reported and "" is returned.
                if (__main_httpresponse != null) __main_httpresponse.Close();
                ShowError(e, "__main_mnuenviarposicion");
                return "";
            }
        }

        /// <summary>
        /// Prepares the settings form before it is shown. It loads two button bitmaps, reads the
        /// row with ID=1 from the GPS table, and copies columns 6, 7, 8, 9, 21 and 22 into
        /// controls. It then sets the day/night radio buttons and the updates checkbox from the
        /// string fields var__main_mododianoche and var__main_checkforupdates.
        /// </summary>
        private string __main_finicio_show()
        {
            string __main_av = "";

            try
            {
                __main_imageconfigguardar.MyBitmap = Other.GetBitmapFromString(b4pdir + "\\a_menusalir1.png");
                __main_imgbtnconfigplay.MyBitmap = Other.GetBitmapFromString(b4pdir + "\\playbig.png");
                if (htControls["__main_qryconfig"] != null)
                {
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);
                }
                // The command runs on the shared connection in __main_dbconfig.Value, and the
                // reader built next is read by column position.
                __main_qryconfig = new Command("", __main_dbconfig.Value);
                htControls["__main_qryconfig"] = __main_qryconfig;
                CEnhancedObject.htShemotAzamim[__main_qryconfig] = "__main_qryconfig";
                __main_qryconfig.CommandText = "SELECT * FROM GPS WHERE ID=1";
                if (htControls["__main_dsconfig"] != null)
                {
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_dsconfig"]);
                }
                __main_dsconfig = new DataReader();
                htControls["__main_dsconfig"] = __main_dsconfig;
                CEnhancedObject.htShemotAzamim[__main_dsconfig] = "__main_dsconfig";
                __main_dsconfig.Value = __main_qryconfig.ExecuteReader();
                // Column 6 maps "1", "2" and "3" to combo indexes 0, 1 and 2. Any other value
                // leaves the current selection unchanged.
                if (__main_dsconfig.GetValue(6) == "1")
                {
                    __main_combotipovel.SelectedIndex = ((int)(double)(0d));
                }
                else
                {
                    if (__main_dsconfig.GetValue(6) == "2")
                    {
                        __main_combotipovel.SelectedIndex = ((int)(double)(1d));
                    }
                    else
                    {
                        if (__main_dsconfig.GetValue(6) == "3")
                        {
                            __main_combotipovel.SelectedIndex = ((int)(double)(2d));
                        }
                    }
                }
                // This is a linear search of __main_comboconfighuso for the item whose text equals
                // column 7. The index is kept as the string __main_av and parsed on each pass. For
                // items ["A","B"] and a stored "B", index 0 fails, __main_av becomes "1", and that
                // item matches, so SelectedIndex becomes 1. With no match, the selection is left
                // as it was.
                __main_av = "0";
                double loopEnd = __main_comboconfighuso.Items.Count - 1d;
                double loopCounter = double.Parse(__main_av, cul);
                while (loopCounter <= loopEnd)
                {
                    if (__main_dsconfig.GetValue(7) == __main_comboconfighuso.Items[(int)(__main_av == "" ? 0d : double.Parse(__main_av, cul))].ToString())
                    {
                        __main_comboconfighuso.SelectedIndex = ((int)(__main_av == "" ? 0d : double.Parse(__main_av, cul)));
                        break;
                    }
                    loopCounter = (__main_av == "" ? 0d : double.Parse(__main_av, cul)) + 1d;
                    __main_av = loopCounter.ToString(cul);
                }
                // Columns 8, 21 and 22 hold "0" or "1" for unchecked or checked. Any other value
                // leaves that checkbox as it was.
                if (__main_dsconfig.GetValue(8) == "0")
                {
                    __main_checkconfigavisohora.Checked = (bool.Parse("false".ToLower(cul)));
                }
                else
                {
                    if (__main_dsconfig.GetValue(8) == "1")
                    {
                        __main_checkconfigavisohora.Checked = (bool.Parse("true".ToLower(cul)));
                    }
                }
                __main_txtficheroavisohora.Text = (__main_dsconfig.GetValue(9));
                if (__main_dsconfig.GetValue(21) == "0")
                {
                    __main_checkconfigluceson.Checked = (bool.Parse("false".ToLower(cul)));
                }
                else
                {
                    if (__main_dsconfig.GetValue(21) == "1")
                    {
                        __main_checkconfigluceson.Checked = (bool.Parse("true".ToLower(cul)));
                    }
                }
                if (__main_dsconfig.GetValue(22) == "0")
                {
                    __main_checkconfigsegundoplano.Checked = (bool.Parse("false".ToLower(cul)));
                }
                else
                {
                    if (__main_dsconfig.GetValue(22) == "1")
                    {
                        __main_checkconfigsegundoplano.Checked = (bool.Parse("true".ToLower(cul)));
                    }
                }
                // The reader is closed once every column has been read. The settings below come
                // from in-memory fields, not from the database.
                __main_dsconfig.Close();
                bool matched = false;
                // This loop acts as a select-case. "0", "1" and "2" each check one of the three
                // radio buttons. An empty value gets a second pass as "0", so "" checks radiobtn1.
                // Any other value exits with no change.
                string selectValue = var__main_mododianoche;
                while (true)
                {
                    if (selectValue == "0")
                    {
                        __main_radiobtn1.Checked = (bool.Parse("true".ToLower(cul)));
                        __main_radiobtn2.Checked = (bool.Parse("false".ToLower(cul)));
                        __main_radiobtn3.Checked = (bool.Parse("false".ToLower(cul)));
                        matched = true;
                    }
                    else if (selectValue == "1")
                    {
                        __main_radiobtn1.Checked = (bool.Parse("false".ToLower(cul)));
                        __main_radiobtn2.Checked = (bool.Parse("true".ToLower(cul)));
                        __main_radiobtn3.Checked = (bool.Parse("false".ToLower(cul)));
                        matched = true;
                    }
                    else if (selectValue == "2")
                    {
                        __main_radiobtn1.Checked = (bool.Parse("false".ToLower(cul)));
                        __main_radiobtn2.Checked = (bool.Parse("false".ToLower(cul)));
                        __main_radiobtn3.Checked = (bool.Parse("true".ToLower(cul)));
                        matched = true;
                    }
                    if (matched || !(selectValue == ""))
                    {
                        break;
                    }
                    selectValue = "0";
                }
                matched = false;
                // The same select-case pattern is used here. "1" checks the updates box and "0"
                // unchecks it, and an empty value is treated as "0".
                selectValue = var__main_checkforupdates;
                while (true)
                {
                    if (selectValue == "0")
                    {
                        __main_checkconfigupdates.Checked = (bool.Parse("false".ToLower(cul)));
                        matched = true;
                    }
                    else if (selectValue == "1")
                    {
                        __main_checkconfigupdates.Checked = (bool.Parse("true".ToLower(cul)));
                        matched = true;
                    }
                    if (matched || !(selectValue == ""))
                    {
                        break;
                    }
                    selectValue = "0";
                }
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_finicio_show");
                return "";
            }
        }

        /// <summary>
        /// Turns off the GPS alarm and restores the normal screen. errorLabel becomes 1 before the
        /// body runs. If the body throws, the catch stores lastError, sets
        /// err__main_desactivar_alarma_gps to 1 and calls this method again. That second call sees
        /// the value 1, resets it to 0 and returns "" without repeating the body, so a failure
        /// part-way through is dropped silently.
        /// </summary>
        private string __main_desactivar_alarma_gps()
        {
            int errorLabel = 0;
            try
            {
                if ((err__main_desactivar_alarma_gps > 0) && (err__main_desactivar_alarma_gps == 1))
                {
                    err__main_desactivar_alarma_gps = 0;
                }
                else
                {
                    errorLabel = 1;
                    // The alarm timer stops and the alarm panel hides, while timer2, the table and
                    // its buttons come back. Setting var__main_actgps to "false" makes
                    // __main_sin_satelites skip this method until the flag is set again.
                    __main_timer3.Enabled = (bool.Parse("false".ToLower(cul)));
                    __main_panelalarmaaviso.Visible = (bool.Parse("false".ToLower(cul)));
                    __main_temp.Visible = (bool.Parse("true".ToLower(cul)));
                    __main_temp.Enabled = (bool.Parse("true".ToLower(cul)));
                    __main_btnmemorizar.Visible = (bool.Parse("true".ToLower(cul)));
                    __main_btnmemorizar1.Visible = (bool.Parse("true".ToLower(cul)));
                    __main_btnmemorizar360.Visible = (bool.Parse("true".ToLower(cul)));
                    __main_btninformar.Visible = (bool.Parse("true".ToLower(cul)));
                    __main_timer2.Enabled = (bool.Parse("true".ToLower(cul)));
                    var__main_actgps = "false";
                    __main_lbldistancia.Text = "2000";
                    if (LCompareEqual(var__main_hekkusvar, "2"))
                    {
                        __main_canalprox.LoopChannel = (bool.Parse("false".ToLower(cul)));
                        __main_speaker.close();
                        __main_speaker.open(44100, 16, bool.Parse("true".ToLower(cul)), 0, 16);
                    }
                    if (LCompareEqual(var__main_hekkusvar, "1"))
                    {
                        __main_canalexceso.LoopChannel = (bool.Parse("false".ToLower(cul)));
                        __main_speaker.close();
                        __main_speaker.open(44100, 16, bool.Parse("true".ToLower(cul)), 0, 16);
                    }
                    var__main_hekkusvar = "0";
                    if (htControls["__main_fmod1"] != null)
                    {
                        CEnhancedObject.htShemotAzamim.Remove(htControls["__main_fmod1"]);
                    }
                    // A new FMOD.FMOD object replaces the old one and is played with an empty
                    // name, then stopped. __main_sin_satelites uses the same sequence.
                    __main_fmod1 = new FMOD.FMOD();
                    htControls["__main_fmod1"] = __main_fmod1;
                    CEnhancedObject.htShemotAzamim[__main_fmod1] = "__main_fmod1";
                    __main_fmod1.Play("");
                    __main_fmod1.Stop1();

                    return "";
                }
                return "";
            }
            catch (Exception e)
            {
                if (errorLabel > 0)
                {
                    lastError = e;
                    err__main_desactivar_alarma_gps = errorLabel;
                    localVars = new string[0];
                    return __main_desactivar_alarma_gps();
                }
                ShowError(e, "__main_desactivar_alarma_gps");
                return "";
            }
        }

        /// <summary>
        /// Returns the first n characters of var__main_str by way of Other.SubString. An empty n is
        /// treated as 0. A non-numeric n throws, which reports the error and returns "".
        /// </summary>
        private string __main_left(string var__main_str, string var__main_n)
        {
            try
            {
                return Other.SubString(var__main_str, 0, ((int)(var__main_n == "" ? 0d : double.Parse(var__main_n, cul))));
            }
            catch (Exception e)
            {
                ShowError(e, "__main_left");
                return "";
            }
        }

        /// <summary>
        /// Reads SMS.txt one line at a time, with fields in this order: id, lat, lon, vel, rbo,
        /// carretera, pk, tipo. A line is added to __main_temp only if its lat and lon fall inside
        /// the box formed by the two latitude and two longitude arguments, in either order, and its
        /// id is not already in the table. Each added row gets the same eight fixed trailing
        /// values.
        /// </summary>
        private string __datosonline_cargardatosonline2temp(string var__datosonline_localvarlat1, string var__datosonline_localvarlat2, string var__datosonline_localvarlon1, string var__datosonline_localvarlon2)
        {
            string var__datosonline_line = "";
            string id = "";
            string lat = "";
            string lon = "";
            string vel = "";
            string rbo = "";
            string carretera = "";
            string pk = "";
            string tipo = "";
            string var__datosonline_variable_temp = "";

            string loopIndex = "";

            try
            {
                var__datosonline_variable_temp = __main_temp.Enabled.ToString(cul).ToLower(cul);

                // When b4pdir is an absolute path, Path.Combine returns its second argument, so
                // the file opened is b4pdir\SMS.txt.
                htStreams.Add("_datosonline_consms", new CStreamReader(System.IO.Path.Combine(b4pdir, b4pdir + "\\SMS.txt"), Encoding.ASCII));
                string __datosonline__loopvar = ((System.IO.StreamReader)htStreams["_datosonline_consms"]).ReadLine();
                // "@eof@" marks the end of the file, so the loop needs only one string test.
                var__datosonline_line = (__datosonline__loopvar == null ? "@eof@" : __datosonline__loopvar);
                while (!(LCompareEqual(var__datosonline_line, "@eof@")))
                {
                    var__datosonline_words = var__datosonline_line.Split((",").ToCharArray());
                    // An empty bound parses as 0, and an empty lat field also counts as 0. For
                    // example, with lat1 40.5 and lat2 40.3, a field of 40.4 passes because 40.3
                    // <= 40.4 <= 40.5. A line with fewer than three fields throws, and the catch
                    // then closes the file.
                    if (Math.Min((var__datosonline_localvarlat1 == "" ? 0d : double.Parse(var__datosonline_localvarlat1, cul)), (var__datosonline_localvarlat2 == "" ? 0d : double.Parse(var__datosonline_localvarlat2, cul))) <= ((lat = ((string[])var__datosonline_words)[1]) == null ? 0d : double.Parse(lat == "" ? "0" : lat, cul)))
                    {
                        if (Math.Max((var__datosonline_localvarlat1 == "" ? 0d : double.Parse(var__datosonline_localvarlat1, cul)), (var__datosonline_localvarlat2 == "" ? 0d : double.Parse(var__datosonline_localvarlat2, cul))) >= ((lat = ((string[])var__datosonline_words)[1]) == null ? 0d : double.Parse(lat == "" ? "0" : lat, cul)))
                        {
                            if (Math.Min((var__datosonline_localvarlon1 == "" ? 0d : double.Parse(var__datosonline_localvarlon1, cul)), (var__datosonline_localvarlon2 == "" ? 0d : double.Parse(var__datosonline_localvarlon2, cul))) <= ((lon = ((string[])var__datosonline_words)[2]) == null ? 0d : double.Parse(lon == "" ? "0" : lon, cul)))
                            {
                                if (Math.Max((var__datosonline_localvarlon1 == "" ? 0d : double.Parse(var__datosonline_localvarlon1, cul)), (var__datosonline_localvarlon2 == "" ? 0d : double.Parse(var__datosonline_localvarlon2, cul))) >= ((lon = ((string[])var__datosonline_words)[2]) == null ? 0d : double.Parse(lon == "" ? "0" : lon, cul)))
                                {
                                    __main_temp.Enabled = (bool.Parse("false".ToLower(cul)));
                                    double loopEnd = __main_temp.dataTable.DefaultView.Count - 1d;
                                    if (loopEnd >= 0d)
                                    {
                                        loopIndex = "0";
                                        double loopCounter = double.Parse(loopIndex, cul);
                                        // This searches the ID column for the line's id. A match
                                        // breaks the loop with loopCounter <= loopEnd, so nothing
                                        // is added. With 3 rows and no match, loopCounter ends at
                                        // 3, which is greater than 2, and the row is added. A line
                                        // with fewer than eight fields throws when the row is
                                        // added.
                                        while (loopCounter <= loopEnd)
                                        {
                                            if (RCompareEqual((string)__main_temp.GetCell("ID", (int)(loopIndex == "" ? 0d : double.Parse(loopIndex, cul)), true), ((id = ((string[])var__datosonline_words)[0]) == null ? "" : id)))
                                            {
                                                break;
                                            }
                                            loopCounter = (loopIndex == "" ? 0d : double.Parse(loopIndex, cul)) + 1d;
                                            loopIndex = loopCounter.ToString(cul);
                                        }
                                        if (loopCounter > loopEnd)
                                        {
                                            __main_temp.AddRow(((id = ((string[])var__datosonline_words)[0]) == null ? "" : id), ((lat = ((string[])var__datosonline_words)[1]) == null ? "" : lat), ((lon = ((string[])var__datosonline_words)[2]) == null ? "" : lon), ((vel = ((string[])var__datosonline_words)[3]) == null ? "" : vel), ((rbo = ((string[])var__datosonline_words)[4]) == null ? "" : rbo), ((carretera = ((string[])var__datosonline_words)[5]) == null ? "" : carretera), ((pk = ((string[])var__datosonline_words)[6]) == null ? "" : pk), ((tipo = ((string[])var__datosonline_words)[7]) == null ? "" : tipo), "1000", "0", "N", "1000", "0", "N", "3", "S");
                                        }
                                    }
                                    else
                                    {
                                        __main_temp.AddRow(((id = ((string[])var__datosonline_words)[0]) == null ? "" : id), ((lat = ((string[])var__datosonline_words)[1]) == null ? "" : lat), ((lon = ((string[])var__datosonline_words)[2]) == null ? "" : lon), ((vel = ((string[])var__datosonline_words)[3]) == null ? "" : vel), ((rbo = ((string[])var__datosonline_words)[4]) == null ? "" : rbo), ((carretera = ((string[])var__datosonline_words)[5]) == null ? "" : carretera), ((pk = ((string[])var__datosonline_words)[6]) == null ? "" : pk), ((tipo = ((string[])var__datosonline_words)[7]) == null ? "" : tipo), "1000", "0", "N", "1000", "0", "N", "3", "S");
                                    }
                                }
                            }
                        }
                    }
                    // Each pass reads the next line, or the sentinel once ReadLine returns null.
                    if ((__datosonline__loopvar = ((System.IO.StreamReader)htStreams["_datosonline_consms"]).ReadLine()) != null)
                    {
                        var__datosonline_line = __datosonline__loopvar;
                    }
                    else
                    {
                        var__datosonline_line = "@eof@";
                    }
                }
                // The stream is closed and removed from htStreams, so a later call can add the
                // same key again.
                if (htStreams.Contains("_datosonline_consms"))
                {
                    ((IStream)htStreams["_datosonline_consms"]).Close();
                    htStreams.Remove("_datosonline_consms");

                    GC.Collect();
                }
                __main_temp.Enabled = bool.Parse(var__datosonline_variable_temp.ToLower(cul));
                return "";
            }
            catch (Exception e)
            {
                // On failure the stream is still closed and its key removed, so the next call can
                // reopen the file.
                if (htStreams.Contains("_datosonline_consms"))
                {
                    ((IStream)htStreams["_datosonline_consms"]).Close();
                    htStreams.Remove("_datosonline_consms");
                }
                ShowError(e, "__datosonline_cargardatosonline2temp");
                return "";
            }
        }

        /// <summary>
        /// Clicking this image closes the __main_finicio form.
        /// </summary>
        private string __main_imageconfigguardar_click()
        {
            try
            {
                __main_finicio.close();
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_imageconfigguardar_click");
                return "";
            }
        }

        private string __main_mnu_click()
        {
            try
            {
                // While var__main_modourgencia is "true", this click does nothing. Otherwise it
                // closes __main_fpral.
                if (LCompareEqual(var__main_modourgencia, "true"))
                {
                    return "";
                }
                __main_fpral.close();
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_mnu_click");
                return "";
            }
        }

        private string __main_mnudonde_click()
        {
            try
            {
                // The current latitude and longitude are taken from the text of the __main_lat and
                // __main_lon labels.
                __main_donde_estoy(__main_lat.Text, __main_lon.Text);
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_mnudonde_click");
                return "";
            }
        }

        /// <summary>
        /// Strips leading spaces only; tabs and other whitespace stay. The counter starts at -1,
        /// and the do-while moves it to the first non-space character or to the end of the string.
        /// For "  ab", it stops at index 2 and returns the 2 characters "ab". For an empty string,
        /// the counter stops at 0 and the whole, empty string is passed to Other.SubString.
        /// </summary>
        private string __funciones_ltrim(string var__funciones_str)
        {
            string var__funciones_cont = "";
            try
            {
                var__funciones_cont = ((int)(double)(-1d)).ToString(cul);

                do
                {
                    var__funciones_cont = ((var__funciones_cont == "" ? 0d : double.Parse(var__funciones_cont, cul)) + 1d).ToString(cul);
                } while ((var__funciones_cont == "" ? 0d : double.Parse(var__funciones_cont, cul)) < var__funciones_str.Length && var__funciones_str.Substring(((int)(var__funciones_cont == "" ? 0d : double.Parse(var__funciones_cont, cul))), 1) == " ");
                return Other.SubString(var__funciones_str, ((int)(var__funciones_cont == "" ? 0d : double.Parse(var__funciones_cont, cul))), ((int)(var__funciones_str.Length - (var__funciones_cont == "" ? 0d : double.Parse(var__funciones_cont, cul)))));
            }
            catch (Exception e)
            {
                ShowError(e, "__funciones_ltrim");
                return "";
            }
        }

        private string __main_imglimvel90_click()
        {
            try
            {
                // This selects index 8, the ninth entry, of the speed-limiter combo.
                __main_numlimitadorvel.SelectedIndex = ((int)(double)(8d));
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_imglimvel90_click");
                return "";
            }
        }

        /// <summary>
        /// Resets the display when satellites are lost. If the GPS alarm is active, it is turned
        /// off first. The satellite count shows "00", the speed shows "---", var__main_estoysonando
        /// is cleared, and the FMOD object is recreated, played and stopped.
        /// </summary>
        private string __main_sin_satelites()
        {
            try
            {
                if (LCompareEqual(var__main_actgps, "true"))
                {
                    __main_desactivar_alarma_gps();
                }
                __main_label1.Text = (" Sat. :00");
                var__main_estoysonando = "false";
                if (htControls["__main_fmod1"] != null)
                {
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_fmod1"]);
                }
                __main_fmod1 = new FMOD.FMOD();
                htControls["__main_fmod1"] = __main_fmod1;
                CEnhancedObject.htShemotAzamim[__main_fmod1] = "__main_fmod1";
                __main_fmod1.Play("");
                __main_fmod1.Stop1();
                __main_vel.Text = ("---");
                // __main_encender_rd runs only when var__main_act_rd_ya is "S",
                // var__main_antenaencendida is "false" and var__main_actrd is "true".
                // var__main_antenaencendida ends as "true" on both paths, so the call happens at
                // most once until that flag is set back to "false".
                if ((LCompareEqual(var__main_act_rd_ya, "S") && LCompareEqual(var__main_antenaencendida, "false")) && LCompareEqual(var__main_actrd, "true"))
                {
                    __main_encender_rd();
                    var__main_antenaencendida = "true";
                }
                else
                {
                    var__main_antenaencendida = "true";
                }
                return "";
            }
            catch (Exception e)
            {
                ShowError(e, "__main_sin_satelites");
                return "";
            }
        }
    }
}
