/*
 * Handles one timer tick for a GPS radar alert. When the GPS reports a valid fix at a speed of 3
 * or more, it refreshes a table control of nearby radar entries (rows of the RADARES table),
 * removes the ones the vehicle is moving away from, and raises an alarm for the first one in
 * range. When the tick counter reaches "5", it queries a latitude/longitude box ahead of the
 * heading, limited to the radar types enabled in var__main_puntop, and adds new entries within a
 * calculated distance of 10. State shared across ticks lives in fields: the counter, the
 * __main_temp rows with their Dst, X and DR cells, and localVars with err__main_timer2_tick1 for
 * error recovery. timer2 is switched off during the tick and back on only when no alarm fired or
 * when an exception takes the recovery path.
 */
using System;
using System.Windows.Forms;
namespace Telnorel
{
    public partial class b4p
    {
		/// <summary>
		/// Treats an empty string as 0 and parses anything else with the shared culture cul. An
		/// empty field or cell therefore reads as zero, while non-numeric text still throws
		/// FormatException, and null, which is not "", reaches double.Parse and throws.
		/// </summary>
		private double NumOrZero(string value)
		{
			return value == "" ? 0d : double.Parse(value, cul);
		}

		/// <summary>
		/// Returns "" on every path except the error path, which returns the recursive call's
		/// result. Every working value is a string so that the catch block can save all of them
		/// into the string array localVars.
		/// </summary>
		private string __main_timer2_tick1()
		{
			string longg = "";
			string dist = "";
			string puntoSound = "";
			string newDist = "";
			string latTo = "";
			string speedFactor = "";
			string disText = "";
			string oldDist = "";
			string rbo = "";
			string found = "";
			string latFrom = "";
			string lonTo = "";
			string radarText = "";
			string puntoActive = "";
			string disText2 = "";
			string latg = "";
			string puntoRange = "";
			string idx = "";
			string lonFrom = "";
			string puntoExtra = "";
			string fechaRadar = "";
			int errorLabel = 0;
			try
			{
				// A positive err__main_timer2_tick1 means this is the recursive re-entry from the
				// catch block. The locals come back from localVars in the index order the catch
				// stored them.
				if (err__main_timer2_tick1 > 0)
				{
					fechaRadar = localVars[20];
					puntoExtra = localVars[19];
					lonFrom = localVars[18];
					idx = localVars[17];
					puntoRange = localVars[16];
					latg = localVars[15];
					disText2 = localVars[14];
					puntoActive = localVars[13];
					radarText = localVars[12];
					lonTo = localVars[11];
					latFrom = localVars[10];
					found = localVars[9];
					rbo = localVars[8];
					oldDist = localVars[7];
					disText = localVars[6];
					speedFactor = localVars[5];
					latTo = localVars[4];
					newDist = localVars[3];
					puntoSound = localVars[2];
					dist = localVars[1];
					longg = localVars[0];
					// With error label 1, the failed tick is abandoned. The flag is cleared so the
					// next tick runs normally, and timer2, which the failed tick had switched off,
					// is switched back on. Any other positive value would fall through and run the
					// body with the restored locals.
					if (err__main_timer2_tick1 == 1)
					{
						err__main_timer2_tick1 = 0;
						__main_timer2.Enabled = bool.Parse("true".ToLower(cul));
						return "";
					}
				}
				// From here on, an exception goes to the recovery path in the catch block instead
				// of ShowError.
				errorLabel = 1;
				System.Windows.Forms.Application.DoEvents();

				// A valid fix with a usable speed is required
				bool fixOk = false;
				// The fix is rejected when the status is "V", when the speed, altitude, latitude
				// or longitude text is empty, when the speed is "0", or when it parses below 3.
				// For example, a speed of "2.5" returns before timer2 is touched, so the timer
				// keeps running.
				if (!(__main_gps1.Status == "V") && !(__main_gps1.SpeedOverGround == "") && !(__main_gps1.SpeedOverGround == "0") && !(__main_gps1.Altitude == ""))
				{
					if (__main_gps1.DecimalLatitude.ToString(cul) != "")
					{
						if (__main_gps1.DecimalLongitude.ToString(cul) != "" && !(double.Parse(__main_gps1.SpeedOverGround, cul) < 3d))
						{
							fixOk = true;
						}
					}
				}
				if (!fixOk) return "";

				// This return also leaves timer2 running; it happens when the serial object's
				// CommPort renders as "false".
				if (__main_serial1.CommPort.ToString(cul) == "false") return "";

				latg = __main_gps1.DecimalLatitude.ToString(cul);
				longg = __main_gps1.DecimalLongitude.ToString(cul);
				rbo = __main_gps1.CourseOverGround;
				// timer2 stays off for the rest of this tick, so no new tick starts while the
				// table is rebuilt. Only the end of the method (when no alarm fired) and the error
				// path switch it back on.
				__main_timer2.Enabled = bool.Parse("false".ToLower(cul));

				// Because the counter is reset to "0" after each scan and incremented otherwise,
				// the query runs on every sixth tick that gets this far.
				if (LCompareEqual(var__main_contadortick2, "5"))
				{
					// Scan window ahead of the vehicle, depending on the heading
					double heading = NumOrZero(rbo);
					// An empty course reads as heading 0 and uses the northward window. A heading
					// below 0 or above 360 matches no branch and leaves the bounds at their
					// earlier values, which are "" (read as 0) on a fresh call.
					if (heading >= 0d && heading <= 45d)
					{
						// Longitude offsets scale by 4000/3300 × 1e-5 and latitude offsets by 1e-5
						// alone. For example, ancho 1000 gives ±0.0121 degrees of longitude, and
						// largo 1000 gives 0.01 degrees of latitude beyond the current position.
						lonFrom = (NumOrZero(longg) - 4000d * NumOrZero(var__main_ancho_escaneo) / 3300d * 1e-05).ToString(cul);
						lonTo = (NumOrZero(longg) + 4000d * NumOrZero(var__main_ancho_escaneo) / 3300d * 1e-05).ToString(cul);
						latFrom = latg;
						latTo = (NumOrZero(latg) + 3000d * NumOrZero(var__main_largo_escaneo) / 3000d * 1e-05).ToString(cul);
					}
					else if (heading > 315d && heading <= 360d)
					{
						lonFrom = (NumOrZero(longg) - 4000d * NumOrZero(var__main_ancho_escaneo) / 3300d * 1e-05).ToString(cul);
						lonTo = (NumOrZero(longg) + 4000d * NumOrZero(var__main_ancho_escaneo) / 3300d * 1e-05).ToString(cul);
						latFrom = latg;
						latTo = (NumOrZero(latg) + 3000d * NumOrZero(var__main_largo_escaneo) / 3000d * 1e-05).ToString(cul);
					}
					else if (heading > 45d && heading <= 135d)
					{
						// For headings 45 to 135 and 225 to 315 the roles swap. The box starts at
						// the current longitude and reaches out by largo along it, while spanning
						// ± ancho along latitude.
						lonFrom = longg;
						lonTo = (NumOrZero(longg) + 4000d * NumOrZero(var__main_largo_escaneo) / 3300d * 1e-05).ToString(cul);
						latFrom = (NumOrZero(latg) - 3000d * NumOrZero(var__main_ancho_escaneo) / 3000d * 1e-05).ToString(cul);
						latTo = (NumOrZero(latg) + 3000d * NumOrZero(var__main_ancho_escaneo) / 3000d * 1e-05).ToString(cul);
					}
					else if (heading > 135d && heading <= 225d)
					{
						lonFrom = (NumOrZero(longg) - 4000d * NumOrZero(var__main_ancho_escaneo) / 3300d * 1e-05).ToString(cul);
						lonTo = (NumOrZero(longg) + 4000d * NumOrZero(var__main_ancho_escaneo) / 3300d * 1e-05).ToString(cul);
						latFrom = latg;
						latTo = (NumOrZero(latg) - 3000d * NumOrZero(var__main_largo_escaneo) / 3000d * 1e-05).ToString(cul);
					}
					else if (heading > 225d && heading <= 315d)
					{
						lonFrom = longg;
						lonTo = (NumOrZero(longg) - 4000d * NumOrZero(var__main_largo_escaneo) / 3300d * 1e-05).ToString(cul);
						latFrom = (NumOrZero(latg) - 3000d * NumOrZero(var__main_ancho_escaneo) / 3000d * 1e-05).ToString(cul);
						latTo = (NumOrZero(latg) + 3000d * NumOrZero(var__main_ancho_escaneo) / 3000d * 1e-05).ToString(cul);
					}

					// A new command replaces the previous one on each scan. The old object's entry
					// is removed from CEnhancedObject.htShemotAzamim before the new one is
					// registered there and in htControls under the same key.
					if (htControls["__main_qrysystem"]!=null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qrysystem"]);__main_qrysystem=new B4PSQL.Command("",__main_dbsystem.Value);htControls["__main_qrysystem"]=__main_qrysystem;
					CEnhancedObject.htShemotAzamim[__main_qrysystem]="__main_qrysystem";
					// Min and Max order each pair because the southward and westward windows
					// produce a From bound larger than the To bound, and BETWEEN needs the smaller
					// value first.
					__main_qrysystem.CommandText = "SELECT ID, LATITUD, LONGITUD, VEL, RUMBO, CARRETERA, '', TIPO, ESPECIAL, DISTANCIA, CARRETERA FROM RADARES WHERE (LATITUD BETWEEN " + System.Math.Min(NumOrZero(latFrom), NumOrZero(latTo)).ToString(cul) + " AND " + System.Math.Max(NumOrZero(latFrom), NumOrZero(latTo)).ToString(cul) + ")";
					if (NumOrZero(lonFrom) < 0d && NumOrZero(lonTo) < 0d)
					{
						__main_qrysystem.CommandText = __main_qrysystem.CommandText + "AND (LONGITUD BETWEEN " + System.Math.Min(NumOrZero(lonFrom), NumOrZero(lonTo)).ToString(cul) + " AND " + System.Math.Max(NumOrZero(lonFrom), NumOrZero(lonTo)).ToString(cul) + ")";
					}
					else
					{
						__main_qrysystem.CommandText = __main_qrysystem.CommandText + "AND (LONGITUD BETWEEN " + System.Math.Min(NumOrZero(lonFrom), NumOrZero(lonTo)).ToString(cul) + " AND " + System.Math.Max(NumOrZero(lonFrom), NumOrZero(lonTo)).ToString(cul) + ")";
					}

					// Only the radar types that are switched on
					__main_qrysystem.CommandText = __main_qrysystem.CommandText + "AND TIPO IN(";
					// Row i of var__main_puntop describes type i+1. For example, if rows 0 and 6
					// hold "1" in column 0, the clause becomes TIPO IN('1', '7'). The loop's
					// increment keeps idx equal to the counter as text.
					idx = "0";
					for (double tipo = double.Parse(idx, cul); tipo <= 15d; tipo++, idx = tipo.ToString(cul))
					{
						puntoActive = ((string[,])var__main_puntop)[(int)NumOrZero(idx), 0];
						if (LCompareEqual(puntoActive == null ? "" : puntoActive, "1"))
						{
							if (__main_qrysystem.CommandText.EndsWith("IN("))
							{
								__main_qrysystem.CommandText = __main_qrysystem.CommandText + "'" + (NumOrZero(idx) + 1d).ToString(cul) + "'";
							}
							else
							{
								__main_qrysystem.CommandText = __main_qrysystem.CommandText + ", '" + (NumOrZero(idx) + 1d).ToString(cul) + "'";
							}
						}
					}
					__main_qrysystem.CommandText = __main_qrysystem.CommandText + ")";

					if (htControls["__main_dssystem"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_dssystem"]);
					__main_dssystem = new B4PSQL.DataReader();
					htControls["__main_dssystem"] = __main_dssystem;
					CEnhancedObject.htShemotAzamim[__main_dssystem] = "__main_dssystem";
					__main_dssystem.Value = __main_qrysystem.ExecuteReader();
					((Control)__main_temp).Enabled = bool.Parse("false".ToLower(cul));
					// Rows are read only when IsDBNull(0) reports false. The table control was
					// disabled just before and is re-enabled at the end only when no alarm fires.
					if (__main_dssystem.IsDBNull(0).ToString(cul).ToLower(cul) == "false")
					{
						while (__main_dssystem.ReadNextRow().ToString(cul).ToLower(cul) == "true")
						{
							// Skip radars already in the table
							found = "false";
							idx = "0";
							// Linear search of the table's current view for a row whose ID cell
							// text equals column 0 of the result.
							for (double row = double.Parse(idx, cul), lastRow = __main_temp.dataTable.DefaultView.Count - 1d; row <= lastRow; row++, idx = row.ToString(cul))
							{
								if ((string)__main_temp.GetCell("ID", (int)row, true) == __main_dssystem.GetValue(0))
								{
									found = "true";
									break;
								}
							}
							if (LCompareEqual(found, "false"))
							{
								// Only type "16" gets the reformatted column 10 text appended to
								// column 5's decrypted text; other types use the decrypted text
								// alone.
								if (__main_dssystem.GetValue(7) == "16")
								{
									fechaRadar = this.Other.SubString(__main_dssystem.GetValue(10), 8, 2) + "/" + this.Other.SubString(__main_dssystem.GetValue(10), 5, 2) + "-" + this.Other.SubString(__main_dssystem.GetValue(10), 11, 8);
									radarText = __main_decryptit(__main_dssystem.GetValue(5)) + fechaRadar;
								}
								else
								{
									radarText = __main_decryptit(__main_dssystem.GetValue(5));
								}
								// Entries whose calculated distance from the current position
								// exceeds 10 are skipped on this scan but can still be added on a
								// later one.
								dist = __main_calcular_distancia(latg, longg, __main_dssystem.GetValue(1), __main_dssystem.GetValue(2));
								if (NumOrZero(dist) <= 10d)
								{
									// Sixteen values go to AddRow in the table's column order.
									// Index 9 starts as "0", index 13 as "N", and index 12 is the
									// floor of var__main_dis[1], or 0 when that entry is null.
									object[] values = new object[16];
									values[0] = __main_dssystem.GetValue(0);
									values[1] = __main_dssystem.GetValue(1);
									values[2] = __main_dssystem.GetValue(2);
									values[3] = __main_decryptit(__main_dssystem.GetValue(3));
									values[4] = __main_decryptit(__main_dssystem.GetValue(4));
									values[5] = radarText;
									values[6] = __main_dssystem.GetValue(6);
									values[7] = __main_dssystem.GetValue(7);
									values[8] = dist;
									values[9] = "0";
									values[10] = __main_dssystem.GetValue(8);
									values[11] = __main_dssystem.GetValue(9);
									disText = ((string[])var__main_dis)[1];
									values[12] = System.Math.Floor(disText == null ? 0d : NumOrZero(disText)).ToString(cul);
									values[13] = "N";
									// Because the query only admits types '1' to '16', type minus
									// 1 indexes rows 0 to 15 of var__main_puntop, the same rows
									// the TIPO loop reads. Columns 2 and 3 are copied, with null
									// stored as "".
									puntoSound = ((string[,])var__main_puntop)[(int)(double.Parse(__main_dssystem.GetValue(7), cul) - 1d), 2];
									values[14] = puntoSound == null ? "" : puntoSound;
									puntoExtra = ((string[,])var__main_puntop)[(int)(double.Parse(__main_dssystem.GetValue(7), cul) - 1d), 3];
									values[15] = puntoExtra == null ? "" : puntoExtra;
									__main_temp.AddRow(values);
								}
							}
						}
					}
					// On success the reader is closed here; on failure the catch block closes it.
					__main_dssystem.Close();
					var__main_contadortick2 = "0";
				}
				else
				{
					// Empty counter text counts as 0, so a cleared counter reaches "5" after five
					// increments.
					var__main_contadortick2 = (NumOrZero(var__main_contadortick2) + 1d).ToString(cul);
				}

				// Update distances; radars that get farther away are marked
				idx = "0";
				// The view count is taken once before the loop; this loop only sets cells and
				// never adds or removes rows, so the bound stays valid.
				for (double row = double.Parse(idx, cul), lastRow = __main_temp.dataTable.DefaultView.Count - 1d; row <= lastRow; row++, idx = row.ToString(cul))
				{
					int rowIndex = (int)row;
					oldDist = (string)__main_temp.GetCell("Dst", rowIndex, true);
					newDist = __main_calcular_distancia(latg, longg, (string)__main_temp.GetCell("Lat", rowIndex, true), (string)__main_temp.GetCell("Lon", rowIndex, true));
					// The stored Dst is compared with a fresh distance. For example, 0.52 stored
					// and 0.55 now marks X as "1" and keeps Dst at 0.52. Rows whose X is "3" are
					// never marked here and always get Dst and DR refreshed.
					if (NumOrZero(oldDist) < NumOrZero(newDist) && (string)__main_temp.GetCell("X", rowIndex, true) != "3")
					{
						__main_temp.SetCell("X", rowIndex, "1");
					}
					else
					{
						__main_temp.SetCell("Dst", rowIndex, newDist);
						disText2 = ((string[])var__main_dis)[1];
						__main_temp.SetCell("DR", rowIndex, System.Math.Floor(disText2 == null ? 0d : NumOrZero(disText2)).ToString(cul));
					}
				}

				// Remove the marked radars
				latg = "0";
				// From here on latg no longer holds the latitude; it is reused as a flag, with "0"
				// meaning another pass is needed.
				while (LCompareEqual(latg, "0"))
				{
					latg = "1";
					idx = "0";
					for (double row = double.Parse(idx, cul), lastRow = __main_temp.dataTable.DefaultView.Count - 1d; row <= lastRow; row++, idx = row.ToString(cul))
					{
						if ((string)__main_temp.GetCell("X", (int)row, true) == "1")
						{
							// After each deletion the pass restarts, because Delete followed by
							// AcceptChanges removes the row from the view, shifts later indices
							// down and lowers the count the loop bound came from. Passes repeat
							// until one finds no X of "1".
							__main_temp.dataTable.DefaultView[(int)row].Delete();
							__main_temp.dataTable.AcceptChanges();
							latg = "0";
							break;
						}
					}
				}

				found = "false";
				// speedFactor divides each type's alarm range below. It is 1 when automatic speed
				// is "N" or the speed is high, and 2 or 3 at lower speeds.
				if (LCompareEqual(var__main_autospeed, "N"))
				{
					speedFactor = "1";
				}
				else
				{
					// __main_vel.Text must parse as a number, or the error path is taken.
					double speed = double.Parse(__main_vel.Text, cul);
					if (__main_lbltipovel.Text == "Km/h")
					{
						if (speed > 0d && speed <= 50d) speedFactor = "3";
						else if (speed > 50d && speed <= 80d) speedFactor = "2";
						else speedFactor = "1";
					}
					else if (__main_lbltipovel.Text == "Millas")
					{
						// The limits 31 and 50 equal the km/h limits 50 and 80 at about 1.609 km
						// per unit. In every branch, a speed of 0 or less gives factor 1.
						if (speed > 0d && speed <= 31d) speedFactor = "3";
						else if (speed > 31d && speed <= 50d) speedFactor = "2";
						else speedFactor = "1";
					}
					else
					{
						if (speed > 0d && speed <= 27d) speedFactor = "3";
						else if (speed > 27d && speed <= 43d) speedFactor = "2";
						else speedFactor = "1";
					}
				}

				// Alarm for the first radar in range that matches the heading
				idx = "0";
				// Each match breaks out of the loop, so only the first row in view order that
				// passes every check is handled.
				for (double row = double.Parse(idx, cul), lastRow = __main_temp.dataTable.DefaultView.Count - 1d; row <= lastRow; row++, idx = row.ToString(cul))
				{
					int rowIndex = (int)row;
					double dstMeters = (double)__main_temp.GetCell("Dst", rowIndex, false) * 1000d;
					puntoRange = ((string[,])var__main_puntop)[(int)((double)__main_temp.GetCell("Tipo", rowIndex, false) - 1d), 1];
					// Dst × 1000 is compared with column 1 of the type's var__main_puntop row
					// divided by speedFactor. For example, range "600" at factor 3 allows 200, so
					// Dst 0.15 (150) passes and 0.25 (250) does not. A null range reads as 0.
					if (!(dstMeters <= (puntoRange == null ? 0d : NumOrZero(puntoRange)) / NumOrZero(speedFactor))) continue;
					// Rows at 30 or less after scaling, and rows whose Mute cell is not "N", are
					// passed over.
					if (!((double)__main_temp.GetCell("Dst", rowIndex, false) * 1000d > 30d)) continue;
					if ((string)__main_temp.GetCell("Mute", rowIndex, true) != "N") continue;

					// For ESP "N" the window is course ± filter1. A match sets found only when
					// __main_doble_rumbo(idx) returns "true", and that call runs only after the
					// angle test passes. This branch makes no alarm call of its own for angled
					// rows.
					if ((string)__main_temp.GetCell("ESP", rowIndex, true) == "N")
					{
						// An Rbo of "360" fires for any course, without the angle test.
						if ((string)__main_temp.GetCell("Rbo", rowIndex, true) == "360")
						{
							__main_activar_alarma_gps((string)__main_temp.GetCell("Lat", rowIndex, true), (string)__main_temp.GetCell("Lon", rowIndex, true), idx);
							found = "true";
							break;
						}
						double course = double.Parse(__main_gps1.CourseOverGround, cul);
						double filter1 = NumOrZero(var__main_filtro1_escaneo);
						// If the window lies inside 0 to 360, Rbo must fall between its ends; for
						// example, course 90 with filter 20 accepts 70 to 110.
						if (course + filter1 < 360d && course - filter1 > 0d)
						{
							if (course + filter1 >= (double)__main_temp.GetCell("Rbo", rowIndex, false) && course - filter1 <= (double)__main_temp.GetCell("Rbo", rowIndex, false) && __main_doble_rumbo(idx) == "true")
							{
								found = "true";
								break;
							}
							continue;
						}
						// If the window crosses 360, it wraps: for example, course 350 with filter
						// 20 spans 330 to 370, so an Rbo of 330 or more, or of 10 or less,
						// matches.
						if (course + filter1 > 360d && course - filter1 < 360d)
						{
							if ((((double)__main_temp.GetCell("Rbo", rowIndex, false) <= 360d && course - filter1 <= (double)__main_temp.GetCell("Rbo", rowIndex, false)) || ((double)__main_temp.GetCell("Rbo", rowIndex, false) >= 0d && course + filter1 - 360d >= (double)__main_temp.GetCell("Rbo", rowIndex, false))) && __main_doble_rumbo(idx) == "true")
							{
								found = "true";
								break;
							}
							continue;
						}
						// If the window crosses 0, it wraps the other way: for example, course 10
						// with filter 20 accepts an Rbo up to 30 or from 350 up.
						if (course - filter1 < 0d && course + filter1 > 0d && ((((double)__main_temp.GetCell("Rbo", rowIndex, false) >= 0d && course + filter1 >= (double)__main_temp.GetCell("Rbo", rowIndex, false)) || 360d + course - filter1 <= (double)__main_temp.GetCell("Rbo", rowIndex, false))) && __main_doble_rumbo(idx) == "true")
						{
							found = "true";
							break;
						}
					}
					else
					{
						if ((string)__main_temp.GetCell("Rbo", rowIndex, true) == "360")
						{
							__main_activar_alarma_gps((string)__main_temp.GetCell("Lat", rowIndex, true), (string)__main_temp.GetCell("Lon", rowIndex, true), idx);
							found = "true";
							break;
						}
						double course = double.Parse(__main_gps1.CourseOverGround, cul);
						double filter1 = NumOrZero(var__main_filtro1_escaneo);
						double filter2 = NumOrZero(var__main_filtro2_escaneo);
						// Other ESP values widen the window by filter2 on both sides and call
						// __main_activar_alarma_gps directly, using the same three wrap cases. For
						// example, course 100 with filters 20 and 10 accepts 70 to 130.
						double high = course + filter1 + filter2;
						double low = course - filter1 - filter2;
						if (high < 360d && low > 0d)
						{
							if (high >= (double)__main_temp.GetCell("Rbo", rowIndex, false) && low <= (double)__main_temp.GetCell("Rbo", rowIndex, false))
							{
								__main_activar_alarma_gps((string)__main_temp.GetCell("Lat", rowIndex, true), (string)__main_temp.GetCell("Lon", rowIndex, true), idx);
								found = "true";
								break;
							}
							continue;
						}
						if (high > 360d && low < 360d)
						{
							if (((double)__main_temp.GetCell("Rbo", rowIndex, false) <= 360d && low <= (double)__main_temp.GetCell("Rbo", rowIndex, false)) || ((double)__main_temp.GetCell("Rbo", rowIndex, false) >= 0d && high - 360d >= (double)__main_temp.GetCell("Rbo", rowIndex, false)))
							{
								__main_activar_alarma_gps((string)__main_temp.GetCell("Lat", rowIndex, true), (string)__main_temp.GetCell("Lon", rowIndex, true), idx);
								found = "true";
								break;
							}
							continue;
						}
						if (low < 0d && high > 0d)
						{
							if (((double)__main_temp.GetCell("Rbo", rowIndex, false) >= 0d && high >= (double)__main_temp.GetCell("Rbo", rowIndex, false)) || 360d + course - filter1 - filter2 <= (double)__main_temp.GetCell("Rbo", rowIndex, false))
							{
								__main_activar_alarma_gps((string)__main_temp.GetCell("Lat", rowIndex, true), (string)__main_temp.GetCell("Lon", rowIndex, true), idx);
								found = "true";
								break;
							}
						}
					}
				}

				// When no alarm fired, the table is redrawn and re-enabled and timer2 resumes.
				// After an alarm, this method leaves timer2 off, and on a scan tick it also leaves
				// the table control disabled.
				if (LCompareEqual(found, "false"))
				{
					((Control)__main_temp).Refresh();
					((Control)__main_temp).Enabled = bool.Parse("true".ToLower(cul));
					__main_timer2.Enabled = bool.Parse("true".ToLower(cul));
				}
				return "";
			}
			catch (Exception ex)
			{
				// The reader is closed whenever it exists, since the exception may have come while
				// it was open.
				if (__main_dssystem != null) __main_dssystem.Close();
				// errorLabel is only ever 0 or 1 in this method, so this path always hands the
				// recursive call label 1.
				if (errorLabel > 0)
				{
					lastError = ex;
					err__main_timer2_tick1 = errorLabel;
					// The 21 locals are saved in the same index order the restore block reads
					// them.
					string[] saved = new string[21];
					saved[0] = longg;
					saved[1] = dist;
					saved[2] = puntoSound;
					saved[3] = newDist;
					saved[4] = latTo;
					saved[5] = speedFactor;
					saved[6] = disText;
					saved[7] = oldDist;
					saved[8] = rbo;
					saved[9] = found;
					saved[10] = latFrom;
					saved[11] = lonTo;
					saved[12] = radarText;
					saved[13] = puntoActive;
					saved[14] = disText2;
					saved[15] = latg;
					saved[16] = puntoRange;
					saved[17] = idx;
					saved[18] = lonFrom;
					saved[19] = puntoExtra;
					saved[20] = fechaRadar;
					localVars = saved;
					// The recursive call sees the flag at 1, restores the locals, clears the flag,
					// re-enables timer2 and returns "", so the failed tick is dropped and the next
					// one starts fresh.
					return __main_timer2_tick1();
				}
				// Only an exception raised before errorLabel is set, such as in the restore block,
				// reaches ShowError.
				ShowError(ex, "__main_timer2_tick1");
				return "";
			}
		}
	
    }
}
