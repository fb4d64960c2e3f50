/*
 * Handlers and helpers for the main form. They load configuration and control-type rows from the
 * config database into checkboxes and a shared array, save edits of a user data row back to
 * DATOS_USUARIO and the grid, send a position report over HTTP, and adjust timers and labels for a
 * no-GPS screen. Each database or HTTP helper object is recreated per call and re-registered under
 * a fixed name in htControls and CEnhancedObject.htShemotAzamim, with the old object's name
 * mapping removed first, so other code finds the current instance by name. Every method returns an
 * empty string and passes exceptions to ShowError, except the position sender, which calls itself
 * again through err__main_mnuenviarposicion1 and localVars to show a message. The save button
 * handler relies on __main_update_du reading the grid's current row before the selection moves.
 */
using System;
using System.Data;
using Telnorel.EnhancedControls;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;

namespace Telnorel
{
	public partial class b4p
	{
		private string __main_imgbuttonlimitador_click()
		{
			try {
				// Closing __main_flimitador is the whole action of this handler; an error from the
				// close reaches ShowError.
				__main_flimitador.close();
				return "";
			} catch (Exception __ex__) {
				ShowError(__ex__, "__main_imgbuttonlimitador_click");
				return "";
			}
		}
		
		private string __main_chkconfigrdcbtnver_click()
		{
			try {
				// Only opens the alarm viewer form; like the other handlers it returns an empty
				// string on both paths.
				__veralarmas_fveralarmas.show();
				return "";
			} catch (Exception __ex__) {
				ShowError(__ex__, "__main_chkconfigrdcbtnver_click");
				return "";
			}
		}
		
