/*
 * Downloads online warnings over HTTP and merges them into the local RADARES table, converts a
 * bearing in degrees to a compass code, wraps substring helpers, relabels the main menus and forms
 * in English, and switches on the radar-detector antenna. The import and the antenna routine share
 * one recovery scheme. On an exception after a marked step they store the exception in lastError,
 * set their err__ field, save any locals into localVars and call themselves again. That second
 * call sees the err__ field and runs a cleanup branch instead of the normal work. Database objects
 * and the FMOD player are re-created on each use and registered by name in htControls and
 * CEnhancedObject.htShemotAzamim.
 */
namespace Telnorel
{
  public partial class b4p
  {
    /// <summary>
    /// Checks the GPS fix and fetches the warning list. Each non-blank line is then looked up by ID
    /// in RADARES: an unknown ID is inserted as a new row, and a known ID only gets its road text
    /// rewritten. Always returns "".
    /// </summary>
    private string __datosonline_descargarinfo()
    {
        // On failure these eighteen locals are saved into localVars in declaration order and read
        // back by index on re-entry, so adding or reordering one means changing both the array and
        // the restore block.
        string updateId = "";
        string updateRoadPrefix = "";
        string line = "";
        string lineToSplit = "";
        string matchCount = "";
        string updateRoadName = "";
        string bearing = "";
        string warningType = "";
        string latitude = "";
        string longitude = "";
        string insertId = "";
        string timerState = "";
        string response = "";
        string index = "";
        string insertRoadName = "";
        string warningDate = "";
        string lookupId = "";
        string insertRoadPrefix = "";
        // errorStep stays 0 until the wake and timer checks are done, so an exception before that
        // point goes straight to ShowError instead of the resume path.
        int errorStep = 0;
        try
        {
            // A non-zero flag means this is the retry call made from the catch block, with
            // localVars holding the values of the failed run.
            if (err__datosonline_descargarinfo > 0)
            {
                insertRoadPrefix = localVars[17];
                lookupId = localVars[16];
                warningDate = localVars[15];
                insertRoadName = localVars[14];
                index = localVars[13];
                response = localVars[12];
                timerState = localVars[11];
                insertId = localVars[10];
                longitude = localVars[9];
                latitude = localVars[8];
                warningType = localVars[7];
                bearing = localVars[6];
                updateRoadName = localVars[5];
                matchCount = localVars[4];
                lineToSplit = localVars[3];
                line = localVars[2];
                updateRoadPrefix = localVars[1];
                updateId = localVars[0];

                // errorStep is only ever set to 1, so this branch is the whole recovery. It clears
                // the flag, resets the cursor, ends any open transaction, restores timer3 from the
                // saved text, shows message "45" in the current language and stops.
                if (err__datosonline_descargarinfo == 1)
                {
                    err__datosonline_descargarinfo = 0;
                    // bool.Parse("false") selects the default cursor, so this line just clears the
                    // wait cursor.
                    System.Windows.Forms.Cursor.Current = bool.Parse("false".ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
                    __main_dbsystem.EndTransaction();
                    __main_timer3.Enabled = bool.Parse(timerState.ToLower(cul));
                    System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "45"), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    return "";
                }
            }

            // When the hardware wake event reads "false", nothing is fetched.
            if (__main_hardware.evWakeup.ToString(cul) == "false")
            {
                return "";
            }
            // Saves timer3's state as lowercase "true" or "false" text, so bool.Parse can restore
            // it after the import or in the recovery branch.
            timerState = __main_timer3.Enabled.ToString(cul).ToLower(cul);
            errorStep = 1;
            // The fix check only runs when cPPC is "true". An external GPS must report status "A".
            // The built-in driver must have speed, latitude and longitude that all differ from its
            // InvalidData value.
            if (cPPC.ToLower(cul) == "true")
            {
                if (LCompareEqual(var__main_gpsexterno, "true"))
                {
                    if (__main_gps1.Status != "A")
                    {
                        return "";
                    }
                }
                else if ((__main_gpsdrv.Speed.ToString(cul) == __main_gpsdrv.InvalidData.ToString(cul))
                || (__main_gpsdrv.Latitude.ToString(cul) == __main_gpsdrv.InvalidData.ToString(cul))
                || (__main_gpsdrv.Longitude.ToString(cul) == __main_gpsdrv.InvalidData.ToString(cul)))
                {
                    return "";
                }
            }
            // Shows the wait cursor while the request and the import run.
            System.Windows.Forms.Cursor.Current = bool.Parse("true".ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
            // A reply equal to the string form of -1 ends the call with no further work.
            response = __datosonline_seekdatahttp();
            if (LCompareEqual(response, (-1d).ToString(cul)))
            {
                return "";
            }
            // IndexOf is compared as text with "-1", so each test means "the reply contains this
            // marker". The markers are checked in the order Ok, NoReg, OFF, Cad, and the first
            // match returns. Only "Ok" returns without a message, and none of these paths touches
            // the database.
            if (response.IndexOf("Ok", 0).ToString(cul) != (-1d).ToString(cul))
            {
                System.Windows.Forms.Cursor.Current = bool.Parse("false".ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
                return "";
            }
            if (response.IndexOf("NoReg", 0).ToString(cul) != (-1d).ToString(cul))
            {
                System.Windows.Forms.Cursor.Current = bool.Parse("false".ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show("Dispositivo no activado para modo de avisos On-Line", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return "";
            }
            if (response.IndexOf("OFF", 0).ToString(cul) != (-1d).ToString(cul))
            {
                System.Windows.Forms.Cursor.Current = bool.Parse("false".ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show("Modo de avisos On-Line inhabilitado!", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return "";
            }
            if (response.IndexOf("Cad", 0).ToString(cul) != (-1d).ToString(cul))
            {
                System.Windows.Forms.Cursor.Current = bool.Parse("false".ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show("Modo de avisos On-Line caducado! - Renueve la licencia", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return "";
            }
            // timer3 stays off for the whole import and is set back from timerState at the end or
            // in the recovery branch.
            __main_timer3.Enabled = bool.Parse("false".ToLower(cul));
            // The reply is split on '\n' only, giving one array entry per line.
            var__datosonline_words = response.Split('\n'.ToString(cul).ToCharArray());
            // index holds the current line number as text and is used for the array lookups, while
            // position is the numeric copy used for the loop test. With three lines, lastPosition
            // is 2 and index takes "0", "1" and "2".
            index = "0";
            double lastPosition = ((System.Array)var__datosonline_words).GetLength(0) - 1d;
            double position = double.Parse(index, cul);
            while (position <= lastPosition)
            {
                line = ((string[])var__datosonline_words)[(int)(index == "" ? 0d : double.Parse(index, cul))];
                // Blank entries, such as the one after a trailing newline, are skipped but still
                // advance the index.
                if (!LCompareEqual(line == null ? "" : line, ""))
                {
                    lineToSplit = ((string[])var__datosonline_words)[(int)(index == "" ? 0d : double.Parse(index, cul))];
                    // Fields are read by position: 0 ID, 1 latitude, 2 longitude, 3 bearing, 5
                    // type, 6 date, 7 road prefix, 8 road name. A line with fewer than nine fields
                    // throws during the insert or update and goes to the recovery branch.
                    var__datosonline_words1 = (lineToSplit == null ? "" : lineToSplit).Split(",".ToCharArray());
                    // Before a new command replaces the old one, the old object's name entry is
                    // removed from htShemotAzamim. The new command is then stored under the same
                    // key in htControls and mapped back to that name.
                    if (htControls[(object)"__datosonline_qrysystem2"] != null)
                    {
                        CEnhancedObject.htShemotAzamim.Remove(htControls[(object)"__datosonline_qrysystem2"]);
                    }
                    __datosonline_qrysystem2 = new B4PSQL.Command("", __main_dbsystem.Value);
                    htControls[(object)"__datosonline_qrysystem2"] = (object)__datosonline_qrysystem2;
                    CEnhancedObject.htShemotAzamim[(object)__datosonline_qrysystem2] = (object)"__datosonline_qrysystem2";
                    // The count lookup runs in its own transaction, which is ended before the
                    // insert or update opens another.
                    __main_dbsystem.BeginTransaction();
                    __datosonline_qrysystem2.AddParameter("p1");
                    lookupId = ((string[])var__datosonline_words1)[0];
                    __datosonline_qrysystem2.SetParameter("p1", lookupId == null ? "" : lookupId);
                    __datosonline_qrysystem2.CommandText = "SELECT Count(*) FROM RADARES  WHERE ID=@p1";
                    __datosonline_qrysystem2.ExecuteNonQuery();
                    if (htControls[(object)"__datosonline_dssystem2"] != null)
                    {
                        CEnhancedObject.htShemotAzamim.Remove(htControls[(object)"__datosonline_dssystem2"]);
                    }
                    __datosonline_dssystem2 = new B4PSQL.DataReader();
                    htControls[(object)"__datosonline_dssystem2"] = (object)__datosonline_dssystem2;
                    CEnhancedObject.htShemotAzamim[(object)__datosonline_dssystem2] = (object)"__datosonline_dssystem2";
                    __datosonline_dssystem2.Value = __datosonline_qrysystem2.ExecuteReader();
                    // The first column of the count result decides the branch: "0" inserts a new
                    // row, and any other value updates the existing one.
                    matchCount = __datosonline_dssystem2.GetValue(0);
                    __datosonline_dssystem2.Close();
                    __main_dbsystem.EndTransaction();
                    if (LCompareEqual(matchCount, "0"))
                    {
                        if (htControls[(object)"__datosonline_qrysystem2"] != null)
                        {
                            CEnhancedObject.htShemotAzamim.Remove(htControls[(object)"__datosonline_qrysystem2"]);
                        }
                        __datosonline_qrysystem2 = new B4PSQL.Command("", __main_dbsystem.Value);
                        htControls[(object)"__datosonline_qrysystem2"] = (object)__datosonline_qrysystem2;
                        CEnhancedObject.htShemotAzamim[(object)__datosonline_qrysystem2] = (object)"__datosonline_qrysystem2";
                        // The eight parameters map in order to ID, LATITUD, LONGITUD, RUMBO, TIPO,
                        // CARRETERA, VEL and FECHA, while ESPECIAL is written as the literal 'S'.
                        __datosonline_qrysystem2.AddParameter("p0");
                        __datosonline_qrysystem2.AddParameter("p1");
                        __datosonline_qrysystem2.AddParameter("p2");
                        __datosonline_qrysystem2.AddParameter("p3");
                        __datosonline_qrysystem2.AddParameter("p4");
                        __datosonline_qrysystem2.AddParameter("p5");
                        __datosonline_qrysystem2.AddParameter("p6");
                        __datosonline_qrysystem2.AddParameter("p7");
                        __main_dbsystem.BeginTransaction();
                        insertId = ((string[])var__datosonline_words1)[0];
                        __datosonline_qrysystem2.SetParameter("p0", insertId == null ? "" : insertId);
                        latitude = ((string[])var__datosonline_words1)[1];
                        __datosonline_qrysystem2.SetParameter("p1", latitude == null ? "" : latitude);
                        longitude = ((string[])var__datosonline_words1)[2];
                        __datosonline_qrysystem2.SetParameter("p2", longitude == null ? "" : longitude);
                        bearing = ((string[])var__datosonline_words1)[3];
                        // The bearing is floored before it is encrypted, so "123.7" is stored as
                        // the encrypted text of "123", and an empty field becomes "0".
                        __datosonline_qrysystem2.SetParameter("p3", __main_encryptit(System.Math.Floor(bearing == null ? 0d : double.Parse(bearing == "" ? "0" : bearing, cul)).ToString(cul)));
                        warningType = ((string[])var__datosonline_words1)[5];
                        __datosonline_qrysystem2.SetParameter("p4", warningType == null ? "" : warningType);
                        insertRoadPrefix = ((string[])var__datosonline_words1)[7];
                        insertRoadName = ((string[])var__datosonline_words1)[8];
                        // The road text is built as "(prefix) name" and cut with SubString from
                        // position 0 for 60 characters before encryption. For example, prefix "A"
                        // and name "7" give "(A) 7".
                        __datosonline_qrysystem2.SetParameter("p5", __main_encryptit(this.Other.SubString("(" + (insertRoadPrefix == null ? "" : insertRoadPrefix) + ") " + (insertRoadName == null ? "" : insertRoadName), 0, 60)));
                        // VEL is always stored as the encrypted text of "0" for downloaded
                        // warnings.
                        __datosonline_qrysystem2.SetParameter("p6", __main_encryptit("0"));
                        warningDate = ((string[])var__datosonline_words1)[6];
                        __datosonline_qrysystem2.SetParameter("p7", warningDate == null ? "" : warningDate);
                        __datosonline_qrysystem2.CommandText = "INSERT INTO RADARES (ID, LATITUD, LONGITUD, RUMBO, TIPO, CARRETERA, VEL, FECHA, ESPECIAL) VALUES ";
                        __datosonline_qrysystem2.CommandText = __datosonline_qrysystem2.CommandText + "(@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, 'S')";
                        __datosonline_qrysystem2.ExecuteNonQuery();
                        __main_dbsystem.EndTransaction();
                    }
                    else
                    {
                        // For an ID that already exists, only CARRETERA is rewritten, in the same
                        // "(prefix) name" form as the insert. The stored position, bearing, type
                        // and date keep their old values.
                        if (htControls[(object)"__datosonline_qrysystem2"] != null)
                        {
                            CEnhancedObject.htShemotAzamim.Remove(htControls[(object)"__datosonline_qrysystem2"]);
                        }
                        __datosonline_qrysystem2 = new B4PSQL.Command("", __main_dbsystem.Value);
                        htControls[(object)"__datosonline_qrysystem2"] = (object)__datosonline_qrysystem2;
                        CEnhancedObject.htShemotAzamim[(object)__datosonline_qrysystem2] = (object)"__datosonline_qrysystem2";
                        __datosonline_qrysystem2.AddParameter("p0");
                        __datosonline_qrysystem2.AddParameter("p1");
                        __main_dbsystem.BeginTransaction();
                        updateId = ((string[])var__datosonline_words1)[0];
                        __datosonline_qrysystem2.SetParameter("p0", updateId == null ? "" : updateId);
                        updateRoadPrefix = ((string[])var__datosonline_words1)[7];
                        updateRoadName = ((string[])var__datosonline_words1)[8];
                        __datosonline_qrysystem2.SetParameter("p1", __main_encryptit(this.Other.SubString("(" + (updateRoadPrefix == null ? "" : updateRoadPrefix) + ") " + (updateRoadName == null ? "" : updateRoadName), 0, 60)));
                        __datosonline_qrysystem2.CommandText = "UPDATE RADARES SET CARRETERA=@P1 WHERE ID=@P0 ";
                        __datosonline_qrysystem2.ExecuteNonQuery();
                        __main_dbsystem.EndTransaction();
                    }
                }
                // The loop keeps the numeric counter and its text form in step, and the text form
                // drives the next lookup.
                position = position + 1d;
                index = position.ToString(cul);
            }
            // After a successful import, timer3 returns to its earlier state, the cursor is reset
            // and grabar.wav from b4pdir is played.
            __main_timer3.Enabled = bool.Parse(timerState.ToLower(cul));
            System.Windows.Forms.Cursor.Current = bool.Parse("false".ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
            this.Other.Sound(System.IO.Path.Combine(b4pdir, b4pdir + "\\grabar.wav"));
            return "";
        }
        catch (System.Exception ex)
        {
            // Any open transaction is ended first, whichever step threw.
            __main_dbsystem.EndTransaction();
            // From step 1 onward, the exception and the step are recorded and all locals are saved
            // in declaration order. The retry call then takes the recovery branch and returns, so
            // the retry happens only once per failure.
            if (errorStep > 0)
            {
                lastError = ex;
                err__datosonline_descargarinfo = errorStep;
                localVars = new string[]
                {
                    updateId,
                    updateRoadPrefix,
                    line,
                    lineToSplit,
                    matchCount,
                    updateRoadName,
                    bearing,
                    warningType,
                    latitude,
                    longitude,
                    insertId,
                    timerState,
                    response,
                    index,
                    insertRoadName,
                    warningDate,
                    lookupId,
                    insertRoadPrefix
                };
                return __datosonline_descargarinfo();
            }
            // Failures before step 1 are reported through ShowError under this method's name.
            ShowError(ex, "__datosonline_descargarinfo");
            return "";

        }
    }
    /// <summary>
    /// Selects entry 7 of the speed-limiter list.
    /// </summary>
    private string __main_imglimvel80_click()
    {
        try
        {
            __main_numlimitadorvel.SelectedIndex = 7;
            return "";
        }
        catch (System.Exception ex)
        {
            ShowError(ex, "__main_imglimvel80_click");
            return "";

        }
    }
    /// <summary>
    /// Maps a bearing in degrees, passed as text, to a compass code: N, NE, E, SE, S, SO, O or NO.
    /// Returns "" when no sector matches or when parsing fails.
    /// </summary>
    private string __main_dirrumbo(string var__main_x)
    {
        // errorLabel becomes 1 before any parsing, so a parse exception always takes the retry
        // path.
        int errorLabel = 0;
        try
        {
            // The retry call made after a parse failure clears the flag and returns "", so
            // non-numeric input yields "" without an error box.
            if (err__main_dirrumbo > 0 && err__main_dirrumbo == 1)
            {
                err__main_dirrumbo = 0;
            }
            else
            {
                errorLabel = 1;
                // Every test re-parses the text, and an empty string counts as 0, which gives "N".
                if ((var__main_x == "" ? 0d : double.Parse(var__main_x, cul)) >= 0d)
                {
                    if ((var__main_x == "" ? 0d : double.Parse(var__main_x, cul)) <= 15d)
                    {
                        return "N";
                    }
                }
                // N covers both 0–15 and anything from 345 up, so 400 also returns "N".
                if ((var__main_x == "" ? 0d : double.Parse(var__main_x, cul)) >= 345d)
                {
                    return "N";
                }
                // Each sector includes its upper bound. For example, 200 fails the 15–75, 75–105,
                // 105–165 and 165–195 tests, then falls in 195–255 and returns "SO".
                if ((var__main_x == "" ? 0d : double.Parse(var__main_x, cul)) > 15d)
                {
                    if ((var__main_x == "" ? 0d : double.Parse(var__main_x, cul)) <= 75d)
                    {
                        return "NE";
                    }
                }
                if ((var__main_x == "" ? 0d : double.Parse(var__main_x, cul)) > 75d)
                {
                    if ((var__main_x == "" ? 0d : double.Parse(var__main_x, cul)) <= 105d)
                    {
                        return "E";
                    }
                }
                if ((var__main_x == "" ? 0d : double.Parse(var__main_x, cul)) > 105d)
                {
                    if ((var__main_x == "" ? 0d : double.Parse(var__main_x, cul)) <= 165d)
                    {
                        return "SE";
                    }
                }
                if ((var__main_x == "" ? 0d : double.Parse(var__main_x, cul)) > 165d)
                {
                    if ((var__main_x == "" ? 0d : double.Parse(var__main_x, cul)) <= 195d)
                    {
                        return "S";
                    }
                }
                if ((var__main_x == "" ? 0d : double.Parse(var__main_x, cul)) > 195d)
                {
                    if ((var__main_x == "" ? 0d : double.Parse(var__main_x, cul)) <= 255d)
                    {
                        return "SO";
                    }
                }
                if ((var__main_x == "" ? 0d : double.Parse(var__main_x, cul)) > 255d)
                {
                    if ((var__main_x == "" ? 0d : double.Parse(var__main_x, cul)) <= 285d)
                    {
                        return "O";
                    }
                }
                // NO uses a strict upper bound because 345 was already mapped to N above.
                if ((var__main_x == "" ? 0d : double.Parse(var__main_x, cul)) > 285d)
                {
                    if ((var__main_x == "" ? 0d : double.Parse(var__main_x, cul)) < 345d)
                    {
                        return "NO";
                    }
                }
                // Negative values match no sector and end here with "".
                return "";

            }
            return "";

        }
        catch (System.Exception ex)
        {

            // A parse error sets the retry flag and clears localVars. The repeat call then returns
            // "" through the re-entry branch.
            if (errorLabel > 0)
            {
                lastError = ex;
                err__main_dirrumbo = errorLabel;
                localVars = new string[0];
                return __main_dirrumbo(var__main_x);
            }
            ShowError(ex, "__main_dirrumbo");
            return "";

        }
    }
    /// <summary>
    /// Takes a 1-based start position and a length, both as text, and passes a 0-based start to
    /// SubString. Empty text counts as 0.
    /// </summary>
    private string __funciones_mid(string var__funciones_str, string var__funciones_x, string var__funciones_n)
    {
        try
        {
            // For x "3" and n "2", SubString receives start 2 and count 2.
            return this.Other.SubString(var__funciones_str, (int)((var__funciones_x == "" ? 0d : double.Parse(var__funciones_x, cul)) - 1d), (int)(var__funciones_n == "" ? 0d : double.Parse(var__funciones_n, cul)));
        }
        catch (System.Exception ex)
        {
            ShowError(ex, "__funciones_mid");
            return "";

        }
    }
    /// <summary>
    /// Sets the English text for the menus, form captions, labels and buttons of the main,
    /// alarm-viewer and SOS screens.
    /// </summary>
    private string __main_cambiaruk()
    {
        try
        {
            __main_mnuopciones.Text = "Options";
            __main_mnuusuario.Text = "User points";
            __main_mnuactualizarftp.Text = "Download Mappoint Updates";
            __main_mnudesonline.Text = "Download on-line warnings now!";
            __main_mnulimitador.Text = "Speed Limit";
            __main_mnunmea.Text = "NMEA Monitor";
            __main_mnuenviarsos.Text = "Send SOS";
            __main_mnucomprobarver.Text = "Check for new updates";
            __main_mnudonde.Text = "Where am I?";
            __main_mnuconfig.Text = "Config";
            __main_mnurd.Text = "Antenna";
            __main_mnuavisador.Text = "GPS Warning Distances";
            __main_mnugps.Text = "GPS";
            __main_mnuinicio.Text = "Inits";
            __main_mnuonline.Text = "On-line Warnings";
            __main_mnusos.Text = "Send SOS SMS";
            __main_mnulng.Text = "Language";
            __main_es.Text = "Spanish";
            __main_cat.Text = "Catalonian";
            __main_uk.Text = "English";
            __main_fr.Text = "French";
            __main_nl.Text = "Dutch";
            __main_mnusonido.Text = "Sound Levels";
            __main_registrar.Text = "Software Activation";
            __main_mnuresetwin.Text = "Soft Reset";
            __main_mnuinfo.Text = "About";
            __main_mnu.Text = "Exit";
            __main_mnudu.Text = "Erase all";
            __main_mnudu1.Text = "Send position";
            __main_mnudu99.Text = "Options";
            __main_mnudu2.Text = "Google Maps";
            __main_mnudu3.Text = "Import";
            __main_mnudu4.Text = "Export";
            // These two buttons get empty text.
            __main_btnmemorizar.Text = "";
            __main_btninformar.Text = "";
            ((System.Windows.Forms.Control)__main_favisosgps).Text = "Distancies d'avis GPS";
            __main_lblavisogpsdistancia.Text = "Distance";
            __main_imgbtnavisogps.Text = "Save";
            ((System.Windows.Forms.Control)__main_btnavisosgpscambiar).Text = "Change";
            ((System.Windows.Forms.Control)__main_fgps).Text = "GPS Config";
            __main_lblpuerto.Text = "Port";
            __main_lblbaudios.Text = "Bauds";
            __main_lblparidad.Text = "Parity";
            __main_lblbits.Text = "Bits";
            __main_lblstopbits.Text = "Stopbits";
            __main_label38.Text = "L";
            __main_label39.Text = "W";
            __main_lblgpsanguloseleccion300.Text = "Straightway angle";
            __main_lblgpsanguloseleccion800.Text = "Bend angle";
            ((System.Windows.Forms.Control)__main_chkboxgpsconfig).Text = "Variable speed warning distance ";
            __main_imggpsconfig.Text = "Save";
            ((System.Windows.Forms.Control)__main_favisosgps).Text = "GPS Warning Distances";
            __main_lbllimitadorvel.Text = "Speed limited to:";
            __main_lbllimitadorvelporcentaje.Text = "Limit adjust";
            __main_lbllimitadorficheroaviso.Text = "Sound file";
            __main_imgbuttonlimitador.Text = "Save";
            __main_reglabel5.Text = "Software Activation";
            __main_reglabel6.Text = "Software Version";
            __main_label4.Text = "To activate APRO4WM, yoy must have a license file called 'licencia.lic' in the application folder. if not, ask for a new one.";
            __main_regbutton1.Text = "Activate";
            ((System.Windows.Forms.Control)__main_finicio).Text = "Ini. Config";
            __main_lblconfigtipovel.Text = "Speed in";
            __main_lblhuso.Text = "Time zone";
            ((System.Windows.Forms.Control)__main_checkconfigavisohora).Text = "Call mark time";
            __main_lblficheroavisohora.Text = "Sound File Wav";
            __main_imageconfigguardar.Text = "Save";
            ((System.Windows.Forms.Control)__main_checkconfigluceson).Text = "Backlight always on";
            ((System.Windows.Forms.Control)__main_checkconfigsegundoplano).Text = "Activate SMS Warning System";
            __main_lblmodo.Text = "Day / Night Mode";
            ((System.Windows.Forms.Control)__main_radiobtn1).Text = "Day";
            ((System.Windows.Forms.Control)__main_radiobtn2).Text = "Night";
            ((System.Windows.Forms.Control)__main_radiobtn3).Text = "Auto";
            ((System.Windows.Forms.Control)__main_checkconfigupdates).Text = "Search for new updates";
            ((System.Windows.Forms.Control)__main_fconfigrda).Text = "Beltronics 966/660";
            __main_label76.Text = "Port";
            ((System.Windows.Forms.Control)__main_chkconfigrdaku).Text = "Ku Band (13)";
            ((System.Windows.Forms.Control)__main_chkconfigrdak).Text = "K Band (24)";
            ((System.Windows.Forms.Control)__main_chkconfigrdaka).Text = "Ka Band (34)";
            ((System.Windows.Forms.Control)__main_chkconfigrdalog).Text = "Save warning";
            __main_configrdalbl1.Text = "Speed off antenna";
            __main_imgconfigrdaguardar.Text = "Save";
            ((System.Windows.Forms.Control)__main_chkconfigrdainird).Text = "Activate antenna at the beginning";
            ((System.Windows.Forms.Control)__main_chkconfigrdasingps).Text = "Enable GPS satellite antenna without";
            ((System.Windows.Forms.Control)__main_fconfigrdb).Text = "Beltronics 975R";
            __main_labelb76.Text = "Port";
            ((System.Windows.Forms.Control)__main_chkconfigrdbcx).Text = "X Band";
            ((System.Windows.Forms.Control)__main_chkconfigrdbk).Text = "K Band";
            ((System.Windows.Forms.Control)__main_chkconfigrdbka).Text = "Super Wide Ka Band";
            ((System.Windows.Forms.Control)__main_chkconfigrdblog).Text = "Save warnings";
            __main_configrdblbl1.Text = "Speed off antenna";
            __main_imgconfigrdbguardar.Text = "Save";
            ((System.Windows.Forms.Control)__main_chkconfigrdbinird).Text = "Activate antenna at the beginning";
            ((System.Windows.Forms.Control)__main_chkconfigrdbsingps).Text = "Enable GPS satellite antenna without";
            ((System.Windows.Forms.Control)__main_fconfigrdc).Text = "Merlin V2/ S";
            __main_labelc76.Text = "Port";
            ((System.Windows.Forms.Control)__main_chkconfigrdck).Text = "K Band";
            ((System.Windows.Forms.Control)__main_chkconfigrdcka).Text = "Ka Band";
            ((System.Windows.Forms.Control)__main_chkconfigrdclog).Text = "Save warnings";
            __main_configrdclbl1.Text = "Speed off antenna";
            __main_imgconfigrdcguardar.Text = "Save";
            ((System.Windows.Forms.Control)__main_chkconfigrdcinird).Text = "Activate antenna at the beginning";
            ((System.Windows.Forms.Control)__main_chkconfigrdcsingps).Text = "Enable GPS satellite antenna without";
            ((System.Windows.Forms.Control)__main_fnmea).Text = "NMEA Monitor";
            ((System.Windows.Forms.Control)__main_btnnmealimpiar).Text = "Clear";
            ((System.Windows.Forms.Control)__main_btnnmea).Text = "Close";
            ((System.Windows.Forms.Control)__main_fftpdowload).Text = "Download Map";
            __main_lblftp.Text = "To update the database, you must activate your Wi-Fi, GPRS, GSM device.";
            __main_lblftp1.Text = "Turn on your connection first.";
            __main_lblftpver.Text = "Current Version:";
            __main_lblftpverapp.Text = "Current Version:";
            ((System.Windows.Forms.Control)__main_ftccgps).Text = "Track Control";
            __main_label2.Text = "Spd.";
            __main_label3.Text = "Avg. Spd.";
            __main_lbltccgpstitulo.Text = "TRACK CONTROL";
            __main_label71.Text = "AVG. SPD.";
            __main_label72.Text = "Press signal to cancel";
            ((System.Windows.Forms.Control)__veralarmas_fveralarmas).Text = "Antenna Warnings";
            __veralarmas_veralarmasbtncerrar.Text = "Close";
            __veralarmas_veralarmasbtnlimpiar.Text = "Clear";
            ((System.Windows.Forms.Control)__sos_fconfigsos).Text = "SOS Message";
            __sos_label1.Text = "Phones";
            __sos_imagebutton1.Text = "Save";
            __main_fonlineconfiglbl1.Text = "Check for new warnings in";
            __main_fonlineconfiglbl2.Text = "Download the latest warnings generated during";
            __main_fonlineconfiglbl3.Text = "Clear warnings more than";
            ((System.Windows.Forms.Control)__main_fonlineconfigchk2).Text = "Clean on-line warnings at the beginning?";
            __main_fonlineconfigbtn.Text = "Save";
            ((System.Windows.Forms.Control)__main_fvolumen).Text = "Sound Levels";
            __main_lbldulatitud.Text = "Latitude";
            __main_lbldulong.Text = "Longitude";
            __main_lbldurumbo.Text = "Bearing";
            __main_lbldupk.Text = "Km.";
            __main_lblducarretera.Text = "Road";
            __main_lbldufecha.Text = "Record Date";
            __main_lblducomentario.Text = "Notes";
            __main_lbldulim.Text = "Limit";
            return "";

        }
        catch (System.Exception ex)
        {
            ShowError(ex, "__main_cambiaruk");
            return "";

        }
    }
    /// <summary>
    /// Runs the version check when its menu item is clicked.
    /// </summary>
    private string __main_mnucomprobarver_click()
    {
        try
        {
            __main_comprobar_version();
            return "";

        }
        catch (System.Exception ex)
        {
            ShowError(ex, "__main_mnucomprobarver_click");
            return "";

        }
    }
    /// <summary>
    /// Turns off inputPanel when the limiter sound-file text box loses focus.
    /// </summary>
    private string __main_txtficheroavisolimitador_lostfocus()
    {
        try
        {
            inputPanel.Enabled = bool.Parse("false".ToLower(cul));
            return "";

        }
        catch (System.Exception ex)
        {
            ShowError(ex, "__main_txtficheroavisolimitador_lostfocus");
            return "";

        }
    }
    /// <summary>
    /// Returns the first n characters through SubString starting at 0. An empty n counts as 0.
    /// </summary>
    private string __funciones_left(string var__funciones_str, string var__funciones_n)
    {
        try
        {
            return this.Other.SubString(var__funciones_str, 0, (int)(var__funciones_n == "" ? 0d : double.Parse(var__funciones_n, cul)));
        }
        catch (System.Exception ex)
        {
            ShowError(ex, "__funciones_left");
            return "";

        }
    }
    /// <summary>
    /// Opens the second serial port if needed and starts the antenna model chosen by
    /// var__main_tipord. If that fails, it resets the antenna settings and plays woconn.mp3.
    /// </summary>
    private string __main_encender_rd()
    {
        int errorLabel = 0;
        try
        {
            // The retry call made from the catch block skips the start-up code and runs the reset
            // below.
            if (err__main_encender_rd > 0 && err__main_encender_rd == 1)
            {
                err__main_encender_rd = 0;
            }
            else
            {
                errorLabel = 1;
                // The port is opened only when PortOpen reads "false", so a port that is already
                // open is left alone.
                if (__main_serial2.PortOpen.ToString(cul).ToLower(cul) == "false")
                {
                    __main_serial2.PortOpen = bool.Parse("true".ToLower(cul));
                }
                __main_rdmonitor.Visible = bool.Parse("true".ToLower(cul));
                // "1", "2" and "3" select the 966, 975 and Merlin start-up routines. Any other
                // value runs none of them, but the monitor and timerrd are still switched on.
                switch (var__main_tipord)
                {
                    case "1":
                        __main_encender_966();
                        break;
                    case "2":
                        __main_encender_975();
                        break;
                    case "3":
                        __main_encender_merlin();
                        break;
                }
                __main_timerrd.Enabled = bool.Parse("true".ToLower(cul));
                // The reset button's text colour is set to pure blue (0, 0, 255) once the antenna
                // is started.
                __main_imgbtnreset.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
                return "";
            }
            // Reached only after a failed start. It stops timerrd, clears every band flag to "N",
            // sets the type to "0", marks the antenna as off, refreshes the antenna menu and
            // clears the reset button text.
            __main_timerrd.Enabled = bool.Parse("false".ToLower(cul));
            var__main_actrd = "N";
            var__main_tipord = "0";
            var__main_actrd_ku = "N";
            var__main_actrd_x = "N";
            var__main_actrd_k = "N";
            var__main_actrd_ka = "N";
            var__main_actrd_ka1 = "N";
            var__main_actrd_ka2 = "N";
            var__main_actrd_ka3 = "N";
            var__main_actrd_ka4 = "N";
            var__main_antenaencendida = "false";
            __main_activar_menu_rd();
            __main_imgbtnreset.Text = "";
            // A new FMOD player replaces any earlier one, whose name entry is removed first,
            // before woconn.mp3 from b4pdir is played.
            if (htControls["__main_fmod1"] != null)
            {
                CEnhancedObject.htShemotAzamim.Remove(htControls["__main_fmod1"]);
            }
            __main_fmod1 = new FMOD.FMOD();
            htControls["__main_fmod1"] = __main_fmod1;
            CEnhancedObject.htShemotAzamim[__main_fmod1] = "__main_fmod1";
            __main_fmod1.Play(b4pdir + "\\woconn.mp3");
            return "";

        }
        catch (System.Exception ex)
        {
            // Any exception after errorLabel is set triggers one retry with the flag at 1, which
            // leads to the reset path above.
            if (errorLabel > 0)
            {
                lastError = ex;
                err__main_encender_rd = errorLabel;
                localVars = new string[0];
                return __main_encender_rd();
            }
            ShowError(ex, "__main_encender_rd");
            return "";

        }
    }
  }
}
