/*
 * Methods of the partial b4p class that drive a GPS alert screen. One purges type-16 rows from the
 * RADARES table using SQLite date syntax, and two small handlers open or close other forms.
 * Another formats an hours/minutes pair, and a timer tick compares the current position with a
 * target point taken from row var__main_tempi of __main_temp. The tick keeps string flags across
 * calls (var__main_estoysonando, var__main_hekkusvar, var__main_sueno100, var__main_acttramo) to
 * remember which looping sound is playing and which prompt was already given, so each tick reacts
 * to the state the previous one left. Every method catches its own exceptions and returns an empty
 * string.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using Telnorel.EnhancedControls;

namespace Telnorel {
	public partial class b4p {
		/// <summary>
		/// The command is recreated on each call, and the old object is first removed from
		/// CEnhancedObject.htShemotAzamim so the name table holds only the current command.
		/// </summary>
		private string __main_depurar_avisos(){try {System.Windows.Forms.Cursor.Current = bool.Parse("true".ToLower(cul))?System.Windows.Forms.Cursors.WaitCursor:System.Windows.Forms.Cursors.Default;
if (htControls["__main_qrysystem"] != null) {CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qrysystem"]);}
__main_qrysystem = new B4PSQL.Command("",__main_dbsystem.Value);
htControls["__main_qrysystem"] = __main_qrysystem;
CEnhancedObject.htShemotAzamim[__main_qrysystem] = "__main_qrysystem";
// A purge interval of "1000" means delete every type-16 row. Any other value is taken as an hours
// count: for example "24" binds @depurar to "-24 HOURS", so DATETIME('now', '-24 HOURS') removes
// rows dated one day ago or earlier.
if (!LCompareEqual(var__main_depurar_cada,"1000")) {__main_qrysystem.CommandText = "DELETE FROM RADARES WHERE TIPO=16 AND FECHA<= DATETIME('now', @depurar)";
__main_qrysystem.AddParameter("depurar");
__main_qrysystem.SetParameter("depurar", "-" + var__main_depurar_cada + " HOURS");
} else {__main_qrysystem.CommandText = "DELETE FROM RADARES WHERE TIPO=16";
}
// The delete runs inside a transaction, and the catch block also calls EndTransaction so the
// transaction is closed on both paths.
__main_dbsystem.BeginTransaction();
__main_qrysystem.ExecuteNonQuery();
__main_dbsystem.EndTransaction();
System.Windows.Forms.Cursor.Current = bool.Parse("false".ToLower(cul))?System.Windows.Forms.Cursors.WaitCursor:System.Windows.Forms.Cursors.Default;
return "";} catch (Exception __ex__ ){__main_dbsystem.EndTransaction();ShowError(__ex__,"__main_depurar_avisos");return "";}}
		/// <summary>
		/// Closes the __main_fvolumen form and reports any error through ShowError.
		/// </summary>
		private string __main_imagebutton1_click(){try {__main_fvolumen.close();
return "";} catch (Exception __ex__ ){ShowError(__ex__,"__main_imagebutton1_click");return "";}}
		private string __funcionesgps_disp(string var__funcionesgps_hours, string var__funcionesgps_minutes){string localvar__funcionesgps_hours;string localvar__funcionesgps_minutes;string localvar__funcionesgps_ch;try {localvar__funcionesgps_hours = "";
localvar__funcionesgps_minutes = "";
localvar__funcionesgps_ch = "";
// Each part is parsed as a double, truncated to int and padded to two digits, so ("7", "5") gives
// "07:05" and ("12.9", "") gives "12:00". A non-numeric part throws, and the method returns ""
// after ShowError.
localvar__funcionesgps_hours = ((int)((var__funcionesgps_hours=="")?0:double.Parse(var__funcionesgps_hours,cul))).ToString("D2".ToLower(cul),cul) + ":" + ((int)((var__funcionesgps_minutes=="")?0:double.Parse(var__funcionesgps_minutes,cul))).ToString("D2".ToLower(cul),cul);
return localvar__funcionesgps_hours;} catch (Exception __ex__ ){ShowError(__ex__,"__funcionesgps_disp");return "";}}
		/// <summary>
		/// Shows the __main_fregistro form and reports any error through ShowError.
		/// </summary>
		private string __main_registrar_click(){try {__main_fregistro.show();
return "";} catch (Exception __ex__ ){ShowError(__ex__,"__main_registrar_click");return "";}}
		/// <summary>
		/// Runs on each timer tick and does five things. It recomputes the distance to the target
		/// and marks the speed and distance labels when the speed exceeds the limit in
		/// __main_imglimitegps. It starts or stops looping alarm sounds, plays a one-off voice
		/// prompt in the 130–150 window, and acts on the target row once the distance starts to
		/// grow. The first block restores locals saved by the catch block.
		/// </summary>
		private string __main_timer3_tick(){string localvar__main_estoytocando="";string localvar__main_nombre="";string localvar__main_tipoaviso="";int errorLabel=0;try {if(err__main_timer3_tick>0){localvar__main_tipoaviso=localVars[2];localvar__main_nombre=localVars[1];localvar__main_estoytocando=localVars[0];if (err__main_timer3_tick==1) {err__main_timer3_tick=0;return "";}}
// DoEvents lets pending window messages run before the labels are read and rewritten.
System.Windows.Forms.Application.DoEvents();
// From here on, any exception is stored in lastError and ends in a silent return instead of a
// ShowError dialog.
errorLabel=1;
// The distance label still holds the previous tick's value. It is kept in localvar__main_nombre so
// the check near the end can tell whether the distance has grown.
localvar__main_nombre = __main_lbldistancia.Text;
// Uses __main_gps1 when var__main_gpsexterno is "true", otherwise __main_gpsdrv. The result is
// scaled by 1000 and rounded to a whole number (0.2456 becomes "246"), which is the scale of the
// 300 and 130–150 thresholds below.
if (LCompareEqual(var__main_gpsexterno,"true")) {__main_lbldistancia.Text = __main_calcular_distancia(__main_gps1.DecimalLatitude.ToString(cul),__main_gps1.DecimalLongitude.ToString(cul),var__main_templat1,var__main_templon1);
} else {__main_lbldistancia.Text = __main_calcular_distancia(__main_gpsdrv.Latitude.ToString(cul),__main_gpsdrv.Longitude.ToString(cul),var__main_templat1,var__main_templon1);
}__main_lbldistancia.Text = (double.Parse(__main_lbldistancia.Text,cul) * 1000).ToString("F0".ToLower(cul),cul);
// Nothing in this alarm block runs when the limit label is empty. Over the limit, both labels get
// SetFontStyle with its first flag true and turn red (ARGB -65536 is 0xFFFF0000).
if (__main_imglimitegps.Text != "") {if (double.Parse(__main_vel.Text,cul) > double.Parse(__main_imglimitegps.Text,cul)) {__main_formlib.SetFontStyle((System.Windows.Forms.Control)(CEnhancedObject.GetControlStringOrRef("main", "Vel")),bool.Parse("true".ToLower(cul)),bool.Parse("false".ToLower(cul)),bool.Parse("false".ToLower(cul)),bool.Parse("false".ToLower(cul)));__main_formlib.SetFontStyle((System.Windows.Forms.Control)(CEnhancedObject.GetControlStringOrRef("main", "LblDistancia")),bool.Parse("true".ToLower(cul)),bool.Parse("false".ToLower(cul)),bool.Parse("false".ToLower(cul)),bool.Parse("false".ToLower(cul)));
__main_vel.ForeColor = System.Drawing.Color.FromArgb(-65536);__main_lbldistancia.ForeColor = System.Drawing.Color.FromArgb(-65536);
// Beyond 300, a row whose Nivel is "3" or "4" starts the looping over-limit sound unless a sound
// is already flagged as playing. Setting var__main_hekkusvar to "1" records that
// __main_canalexceso is the looping channel.
if (double.Parse(__main_lbldistancia.Text,cul) > 300) {if ((string)(__main_temp.GetCell("Nivel",(int)((var__main_tempi=="")?0:double.Parse(var__main_tempi,cul)),true))==("3") || (string)(__main_temp.GetCell("Nivel",(int)((var__main_tempi=="")?0:double.Parse(var__main_tempi,cul)),true))==("4")) {if (LCompareEqual(var__main_estoysonando,"false")) {var__main_estoysonando = "true";
// The playSound result is turned into a string and back into an int to select the channel. Volume
// and pan come from string settings, where an empty setting means 0.
__main_sonidoexceso.volume((uint)((var__main_sonidovolex=="")?0:double.Parse(var__main_sonidovolex,cul)));__main_sonidoexceso.pan((uint)((var__main_sonidopanex=="")?0:double.Parse(var__main_sonidopanex,cul)));localvar__main_estoytocando = __main_speaker.playSound(__main_sonidoexceso.Value()).ToString(cul);__main_canalexceso.Value = __main_speaker.channel((int)((localvar__main_estoytocando=="")?0:double.Parse(localvar__main_estoytocando,cul)));
__main_canalexceso.LoopChannel = bool.Parse("true".ToLower(cul));
// Within 300 with Proxi "S", a running over-limit loop is stopped by clearing LoopChannel and
// reopening the speaker with the same settings. After that the proximity loop can start. hekkusvar
// becomes "2" even when that loop was already running, so a later stop targets __main_canalprox.
var__main_hekkusvar = "1";}}} else if (double.Parse(__main_lbldistancia.Text,cul) <= 300) {if ((string)(__main_temp.GetCell("Proxi",(int)((var__main_tempi=="")?0:double.Parse(var__main_tempi,cul)),true))==("S")) {if (LCompareEqual(var__main_hekkusvar,"1")) {__main_canalexceso.LoopChannel = bool.Parse("false".ToLower(cul));
__main_speaker.close();
__main_speaker.open(44100,16,bool.Parse("true".ToLower(cul)),0,16);var__main_estoysonando = "false";}if (LCompareEqual(var__main_estoysonando,"false")) {__main_sonidoalarmaprox.volume((uint)((var__main_sonidovolprox=="")?0:double.Parse(var__main_sonidovolprox,cul)));__main_sonidoalarmaprox.pan((uint)((var__main_sonidopanex=="")?0:double.Parse(var__main_sonidopanex,cul)));localvar__main_estoytocando = __main_speaker.playSound(__main_sonidoalarmaprox.Value()).ToString(cul);__main_canalprox.Value = __main_speaker.channel((int)((localvar__main_estoytocando=="")?0:double.Parse(localvar__main_estoytocando,cul)));
__main_canalprox.LoopChannel = bool.Parse("true".ToLower(cul));
// Without Proxi "S", a close row with Nivel "3" or "4" uses the same over-limit sound as the far
// case.
var__main_estoysonando = "true";}var__main_hekkusvar = "2";} else if ((string)(__main_temp.GetCell("Nivel",(int)((var__main_tempi=="")?0:double.Parse(var__main_tempi,cul)),true))==("3") || (string)(__main_temp.GetCell("Nivel",(int)((var__main_tempi=="")?0:double.Parse(var__main_tempi,cul)),true))==("4")) {if (LCompareEqual(var__main_estoysonando,"false")) {var__main_estoysonando = "true";
__main_sonidoexceso.volume((uint)((var__main_sonidovolex=="")?0:double.Parse(var__main_sonidovolex,cul)));__main_sonidoexceso.pan((uint)((var__main_sonidopanex=="")?0:double.Parse(var__main_sonidopanex,cul)));localvar__main_estoytocando = __main_speaker.playSound(__main_sonidoexceso.Value()).ToString(cul);__main_canalexceso.Value = __main_speaker.channel((int)((localvar__main_estoytocando=="")?0:double.Parse(localvar__main_estoytocando,cul)));
__main_canalexceso.LoopChannel = bool.Parse("true".ToLower(cul));
// At or under the limit, the labels lose the style flag. They turn black (-16777216) when
// var__main_dianoche is "1" and white (-1) otherwise.
var__main_hekkusvar = "1";}}}} else {__main_formlib.SetFontStyle((System.Windows.Forms.Control)(CEnhancedObject.GetControlStringOrRef("main", "Vel")),bool.Parse("false".ToLower(cul)),bool.Parse("false".ToLower(cul)),bool.Parse("false".ToLower(cul)),bool.Parse("false".ToLower(cul)));__main_formlib.SetFontStyle((System.Windows.Forms.Control)(CEnhancedObject.GetControlStringOrRef("main", "LblDistancia")),bool.Parse("false".ToLower(cul)),bool.Parse("false".ToLower(cul)),bool.Parse("false".ToLower(cul)),bool.Parse("false".ToLower(cul)));
if (LCompareEqual(var__main_dianoche,"1")) {__main_vel.ForeColor = System.Drawing.Color.FromArgb(-16777216);__main_lbldistancia.ForeColor = System.Drawing.Color.FromArgb(-16777216);} else {__main_vel.ForeColor = System.Drawing.Color.FromArgb(-1);__main_lbldistancia.ForeColor = System.Drawing.Color.FromArgb(-1);}
// Stops whichever loop hekkusvar names by reopening the speaker, then sets hekkusvar to "0". This
// is skipped when nothing is flagged as playing.
if (LCompareEqual(var__main_estoysonando,"true")) {var__main_estoysonando = "false";
if (LCompareEqual(var__main_hekkusvar,"2")) {__main_canalprox.LoopChannel = bool.Parse("false".ToLower(cul));
__main_speaker.close();
__main_speaker.open(44100,16,bool.Parse("true".ToLower(cul)),0,16);}if (LCompareEqual(var__main_hekkusvar,"1")) {__main_canalexceso.LoopChannel = bool.Parse("false".ToLower(cul));
__main_speaker.close();
__main_speaker.open(44100,16,bool.Parse("true".ToLower(cul)),0,16);}var__main_hekkusvar = "0";}}}
// For a Nivel "4" row, the voice prompt plays once per pass through 130–150. var__main_sueno100
// blocks repeats while the distance stays in range and is cleared on any tick outside it. The
// prompt also sets estoysonando, which keeps the looping alarms from starting until that flag is
// cleared.
if (double.Parse(__main_lbldistancia.Text,cul) >= 130 && double.Parse(__main_lbldistancia.Text,cul) <= 150 && (string)(__main_temp.GetCell("Nivel",(int)((var__main_tempi=="")?0:double.Parse(var__main_tempi,cul)),true))==("4")) {if (LCompareEqual(var__main_sueno100,"false")) {var__main_sueno100 = "true";
var__main_estoysonando = "true";
// The prompt file is b4pdir + "\100mts" + var__main_lang + ".wav". It is not looped, and
// __main_timer10 is enabled once it starts.
__main_sonidovoces.load(b4pdir + @"\100mts" + var__main_lang + ".wav");__main_sonidovoces.volume((uint)((var__main_sonidovolvoz=="")?0:double.Parse(var__main_sonidovolvoz,cul)));__main_sonidovoces.pan((uint)((var__main_sonidopanvoz=="")?0:double.Parse(var__main_sonidopanvoz,cul)));localvar__main_estoytocando = __main_speaker.playSound(__main_sonidovoces.Value()).ToString(cul);__main_canalvoces.Value = __main_speaker.channel((int)((localvar__main_estoytocando=="")?0:double.Parse(localvar__main_estoytocando,cul)));
__main_timer10.Enabled = bool.Parse("true".ToLower(cul));
}} else {
var__main_sueno100 = "false";}
// The row is acted on when the new distance exceeds the previous one, where an empty previous
// value counts as 0. Type "13" shows __main_ftcsingps with the row's Vel and Dst1. Type "3" shows
// __main_ftccgps with Vel and sets var__main_acttramo.
if (((localvar__main_nombre=="")?0:double.Parse(localvar__main_nombre,cul)) < double.Parse(__main_lbldistancia.Text,cul)) {if ((string)(__main_temp.GetCell("Tipo",(int)((var__main_tempi=="")?0:double.Parse(var__main_tempi,cul)),true))==("13")) {__main_desactivar_alarma_gps();
__main_imgbtntcsgpssignal.Text = (string)(__main_temp.GetCell("Vel",(int)((var__main_tempi=="")?0:double.Parse(var__main_tempi,cul)),true));
__main_lbltcsingpsdistancia.Text = (string)(__main_temp.GetCell("Dst1",(int)((var__main_tempi=="")?0:double.Parse(var__main_tempi,cul)),true));
// The Count check skips the delete on an empty view. AcceptChanges then removes the deleted row
// from the table before the form is shown.
if (__main_temp.dataTable.DefaultView.Count > 0) {__main_temp.dataTable.DefaultView[(int)(((var__main_tempi=="")?0:double.Parse(var__main_tempi,cul)))].Delete();
__main_temp.dataTable.AcceptChanges();}__main_ftcsingps.show();
} else if ((string)(__main_temp.GetCell("Tipo",(int)((var__main_tempi=="")?0:double.Parse(var__main_tempi,cul)),true))==("3")) {__main_desactivar_alarma_gps();
__main_imgbtntccgpsvmedia.Text = (string)(__main_temp.GetCell("Vel",(int)((var__main_tempi=="")?0:double.Parse(var__main_tempi,cul)),true));
var__main_acttramo = "true";
if (__main_temp.dataTable.DefaultView.Count > 0) {__main_temp.dataTable.DefaultView[(int)(((var__main_tempi=="")?0:double.Parse(var__main_tempi,cul)))].Delete();
__main_temp.dataTable.AcceptChanges();}__main_ftccgps.show();
} else if ((string)(__main_temp.GetCell("Tipo",(int)((var__main_tempi=="")?0:double.Parse(var__main_tempi,cul)),true))==("4")) {if (LCompareEqual(var__main_acttramo,"true")) {__main_ftccgps.close();
var__main_acttramo = "false";}if (__main_temp.dataTable.DefaultView.Count > 0) {__main_temp.dataTable.DefaultView[(int)(((var__main_tempi=="")?0:double.Parse(var__main_tempi,cul)))].Delete();
__main_temp.dataTable.AcceptChanges();}__main_desactivar_alarma_gps();
} else {
// Any other type drops the row and also stops a running loop, the same way as at or under the
// speed limit.
if (__main_temp.dataTable.DefaultView.Count > 0) {__main_temp.dataTable.DefaultView[(int)(((var__main_tempi=="")?0:double.Parse(var__main_tempi,cul)))].Delete();
__main_temp.dataTable.AcceptChanges();}
if (LCompareEqual(var__main_estoysonando,"true")) {var__main_estoysonando = "false";
if (LCompareEqual(var__main_hekkusvar,"2")) {__main_canalprox.LoopChannel = bool.Parse("false".ToLower(cul));
__main_speaker.close();
__main_speaker.open(44100,16,bool.Parse("true".ToLower(cul)),0,16);}if (LCompareEqual(var__main_hekkusvar,"1")) {__main_canalexceso.LoopChannel = bool.Parse("false".ToLower(cul));
__main_speaker.close();
__main_speaker.open(44100,16,bool.Parse("true".ToLower(cul)),0,16);}var__main_hekkusvar = "0";}__main_desactivar_alarma_gps();}}
// errorLabel is 1 only after the first block. In that case the three locals are saved to localVars
// and the method re-enters itself, and the err==1 check returns at once without repeating work.
// Earlier failures go to ShowError.
return "";} catch (Exception __ex__ ){if (errorLabel>0) {lastError=__ex__;err__main_timer3_tick=errorLabel;localVars=new string[]{localvar__main_estoytocando, localvar__main_nombre, localvar__main_tipoaviso};return __main_timer3_tick();}ShowError(__ex__,"__main_timer3_tick");return "";}}
	}
}
