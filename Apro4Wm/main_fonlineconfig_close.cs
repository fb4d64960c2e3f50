/*
 * Event handlers and helpers on one shared partial class: they close dialogs, copy a row of a
 * table into edit fields, turn a level into a sound-timer interval, store online settings in a
 * config database, and save volume and pan sliders to the registry. Another helper downloads a URL
 * to a local file in 4096-byte chunks while driving a progress bar. Every method wraps its body in
 * try/catch, reports any exception through ShowError with its own name, and returns an empty
 * string either way. Objects built at run time are registered by name in htControls and
 * CEnhancedObject.htShemotAzamim, and the previous instance's entry is removed first. Results are
 * also kept in string fields such as var__main_tiempoonline and var__main_sonidovolvoz for other
 * code to read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Runtime;
using Telnorel.EnhancedControls;

namespace Telnorel {
    public partial class b4p {

		/// <summary>
		/// Disabling __main_timer5 stops its ticks when this form closes; bool.Parse of the
		/// lowercased literal just yields false.
		/// </summary>
		private string  __main_ftccgps_close() {
            try {
                __main_timer5.Enabled = bool.Parse("false".ToLower(cul));
                return  "";
            } catch (Exception __ex__) {
                ShowError(__ex__, "__main_ftccgps_close"); return  "";
            }
        }

        /// <summary>
        /// Fills the record edit fields from row var__main_i of __main_tabledu, parsed to a number
        /// with LVal. GetCell with true reads a cell as a string and with false as a number, which
        /// the TIPO branch casts to double.
        /// </summary>
        private string  __main_ver_registro_du(string var__main_i) {
            try {
                // The view count is compared as text, so only exactly zero rows takes this branch.
                // It shows message "6" from __main_msg_box for the current language, blanks every
                // field and resets both combos to their first entry.
                if ((__main_tabledu.dataTable.DefaultView.Count).ToString(cul) == ("0")) {
                    MessageBox.Show(__main_msg_box(var__main_lang, "6"),  "",  MessageBoxButtons.OK,  MessageBoxIcon.Question,  MessageBoxDefaultButton.Button1).ToString(cul);
                    __main_txtdulat.Text = ("");
                    __main_txtdulong.Text = ("");
                    __main_txtdurumbo.Text = ("");
                    __main_txtducarretera.Text = ("");
                    __main_txtdupk.Text = ("");
                    __main_txtducomentario.Text = ("");
                    __main_txtdufecha.Text = (""); 
                    __main_combodutipo.SelectedIndex = 0;
                    __main_txtdulim.SelectedIndex = 0;
                    return  "";
                }
                // Each column follows the same pattern: a non-empty cell is copied, and an empty
                // one writes an empty string so a value from the row shown before does not stay in
                // the field.
                if (((string)(__main_tabledu.GetCell(("LATITUD"), (int)(LVal(var__main_i)), true))).Length > 0) {
                    __main_txtdulat.Text = ((string)(__main_tabledu.GetCell(("LATITUD"), (int)(LVal(var__main_i)), true)));
                }
                else {
                    __main_txtdulat.Text = (("" + ""));
                }
                if (((string)(__main_tabledu.GetCell(("LONGITUD"), (int)(LVal(var__main_i)), true))).Length > 0) {
                    __main_txtdulong.Text = ((string)(__main_tabledu.GetCell(("LONGITUD"), (int)(LVal(var__main_i)), true)));
                }
                else {
                    __main_txtdulong.Text = (("" + ""));
                }
                if (((string)(__main_tabledu.GetCell(("RUMBO"), (int)(LVal(var__main_i)), true))).Length > 0) {
                    __main_txtdurumbo.Text = ((string)(__main_tabledu.GetCell(("RUMBO"), (int)(LVal(var__main_i)), true)));
                }
                else {
                    __main_txtdurumbo.Text = (("" + ""));
                }
                if (((string)(__main_tabledu.GetCell(("CARRETERA"), (int)(LVal(var__main_i)), true))).Length > 0) {
                    __main_txtducarretera.Text = ((string)(__main_tabledu.GetCell(("CARRETERA"), (int)(LVal(var__main_i)), true)));
                }
                else {
                    __main_txtducarretera.Text = (("" + ""));
                }
                if (((string)(__main_tabledu.GetCell(("PK"), (int)(LVal(var__main_i)), true))).Length > 0) {
                    __main_txtdupk.Text = ((string)(__main_tabledu.GetCell(("PK"), (int)(LVal(var__main_i)), true)));
                }
                else {
                    __main_txtdupk.Text = (("" + ""));
                }
                if (((string)(__main_tabledu.GetCell(("COMENTARIO"), (int)(LVal(var__main_i)), true))).Length > 0) {
                    __main_txtducomentario.Text = ((string)(__main_tabledu.GetCell(("COMENTARIO"), (int)(LVal(var__main_i)), true)));
                }
                else {
                    __main_txtducomentario.Text = (("" + ""));
                }
                if (((string)(__main_tabledu.GetCell(("FECHA"), (int)(LVal(var__main_i)), true))).Length > 0) {
                    __main_txtdufecha.Text = ((string)(__main_tabledu.GetCell(("FECHA"), (int)(LVal(var__main_i)), true)));
                }
                else {
                    __main_txtdufecha.Text = (("" + ""));
                }
                // The test uses the string form of TIPO, but the selection uses its numeric form.
                if (((string)(__main_tabledu.GetCell(("TIPO"), (int)(LVal(var__main_i)), true))).Length > 0) {
                    // TIPO is stored from 1 and the combo counts from 0, so a TIPO of 3 selects
                    // index 2.
                    __main_combodutipo.SelectedIndex = (int)((((double)(__main_tabledu.GetCell(("TIPO"), (int)(LVal(var__main_i)), false))) - 1));
                }
                else {
                    __main_combodutipo.SelectedIndex = 0;
                }
                if (((string)(__main_tabledu.GetCell(("LIMITE"), (int)(LVal(var__main_i)), true))).Length > 0) {
                    // Looks for the combo entry whose text equals the LIMITE cell. var__main_j is
                    // the index actually used, and it advances in step with loopCounter.
                    string var__main_j = (("0"));
                    double loopEnd = LVal(((__main_txtdulim.Items.Count)-1).ToString(cul));
                    // The loop runs from 0 to Items.Count - 1; with an empty list loopEnd is -1
                    // and the body never runs.
                    for (double loopCounter = LVal(var__main_j), loopStep = 1; (loopStep > 0 && loopCounter <= loopEnd) || (loopStep <= 0 && loopCounter >= loopEnd); loopCounter = loopCounter + loopStep) {
                        // Matching compares each item's ToString with the cell text exactly. If no
                        // item matches, SelectedIndex keeps whatever it held before.
                        if (__main_txtdulim.Items[(int)(LVal(var__main_j))].ToString()==(string)(__main_tabledu.GetCell(("LIMITE"), (int)(LVal(var__main_i)), true))) {
                            __main_txtdulim.SelectedIndex = (int)(LVal(var__main_j));
                            break;
                        }
                        var__main_j = (LVal(var__main_j) + 1).ToString(cul);
                    }
                }
                else {
                    // An empty LIMITE resets the selection to the first entry.
                    __main_txtdulim.SelectedIndex = 0;
                }
                return "";
            } catch (Exception __ex__) {
                ShowError(__ex__, "__main_ver_registro_du"); return "";
            }
        }

        /// <summary>
        /// Turns a level given as text into the interval of __main_timersonidos: a higher level
        /// gives a shorter interval, for example "1" gives 2000, "5" gives 1000 and "7" gives 800.
        /// </summary>
        private string  __main_ajustar_intensidad(string var__main_i) {
            try {
                switch (var__main_i) {
                    case "1":
                        __main_timersonidos.Interval = 2000;
                        break;
                    case "2":
                        __main_timersonidos.Interval = 1800;
                        break;
                    case "3":
                        __main_timersonidos.Interval = 1400;
                        break;
                    case "4":
                        __main_timersonidos.Interval = 1200;
                        break;
                    case "5":
                        __main_timersonidos.Interval = 1000;
                        break;
                    case "6":
                        __main_timersonidos.Interval = 900;
                        break;
                    case "7":
                        __main_timersonidos.Interval = 800;
                        break;
                    // Levels 8, 9 and 10 share the shortest interval, 700.
                    case "8":
                    case "9":
                    case "10":
                        __main_timersonidos.Interval = 700;
                        break;
                    // Any other text, including an empty string, also ends at 700. The empty
                    // string is replaced by "0" only in the local parameter, so the caller's value
                    // does not change.
                    default:
                        if (""==var__main_i) {
                            var__main_i = (("0"));
                        }
                        __main_timersonidos.Interval = 700;
                        break;
                }
                return "";
            } catch (Exception __ex__) {
                ShowError(__ex__, "__main_ajustar_intensidad"); return "";
            }
        }

        /// <summary>
        /// Closes __main_fconfigrdb.
        /// </summary>
        private string  __main_imgconfigrdbguardar_click() {
            try {
                __main_fconfigrdb.close();
                return "";
            } catch (Exception __ex__) {
                ShowError(__ex__, "__main_imgconfigrdbguardar_click"); return "";
            }
        }

        /// <summary>
        /// Closes __main_favisosgps.
        /// </summary>
        private string  __main_imgbtnavisogps_click() {
            try {
                __main_favisosgps.close();
                return "";
            } catch (Exception __ex__) {
                ShowError(__ex__, "__main_imgbtnavisogps_click"); return "";
            }
        }

        /// <summary>
        /// Enables inputPanel when the comment field gains focus, so text can be typed into it.
        /// </summary>
        private string  __main_txtducomentario_gotfocus() {
            try {
                inputPanel.Enabled = bool.Parse("true".ToLower(cul));
                return "";
            } catch (Exception __ex__) {
                ShowError(__ex__, "__main_txtducomentario_gotfocus"); return "";
            }
        }

        /// <summary>
        /// Writes the online settings chosen on this form into row ID=1 of table GPS in
        /// __main_dbconfig, and mirrors two of them into var__main_tiempoonline and
        /// var__main_olresponse.
        /// </summary>
        private string  __main_fonlineconfig_close() {
            try {
                // The command is built again on every close; the old object's name entry is
                // removed before the new one replaces it in both tables.
                if (htControls["__main_qryconfig"]!=null) {
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);
                }
                __main_qryconfig=new B4PSQL.Command(("" + ""),__main_dbconfig.Value);htControls["__main_qryconfig"]=__main_qryconfig;CEnhancedObject.htShemotAzamim[__main_qryconfig]="__main_qryconfig";
                // The parameters P2 to P5 are declared before CommandText is assembled, and the
                // SQL refers to them as @P2 to @P5.
                __main_qryconfig.AddParameter(("P2"));
                __main_qryconfig.AddParameter(("P3"));
                __main_qryconfig.AddParameter(("P4"));
                __main_qryconfig.AddParameter(("P5"));
                __main_qryconfig.CommandText=("UPDATE GPS ");
                __main_qryconfig.CommandText=__main_qryconfig.CommandText + ("SET OLREQUEST = @P2, OLRESPONSE = @P3, DEPURAR = @P4, DEPURAR_CADA = @P5");
                __main_qryconfig.CommandText=__main_qryconfig.CommandText + (" WHERE ID=1");
                // The UPDATE runs inside a transaction. EndTransaction is called after it succeeds
                // and also in the catch block when any step fails.
                __main_dbconfig.BeginTransaction();
                // Combo 1 at index 0 to 7 gives OLREQUEST values 5 to 120. var__main_tiempoonline
                // is always that value times 120, for example 5 gives 600 and 60 gives 7200. Any
                // other index, including -1, makes no call for P2 and leaves the field as it was.
                switch (__main_fonlineconfigcombo1.SelectedIndex.ToString(cul)) {
                    case "0":
                        __main_qryconfig.SetParameter("P2","5");
                        var__main_tiempoonline=((600).ToString(cul));
                        break;
                    case "1":
                        __main_qryconfig.SetParameter("P2","10");
                        var__main_tiempoonline=((1200).ToString(cul));
                        break;
                    case "2":
                        __main_qryconfig.SetParameter("P2","15");
                        var__main_tiempoonline=((1800).ToString(cul));
                        break;
                    case "3":
                        __main_qryconfig.SetParameter("P2","20");
                        var__main_tiempoonline=((2400).ToString(cul));
                        break;
                    case "4":
                        __main_qryconfig.SetParameter("P2","25");
                        var__main_tiempoonline=((3000).ToString(cul));
                        break;
                    case "5":
                        __main_qryconfig.SetParameter("P2","30");
                        var__main_tiempoonline=((3600).ToString(cul));
                        break;
                    case "6":
                        __main_qryconfig.SetParameter("P2","60");
                        var__main_tiempoonline=((7200).ToString(cul));
                        break;
                    case "7":
                        __main_qryconfig.SetParameter("P2","120");
                        var__main_tiempoonline=((14400).ToString(cul));
                        break;
                }
                // Combo 2 at index 0 to 9 sets OLRESPONSE to 1 to 6, then 12, 24, 48 or 96, and
                // stores the same text in var__main_olresponse. An index outside 0 to 9 sets
                // neither.
                switch (__main_fonlineconfigcombo2.SelectedIndex.ToString(cul)) {
                    case "0":
                        __main_qryconfig.SetParameter("P3","1");
                        var__main_olresponse=(("1"));
                        break;
                    case "1":
                        __main_qryconfig.SetParameter("P3","2");
                        var__main_olresponse=(("2"));
                        break;
                    case "2":
                        __main_qryconfig.SetParameter("P3","3");
                        var__main_olresponse=(("3"));
                        break;
                    case "3":
                        __main_qryconfig.SetParameter("P3","4");
                        var__main_olresponse=(("4"));
                        break;
                    case "4":
                        __main_qryconfig.SetParameter("P3","5");
                        var__main_olresponse=(("5"));
                        break;
                    case "5":
                        __main_qryconfig.SetParameter("P3","6");
                        var__main_olresponse=(("6"));
                        break;
                    case "6":
                        __main_qryconfig.SetParameter("P3","12");
                        var__main_olresponse=(("12"));
                        break;
                    case "7":
                        __main_qryconfig.SetParameter("P3","24");
                        var__main_olresponse=(("24"));
                        break;
                    case "8":
                        __main_qryconfig.SetParameter("P3","48");
                        var__main_olresponse=(("48"));
                        break;
                    case "9":
                        __main_qryconfig.SetParameter("P3","96");
                        var__main_olresponse=(("96"));
                        break;
                }
                // The checkbox state is compared through its lowercased text, so a checked box
                // gives DEPURAR "1" and an unchecked one "0".
                if (__main_fonlineconfigchk2.Checked.ToString(cul).ToLower(cul)=="true") {
                    __main_qryconfig.SetParameter("P4","1");
                }
                else {
                    __main_qryconfig.SetParameter("P4","0");
                }
                // Combo 3 at index 0 to 5 sets DEPURAR_CADA to 24, 48, 168, 336, 850 or 1000; this
                // value has no field copy.
                switch (__main_fonlineconfigcombo3.SelectedIndex.ToString(cul)) {
                    case "0":
                        __main_qryconfig.SetParameter("P5","24");
                        break;
                    case "1":
                        __main_qryconfig.SetParameter("P5","48");
                        break;
                    case "2":
                        __main_qryconfig.SetParameter("P5","168");
                        break;
                    case "3":
                        __main_qryconfig.SetParameter("P5","336");
                        break;
                    case "4":
                        __main_qryconfig.SetParameter("P5","850");
                        break;
                    case "5":
                        __main_qryconfig.SetParameter("P5","1000");
                        break;
                }
                // ExecuteNonQuery runs only after all four switches, so the UPDATE uses every
                // parameter value set above.
                __main_qryconfig.ExecuteNonQuery();
                __main_dbconfig.EndTransaction();
                return "";
            } catch (Exception __ex__) {
                __main_dbconfig.EndTransaction();
                ShowError(__ex__, "__main_fonlineconfig_close"); return "";
            }
        }

        /// <summary>
        /// Removes spaces at both ends by passing the result of __funciones_rtrim to
        /// __funciones_ltrim.
        /// </summary>
        private string  __funciones_trim(string var__funciones_str) {
            try {
                return __funciones_ltrim(__funciones_rtrim(var__funciones_str));
            } catch (Exception __ex__) {
                ShowError(__ex__, "__funciones_trim"); return "";
            }
        }

        /// <summary>
        /// Copies the text of __funcionesgps_delta into var__main_huso and blanks the four rise and
        /// set outputs. It then writes fixed strings into entries 1 and 0 of
        /// var__funcionesgps_latlong, which must already be a string array with at least two
        /// entries.
        /// </summary>
        private string  __funcionesgps_sunmoon_click() {
            try {
                var__main_huso=(__funcionesgps_delta.Text);
                __funcionesgps_sunrise.Text=("");
                __funcionesgps_sunset.Text=("");
                __funcionesgps_moonrise.Text=("");
                __funcionesgps_moonset.Text=("");
                ((string[])var__funcionesgps_latlong)[1]=("2.033877");
                ((string[])var__funcionesgps_latlong)[0]=("41.30394");
                return "";
            } catch (Exception __ex__) {
                ShowError(__ex__, "__funcionesgps_sunmoon_click"); return "";
            }
        }

        /// <summary>
        /// Toggles the text flag var__main_monitornmea between "true" and "false". The button reads
        /// "Log OFF" while the flag is "true" and "Log ON" while it is "false".
        /// </summary>
        private string  __main_btnnmeaconectar_click() {
            try {
                // LCompareEqual does the check, so any flag value other than the one it treats as
                // "true" switches the flag on.
                if (LCompareEqual(var__main_monitornmea,("true"))) {
                    var__main_monitornmea=(("false"));
                    __main_btnnmeaconectar.Text=("Log ON");
                }
                else {
                    var__main_monitornmea=(("true"));
                    __main_btnnmeaconectar.Text=("Log OFF");
                }
                return "";
            } catch (Exception __ex__) {
                ShowError(__ex__, "__main_btnnmeaconectar_click"); return "";
            }
        }

        /// <summary>
        /// Selects index 6 of __main_numlimitadorvel, so the entry this image stands for must stay
        /// at that position in the list.
        /// </summary>
        private string  __main_imglimvel70_click() {
            try {
                __main_numlimitadorvel.SelectedIndex = 6;
                return "";
            } catch (Exception __ex__) {
                ShowError(__ex__, "__main_imglimvel70_click"); return "";
            }
        }

        /// <summary>
        /// Selects index 2 of __main_numlimitadorvel; the same ordering rule applies.
        /// </summary>
        private string  __main_imglimvel30_click() {
            try {
                __main_numlimitadorvel.SelectedIndex = 2;
                return "";
            } catch (Exception __ex__) {
                ShowError(__ex__, "__main_imglimvel30_click"); return "";
            }
        }

        /// <summary>
        /// Saves the volume and pan sliders of four sound channels as DWORD values under
        /// var__main_regkey. Each value is also copied as text into its matching field.
        /// </summary>
        private string  __main_fvolumen_close() {
            try {
                // Each registry write comes before its field copy, so if a write throws, that
                // value and all later ones are neither saved nor copied.
                __main_reg1.SetDWordValue(var__main_regkey,"SonidoVolVoz",__main_trackvolvoz.Value);
                var__main_sonidovolvoz=(__main_trackvolvoz.Value.ToString(cul));
                __main_reg1.SetDWordValue(var__main_regkey,"SonidoPanVoz",__main_trackpanvoz.Value);
                var__main_sonidopanvoz=(__main_trackpanvoz.Value.ToString(cul));
                __main_reg1.SetDWordValue(var__main_regkey,"SonidoVolRD",__main_trackvolrd.Value);
                var__main_sonidovolrd=(__main_trackvolrd.Value.ToString(cul));
                __main_reg1.SetDWordValue(var__main_regkey,"SonidoPanRD",__main_trackpanrd.Value);
                var__main_sonidopanrd=(__main_trackpanrd.Value.ToString(cul));
                __main_reg1.SetDWordValue(var__main_regkey,"SonidoVolProx",__main_trackvolprox.Value);
                var__main_sonidovolprox=(__main_trackvolprox.Value.ToString(cul));
                __main_reg1.SetDWordValue(var__main_regkey,"SonidoPanProx",__main_trackpanprox.Value);
                var__main_sonidopanprox=(__main_trackpanprox.Value.ToString(cul));
                __main_reg1.SetDWordValue(var__main_regkey,"SonidoVolEx",__main_trackvolex.Value);
                var__main_sonidovolex=(__main_trackvolex.Value.ToString(cul));
                __main_reg1.SetDWordValue(var__main_regkey,"SonidoPanEx",__main_trackpanex.Value);
                var__main_sonidopanex=(__main_trackpanex.Value.ToString(cul));
                return "";
            } catch (Exception __ex__) {
                ShowError(__ex__, "__main_fvolumen_close"); return "";
            }
        }

        /// <summary>
        /// Downloads var__main_url into var__main_localfile under b4pdir, reading the response
        /// stream in 4096-byte chunks and advancing __main_progressbarupdate once per chunk.
        /// </summary>
        private string  __main_mnuactualizardownloadfile(string var__main_localfile,string var__main_url) {
            try {
                if (htControls["__main_request"]!=null) {
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_request"]);
                }
                __main_request=new HTTP.WebRequest(var__main_url);htControls["__main_request"]=__main_request;CEnhancedObject.htShemotAzamim[__main_request]="__main_request";
                // TimeOut is set to 120000 before GetResponse, so it applies to this request.
                __main_request.TimeOut=120000;
                if (htControls["__main_response"]!=null) {
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_response"]);
                }
                __main_response=new HTTP.WebResponse();htControls["__main_response"]=__main_response;CEnhancedObject.htShemotAzamim[__main_response]="__main_response";
                __main_response.Value=__main_request.GetResponse();
                // The expected chunk count is the content length divided by 4096, rounded down.
                // For example, 10000 bytes gives 2, and the Maximum set below becomes 202.
                string var__main_s = ((System.Math.Floor(__main_response.ContentLength/4096d))).ToString(cul);
                string var__main_j = (("0"));
                string var__main_i = (var__main_s);
                __main_progressbarupdate.Minimum = 0;
                __main_progressbarupdate.Maximum = (int)((LVal(var__main_i)+200));
                var__main_j = (("0"));
                if (htControls["__main_reader"]!=null) {
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_reader"]);
                }
                // The reader wraps the response stream. The writer wraps a new file opened with
                // FileMode.Create, which replaces any existing file of that name, and that file is
                // kept in htStreams under "_main_c1".
                __main_reader=new BinaryFile.BinaryFile(__main_response.GetStream(), bool.Parse("true".ToLower(cul)));htControls["__main_reader"]=__main_reader;CEnhancedObject.htShemotAzamim[__main_reader]="__main_reader";
                htStreams.Add("_main_c1",new CStreamRandom(Path.Combine(b4pdir,var__main_localfile),FileMode.Create,FileAccess.ReadWrite));
                if (htControls["__main_writer"]!=null) {
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_writer"]);
                }
                __main_writer=new BinaryFile.BinaryFile((System.IO.Stream)htStreams["_main_c1"], bool.Parse("false".ToLower(cul)));htControls["__main_writer"]=__main_writer;CEnhancedObject.htShemotAzamim[__main_writer]="__main_writer";
                var__main_httpbuffer = new byte[4096];
                // The first read happens before the loop, so the loop stops as soon as a read
                // returns 0 bytes, including when the body is empty.
                string var__main_l = ((__main_reader.ReadBytes((byte[])var__main_httpbuffer,4096))).ToString(cul);
                while (LVal(var__main_l)>0) {
                    // Only the number of bytes actually read is written, because the last chunk
                    // may fill just part of the 4096-byte buffer.
                    __main_writer.WriteBytes((byte[])var__main_httpbuffer,0,(int)(LVal(var__main_l)));
                    var__main_l = ((__main_reader.ReadBytes((byte[])var__main_httpbuffer,4096))).ToString(cul);
                    // var__main_j counts finished chunks; the bar moves only while that count
                    // stays within Maximum, so Value never goes past the range set above.
                    if (__main_progressbarupdate.Maximum>=LVal(var__main_j)) {
                        __main_progressbarupdate.Value = (int)(LVal(var__main_j));
                    }
                    var__main_j = ((LVal(var__main_j) + 1)).ToString(cul);
                    // __main_hardware.KeepAlive is called once per chunk while the loop runs.
                    __main_hardware.KeepAlive();
                }
                // After the loop the file is closed, its entry is removed from htStreams, and only
                // then is the response closed.
                if (htStreams.Contains("_main_c1")) {((IStream)htStreams["_main_c1"]).Close();htStreams.Remove("_main_c1");GC.Collect();}
                __main_response.Close();
                return "";
            } catch (Exception __ex__) {
                // On failure the file and response are closed only if the file was already opened
                // and registered; the error is then reported.
                if (htStreams.Contains("_main_c1")) {((IStream)htStreams["_main_c1"]).Close();htStreams.Remove("_main_c1");__main_response.Close();}
                ShowError(__ex__, "__main_mnuactualizardownloadfile"); return "";
            }
        }
    }
}
