/*
 * Holds event handlers and helpers for one partial class: form setup that fills combos and grids
 * from configuration tables, input checks, a speed-limit screen, deleting user records, an HTTP
 * query that identifies the device, and a chain of numeric routines driven by shared string
 * fields. All numbers are kept as strings formatted with cul, and an empty string is read as 0.
 * Each handler catches its own exceptions and reports them through ShowError. Many methods rebuild
 * a named helper object and register it again in htControls and CEnhancedObject.htShemotAzamim, so
 * both tables map a name to its current instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
namespace Telnorel
{
	public partial class b4p
	{
		/// <summary>
		/// Reads two values from var__funcionesgps_latlong and calls __funcionesgps_x760 and
		/// __funcionesgps_x245, which work on shared fields. It then fills three rows of
		/// var__funcionesgps_ma by calling __funcionesgps_x495. Next it sets up sine and cosine
		/// terms and steps through 24 hourly points, calling __funcionesgps_x285 for each, and ends
		/// with __funcionesgps_x450. The method returns an empty string and passes its results
		/// through the shared fields.
		/// </summary>
		private string __funcionesgps_moon()
		{
			string latitude="";string row="";double lastRow=0;
			string first="";string second="";string third="";string distance="";
			string zenithDistance="";string hourFraction="";double lastHour=0;
			string value0="";string value1="";string value2="";string firstDiff="";string secondDiff="";
			try {
				latitude=((string[])var__funcionesgps_latlong)[0];
				if(latitude==null)latitude="";
				var__funcionesgps_l5=((string[])var__funcionesgps_latlong)[1];
				if(var__funcionesgps_l5==null)var__funcionesgps_l5="";
				// The second element is divided by 360 before __funcionesgps_x245 reads it through
				// var__funcionesgps_l5, so "90" becomes 0.25.
				var__funcionesgps_l5=((var__funcionesgps_l5==""?0d:double.Parse(var__funcionesgps_l5, cul))/(360d)).ToString(cul);
				// A huso value of "2" gives z0 = -2/24 ≈ -0.0833; an empty huso gives 0.
				var__funcionesgps_z0=((0d-(var__main_huso==""?0d:double.Parse(var__main_huso, cul)))/(24d)).ToString(cul);
				__funcionesgps_x760();
				// Uses the j and f fields that __funcionesgps_x760 has just set, so that call must
				// run first.
				var__funcionesgps_t=((((var__funcionesgps_j==""?0d:double.Parse(var__funcionesgps_j, cul))-2451545d)+(var__funcionesgps_f==""?0d:double.Parse(var__funcionesgps_f, cul)))).ToString(cul);
				__funcionesgps_x245();
				// z0 is added only after __funcionesgps_x245, which reads t without this offset.
				var__funcionesgps_t=(((var__funcionesgps_t==""?0d:double.Parse(var__funcionesgps_t, cul))+(var__funcionesgps_z0==""?0d:double.Parse(var__funcionesgps_z0, cul)))).ToString(cul);
				row="1";
				lastRow=(3d);
				// Three passes, rows 1 to 3, with t moving 0.5 forward after each, so the rows
				// hold samples at t, t+0.5 and t+1.
				while((double.Parse(row, cul))<=lastRow)
				{
				__funcionesgps_x495();
				((string[,])var__funcionesgps_ma)[(int)(double.Parse(row, cul)),1]=var__funcionesgps_a5;
				((string[,])var__funcionesgps_ma)[(int)(double.Parse(row, cul)),2]=var__funcionesgps_d5;
				((string[,])var__funcionesgps_ma)[(int)(double.Parse(row, cul)),3]=var__funcionesgps_r5;
				var__funcionesgps_t=(((var__funcionesgps_t==""?0d:double.Parse(var__funcionesgps_t, cul))+(0.5d))).ToString(cul);
				row=((double.Parse(row, cul))+(1d)).ToString(cul);
				}
				// If a later sample in column 1 is not larger than the one before it, p2 is added,
				// so column 1 rises across the rows and the interpolation below does not jump
				// between samples.
				second=((string[,])var__funcionesgps_ma)[2,1];
				first=((string[,])var__funcionesgps_ma)[1,1];
				if((second==""?0d:double.Parse(second, cul))<=(first==""?0d:double.Parse(first, cul)))
				{
				((string[,])var__funcionesgps_ma)[2,1]=(((second==""?0d:double.Parse(second, cul))+(var__funcionesgps_p2==""?0d:double.Parse(var__funcionesgps_p2, cul)))).ToString(cul);
				}
				third=((string[,])var__funcionesgps_ma)[3,1];
				second=((string[,])var__funcionesgps_ma)[2,1];
				if((third==""?0d:double.Parse(third, cul))<=(second==""?0d:double.Parse(second, cul)))
				{
				((string[,])var__funcionesgps_ma)[3,1]=(((third==""?0d:double.Parse(third, cul))+(var__funcionesgps_p2==""?0d:double.Parse(var__funcionesgps_p2, cul)))).ToString(cul);
				}
				distance=((string[,])var__funcionesgps_ma)[2,3];
				// Uses the row 2 column 3 value as a divisor; r1 scales the result before its
				// cosine is taken below.
				zenithDistance=((var__funcionesgps_r1==""?0d:double.Parse(var__funcionesgps_r1, cul))*(((90.567d)-((41.685d)/(distance==""?0d:double.Parse(distance, cul)))))).ToString(cul);
				var__funcionesgps_s=(Math.Sin(((latitude==""?0d:double.Parse(latitude, cul))*(var__funcionesgps_r1==""?0d:double.Parse(var__funcionesgps_r1, cul))))).ToString(cul);
				var__funcionesgps_c=(Math.Cos(((latitude==""?0d:double.Parse(latitude, cul))*(var__funcionesgps_r1==""?0d:double.Parse(var__funcionesgps_r1, cul))))).ToString(cul);
				var__funcionesgps_z=(Math.Cos((zenithDistance==""?0d:double.Parse(zenithDistance, cul)))).ToString(cul);
				// The loop's starting "previous" values come from row 1.
				var__funcionesgps_a0=((string[,])var__funcionesgps_ma)[1,1];
				var__funcionesgps_d0=((string[,])var__funcionesgps_ma)[1,2];
				var__funcionesgps_c0="0";
				// Runs with c0 from 0 to 23, so 24 passes.
				lastHour=(23d);
				while((double.Parse(var__funcionesgps_c0, cul))<=lastHour)
				{
				// hourFraction runs from 1/24 up to 24/24 = 1, the end of each hour.
				hourFraction=(((double.Parse(var__funcionesgps_c0, cul))+(1d))/(24d)).ToString(cul);
				value0=((string[,])var__funcionesgps_ma)[1,1];
				value1=((string[,])var__funcionesgps_ma)[2,1];
				value2=((string[,])var__funcionesgps_ma)[3,1];
				firstDiff=(((value1==""?0d:double.Parse(value1, cul))-(value0==""?0d:double.Parse(value0, cul)))).ToString(cul);
				secondDiff=(((value2==""?0d:double.Parse(value2, cul))-(value1==""?0d:double.Parse(value1, cul))-(firstDiff==""?0d:double.Parse(firstDiff, cul)))).ToString(cul);
				// Quadratic through the three samples: with d1 = v1 - v0 and d2 = v2 - v1 - d1, p
				// = 0.5 gives v0 + d1 = v1 and p = 1 gives v0 + 2·d1 + d2 = v2. For samples 10,
				// 12, 15, d1 = 2, d2 = 1, and p = 0.25 gives 10 + 0.25·(4 - 0.5) = 10.875.
				var__funcionesgps_a2=(((value0==""?0d:double.Parse(value0, cul))+(hourFraction==""?0d:double.Parse(hourFraction, cul))*(2d*(firstDiff==""?0d:double.Parse(firstDiff, cul))+(secondDiff==""?0d:double.Parse(secondDiff, cul))*(2d*(hourFraction==""?0d:double.Parse(hourFraction, cul))-1d)))).ToString(cul);
				value0=((string[,])var__funcionesgps_ma)[1,2];
				value1=((string[,])var__funcionesgps_ma)[2,2];
				value2=((string[,])var__funcionesgps_ma)[3,2];
				firstDiff=(((value1==""?0d:double.Parse(value1, cul))-(value0==""?0d:double.Parse(value0, cul)))).ToString(cul);
				secondDiff=(((value2==""?0d:double.Parse(value2, cul))-(value1==""?0d:double.Parse(value1, cul))-(firstDiff==""?0d:double.Parse(firstDiff, cul)))).ToString(cul);
				// Same interpolation for column 2.
				var__funcionesgps_d2=(((value0==""?0d:double.Parse(value0, cul))+(hourFraction==""?0d:double.Parse(hourFraction, cul))*(2d*(firstDiff==""?0d:double.Parse(firstDiff, cul))+(secondDiff==""?0d:double.Parse(secondDiff, cul))*(2d*(hourFraction==""?0d:double.Parse(hourFraction, cul))-1d)))).ToString(cul);
				__funcionesgps_x285();
				// Moves this hour's values into the a0/d0/v0 slots, so on the next pass
				// __funcionesgps_x285 sees them as the previous hour.
				var__funcionesgps_a0=var__funcionesgps_a2;
				var__funcionesgps_d0=var__funcionesgps_d2;
				var__funcionesgps_v0=var__funcionesgps_v2;
				var__funcionesgps_c0=((double.Parse(var__funcionesgps_c0, cul))+(1d)).ToString(cul);
				}
				__funcionesgps_x450();
				return "";
			} catch (Exception e) {ShowError(e, "__funcionesgps_moon"); return "";}
		}
		/// <summary>
		/// Runs __main_mnuconnect_click, then reopens System.tsi in b4pdir and starts timer2.
		/// </summary>
		private string __main_fftpdowload_close()
		{
			try {
				__main_mnuconnect_click();
				__main_dbsystem.Open("Data Source = "+b4pdir+"\\System.tsi");
				__main_timer2.Enabled=bool.Parse(("true").ToLower(cul));
				return "";
			} catch (Exception e) {ShowError(e, "__main_fftpdowload_close"); return "";}
		}
		private string __main_txtdulat_lostfocus()
		{
			try {
				// Turns commas into dots so that a value such as "41,5" becomes "41.5" before the
				// number check.
				__main_txtdulat.Text=__main_txtdulat.Text.Replace(",",".");
				// Other.IsNumber returns a string here, so the test compares with "false". On
				// failure the message keeps focus on the box until the value is corrected.
				if (Other.IsNumber(__main_txtdulat.Text)==("false"))
				{
					MessageBox.Show(__main_msg_box(var__main_lang,("8")),"",MessageBoxButtons.OK,MessageBoxIcon.Stop,MessageBoxDefaultButton.Button1).ToString(cul);
					__main_txtdulat.Focus();
				}
				return "";
			} catch (Exception e) {ShowError(e, "__main_txtdulat_lostfocus"); return "";}
		}
		private string __main_imgbtnabrirfichero_click()
		{
			try {
				__main_opendialog1.Filter="Fichero sonido|*.wav;*.mp3;";
				// A cast result of 2 is DialogResult.Cancel, so the path is stored only when the
				// dialog is not cancelled.
				if((((int)__main_opendialog1.ShowDialog()).ToString(cul))!=("2"))
				{
				// Removes b4pdir from the chosen path, so files inside the application folder are
				// kept as relative paths.
				__main_txtficheroavisolimitador.Text=__main_opendialog1.FileName.Replace(b4pdir,"");
				}
				return "";
			} catch (Exception e) {ShowError(e, "__main_imgbtnabrirfichero_click"); return "";}
		}
		private string __main_fdatosusuarios_show()
		{
			try {
				// Stops all three timers before the screen loads its data.
				__main_timer3.Enabled=bool.Parse(("false").ToLower(cul));
				__main_timer2.Enabled=bool.Parse(("false").ToLower(cul));
				__main_timer1.Enabled=bool.Parse(("false").ToLower(cul));
				if(htControls[((object)"__main_qryconfig")] != null)
				{
				CEnhancedObject.htShemotAzamim.Remove(htControls[((object)"__main_qryconfig")]);
				}
				__main_qryconfig=new B4PSQL.Command("", __main_dbconfig.Value);
				htControls[((object)"__main_qryconfig")]=__main_qryconfig;
				CEnhancedObject.htShemotAzamim[((object)__main_qryconfig)]="__main_qryconfig";
				__main_qryconfig.CommandText=("SELECT * FROM TIPO_CONTROL ORDER BY CODIGO");
				if(htControls[((object)"__main_dsconfig")] != null)
				{
				CEnhancedObject.htShemotAzamim.Remove(htControls[((object)"__main_dsconfig")]);
				}
				__main_dsconfig=new B4PSQL.DataReader();
				htControls[((object)"__main_dsconfig")]=__main_dsconfig;
				CEnhancedObject.htShemotAzamim[((object)__main_dsconfig)]="__main_dsconfig";
				__main_dsconfig.Value=__main_qryconfig.ExecuteReader();
				__main_combodutipo.Items.Clear();
				// Each combo entry is the first column, three spaces, then the second column.
				while (__main_dsconfig.ReadNextRow().Equals(true))
				{
				__main_combodutipo.Items.Add((__main_dsconfig.GetValue(0)+("   ")+__main_dsconfig.GetValue(1)));
				}
				__main_dsconfig.Close();
				if(htControls[((object)"__main_qryconfig")] != null)
				{
				CEnhancedObject.htShemotAzamim.Remove(htControls[((object)"__main_qryconfig")]);
				}
				__main_qryconfig=new B4PSQL.Command("", __main_dbconfig.Value);
				htControls[((object)"__main_qryconfig")]=__main_qryconfig;
				CEnhancedObject.htShemotAzamim[((object)__main_qryconfig)]="__main_qryconfig";
				// The table load runs inside a transaction that the catch block also ends.
				__main_dbconfig.BeginTransaction();
				__main_qryconfig.CommandText=("SELECT LATITUD, LONGITUD, RUMBO, CARRETERA, PK, COMENTARIO, TIPO, CAST(FECHA AS TEXT) AS FECHA, LIMITE FROM DATOS_USUARIO ORDER BY FECHA");
				// Fills the grid registered as TableDU in the "main" scope with the rows ordered
				// by date.
				__main_qryconfig.ExecuteTable(((System.Windows.Forms.DataGrid)CEnhancedObject.GetControlStringOrRef(("main"), ("TableDU"))), 0);
				__main_dbconfig.EndTransaction();
				// An empty result shows message 5; otherwise the record at the grid's current row
				// is shown.
				if(((__main_tabledu.dataTable.DefaultView.Count).ToString(cul))==("0"))
				{
				MessageBox.Show(__main_msg_box(var__main_lang,("5")),"",MessageBoxButtons.OK,MessageBoxIcon.Stop,MessageBoxDefaultButton.Button1).ToString(cul);
				}
				else
				{
				__main_ver_registro_du((__main_tabledu.CurrentCell.RowNumber).ToString(cul));
				}
				return "";
			} catch (Exception e) {__main_dbconfig.EndTransaction(); ShowError(e, "__main_fdatosusuarios_show"); return "";}
		}
		private string __main_txtficheroavisohora_lostfocus()
		{
			try {
				// Turns off the input panel when the box loses focus.
				inputPanel.Enabled=bool.Parse(("false").ToLower(cul));
				return "";
			} catch (Exception e) {ShowError(e, "__main_txtficheroavisohora_lostfocus"); return "";}
		}
		/// <summary>
		/// Sends a GET request to seekdata.php carrying a device identifier and returns the
		/// response text, "-1" after one failed try, or "" when there is no saved error state. On
		/// an exception the catch saves the locals in localVars, sets err__datosonline_seekdatahttp
		/// and calls this method again; that second call restores the locals, clears the flag,
		/// skips the request and returns "-1". For example, a timeout while reading gives a result
		/// of "-1".
		/// </summary>
		private string __datosonline_seekdatahttp()
		{
			string adaptorCount="";string response="";string mac="";
			int err=0;string result;
			bool resumed=false;
			try {
				// Saved locals go back in the order adaptorCount, response, mac, matching the
				// array built in the catch block.
				if(err__datosonline_seekdatahttp>0){mac=localVars[2];response=localVars[1];adaptorCount=localVars[0];
				if(err__datosonline_seekdatahttp==1){err__datosonline_seekdatahttp=0;resumed=true;}}
				if(!resumed)
				{
				// From here on, an exception sends control into the retry branch rather than the
				// plain error report.
				err=1;
				if(htControls[((object)"__main_infoadaptors")] != null)
				{
				CEnhancedObject.htShemotAzamim.Remove(htControls[((object)"__main_infoadaptors")]);
				}
				__main_infoadaptors=new AdaptorsInfoDevice.Adaptors();
				htControls[((object)"__main_infoadaptors")]=__main_infoadaptors;
				CEnhancedObject.htShemotAzamim[((object)__main_infoadaptors)]="__main_infoadaptors";
				if(htControls[((object)"__main_convbyteconverter")] != null)
				{
				CEnhancedObject.htShemotAzamim.Remove(htControls[((object)"__main_convbyteconverter")]);
				}
				__main_convbyteconverter=new BytesConverter.BytesConverter();
				htControls[((object)"__main_convbyteconverter")]=__main_convbyteconverter;
				CEnhancedObject.htShemotAzamim[((object)__main_convbyteconverter)]="__main_convbyteconverter";
				adaptorCount=__main_infoadaptors.AdaptorCount().ToString(cul);
				// With no network adaptors the hardware device ID is the identifier; otherwise the
				// first adaptor's buffer is turned into hex text.
				if(LCompareEqual(adaptorCount,("0")))
				{
				mac=__main_hardware.GetDeviceID();
				}
				else
				{
				var__datosonline_infobuf=__main_infoadaptors.AdaptorAt(0);
				// Passes the buffer, a fixed offset and the byte found at a fixed index of the
				// same buffer.
				mac=__main_convbyteconverter.HexFromBytes(((byte[])var__datosonline_infobuf), 404, ((byte[])var__datosonline_infobuf)[400]);
				}
				// When cPPC is "true" the query uses the current lat and lon text and
				// var__main_olresponse; otherwise it sends fixed coordinates and time.
				if(cPPC.ToLower(cul)==("true")){
				if(htControls[((object)"__main_httprequest")] != null)
				{
				CEnhancedObject.htShemotAzamim.Remove(htControls[((object)"__main_httprequest")]);
				}
				__main_httprequest=new HTTP.WebRequest(var__main_vhttp+("seekdata.php?lat=")+__main_lat.Text+("&lon=")+__main_lon.Text+("&time=")+var__main_olresponse+("&mac=")+mac);
				htControls[((object)"__main_httprequest")]=__main_httprequest;
				CEnhancedObject.htShemotAzamim[((object)__main_httprequest)]="__main_httprequest";
				}
				else
				{
				if(htControls[((object)"__main_httprequest")] != null)
				{
				CEnhancedObject.htShemotAzamim.Remove(htControls[((object)"__main_httprequest")]);
				}
				__main_httprequest=new HTTP.WebRequest(var__main_vhttp+("seekdata.php?lat=41.40000000&lon=2.10000000&time=96&mac=")+mac);
				htControls[((object)"__main_httprequest")]=__main_httprequest;
				CEnhancedObject.htShemotAzamim[((object)__main_httprequest)]="__main_httprequest";
				}
				__main_httprequest.Method=("GET");
				// The request gives up after 60000.
				__main_httprequest.TimeOut=60000;
				if(htControls[((object)"__main_httpresponse")] != null)
				{
				CEnhancedObject.htShemotAzamim.Remove(htControls[((object)"__main_httpresponse")]);
				}
				__main_httpresponse=new HTTP.WebResponse();
				htControls[((object)"__main_httpresponse")]=__main_httpresponse;
				CEnhancedObject.htShemotAzamim[((object)__main_httpresponse)]="__main_httpresponse";
				__main_httpresponse.Value=__main_httprequest.GetResponse();
				response=__main_httpresponse.GetString();
				// The response is closed right after its text is read; the catch closes it as well
				// when it has been created.
				__main_httpresponse.Close();
				result=response;
				}
				else
				{
				// The condition is always false, so this resets the cursor to the default.
				System.Windows.Forms.Cursor.Current=bool.Parse(("false").ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
				result=(-1).ToString(cul);
				}
            } catch (Exception e0) {
                if (__main_httpresponse != null) __main_httpresponse.Close();
                if (err > 0) {
                    // The retry runs in this same call, and its return value becomes this call's
                    // result.
                    lastError = e0;err__datosonline_seekdatahttp=err;localVars=new string[]{adaptorCount,response,mac};result=__datosonline_seekdatahttp();
                }
                else
                {
                ShowError(e0, "__datosonline_seekdatahttp");
				result="";
                }
			}
			return result;
		}
		/// <summary>
		/// Loads images and the single LIMITADOR row with ID 1 into the speed-limit screen
		/// controls.
		/// </summary>
		private string __main_flimitador_show()
		{
			string index="";double lastIndex=0;double counter=0;bool found=false;string percentage="";
			try {
				__main_imgbuttonlimitador.MyBitmap=Other.GetBitmapFromString(b4pdir+"\\a_menusalir1.png");
				__main_imglimitadorvel.MyBitmap=Other.GetBitmapFromString(b4pdir+"\\playbig.png");
				if(htControls[((object)"__main_qryconfig")] != null)
				{
				CEnhancedObject.htShemotAzamim.Remove(htControls[((object)"__main_qryconfig")]);
				}
				__main_qryconfig=new B4PSQL.Command("", __main_dbconfig.Value);
				htControls[((object)"__main_qryconfig")]=__main_qryconfig;
				CEnhancedObject.htShemotAzamim[((object)__main_qryconfig)]="__main_qryconfig";
				__main_qryconfig.CommandText=("SELECT * FROM LIMITADOR WHERE ID=1");
				if(htControls[((object)"__main_dsconfig")] != null)
				{
				CEnhancedObject.htShemotAzamim.Remove(htControls[((object)"__main_dsconfig")]);
				}
				__main_dsconfig=new B4PSQL.DataReader();
				htControls[((object)"__main_dsconfig")]=__main_dsconfig;
				CEnhancedObject.htShemotAzamim[((object)__main_dsconfig)]="__main_dsconfig";
				__main_dsconfig.Value=__main_qryconfig.ExecuteReader();
				index="0";
				lastIndex=((__main_numlimitadorvel.Items.Count)-1d);
				counter=(double.Parse(index, cul));
				// Selects the first list item whose text equals column 1 of the row; with no match
				// the selection is left unchanged.
				while(counter<=lastIndex)
				{
				if((__main_numlimitadorvel.Items[(int)(index==""?0d:double.Parse(index, cul))]).ToString()==(__main_dsconfig.GetValue(1)))
				{
				__main_numlimitadorvel.SelectedIndex=(int)((double.Parse(index, cul)));
				break;
				}
				counter=counter+1d;
				index=(counter).ToString(cul);
				}
				found=false;
				percentage=__main_dsconfig.GetValue(3);
				// Maps 0, 5, 10 and 15 to combo indices 0 to 3. An empty value is retried once as
				// "0", so it selects index 0; any other value leaves the combo as it was and ends
				// the loop.
				while(true)
				{
				if(percentage==("0"))
				{
				__main_comboconfiglimitadorporcentaje.SelectedIndex=0;
				found=true;
				}
				else if(percentage==("5"))
				{
				__main_comboconfiglimitadorporcentaje.SelectedIndex=1;
				found=true;
				}
				else if(percentage==("10"))
				{
				__main_comboconfiglimitadorporcentaje.SelectedIndex=2;
				found=true;
				}
				else if(percentage==("15"))
				{
				__main_comboconfiglimitadorporcentaje.SelectedIndex=3;
				found=true;
				}
				if(found)break;
				if(!(percentage==(""))) break;
				percentage="0";
				}
				__main_imglimvel30.MyBitmap=Other.GetBitmapFromString(b4pdir+"\\signal.gif");
				__main_imglimvel40.MyBitmap=Other.GetBitmapFromString(b4pdir+"\\signal.gif");
				__main_imglimvel50.MyBitmap=Other.GetBitmapFromString(b4pdir+"\\signal.gif");
				__main_imglimvel70.MyBitmap=Other.GetBitmapFromString(b4pdir+"\\signal.gif");
				__main_imglimvel80.MyBitmap=Other.GetBitmapFromString(b4pdir+"\\signal.gif");
				__main_imglimvel90.MyBitmap=Other.GetBitmapFromString(b4pdir+"\\signal.gif");
				// Column 2 fills the warning-sound path before the reader is closed.
				__main_txtficheroavisolimitador.Text=__main_dsconfig.GetValue(2);
				__main_dsconfig.Close();
				return "";
			} catch (Exception e) {ShowError(e, "__main_flimitador_show"); return "";}
		}
		private string __funcionesgps_x245()
		{
			try {
				// Sets t0 to t in units of 36525.
				var__funcionesgps_t0=(((var__funcionesgps_t==""?0d:double.Parse(var__funcionesgps_t, cul))/(36525d))).ToString(cul);
				var__funcionesgps_s=((24110.5d+(8640184.813d)*(var__funcionesgps_t0==""?0d:double.Parse(var__funcionesgps_t0, cul)))).ToString(cul);
				var__funcionesgps_s=(((var__funcionesgps_s==""?0d:double.Parse(var__funcionesgps_s, cul))+(86636.6d)*(var__funcionesgps_z0==""?0d:double.Parse(var__funcionesgps_z0, cul))+(86400d)*(var__funcionesgps_l5==""?0d:double.Parse(var__funcionesgps_l5, cul)))).ToString(cul);
				var__funcionesgps_s=(((var__funcionesgps_s==""?0d:double.Parse(var__funcionesgps_s, cul))/(86400d))).ToString(cul);
				// Keeps only the fractional part; because it uses Math.Floor, 1.25 gives 0.25 and
				// -0.25 gives 0.75, so s always falls in [0, 1).
				var__funcionesgps_s=(((var__funcionesgps_s==""?0d:double.Parse(var__funcionesgps_s, cul))-Math.Floor((var__funcionesgps_s==""?0d:double.Parse(var__funcionesgps_s, cul))))).ToString(cul);
				// The fraction is turned into a full 360 turn and scaled by r1.
				var__funcionesgps_t0=(((var__funcionesgps_s==""?0d:double.Parse(var__funcionesgps_s, cul))*(360d)*(var__funcionesgps_r1==""?0d:double.Parse(var__funcionesgps_r1, cul)))).ToString(cul);
				return "";
			} catch (Exception e) {ShowError(e, "__funcionesgps_x245"); return "";}
		}
		private string __main_imgconfigrdcguardar_click()
		{
			try {
				// The save button closes the form and does not write anything here.
				__main_fconfigrdc.close();
				return "";
			} catch (Exception e) {ShowError(e, "__main_imgconfigrdcguardar_click"); return "";}
		}
		private string __main_imglimvel50_click()
		{
			try {
				// Fixed index 4 of the speed list for this image.
				__main_numlimitadorvel.SelectedIndex=4;
				return "";
			} catch (Exception e) {ShowError(e, "__main_imglimvel50_click"); return "";}
		}
		/// <summary>
		/// Deletes from DATOS_USUARIO every row whose latitude and longitude match the current grid
		/// row, then removes that one row from the grid and shows the record now at the current
		/// row.
		/// </summary>
		private string __main_delete_du()
		{
			try {
				if(htControls[((object)"__main_qryconfig")] != null)
				{
				CEnhancedObject.htShemotAzamim.Remove(htControls[((object)"__main_qryconfig")]);
				}
				__main_qryconfig=new B4PSQL.Command("", __main_dbconfig.Value);
				htControls[((object)"__main_qryconfig")]=__main_qryconfig;
				CEnhancedObject.htShemotAzamim[((object)__main_qryconfig)]="__main_qryconfig";
				__main_dbconfig.BeginTransaction();
				__main_qryconfig.CommandText=("DELETE FROM DATOS_USUARIO");
				__main_qryconfig.CommandText=__main_qryconfig.CommandText+(" WHERE LATITUD =@lat");
				__main_qryconfig.CommandText=__main_qryconfig.CommandText+(" AND LONGITUD =@lon");
				// Parameters are used for both values, so the cell text is never joined into the
				// SQL string.
				__main_qryconfig.AddParameter("lat");
				__main_qryconfig.SetParameter("lat",Convert.ToString(__main_tabledu.GetCell(("LATITUD"),__main_tabledu.CurrentCell.RowNumber,true),cul));
				__main_qryconfig.AddParameter("lon");
				__main_qryconfig.SetParameter("lon",Convert.ToString(__main_tabledu.GetCell(("LONGITUD"),__main_tabledu.CurrentCell.RowNumber,true),cul));
				__main_qryconfig.ExecuteNonQuery();
				__main_dbconfig.EndTransaction();
				// Only one grid row is removed, even when the delete matched several rows in the
				// database.
				__main_tabledu.dataTable.DefaultView[__main_tabledu.CurrentCell.RowNumber].Delete();
				// AcceptChanges commits the deletion to the DataTable so the view and the
				// refreshed grid no longer show the row.
				__main_tabledu.dataTable.AcceptChanges();
				__main_tabledu.Refresh();
				__main_ver_registro_du((__main_tabledu.CurrentCell.RowNumber).ToString(cul));
				return "";
			} catch (Exception e) {__main_dbconfig.EndTransaction(); ShowError(e, "__main_delete_du"); return "";}
		}
	}
}
