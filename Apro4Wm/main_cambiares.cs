/*
 * Holds four members of the b4p class. The first counts the signed number of days between two
 * day.month.year date strings. The second puts fixed Spanish text on the menus, labels and buttons
 * of the main, alarm and SOS screens. The third saves the settings dialog for the antenna stored
 * under row key 'B'. The fourth reads the stored settings for the antenna type in
 * var__main_tipord, builds hidden signal bars and opens the antenna's serial port. The save and
 * start-up members share the configuration command, the reader and the var__main_actrd_* flags, so
 * a save updates both the table row and the flags the start-up code fills. Each object they
 * replace is first removed from the htShemotAzamim name registry, then stored in htControls and
 * registered again under the same name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using PopUp2;
namespace Telnorel
{
	public partial class b4p
	{
		/// <summary>
		/// Returns late minus early in days as a culture-formatted number string, negative when the
		/// arguments arrive in reverse order, or "" after reporting an error. It adds the length of
		/// every whole calendar year from early's year up to the year before late's, then adjusts
		/// by the difference in day-of-year. It also writes the shared fields var__funcionesgps_s
		/// and var__funcionesgps_date_split.
		/// </summary>
		private string __funcionesgps_daysbetweendates(string var__funcionesgps_late,string var__funcionesgps_early) {
string lateYear = "";
string earlyYearText = "";
string year = "";
string earlyYear = "";
string swap = "";
string days = "";
string lastYear = "";
double lastYearValue, yearValue;

try {
// The parse results are compared, and later wrapped by new DateTime, as tick counts. Swapping here
// keeps early no later than late for the arithmetic below, and the sign is kept aside for the
// final multiply.
if (this.Other.DateTimeParse(var__funcionesgps_early, dateFormat) > this.Other.DateTimeParse(var__funcionesgps_late, dateFormat))//ignore
 {
swap = var__funcionesgps_early;
var__funcionesgps_early = var__funcionesgps_late;
var__funcionesgps_late = swap;
var__funcionesgps_s = (-1d).ToString(cul);
}//ignore
 else {
var__funcionesgps_s = "1";
}
// Splitting on '.' and taking index 2 means both inputs must be day.month.year text; a string with
// fewer than three parts throws and ends in the catch block.
var__funcionesgps_date_split = var__funcionesgps_early.Split(new char[] {'.'});
earlyYearText = ((string[])var__funcionesgps_date_split)[2];
earlyYear = earlyYearText==null?"":earlyYearText;
days = "0";
var__funcionesgps_date_split = var__funcionesgps_late.Split(new char[] {'.'});
lateYear = ((string[])var__funcionesgps_date_split)[2];
// lastYear is late's year minus one, so the loop below counts only whole years that lie before
// late's year.
lastYear = ((lateYear==null?0d:double.Parse(lateYear == "" ? "0" : lateYear, cul))-1d).ToString(cul);
year = earlyYear;
 {lastYearValue= (lastYear == "" ? 0d : double.Parse(lastYear, cul));
}
yearValue = double.Parse(year, cul);
// Each pass adds the day-of-year of 31 December, which is 365 or 366, so leap years come out
// right. When both dates fall in the same year, yearValue starts above lastYearValue and nothing
// is added.
while (yearValue<=lastYearValue) { //ignore
 {days = ((days == "" ? 0d : double.Parse(days, cul))+new DateTime(this.Other.DateTimeParse("31.12."+year, dateFormat)).DayOfYear).ToString(cul);
}
{yearValue=yearValue+1d;
year = yearValue.ToString(cul);}
}
// Example: early 15.12.2023 and late 10.01.2024. The loop added 365 for 2023, and this line adds
// 10 - 349, giving 26.
days = ((days == "" ? 0d : double.Parse(days, cul))+new DateTime(this.Other.DateTimeParse(var__funcionesgps_late, dateFormat)).DayOfYear-new DateTime(this.Other.DateTimeParse(var__funcionesgps_early, dateFormat)).DayOfYear).ToString(cul);
// The sign field is "1" or "-1", so reversed arguments give the same count with a minus sign, for
// example -26.
return ((days == "" ? 0d : double.Parse(days, cul))*(var__funcionesgps_s == "" ? 0d : double.Parse(var__funcionesgps_s, cul))).ToString(cul);
} catch (Exception ex) {
// The caller gets "" rather than a number, so callers that parse the result must allow for it.
ShowError(ex,"__funcionesgps_daysbetweendates");
return "";
}
}
		/// <summary>
		/// Writes Spanish captions onto controls of the main form and of the veralarmas and sos
		/// screens. Calling it again puts the Spanish text back after another language was shown.
		/// It returns "" whether or not it succeeds.
		/// </summary>
		private string __main_cambiares() {
try {
__main_mnuopciones.Text = "Opciones";
__main_mnuusuario.Text = "Puntos de usuario";
__main_mnuactualizarftp.Text = "Descargar nuevo mapa";
__main_mnudesonline.Text = "Descargar avisos on-line ya";
__main_mnulimitador.Text = "Limitador velocidad";
__main_mnunmea.Text = "Monitor NMEA";
__main_mnuenviarsos.Text = "Enviar SOS";
__main_mnucomprobarver.Text = "Comprobar actualizaciones";
__main_mnudonde.Text = "¿Dónde estoy?";
__main_mnuconfig.Text = "Config";
__main_mnurd.Text = "Antena";
__main_mnuavisador.Text = "Distancias Avisos GPS";
__main_mnugps.Text = "GPS";
__main_mnuinicio.Text = "Iniciales";
__main_mnuonline.Text = "Avisos ON-Line";
__main_mnusos.Text = "Envio SMS Auxilio";
__main_mnulng.Text = "Idioma";
__main_es.Text = "Español";
__main_cat.Text = "Catalán";
__main_uk.Text = "Ingles";
__main_fr.Text = "Frances";
__main_nl.Text = "Holandes";
__main_mnusonido.Text = "Nivel de Sonido";
__main_registrar.Text = "Activar aplicación";
__main_mnuresetwin.Text = "Reiniciar Windows";
__main_mnuinfo.Text = "Acerca de";
__main_mnu.Text = "Salir";
__main_mnudu.Text = "Borrar Todo";
__main_mnudu1.Text = "Enviar posición";
__main_mnudu99.Text = "Opciones";
__main_mnudu2.Text = "Google Maps";
__main_mnudu3.Text = "Importar";
__main_mnudu4.Text = "Exportar";
// These two buttons get empty captions.
__main_btnmemorizar.Text = "";
__main_btninformar.Text = "";
__main_lblavisogpsdistancia.Text = "Distancia";
__main_imgbtnavisogps.Text = "Guardar";
__main_btnavisosgpscambiar.Text = "Cambiar";
__main_fgps.Text = "Configurar GPS";
__main_lblpuerto.Text = "Puerto";
__main_lblbaudios.Text = "Baudios";
__main_lblparidad.Text = "Paridad";
__main_lblbits.Text = "Bits";
__main_lblstopbits.Text = "Stopbits";
__main_label38.Text = "L";
__main_label39.Text = "A";
__main_lblgpsanguloseleccion300.Text = "Angulo de detección en recta";
__main_lblgpsanguloseleccion800.Text = "Angulo de detección en curva";
__main_chkboxgpsconfig.Text = "Distancia aviso en función velocidad";
__main_imggpsconfig.Text = "Guardar";
__main_lbllimitadorvel.Text = "Limitar la velocidad a:";
__main_lbllimitadorvelporcentaje.Text = "Ajuste del limite";
__main_lbllimitadorficheroaviso.Text = "Fichero de sonido";
__main_imgbuttonlimitador.Text = "Guardar";
__main_reglabel5.Text = "Activar registro";
__main_reglabel6.Text = "Versión software";
__main_label4.Text = "Para activar APRO4WM deberá disponer de un fichero de licencia llamado 'licencia.lic' en la carpeta de la aplicación. Deberá solicitarlo si no lo tiene.";
__main_regbutton1.Text = "Activar";
__main_finicio.Text = "Config. Inicio";
__main_lblconfigtipovel.Text = "Velocidad en:";
__main_lblhuso.Text = "Huso horario";
__main_checkconfigavisohora.Text = "Avisar al marcar la hora";
__main_lblficheroavisohora.Text = "Fichero audio wav";
__main_imageconfigguardar.Text = "Guardar";
__main_checkconfigluceson.Text = "Luz de fondo siempre encendida";
__main_checkconfigsegundoplano.Text = "Activar avisos On-Line";
__main_checkconfigupdates.Text = "Buscar nuevas actualizaciones";
__main_lblmodo.Text = "Modo Dia/Noche";
__main_radiobtn1.Text = "Dia";
__main_radiobtn2.Text = "Noche";
__main_radiobtn3.Text = "Auto";
__main_fconfigrda.Text = "Beltronics 966/660";
__main_label76.Text = "Puerto";
__main_chkconfigrdaku.Text = "Banda Ku (13)";
__main_chkconfigrdak.Text = "Banda K (24)";
__main_chkconfigrdaka.Text = "Banda Ka (34)";
__main_configrdalbl1.Text = "Vel. desconexión antena";
__main_chkconfigrdalog.Text = "Memorizar alarma";
__main_imgconfigrdaguardar.Text = "Guardar";
__main_chkconfigrdainird.Text = "Activar antena al inicio";
__main_chkconfigrdasingps.Text = "Activar antena sin satelites GPS";
__main_fconfigrdb.Text = "Beltronics 975R";
__main_labelb76.Text = "Puerto";
__main_chkconfigrdbcx.Text = "Banda X";
__main_chkconfigrdbk.Text = "Banda K";
__main_chkconfigrdbka.Text = "Banda Super Wide Ka";
__main_chkconfigrdblog.Text = "Memorizar alarmas";
__main_configrdblbl1.Text = "Vel. desconexión antena";
__main_imgconfigrdbguardar.Text = "Guardar";
__main_chkconfigrdbinird.Text = "Activar antena al inicio";
__main_chkconfigrdbsingps.Text = "Activar antena sin satelites GPS";
__main_fconfigrdc.Text = "Merlin V2/ S";
__main_labelc76.Text = "Puerto";
__main_chkconfigrdck.Text = "Banda K";
__main_chkconfigrdcka.Text = "Banda Ka";
__main_chkconfigrdclog.Text = "Memorizar alarma";
__main_configrdclbl1.Text = "Vel. desconexión antena";
__main_imgconfigrdcguardar.Text = "Guardar";
__main_chkconfigrdcinird.Text = "Activar antena al inicio";
__main_chkconfigrdcsingps.Text = "Activar antena sin satelites GPS";
__main_fnmea.Text = "Monitor NMEA";
__main_btnnmealimpiar.Text = "Limpiar";
__main_btnnmea.Text = "Cerrar";
__main_fftpdowload.Text = "Descargar mapa";
__main_lblftp.Text = "Para actualizar la base  de datos , deberá activar su conexión Wi Fi, GPRS , GSM del dispositivo.";
__main_lblftp1.Text = "Si no tiene activada una de las conexiones, activela antes.";
__main_lblftpver.Text = "Versión actual:";
__main_lblftpverapp.Text = "Versión actual:";
__main_ftccgps.Text = "Tramo controlado";
__main_label2.Text = "Vel.";
__main_label3.Text = "V. media";
__main_lbltccgpstitulo.Text = "TRAMO CONTROLADO";
__main_label71.Text = "V. MEDIA";
__main_label72.Text = "Pulsar en señal para cancelar";
// From here the captions belong to controls of the alarm-list and SOS screens rather than the main
// form.
__veralarmas_fveralarmas.Text = "Alarmas antena";
__veralarmas_veralarmasbtncerrar.Text = "Cerrar";
__veralarmas_veralarmasbtnlimpiar.Text = "Limpiar";
__sos_fconfigsos.Text = "Mensaje SOS";
__sos_label1.Text = "Tels.";
__sos_imagebutton1.Text = "Guardar";
__main_fonlineconfiglbl1.Text = "Comprobar nuevos avisos en";
__main_fonlineconfiglbl2.Text = "Descargar avisos  generados durante las ultimas ";
__main_fonlineconfiglbl3.Text = "Limpiar avisos de hace mas de";
__main_fonlineconfigchk2.Text = "¿Limpiar avisos  on-line al comienzo?";
__main_fonlineconfigbtn.Text = "Guardar";
__main_fvolumen.Text = "Control de sonido";
__main_lbldulatitud.Text = "Latitud";
__main_lbldulong.Text = "Longitud";
__main_lbldurumbo.Text = "Rumbo";
__main_lbldupk.Text = "P.K.";
__main_lblducarretera.Text = "Carretera";
__main_lbldufecha.Text = "Fecha grabación";
__main_lblducomentario.Text = "Notas";
__main_lbldulim.Text = "Límite";
return "";
} catch (Exception ex) {
ShowError(ex,"__main_cambiares");
return "";
}
}
		/// <summary>
		/// Saves the 'B' antenna dialog: band checkboxes, alarm logging, start-up and no-satellite
		/// options, cut-off speed and port. It also copies each value into the in-memory antenna
		/// variables, then switches the antenna on if it is off.
		/// </summary>
		private string __main_fconfigrdb_close() {
try {
// The command is rebuilt on every save, so the previous one is dropped from the name registry
// before its replacement is registered under the same key.
if(htControls ["__main_qryconfig"]!=null){CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);}
__main_qryconfig = new B4PSQL.Command("", __main_dbconfig.Value);
htControls["__main_qryconfig"] = __main_qryconfig;
CEnhancedObject.htShemotAzamim[__main_qryconfig] = "__main_qryconfig";
// Twelve parameters are declared, one for each placeholder in the UPDATE below; each is filled
// before ExecuteNonQuery.
__main_qryconfig.AddParameter("B");
__main_qryconfig.AddParameter("C");
__main_qryconfig.AddParameter("D");
__main_qryconfig.AddParameter("E");
__main_qryconfig.AddParameter("F");
__main_qryconfig.AddParameter("G");
__main_qryconfig.AddParameter("H");
__main_qryconfig.AddParameter("V");
__main_qryconfig.AddParameter("P");
__main_qryconfig.AddParameter("Y");
__main_qryconfig.AddParameter("Z");
__main_qryconfig.AddParameter("PGRABARPOS");
// The single UPDATE runs inside a transaction, and the catch block ends that transaction again if
// any step fails.
__main_dbconfig.BeginTransaction();
// Only the row whose X is 'B' changes, which is the row __main_inicializo_rd loads when
// var__main_tipord is "2".
__main_qryconfig.CommandText = "UPDATE A SET B=@B, C=@C, D=@D, E=@E, F=@F, G=@G, H=@H, V=@V, P=@P,Y=@Y, Z=@Z, GRABARPOS=@PGRABARPOS WHERE X='B'";
// bool.ToString gives "True", which the lower-casing turns into "true". Each checkbox stores "S"
// or "N" in its column and sets the matching var__main_actrd_* flag to the same letter, so the
// running flags match the table without a reload.
if(__main_chkconfigrdbcx.Checked.ToString(cul).ToLower((cul)).ToLower((cul))=="true") { //ignore
__main_qryconfig.SetParameter("B", "S");
var__main_actrd_x = "S";
}//ignore
 else { //ignore
__main_qryconfig.SetParameter("B", "N");
var__main_actrd_x = "N";
}//ignore

if(__main_chkconfigrdbk.Checked.ToString(cul).ToLower((cul)).ToLower((cul))=="true") { //ignore
__main_qryconfig.SetParameter("C", "S");
var__main_actrd_k = "S";
}//ignore
 else { //ignore
__main_qryconfig.SetParameter("C", "N");
var__main_actrd_k = "N";
}//ignore

if(__main_chkconfigrdbka.Checked.ToString(cul).ToLower((cul)).ToLower((cul))=="true") { //ignore
__main_qryconfig.SetParameter("D", "S");
var__main_actrd_ka = "S";
}//ignore
 else { //ignore
__main_qryconfig.SetParameter("D", "N");
var__main_actrd_ka = "N";
}//ignore

if(__main_chkconfigrdbka1.Checked.ToString(cul).ToLower((cul)).ToLower((cul))=="true") { //ignore
__main_qryconfig.SetParameter("E", "S");
var__main_actrd_ka1 = "S";
}//ignore
 else { //ignore
__main_qryconfig.SetParameter("E", "N");
var__main_actrd_ka1 = "N";
}//ignore

if(__main_chkconfigrdbka2.Checked.ToString(cul).ToLower((cul)).ToLower((cul))=="true") { //ignore
__main_qryconfig.SetParameter("F", "S");
var__main_actrd_ka2 = "S";
}//ignore
 else { //ignore
__main_qryconfig.SetParameter("F", "N");
var__main_actrd_ka2 = "N";
}//ignore

if(__main_chkconfigrdbka3.Checked.ToString(cul).ToLower((cul)).ToLower((cul))=="true") { //ignore
__main_qryconfig.SetParameter("G", "S");
var__main_actrd_ka3 = "S";
}//ignore
 else { //ignore
__main_qryconfig.SetParameter("G", "N");
var__main_actrd_ka3 = "N";
}//ignore

if(__main_chkconfigrdbka4.Checked.ToString(cul).ToLower((cul)).ToLower((cul))=="true") { //ignore
__main_qryconfig.SetParameter("H", "S");
var__main_actrd_ka4 = "S";
}//ignore
 else { //ignore
__main_qryconfig.SetParameter("H", "N");
var__main_actrd_ka4 = "N";
}//ignore

if(__main_chkconfigrdblog.Checked.ToString(cul).ToLower((cul)).ToLower((cul))=="true") { //ignore
__main_qryconfig.SetParameter("PGRABARPOS", "S");
var__main_actrd_log = "S";
}//ignore
 else { //ignore
__main_qryconfig.SetParameter("PGRABARPOS", "N");
var__main_actrd_log = "N";
}//ignore

if(__main_chkconfigrdbinird.Checked.ToString(cul).ToLower((cul)).ToLower((cul))=="true") { //ignore
__main_qryconfig.SetParameter("Y", "S");
var__main_act_rd_ya = "S";
}//ignore
 else { //ignore
__main_qryconfig.SetParameter("Y", "N");
var__main_act_rd_ya = "N";
}//ignore

if(__main_chkconfigrdbsingps.Checked.ToString(cul).ToLower((cul)).ToLower((cul))=="true") { //ignore
__main_qryconfig.SetParameter("Z", "S");
var__main_act_rd_singps = "S";
}//ignore
 else { //ignore
__main_qryconfig.SetParameter("Z", "N");
var__main_act_rd_singps = "N";
}//ignore

// The cut-off speed is stored as culture-formatted text in column V and in var__main_velordcon.
__main_qryconfig.SetParameter("V", __main_numcfgrdb.Value.ToString(cul));
var__main_velordcon = __main_numcfgrdb.Value.ToString(cul);
// The port is saved as the combo box's text exactly as shown.
__main_qryconfig.SetParameter("P", __main_configrdbcombo.Text);
__main_qryconfig.ExecuteNonQuery();
__main_dbconfig.EndTransaction();
// The antenna is started only when the flag reads "false"; if it is already on, it is not
// restarted here.
if(LCompareEqual(var__main_antenaencendida, "false"))
{
__main_encender_rd();
var__main_antenaencendida = "true";
var__main_actrd = "true";
}

return "";
} catch (Exception ex) {
// The transaction is ended before the error is shown, so the database is not left with a
// transaction open.
__main_dbconfig.EndTransaction();
ShowError(ex,"__main_fconfigrdb_close");
return "";
}
}
		/// <summary>
		/// Loads the settings row for the current antenna type, creates four hidden signal bars and
		/// opens the antenna serial port. A failure after errorLabel becomes 1 stores the error in
		/// err__main_inicializo_rd and calls this method again, which then shows message "2" in the
		/// current language and switches the antenna off.
		/// </summary>
		private string __main_inicializo_rd() {
int errorLabel = 0;
try {
// This branch runs only on the re-entry made by the catch block. It clears the marker so the next
// normal call goes through the full set-up again.
if(err__main_inicializo_rd>0 && err__main_inicializo_rd==1) {
err__main_inicializo_rd=0;
}
else { //ignore
if(htControls ["__main_qryconfig"]!=null){CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);}
__main_qryconfig = new B4PSQL.Command("", __main_dbconfig.Value);
htControls["__main_qryconfig"] = __main_qryconfig;
CEnhancedObject.htShemotAzamim[__main_qryconfig] = "__main_qryconfig";
__main_qryconfig.AddParameter("X");
__main_qryconfig.CommandText = "SELECT * FROM A WHERE X=@X";
bool matched = false;
// Types "1", "2" and "3" select rows 'A', 'B' and 'C'. Type "4" resets the type to "0" and returns
// without reading settings or touching the port.
switch(var__main_tipord){
case ("1"):
__main_qryconfig.SetParameter("X", "A");
matched = true;break;
case ("2"):
__main_qryconfig.SetParameter("X", "B");
matched = true;break;
case ("3"):
__main_qryconfig.SetParameter("X", "C");
matched = true;break;
case ("4"):
var__main_tipord = "0";
return "";
default:
break;
}
if(htControls ["__main_dsconfig"]!=null){CEnhancedObject.htShemotAzamim.Remove(htControls["__main_dsconfig"]);}
__main_dsconfig = new B4PSQL.DataReader();
htControls["__main_dsconfig"] = __main_dsconfig;
CEnhancedObject.htShemotAzamim[__main_dsconfig] = "__main_dsconfig";
// Values are read by column position from the first row, so the table's column order must match
// these indexes: 8 is the port, 9 the cut-off speed, 11 the logging flag, 12 and 13 the start-up
// and no-satellite options.
__main_dsconfig.Value = __main_qryconfig.ExecuteReader();
var__main_actrd_ku = __main_dsconfig.GetValue(0);
var__main_actrd_x = __main_dsconfig.GetValue(1);
var__main_actrd_k = __main_dsconfig.GetValue(2);
var__main_actrd_ka = __main_dsconfig.GetValue(3);
var__main_actrd_ka1 = __main_dsconfig.GetValue(4);
var__main_actrd_ka2 = __main_dsconfig.GetValue(5);
var__main_actrd_ka3 = __main_dsconfig.GetValue(6);
var__main_actrd_ka4 = __main_dsconfig.GetValue(7);
var__main_velordcon = __main_dsconfig.GetValue(9);
var__main_puertord = __main_dsconfig.GetValue(8);
// Unlike the other flags, which keep the stored letter, the logging flag becomes "true" when the
// stored value is "S" and "N" otherwise.
if(__main_dsconfig.GetValue(11)=="S") { //ignore
var__main_actrd_log = "true";
}//ignore
 else { //ignore
var__main_actrd_log = "N";
}//ignore

var__main_act_rd_ya = __main_dsconfig.GetValue(12);
var__main_act_rd_singps = __main_dsconfig.GetValue(13);
// The reader is closed before the controls are built, so the config command is not left holding an
// open reader.
__main_dsconfig.Close();
if(htControls ["__main_progressbarka"]!=null){CEnhancedObject.htShemotAzamim.Remove(htControls["__main_progressbarka"]);}
// Each bar sits on the FPral form at x 10, width 100 and height 10, with y 60, 70, 80 or 90, all
// scaled by the width and height factors. With factors 1.5 and 2 this bar is placed at 15,120 and
// is 150 by 20; an empty factor string counts as 0 and gives a bar of zero size.
__main_progressbarka = new ProgressBar.ProgressBar((Control) CEnhancedObject.GetControlStringOrRef("main", "FPral"), (int)(10d*(var__main_gblfactorancho == "" ? 0d : double.Parse(var__main_gblfactorancho, cul))), (int)(60d*(var__main_gblfactoralto == "" ? 0d : double.Parse(var__main_gblfactoralto, cul))), (int)(100d*(var__main_gblfactorancho == "" ? 0d : double.Parse(var__main_gblfactorancho, cul))), (int)(10d*(var__main_gblfactoralto == "" ? 0d : double.Parse(var__main_gblfactoralto, cul))));
htControls["__main_progressbarka"] = __main_progressbarka;
CEnhancedObject.htShemotAzamim[__main_progressbarka] = "__main_progressbarka";
__main_progressbarka.Minimum = 0;
__main_progressbarka.Maximum = 10;
__main_progressbarka.Value = 0;
__main_progressbarka.BringToFront();
// The bars and their labels start hidden, with range 0 to 10 and value 0.
__main_progressbarka.Visible = (bool.Parse("false".ToLower(cul)));
if(htControls ["__main_progressbark"]!=null){CEnhancedObject.htShemotAzamim.Remove(htControls["__main_progressbark"]);}
__main_progressbark = new ProgressBar.ProgressBar((Control) CEnhancedObject.GetControlStringOrRef("main", "FPral"), (int)(10d*(var__main_gblfactorancho == "" ? 0d : double.Parse(var__main_gblfactorancho, cul))), (int)(70d*(var__main_gblfactoralto == "" ? 0d : double.Parse(var__main_gblfactoralto, cul))), (int)(100d*(var__main_gblfactorancho == "" ? 0d : double.Parse(var__main_gblfactorancho, cul))), (int)(10d*(var__main_gblfactoralto == "" ? 0d : double.Parse(var__main_gblfactoralto, cul))));
htControls["__main_progressbark"] = __main_progressbark;
CEnhancedObject.htShemotAzamim[__main_progressbark] = "__main_progressbark";
__main_progressbark.Minimum = 0;
__main_progressbark.Maximum = 10;
__main_progressbark.Value = 0;
__main_progressbark.BringToFront();
__main_progressbark.Visible = (bool.Parse("false".ToLower(cul)));
if(htControls ["__main_progressbarx"]!=null){CEnhancedObject.htShemotAzamim.Remove(htControls["__main_progressbarx"]);}
__main_progressbarx = new ProgressBar.ProgressBar((Control) CEnhancedObject.GetControlStringOrRef("main", "FPral"), (int)(10d*(var__main_gblfactorancho == "" ? 0d : double.Parse(var__main_gblfactorancho, cul))), (int)(80d*(var__main_gblfactoralto == "" ? 0d : double.Parse(var__main_gblfactoralto, cul))), (int)(100d*(var__main_gblfactorancho == "" ? 0d : double.Parse(var__main_gblfactorancho, cul))), (int)(10d*(var__main_gblfactoralto == "" ? 0d : double.Parse(var__main_gblfactoralto, cul))));
htControls["__main_progressbarx"] = __main_progressbarx;
CEnhancedObject.htShemotAzamim[__main_progressbarx] = "__main_progressbarx";
__main_progressbarx.Minimum = 0;
__main_progressbarx.Maximum = 10;
__main_progressbarx.Value = 0;
__main_progressbarx.BringToFront();
__main_progressbarx.Visible = (bool.Parse("false".ToLower(cul)));
if(htControls ["__main_progressbarku"]!=null){CEnhancedObject.htShemotAzamim.Remove(htControls["__main_progressbarku"]);}
__main_progressbarku = new ProgressBar.ProgressBar((Control) CEnhancedObject.GetControlStringOrRef("main", "FPral"), (int)(10d*(var__main_gblfactorancho == "" ? 0d : double.Parse(var__main_gblfactorancho, cul))), (int)(90d*(var__main_gblfactoralto == "" ? 0d : double.Parse(var__main_gblfactoralto, cul))), (int)(100d*(var__main_gblfactorancho == "" ? 0d : double.Parse(var__main_gblfactorancho, cul))), (int)(10d*(var__main_gblfactoralto == "" ? 0d : double.Parse(var__main_gblfactoralto, cul))));
htControls["__main_progressbarku"] = __main_progressbarku;
CEnhancedObject.htShemotAzamim[__main_progressbarku] = "__main_progressbarku";
__main_progressbarku.Minimum = 0;
__main_progressbarku.Maximum = 10;
__main_progressbarku.Value = 0;
__main_progressbarku.BringToFront();
__main_progressbarku.Visible = (bool.Parse("false".ToLower(cul)));
__main_lblka.Visible = (bool.Parse("false".ToLower(cul)));
__main_lblk.Visible = (bool.Parse("false".ToLower(cul)));
__main_lblku.Visible = (bool.Parse("false".ToLower(cul)));
__main_lblx.Visible = (bool.Parse("false".ToLower(cul)));
// From here on, a failure, such as the port not opening, takes the retry path in the catch block
// instead of a plain error report.
errorLabel = 1;
if(htControls ["__main_serial2"]!=null){CEnhancedObject.htShemotAzamim.Remove(htControls["__main_serial2"]);}
// The port number comes from the stored settings, or 0 if it is empty, and the line settings are
// 9600 baud, no parity, 8 data bits and 1 stop bit.
__main_serial2 = new Serial.Serial((int) (var__main_puertord == "" ? 0d : double.Parse(var__main_puertord, cul)), 9600, "N", 8, 1f);
htControls["__main_serial2"] = __main_serial2;
CEnhancedObject.htShemotAzamim[__main_serial2] = "__main_serial2";
__main_abrir_puertord();
return "";
}//ignore
// Reached only on the retry call: the user is told the antenna could not start, and both the on
// flag and the antenna type are cleared.
MessageBox.Show(__main_msg_box(var__main_lang, "2"), "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
var__main_actrd = "false";
var__main_tipord = "0";
return "";
 } catch (Exception ex) {
// The reader is closed first, whichever step failed.
__main_dsconfig.Close();
if(errorLabel>0){
lastError = ex;
err__main_inicializo_rd = errorLabel;
localVars = new string[0];
// localVars is emptied and the stored marker makes the recursive call skip straight to the failure
// message, so it cannot loop.
return __main_inicializo_rd();
}//ignore
ShowError(ex,"__main_inicializo_rd");
return "";
}
}
		
	}
}
