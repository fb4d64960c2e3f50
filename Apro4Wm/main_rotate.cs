using System;
using System.Drawing;
using System.Windows.Forms;
using Telnorel.EnhancedControls;

namespace Telnorel
{
	public partial class b4p
	{
		private string __main_imagebutton34_click()
		{
			string _indice = "";
			try
			{
				// An empty view has no row to step back from, so the handler returns before saving
				// or moving anything.
				if (Double.Parse(__main_tabledu.dataTable.DefaultView.Count.ToString(cul),cul) == 0d) {
					return "";
				};
				// The current record goes through __main_update_du before the cursor leaves its
				// row.
				__main_update_du();
				// The target is the row just above the current one. At row 0 this gives -1, which
				// the next check rejects.
				_indice = (System.Convert.ToDouble(__main_tabledu.CurrentCell.RowNumber - 1,cul)).ToString(cul);
				if (System.Convert.ToDouble((_indice),cul) < 0) {
					// The message text is looked up by key "7" in the current language. The cursor
					// stays on the first row.
					System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang,"7"),"",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1).ToString();
					return "";
				};
				// The cursor moves to the previous row, in the LATITUD column, found by its
				// ordinal in the data table.
				__main_tabledu.CurrentCell = new System.Windows.Forms.DataGridCell(System.Convert.ToInt32((_indice),cul),__main_tabledu.dataTable.Columns["LATITUD"].Ordinal);
				// The new row number is passed as a string so that record can be shown.
				__main_ver_registro_du(__main_tabledu.CurrentCell.RowNumber.ToString(cul));
				return "";
			}
			catch (System.Exception ex)
			{
				ShowError(ex,"__main_imagebutton34_click");
				return "";
			}
		}

		// - IMG LIMITADOR SPEED CLICK
		private string __main_imglimitadorvel_click()
		{
			try
			{
				// The old player is removed from the name registry before a new instance replaces
				// it under the same key.
				if (htControls["__main_fmod1"] != null)
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_fmod1"]);
				__main_fmod1 = new FMOD.FMOD();
				htControls["__main_fmod1"] = __main_fmod1;
				CEnhancedObject.htShemotAzamim[__main_fmod1] = "__main_fmod1";
				// A sound starts only while var__main_estoysonando is "false". Setting it to
				// "true" here stops later clicks from starting a second sound until something
				// resets the flag.
				if (LCompareEqual(var__main_estoysonando,"false")) {
					var__main_estoysonando = "true";
					__main_timer10.Enabled = Convert.ToBoolean("true".ToLower(cul));
					// The sound path is b4pdir joined directly with the text typed in the
					// limiter's sound file box.
					__main_fmod1.Play(b4pdir + ((Control)__main_txtficheroavisolimitador).Text);
				};
				return "";
			}
			catch (System.Exception ex)
			{
				ShowError(ex,"__main_imglimitadorvel_click");
				return "";
			}
		}

		// - ROTATE FUNCTION
		private string __main_rotate(string var__main_course)
		{
			// errorLabel stays 0 until the saved state has been handled. Only exceptions thrown
			// after it becomes 1 take the store-and-retry path in the catch block.
			int errorLabel = 0;
			string _cx = "";
			string _cxt = "";
			string _cyt = "";
			string _cxt3 = "";
			string _angle = "";
			string _cyt3 = "";
			string _sinangle = "";
			string _cxt2 = "";
			string _indic = "";
			string _cy = "";
			string _cosangle = "";
			string _cyt2 = "";
			// Empty strings count as 0, so unset globals such as var__main_degree read as zero
			// instead of failing to parse.
			Func<string, double> toNum = value => value == "" ? 0d : Double.Parse(value, cul);
			try
			{
				// A positive err__main_rotate means this is the re-entry made by the catch block.
				// The twelve locals are read back from localVars at the indices they were stored
				// at.
				if (err__main_rotate > 0) {
					_cyt2 = localVars[11];
					_cosangle = localVars[10];
					_cy = localVars[9];
					_indic = localVars[8];
					_cxt2 = localVars[7];
					_sinangle = localVars[6];
					_cyt3 = localVars[5];
					_angle = localVars[4];
					_cxt3 = localVars[3];
					_cyt = localVars[2];
					_cxt = localVars[1];
					_cx = localVars[0];
					// With label 1 the flag is cleared and the call ends without drawing. The
					// exception stays in lastError and is never shown.
					if (err__main_rotate == 1) {
						err__main_rotate = 0;
						return "";
					}
				};
				errorLabel = 1;
				// The course is truncated to whole degrees, so "123.7" becomes "123".
				var__main_course = System.Math.Floor(toNum(var__main_course)).ToString(cul);
				// In orientation "P" the triangle turns about (180·ancho, 50·ancho). The circle is
				// placed with the alto factor instead.
				if (LCompareEqual(var__main_orientacion,"P")) {
					__main_fpral.circle(__main_fpral.foreGraphics,(int)(180 * toNum(var__main_gblfactorancho)),(int)(50 * System.Math.Floor(toNum(var__main_gblfactoralto))),(int)(40 * toNum(var__main_gblfactorancho)),System.Drawing.Color.FromArgb(Color.FromArgb(255,132,0,132).ToArgb()),true);
					// Only the change since the last call is applied, because the points are
					// rotated in place and var__main_degree then takes the new course. For
					// example, course 90 after degree 0 gives π/2 radians.
					_angle = (((toNum(var__main_course) - toNum(var__main_degree)) / 180d) * 3.14159265358979).ToString(cul);
					var__main_degree = var__main_course;
					_cosangle = System.Math.Cos(toNum(_angle)).ToString(cul);
					_sinangle = System.Math.Sin(toNum(_angle)).ToString(cul);
					_indic = "0";
					{
						double ForEndIdx49 = System.Convert.ToDouble("3",cul);
						// Rows 0 to 3 of var__main_points are processed, four points in all.
						// _indic advances in step with the loop variable and is the index actually
						// used.
						for (double b4pForVar49 = System.Convert.ToDouble((_indic),cul); b4pForVar49 <= ForEndIdx49; b4pForVar49 += 1) {
							_cxt = ((string[,]) var__main_points)[System.Convert.ToInt32((_indic),cul),0];
							// A null coordinate counts as 0. Subtracting the pivot moves the point
							// so the rotation happens about the origin.
							_cx = ((_cxt == null ? 0d : toNum(_cxt)) - 180 * toNum(var__main_gblfactorancho)).ToString(cul);
							_cyt = ((string[,]) var__main_points)[System.Convert.ToInt32((_indic),cul),1];
							// The next two lines apply x' = cx·cos − cy·sin and y' = cy·cos +
							// cx·sin, then add the pivot back. At π/2 an offset of (10,0) becomes
							// (0,10).
							_cy = ((_cyt == null ? 0d : toNum(_cyt)) - 50 * toNum(var__main_gblfactorancho)).ToString(cul);
							((string[,]) var__main_points)[System.Convert.ToInt32((_indic),cul),0] = (toNum(_cx) * toNum(_cosangle) - toNum(_cy) * toNum(_sinangle) + 180 * toNum(var__main_gblfactorancho)).ToString(cul);
							((string[,]) var__main_points)[System.Convert.ToInt32((_indic),cul),1] = (toNum(_cy) * toNum(_cosangle) + toNum(_cx) * toNum(_sinangle) + 50 * toNum(var__main_gblfactorancho)).ToString(cul);
							_indic = (System.Convert.ToDouble((_indic),cul) + 1).ToString(cul);
						}
					}
				} else if (toNum(var__main_gblfactoralto) > 1) {
					// When the alto factor is above 1, the pivot is (50·ancho, 125·ancho) and the
					// circle's y uses 125·floor(alto).
					__main_fpral.circle(__main_fpral.foreGraphics,(int)(50 * toNum(var__main_gblfactorancho)),(int)(125 * System.Math.Floor(toNum(var__main_gblfactoralto))),(int)(40 * toNum(var__main_gblfactorancho)),System.Drawing.Color.FromArgb(Color.FromArgb(255,132,0,132).ToArgb()),true);
					_angle = (((toNum(var__main_course) - toNum(var__main_degree)) / 180d) * 3.14159265358979).ToString(cul);
					var__main_degree = var__main_course;
					_cosangle = System.Math.Cos(toNum(_angle)).ToString(cul);
					_sinangle = System.Math.Sin(toNum(_angle)).ToString(cul);
					_indic = "0";
					{
						double ForEndIdx51 = System.Convert.ToDouble("3",cul);
						for (double b4pForVar51 = System.Convert.ToDouble((_indic),cul); b4pForVar51 <= ForEndIdx51; b4pForVar51 += 1) {
							_cxt2 = ((string[,]) var__main_points)[System.Convert.ToInt32((_indic),cul),0];
							_cx = ((_cxt2 == null ? 0d : toNum(_cxt2)) - 50 * toNum(var__main_gblfactorancho)).ToString(cul);
							_cyt2 = ((string[,]) var__main_points)[System.Convert.ToInt32((_indic),cul),1];
							_cy = ((_cyt2 == null ? 0d : toNum(_cyt2)) - 125 * toNum(var__main_gblfactorancho)).ToString(cul);
							((string[,]) var__main_points)[System.Convert.ToInt32((_indic),cul),0] = (toNum(_cx) * toNum(_cosangle) - toNum(_cy) * toNum(_sinangle) + 50 * toNum(var__main_gblfactorancho)).ToString(cul);
							((string[,]) var__main_points)[System.Convert.ToInt32((_indic),cul),1] = (toNum(_cy) * toNum(_cosangle) + toNum(_cx) * toNum(_sinangle) + 125 * toNum(var__main_gblfactorancho)).ToString(cul);
							_indic = (System.Convert.ToDouble((_indic),cul) + 1).ToString(cul);
						}
					}
				} else {
					// With no scaling the pivot is the fixed point (50,125) and the circle radius
					// is 40.
					__main_fpral.circle(__main_fpral.foreGraphics,50,125,40,System.Drawing.Color.FromArgb(Color.FromArgb(255,132,0,132).ToArgb()),true);
					_angle = (((toNum(var__main_course) - toNum(var__main_degree)) / 180d) * 3.14159265358979).ToString(cul);
					var__main_degree = var__main_course;
					_cosangle = System.Math.Cos(toNum(_angle)).ToString(cul);
					_sinangle = System.Math.Sin(toNum(_angle)).ToString(cul);
					_indic = "0";
					{
						double ForEndIdx53 = System.Convert.ToDouble("3",cul);
						for (double b4pForVar53 = System.Convert.ToDouble((_indic),cul); b4pForVar53 <= ForEndIdx53; b4pForVar53 += 1) {
							_cxt3 = ((string[,]) var__main_points)[System.Convert.ToInt32((_indic),cul),0];
							_cx = ((_cxt3 == null ? 0d : toNum(_cxt3)) - 50).ToString(cul);
							_cyt3 = ((string[,]) var__main_points)[System.Convert.ToInt32((_indic),cul),1];
							_cy = ((_cyt3 == null ? 0d : toNum(_cyt3)) - 125).ToString(cul);
							((string[,]) var__main_points)[System.Convert.ToInt32((_indic),cul),0] = (toNum(_cx) * toNum(_cosangle) - toNum(_cy) * toNum(_sinangle) + 50).ToString(cul);
							((string[,]) var__main_points)[System.Convert.ToInt32((_indic),cul),1] = (toNum(_cy) * toNum(_cosangle) + toNum(_cx) * toNum(_sinangle) + 125).ToString(cul);
							_indic = (System.Convert.ToDouble((_indic),cul) + 1).ToString(cul);
						}
					}
				};
				// The rotated points are filled in red when var__main_dianoche is "1" and in blue
				// otherwise.
				if (LCompareEqual(var__main_dianoche,"1")) {
					__main_fpral.polygon(__main_fpral.foreGraphics,(string[,]) var__main_points,System.Convert.ToInt32("0",cul),System.Convert.ToInt32("4",cul),Color.FromArgb(255,255,0,0),true);
				}
				else {
					__main_fpral.polygon(__main_fpral.foreGraphics,(string[,]) var__main_points,System.Convert.ToInt32("0",cul),System.Convert.ToInt32("4",cul),Color.FromArgb(Color.FromArgb(0,0,255).ToArgb()),true);
				};
				return "";
			}
			catch (System.Exception ex)
			{
				if (errorLabel > 0)
				{
					lastError = ex;
					err__main_rotate = errorLabel;
					// The snapshot order must match the indices read back at the top of the
					// method, or the values would be restored into the wrong variables.
					localVars = new string[] {_cx,_cxt,_cyt,_cxt3,_angle,_cyt3,_sinangle,_cxt2,_indic,_cy,_cosangle,_cyt2};
					// The recursive call finds err__main_rotate set to 1, restores the values and
					// returns "".
					return __main_rotate(var__main_course);
				}
				ShowError(ex,"__main_rotate");
				return "";
			}
		}

		// -- F LIMITADOR CLOSE
		private string __main_flimitador_close()
		{
			string _porcentaje = "";
			string _seleccion;
			bool _encontrado;
			try
			{
				if (htControls["__main_qryconfig"] != null)
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);
				// A new command is bound to the configuration database and re-registered under the
				// same key.
				__main_qryconfig = new B4PSQL.Command("",__main_dbconfig.Value);
				htControls["__main_qryconfig"] = __main_qryconfig;
				CEnhancedObject.htShemotAzamim[__main_qryconfig] = "__main_qryconfig";
				__main_qryconfig.CommandText = "UPDATE LIMITADOR ";
				// VEL is the selected item's text, concatenated into the SQL without quotes.
				__main_qryconfig.CommandText += "SET VEL =" + __main_numlimitadorvel.Items[Convert.ToInt32(__main_numlimitadorvel.SelectedIndex)].ToString();
				// Single quotes in the file name are doubled so they stay inside the SQL string
				// literal.
				__main_qryconfig.CommandText += ", SOUND_FILE='" + ((Control)__main_txtficheroavisolimitador).Text.Replace("'", "''") + "'";
				_encontrado = false;
				_seleccion = __main_comboconfiglimitadorporcentaje.SelectedIndex.ToString(cul);
				// Selected indices 0 to 3 map to 0, 5, 10 and 15 percent. Any other index matches
				// nothing, and the loop still exits on its first pass because _seleccion is never
				// empty.
				while (true) {
					if (_seleccion=="0") {
						_porcentaje = "0";
						_encontrado = true;
					}else if (_seleccion=="1") {
						_porcentaje = "5";
						_encontrado = true;
					}else if (_seleccion=="2") {
						_porcentaje = "10";
						_encontrado = true;
					}else if (_seleccion=="3") {
						_porcentaje = "15";
						_encontrado = true;
					}
					if (_encontrado || _seleccion != "") {break;}
					_seleccion = "0";
				}
				__main_qryconfig.CommandText += ", PORCENTAJE=" + _porcentaje ;
				// The in-memory limiter values are set to what is being written, so they match the
				// stored row.
				var__main_limitador_vel = __main_numlimitadorvel.Items[Convert.ToInt32(__main_numlimitadorvel.SelectedIndex)].ToString();
				var__main_fichero_aviso_vel = ((Control)__main_txtficheroavisolimitador).Text;
				var__main_porcentaje_limitador = _porcentaje;
				// Only the row with ID 1 is updated.
				__main_qryconfig.CommandText += " WHERE ID=1" ;
				// The single UPDATE runs between BeginTransaction and EndTransaction.
				__main_dbconfig.BeginTransaction();
				__main_qryconfig.ExecuteNonQuery();
				__main_dbconfig.EndTransaction();
				return "";
			}
			catch (System.Exception ex)
			{
				// The transaction is ended on the failure path too, before the error is shown.
				__main_dbconfig.EndTransaction();
				ShowError(ex,"__main_flimitador_close");
				return "";
			}
		}

		// - GPS MENU
		private string __main_mnugps_click()
		{
			try
			{
				// The GPS form is shown first so the port box can take focus.
				__main_fgps.show();
				((Control)__main_txtpuerto).Focus();
				return "";
			}
			catch (System.Exception ex)
			{
				ShowError(ex,"__main_mnugps_click");
				return "";
			}
		}

		// - SPA Menu Click
		private string __main_es_click()
		{
			try
			{
				// Both calls receive language code "1", with selection before the interface
				// change.
				__main_sel_lang("1");
				__main_cambiar_idioma("1");
				return "";
			}
			catch (System.Exception ex)
			{
				ShowError(ex,"__main_es_click");
				return "";
			}
		}

		// - CLOSE AVISO GPS
		private string __main_favisosgps_close()
		{
			try
			{
				// AcceptChanges after Clear leaves no pending row deletions behind.
				__main_tableavisosgps.dataTable.Clear();
				__main_tableavisosgps.dataTable.AcceptChanges();
				// Each pass removes whatever column the first grid style maps. The loop ends only
				// once the data table has no columns left.
				while (__main_tableavisosgps.dataTable.Columns.Count > 0) {
					__main_tableavisosgps.RemoveCol(__main_tableavisosgps.TableStyles[0].GridColumnStyles[0].MappingName);
				}
				// The info points are set up again only after the grid is fully emptied.
				__main_inicializar_infopuntos();
				return "";
			}
			catch (System.Exception ex)
			{
				ShowError(ex,"__main_favisosgps_close");
				return "";
			}
		}
	}
}
