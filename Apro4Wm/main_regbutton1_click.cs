/*
 * Holds part of one form class: click and menu handlers, small string and date helpers, serial
 * commands and licence registration. They share fields such as var__main_enviord, var__main_user
 * and the database handles. Objects created at run time are stored by name in htControls and
 * CEnhancedObject.htShemotAzamim; before each one is replaced, the old instance's entry is removed
 * from the second table. Several methods recover from errors by re-entry: the catch block records
 * a step in an err__ field, saves locals to localVars and calls the method again. On that second
 * call the method reads the field, resets it and returns early, sometimes showing a message first.
 */
namespace Telnorel {
public partial class b4p {
    /// <summary>
    /// Registers the user from the first line of licencia.lic. The line is decrypted, and it passes
    /// only if its first four characters are JAMR, JMMC or TRAL and characters 4–7 equal the
    /// current two-digit month and year. On a match, the raw line and the encrypted device ID are
    /// saved to the config database. For JMMC and TRAL licences it then sends a GET to register.php
    /// and reports the server's answer. Any exception after step 1 re-enters this method through
    /// err__main_regbutton1_click, which shows message 45 with the user and returns.
    /// </summary>
    private string __main_regbutton1_click() {
        string deviceId = "";
        string year = "";
        string adaptorCount = "";
        string month = "";
        string licenseType = "";
        string licenseLine = "";
        string response = "";
        string mac = "";
        int step = 0;
        try {
            // Re-entry after a caught exception restores the locals from localVars in the order
            // the catch block stored them. Slot 1 is only a placeholder and is not read back.
            if (err__main_regbutton1_click > 0) {
                mac = localVars[8];
                response = localVars[7];
                licenseLine = localVars[6];
                licenseType = localVars[5];
                month = localVars[4];
                adaptorCount = localVars[3];
                year = localVars[2];
                deviceId = localVars[0];
                if (err__main_regbutton1_click == 1) {
                    err__main_regbutton1_click = 0;
                    // bool.Parse("false") picks the default cursor. This undoes the wait cursor
                    // that may have been set before the HTTP call failed.
                    System.Windows.Forms.Cursor.Current = bool.Parse("false".ToLower(cul))?System.Windows.Forms.Cursors.WaitCursor:System.Windows.Forms.Cursors.Default;
                    System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "45") + " :" + var__main_user, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    return "";
                }
            }
            step = 1;
            // Exists returns a bool, and its lower-cased text is compared with "true". Only the
            // first line of the file is read.
            if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, b4pdir + "\\licencia.lic")).ToString(cul).ToLower(cul) == "true") { 
                // htStreams.Add throws if the key is already present. The key is removed again
                // after the read, so later clicks can reopen the file.
                htStreams.Add("_main_localcon1", new CStreamReader(System.IO.Path.Combine(b4pdir, b4pdir + "\\licencia.lic"), System.Text.Encoding.ASCII));
                licenseLine = ((System.IO.StreamReader)htStreams["_main_localcon1"]).ReadLine();
                // An empty file makes ReadLine return null, and "@eof@" is stored instead. The
                // textbox is then non-empty, so the code goes on to decrypt that marker rather
                // than stopping at the empty-text check.
                __main_regtextbox1.Text = licenseLine == null ? "@eof@" : licenseLine;
                if (htStreams.Contains("_main_localcon1")) {
                    ((IStream)htStreams["_main_localcon1"]).Close();
                    htStreams.Remove("_main_localcon1");
                    System.GC.Collect();
                }
            } else { 
                System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "33"), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return "";
            }
            if (__main_regtextbox1.Text == "") { 
                System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "34"), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                __main_regtextbox1.Text = "";
                __main_regtextbox1.Focus();
                return "";
            }
            // var__main_user first holds the whole decrypted text. Only after the date check
            // passes is it cut down to the part from index 8 on.
            var__main_user =  __main_decryptit(__main_regtextbox1.Text);
            if ((this.Other.SubString(var__main_user, 0, 4) != "JAMR" && this.Other.SubString(var__main_user, 0, 4) != "JMMC" && this.Other.SubString(var__main_user, 0, 4) != "TRAL")) { 
                System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "35"), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                __main_regtextbox1.Text = "";
                __main_regtextbox1.Focus();
                return "";
            }
            // Month 7 becomes "07" after padding. The year keeps two characters from index 2, the
            // last two digits, so that both can be compared with the two-character fields of the
            // licence.
            month = System.DateTime.Now.Month.ToString(cul);
            if (month.Length.ToString(cul) == "1") { 
                month = "0" + month;
            }
            year = System.DateTime.Now.Year.ToString(cul);
            year = this.Other.SubString(year, 2, 2);
            licenseType = this.Other.SubString(var__main_user, 0, 4);
            bool registered = false;
            if (this.Other.SubString(var__main_user, 0, 4) == "JAMR"||this.Other.SubString(var__main_user, 0, 4) == "JMMC"||this.Other.SubString(var__main_user, 0, 4) == "TRAL") {
                // For example, if the decrypted text is "TRAL0731xyz" and the current month and
                // year give "07" and "31", both fields match and the user becomes "xyz".
                if(RCompareEqual(this.Other.SubString(var__main_user, 4, 2), month) && RCompareEqual(this.Other.SubString(var__main_user, 6, 2), year)) {
                    var__main_user = this.Other.SubString(var__main_user, 8, 100);
                    // The update runs inside a transaction on the config database. Only row ID=1
                    // of GPS is written: RESU receives the undecrypted licence text and PARITY the
                    // encrypted device ID.
                    __main_dbconfig.BeginTransaction();
                    if (htControls["__main_qryconfig"] != null) {
                        CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);
                    }
                    __main_qryconfig = new B4PSQL.Command("", __main_dbconfig.Value);
                    htControls["__main_qryconfig"] = __main_qryconfig;
                    CEnhancedObject.htShemotAzamim[__main_qryconfig] = "__main_qryconfig";
                    __main_qryconfig.AddParameter("P1");	
                    __main_qryconfig.AddParameter("P2");
                    __main_qryconfig.CommandText = "UPDATE GPS SET RESU=@P1, PARITY=@P2 WHERE ID=1";
                    __main_qryconfig.SetParameter("P1", __main_regtextbox1.Text);
                    __main_qryconfig.SetParameter("P2", __main_encryptit(__main_hardware.GetDeviceID()));
                    __main_qryconfig.ExecuteNonQuery();
                    __main_dbconfig.EndTransaction();
                    // var__main_reguser is kept as a string. __main_buscar_datos_version compares
                    // it with "true" to choose the registered label.
                    var__main_reguser = "true";
                    System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "36") + var__main_user, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    __main_fregistro.close();
                    registered = true;
                }
            }
            if (!registered) {
                System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "37"), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                __main_regtextbox1.Text = "";
                __main_regtextbox1.Focus();
            }
            // This block runs whether or not the month/year check passed, because licenseType was
            // set from the prefix before that check.
            if(LCompareEqual(licenseType, "JMMC")||LCompareEqual(licenseType, "TRAL")) {
                if (htControls["__main_infoadaptors"] != null) {
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_infoadaptors"]);
                }
                __main_infoadaptors = new AdaptorsInfoDevice.Adaptors();
                htControls["__main_infoadaptors"] = __main_infoadaptors;
                CEnhancedObject.htShemotAzamim[__main_infoadaptors] = "__main_infoadaptors";
                if (htControls["__main_convbyteconverter"] != null) {
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_convbyteconverter"]);
                }
                __main_convbyteconverter = new BytesConverter.BytesConverter();
                htControls["__main_convbyteconverter"] = __main_convbyteconverter;
                CEnhancedObject.htShemotAzamim[__main_convbyteconverter] = "__main_convbyteconverter";
                adaptorCount = (__main_infoadaptors.AdaptorCount()).ToString(cul);
                if(LCompareEqual(adaptorCount, "0")) {
                    mac = __main_hardware.GetDeviceID();
                    deviceId = "0.0.0.0";
                } 
                else {
                    var__main_infobuf = __main_infoadaptors.AdaptorAt(0);
                    mac = __main_convbyteconverter.HexFromBytes((byte[])var__main_infobuf, 404, (int)((byte[])var__main_infobuf)[400]);
                    deviceId = __main_hardware.GetDeviceID();
                }
                System.Windows.Forms.Cursor.Current = bool.Parse("true".ToLower(cul))?System.Windows.Forms.Cursors.WaitCursor:System.Windows.Forms.Cursors.Default;
                if (htControls["__main_httprequest"] != null) {
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_httprequest"]);
                }
                // The query string is built by plain concatenation of mac, licence type, id and
                // the user part after index 8.
                __main_httprequest = new HTTP.WebRequest(var__main_vhttp + "register.php?mac=" + mac + "&tipo=" + licenseType + "&id=" + deviceId + "&user=" + var__main_user);
                htControls["__main_httprequest"] = __main_httprequest;
                CEnhancedObject.htShemotAzamim[__main_httprequest] = "__main_httprequest";
                __main_httprequest.Method = "GET";
                __main_httprequest.TimeOut = 60000;
                if (htControls["__main_httpresponse"] != null) {
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_httpresponse"]);
                }
                __main_httpresponse = new HTTP.WebResponse();
                htControls["__main_httpresponse"] = __main_httpresponse;
                CEnhancedObject.htShemotAzamim[__main_httpresponse] = "__main_httpresponse";
                __main_httpresponse.Value = __main_httprequest.GetResponse();
                response = __main_httpresponse.GetString();
                __main_httpresponse.Close();
                System.Windows.Forms.Cursor.Current = bool.Parse("false".ToLower(cul))?System.Windows.Forms.Cursors.WaitCursor:System.Windows.Forms.Cursors.Default;
                // IndexOf returns -1 when "Ok" is absent. Both sides are compared as
                // culture-formatted strings, so any match position counts as success and shows
                // message 46 with the user.
                if (response.IndexOf("Ok", 0).ToString(cul) != (-1d).ToString(cul)) { 
                    System.Windows.Forms.Cursor.Current = bool.Parse("false".ToLower(cul))?System.Windows.Forms.Cursors.WaitCursor:System.Windows.Forms.Cursors.Default;
                    System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "46") + var__main_user, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    return "";
                }
                System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "45"), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            return "";
        }
        catch(System.Exception ex) {
            // step is set to 1 before any real work, so every later exception re-enters the method
            // instead of reaching ShowError.
            if (step > 0) {
                lastError = ex;
                err__main_regbutton1_click = step;
                localVars = new string[] { deviceId, "", year, adaptorCount, month, licenseType, licenseLine, response, mac
                };
                return __main_regbutton1_click();
            }
            ShowError(ex, "__main_regbutton1_click");
            return "";
        }
    }
    /// <summary>
    /// Saves the current online-data flag in var__main_old_datos_online before setting it to
    /// "false", so the earlier value stays available.
    /// </summary>
    private string __main_phone1_talkingstart() {
        try {
            var__main_old_datos_online = var__main_datos_online;
            var__main_datos_online = "false";
            return "";
        }
        catch(System.Exception ex) {
            ShowError(ex, "__main_phone1_talkingstart");
            return "";
        }
    }
    /// <summary>
    /// Builds the result by walking position from the string length down to 0. At each step it
    /// appends the one-character SubString at that position. For "abc", position starts at "4", and
    /// the indices read are 3, 2, 1 and 0, after which position reaches 0 and the loop ends.
    /// </summary>
    private string __main_reverse(string var__main_str) {
        string position = "";
        string result = "";
        try {
            // The counter is kept as a culture-formatted string and parsed back to double on each
            // use. An empty string would count as 0.
            position = (var__main_str.Length + 1d).ToString(cul);
            do {
                result += this.Other.SubString(var__main_str, (int)((position == "" ? 0d : double.Parse(position, cul)) - 1d), 1);
                position = ((position == "" ? 0d : double.Parse(position, cul)) - 1d).ToString(cul);
            }
            while ((position == "" ? 0d : double.Parse(position, cul)) > 0d);
            return result;
        }
        catch(System.Exception ex) {
            ShowError(ex, "__main_reverse");
            return "";
        }
    }
    /// <summary>
    /// Clears the alarm table when the form closes. AcceptChanges commits the removal so no pending
    /// row changes remain.
    /// </summary>
    private string __veralarmas_fveralarmas_close() {
        try {
            __veralarmas_veralarmastable.dataTable.Clear();
            __veralarmas_veralarmastable.dataTable.AcceptChanges();
            return "";
        }
        catch(System.Exception ex) {
            ShowError(ex, "__veralarmas_fveralarmas_close");
            return "";
        }
    }
    /// <summary>
    /// Runs SELECT * FROM VERSION on the system database and shows the first column of the result
    /// as the database version. It then closes the reader and the database and fills the
    /// application-version and registration labels.
    /// </summary>
    private string __main_buscar_datos_version() {
        try {
            if (htControls["__main_qrysystem"] != null) {
                CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qrysystem"]);
            }
            __main_qrysystem = new B4PSQL.Command("", __main_dbsystem.Value);
            htControls["__main_qrysystem"] = __main_qrysystem;
            CEnhancedObject.htShemotAzamim[__main_qrysystem] = "__main_qrysystem";
            __main_qrysystem.CommandText = "SELECT * FROM VERSION";
            if (htControls["__main_dssystem"] != null) {
                CEnhancedObject.htShemotAzamim.Remove(htControls["__main_dssystem"]);
            }
            __main_dssystem = new B4PSQL.DataReader();
            htControls["__main_dssystem"] = __main_dssystem;
            CEnhancedObject.htShemotAzamim[__main_dssystem] = "__main_dssystem";
            __main_dssystem.Value = __main_qrysystem.ExecuteReader();
            __main_lblftpver.Text = "Versión actual B.D.:" + __main_dssystem.GetValue(0);
            __main_lblftpver.Refresh();
            __main_dssystem.Close();
            // The system database is closed here. Later users of __main_dbsystem must open it
            // again.
            __main_dbsystem.Close();
            __main_lblftpverapp.Text = "Versión actual APro4WM:\r\n" + var__main_appver;
            if (LCompareEqual(var__main_reguser, "true")) {
                // 255 << 24 with zero RGB gives opaque black for a registered user. The else
                // branch uses 255 << 16 for opaque red.
                __main_lblftpreguser.ForeColor = System.Drawing.Color.FromArgb((int)(255 << 24 | 0 << 16 | 0 << 8 | 0));
                __main_lblftpreguser.Text = "Usuario registrado " + var__main_user;
            } 
            else {
                __main_lblftpreguser.ForeColor = System.Drawing.Color.FromArgb((int)(255 << 24 | 255 << 16 | 0 << 8 | 0));
                __main_lblftpreguser.Text = "Usuario NO registrado";
            }
            return "";
        }
        catch(System.Exception ex) {
            ShowError(ex, "__main_buscar_datos_version");
            return "";
        }
    }
    /// <summary>
    /// Sends the two-byte command 0x80, 0xA1 through var__main_enviord, but only while serial2 is
    /// open. The same buffer is overwritten by __main_encender_975.
    /// </summary>
    private string __main_apagar_merlin() {
        int errorLabel = 0;
        try {
            // Re-entry after an exception shows message 31 and clears the flag, so a failed send
            // is reported once.
            if (err__main_apagar_merlin == 1) {
                err__main_apagar_merlin = 0;
                System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "31"), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return "";
            }
            // errorLabel is set before the buffer writes. A bad buffer or a failed Output
            // therefore leads to the message path, not to ShowError.
            errorLabel = 1;
            ((byte[])var__main_enviord)[0] = 0x80;
            ((byte[])var__main_enviord)[1] = 0xA1;
            if (__main_serial2.PortOpen.ToString(cul).ToLower(cul) == "true") { 
                __main_serial2.Output((byte[])var__main_enviord);
            }
            return "";
        }
        catch(System.Exception ex) {
            if (errorLabel > 0) {
                lastError = ex;
                err__main_apagar_merlin = errorLabel;
                localVars = new string[] {};
                return __main_apagar_merlin();
            }
            ShowError(ex, "__main_apagar_merlin");
            return "";
        }
    }
    private string __main_chkconfigrdbver_click() {
        try {
            __veralarmas_fveralarmas.show();
            return "";
        }
        catch(System.Exception ex) {
            ShowError(ex, "__main_chkconfigrdbver_click");
            return "";
        }
    }
    /// <summary>
    /// Shows the lat, lon and alt controls and hides the four signal-intensity bars and their
    /// labels. An exception while showing the first three goes to ShowError. After errorLabel is
    /// set, an exception re-enters the method, which returns without a message.
    /// </summary>
    private string __main_esconder_intensidad() {
        int errorLabel = 0;
        try {
            if (err__main_esconder_intensidad == 1) {
                err__main_esconder_intensidad = 0;
                return "";
            }
            __main_lat.Visible = bool.Parse("true".ToLower(cul));
            __main_lon.Visible = bool.Parse("true".ToLower(cul));
            __main_alt.Visible = bool.Parse("true".ToLower(cul));
            errorLabel = 1;
            __main_progressbarka.Visible = bool.Parse("false".ToLower(cul));
            __main_lblka.Visible = bool.Parse("false".ToLower(cul));
            __main_progressbark.Visible = bool.Parse("false".ToLower(cul));
            __main_lblk.Visible = bool.Parse("false".ToLower(cul));
            __main_progressbarx.Visible = bool.Parse("false".ToLower(cul));
            __main_lblx.Visible = bool.Parse("false".ToLower(cul));
            __main_progressbarku.Visible = bool.Parse("false".ToLower(cul));
            __main_lblku.Visible = bool.Parse("false".ToLower(cul));
            return "";
        }
        catch(System.Exception ex) {
            if (errorLabel > 0) {
                lastError = ex;
                err__main_esconder_intensidad = errorLabel;
                localVars = new string[] {};
                return __main_esconder_intensidad();
            }
            ShowError(ex, "__main_esconder_intensidad");
            return "";
        }
    }
    /// <summary>
    /// Calls __main_update_du only when the DU table's default view has at least one row.
    /// </summary>
    private string __main_imagebutton39_click() {
        try {
            if (__main_tabledu.dataTable.DefaultView.Count.ToString(cul) == "0") { 
                return "";
            }
            __main_update_du();
            return "";
        }
        catch(System.Exception ex) {
            ShowError(ex, "__main_imagebutton39_click");
            return "";
        }
    }
    private string __main_mnunmea_click() {
        try {
            // Sets var__main_monitornmea to "true" before the NMEA form is shown.
            var__main_monitornmea = "true";
            __main_txtnmea.Focus();
            __main_fnmea.show();
            return "";
        }
        catch(System.Exception ex) {
            ShowError(ex, "__main_mnunmea_click");
            return "";
        }
    }
    /// <summary>
    /// Drops the first five characters of an SMS entry and keeps up to 550 after them, trimmed and
    /// with carriage returns removed. A fixed trailer of default fields is then appended to make
    /// one output line.
    /// </summary>
    private string __datosonline_hacer_linea(string var__datosonline_body) {
        string line = "";
        try {
            line = __funciones_trim(this.Other.SubString(var__datosonline_body, 5, 550));
            line = line.Replace('\r'.ToString(cul), "");
            line += ", 1000, 0, N, 1000, 0,N ,3, S";
            return line;
        }
        catch(System.Exception ex) {
            ShowError(ex, "__datosonline_hacer_linea");
            return "";
        }
    }
    /// <summary>
    /// Counts months before the start of the given year in a 19-year cycle of 235 months. Years
    /// before the current cycle add 235 months per cycle, and earlier years of the current cycle
    /// add 12 each. One extra month is added per threshold passed at cycle positions 3, 6, 8, 11,
    /// 14 and 17. For example, input 25 becomes 24, which is one full cycle (235) plus position 5
    /// (60). Position 5 passes only the threshold at 3, so the result is 296.
    /// </summary>
    private string __funcionesgps_monsincefirstmolad(string var__funcionesgps_nyearh) {
        string months = "";
        try {
            // Subtracting 1 first makes year 1 map to cycle position 0 with no months counted.
            var__funcionesgps_nyearh = ((var__funcionesgps_nyearh == "" ? 0d : double.Parse(var__funcionesgps_nyearh, cul)) - 1d).ToString(cul);
            months = (System.Math.Floor((var__funcionesgps_nyearh == "" ? 0d : double.Parse(var__funcionesgps_nyearh, cul)) / 19d) * 235d).ToString(cul);
            var__funcionesgps_nyearh = ((var__funcionesgps_nyearh == "" ? 0d : double.Parse(var__funcionesgps_nyearh, cul)) % 19d).ToString(cul);
            months = ((months == "" ? 0d : double.Parse(months, cul)) + (12d * (var__funcionesgps_nyearh == "" ? 0d : double.Parse(var__funcionesgps_nyearh, cul)))).ToString(cul);
            // The checks run from highest to lowest, so only the largest matching threshold adds
            // months. Position 17 or 18 gets +6 and positions 0–2 get nothing.
            if ((var__funcionesgps_nyearh == "" ? 0d : double.Parse(var__funcionesgps_nyearh, cul)) >= 17d) { 
                months = ((months == "" ? 0d : double.Parse(months, cul)) + 6d).ToString(cul);
            } 
            else if ((var__funcionesgps_nyearh == "" ? 0d : double.Parse(var__funcionesgps_nyearh, cul)) >= 14d) { 
                months = ((months == "" ? 0d : double.Parse(months, cul)) + 5d).ToString(cul);
            } 
            else if ((var__funcionesgps_nyearh == "" ? 0d : double.Parse(var__funcionesgps_nyearh, cul)) >= 11d) { 
                months = ((months == "" ? 0d : double.Parse(months, cul)) + 4d).ToString(cul);
            } 
            else if ((var__funcionesgps_nyearh == "" ? 0d : double.Parse(var__funcionesgps_nyearh, cul)) >= 8d) { 
                months = ((months == "" ? 0d : double.Parse(months, cul)) + 3d).ToString(cul);
            } 
            else if ((var__funcionesgps_nyearh == "" ? 0d : double.Parse(var__funcionesgps_nyearh, cul)) >= 6d) { 
                months = ((months == "" ? 0d : double.Parse(months, cul)) + 2d).ToString(cul);
            } 
            else if ((var__funcionesgps_nyearh == "" ? 0d : double.Parse(var__funcionesgps_nyearh, cul)) >= 3d) { 
                months = ((months == "" ? 0d : double.Parse(months, cul)) + 1d).ToString(cul);
            }
            return months;
        }
        catch(System.Exception ex) {
            ShowError(ex, "__funcionesgps_monsincefirstmolad");
            return "";
        }
    }
    /// <summary>
    /// Returns the last n characters by passing start Length−n and count n to SubString. For
    /// "ABCDE" and "2", that is start 3, count 2. An empty n is treated as 0.
    /// </summary>
    private string __main_right(string var__main_str, string var__main_n) {
        try {
            return this.Other.SubString(var__main_str, (int)(var__main_str.Length - (var__main_n == "" ? 0d : double.Parse(var__main_n, cul))), (int)(var__main_n == "" ? 0d : double.Parse(var__main_n, cul)));
        }
        catch(System.Exception ex) {
            ShowError(ex, "__main_right");
            return "";
        }
    }
    private string __main_button2_click() {
        try {
            __main_nochescn();
            return "";
        }
        catch(System.Exception ex) {
            ShowError(ex, "__main_button2_click");
            return "";
        }
    }
    private string __main_mnusos_click() {
        try {
            __sos_fconfigsos.show();
            return "";
        }
        catch(System.Exception ex) {
            ShowError(ex, "__main_mnusos_click");
            return "";
        }
    }
    /// <summary>
    /// Sets the speed unit label from var__main_tipo_vel: "1" gives km/h, "2" miles and "3" Mn. Any
    /// other value leaves the label as it was.
    /// </summary>
    private string __main_inicializo_tipovel() {
        try {
            if (LCompareEqual(var__main_tipo_vel, "1")) {
                __main_lbltipovel.Text = "Km/h";
            }
            else if (LCompareEqual(var__main_tipo_vel, "2")) {
                __main_lbltipovel.Text = "Millas";
            }
            else if (LCompareEqual(var__main_tipo_vel, "3")) {
                __main_lbltipovel.Text = "Mn";
            }
            return "";
        }
        catch(System.Exception ex) {
            ShowError(ex, "__main_inicializo_tipovel");
            return "";
        }
    }
    /// <summary>
    /// Builds a two-byte command in var__main_enviord and sends it if serial2 is open, then marks
    /// the antenna as on. Both bytes start at 0. Byte 0 always gets bit 128. Bits 64, 32, 8, 4, 2
    /// and 1 are set when x, k, ka, ka1, ka2 and ka3 are "S", and bit 16 is never set. Byte 1 gets
    /// bit 128 from ka4, and bit 64 always. For example, if only x and ka are "S", byte 0 is
    /// 128|64|8 = 200 and byte 1 is 64.
    /// </summary>
    private string __main_encender_975() {
        int errorLabel = 0;
        try {
            if (err__main_encender_975 == 1) {
                err__main_encender_975 = 0;
                return "";
            }
            errorLabel = 1;
            ((byte[])var__main_enviord)[0] = (byte) (0d);
            ((byte[])var__main_enviord)[1] = (byte) (0d);
            if (htControls["__main_bitwise1"] != null) {
                CEnhancedObject.htShemotAzamim.Remove(htControls["__main_bitwise1"]);
            }
            __main_bitwise1 = new Bitwise.Bitwise();
            htControls["__main_bitwise1"] = __main_bitwise1;
            CEnhancedObject.htShemotAzamim[__main_bitwise1] = "__main_bitwise1";
            ((byte[])var__main_enviord)[0] = (byte) (__main_bitwise1.OR((int) ((double)((byte[])var__main_enviord)[0]), (int) (128d)));
            if (LCompareEqual(var__main_actrd_x, "S")) { 
                ((byte[])var__main_enviord)[0] = (byte) (__main_bitwise1.OR((int) ((double)((byte[])var__main_enviord)[0]), (int) (64d)));
            } 
            else { 
                ((byte[])var__main_enviord)[0] = (byte) (__main_bitwise1.AND((int) ((double)((byte[])var__main_enviord)[0]), (int) (191d)));
            }
            if (LCompareEqual(var__main_actrd_k, "S")) { 
                ((byte[])var__main_enviord)[0] = (byte) (__main_bitwise1.OR((int) ((double)((byte[])var__main_enviord)[0]), (int) (32d)));
            } 
            else { 
                ((byte[])var__main_enviord)[0] = (byte) (__main_bitwise1.AND((int) ((double)((byte[])var__main_enviord)[0]), (int) (223d)));
            }
            if (LCompareEqual(var__main_actrd_ka, "S")) { 
                ((byte[])var__main_enviord)[0] = (byte) (__main_bitwise1.OR((int) ((double)((byte[])var__main_enviord)[0]), (int) (8d)));
            } 
            else { 
                ((byte[])var__main_enviord)[0] = (byte) (__main_bitwise1.AND((int) ((double)((byte[])var__main_enviord)[0]), (int) (247d)));
            }
            if (LCompareEqual(var__main_actrd_ka1, "S")) { 
                ((byte[])var__main_enviord)[0] = (byte) (__main_bitwise1.OR((int) ((double)((byte[])var__main_enviord)[0]), (int) (4d)));
            } 
            else { 
                ((byte[])var__main_enviord)[0] = (byte) (__main_bitwise1.AND((int) ((double)((byte[])var__main_enviord)[0]), (int) (251d)));
            }
            if (LCompareEqual(var__main_actrd_ka2, "S")) { 
                ((byte[])var__main_enviord)[0] = (byte) (__main_bitwise1.OR((int) ((double)((byte[])var__main_enviord)[0]), (int) (2d)));
            } 
            else { 
                ((byte[])var__main_enviord)[0] = (byte) (__main_bitwise1.AND((int) ((double)((byte[])var__main_enviord)[0]), (int) (253d)));
            }
            if (LCompareEqual(var__main_actrd_ka3, "S")) { 
                ((byte[])var__main_enviord)[0] = (byte) (__main_bitwise1.OR((int) ((double)((byte[])var__main_enviord)[0]), (int) (1d)));
            } 
            else { 
                ((byte[])var__main_enviord)[0] = (byte) (__main_bitwise1.AND((int) ((double)((byte[])var__main_enviord)[0]), (int) (254d)));
            }
            if (LCompareEqual(var__main_actrd_ka4, "S")) { 
                ((byte[])var__main_enviord)[1] = (byte) (__main_bitwise1.OR((int) ((double)((byte[])var__main_enviord)[1]), (int) (128d)));
            } 
            else { 
                ((byte[])var__main_enviord)[1] = (byte) (__main_bitwise1.AND((int) ((double)((byte[])var__main_enviord)[1]), (int) (127d)));
            }
            ((byte[])var__main_enviord)[1] = (byte) (__main_bitwise1.OR((int) ((double)((byte[])var__main_enviord)[1]), (int) (64d)));
            if (__main_serial2.PortOpen.ToString(cul).ToLower(cul) == "true") {
                __main_serial2.Output((byte[])var__main_enviord);
            }
            var__main_antenaencendida = "true";
            return "";
        }
        catch(System.Exception ex) {
            if (errorLabel > 0) {
                lastError = ex;
                err__main_encender_975 = errorLabel;
                localVars = new string[] {};
                // After re-entry the method returns right away, so a failed send is not reported
                // and var__main_antenaencendida stays as it was.
                return __main_encender_975();
            }
            ShowError(ex, "__main_encender_975");
            return "";
        }
    }
    /// <summary>
    /// When the DU view has rows, asks for confirmation with messages 11 and 12. __main_delete_du
    /// is called only if the answer is Yes.
    /// </summary>
    private string __main_imagebutton38_click() {
        try {
            if (__main_tabledu.dataTable.DefaultView.Count.ToString(cul) == "0") { 
                return "";
            }
            if (System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "11"), __main_msg_box(var__main_lang, "12"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes) { 
                __main_delete_du();
            }
            return "";
        }
        catch(System.Exception ex) {
            ShowError(ex, "__main_imagebutton38_click");
            return "";
        }
    }
    /// <summary>
    /// Removes CRLF pairs from the SMS body and splits it on ';'. Each piece starting with "APRO"
    /// is formatted by __datosonline_hacer_linea and appended as one line to SMS.txt in b4pdir. The
    /// file is opened and closed again for every matching piece.
    /// </summary>
    private string __datosonline_recepcionsms(string var__datosonline_body, string var__datosonline_fecha, string var__datosonline_de) {
        string line = "";
        string word = "";
        string index = "";
        string entry = "";
        double lastIndex = 0;
        double counter = 0;
        try {
            var__datosonline_body = var__datosonline_body.Replace("\r\n", "");
            var__datosonline_words = var__datosonline_body.Split(";".ToCharArray());
            index = "0";
            // The loop runs from index 0 to the last array index. index mirrors counter as a
            // string and is used for the array lookups.
            lastIndex = ((System.Array)var__datosonline_words).GetLength(0) - 1d;
            counter = double.Parse(index, cul);
            while (counter <= lastIndex) {
                word = ((string[])var__datosonline_words)[(int)(index == "" ? 0d : double.Parse(index, cul))];
                if (this.Other.SubString(word == null ? "" : word, 0, 4) == "APRO") { 
                    entry = ((string[])var__datosonline_words)[(int)(index == "" ? 0d : double.Parse(index, cul))];
                    line = __datosonline_hacer_linea(entry == null ? "" : entry);
                    htStreams.Add("_datosonline_consms", new CStreamWriter(System.IO.Path.Combine(b4pdir, b4pdir + "\\SMS.txt"), true, System.Text.Encoding.ASCII));
                    ((System.IO.StreamWriter)htStreams["_datosonline_consms"]).WriteLine(line);
                    if (htStreams.Contains("_datosonline_consms")) {
                        ((IStream)htStreams["_datosonline_consms"]).Close();
                        htStreams.Remove("_datosonline_consms");
                        System.GC.Collect();
                    }
                }
                counter = counter + 1d;
                index = counter.ToString(cul);
            }
            return "";
        }
        catch(System.Exception ex) {
            ShowError(ex, "__datosonline_recepcionsms");
            return "";
        }
    }
    /// <summary>
    /// Stops the RD first, then closes both databases and the speaker. If one of these calls
    /// throws, the later ones are skipped and ShowError reports the failure.
    /// </summary>
    private string __main_fpral_close() {
        try {
            __main_apagar_rd();
            __main_dbsystem.Close();
            __main_dbconfig.Close();
            __main_speaker.close();
            return "";
        }
        catch(System.Exception ex) {
            ShowError(ex, "__main_fpral_close");
            return "";
        }
    }
}
}
