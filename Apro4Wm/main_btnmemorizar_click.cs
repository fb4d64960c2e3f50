/*
 * Event handlers and helpers for a GPS form. The save button reads the position from either an
 * external GPS object or a GPS driver, depending on the "true"/"false" string in
 * var__main_gpsexterno. It may play a sound and send the position online, then inserts the
 * position into DATOS_USUARIO inside a transaction. Methods that set errorLabel handle errors the
 * same way: they store their locals in localVars, flag err__ with the label and call themselves
 * again, and that second call restores the locals and runs a recovery branch. Other handlers clear
 * text and tables, step through grid rows, convert distances and silence alarms.
 */
using System;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Telnorel;
using System.Data.Common;
using System.Security;
using B4PSQL;
using FMOD;
using BytesConverter;
using Phone;
using GPS;
using DecodeGPS;
using hssNET;
using dzHW;
namespace Telnorel {
public partial class b4p {
private string __main_btnmemorizar_click() {
string timer3State="";string longitude="";string timestamp="";string timer2State="";string heading="";string latitude="";
int errorLabel = 0;
try {
// Re-entry after a caught exception: the locals are read back from localVars in the exact order
// the catch block wrote them, so both lists must change together.
if (err__main_btnmemorizar_click > 0) {
latitude = localVars[5];
heading = localVars[4];
timer2State = localVars[3];
timestamp = localVars[2];
longitude = localVars[1];
timer3State = localVars[0];

if (err__main_btnmemorizar_click == 1) {
err__main_btnmemorizar_click=0;
// Recovery puts back the timer states captured before the save, re-enables the button and closes
// the open transaction before reporting the error.
__main_timer2.Enabled=bool.Parse(timer2State.ToLower(cul));
__main_timer3.Enabled=bool.Parse(timer3State.ToLower(cul));
__main_btnmemorizar.Enabled=bool.Parse("true".ToLower(cul));
__main_dbconfig.EndTransaction();
MessageBox.Show("Error en la grabacion","",MessageBoxButtons.OK,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1).ToString();
return "";
}
}
// Without a valid heading nothing is saved and no error is raised. The external GPS signals this
// with an empty CourseOverGround, while the driver's heading is compared as text against its
// InvalidData value.
if (LCompareEqual(var__main_gpsexterno,"true")) {
if (__main_gps1.CourseOverGround == "") {
return "";}
} else {
if (((float)__main_gpsdrv.Heading).ToString(cul) == __main_gpsdrv.InvalidData.ToString(cul)) {
return "";}
}
// From here on, an exception leads to recovery instead of ShowError, so the timers and button are
// never left disabled.
errorLabel = 1;
// Lowercase "true"/"false" text is stored so that bool.Parse can restore each timer exactly as it
// was.
timer2State=__main_timer2.Enabled.ToString(cul).ToLower(cul);
timer3State=__main_timer3.Enabled.ToString(cul).ToLower(cul);
__main_timer2.Enabled=bool.Parse("false".ToLower(cul));
__main_timer3.Enabled=bool.Parse("false".ToLower(cul));
__main_btnmemorizar.Enabled=bool.Parse("false".ToLower(cul));
if (LCompareEqual(var__main_gpsexterno,"true")) {
latitude=__main_gps1.DecimalLatitude.ToString(cul);
longitude=__main_gps1.DecimalLongitude.ToString(cul);
heading=__main_gps1.CourseOverGround;} else {
latitude=__main_gpsdrv.Latitude.ToString(cul);
longitude=__main_gpsdrv.Longitude.ToString(cul);
heading=((float)__main_gpsdrv.Heading).ToString(cul);}
// Each part of the timestamp after the year goes through __funciones_lpad with "0" and "2" and is
// joined with "-", " " and ":".
timestamp=DateTime.Now.Year.ToString(cul) + "-" + __funciones_lpad(DateTime.Now.Month.ToString(cul),"0","2") + "-" + __funciones_lpad(DateTime.Now.Day.ToString(cul),"0","2") + " " + __funciones_lpad(DateTime.Now.Hour.ToString(cul),"0","2") + ":" + __funciones_lpad(DateTime.Now.Minute.ToString(cul),"0","2") + ":" + __funciones_lpad(DateTime.Now.Second.ToString(cul),"0","2");
// The sound plays only when var__main_estoysonando is "false". The handler then sets it to "true"
// and enables timer10.
if (LCompareEqual(var__main_estoysonando,"false")) {
var__main_estoysonando="true";
__main_timer10.Enabled=bool.Parse("true".ToLower(cul));
__main_fmod1.Play(b4pdir + "\\" + "guardar" + var__main_lang + ".wav");}
if (LCompareEqual(var__main_datos_online,"true")) {
__main_mnuenviarposicion(latitude,longitude,heading);}
__main_dbconfig.BeginTransaction();
// The old command is removed from the htShemotAzamim name registry before it is replaced, then the
// new one is registered in both tables.
if (htControls["__main_qryconfig"]!=null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);
__main_qryconfig=new B4PSQL.Command("",__main_dbconfig.Value);
htControls["__main_qryconfig"]=__main_qryconfig;CEnhancedObject.htShemotAzamim[__main_qryconfig]="__main_qryconfig";
__main_qryconfig.AddParameter("p1");
__main_qryconfig.AddParameter("p2");
__main_qryconfig.AddParameter("p3");
__main_qryconfig.AddParameter("p4");
__main_qryconfig.AddParameter("p5");
// There is no p6. Parameter names only have to match the placeholders in CommandText. TIPO is
// always "16" and CARRETERA is always empty.
__main_qryconfig.AddParameter("p7");
__main_qryconfig.SetParameter("p1",latitude);
__main_qryconfig.SetParameter("p2",longitude);
__main_qryconfig.SetParameter("p3",heading);
__main_qryconfig.SetParameter("p4","16");
__main_qryconfig.SetParameter("p5","");
__main_qryconfig.SetParameter("p7",timestamp);
__main_qryconfig.CommandText="INSERT INTO DATOS_USUARIO ( LATITUD, LONGITUD, RUMBO, TIPO, CARRETERA, FECHA) VALUES " + "( @p1, @p2, @p3, @p4, @p5, @p7)";
__main_qryconfig.ExecuteNonQuery();
__main_dbconfig.EndTransaction();
__main_timer2.Enabled=bool.Parse(timer2State.ToLower(cul));
__main_timer3.Enabled=bool.Parse(timer3State.ToLower(cul));
__main_btnmemorizar.Enabled=bool.Parse("true".ToLower(cul));
return "";
}
catch (Exception _e0) {
// Exceptions before errorLabel is set, such as during the heading check, go straight to ShowError.
if (errorLabel > 0) {
lastError=_e0;
err__main_btnmemorizar_click=errorLabel;
localVars=new String [] {timer3State,longitude,timestamp,timer2State,heading,latitude};
return __main_btnmemorizar_click();
}
ShowError(_e0,"__main_btnmemorizar_click");
return "";}
}
private string __main_btnnmealimpiar_click() {
try {
__main_txtnmea.Text="";
return "";
}
catch (Exception _e0) {
ShowError(_e0,"__main_btnnmealimpiar_click");
return "";}
}
private string __veralarmas_veralarmasbtnlimpiar_click() {
try {
// The dialog result is compared as text with "6", the numeric value of DialogResult.Yes.
if (((int)MessageBox.Show(__main_msg_box(var__main_lang,"11"),__main_msg_box(var__main_lang,"12"),MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1)).ToString(cul) == "6") {
__veralarmas_veralarmastable.dataTable.Clear();
__veralarmas_veralarmastable.dataTable.AcceptChanges();
// The cleared table is written to AvisosRD.txt using ';' as separator, so the file on disk is
// emptied too.
__veralarmas_veralarmastable.SaveCSV(b4pdir + "\\" + "AvisosRD.txt",";"[0],bool.Parse("false".ToLower(cul)));}
return "";
}
catch (Exception _e0) {
ShowError(_e0,"__veralarmas_veralarmasbtnlimpiar_click");
return "";}
}
private string __main_imagebutton35_click() {
string nextRow="";
try {
// An empty view means there is no row to move to.
if (__main_tabledu.dataTable.DefaultView.Count.ToString(cul) == "0") {
return "";}
__main_update_du();
nextRow=((double)(__main_tabledu.CurrentCell.RowNumber + (1))).ToString(cul);
// With 5 visible rows and the current row at 4, nextRow is 5, which exceeds 4, so message "7" is
// shown and the cursor stays put.
if ((nextRow == "" ? 0 : double.Parse(nextRow,cul)) > (double)(__main_tabledu.dataTable.DefaultView.Count - (1))) {
MessageBox.Show(__main_msg_box(var__main_lang,"7"),"",MessageBoxButtons.OK,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1).ToString();
return "";
}
// The cursor moves to the LATITUD column of the next row, and that row's number is passed to
// __main_ver_registro_du.
__main_tabledu.CurrentCell=new System.Windows.Forms.DataGridCell((int)(nextRow == "" ? 0 : double.Parse(nextRow,cul)),__main_tabledu.dataTable.Columns["LATITUD"].Ordinal);
__main_ver_registro_du(__main_tabledu.CurrentCell.RowNumber.ToString(cul));
return "";
}
catch (Exception _e0) {
ShowError(_e0,"__main_imagebutton35_click");
return "";}
}
/// <summary>
/// Returns the distance as text, rounded to 3 decimals, or "" after any failure.
/// </summary>
private string __main_calcular_distancia(string var__main_lat1,string var__main_lon1,string var__main_lat2,string var__main_lon2) {
string nauticalMilesKm="";string fromLat="";string distance="";string nauticalMilesMph="";string fromLon="";string nauticalMilesKnots="";
int errorLabel = 0;
try {
if (err__main_calcular_distancia > 0) {
nauticalMilesKnots = localVars[5];
fromLon = localVars[4];
nauticalMilesMph = localVars[3];
distance = localVars[2];
fromLat = localVars[1];
nauticalMilesKm = localVars[0];

// Recovery shows message "14" and returns "" instead of a distance.
if (err__main_calcular_distancia == 1) {
err__main_calcular_distancia=0;
MessageBox.Show(__main_msg_box(var__main_lang,"14"),"",MessageBoxButtons.OK,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1).ToString();
return "";
}
}
errorLabel = 1;
fromLat=var__main_lat1;
fromLon=var__main_lon1;
((double[])var__main_ll)[0]=(var__main_lat2 == "" ? 0 : double.Parse(var__main_lat2,cul));
((double[])var__main_ll)[1]=(var__main_lon2 == "" ? 0 : double.Parse(var__main_lon2,cul));
// __main_distance_course leaves its output in var__main_res. Only its first element is used, and
// the code treats it as nautical miles.
__main_distance_course(fromLat,fromLon,((double[])var__main_ll)[0].ToString(cul),((double[])var__main_ll)[1].ToString(cul));
var__main_dis=var__main_res;
// With var__main_tipo_vel "1" the value is multiplied by 1.852, so 10 becomes 18.52. With "2" it
// is multiplied by 1.151, so 10 becomes 11.51. Any other value is only rounded.
if (LCompareEqual(var__main_tipo_vel,"1")) {
nauticalMilesKm=((string[])var__main_dis)[0];
distance=System.Math.Round((nauticalMilesKm==null?0:Double.Parse(nauticalMilesKm == "" ? "0":nauticalMilesKm,cul))*(1.852d),3).ToString(cul);} else {
if (LCompareEqual(var__main_tipo_vel,"2")) {
nauticalMilesMph=((string[])var__main_dis)[0];
distance=System.Math.Round((nauticalMilesMph==null?0:Double.Parse(nauticalMilesMph == "" ? "0":nauticalMilesMph,cul))*(1.151d),3).ToString(cul);} else {
nauticalMilesKnots=((string[])var__main_dis)[0];
distance=System.Math.Round((nauticalMilesKnots==null?0:Double.Parse(nauticalMilesKnots == "" ? "0":nauticalMilesKnots,cul)),3).ToString(cul);}}
return distance;
}
catch (Exception _e0) {
if (errorLabel > 0) {
lastError=_e0;
err__main_calcular_distancia=errorLabel;
localVars=new String [] {nauticalMilesKm,fromLat,distance,nauticalMilesMph,fromLon,nauticalMilesKnots};
return __main_calcular_distancia(var__main_lat1,var__main_lon1,var__main_lat2,var__main_lon2);
}
ShowError(_e0,"__main_calcular_distancia");
return "";}
}
private string __main_mid(string var__main_str,string var__main_x,string var__main_n) {
try {
// The start position var__main_x is 1-based: x "2" with n "3" calls SubString with start 1 and
// length 3. Empty strings count as 0.
return this.Other.SubString(var__main_str,(int)((var__main_x == "" ? 0 : double.Parse(var__main_x,cul)) - (1)),(int)(var__main_n == "" ? 0 : double.Parse(var__main_n,cul)));
}
catch (Exception _e0) {
ShowError(_e0,"__main_mid");
return "";}
}
private string __main_imglimitegps_click() {
try {
// The current alarm row, selected by var__main_tempi, is marked Mute "S" whenever the table has
// rows.
if ((double)__main_temp.dataTable.DefaultView.Count > (0)) {
__main_temp.SetCell("Mute",(int)(var__main_tempi == "" ? 0 : double.Parse(var__main_tempi,cul)),"S");
}
if (LCompareEqual(var__main_estoysonando,"true")) {
// Only Nivel values "3", "4" and "1" stop a playing sound.
if (((string)__main_temp.GetCell("Nivel",(int)(var__main_tempi == "" ? 0 : double.Parse(var__main_tempi,cul)),true)) == "3" || (((string)__main_temp.GetCell("Nivel",(int)(var__main_tempi == "" ? 0 : double.Parse(var__main_tempi,cul)),true)) == "4" || ((string)__main_temp.GetCell("Nivel",(int)(var__main_tempi == "" ? 0 : double.Parse(var__main_tempi,cul)),true)) == "1")) {

var__main_estoysonando="false";
// The channel that var__main_hekkusvar selects stops looping, and the speaker is closed and
// reopened with the same settings. var__main_hekkusvar is then reset to "0".
if (LCompareEqual(var__main_hekkusvar,"2")) {
__main_canalprox.LoopChannel=bool.Parse("false".ToLower(cul));
__main_speaker.close();
__main_speaker.open((uint)(44100),(uint)(16),bool.Parse("true".ToLower(cul)),(uint)(0),(uint)(16));}
if (LCompareEqual(var__main_hekkusvar,"1")) {
__main_canalexceso.LoopChannel=bool.Parse("false".ToLower(cul));
__main_speaker.close();
__main_speaker.open((uint)(44100),(uint)(16),bool.Parse("true".ToLower(cul)),(uint)(0),(uint)(16));}
var__main_hekkusvar="0";
}
}
// The GPS alarm is deactivated on every path that does not throw.
__main_desactivar_alarma_gps();
return "";
}
catch (Exception _e0) {
ShowError(_e0,"__main_imglimitegps_click");
return "";}
}
private string __main_cat_click() {
try {
// Language "2" is passed both to the selection and to the text update.
__main_sel_lang("2");
__main_cambiar_idioma("2");
return "";
}
catch (Exception _e0) {
ShowError(_e0,"__main_cat_click");
return "";}
}
private string __main_mnulimitador_click() {
try {
__main_flimitador.show();
// Focus goes to the speed field so the limit can be typed right away.
__main_numlimitadorvel.Focus();
return "";
}
catch (Exception _e0) {
ShowError(_e0,"__main_mnulimitador_click");
return "";}
}
}
}
