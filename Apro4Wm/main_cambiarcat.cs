/*
 * Switches the main screen to night colours and draws a compass image, sets Catalan captions,
 * builds an emergency message with the current position, saves the third antenna form's settings,
 * opens the antenna serial port, resets and closes the program, and plays a test alarm sound.
 * Methods share state through string fields named var__main_*, which hold "true"/"false", "S"/"N"
 * or numbers as text, and through htControls, which maps each object name to its newest instance.
 * CEnhancedObject.htShemotAzamim keeps the reverse map from instance to name. Each method returns
 * an empty string whether it succeeds or fails. Some handlers use a one-shot retry: a later
 * exception stores an error code in a per-method err field and calls the method again, which then
 * takes its recovery branch.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Telnorel
{
    public partial class b4p
    {

        /// <summary>
        /// Applies the night palette: black backgrounds, white text, yellow altitude and
        /// "N"-suffixed bitmaps loaded from b4pdir. It then draws a compass image on the main form,
        /// chosen and placed by orientation and the two size-factor strings, and finally calls
        /// __main_rotate with "0".
        /// </summary>
        string __main_nochescn()
        {try {

            // The flag is set before any control is touched, so it already reads "0" even if a
            // later step throws and the catch only reports the error.
            var__main_dianoche = "0";
            __main_fpral.BackColor = Color.FromArgb(0, 0, 0);

            __main_alt.ForeColor = Color.FromArgb(255, 255, 0);
            __main_lat.ForeColor = Color.FromArgb(255, 255, 255);
            __main_lon.ForeColor = Color.FromArgb(255, 255, 255);
            __main_lbltipovel.ForeColor = Color.FromArgb(255, 255, 255);
            __main_rumbo.ForeColor = Color.FromArgb(255, 255, 255);
            __main_lblka.ForeColor = Color.FromArgb(255, 255, 255);
            __main_lblk.ForeColor = Color.FromArgb(255, 255, 255);
            __main_lblx.ForeColor = Color.FromArgb(255, 255, 255);
            __main_lblku.ForeColor = Color.FromArgb(255, 255, 255);
            __main_fecha.ForeColor = Color.FromArgb(255, 255, 255);
            __main_hora.ForeColor = Color.FromArgb(255, 255, 255);
            __main_label1.ForeColor = Color.FromArgb(255, 255, 255);
            __main_label1.BackColor = Color.FromArgb(0, 0, 0);
            __main_vel.ForeColor = Color.FromArgb(255, 255, 255);

            __main_btnmemorizar1.MyBitmap = Other.GetBitmapFromString(b4pdir + "\\inversoN.jpg");
            __main_btnmemorizar360.MyBitmap = Other.GetBitmapFromString(b4pdir + "\\Red_ButtonN.gif");
            __main_btnmemorizar.MyBitmap = Other.GetBitmapFromString(b4pdir + "\\frenteN.gif");
            __main_btninformar.MyBitmap = Other.GetBitmapFromString(b4pdir + "\\icono_CruzRoja1n.gif");

            __main_panelalarmaaviso.BackColor = Color.FromArgb(0, 0, 0);
            __main_lblavisocrta.ForeColor = Color.FromArgb(255, 255, 255);
            __main_lblavisocrta.BackColor = Color.FromArgb(0, 0, 0);

            __main_imglimitegps.BackColor = Color.FromArgb(0, 0, 0);
            __main_imglimitegps.MyBitmap = Other.GetBitmapFromString(b4pdir + "\\signaln.gif");
            __main_lbldistancia.BackColor = Color.FromArgb(0, 0, 0);
            // FromArgb(-1) packs ARGB 0xFFFFFFFF, which is opaque white, the same colour the other
            // labels get from FromArgb(255, 255, 255).
            __main_label13.ForeColor = Color.FromArgb(-1);
            // Orientation "P" places the compass at x = width factor × 130 (240 − 110) and y = 0.
            // Any other value puts it at x = 0 and y = floor(height factor) × 75. Example: a width
            // factor of "1.5" in "P" gives x = 195.
            if (LCompareEqual(var__main_orientacion, "P") == true)
            {
                // A width factor of at most 1 picks the small compass image and a larger one picks
                // the big image. An empty string counts as 0, so it also picks the small one.
                // Factors are parsed with the culture cul, so a malformed string throws into the
                // catch and nothing is drawn.
                if ((var__main_gblfactorancho == "" ? 0d : double.Parse(var__main_gblfactorancho, cul)) <= 1d)
                {
                    __main_fpral.drawImage(__main_fpral.graphics, Other.GetBitmapFromString(b4pdir + "\\brujula1n.gif"), (int)((var__main_gblfactorancho == "" ? 0d : double.Parse(var__main_gblfactorancho, cul)) * (240 - 110)), (int)(Math.Floor(var__main_gblfactoralto == "" ? 0d : double.Parse(var__main_gblfactoralto, cul)) * (0)));
                }
                else
                {
                    __main_fpral.drawImage(__main_fpral.graphics, Other.GetBitmapFromString(b4pdir + "\\brujula1bign.gif"), (int)((var__main_gblfactorancho == "" ? 0d : double.Parse(var__main_gblfactorancho, cul)) * (240 - 110)), (int)(Math.Floor(var__main_gblfactoralto == "" ? 0d : double.Parse(var__main_gblfactoralto, cul)) * (0)));
                }
            }
            else
            {
                // Same size choice as the "P" branch; only the drawing position differs.
                if ((var__main_gblfactorancho == "" ? 0d : double.Parse(var__main_gblfactorancho, cul)) <= 1d)
                {
                    // The floor is taken before the multiply, so a height factor of "1.9" gives y
                    // = 1 × 75 = 75, not 142. A factor below 1 gives y = 0.
                    __main_fpral.drawImage(__main_fpral.graphics, Other.GetBitmapFromString(b4pdir + "\\brujula1n.gif"), (int)(0 * (var__main_gblfactorancho == "" ? 0d : double.Parse(var__main_gblfactorancho, cul))), (int)(Math.Floor(var__main_gblfactoralto == "" ? 0d : double.Parse(var__main_gblfactoralto, cul)) * (75)));
                }
                else
                {
                    __main_fpral.drawImage(__main_fpral.graphics, Other.GetBitmapFromString(b4pdir + "\\brujula1bign.gif"), (int)(0 * (var__main_gblfactorancho == "" ? 0d : double.Parse(var__main_gblfactorancho, cul))), (int)(Math.Floor(var__main_gblfactoralto == "" ? 0d : double.Parse(var__main_gblfactoralto, cul)) * (75)));
                }
            }
            __main_rotate("0");
            return "";

        }
        catch (Exception ex) {


            // A failure is only reported through ShowError. The empty return looks the same as
            // success, so callers cannot tell the two apart, and captions set before the failing
            // line keep their new values.
            ShowError(ex, "__main_nochescn");
return "";
        }}

        /// <summary>
        /// Shows the antenna alarm list form. Its caption and its two buttons get their Catalan
        /// text in __main_cambiarcat.
        /// </summary>
        string __main_chkconfigrdaver_click()
        {try {
            __veralarmas_fveralarmas.show();
            return "";
        }
        catch (Exception ex) {
            ShowError(ex, "__main_chkconfigrdaver_click");
return "";
        }}

        //----Subrutina:Cambia el idiona de los mensajes.
        string __main_cambiarcat()
        {try {
            // Assigns Catalan Text to the menus and to the controls of the settings, counter,
            // alarm and SOS forms. It changes no colours, layout or stored settings. If any
            // control throws, the catch reports it and every caption after that point keeps its
            // old text.
            __main_mnuopciones.Text = "Opcions";
            __main_mnuusuario.Text = "Punts d'usuari";
            __main_mnuactualizarftp.Text = "Descarregar nova actualització";
            __main_mnudesonline.Text = "Descarregar avisos on-line ja!";
            __main_mnulimitador.Text = "Limitador velocitat";
            __main_mnunmea.Text = "Monitor NMEA";
            __main_mnuenviarsos.Text = "Enviar SOS";
            __main_mnucomprobarver.Text = "Comprovar actualitzacions";
            __main_mnudonde.Text = "On estic?";
            __main_mnuconfig.Text = "Config";
            __main_mnurd.Text = "Antena";
            __main_mnuavisador.Text = "Distancies Avisos GPS";
            __main_mnugps.Text = "GPS";
            __main_mnuinicio.Text = "Inicials";
            __main_mnuonline.Text = "Avisos ON-Line";
            __main_mnusos.Text = "Enviament SMS Auxili";
            __main_mnulng.Text = "Idioma";
            // The language entries are renamed too, so the language menu lists the language names
            // in Catalan.
            __main_es.Text = "Espanyol";
            __main_cat.Text = "Català";
            __main_uk.Text = "Angles";
            __main_fr.Text = "Frances";
            __main_nl.Text = "Holandes";
            __main_mnusonido.Text = "Nivell de Só";
            __main_registrar.Text = "Activació aplicació";
            __main_mnuresetwin.Text = "Reinicialitzar Windows";
            __main_mnuinfo.Text = "Informació";
            __main_mnu.Text = "Sortir";
            //menu pals
            __main_mnudu.Text = "Esborrar Tot";
            __main_mnudu1.Text = "Enviar posició";
            __main_mnudu99.Text = "Opcions";
            __main_mnudu2.Text = "Google Maps";
            __main_mnudu3.Text = "Importar";
            __main_mnudu4.Text = "Exportar";
            //Botones
            __main_btnmemorizar.Text = "";
            // These two buttons get bitmaps in __main_nochescn, so their captions are cleared
            // instead of translated.
            __main_btninformar.Text = "";
            //Avisos GPS
            __main_favisosgps.Text = "Distancias de aviso GPS";
            __main_lblavisogpsdistancia.Text = "Distancia";
            __main_imgbtnavisogps.Text = "Desa";
            __main_btnavisosgpscambiar.Text = "Canviar";
            //Config GPS
            __main_fgps.Text = "Configurar GPS";
            __main_lblpuerto.Text = "Port";
            __main_lblbaudios.Text = "Baudis";
            __main_lblparidad.Text = "Paritat";
            __main_lblbits.Text = "Bits";
            __main_lblstopbits.Text = "Stopbits";
            __main_label38.Text = "L";
            __main_label39.Text = "A";
            __main_lblgpsanguloseleccion300.Text = "Angle de detecció en recta";
            __main_lblgpsanguloseleccion800.Text = "Angle de detecció en corva";
            __main_chkboxgpsconfig.Text = "Distancia avis en funció velocitat";
            __main_imggpsconfig.Text = "Desa";
            //Limitador Velocidad
            __main_lbllimitadorvel.Text = "Limitar la velocitat a:";
            __main_lbllimitadorvelporcentaje.Text = "Ajust del limit";
            __main_lbllimitadorficheroaviso.Text = "Fitxer de so";
            __main_imgbuttonlimitador.Text = "Desa";
            //Registro
            __main_reglabel5.Text = "Activar registre";
            __main_reglabel6.Text = "Versió software";
            __main_label4.Text = "Per activar APRO4WM haurà de disposar d'un fitxer de llicència anomenat 'licencia.lic' a la carpeta de l'aplicació. Haurà de sol licitar-si no el té.";
            __main_regbutton1.Text = "Activar";
            //Config Inicio
            __main_finicio.Text = "Config. Inici";
            __main_lblconfigtipovel.Text = "Velocitat en";
            __main_lblhuso.Text = "Fus horari";
            __main_checkconfigavisohora.Text = "Avisar al marcar l'hora";
            __main_lblficheroavisohora.Text = "Fitxer so wav";
            __main_imageconfigguardar.Text = "Desa";
            __main_checkconfigluceson.Text = "Llum de fons sempre encesa";
            __main_checkconfigsegundoplano.Text = "Activar avisos On-Line";
            __main_lblmodo.Text = "Modus Dia/Nit";
            __main_radiobtn1.Text = "Dia";
            __main_radiobtn2.Text = "Nit";
            __main_radiobtn3.Text = "Auto";
            __main_checkconfigupdates.Text = "Buscar noves actualitzacions";
            //Config RDA
            __main_fconfigrda.Text = "Beltronics 966/660";
            // The three antenna forms (A, B, C) have parallel controls. The C form's checkboxes
            // captioned below are the ones __main_fconfigrdc_close reads and saves.
            __main_label76.Text = "Port";
            __main_chkconfigrdaku.Text = "Banda Ku (13)";
            __main_chkconfigrdak.Text = "Banda K (24)";
            __main_chkconfigrdaka.Text = "Banda Ka (34)";
            __main_chkconfigrdalog.Text = "Memoritzar alarma";
            __main_configrdalbl1.Text = "Vel. desconexió antena";
            __main_imgconfigrdaguardar.Text = "Desa";
            __main_chkconfigrdainird.Text = "Activar antena a l'inici";
            __main_chkconfigrdasingps.Text = "Activar antena sense satèl·lits GPS";
            //Config RDB
            __main_fconfigrdb.Text = "Beltronics 975R";
            __main_labelb76.Text = "Port";
            __main_chkconfigrdbcx.Text = "Banda X";
            __main_chkconfigrdbk.Text = "Banda K";
            __main_chkconfigrdbka.Text = "Banda Super Wide Ka";
            __main_chkconfigrdblog.Text = "Memoritzar alarmas";
            __main_configrdblbl1.Text = "Vel. desconexió antena";
            __main_imgconfigrdbguardar.Text = "Desa";
            __main_chkconfigrdbinird.Text = "Activar antena a l'inici";
            __main_chkconfigrdbsingps.Text = "Activar antena sense satèl·lits GPS";
            //Config RDC
            __main_fconfigrdc.Text = "Merlin V2/ S";
            __main_labelc76.Text = "Port";
            __main_chkconfigrdck.Text = "Banda K";
            __main_chkconfigrdcka.Text = "Banda Ka";
            __main_chkconfigrdclog.Text = "Memoritzar alarma";
            __main_configrdclbl1.Text = "Vel. desconexió antena";
            __main_imgconfigrdcguardar.Text = "Desa";
            __main_chkconfigrdcinird.Text = "Activar antena a l'inici";
            __main_chkconfigrdcsingps.Text = "Activar antena sense satèl·lits GPS";
            //Monitor NMEA
            __main_fnmea.Text = "Monitor NMEA";
            __main_btnnmealimpiar.Text = "Netejar";
            __main_btnnmea.Text = "Tancar";
            //Actualizar Base de Datos
            __main_fftpdowload.Text = "Descarregar mapa";
            __main_lblftp.Text = "Per actualitzar la base de dades, haurà d'activar la seva connexió Wi Fi, GPRS, GSM del dispositiu.";
            __main_lblftp1.Text = "Si no té activada una de les connexions, activa-la abans.";
            __main_lblftpver.Text = "Versió actual:";
            //Actualizar Aplicacion
            __main_lblftpverapp.Text = "Versió actual:";
            //Totalizador tram controlat
            __main_ftccgps.Text = "Tram controlat";
            __main_label2.Text = "Vel.";
            __main_label3.Text = "V. mitja";
            __main_lbltccgpstitulo.Text = "TRAM CONTROLAT";
            __main_label71.Text = "V. MITJA";
            __main_label72.Text = "Cliqueu senyal per a cancel·lar";
            //Ver Alarma RDA-B-C
            __veralarmas_fveralarmas.Text = "Alarmes antena";
            // Controls on the alarm and SOS forms carry the __veralarmas_ and __sos_ prefixes
            // instead of __main_, but they are set from here too.
            __veralarmas_veralarmasbtncerrar.Text = "Tancar";
            __veralarmas_veralarmasbtnlimpiar.Text = "Netejar";
            //SOS
            __sos_fconfigsos.Text = "Missatge SOS";
            __sos_label1.Text = "Tels.";
            __sos_imagebutton1.Text = "Desa";
            //Avisos On-line Config
            __main_fonlineconfiglbl1.Text = "Comprovar nous avisos cada";
            __main_fonlineconfiglbl2.Text = "Descarregar avisos generats durant les últimes ";
            __main_fonlineconfiglbl3.Text = "Netejar avisos de fa mes de";
            __main_fonlineconfigchk2.Text = "Netejar avisos en línia al començament?";
            __main_fonlineconfigbtn.Text = "Desa";
            //Volumen
            __main_fvolumen.Text = "Nivell de só";
            //Estadistica y Paradas
            __main_lbldulatitud.Text = "Latitud";
            __main_lbldulong.Text = "Longitud";
            __main_lbldurumbo.Text = "Dir.";
            __main_lbldupk.Text = "Pq.";
            __main_lblducarretera.Text = "Carretera";
            __main_lbldufecha.Text = "Data grabació";
            __main_lblducomentario.Text = "Notes";
            __main_lbldulim.Text = "Limit";
            return "";
        }
        catch (Exception ex) {
            ShowError(ex, "__main_cambiarcat");
return "";
        }}

        //Function: Botón informar en cruz roja.
        string __main_btninformar_click()
        {
            // Reads the SOS row with ID 1, a message text plus two phone numbers. It appends
            // position, heading, speed and a map link, and after confirmation creates an SMS for
            // each usable number. It then enters emergency mode and turns the antenna and two
            // timers off.
            String ssos = "";
            String telefono1 = "";
            String telefono2 = "";
        int errorLabel = 0;try {
// Retry entry: after a failure the catch stores 1 here and calls the method again. That call
// restores the locals, clears the flag, shows message "29" and returns, so the work is never
// repeated.
if (err__main_btninformar_click > 0) 
{
// localVars is read in the same order the catch writes it: ssos, telefono1, telefono2.
telefono2 = localVars[2]; telefono1 = localVars[1]; ssos = localVars[0];
if (err__main_btninformar_click == 1)
{
err__main_btninformar_click = 0;
System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "29"), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
return "";
}
}
// errorLabel is raised only after the retry branch, so an exception inside that branch goes to
// ShowError instead of recursing a second time.
errorLabel = 1;
            ssos = "";
            telefono1 = "";
            telefono2 = "";
            // Recreate pattern: drop the old command's reverse-name entry, build a new command on
            // the config database, and register the new instance under its name in both maps. Name
            // lookups then find the latest object.
            if (htControls["__main_qryconfig"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);htControls["__main_qryconfig"] = __main_qryconfig = new B4PSQL.Command("", __main_dbconfig.Value);CEnhancedObject.htShemotAzamim[__main_qryconfig] = "__main_qryconfig";
            __main_qryconfig.CommandText = "SELECT * FROM SOS WHERE ID = 1";
            if (htControls["__main_dsconfig"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_dsconfig"]);htControls["__main_dsconfig"] = __main_dsconfig = new B4PSQL.DataReader();CEnhancedObject.htShemotAzamim[__main_dsconfig] = "__main_dsconfig";
            __main_dsconfig.Value = __main_qryconfig.ExecuteReader();
            // Columns are read by position: column 0 is skipped, 1 is the message and 2 and 3 are
            // the phone numbers. The SOS table must keep this column order.
            ssos = __main_dsconfig.GetValue(1);
            telefono1 = __main_dsconfig.GetValue(2);
            telefono2 = __main_dsconfig.GetValue(3);
            __main_dsconfig.Close();
            // Each field is framed by CRLF pairs; for example, a latitude label "41.3" appends
            // "\r\nLat. 41.3\r\n". The values are whatever the on-screen labels show at that
            // moment.
            ssos = ssos + ("\r\nLat. " + __main_lat.Text + "\r\n");
            ssos = ssos + "\r\nLon. " + __main_lon.Text + "\r\n";
            ssos = ssos + "\r\nRumbo " + __main_rumbo.Text + "\r\n";
            ssos = ssos + "\r\nVel. " + __main_vel.Text + "\r\n\r\n";

            // The map query uses the same latitude and longitude label texts, comma-separated,
            // with zoom 12. It is the last part of the message.
            ssos = ssos + "http://www.google.es/m?site=maps&source=qwt&q=" + __main_lat.Text + "," + __main_lon.Text + "&z=12";
            {
                // Two Yes answers are needed to send. A No on the first prompt skips everything. A
                // No on the second skips only the SMS step, but emergency mode and the antenna
                // shutdown below still run.
                if (System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "25"), __main_msg_box(var__main_lang, "26"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "27"), __main_msg_box(var__main_lang, "28"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // A number is used only when Other.IsNumber returns "true" and the value
                        // is not "0", so a stored "0" or any text with non-digits is skipped.
                        if (Other.IsNumber(telefono1).ToLower(cul) == "true" && !LCompareEqual(telefono1, "0"))
                        {
                            if (htControls["__main_smsmsg"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_smsmsg"]);htControls["__main_smsmsg"] = __main_smsmsg = new Email.SMSMessage(telefono1, ssos);CEnhancedObject.htShemotAzamim[__main_smsmsg] = "__main_smsmsg";
                        }
                        // Both messages go into the same __main_smsmsg slot, so when both numbers
                        // qualify the second instance replaces the first in htControls.
                        if (Other.IsNumber(telefono2).ToLower(cul) == "true" && !LCompareEqual(telefono2, "0"))
                        {
                            if (htControls["__main_smsmsg"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_smsmsg"]);htControls["__main_smsmsg"] = __main_smsmsg = new Email.SMSMessage(telefono2, ssos);CEnhancedObject.htShemotAzamim[__main_smsmsg] = "__main_smsmsg";
                        }
                    }
                    // Emergency mode sets the antenna type to "0" and refreshes the antenna menu,
                    // then marks the antenna inactive and off. Convert.ToBoolean("false") is plain
                    // false, which stops timers 3 and 2.
                    var__main_modourgencia = "true";
                    var__main_tipord = "0";
                    __main_activar_menu_rd();
                    var__main_actrd = "false";
                    var__main_antenaencendida = "false";
                    __main_timer3.Enabled = Convert.ToBoolean(("false").ToLower(cul));
                    __main_timer2.Enabled = Convert.ToBoolean(("false").ToLower(cul));
                }
            }
            // On an exception after errorLabel is set, the catch saves lastError and the three
            // locals and calls the method once more. That call ends in the message branch above.
            return "";
        }		catch (Exception ex) {if (errorLabel>0) {lastError = ex;err__main_btninformar_click=errorLabel;localVars = new String[]{ssos, telefono1, telefono2};return __main_btninformar_click();}ShowError(ex, "__main_btninformar_click");return "";}

    }

        string __main_fconfigrdc_close()
        {try {
            // Saves the C antenna form when it closes. Each checkbox becomes "S" or "N", written
            // both to a query parameter and to the matching var__main_ field. The numeric control
            // and the port combo fill V and P. One UPDATE on row X='C' of table A runs inside a
            // transaction.
            if (htControls["__main_qryconfig"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);htControls["__main_qryconfig"] = __main_qryconfig = new B4PSQL.Command("", __main_dbconfig.Value);CEnhancedObject.htShemotAzamim[__main_qryconfig] = "__main_qryconfig";
            // All seven parameters are declared before the statement and values are set. Their
            // names match the @ placeholders, and PGRABARPOS feeds column GRABARPOS.
            __main_qryconfig.AddParameter("C");
            __main_qryconfig.AddParameter("D");
            __main_qryconfig.AddParameter("V");
            __main_qryconfig.AddParameter("P");
            __main_qryconfig.AddParameter("Y");
            __main_qryconfig.AddParameter("Z");
            __main_qryconfig.AddParameter("PGRABARPOS");
            __main_dbconfig.BeginTransaction();
            __main_qryconfig.CommandText = "UPDATE A SET C=@C, D=@D, V=@V, P=@P,Y=@Y, Z=@Z, GRABARPOS=@PGRABARPOS WHERE X='C'";
            // Checked.ToString(cul) gives "True" or "False", and lowering it makes the comparison
            // with "true" match the checkbox state. Example: K band ticked gives C = "S" and
            // var__main_actrd_k = "S".
            if (__main_chkconfigrdck.Checked.ToString(cul).ToLower(cul).ToLower(cul) == "true")
            {
                __main_qryconfig.SetParameter("C", "S");
                var__main_actrd_k = "S";
            }
            else
            {
                __main_qryconfig.SetParameter("C", "N");
                var__main_actrd_k = "N";
            }
            if (__main_chkconfigrdcka.Checked.ToString(cul).ToLower(cul).ToLower(cul) == "true")
            {
                __main_qryconfig.SetParameter("D", "S");
                var__main_actrd_ka = "S";
            }
            else
            {
                __main_qryconfig.SetParameter("D", "N");
                var__main_actrd_ka = "N";
            }
            if (__main_chkconfigrdcinird.Checked.ToString(cul).ToLower(cul).ToLower(cul) == "true")
            {
                __main_qryconfig.SetParameter("Y", "S");
                var__main_act_rd_ya = "S";
            }
            else
            {
                __main_qryconfig.SetParameter("Y", "N");
                var__main_act_rd_ya = "N";
            }
            if (__main_chkconfigrdcsingps.Checked.ToString(cul).ToLower(cul).ToLower(cul) == "true")
            {
                __main_qryconfig.SetParameter("Z", "S");
                var__main_act_rd_singps = "S";
            }
            else
            {
                __main_qryconfig.SetParameter("Z", "N");
                var__main_act_rd_singps = "N";
            }
            if (__main_chkconfigrdclog.Checked.ToString(cul).ToLower(cul).ToLower(cul) == "true")
            {
                __main_qryconfig.SetParameter("PGRABARPOS", "S");
                var__main_actrd_log = "S";
            }
            else
            {
                __main_qryconfig.SetParameter("PGRABARPOS", "N");
                var__main_actrd_log = "N";
            }
            // The same culture-formatted string goes to parameter V and to var__main_velordcon, so
            // the in-memory setting matches what is written.
            __main_qryconfig.SetParameter("V", __main_numcfgrdc.Value.ToString(cul));
            var__main_velordcon = __main_numcfgrdc.Value.ToString(cul);
            __main_qryconfig.SetParameter("P", __main_configrdccombo.Text);
            __main_qryconfig.ExecuteNonQuery();
            __main_dbconfig.EndTransaction();
            // The antenna is switched on only if it was off. If it is already on, the new settings
            // are saved but nothing is restarted here.
            if (LCompareEqual(var__main_antenaencendida, "false"))
            {
                __main_encender_rd();
                var__main_antenaencendida = "true";
                var__main_actrd = "true";
            }
            return "";
        }
        catch (Exception ex) {
            // The catch ends the transaction before reporting, so a failure between begin and
            // update does not leave the transaction open.
            __main_dbconfig.EndTransaction();
            ShowError(ex, "__main_fconfigrdc_close");
return "";
        }}

        string __main_imgconfigrdaguardar_click()
        {try {
            // The button only closes the A form and writes nothing itself.
            __main_fconfigrda.close();
            return "";

        }
        catch (Exception ex) {
            ShowError(ex, "__main_imgconfigrdaguardar_click");
return "";
        }}

        //----Función: Funcion que abre el puerto Serial-RD.
        string __main_abrir_puertord()
        {int errorLabel = 0;try {
// Opens the antenna port when the antenna type is above 0. It closes the port first if it is open,
// reopens it, starts the antenna timer and marks the reset button with a red "*". On the retry
// call after a failure, the flag is cleared and control falls past the else, which returns on
// success, into the recovery code below.
if (err__main_abrir_puertord == 1)
{
err__main_abrir_puertord = 0;
}
else
{
errorLabel = 1;
            // An empty type string counts as 0, so no port is touched and the method returns
            // without changes.
            if ((var__main_tipord == "" ? 0d : double.Parse(var__main_tipord, cul)) > 0)
            {
                System.Windows.Forms.Cursor.Current = Convert.ToBoolean(("true").ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
                // Closing an already-open port before setting PortOpen to true means opening
                // always starts from a closed port.
                if (__main_serial2.PortOpen.ToString(cul).ToLower(cul).ToLower(cul) == "true")
                {
                    __main_serial2.PortOpen = Convert.ToBoolean(("false").ToLower(cul));
                }
                __main_serial2.PortOpen = Convert.ToBoolean(("true").ToLower(cul));
                __main_timerrd.Enabled = Convert.ToBoolean(("true").ToLower(cul));
                __main_imgbtnreset.Text = "*";
                __main_imgbtnreset.ForeColor = Color.FromArgb(255, 0, 0);
                // The cursor goes back to default only on success; the recovery path below resets
                // it when opening fails.
                System.Windows.Forms.Cursor.Current = Convert.ToBoolean(("false").ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
            }
            return "";
}
            // Recovery: a fresh FMOD object replaces any earlier one under "__main_fmod1" and
            // plays woconn.mp3. The antenna type is then reset to "0", the antenna menu refreshed
            // and var__main_actrd cleared.
            if (htControls["__main_fmod1"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_fmod1"]);htControls["__main_fmod1"] = __main_fmod1 = new FMOD.FMOD();CEnhancedObject.htShemotAzamim[__main_fmod1] = "__main_fmod1";
            __main_fmod1.Play(b4pdir + "\\woconn.mp3");
            var__main_tipord = "0";
            __main_activar_menu_rd();
            var__main_actrd = "false";
            System.Windows.Forms.Cursor.Current = Convert.ToBoolean(("false").ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
            return "";
        }
        catch (Exception ex) 
        {
        	if (errorLabel > 0) 
	        {
                // localVars is emptied because this method has no locals to restore before the
                // retry call.
                lastError = ex; err__main_abrir_puertord = errorLabel; localVars = new String[]{};return __main_abrir_puertord();
	        }

             ShowError(ex, "__main_abrir_puertord");
return "";
        }}

        /// <summary>
        /// Clicking the speed display while an antenna sound is playing mutes it and stops the
        /// sound timer. Otherwise a Yes answer triggers the reset path below, and a No returns with
        /// nothing changed.
        /// </summary>
        string __main_vel_click()
        {int err = 0;try {
if (err__main_vel_click == 1)
{
err__main_vel_click = 0;
}
else
{
err = 1;
            // "true" in var__main_estoysonandord means the antenna sound is playing. In that case
            // only var__main_muterd is set and the sound timer is stopped; nothing closes.
            if (LCompareEqual(var__main_estoysonandord, "true"))
            {
                var__main_muterd = "true";
                __main_timersonidos.Enabled = false;
            }
            else
            {
                if (System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "11"), "Soft Reset", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (htControls["__main_qryconfig"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);htControls["__main_qryconfig"] = __main_qryconfig = new B4PSQL.Command("", __main_dbconfig.Value);CEnhancedObject.htShemotAzamim[__main_qryconfig] = "__main_qryconfig";
                    __main_dbconfig.BeginTransaction();
                    __main_qryconfig.CommandText = "UPDATE GPS ";
                    // The statement becomes UPDATE GPS SET A_GPS='<encrypted "0">', RECEPCION=0
                    // WHERE ID=1, so only row 1 is reset.
                    __main_qryconfig.CommandText = __main_qryconfig.CommandText + "SET A_GPS ='" + __main_encryptit("0") + "', RECEPCION=0";
                    __main_qryconfig.CommandText = __main_qryconfig.CommandText + " WHERE ID=1";
                    __main_qryconfig.ExecuteNonQuery();
                    __main_dbconfig.EndTransaction();
                    if (htControls["__main_dzhw1"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_dzhw1"]);htControls["__main_dzhw1"] = __main_dzhw1 = new dzHW.dzHW();CEnhancedObject.htShemotAzamim[__main_dzhw1] = "__main_dzhw1";
                    // The transaction is ended before SoftReset is called. The port and timer
                    // shutdown below runs only if SoftReset returns.
                    __main_dzhw1.SoftReset();
                }
                else
                {
                    return "";
                }
                // The antenna port is closed only when var__main_actrd is "true". The GPS port
                // serial1 and the listed timers are switched off regardless.
                if (LCompareEqual(var__main_actrd, "true"))
                {
                    __main_serial2.PortOpen = Convert.ToBoolean(("false").ToLower(cul));
                }
                __main_timerrd.Enabled = Convert.ToBoolean(("false").ToLower(cul));
                __main_timer1.Enabled = Convert.ToBoolean(("false").ToLower(cul));
                __main_serial1.PortOpen = Convert.ToBoolean(("false").ToLower(cul));
                __main_timer5.Enabled = Convert.ToBoolean(("false").ToLower(cul));
                __main_timer4.Enabled = Convert.ToBoolean(("false").ToLower(cul));
                __main_timer3.Enabled = Convert.ToBoolean(("false").ToLower(cul));
                __main_timer2.Enabled = Convert.ToBoolean(("false").ToLower(cul));
                // With a main form present, it is closed; otherwise CloseProgram ends the
                // application.
                if (mainForm != null) mainForm.Close();
                else CloseProgram();
                return "";
            }
            return "";
}
            if (mainForm != null) mainForm.Close();
            else CloseProgram();
            // Retry path: after a failure in the reset steps, the catch ends the transaction and
            // calls the method again with the flag set. That call skips the prompt and just closes
            // the program.
            return "";
        }		catch (Exception ex) {__main_dbconfig.EndTransaction();if (err>0) {lastError = ex;err__main_vel_click=err;localVars = new String[]{};return __main_vel_click();}ShowError(ex, "__main_vel_click");return "";}

    }

        /// <summary>
        /// Test-plays the proximity alarm. It reopens the speaker with fixed format arguments and
        /// loads x.wav from b4pdir. It applies volume and pan from the two sliders, plays the sound
        /// and keeps the channel it plays on in __main_canalexceso.
        /// </summary>
        string __main_imagebutton4_click()
        {try {
            __main_speaker.close();
            __main_speaker.open(44100u, 16u, Convert.ToBoolean(("true").ToLower(cul)), 0u, 16u);
            __main_sonidoalarmaprox.load(b4pdir + "\\x.wav");
            // The slider values pass straight through as volume and pan, so moving a slider and
            // pressing again replays with the new levels.
            __main_sonidoalarmaprox.volume((uint)(double)__main_trackvolprox.Value);
            __main_sonidoalarmaprox.pan((uint)(double)__main_trackpanprox.Value);
            // playSound's result is turned into a string and parsed back for channel(). An empty
            // string maps to channel 0; for example, "3" selects channel(3).
            string n = __main_speaker.playSound(__main_sonidoalarmaprox.Value()).ToString(cul);
            __main_canalexceso.Value = __main_speaker.channel((int)(n == "" ? 0d : double.Parse(n, cul)));
            return "";
        }
        catch (Exception ex) {
            ShowError(ex, "__main_imagebutton4_click");
return "";
        }}

    }

}