		/// <summary>
		/// Fills var__main_puntop with one row per TIPO_CONTROL record, in CODIGO order. Column 1
		/// holds a value, columns 2 and 3 copy the record's fourth and sixth fields, and column 0
		/// is "0" when column 1 is "0" and "1" otherwise.
		/// </summary>
		private string __main_inicializar_infopuntos()
		{
			try {
				string loc__main_valuetc = "";
				// The row counter is kept as a numeric string, parsed on every use and incremented
				// at the end of the loop; the array row index is its integer value.
				string loc__main_octo = "";
				// Drop the name mapping of any previous command before replacing it, then register
				// the new one under the same key; the same pattern repeats for every helper object
				// below and in the other methods.
				if (htControls["__main_qryconfig"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);
				}
				__main_qryconfig = new B4PSQL.Command("", __main_dbconfig.Value);
				htControls["__main_qryconfig"] = __main_qryconfig;
				CEnhancedObject.htShemotAzamim[__main_qryconfig] = "__main_qryconfig";
				__main_qryconfig.CommandText = "SELECT * FROM TIPO_CONTROL ORDER BY CODIGO";
				if (htControls["__main_dsconfig"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_dsconfig"]);
				}
				__main_dsconfig = new B4PSQL.DataReader();
				htControls["__main_dsconfig"] = __main_dsconfig;
				CEnhancedObject.htShemotAzamim[__main_dsconfig] = "__main_dsconfig";
				// Rows are then fetched one at a time by ReadNextRow in the loop.
				__main_dsconfig.Value = __main_qryconfig.ExecuteReader();
				loc__main_octo = "0";
				// ReadNextRow's result is compared as lower-case text with "true", so the loop
				// ends at the first call that reports no row. With more records than
				// var__main_puntop has rows, the index throws and ShowError handles it.
				while (__main_dsconfig.ReadNextRow().ToString(cul).ToLower(cul) == "True".ToString().ToLower(cul)) {
					// When var__main_reguser is "true" the value comes from the record's third
					// field; otherwise the first row gets "350" and every later row gets "0".
					if (LCompareEqual(var__main_reguser, "true")) {
						((string[,])var__main_puntop)[(int)(double.Parse(loc__main_octo, cul)), 1] = __main_dsconfig.GetValue(2).ToString();
					}
					else {
						if (LCompareEqual(loc__main_octo, "0")) {
							((string[,])var__main_puntop)[(int)(double.Parse(loc__main_octo, cul)), 1] = "350";
						}
						else {
							((string[,])var__main_puntop)[(int)(double.Parse(loc__main_octo, cul)), 1] = "0";
						}
					}
					((string[,])var__main_puntop)[(int)(double.Parse(loc__main_octo, cul)), 2] = __main_dsconfig.GetValue(3).ToString();
					((string[,])var__main_puntop)[(int)(double.Parse(loc__main_octo, cul)), 3] = __main_dsconfig.GetValue(5).ToString();
					// Column 0 is derived from column 1. For example, with reguser not "true", row
					// 0 has "350" and so flag "1", while row 1 has "0" and so flag "0". A null
					// value is treated as empty, which does not match "0" and gives flag "1".
					loc__main_valuetc = ((string[,])var__main_puntop)[(int)(double.Parse(loc__main_octo, cul)), 1];
					if (LCompareEqual(loc__main_valuetc == null ? "" : loc__main_valuetc, "0")) {
						((string[,])var__main_puntop)[(int)(double.Parse(loc__main_octo, cul)), 0] = "0";
					}
					else {
						((string[,])var__main_puntop)[(int)(double.Parse(loc__main_octo, cul)), 0] = "1";
					}
					loc__main_octo = ((double.Parse(loc__main_octo, cul)) + 1).ToString(cul);
				}
				__main_dsconfig.Close();
				return "";
			} catch (Exception __ex__) {
				ShowError(__ex__, "__main_inicializar_infopuntos");
				return "";
			}
		}
		
		private string __main_mnudesonline_click()
		{
			try {
				// Delegates entirely to __datosonline_descargarinfo.
				__datosonline_descargarinfo();
				return "";
			} catch (Exception __ex__) {
				ShowError(__ex__, "__main_mnudesonline_click");
				return "";
			}
		}
		
		/// <summary>
		/// Sends a position report as an HTTP GET to insertdata1.php under var__main_vhttp,
		/// identifying the device by adapter data or by the hardware ID. The
		/// err__main_mnuenviarposicion1 and localVars pair lets the catch block call this method
		/// again, and that second call only shows a message and returns.
		/// </summary>
		private string __main_mnuenviarposicion1(string var__main_locallat, string var__main_locallon, string var__main_localrumbo, string var__main_localtipo, string var__main_locallimite)
		{
			string loc__main_ch = "";
			string loc__main_nipo = "";
			string loc__main_respuesta = "";
			string loc__main_deviceid = "";
			int resumePoint = 0;
			try {
				// Re-entry after a failure restores the locals from localVars, in the order the
				// catch block stored them: ch, nipo, respuesta, deviceid.
				if (err__main_mnuenviarposicion1 > 0) {
					loc__main_deviceid = localVars[3];
					loc__main_respuesta = localVars[2];
					loc__main_nipo = localVars[1];
					loc__main_ch = localVars[0];
					// Resume point 1 means the send failed after the wait cursor was set. Clear
					// the flag, restore the default cursor and show the text that __main_msg_box
					// returns for key "45" in var__main_lang instead of the exception.
					if (err__main_mnuenviarposicion1 == 1) {
						err__main_mnuenviarposicion1 = 0;
						Cursor.Current = false ? Cursors.WaitCursor : Cursors.Default;
						((int)MessageBox.Show(__main_msg_box(var__main_lang, "45"), "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
						return "";
					}
				}
				// The wait cursor stays on until the normal end or the message branch above resets
				// it. resumePoint becomes 1 only after this line, so failures before it go
				// straight to ShowError.
				Cursor.Current = true ? Cursors.WaitCursor : Cursors.Default;
				resumePoint = 1;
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
				loc__main_nipo = __main_infoadaptors.AdaptorCount().ToString(cul);
				if (LCompareEqual(loc__main_nipo, "0")) {
					loc__main_deviceid = __main_hardware.GetDeviceID();
					loc__main_ch = "0.0.0.0";
				}
				else {
					// Otherwise the first adapter's info buffer is used. The byte at offset 400
					// gives how many bytes, starting at offset 404, are turned into the hex device
					// ID, and the text read from offset 432 becomes the IP field.
					var__main_infobuf = __main_infoadaptors.AdaptorAt(0);
					loc__main_deviceid = __main_convbyteconverter.HexFromBytes((byte[])var__main_infobuf, 404, (int)(double)((byte[])var__main_infobuf)[400]);
					loc__main_ch = __main_convbyteconverter.StringFromChars((byte[])var__main_infobuf, 432);
				}
				// cPPC is matched to "true" case-insensitively; both branches build the same
				// request URL.
				if (cPPC.ToLower(cul) == "true") {
					if (htControls["__main_httprequest"] != null) {
						CEnhancedObject.htShemotAzamim.Remove(htControls["__main_httprequest"]);
					}
					// The query carries device ID, latitude, longitude, heading, IP, local time,
					// type and limit. Month, day, hour, minute and second are not zero-padded, so
					// single-digit values appear as one digit.
					__main_httprequest = new HTTP.WebRequest(var__main_vhttp + "insertdata1.php?id=" + loc__main_deviceid + "&lat=" + var__main_locallat + "&lon=" + var__main_locallon + "&rbo=" + var__main_localrumbo + "&ip=" + loc__main_ch + "&fecha=" + System.DateTime.Now.Year.ToString(cul) + "-" + System.DateTime.Now.Month.ToString(cul) + "-" + System.DateTime.Now.Day.ToString(cul) + " " + System.DateTime.Now.Hour.ToString(cul) + ":" + System.DateTime.Now.Minute.ToString(cul) + ":" + System.DateTime.Now.Second.ToString(cul) + "&tipo=" + var__main_localtipo + "&limite=" + var__main_locallimite);
					htControls["__main_httprequest"] = __main_httprequest;
					CEnhancedObject.htShemotAzamim[__main_httprequest] = "__main_httprequest";
				}
				else {
					if (htControls["__main_httprequest"] != null) {
						CEnhancedObject.htShemotAzamim.Remove(htControls["__main_httprequest"]);
					}
					__main_httprequest = new HTTP.WebRequest(var__main_vhttp + "insertdata1.php?id=" + loc__main_deviceid + "&lat=" + var__main_locallat + "&lon=" + var__main_locallon + "&rbo=" + var__main_localrumbo + "&ip=" + loc__main_ch + "&fecha=" + System.DateTime.Now.Year.ToString(cul) + "-" + System.DateTime.Now.Month.ToString(cul) + "-" + System.DateTime.Now.Day.ToString(cul) + " " + System.DateTime.Now.Hour.ToString(cul) + ":" + System.DateTime.Now.Minute.ToString(cul) + ":" + System.DateTime.Now.Second.ToString(cul) + "&tipo=" + var__main_localtipo + "&limite=" + var__main_locallimite);
					htControls["__main_httprequest"] = __main_httprequest;
					CEnhancedObject.htShemotAzamim[__main_httprequest] = "__main_httprequest";
				}
				__main_httprequest.Method = "GET";
				__main_httprequest.TimeOut = 30000;
				if (htControls["__main_httpresponse"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_httpresponse"]);
				}
				__main_httpresponse = new HTTP.WebResponse();
				htControls["__main_httpresponse"] = __main_httpresponse;
				CEnhancedObject.htShemotAzamim[__main_httpresponse] = "__main_httpresponse";
				// The whole body is read as a string before the response is closed; any failure
				// from here on takes the retry path in the catch block.
				__main_httpresponse.Value = __main_httprequest.GetResponse();
				loc__main_respuesta = __main_httpresponse.GetString();
				__main_httpresponse.Close();
				// A reply that does not contain the case-sensitive text "Ok" anywhere is shown to
				// the user unchanged. IndexOf's result is compared as text with "-1".
				if (loc__main_respuesta.IndexOf("Ok", 0).ToString(cul) == (-1d).ToString(cul)) {
					((int)MessageBox.Show(loc__main_respuesta, "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
				}
				Cursor.Current = false ? Cursors.WaitCursor : Cursors.Default;
				return "";
			} catch (Exception __ex__) {
				// The response is closed on the failure path as well, if one was created.
				if (__main_httpresponse != null) __main_httpresponse.Close();
				// A failure after the wait cursor was set is stored in lastError, the locals are
				// saved and the method is called once more with the same arguments. That call
				// takes the early branch at the top and returns after showing its message.
				if (resumePoint > 0) {
					lastError = __ex__;
					err__main_mnuenviarposicion1 = resumePoint;
					localVars = new string[] {loc__main_ch, loc__main_nipo, loc__main_respuesta, loc__main_deviceid};
					return __main_mnuenviarposicion1(var__main_locallat, var__main_locallon, var__main_localrumbo, var__main_localtipo, var__main_locallimite);
				}
				ShowError(__ex__, "__main_mnuenviarposicion1");
				return "";
			}
		}
		
		private string __main_fnmea_close()
		{
			try {
				// var__main_monitornmea is forced to "false" before the connect handler runs, so
				// the handler sees monitoring off. It is set again afterwards, so the flag ends as
				// "false" whatever that handler set.
				var__main_monitornmea = "false";
				__main_btnnmeaconectar_click();
				var__main_monitornmea = "false";
				return "";
			} catch (Exception __ex__) {
				ShowError(__ex__, "__main_fnmea_close");
				return "";
			}
		}
		
		private string __main_imagebutton36_click()
		{
			try {
				// There is nothing to save or show when the grid view has no rows; the count is
				// compared as text with "0".
				if (__main_tabledu.dataTable.DefaultView.Count.ToString(cul) == 0.ToString(cul)) {
					return "";
				}
				// Save first: __main_update_du writes to the row at the grid's current cell, so
				// the selection must not move before this call.
				__main_update_du();
				// Then select the last row of the view in the LATITUD column, and load that row
				// into the edit fields by its row number.
				__main_tabledu.CurrentCell = new DataGridCell(__main_tabledu.dataTable.DefaultView.Count - 1, __main_tabledu.dataTable.Columns["LATITUD"].Ordinal);
				__main_ver_registro_du(__main_tabledu.CurrentCell.RowNumber.ToString(cul));
				return "";
			} catch (Exception __ex__) {
				ShowError(__ex__, "__main_imagebutton36_click");
				return "";
			}
		}
		
		private string __main_ftcsingps_show()
		{
			try {
				// Timers 1 to 3 stop while this screen is shown, and timer 4 starts only after the
				// label has been filled.
				__main_timer1.Enabled = bool.Parse("False".ToLower(cul));
				__main_timer2.Enabled = bool.Parse("False".ToLower(cul));
				__main_timer3.Enabled = bool.Parse("False".ToLower(cul));
				__main_formlib.TextAlignment((Control)CEnhancedObject.GetControlStringOrRef("main", "LblTCSGpsHoraEntrada"), __main_formlib.alRight);
				// -65536 is ARGB 0xFFFF0000, opaque red.
				__main_lbltcsgpshoraentrada.ForeColor = Color.FromArgb(-65536);
				// Computes floor(((d + d*10/100) / 1000) / s * 3600), with d from the distance
				// label and s from the signal button text. For d = 5000 and s = 60: 5500 / 1000 =
				// 5.5, and 5.5 / 60 * 3600 = 330. Non-numeric text throws and goes to ShowError;
				// an s of zero gives a non-finite result rather than an exception.
				__main_lbltcsgpshoraentrada.Text = System.Math.Floor((((double.Parse(__main_lbltcsingpsdistancia.Text, cul)) + (double.Parse(__main_lbltcsingpsdistancia.Text, cul)) * 10 / 100) / 1000) / (double.Parse(__main_imgbtntcsgpssignal.Text, cul)) * 3600).ToString(cul);
				__main_timer4.Enabled = bool.Parse("True".ToLower(cul));
				return "";
			} catch (Exception __ex__) {
				ShowError(__ex__, "__main_ftcsingps_show");
				return "";
			}
		}
		
		/// <summary>
		/// Loads the X='A' row of table A into the RDA form: fields 0, 2, 3, 11, 12 and 13 drive
		/// six checkboxes, field 9 the numeric control and field 8 the combo text.
		/// </summary>
		private string __main_fconfigrda_show()
		{
			try {
				__main_imgconfigrdaguardar.MyBitmap = Other.GetBitmapFromString(b4pdir + "\\a_menusalir1.png");
				if (htControls["__main_qryconfig"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);
				}
				__main_qryconfig = new B4PSQL.Command("", __main_dbconfig.Value);
				htControls["__main_qryconfig"] = __main_qryconfig;
				CEnhancedObject.htShemotAzamim[__main_qryconfig] = "__main_qryconfig";
				__main_qryconfig.CommandText = "SELECT * FROM A WHERE X='A'";
				if (htControls["__main_dsconfig"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_dsconfig"]);
				}
				__main_dsconfig = new B4PSQL.DataReader();
				htControls["__main_dsconfig"] = __main_dsconfig;
				CEnhancedObject.htShemotAzamim[__main_dsconfig] = "__main_dsconfig";
				__main_dsconfig.Value = __main_qryconfig.ExecuteReader();
				// A checkbox is ticked only when its field is exactly "S"; any other text,
				// including empty, unticks it.
				if (__main_dsconfig.GetValue(0).ToString() == "S") {
					__main_chkconfigrdaku.Checked = bool.Parse("True".ToLower(cul));
				}
				else {
					__main_chkconfigrdaku.Checked = bool.Parse("False".ToLower(cul));
				}
				if (__main_dsconfig.GetValue(2).ToString() == "S") {
					__main_chkconfigrdak.Checked = bool.Parse("True".ToLower(cul));
				}
				else {
					__main_chkconfigrdak.Checked = bool.Parse("False".ToLower(cul));
				}
				if (__main_dsconfig.GetValue(3).ToString() == "S") {
					__main_chkconfigrdaka.Checked = bool.Parse("True".ToLower(cul));
				}
				else {
					__main_chkconfigrdaka.Checked = bool.Parse("False".ToLower(cul));
				}
				if (__main_dsconfig.GetValue(11).ToString() == "S") {
					__main_chkconfigrdalog.Checked = bool.Parse("True".ToLower(cul));
				}
				else {
					__main_chkconfigrdalog.Checked = bool.Parse("False".ToLower(cul));
				}
				if (__main_dsconfig.GetValue(12).ToString() == "S") {
					__main_chkconfigrdainird.Checked = bool.Parse("True".ToLower(cul));
				}
				else {
					__main_chkconfigrdainird.Checked = bool.Parse("False".ToLower(cul));
				}
				if (__main_dsconfig.GetValue(13).ToString() == "S") {
					__main_chkconfigrdasingps.Checked = bool.Parse("True".ToLower(cul));
				}
				else {
					__main_chkconfigrdasingps.Checked = bool.Parse("False".ToLower(cul));
				}
				// Field 9 is parsed as a double using cul and truncated toward zero, so for
				// example 12.7 becomes 12.
				__main_numcfgrda.Value = (int)double.Parse(__main_dsconfig.GetValue(9).ToString(), cul);
				__main_configrdacombo.Text = __main_dsconfig.GetValue(8).ToString();
				__main_dsconfig.Close();
				return "";
			} catch (Exception __ex__) {
				ShowError(__ex__, "__main_fconfigrda_show");
				return "";
			}
		}
		
		/// <summary>
		/// Writes the edit fields back to the DATOS_USUARIO record matched by the current grid
		/// row's latitude and longitude. It then copies the same values into that grid row, so the
		/// grid matches the table without a reload.
		/// </summary>
		private string __main_update_du()
		{
			try {
				if (htControls["__main_qryconfig"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);
				}
				__main_qryconfig = new B4PSQL.Command("", __main_dbconfig.Value);
				htControls["__main_qryconfig"] = __main_qryconfig;
				CEnhancedObject.htShemotAzamim[__main_qryconfig] = "__main_qryconfig";
				// All eleven parameters are declared before the transaction begins; their values
				// are set afterwards and referenced as @name in the SQL built below.
				__main_qryconfig.AddParameter("LAT");
				__main_qryconfig.AddParameter("LON");
				__main_qryconfig.AddParameter("RUMBO");
				__main_qryconfig.AddParameter("ROAD");
				__main_qryconfig.AddParameter("PK");
				__main_qryconfig.AddParameter("COM");
				__main_qryconfig.AddParameter("FECHA");
				__main_qryconfig.AddParameter("TIPO");
				__main_qryconfig.AddParameter("LAT1");
				__main_qryconfig.AddParameter("LON1");
				__main_qryconfig.AddParameter("LIM");
				__main_dbconfig.BeginTransaction();
				__main_qryconfig.SetParameter("LAT", __main_txtdulat.Text);
				__main_qryconfig.SetParameter("LON", __main_txtdulong.Text);
				__main_qryconfig.SetParameter("RUMBO", __main_txtdurumbo.Text);
				__main_qryconfig.SetParameter("ROAD", __main_txtducarretera.Text);
				__main_qryconfig.SetParameter("PK", __main_txtdupk.Text);
				// The comment is passed through Other.SubString with start 0 and length 100 before
				// it is stored.
				__main_qryconfig.SetParameter("COM", Other.SubString(__main_txtducomentario.Text, 0, 100));
				__main_qryconfig.SetParameter("FECHA", __main_txtdufecha.Text);
				// Type and limit store the trimmed first three characters of the selected list
				// item, not the whole item text.
				__main_qryconfig.SetParameter("TIPO", __funciones_trim(Other.SubString(__main_combodutipo.Items[__main_combodutipo.SelectedIndex].ToString(), 0, 3)));
				// LAT1 and LON1 hold the row's current grid values, read before the grid is
				// updated, and select the record in the WHERE clause; every record with that same
				// pair is updated.
				__main_qryconfig.SetParameter("LAT1", (string)(__main_tabledu.GetCell("LATITUD", __main_tabledu.CurrentCell.RowNumber, true)));
				__main_qryconfig.SetParameter("LON1", (string)(__main_tabledu.GetCell("LONGITUD", __main_tabledu.CurrentCell.RowNumber, true)));
				// With no limit selected (index -1), store "0" and select the first item, so
				// SelectedIndex is valid when the grid cell is set below.
				if (__main_txtdulim.SelectedIndex.ToString(cul) == (-1d).ToString(cul)) {
					__main_qryconfig.SetParameter("LIM", "0");
					__main_txtdulim.SelectedIndex = 0;
				}
				else {
					__main_qryconfig.SetParameter("LIM", __funciones_trim(Other.SubString(__main_txtdulim.Items[__main_txtdulim.SelectedIndex].ToString(), 0, 3)));
				}
				__main_qryconfig.CommandText = "UPDATE DATOS_USUARIO";
				__main_qryconfig.CommandText = __main_qryconfig.CommandText + " SET LATITUD =@LAT";
				__main_qryconfig.CommandText = __main_qryconfig.CommandText + " , LONGITUD =@LON";
				__main_qryconfig.CommandText = __main_qryconfig.CommandText + " , RUMBO = @RUMBO";
				__main_qryconfig.CommandText = __main_qryconfig.CommandText + " , CARRETERA =@ROAD";
				__main_qryconfig.CommandText = __main_qryconfig.CommandText + " , PK =@PK";
				__main_qryconfig.CommandText = __main_qryconfig.CommandText + " , COMENTARIO =@COM";
				__main_qryconfig.CommandText = __main_qryconfig.CommandText + " , FECHA =@FECHA";
				__main_qryconfig.CommandText = __main_qryconfig.CommandText + " , TIPO =@TIPO";
				__main_qryconfig.CommandText = __main_qryconfig.CommandText + " , LIMITE =@LIM";
				__main_qryconfig.CommandText = __main_qryconfig.CommandText + " WHERE LATITUD =@LAT1";
				__main_qryconfig.CommandText = __main_qryconfig.CommandText + " AND LONGITUD =@LON1";
				__main_qryconfig.ExecuteNonQuery();
				__main_dbconfig.EndTransaction();
				// The grid is updated only after the database write returns; an exception above
				// leaves the grid unchanged.
				__main_tabledu.SetCell("LATITUD", __main_tabledu.CurrentCell.RowNumber, __main_txtdulat.Text);
				__main_tabledu.SetCell("LONGITUD", __main_tabledu.CurrentCell.RowNumber, __main_txtdulong.Text);
				__main_tabledu.SetCell("RUMBO", __main_tabledu.CurrentCell.RowNumber, __main_txtdurumbo.Text);
				__main_tabledu.SetCell("CARRETERA", __main_tabledu.CurrentCell.RowNumber, __main_txtducarretera.Text);
				__main_tabledu.SetCell("PK", __main_tabledu.CurrentCell.RowNumber, __main_txtdupk.Text);
				__main_tabledu.SetCell("COMENTARIO", __main_tabledu.CurrentCell.RowNumber, __main_txtducomentario.Text);
				__main_tabledu.SetCell("FECHA", __main_tabledu.CurrentCell.RowNumber, __main_txtdufecha.Text);
				__main_tabledu.SetCell("TIPO", __main_tabledu.CurrentCell.RowNumber, __funciones_trim(Other.SubString(__main_combodutipo.Items[__main_combodutipo.SelectedIndex].ToString(), 0, 3)));
				__main_tabledu.SetCell("LIMITE", __main_tabledu.CurrentCell.RowNumber, __funciones_trim(Other.SubString(__main_txtdulim.Items[__main_txtdulim.SelectedIndex].ToString(), 0, 3)));
				return "";
			} catch (Exception __ex__) {
				// The transaction is ended on the failure path as well, before the error is shown.
				__main_dbconfig.EndTransaction();
				ShowError(__ex__, "__main_update_du");
				return "";
			}
		}
		
		/// <summary>
		/// Works like __main_fconfigrda_show, but for the X='B' row of table A. Fields 1 to 7 and
		/// 11 to 13 map to ten checkboxes of the RDB form, field 9 to __main_numcfgrdb and field 8
		/// to its combo text.
		/// </summary>
		private string __main_fconfigrdb_show()
		{
			try {
				// Both configuration screens set their save image from a_menusalir1.png in b4pdir.
				__main_imgconfigrdbguardar.MyBitmap = Other.GetBitmapFromString(b4pdir + "\\a_menusalir1.png");
				if (htControls["__main_qryconfig"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);
				}
				__main_qryconfig = new B4PSQL.Command("", __main_dbconfig.Value);
				htControls["__main_qryconfig"] = __main_qryconfig;
				CEnhancedObject.htShemotAzamim[__main_qryconfig] = "__main_qryconfig";
				__main_qryconfig.CommandText = "SELECT * FROM A WHERE X='B'";
				if (htControls["__main_dsconfig"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_dsconfig"]);
				}
				__main_dsconfig = new B4PSQL.DataReader();
				htControls["__main_dsconfig"] = __main_dsconfig;
				CEnhancedObject.htShemotAzamim[__main_dsconfig] = "__main_dsconfig";
				__main_dsconfig.Value = __main_qryconfig.ExecuteReader();
				if (__main_dsconfig.GetValue(1).ToString() == "S") {
					__main_chkconfigrdbcx.Checked = bool.Parse("True".ToLower(cul));
				}
				else {
					__main_chkconfigrdbcx.Checked = bool.Parse("False".ToLower(cul));
				}
				if (__main_dsconfig.GetValue(2).ToString() == "S") {
					__main_chkconfigrdbk.Checked = bool.Parse("True".ToLower(cul));
				}
				else {
					__main_chkconfigrdbk.Checked = bool.Parse("False".ToLower(cul));
				}
				if (__main_dsconfig.GetValue(3).ToString() == "S") {
					__main_chkconfigrdbka.Checked = bool.Parse("True".ToLower(cul));
				}
				else {
					__main_chkconfigrdbka.Checked = bool.Parse("False".ToLower(cul));
				}
				if (__main_dsconfig.GetValue(4).ToString() == "S") {
					__main_chkconfigrdbka1.Checked = bool.Parse("True".ToLower(cul));
				}
				else {
					__main_chkconfigrdbka1.Checked = bool.Parse("False".ToLower(cul));
				}
				if (__main_dsconfig.GetValue(5).ToString() == "S") {
					__main_chkconfigrdbka2.Checked = bool.Parse("True".ToLower(cul));
				}
				else {
					__main_chkconfigrdbka2.Checked = bool.Parse("False".ToLower(cul));
				}
				if (__main_dsconfig.GetValue(6).ToString() == "S") {
					__main_chkconfigrdbka3.Checked = bool.Parse("True".ToLower(cul));
				}
				else {
					__main_chkconfigrdbka3.Checked = bool.Parse("False".ToLower(cul));
				}
				if (__main_dsconfig.GetValue(7).ToString() == "S") {
					__main_chkconfigrdbka4.Checked = bool.Parse("True".ToLower(cul));
				}
				else {
					__main_chkconfigrdbka4.Checked = bool.Parse("False".ToLower(cul));
				}
				if (__main_dsconfig.GetValue(11).ToString() == "S") {
					__main_chkconfigrdblog.Checked = bool.Parse("True".ToLower(cul));
				}
				else {
					__main_chkconfigrdblog.Checked = bool.Parse("False".ToLower(cul));
				}
				if (__main_dsconfig.GetValue(12).ToString() == "S") {
					__main_chkconfigrdbinird.Checked = bool.Parse("True".ToLower(cul));
				}
				else {
					__main_chkconfigrdbinird.Checked = bool.Parse("False".ToLower(cul));
				}
				if (__main_dsconfig.GetValue(13).ToString() == "S") {
					__main_chkconfigrdbsingps.Checked = bool.Parse("True".ToLower(cul));
				}
				else {
					__main_chkconfigrdbsingps.Checked = bool.Parse("False".ToLower(cul));
				}
				__main_numcfgrdb.Value = (int)double.Parse(__main_dsconfig.GetValue(9).ToString(), cul);
				__main_configrdbcombo.Text = __main_dsconfig.GetValue(8).ToString();
				// The reader is closed only after every field has been read.
				__main_dsconfig.Close();
				return "";
			} catch (Exception __ex__) {
				ShowError(__ex__, "__main_fconfigrdb_show");
				return "";
			}
		}
	}
}
