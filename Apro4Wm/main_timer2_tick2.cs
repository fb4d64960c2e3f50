/*
 * Runs one tick of a GPS radar-warning timer. When the GPS reports valid data and the vehicle is
 * moving, it sometimes queries the RADARES table for radars in a box ahead of the current heading
 * and adds new ones that are in range to the __main_temp grid. Every tick then updates distances,
 * drops radars the vehicle is moving away from, and raises an alarm for the first radar that is
 * close enough and lines up with the heading. The method disables __main_timer2 while it works and
 * turns it back on only when no alarm was raised. If an error occurs, the locals are saved to
 * localVars and the method calls itself again to finish the tick.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Microsoft.Win32;
using Telnorel.EnhancedControls;
using Telnorel;

namespace Telnorel {
	public partial class b4p {
		/// <summary>
		/// Always returns an empty string. The result is shown through the __main_temp grid, the
		/// timer state and alarm calls, not through the return value.
		/// </summary>
		private string __main_timer2_tick2() {
			string var__main_gpslong = "";
			string var__main_distancia = "";
			string var__main_distancia_nueva = "";
			string var__main_lat_sup = "";
			string var__main_punto_activo = "";
			string var__main_dis_alta = "";
			string var__main_punto_col3 = "";
			string var__main_multiplicador = "";
			string var__main_distancia_anterior = "";
			string var__main_rumbo = "";
			string var__main_found = "";
			string var__main_lat_inf = "";
			string var__main_lon_sup = "";
			string var__main_dis_refresco = "";
			string var__main_informa = "";
			string var__main_gpslat = "";
			string var__main_punto_distancia = "";
			string var__main_i = "";
			string var__main_punto_col2 = "";
			string var__main_lon_inf = "";
			string var__main_fecha_radar = "";
			// errorLabel stays 0 until the restore block has finished. An exception before that
			// point goes straight to ShowError instead of the re-entry path.
			int errorLabel = 0;
			try {
				// A positive err__main_timer2_tick2 means this call is the re-entry made by the
				// catch block. The locals are read back from localVars in the reverse of the order
				// they were saved.
				if (err__main_timer2_tick2 > 0) {
					var__main_fecha_radar = localVars[20];
					var__main_lon_inf = localVars[19];
					var__main_punto_col2 = localVars[18];
					var__main_i = localVars[17];
					var__main_punto_distancia = localVars[16];
					var__main_gpslat = localVars[15];
					var__main_informa = localVars[14];
					var__main_dis_refresco = localVars[13];
					var__main_lon_sup = localVars[12];
					var__main_lat_inf = localVars[11];
					var__main_found = localVars[10];
					var__main_rumbo = localVars[9];
					var__main_distancia_anterior = localVars[8];
					var__main_multiplicador = localVars[7];
					var__main_punto_col3 = localVars[6];
					var__main_dis_alta = localVars[5];
					var__main_punto_activo = localVars[4];
					var__main_lat_sup = localVars[3];
					var__main_distancia_nueva = localVars[2];
					var__main_distancia = localVars[1];
					var__main_gpslong = localVars[0];
					// errorLabel is only ever set to 1, so every re-entry ends here. It clears the
					// error flag and re-enables the timer that was turned off at the start of the
					// failed tick, and the rest of that tick is abandoned.
					if (err__main_timer2_tick2 == 1) {
						err__main_timer2_tick2 = 0;
						__main_timer2.Enabled = bool.Parse("true");
						return "";
					}
				}
				errorLabel = 1;
				// Handles pending window messages before the GPS driver is read.
				System.Windows.Forms.Application.DoEvents();
				// Sin datos válidos del GPS o parado no se hace nada
				if (__main_gpsdrv.Speed.ToString(cul) == __main_gpsdrv.InvalidData.ToString(cul)
					|| __main_gpsdrv.Speed.ToString(cul) == "0"
					|| __main_gpsdrv.Latitude.ToString(cul) == __main_gpsdrv.InvalidData.ToString(cul)
					|| __main_gpsdrv.Longitude.ToString(cul) == __main_gpsdrv.InvalidData.ToString(cul)
					|| __main_gpsdrv.Speed < 3d) {
					// These early returns come before the timer is disabled, so the timer keeps
					// firing. For example, a reading of 2.5 for Speed fails the under-3 test and
					// nothing else runs.
					return "";
				}
				// Opened is compared as lower-case text, so only the string "false" stops the
				// tick.
				if (__main_gpsdrv.Opened.ToString(cul).ToLower(cul) == "false") {
					return "";
				}
				var__main_gpslat = __main_gpsdrv.Latitude.ToString(cul);
				var__main_gpslong = __main_gpsdrv.Longitude.ToString(cul);
				var__main_rumbo = __main_gpsdrv.Heading.ToString(cul);
				// Keeps the timer from firing again while this tick runs. It is turned back on at
				// the end only when no alarm was raised, or by the error path.
				__main_timer2.Enabled = bool.Parse("false");
				// The database search runs only when the counter reads "5", after which it is
				// reset to "0". Starting from "0", that gives one search on every sixth tick that
				// gets past the checks above.
				if (LCompareEqual(var__main_contadortick2, "5")) {
					// Zona de búsqueda según el rumbo
					double rumbo = (var__main_rumbo == "" ? 0d : double.Parse(var__main_rumbo, cul));
					double longitud = (var__main_gpslong == "" ? 0d : double.Parse(var__main_gpslong, cul));
					double latitud = (var__main_gpslat == "" ? 0d : double.Parse(var__main_gpslat, cul));
					// Each heading band builds a box that starts at the current position and
					// extends forward. Its width comes from var__main_ancho_escaneo and its
					// forward depth from var__main_largo_escaneo. For example, ancho 5 gives
					// 4000*5/3300*1e-05 ≈ 0.0000606 on each side in longitude, and largo 5 gives
					// 0.00005 forward in latitude. If the heading falls outside every band, the
					// bounds keep their previous values.
					if (rumbo >= 0d && rumbo <= 45d) {
						double ancho = (var__main_ancho_escaneo == "" ? 0d : double.Parse(var__main_ancho_escaneo, cul));
						double largo = (var__main_largo_escaneo == "" ? 0d : double.Parse(var__main_largo_escaneo, cul));
						var__main_lon_inf = (longitud - 4000d * ancho / 3300d * 1e-05).ToString(cul);
						var__main_lon_sup = (longitud + 4000d * ancho / 3300d * 1e-05).ToString(cul);
						var__main_lat_inf = var__main_gpslat;
						var__main_lat_sup = (latitud + 3000d * largo / 3000d * 1e-05).ToString(cul);
					} else if (rumbo > 315d && rumbo <= 360d) {
						double ancho = (var__main_ancho_escaneo == "" ? 0d : double.Parse(var__main_ancho_escaneo, cul));
						double largo = (var__main_largo_escaneo == "" ? 0d : double.Parse(var__main_largo_escaneo, cul));
						var__main_lon_inf = (longitud - 4000d * ancho / 3300d * 1e-05).ToString(cul);
						var__main_lon_sup = (longitud + 4000d * ancho / 3300d * 1e-05).ToString(cul);
						var__main_lat_inf = var__main_gpslat;
						var__main_lat_sup = (latitud + 3000d * largo / 3000d * 1e-05).ToString(cul);
					} else if (rumbo > 45d && rumbo <= 135d) {
						double largo = (var__main_largo_escaneo == "" ? 0d : double.Parse(var__main_largo_escaneo, cul));
						double ancho = (var__main_ancho_escaneo == "" ? 0d : double.Parse(var__main_ancho_escaneo, cul));
						var__main_lon_inf = var__main_gpslong;
						var__main_lon_sup = (longitud + 4000d * largo / 3300d * 1e-05).ToString(cul);
						var__main_lat_inf = (latitud - 3000d * ancho / 3000d * 1e-05).ToString(cul);
						var__main_lat_sup = (latitud + 3000d * ancho / 3000d * 1e-05).ToString(cul);
					} else if (rumbo > 135d && rumbo <= 225d) {
						double ancho = (var__main_ancho_escaneo == "" ? 0d : double.Parse(var__main_ancho_escaneo, cul));
						double largo = (var__main_largo_escaneo == "" ? 0d : double.Parse(var__main_largo_escaneo, cul));
						var__main_lon_inf = (longitud - 4000d * ancho / 3300d * 1e-05).ToString(cul);
						var__main_lon_sup = (longitud + 4000d * ancho / 3300d * 1e-05).ToString(cul);
						var__main_lat_inf = var__main_gpslat;
						var__main_lat_sup = (latitud - 3000d * largo / 3000d * 1e-05).ToString(cul);
					} else if (rumbo > 225d && rumbo <= 315d) {
						double largo = (var__main_largo_escaneo == "" ? 0d : double.Parse(var__main_largo_escaneo, cul));
						double ancho = (var__main_ancho_escaneo == "" ? 0d : double.Parse(var__main_ancho_escaneo, cul));
						var__main_lon_inf = var__main_gpslong;
						var__main_lon_sup = (longitud - 4000d * largo / 3300d * 1e-05).ToString(cul);
						var__main_lat_inf = (latitud - 3000d * ancho / 3000d * 1e-05).ToString(cul);
						var__main_lat_sup = (latitud + 3000d * ancho / 3000d * 1e-05).ToString(cul);
					}
					// Before the new command object replaces the old one, the old object's name
					// entry is removed from htShemotAzamim. The new object is then recorded in
					// both htControls and htShemotAzamim under the same name.
					if (htControls["__main_qrysystem"] != null) {
						CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qrysystem"]);
					}
					__main_qrysystem = new B4PSQL.Command("", __main_dbsystem.Value);
					htControls["__main_qrysystem"] = __main_qrysystem;
					CEnhancedObject.htShemotAzamim[__main_qrysystem] = "__main_qrysystem";
					double limiteLatInf = (var__main_lat_inf == "" ? 0d : double.Parse(var__main_lat_inf, cul));
					double limiteLatSup = (var__main_lat_sup == "" ? 0d : double.Parse(var__main_lat_sup, cul));
					// BETWEEN is given the smaller bound first, so the box works in any heading
					// band.
					__main_qrysystem.CommandText = "SELECT ID, LATITUD, LONGITUD, VEL, RUMBO, CARRETERA, ' ' as KM, TIPO, ESPECIAL, DISTANCIA, FECHA FROM RADARES WHERE (LATITUD BETWEEN "
						+ System.Math.Min(limiteLatInf, limiteLatSup).ToString(cul) + " AND "
						+ System.Math.Max(limiteLatInf, limiteLatSup).ToString(cul) + ")";
					double limiteLonInf = (var__main_lon_inf == "" ? 0d : double.Parse(var__main_lon_inf, cul));
					double limiteLonSup = (var__main_lon_sup == "" ? 0d : double.Parse(var__main_lon_sup, cul));
					// The longitude condition is joined straight after the closing parenthesis.
					// The resulting ")AND (" is still valid SQL.
					if (limiteLonInf < 0d && limiteLonSup < 0d) {
						__main_qrysystem.CommandText = __main_qrysystem.CommandText + "AND (LONGITUD BETWEEN "
							+ System.Math.Min(limiteLonInf, limiteLonSup).ToString(cul) + " AND "
							+ System.Math.Max(limiteLonInf, limiteLonSup).ToString(cul) + ")";
					} else {
						__main_qrysystem.CommandText = __main_qrysystem.CommandText + "AND (LONGITUD BETWEEN "
							+ System.Math.Min(limiteLonInf, limiteLonSup).ToString(cul) + " AND "
							+ System.Math.Max(limiteLonInf, limiteLonSup).ToString(cul) + ")";
					}
					// Tipos de radar activos
					__main_qrysystem.CommandText = __main_qrysystem.CommandText + " AND TIPO IN(";
					// Builds a quoted list of active radar types. Row i of var__main_puntop is
					// active when column 0 is "1", and it maps to type i+1. For example, if rows 0
					// and 3 are active, the query ends with TIPO IN('1', '4').
					bool primerTipo = true;
					var__main_i = "0";
					double limiteTipos = 15d;
					double indiceTipos = double.Parse(var__main_i, cul);
					while (indiceTipos <= limiteTipos) {
						// var__main_i carries the loop index as text. It is parsed again on every
						// use and rewritten at the bottom of the loop.
						var__main_punto_activo = ((string[,])var__main_puntop)[(int)(var__main_i == "" ? 0d : double.Parse(var__main_i, cul)), 0];
						if (LCompareEqual(var__main_punto_activo == null ? "" : var__main_punto_activo, "1")) {
							double tipo = (var__main_i == "" ? 0d : double.Parse(var__main_i, cul)) + 1d;
							if (primerTipo) {
								__main_qrysystem.CommandText = __main_qrysystem.CommandText + "'" + tipo.ToString(cul) + "'";
								primerTipo = false;
							} else {
								__main_qrysystem.CommandText = __main_qrysystem.CommandText + ", '" + tipo.ToString(cul) + "'";
							}
						}
						indiceTipos = indiceTipos + 1d;
						var__main_i = indiceTipos.ToString(cul);
					}
					__main_qrysystem.CommandText = __main_qrysystem.CommandText + ")";
					// The data reader is re-registered under its name in the same way as the
					// command above.
					if (htControls["__main_dssystem"] != null) {
						CEnhancedObject.htShemotAzamim.Remove(htControls["__main_dssystem"]);
					}
					__main_dssystem = new B4PSQL.DataReader();
					htControls["__main_dssystem"] = __main_dssystem;
					CEnhancedObject.htShemotAzamim[__main_dssystem] = "__main_dssystem";
					__main_dssystem.Value = __main_qrysystem.ExecuteReader();
					((System.Windows.Forms.Control)__main_temp).Enabled = bool.Parse("false");
					// Rows from the query are read only when IsDBNull(0) reports false.
					if (__main_dssystem.IsDBNull(0).ToString(cul).ToLower(cul) == "false") {
						while (__main_dssystem.ReadNextRow().ToString(cul).ToLower(cul) == "true") {
							var__main_found = "false";
							var__main_i = "0";
							// The grid row count is taken again for each database row. Because of
							// this, a radar added from an earlier row of the same result set is
							// also seen as already present.
							double limiteTabla = __main_temp.dataTable.DefaultView.Count - 1d;
							double indiceTabla = double.Parse(var__main_i, cul);
							while (indiceTabla <= limiteTabla) {
								int fila = (int)(var__main_i == "" ? 0d : double.Parse(var__main_i, cul));
								// Matching is done by comparing the grid's ID cell as text with
								// column 0 of the current reader row. Only radars not already in
								// the grid go on to be processed.
								if ((string)__main_temp.GetCell("ID", fila, true) == __main_dssystem.GetValue(0)) {
									var__main_found = "true";
									break;
								}
								indiceTabla = indiceTabla + 1d;
								var__main_i = indiceTabla.ToString(cul);
							}
							if (LCompareEqual(var__main_found, "false")) {
								var__main_distancia = __main_calcular_distancia(var__main_gpslat, var__main_gpslong, __main_dssystem.GetValue(1), __main_dssystem.GetValue(2));
								// For type 16, a date suffix is added to the decrypted column 5.
								// It is built from two characters at offset 8, two at offset 5 and
								// eight at offset 11 of column 10, in the form aa/bb-cccccccc.
								if (__main_dssystem.GetValue(7) == "16") {
									var__main_fecha_radar = this.Other.SubString(__main_dssystem.GetValue(10), 8, 2) + "/"
										+ this.Other.SubString(__main_dssystem.GetValue(10), 5, 2) + "-"
										+ this.Other.SubString(__main_dssystem.GetValue(10), 11, 8);
									var__main_informa = __main_decryptit(__main_dssystem.GetValue(5)) + var__main_fecha_radar;
								} else {
									var__main_informa = __main_decryptit(__main_dssystem.GetValue(5));
								}
								// Only radars whose computed distance is at most 10 are added. A
								// missing distance parses as 0 and so passes this test.
								if ((var__main_distancia == "" ? 0d : double.Parse(var__main_distancia, cul)) <= 10d) {
									// The grid expects 16 values in this order. Columns 3 and 4
									// are decrypted, index 9 starts at "0" and index 13 at "N".
									object[] nuevaFila = new object[16];
									nuevaFila[0] = __main_dssystem.GetValue(0);
									nuevaFila[1] = __main_dssystem.GetValue(1);
									nuevaFila[2] = __main_dssystem.GetValue(2);
									nuevaFila[3] = __main_decryptit(__main_dssystem.GetValue(3));
									nuevaFila[4] = __main_decryptit(__main_dssystem.GetValue(4));
									nuevaFila[5] = var__main_informa;
									nuevaFila[6] = __main_dssystem.GetValue(6);
									nuevaFila[7] = __main_dssystem.GetValue(7);
									nuevaFila[8] = var__main_distancia;
									nuevaFila[9] = "0";
									nuevaFila[10] = __main_dssystem.GetValue(8);
									nuevaFila[11] = __main_dssystem.GetValue(9);
									var__main_dis_alta = ((string[])var__main_dis)[1];
									// Takes the whole-number part of var__main_dis[1]. For
									// example, "12.7" becomes "12", and a null or empty value
									// becomes "0".
									nuevaFila[12] = System.Math.Floor(var__main_dis_alta == null ? 0d : double.Parse(var__main_dis_alta == "" ? "0" : var__main_dis_alta, cul)).ToString(cul);
									nuevaFila[13] = "N";
									// The radar's type, read from column 7, selects row type-1 of
									// var__main_puntop. Columns 2 and 3 of that row are copied,
									// with null stored as "".
									var__main_punto_col2 = ((string[,])var__main_puntop)[(int)(double.Parse(__main_dssystem.GetValue(7), cul) - 1d), 2];
									nuevaFila[14] = var__main_punto_col2 == null ? "" : var__main_punto_col2;
									var__main_punto_col3 = ((string[,])var__main_puntop)[(int)(double.Parse(__main_dssystem.GetValue(7), cul) - 1d), 3];
									nuevaFila[15] = var__main_punto_col3 == null ? "" : var__main_punto_col3;
									__main_temp.AddRow(nuevaFila);
								}
							}
						}
					}
					// The reader is closed and the counter reset only on the search tick. Any
					// other qualifying tick just increments the counter, with "" becoming "1".
					__main_dssystem.Close();
					var__main_contadortick2 = "0";
				} else {
					var__main_contadortick2 = ((var__main_contadortick2 == "" ? 0d : double.Parse(var__main_contadortick2, cul)) + 1d).ToString(cul);
				}
				// Actualizar distancias y marcar los radares que se alejan
				var__main_i = "0";
				// The upper bound is fixed before the loop. This is safe because this pass only
				// changes cells and removes no rows.
				double limiteRefresco = __main_temp.dataTable.DefaultView.Count - 1d;
				double indiceRefresco = double.Parse(var__main_i, cul);
				while (indiceRefresco <= limiteRefresco) {
					int fila = (int)(var__main_i == "" ? 0d : double.Parse(var__main_i, cul));
					var__main_distancia_anterior = (string)__main_temp.GetCell("Dst", fila, true);
					var__main_distancia_nueva = __main_calcular_distancia(var__main_gpslat, var__main_gpslong, (string)__main_temp.GetCell("Lat", fila, true), (string)__main_temp.GetCell("Lon", fila, true));
					// A distance that grew since the last tick marks the row with X = "1" and
					// leaves its stored distance unchanged. For example, an old value of 0.8 and a
					// new value of 0.9 gets marked. Otherwise the row takes the new distance and a
					// fresh DR value from var__main_dis[1].
					if ((var__main_distancia_anterior == "" ? 0d : double.Parse(var__main_distancia_anterior, cul)) < (var__main_distancia_nueva == "" ? 0d : double.Parse(var__main_distancia_nueva, cul))) {
						__main_temp.SetCell("X", fila, "1");
					} else {
						__main_temp.SetCell("Dst", fila, var__main_distancia_nueva);
						var__main_dis_refresco = ((string[])var__main_dis)[1];
						__main_temp.SetCell("DR", fila, System.Math.Floor(var__main_dis_refresco == null ? 0d : double.Parse(var__main_dis_refresco == "" ? "0" : var__main_dis_refresco, cul)).ToString(cul));
					}
					indiceRefresco = indiceRefresco + 1d;
					var__main_i = indiceRefresco.ToString(cul);
				}
				// Borrar los radares marcados
				var__main_gpslat = "0";
				// var__main_gpslat is reused here as a "found one" flag, so after this block it
				// holds "1" rather than the latitude. Each pass deletes the first marked row,
				// calls AcceptChanges and starts over, because the deletion shifts the indices.
				// The loop ends after a full pass that finds no marked row.
				while (LCompareEqual(var__main_gpslat, "0")) {
					var__main_gpslat = "1";
					var__main_i = "0";
					double limiteBorrado = __main_temp.dataTable.DefaultView.Count - 1d;
					double indiceBorrado = double.Parse(var__main_i, cul);
					while (indiceBorrado <= limiteBorrado) {
						int fila = (int)(var__main_i == "" ? 0d : double.Parse(var__main_i, cul));
						if ((string)__main_temp.GetCell("X", fila, true) == "1") {
							__main_temp.dataTable.DefaultView[fila].Delete();
							__main_temp.dataTable.AcceptChanges();
							var__main_gpslat = "0";
							break;
						}
						indiceBorrado = indiceBorrado + 1d;
						var__main_i = indiceBorrado.ToString(cul);
					}
				}
				var__main_found = "false";
				// The multiplier divides each type's alarm distance. Slower speeds shrink the
				// alarm radius: 3 for the slowest band, 2 for the middle band, and 1 otherwise,
				// including zero or negative speeds. The speed bands depend on the unit label:
				// 50/80 for "Km/h", 31/50 for "Millas", and 27/43 for any other label.
				if (LCompareEqual(var__main_autospeed, "N")) {
					var__main_multiplicador = "1";
				} else {
					double velocidad = double.Parse(__main_vel.Text, cul);
					if (__main_lbltipovel.Text == "Km/h") {
						if (velocidad > 0d && velocidad <= 50d) {
							var__main_multiplicador = "3";
						} else if (velocidad > 50d && velocidad <= 80d) {
							var__main_multiplicador = "2";
						} else {
							var__main_multiplicador = "1";
						}
					} else if (__main_lbltipovel.Text == "Millas") {
						if (velocidad > 0d && velocidad <= 31d) {
							var__main_multiplicador = "3";
						} else if (velocidad > 31d && velocidad <= 50d) {
							var__main_multiplicador = "2";
						} else {
							var__main_multiplicador = "1";
						}
					} else if (velocidad > 0d && velocidad <= 27d) {
						var__main_multiplicador = "3";
					} else if (velocidad > 27d && velocidad <= 43d) {
						var__main_multiplicador = "2";
					} else {
						var__main_multiplicador = "1";
					}
				}
				// Comprobar avisos por distancia y rumbo
				var__main_i = "0";
				double limiteAlarma = __main_temp.dataTable.DefaultView.Count - 1d;
				double indiceAlarma = double.Parse(var__main_i, cul);
				while (indiceAlarma <= limiteAlarma) {
					int fila = (int)(var__main_i == "" ? 0d : double.Parse(var__main_i, cul));
					// A row qualifies when Dst*1000 is no more than var__main_puntop[Tipo-1,1]
					// divided by the multiplier, and above 30, and its Mute cell is "N". For
					// example, with a threshold of 600 and a multiplier of 3, a Dst of 0.15 gives
					// 150, which is below 200, so the row qualifies.
					double distanciaMetros = (double)__main_temp.GetCell("Dst", fila, false) * 1000d;
					var__main_punto_distancia = ((string[,])var__main_puntop)[(int)((double)__main_temp.GetCell("Tipo", fila, false) - 1d), 1];
					if (distanciaMetros <= (var__main_punto_distancia == null ? 0d : double.Parse(var__main_punto_distancia == "" ? "0" : var__main_punto_distancia, cul)) / (var__main_multiplicador == "" ? 0d : double.Parse(var__main_multiplicador, cul))
						&& (double)__main_temp.GetCell("Dst", fila, false) * 1000d > 30d
						&& (string)__main_temp.GetCell("Mute", fila, true) == "N") {
						// For rows whose ESP cell is "N", a Rbo of "360" triggers the alarm
						// whatever the heading. Otherwise the row must lie within ±filtro1 of the
						// GPS heading and __main_doble_rumbo must return "true". In that case this
						// code marks the row as found without calling __main_activar_alarma_gps
						// itself.
						if ((string)__main_temp.GetCell("ESP", fila, true) == "N") {
							if ((string)__main_temp.GetCell("Rbo", fila, true) == "360") {
								__main_activar_alarma_gps((string)__main_temp.GetCell("Lat", fila, true), (string)__main_temp.GetCell("Lon", fila, true), var__main_i);
								var__main_found = "true";
								break;
							}
							double filtro1 = (var__main_filtro1_escaneo == "" ? 0d : double.Parse(var__main_filtro1_escaneo, cul));
							if (__main_gpsdrv.Heading + filtro1 < 360d && __main_gpsdrv.Heading - filtro1 > 0d) {
								double rumboRadar = (double)__main_temp.GetCell("Rbo", fila, false);
								if (__main_gpsdrv.Heading + filtro1 >= rumboRadar
									&& __main_gpsdrv.Heading - filtro1 <= rumboRadar
									&& __main_doble_rumbo(var__main_i) == "true") {
									var__main_found = "true";
									break;
								}
							} else if (__main_gpsdrv.Heading + filtro1 > 360d && __main_gpsdrv.Heading - filtro1 < 360d) {
								double rumboRadar = (double)__main_temp.GetCell("Rbo", fila, false);
								if (((rumboRadar <= 360d && __main_gpsdrv.Heading - filtro1 <= rumboRadar)
									|| (rumboRadar >= 0d && __main_gpsdrv.Heading + filtro1 - 360d >= rumboRadar))
									&& __main_doble_rumbo(var__main_i) == "true") {
									var__main_found = "true";
									break;
								}
							} else if (__main_gpsdrv.Heading - filtro1 < 0d && __main_gpsdrv.Heading + filtro1 > 0d) {
								double rumboRadar = (double)__main_temp.GetCell("Rbo", fila, false);
								if (((rumboRadar >= 0d && __main_gpsdrv.Heading + filtro1 >= rumboRadar)
									|| 360d + __main_gpsdrv.Heading - filtro1 <= rumboRadar)
									&& __main_doble_rumbo(var__main_i) == "true") {
									var__main_found = "true";
									break;
								}
							}
						} else {
							// For rows whose ESP cell is not "N", the window is widened to
							// filtro1+filtro2 and a match calls __main_activar_alarma_gps
							// directly. Each break stops the scan, so at most one alarm is raised
							// per tick.
							if ((string)__main_temp.GetCell("Rbo", fila, true) == "360") {
								__main_activar_alarma_gps((string)__main_temp.GetCell("Lat", fila, true), (string)__main_temp.GetCell("Lon", fila, true), var__main_i);
								var__main_found = "true";
								break;
							}
							double filtro1 = (var__main_filtro1_escaneo == "" ? 0d : double.Parse(var__main_filtro1_escaneo, cul));
							double filtro2 = (var__main_filtro2_escaneo == "" ? 0d : double.Parse(var__main_filtro2_escaneo, cul));
							if (__main_gpsdrv.Heading + filtro1 + filtro2 < 360d && __main_gpsdrv.Heading - filtro1 - filtro2 > 0d) {
								double rumboRadar = (double)__main_temp.GetCell("Rbo", fila, false);
								if (__main_gpsdrv.Heading + filtro1 + filtro2 >= rumboRadar
									&& __main_gpsdrv.Heading - filtro1 - filtro2 <= rumboRadar) {
									__main_activar_alarma_gps((string)__main_temp.GetCell("Lat", fila, true), (string)__main_temp.GetCell("Lon", fila, true), var__main_i);
									var__main_found = "true";
									break;
								}
							} else if (__main_gpsdrv.Heading + filtro1 + filtro2 > 360d && __main_gpsdrv.Heading - filtro1 - filtro2 < 360d) {
								double rumboRadar = (double)__main_temp.GetCell("Rbo", fila, false);
								if ((rumboRadar <= 360d && __main_gpsdrv.Heading - filtro1 - filtro2 <= rumboRadar)
									|| (rumboRadar >= 0d && __main_gpsdrv.Heading + filtro1 + filtro2 - 360d >= rumboRadar)) {
									__main_activar_alarma_gps((string)__main_temp.GetCell("Lat", fila, true), (string)__main_temp.GetCell("Lon", fila, true), var__main_i);
									var__main_found = "true";
									break;
								}
							} else if (__main_gpsdrv.Heading - filtro1 - filtro2 < 0d && __main_gpsdrv.Heading + filtro1 + filtro2 > 0d) {
								double rumboRadar = (double)__main_temp.GetCell("Rbo", fila, false);
								if ((rumboRadar >= 0d && __main_gpsdrv.Heading + filtro1 + filtro2 >= rumboRadar)
									|| 360d + __main_gpsdrv.Heading - filtro1 - filtro2 <= rumboRadar) {
									__main_activar_alarma_gps((string)__main_temp.GetCell("Lat", fila, true), (string)__main_temp.GetCell("Lon", fila, true), var__main_i);
									var__main_found = "true";
									break;
								}
							}
						}
					}
					indiceAlarma = indiceAlarma + 1d;
					var__main_i = indiceAlarma.ToString(cul);
				}
				// When an alarm was raised, both the grid and the timer stay disabled here.
				if (LCompareEqual(var__main_found, "false")) {
					((System.Windows.Forms.Control)__main_temp).Refresh();
					((System.Windows.Forms.Control)__main_temp).Enabled = bool.Parse("true");
					__main_timer2.Enabled = bool.Parse("true");
				}
				return "";
			} catch (System.Exception e) {
				// When the error came after errorLabel was set, the exception is kept in lastError
				// and the locals are saved in the order the restore block expects, index 0 through
				// 20. The recursive call then takes the err == 1 path, which re-enables the timer
				// and ends the tick.
				if (errorLabel > 0) {
					lastError = e;
					err__main_timer2_tick2 = errorLabel;
					localVars = new string[] {
						var__main_gpslong,
						var__main_distancia,
						var__main_distancia_nueva,
						var__main_lat_sup,
						var__main_punto_activo,
						var__main_dis_alta,
						var__main_punto_col3,
						var__main_multiplicador,
						var__main_distancia_anterior,
						var__main_rumbo,
						var__main_found,
						var__main_lat_inf,
						var__main_lon_sup,
						var__main_dis_refresco,
						var__main_informa,
						var__main_gpslat,
						var__main_punto_distancia,
						var__main_i,
						var__main_punto_col2,
						var__main_lon_inf,
						var__main_fecha_radar
					};
					return __main_timer2_tick2();
				}
				// This is reached only for an exception raised before errorLabel was set, and the
				// error is reported instead of retried.
				ShowError(e, "__main_timer2_tick2");
				return "";
			}
		}
	}
}
