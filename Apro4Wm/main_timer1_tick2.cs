/*
 * Runs the periodic GPS refresh and a set of related helpers for one partial class, passing state
 * mostly through shared var__main_* string fields that hold flags such as "true"/"false" or
 * "0"/"1". On each tick, readings from __main_gpsdrv flow into position, altitude, heading, speed,
 * date and time labels, and then drive the day/night scheme, the device switching, the speed-limit
 * warning, the hourly chime and the satellite-loss handling. Two methods retry after a failure:
 * the catch block saves the locals into localVars, records errorLabel in an err__ field and calls
 * the method again, and that second call restores the locals and runs a recovery block instead of
 * the normal body. The remaining helpers convert a hex string to bytes and decrypt it, trim and
 * cut strings, prune a temp table, store a position record with heading 360 in DATOS_USUARIO, and
 * validate a heading text box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using FTP;
using System.Drawing;
using BytesConverter;
using GPS;
namespace Telnorel {
public partial class b4p{
/// <summary>
/// Always returns an empty string. On a normal tick err__main_timer1_tick2 is 0 and the method runs
/// the whole body. When it is 1, a previous run threw after errorLabel was set, so this call only
/// restores the locals, replaces the sound object, plays sinGPS.wav, keeps the hardware alive and
/// returns.
/// </summary>
private string __main_timer1_tick2()
{
string _ls_sun = "";
string _fmt3 = "";
string _fmt1 = "";
string _ls_sunrise = "";
string _ls = "";
string _ls_sunset = "";
string _fmtalt = "";
string _ls_time = "";
string _fmtrumbo = "";
string _fmt2 = "";
int errorLabel = 0;
try {
// The indices mirror the array built in the catch block, from index 0 for _ls_sun to index 9 for
// _fmt2. Changing the order in one place without the other would swap values between locals.
if (err__main_timer1_tick2 > 0) {
_fmt2 = localVars[9];
_fmtrumbo = localVars[8];
_ls_time = localVars[7];
_fmtalt = localVars[6];
_ls_sunset = localVars[5];
_ls = localVars[4];
_ls_sunrise = localVars[3];
_fmt1 = localVars[2];
_fmt3 = localVars[1];
_ls_sun = localVars[0];
if (err__main_timer1_tick2 == 1) {
err__main_timer1_tick2 = 0;
// The old instance is removed from CEnhancedObject.htShemotAzamim before the new one is registered
// under the same name in htControls, so the name table keeps no entry for the discarded object.
if (htControls["__main_fmod1"] != null) {
CEnhancedObject.htShemotAzamim.Remove(htControls["__main_fmod1"]);
}
__main_fmod1 = new FMOD.FMOD();
htControls["__main_fmod1"] = __main_fmod1;
CEnhancedObject.htShemotAzamim[__main_fmod1] = "__main_fmod1";
__main_fmod1.Play(b4pdir + "\\sinGPS.wav");
__main_hardware.KeepAlive();
return "";
}
}
// Exceptions thrown before this assignment, including any during the restore above, go to
// ShowError instead of the retry path.
errorLabel = 1;
System.Windows.Forms.Application.DoEvents();
// Writes the driver's service and device state into __main_txtnmea and appends the same line to
// NMEA.txt. The stream is opened and closed within the tick, so the file is not held open between
// ticks.
if (LCompareEqual(var__main_monitornmea,"true")) { 
((System.Windows.Forms.Control)__main_txtnmea).Text = "Service status: " + __main_gpsdrv.ServiceState + " - Device status: " + __main_gpsdrv.DeviceState;
htStreams.Add("_main_con1", new CStreamWriter(System.IO.Path.Combine(b4pdir, b4pdir + "\\NMEA.txt"), true, System.Text.Encoding.ASCII));
((System.IO.StreamWriter)htStreams["_main_con1"]).WriteLine(((System.Windows.Forms.Control)__main_txtnmea).Text);
if (htStreams.Contains("_main_con1")) { 
((IStream)htStreams["_main_con1"]).Close();
htStreams.Remove("_main_con1");
System.GC.Collect();
}
}
// In mode "2" the sun string gives sunrise from characters 0-4 and sunset from 6-10. Day means the
// current time lies strictly between them, and an empty value counts as 0. The scheme method runs
// only when var__main_dianoche changes, so diascn or nochescn runs once per transition, not on
// every tick.
if (LCompareEqual(var__main_mododianoche,"2")) { 
_ls_sun = __funcionesgps_sun(System.DateTime.Now.ToString(dateFormat, cul), __main_lat.Text, __main_lon.Text);
_ls_sunrise = this.Other.DateTimeParse(this.Other.SubString(_ls_sun, 0, 5), timeFormat).ToString(cul);
_ls_sunset = this.Other.DateTimeParse(this.Other.SubString(_ls_sun, 6, 5), timeFormat).ToString(cul);
_ls_time = this.Other.DateTimeParse(System.DateTime.Now.ToString(timeFormat, cul), timeFormat).ToString(cul);
if ((_ls_sunrise == "" ? 0d : double.Parse(_ls_sunrise, cul)) < (_ls_time == "" ? 0d : double.Parse(_ls_time, cul)) && (_ls_time == "" ? 0d : double.Parse(_ls_time, cul)) < (_ls_sunset == "" ? 0d : double.Parse(_ls_sunset, cul))) { 
if (LCompareEqual(var__main_dianoche,"0")) { 
__main_diascn();
var__main_dianoche = "1";
}
}
else if (!LCompareEqual(var__main_dianoche,"0")) { 
__main_nochescn();
var__main_dianoche = "0";
}
}
// More than two satellites in use counts as a fix. Fewer sends the tick to the loss-counting
// branch.
if (__main_gpsdrv.SatelliteUsedCount > 2) { 
var__main_actsat = "true";
var__main_heperdidoelsatelite = "0";
// The memorize and report buttons stay hidden while either actgps or aviso_activo is "true".
if (LCompareEqual(var__main_actgps,"true") || LCompareEqual(var__main_aviso_activo,"true")) { 
__main_btnmemorizar.Visible = false;
__main_btnmemorizar1.Visible = false;
__main_btnmemorizar360.Visible = false;
__main_btninformar.Visible = false;
}else {
__main_btnmemorizar.Visible = true;
__main_btnmemorizar1.Visible = true;
__main_btnmemorizar360.Visible = true;
__main_btninformar.Visible = true;
}
// A count above 16, or one whose text is "00", is handled as having no satellites.
if (__main_gpsdrv.SatelliteUsedCount <= 16 && __main_gpsdrv.SatelliteUsedCount.ToString(cul) != "00") { 
__main_label1.Text = " Sat. :" + __main_gpsdrv.SatelliteUsedCount.ToString(cul);
}else {
__main_sin_satelites();
}
// The text is cut to 9 characters for latitude and 8 for longitude. For example, "40.4167754"
// becomes "40.416775" and "-3.7037902" becomes "-3.70379".
__main_lat.Text = this.Other.SubString(__main_gpsdrv.Latitude.ToString(cul), 0, 9);
__main_lon.Text = this.Other.SubString(__main_gpsdrv.Longitude.ToString(cul), 0, 8);
// Each reading is checked against InvalidData by comparing their text forms. Sea-level altitude is
// preferred and shown with two decimals, ellipsoid altitude is the fallback and is left
// unformatted, and the label is cleared when both are invalid.
if (__main_gpsdrv.SeaLevelAltitude.ToString(cul) != __main_gpsdrv.InvalidData.ToString(cul)) { 
_fmtalt = "f2";
__main_alt.Text = "Alt. " + __main_gpsdrv.SeaLevelAltitude.ToString(_fmtalt, cul);
}else if (__main_gpsdrv.EllipsoidAltitude.ToString(cul) != __main_gpsdrv.InvalidData.ToString(cul)) { 
__main_alt.Text = "Alt. " + __main_gpsdrv.EllipsoidAltitude.ToString(cul);
}
else {
__main_alt.Text = "";
}
if (__main_gpsdrv.Heading.ToString(cul) == __main_gpsdrv.InvalidData.ToString(cul)) { 
__main_rumbo.Text = "";
}else {
_fmtrumbo = "f0";
// Shows the __main_dirrumbo text followed by the heading rounded to whole degrees. The rotation
// runs only when the raw driver speed is above 3.
__main_rumbo.Text = __main_dirrumbo(__main_gpsdrv.Heading.ToString(cul)) + __main_gpsdrv.Heading.ToString(_fmtrumbo, cul);
if (__main_gpsdrv.Speed > 3) { 
__main_rotate(__main_gpsdrv.Heading.ToString(cul));
}
}
// An invalid speed shows "0" and clears the warning flag, so the next valid reading can raise the
// warning again.
if (__main_gpsdrv.Speed.ToString(cul) == __main_gpsdrv.InvalidData.ToString(cul)) { 
__main_vel.Text = "0";
var__main_aviso_activo = "false";
}else {
// Tipo 1 multiplies by 1.852 and tipo 2 by 1.151, the knot-to-km/h and knot-to-mph ratios, while
// tipo 3 shows the raw value. For a raw speed of 50 this gives "93", "58" or "50". Any other tipo
// leaves the previous text in the label.
if (LCompareEqual(var__main_tipo_vel,"1")) { 
_fmt1 = "f0";
__main_vel.Text = (__main_gpsdrv.Speed * 1.852).ToString(_fmt1, cul);
}else if (LCompareEqual(var__main_tipo_vel,"2")) { 
_fmt2 = "f0";
__main_vel.Text = (__main_gpsdrv.Speed * 1.151).ToString(_fmt2, cul);
}
else if (LCompareEqual(var__main_tipo_vel,"3")) { 
_fmt3 = "f0";
__main_vel.Text = __main_gpsdrv.Speed.ToString(_fmt3, cul);
}
// The rounded label text is parsed back, so thresholds are compared against the value the user
// sees. var__main_antenaencendida records the current state, so encender_rd and apagar_rd are
// called only on a transition and only while actrd is "true".
if (double.Parse(__main_vel.Text, cul) >= (var__main_velordcon == "" ? 0d : double.Parse(var__main_velordcon, cul)) || LCompareEqual(var__main_velordcon,"0")) { 
if (LCompareEqual(var__main_antenaencendida,"false") && LCompareEqual(var__main_actrd,"true")) { 
__main_encender_rd();
var__main_antenaencendida = "true";
}else if (LCompareEqual(var__main_actrd,"true")) {
var__main_antenaencendida = "true";
}
}else if (LCompareEqual(var__main_antenaencendida,"true") && LCompareEqual(var__main_actrd,"true")) { 
__main_apagar_rd();
var__main_antenaencendida = "false";
}else {
var__main_antenaencendida = "false";
}
// The warning threshold is the limit plus the given percentage of it. For example, a limit of 90
// with 10 percent gives 99, so a displayed 100 triggers the warning. Setting aviso_activo to
// "true" stops the sound, the bold red style and the signal image from being reapplied on later
// ticks.
if (!LCompareEqual(var__main_limitador_vel,"0") && LCompareEqual(var__main_actgps,"false")) { 
if (double.Parse(__main_vel.Text, cul) > (var__main_limitador_vel == "" ? 0d : double.Parse(var__main_limitador_vel, cul)) + (var__main_limitador_vel == "" ? 0d : double.Parse(var__main_limitador_vel, cul)) * (var__main_porcentaje_limitador == "" ? 0d : double.Parse(var__main_porcentaje_limitador, cul)) / 100d && LCompareEqual(var__main_aviso_activo,"false")) { 
var__main_aviso_activo = "true";
this.Other.Sound(System.IO.Path.Combine(b4pdir, b4pdir + var__main_fichero_aviso_vel));
__main_formlib.SetFontStyle((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main","Vel"), true, false, false, false);
__main_vel.ForeColor = System.Drawing.Color.Red;
__main_imgsignal.BringToFront();
if (LCompareEqual(var__main_dianoche,"1")) { 
__main_imgsignal.MyBitmap = this.Other.GetBitmapFromString(b4pdir + "\\signal.gif");
}else {
__main_imgsignal.MyBitmap = this.Other.GetBitmapFromString(b4pdir + "\\signaln.gif");
}
__main_imgsignal.Text = var__main_limitador_vel;
__main_imgsignal.Visible = true;
((System.Windows.Forms.Control)__main_temp).Visible = false;
__main_btnmemorizar.Visible = false;
__main_btnmemorizar1.Visible = false;
__main_btnmemorizar360.Visible = false;
__main_btninformar.Visible = false;
}else if (!(double.Parse(__main_vel.Text, cul) > (var__main_limitador_vel == "" ? 0d : double.Parse(var__main_limitador_vel, cul)) + (var__main_limitador_vel == "" ? 0d : double.Parse(var__main_limitador_vel, cul)) * (var__main_porcentaje_limitador == "" ? 0d : double.Parse(var__main_porcentaje_limitador, cul)) / 100d) || !LCompareEqual(var__main_aviso_activo,"true")) { 
if (double.Parse(__main_vel.Text, cul) <= (var__main_limitador_vel == "" ? 0d : double.Parse(var__main_limitador_vel, cul)) + ((var__main_limitador_vel == "" ? 0d : double.Parse(var__main_limitador_vel, cul)) + (var__main_limitador_vel == "" ? 0d : double.Parse(var__main_limitador_vel, cul)) * (var__main_porcentaje_limitador == "" ? 0d : double.Parse(var__main_porcentaje_limitador, cul)) / 100d)) { 
__main_formlib.SetFontStyle((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main","Vel"), false, false, false, false);
// Black text is used in day mode ("1") and white in night mode.
if (LCompareEqual(var__main_dianoche,"1")) { 
__main_vel.ForeColor = System.Drawing.Color.Black;
}else {
__main_vel.ForeColor = System.Drawing.Color.White;
}
var__main_aviso_activo = "false";
__main_imgsignal.Visible = false;
((System.Windows.Forms.Control)__main_temp).Visible = true;
}
}
}
}
// The GPS time is shifted by var__main_huso hours. The date label keeps characters 0-5 and 8-9 of
// the dateFormat text.
if (__main_gpsdrv.Time.ToString(cul) != __main_gpsdrv.InvalidData.ToString(cul)) { 
_ls = new System.DateTime(__main_gpsdrv.Time).AddHours(var__main_huso == "" ? 0d : double.Parse(var__main_huso, cul)).ToString(dateFormat, cul);
_ls = this.Other.SubString(_ls, 0, 6) + this.Other.SubString(_ls, 8, 2);
__main_fecha.Text = _ls;
// The hour is rebuilt from the first two characters of the unshifted time plus huso, wrapped by
// 24. For example, 22 + 3 gives 25, shown as 1, and 1 - 3 gives -2, shown as 22. Exactly 24 is not
// above 24, so it passes through and is mapped to "00" below. The hour is not zero-padded, so 1
// shows as "1:mm".
if (double.Parse(this.Other.SubString(new System.DateTime(__main_gpsdrv.Time).ToString(timeFormat, cul), 0, 2), cul) + (var__main_huso == "" ? 0d : double.Parse(var__main_huso, cul)) > 24) { 
_ls = (double.Parse(this.Other.SubString(new System.DateTime(__main_gpsdrv.Time).ToString(timeFormat, cul), 0, 2), cul) + (var__main_huso == "" ? 0d : double.Parse(var__main_huso, cul)) - 24d).ToString(cul);
}else if (double.Parse(this.Other.SubString(new System.DateTime(__main_gpsdrv.Time).ToString(timeFormat, cul), 0, 2), cul) + (var__main_huso == "" ? 0d : double.Parse(var__main_huso, cul)) < 0) { 
_ls = (double.Parse(this.Other.SubString(new System.DateTime(__main_gpsdrv.Time).ToString(timeFormat, cul), 0, 2), cul) + (var__main_huso == "" ? 0d : double.Parse(var__main_huso, cul)) + 24d).ToString(cul);
}else {
_ls = (double.Parse(this.Other.SubString(new System.DateTime(__main_gpsdrv.Time).ToString(timeFormat, cul), 0, 2), cul) + (var__main_huso == "" ? 0d : double.Parse(var__main_huso, cul))).ToString(cul);
}
if (LCompareEqual(_ls,"24")) { 
_ls = "00";
}
_ls = _ls + ":" + this.Other.SubString(new System.DateTime(__main_gpsdrv.Time).ToString(timeFormat, cul), 3, 2);
__main_hora.Text = _ls;
// The chime plays once at minute "00". avisado_hora blocks repeats within that minute, and minute
// "01" re-arms it.
if (this.Other.SubString(new System.DateTime(__main_gpsdrv.Time).ToString(timeFormat, cul), 3, 2) == "00" && LCompareEqual(var__main_aviso_hora,"1")) { 
if (LCompareEqual(var__main_avisado_hora,"false")) { 
this.Other.Sound(System.IO.Path.Combine(b4pdir, b4pdir + var__main_fichero_aviso_hora));
var__main_avisado_hora = "true";
}
}else if (this.Other.SubString(new System.DateTime(__main_gpsdrv.Time).ToString(timeFormat, cul), 3, 2) == "01" && LCompareEqual(var__main_aviso_hora,"1")) { 
var__main_avisado_hora = "false";
}
}
}else {
// Counts consecutive ticks without a fix, and the next fix resets the count to "0". Loss handling
// runs only when the count exceeds 2 while actsat is "true", and setting actsat to "false" keeps
// it from repeating until a fix returns.
var__main_heperdidoelsatelite = ((var__main_heperdidoelsatelite == "" ? 0d : double.Parse(var__main_heperdidoelsatelite, cul)) + 1d).ToString(cul);
if (LCompareEqual(var__main_actsat,"true")) { 
if ((var__main_heperdidoelsatelite == "" ? 0d : double.Parse(var__main_heperdidoelsatelite, cul)) > 2) { 
__main_sin_satelites();
// If a sound is playing, a fresh FMOD object is played with an empty path and stopped. When
// hekkusvar is "2" or "1", the matching channel stops looping and the speaker is closed and
// reopened, and hekkusvar then returns to "0".
if (LCompareEqual(var__main_estoysonando,"true")) { 
var__main_estoysonando = "false";
if (htControls["__main_fmod1"] != null) { 
CEnhancedObject.htShemotAzamim.Remove(htControls["__main_fmod1"]);
}
__main_fmod1 = new FMOD.FMOD();
htControls["__main_fmod1"] = __main_fmod1;
CEnhancedObject.htShemotAzamim[__main_fmod1] = "__main_fmod1";
__main_fmod1.Play("");
__main_fmod1.Stop1();
if (LCompareEqual(var__main_hekkusvar,"2")) { 
__main_canalprox.LoopChannel = false;
__main_speaker.close();
__main_speaker.open(44100u, 16u, true, 0u, 16u);
}
if (LCompareEqual(var__main_hekkusvar,"1")) { 
__main_canalexceso.LoopChannel = false;
__main_speaker.close();
__main_speaker.open(44100u, 16u, true, 0u, 16u);
}
var__main_hekkusvar = "0";
}
var__main_actsat = "false";
// Drops every temp-table row whose X cell is not "3".
__funciones_borrartablatemp();
}
}
}
__main_hardware.KeepAlive();
return "";
} catch (System.Exception e) {
// Saves the state and calls the method again. errorLabel only ever reaches 1 here, so that call
// always ends in the recovery block.
if (errorLabel > 0) {
lastError = e;
err__main_timer1_tick2 = errorLabel;
localVars = new string[] { _ls_sun, _fmt3, _fmt1, _ls_sunrise, _ls, _ls_sunset, _fmtalt, _ls_time, _fmtrumbo, _fmt2 };
return __main_timer1_tick2();
}
ShowError(e, "__main_timer1_tick2");
return "";
}
}
/// <summary>
/// Reads two hex characters per byte into the shared var__main_newarray. An odd length such as 7
/// gives "3.5", which becomes a 3-byte array, and the last character is ignored. Empty input
/// returns "". The first argument to Decrypt is the text of ed*3+15, so an ed of "2" gives "21".
/// The decrypted bytes are kept in var__main_string before conversion to text.
/// </summary>
private string __main_decryptit(string _ffg)
{
string _strval = "";
string _sarr = "";
try {
_sarr = (_ffg.Length / 2d).ToString(cul);
var__main_newarray = new byte[(int)(_sarr == "" ? 0d : double.Parse(_sarr, cul))];
for (int _i = 0; _i <= _ffg.Length / 2d - 1d; _i++) {
((byte[])var__main_newarray)[_i] = (byte)__main_bit.HexToDec(_ffg[_i * 2].ToString() + _ffg[_i * 2 + 1].ToString());
}
if (((byte[])var__main_newarray).Length == 0) { 
return "";
}
var__main_string = __main_crypto.Decrypt(((var__main_ed == "" ? 0d : double.Parse(var__main_ed, cul)) * 3d + 15d).ToString(cul), (byte[])var__main_newarray);
_strval = __main_bit.BytesToString((byte[])var__main_string, 0, ((byte[])var__main_string).Length);
return _strval;
} 
catch (System.Exception e) {
ShowError(e, "__main_decryptit");
return "";
}
}
/// <summary>
/// Closes __funcionesgps_sunandmoon. A failure is reported through ShowError and still returns "".
/// </summary>
private string __funcionesgps_astro_close()
{
try {
__funcionesgps_sunandmoon.close();
return "";
} 
catch (System.Exception e) {
ShowError(e, "__funcionesgps_astro_close");
return "";
}
}
/// <summary>
/// Starts at -1 so the do-while tests index 0 first, and it skips only space characters. For
/// example, "  ab" stops at 2 and returns "ab", while "   " stops at 3 and returns "". An empty
/// string returns "".
/// </summary>
private string __main_ltrim(string _str)
{
int _c = -1;
try {
do {
_c = _c + 1;
}while (_c < _str.Length && _str[_c].ToString() == " ");
return this.Other.SubString(_str, _c, _str.Length - _c);
} 
catch (System.Exception e) {
ShowError(e, "__main_ltrim");
return "";
}
}
/// <summary>
/// Stores the current position with heading "360", TIPO "16" and an empty CARRETERA. Nothing is
/// stored when no course is available, meaning an empty CourseOverGround from the external GPS or
/// an invalid internal heading.
/// </summary>
private string __main_btnmemorizar360_click()
{
string _timer3ok = "";
string _longitude = "";
string _timestamp = "";
string _timer2ok = "";
string _heading = "";
string _latitude = "";
int errorLabel = 0;
try {
if (err__main_btnmemorizar360_click > 0) {
_latitude = localVars[5];
_heading = localVars[4];
_timer2ok = localVars[3];
_timestamp = localVars[2];
_longitude = localVars[1];
_timer3ok = localVars[0];
// Recovery after a failed write puts back the saved timer states, re-enables the button, ends the
// transaction and reports the error.
if (err__main_btnmemorizar360_click == 1) {
err__main_btnmemorizar360_click = 0;
__main_timer2.Enabled = bool.Parse(_timer2ok);
__main_timer3.Enabled = bool.Parse(_timer3ok);
__main_btnmemorizar360.Enabled = true;
__main_dbconfig.EndTransaction();
System.Windows.Forms.MessageBox.Show("Error en la grabación", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
return "";
}
}
if (LCompareEqual(var__main_gpsexterno,"true")) { 
if (__main_gps1.CourseOverGround == "") { 
return "";
}
}else if (__main_gpsdrv.Heading.ToString(cul) == __main_gpsdrv.InvalidData.ToString(cul)) { 
return "";
}
errorLabel = 1;
// The timer states are kept as text so they can pass through localVars and be restored with
// bool.Parse. Both timers and the button stay disabled until the insert finishes.
_timer2ok = __main_timer2.Enabled.ToString().ToLower(cul);
_timer3ok = __main_timer3.Enabled.ToString().ToLower(cul);
__main_timer2.Enabled = false;
__main_timer3.Enabled = false;
__main_btnmemorizar360.Enabled = false;
if (LCompareEqual(var__main_gpsexterno,"true")) { 
_latitude = __main_gps1.DecimalLatitude.ToString(cul);
_longitude = __main_gps1.DecimalLongitude.ToString(cul);
}else {
_latitude = __main_gpsdrv.Latitude.ToString(cul);
_longitude = __main_gpsdrv.Longitude.ToString(cul);
}
_heading = "360";
// Builds the timestamp from year, month, day, hour, minute and second, joined as year-month-day
// hour:minute:second, with each part except the year passed through __funciones_lpad.
_timestamp = System.DateTime.Now.Year.ToString(cul) + "-" + __funciones_lpad(System.DateTime.Now.Month.ToString(cul),"0","2") + "-" + __funciones_lpad(System.DateTime.Now.Day.ToString(cul),"0","2") + " " + __funciones_lpad(System.DateTime.Now.Hour.ToString(cul),"0","2") + ":" + __funciones_lpad(System.DateTime.Now.Minute.ToString(cul),"0","2") + ":" + __funciones_lpad(System.DateTime.Now.Second.ToString(cul),"0","2");
// The save sound plays only when nothing is already playing. It sets estoysonando and enables
// timer10.
if (LCompareEqual(var__main_estoysonando,"false")) { 
var__main_estoysonando = "true";
__main_timer10.Enabled = true;
__main_fmod1.Play(b4pdir + "\\guardar" + var__main_lang + ".wav");
}
if (LCompareEqual(var__main_datos_online,"true")) { 
__main_mnuenviarposicion(_latitude, _longitude, "360");
}
// A new command is created on each click. The parameter names p1-p5 and p7 must match the
// placeholders in CommandText.
if (htControls["__main_qryconfig"] != null) { 
CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);
}
__main_qryconfig = new B4PSQL.Command("", __main_dbconfig.Value);
htControls["__main_qryconfig"] = __main_qryconfig;
CEnhancedObject.htShemotAzamim[__main_qryconfig] = "__main_qryconfig";
__main_dbconfig.BeginTransaction();
__main_qryconfig.AddParameter("p1");
__main_qryconfig.AddParameter("p2");
__main_qryconfig.AddParameter("p3");
__main_qryconfig.AddParameter("p4");
__main_qryconfig.AddParameter("p5");
__main_qryconfig.AddParameter("p7");
__main_qryconfig.SetParameter("p1",_latitude);
__main_qryconfig.SetParameter("p2",_longitude);
__main_qryconfig.SetParameter("p3",_heading);
__main_qryconfig.SetParameter("p4","16");
__main_qryconfig.SetParameter("p5","");
__main_qryconfig.SetParameter("p7",_timestamp);
__main_qryconfig.CommandText = "INSERT INTO DATOS_USUARIO ( LATITUD, LONGITUD, RUMBO, TIPO, CARRETERA, FECHA) VALUES ";
__main_qryconfig.CommandText = __main_qryconfig.CommandText + "( @p1, @p2, @p3, @p4, @p5, @p7)";
__main_qryconfig.ExecuteNonQuery();
__main_dbconfig.EndTransaction();
__main_timer2.Enabled = bool.Parse(_timer2ok);
__main_timer3.Enabled = bool.Parse(_timer3ok);
__main_btnmemorizar360.Enabled = true;
return "";
} catch (System.Exception e) {
if (errorLabel > 0) {
lastError = e;
err__main_btnmemorizar360_click = errorLabel;
localVars = new string[] { _timer3ok, _longitude, _timestamp, _timer2ok, _heading, _latitude };
return __main_btnmemorizar360_click();
}
ShowError(e, "__main_btnmemorizar360_click");
return "";
}
}
/// <summary>
/// Takes the last n characters. For "abcdef" with n "2" the start is 4 and the length 2, giving
/// "ef". An empty n is treated as 0, which gives an empty result.
/// </summary>
private string __funciones_right(string _str,string _n)
{
try {
return this.Other.SubString(_str, (int)(_str.Length - (_n == "" ? 0d : double.Parse(_n, cul))), (int)(_n == "" ? 0d : double.Parse(_n, cul)));
} 
catch (System.Exception e) {
ShowError(e, "__funciones_right");
return "";
}
}
private string __main_phone1_talkingend()
{
try {
// Puts back the online-data flag from var__main_old_datos_online.
var__main_datos_online = var__main_old_datos_online;
return "";
} 
catch (System.Exception e) {
ShowError(e, "__main_phone1_talkingend");
return "";
}
}
/// <summary>
/// Deletes one non-"3" row, accepts the change and restarts the scan from the first row, because
/// each deletion shifts the DefaultView indices. _i stays "1" only after a full pass deletes
/// nothing, which ends the loop.
/// </summary>
private string __funciones_borrartablatemp()
{
string _i = "";
try {
_i = "0";
if (__main_temp.dataTable.DefaultView.Count > 0) { 
while (LCompareEqual(_i,"0")) {
_i = "1";
for (int _i2 = 0; _i2 <= __main_temp.dataTable.DefaultView.Count - 1; _i2++) {
if ((string)__main_temp.GetCell("X", _i2, true) != "3") { 
__main_temp.dataTable.DefaultView[_i2].Delete();
__main_temp.dataTable.AcceptChanges();
_i = "0";
break;
}
}
}
}
return "";
} 
catch (System.Exception e) {
ShowError(e, "__funciones_borrartablatemp");
return "";
}
}
private string __main_txtdurumbo_lostfocus()
{
try {
((System.Windows.Forms.Control)__main_txtdurumbo).Text = ((System.Windows.Forms.Control)__main_txtdurumbo).Text.Replace(",",".");
if (this.Other.IsNumber(((System.Windows.Forms.Control)__main_txtdurumbo).Text) == "false" || double.Parse(((System.Windows.Forms.Control)__main_txtdurumbo).Text, cul) > 360 || double.Parse(((System.Windows.Forms.Control)__main_txtdurumbo).Text, cul) < 0) { 
System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang,"10"), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
((System.Windows.Forms.Control)__main_txtdurumbo).Focus();
}
return "";
} 
catch (System.Exception e) {
ShowError(e, "__main_txtdurumbo_lostfocus");
return "";
}
}
}
}
