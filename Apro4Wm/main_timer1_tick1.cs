/*
 * Handlers and helpers of the b4p class that keep their values as strings, parse them with the
 * culture cul (an empty string counts as 0) and format results back with the same culture. The
 * timer1 handler drives the GPS display: each tick reads the serial buffer and feeds it to gps1.
 * It then updates position, speed, time, a day or night scene, a speed alert, an hourly sound and
 * a radio switch, and counts ticks without data or without a valid fix. Two methods recover from
 * an exception by storing a step number in their err__ field and their locals in the shared
 * localVars array, then calling themselves again, so the second run takes a fallback path. The
 * other handlers and helpers are smaller and share flags such as estoysonando with the timer1
 * handler.
 */
using System;
using System.IO;

using Telnorel;
using Telnorel.EnhancedControls;

namespace  Telnorel 
{
	public partial class b4p
	{
		/// <summary>
		/// Picks which tick routine runs, based on gpsexterno: the value "true" runs tick1 and any
		/// other value runs tick2. It always returns an empty string. An exception from either
		/// routine is reported through ShowError rather than passed on.
		/// </summary>
		private string __main_timer2_tick()
		{
			/***** Variables locales *****/
			//Nombre            Tipo Ámbito 
			//
			/*****/ 
			try
			{ /*Source/main.bas(149.2)*/
#line 149 "Source/main.bas"
				if (LCompareEqual(var__main_gpsexterno, "true"))
				{ /*Source/main.bas(150.3)*/
#line 150 "Source/main.bas"
					__main_timer2_tick1();
				}
				else
				{ /*Source/main.bas(152.3)*/
#line 152 "Source/main.bas"
					__main_timer2_tick2();
				} 
#line 154 "Source/main.bas"
				return "";
			} 
			catch(Exception __telnorel_e)
			{
				/*Source/main.bas(149.2)*/
				ShowError(__telnorel_e, "__main_timer2_tick");
				return "";
			} 

		}

		/// <summary>
		/// Works out a date for the year passed as text and returns it as dateFormat text with
		/// every '/' changed to '.'. It builds a running day count in weekday and a day-of-week
		/// value in parts from the count returned by monsincefirstmolad. Leap-year checks on this
		/// year and the previous one decide whether the day moves forward by 0, 1 or 2. On any
		/// exception it reports through ShowError and returns an empty string.
		/// </summary>
		private string __funcionesgps_tishrei1(string var__funcionesgps_nyearh)
		{
			string var__funcionesgps_days = "";/*local as required by language spec*/
			string var__funcionesgps_date = "";
			string var__funcionesgps_weekday = "";/*local as required by language spec*/
			string var__funcionesgps_h = "";/*local as required by language spec*/
			string var__funcionesgps_m = "";/*local as required by language spec*/
			string var__funcionesgps_parts = "";/*local as required by language spec*/
			/***** Variables locales *****/
			//Nombre            Tipo Ámbito 
			//var__funcionesgps_days         String       Local
			//var__funcionesgps_date         String       Local
			//var__funcionesgps_weekday         String       Local
			//var__funcionesgps_h         String       Local
			//var__funcionesgps_m         String       Local
			//var__funcionesgps_parts         String       Local
			/*****/ 
			try
			{ /*Source/funciones_gps.bas(262.2)*/
#line 262 "Source/funciones_gps.bas"
				// days holds the count from monsincefirstmolad, not a day count. Every later step
				// parses these strings back to double and writes them out again with cul, so an
				// empty string acts as 0.
				var__funcionesgps_days = __funcionesgps_monsincefirstmolad(var__funcionesgps_nyearh); /*Source/funciones_gps.bas(264.3)*/
#line 264 "Source/funciones_gps.bas"
				// Example with days = 1: m = 793, then 997 after adding 204. h = floor(997 / 1080)
				// = 0 and m = 997 % 1080 = 997. Then h = 0 + 12 + 5 = 17, weekday = floor(17 / 24)
				// = 0 and h stays 17. Finally weekday = 0 + 29 + 2 = 31 and parts = 31 % 7 = 3.
				var__funcionesgps_m = (793 *(var__funcionesgps_days==""? 0.0: double.Parse(var__funcionesgps_days, cul))).ToString(cul); /*Source/funciones_gps.bas(266.3)*/
#line 266 "Source/funciones_gps.bas"
				var__funcionesgps_m = Convert.ToString(((var__funcionesgps_m==""? 0.0: double.Parse(var__funcionesgps_m, cul)) + 204), cul); /*Source/funciones_gps.bas(271.3)*/
#line 271 "Source/funciones_gps.bas"
				// Splits m into whole multiples of 1080, added to h, and a remainder kept in m.
				// The later thresholds compare h * 1080 + m, so both parts must stay in step.
				var__funcionesgps_h = Math.Floor((var__funcionesgps_m==""? 0.0: double.Parse(var__funcionesgps_m, cul)) / 1080.0).ToString(cul); /*Source/funciones_gps.bas(273.3)*/
#line 273 "Source/funciones_gps.bas"
				var__funcionesgps_m = ((var__funcionesgps_m==""? 0.0: double.Parse(var__funcionesgps_m, cul)) % 1080).ToString(cul); /*Source/funciones_gps.bas(277.3)*/
#line 277 "Source/funciones_gps.bas"
				var__funcionesgps_h = Convert.ToString(((var__funcionesgps_h==""? 0.0: double.Parse(var__funcionesgps_h, cul)) + ((var__funcionesgps_days==""? 0.0: double.Parse(var__funcionesgps_days, cul)) *12)), cul); /*Source/funciones_gps.bas(278.3)*/
#line 278 "Source/funciones_gps.bas"
				var__funcionesgps_h = Convert.ToString(((var__funcionesgps_h==""? 0.0: double.Parse(var__funcionesgps_h, cul)) + 5), cul); /*Source/funciones_gps.bas(282.3)*/
#line 282 "Source/funciones_gps.bas"
				// Whole multiples of 24 in h move into weekday, and h keeps the remainder (0 to
				// 23).
				var__funcionesgps_weekday = Math.Floor((var__funcionesgps_h==""? 0.0: double.Parse(var__funcionesgps_h, cul)) / 24.0).ToString(cul); /*Source/funciones_gps.bas(284.3)*/
#line 284 "Source/funciones_gps.bas"
				var__funcionesgps_h = ((var__funcionesgps_h==""? 0.0: double.Parse(var__funcionesgps_h, cul)) % 24).ToString(cul); /*Source/funciones_gps.bas(287.3)*/
#line 287 "Source/funciones_gps.bas"
				var__funcionesgps_weekday = Convert.ToString(((var__funcionesgps_weekday==""? 0.0: double.Parse(var__funcionesgps_weekday, cul)) + ((29 *(var__funcionesgps_days==""? 0.0: double.Parse(var__funcionesgps_days, cul))) + 2)), cul); /*Source/funciones_gps.bas(288.3)*/
#line 288 "Source/funciones_gps.bas"
				// parts is the weekday count mod 7. The branches below may move it and weekday
				// forward together so that the two stay in step.
				var__funcionesgps_parts = ((var__funcionesgps_weekday==""? 0.0: double.Parse(var__funcionesgps_weekday, cul)) % 7).ToString(cul); /*Source/funciones_gps.bas(292.3)*/
#line 292 "Source/funciones_gps.bas"
				// First case: the year is not a leap year by isleapyear, parts is 3 and h * 1080 +
				// m is at least 9924. Both values then move forward by 2 days, so parts becomes 5.
				// With the example above (h = 17, m = 997) the total is 19357, so a non-leap year
				// takes this branch.
				if ((__funcionesgps_isleapyear(var__funcionesgps_nyearh).ToLower(cul).ToLower(cul) != "true").ToString(cul).ToLower(cul).ToLower(cul) == "true" && LCompareEqual(var__funcionesgps_parts, "3")
					&& ((var__funcionesgps_h==""? 0.0: double.Parse(var__funcionesgps_h, cul)) * 1080.0 + (var__funcionesgps_m==""? 0.0: double.Parse(var__funcionesgps_m, cul))) >= 9924)
				{ /*Source/funciones_gps.bas(293.4)*/
#line 293 "Source/funciones_gps.bas"
					var__funcionesgps_parts = "5"; /*Source/funciones_gps.bas(295.6)*/
#line 295 "Source/funciones_gps.bas"
					var__funcionesgps_weekday = Convert.ToString(((var__funcionesgps_weekday==""? 0.0: double.Parse(var__funcionesgps_weekday, cul)) + 2), cul); /*Source/funciones_gps.bas(296.4)*/
#line 296 "Source/funciones_gps.bas"
				} 
				else if (__funcionesgps_isleapyear((Convert.ToString(((var__funcionesgps_nyearh==""? 0.0: double.Parse(var__funcionesgps_nyearh, cul)) - 1), cul))).ToLower(cul) == "true" && LCompareEqual(var__funcionesgps_parts, "2")
					&& ((var__funcionesgps_h==""? 0.0: double.Parse(var__funcionesgps_h, cul)) * 1080.0 + (var__funcionesgps_m==""? 0.0: double.Parse(var__funcionesgps_m, cul))) >= 16789)
				{ /*Source/funciones_gps.bas(301.4)*/
#line 301 "Source/funciones_gps.bas"
					// Second case: isleapyear says the previous year (nyearh - 1) is a leap year,
					// parts is 2 and h * 1080 + m is at least 16789. Both values then move forward
					// by 1 day, so parts becomes 3.
					var__funcionesgps_parts = "3"; /*Source/funciones_gps.bas(303.6)*/
#line 303 "Source/funciones_gps.bas"
					var__funcionesgps_weekday = Convert.ToString(((var__funcionesgps_weekday==""? 0.0: double.Parse(var__funcionesgps_weekday, cul)) + 1), cul); /*Source/funciones_gps.bas(304.4)*/
#line 304 "Source/funciones_gps.bas"
				} 
				else
				{
#line 304 "Source/funciones_gps.bas"
					// Otherwise, when h is 18 or more, the day moves forward by one, and parts
					// wraps through % 7 so that 6 becomes 0.
					if ((var__funcionesgps_h==""? 0.0: double.Parse(var__funcionesgps_h, cul)) >= 18)
					{ /*Source/funciones_gps.bas(309.4)*/
#line 309 "Source/funciones_gps.bas"
						var__funcionesgps_parts = Convert.ToString(((var__funcionesgps_parts==""? 0.0: double.Parse(var__funcionesgps_parts, cul)) + 1), cul); /*Source/funciones_gps.bas(311.5)*/
#line 311 "Source/funciones_gps.bas"
						var__funcionesgps_parts = ((var__funcionesgps_parts==""? 0.0: double.Parse(var__funcionesgps_parts, cul)) % 7).ToString(cul); /*Source/funciones_gps.bas(312.5)*/
#line 312 "Source/funciones_gps.bas"
						var__funcionesgps_weekday = Convert.ToString(((var__funcionesgps_weekday==""? 0.0: double.Parse(var__funcionesgps_weekday, cul)) + 1), cul); /*Source/funciones_gps.bas(313.5)*/
#line 313 "Source/funciones_gps.bas"
					} 
#line 313 "Source/funciones_gps.bas"
					// If the possibly moved parts is 1, 4 or 6, the day moves forward one more
					// time. Together with the step above, this branch can add at most 2 days.
					if (LCompareEqual(var__funcionesgps_parts, "1") || LCompareEqual(var__funcionesgps_parts, "4") || LCompareEqual(var__funcionesgps_parts, "6"))
					{ /*Source/funciones_gps.bas(315.5)*/
#line 315 "Source/funciones_gps.bas"
						var__funcionesgps_parts = Convert.ToString(((var__funcionesgps_parts==""? 0.0: double.Parse(var__funcionesgps_parts, cul)) + 1), cul); /*Source/funciones_gps.bas(317.5)*/
#line 317 "Source/funciones_gps.bas"
						var__funcionesgps_parts = ((var__funcionesgps_parts==""? 0.0: double.Parse(var__funcionesgps_parts, cul)) % 7).ToString(cul); /*Source/funciones_gps.bas(318.5)*/
#line 318 "Source/funciones_gps.bas"
						var__funcionesgps_weekday = Convert.ToString(((var__funcionesgps_weekday==""? 0.0: double.Parse(var__funcionesgps_weekday, cul)) + 1), cul); /*Source/funciones_gps.bas(319.5)*/
#line 319 "Source/funciones_gps.bas"
					} 
				}
#line 319 "Source/funciones_gps.bas"
				// Makes weekday an offset from the base date below by subtracting a fixed count.
				var__funcionesgps_weekday = Convert.ToString(((var__funcionesgps_weekday==""? 0.0: double.Parse(var__funcionesgps_weekday, cul)) - 2067025), cul); /*Source/funciones_gps.bas(324.3)*/
#line 324 "Source/funciones_gps.bas"
				// The base date from Other.DateTimeParse is turned into text with cul. The next
				// line parses that text back to a number and uses it as DateTime ticks.
				var__funcionesgps_date = (Other.DateTimeParse("01.01.1900",dateFormat)).ToString(cul); /*Source/funciones_gps.bas(327.3)*/
#line 327 "Source/funciones_gps.bas"
				// AddYears(0) and AddMonths(0) leave the date unchanged, and AddDays adds the
				// weekday offset. If the result falls outside the DateTime range, an exception is
				// thrown and the catch returns an empty string.
				return (new DateTime((long)(var__funcionesgps_date==""? 0.0: double.Parse(var__funcionesgps_date, cul)))).AddYears(0).AddMonths(0).AddDays(var__funcionesgps_weekday==""? 0.0: double.Parse(var__funcionesgps_weekday, cul)).ToString(dateFormat,cul).Replace("/",".");
#line 330 "Source/funciones_gps.bas"
			} 
			catch(Exception __telnorel_e)
			{
				/*Source/funciones_gps.bas(262.2)*/
				ShowError(__telnorel_e, "__funcionesgps_tishrei1");
				return "";
			} 

		}

		/// <summary>
		/// Shows the fdatosusuarios form, then moves focus to imagebutton35 on the main form. It
		/// returns an empty string.
		/// </summary>
		private string __main_mnuusuario_click()
		{
			/***** Variables locales *****/
			//Nombre            Tipo Ámbito 
			//
			/*****/ 
			try
			{ /*Source/main.bas(622.2)*/
#line 622 "Source/main.bas"
				__main_fdatosusuarios.show(); /*Source/main.bas(623.3)*/
#line 623 "Source/main.bas"
				__main_imagebutton35.Focus(); /*Source/main.bas(629.3)*/
#line 629 "Source/main.bas"
				return "";
			} 
			catch(Exception __telnorel_e)
			{
				/*Source/main.bas(622.2)*/
				ShowError(__telnorel_e, "__main_mnuusuario_click");
				return "";
			} 

		}

		/// <summary>
		/// Lets pending window messages run, then switches timer10 off, so each start of the timer
		/// gives a single tick.
		/// </summary>
		private string __main_timer10_tick()
		{
			/***** Variables locales *****/
			//Nombre            Tipo Ámbito 
			//
			/*****/ 
			try
			{ /*Source/main.bas(258.2)*/
#line 258 "Source/main.bas"
				System.Windows.Forms.Application.DoEvents(); /*Source/main.bas(260.3)*/
#line 260 "Source/main.bas"
				__main_timer10.Enabled = bool.Parse("false".ToLower(cul)); /*Source/main.bas(266.3)*/
#line 266 "Source/main.bas"
				// Clearing estoysonando tells the timer1 handler that nothing is sounding, so its
				// lost-satellite path skips the stop and reset of the sound objects.
				var__main_estoysonando = "false";
#line 266 "Source/main.bas"
				return "";
			} 
			catch(Exception __telnorel_e)
			{
				/*Source/main.bas(258.2)*/
				ShowError(__telnorel_e, "__main_timer10_tick");
				return "";
			} 

		}

		/// <summary>
		/// Runs once per timer1 tick. It reads whatever the serial port holds, parses it through
		/// gps1 and, while gps1 reports status "A", refreshes the main form and its alerts. Ticks
		/// with data but no valid fix are counted in heperdidoelsatelite, and ticks with no data
		/// are counted in cont. Any exception after errorLabel is set triggers one recursive retry,
		/// and that retry only plays sinGPS.wav. Every path that ends normally, including the
		/// retry, calls hardware.KeepAlive before returning an empty string.
		/// </summary>
		private string __main_timer1_tick1()
		{
			string var__main_gpsBuffer = "";/*local as required by language spec*/
			string var__main_bin = "";/*local as required by language spec*/
			string var__main_entercoltrdplus = "";/*local as required by language spec*/
			string var__main_angulo = "";/*local as required by language spec*/
			string var__main_auxhora = "";/*local as required by language spec*/
			string var__main_auxhorasalida = "";/*local as required by language spec*/
			string var__main_auxminsalida = "";/*local as required by language spec*/
			string var__main_auxhorapuesta = "";/*local as required by language spec*/
			string var__main_auxminpuesta = "";/*local as required by language spec*/
			string var__main_auxpuesta = "";/*local as required by language spec*/
			/***** Variables locales *****/
			//Nombre            Tipo Ámbito 
			//var__main_gpsBuffer         String       Local
			//var__main_bin         String       Local
			//var__main_entercoltrdplus         String       Local
			//var__main_angulo         String       Local
			//var__main_auxhora         String       Local
			//var__main_auxhorasalida         String       Local
			//var__main_auxminsalida         String       Local
			//var__main_auxhorapuesta         String       Local
			//var__main_auxminpuesta         String       Local
			//var__main_auxpuesta         String       Local
			/*****/ 
			int errorLabel = 0;
			// errorLabel stays 0 during the restore block. An exception there, or during the
			// retry's sound code, goes straight to ShowError, so the method recurses at most once.
			try
			{ /*Source/main.bas(2.2)*/
#line 2 "Source/main.bas"
				// A non-zero err__main_timer1_tick1 means the catch below saved the locals and
				// called this method again. The locals are restored from localVars in the order
				// the catch stored them.
				if (err__main_timer1_tick1 > 0) {
					var__main_auxpuesta = localVars[9];
					var__main_auxminpuesta = localVars[8];
					var__main_auxhorapuesta = localVars[7];
					var__main_auxminsalida = localVars[6];
					var__main_auxhorasalida = localVars[5];
					var__main_auxhora = localVars[4];
					var__main_angulo = localVars[3];
					var__main_entercoltrdplus = localVars[2];
					var__main_bin = localVars[1];
					var__main_gpsBuffer = localVars[0];
					// The retry for step 1 clears the flag first, then rebuilds fmod1 and plays
					// sinGPS.wav instead of running the normal tick body.
					if (err__main_timer1_tick1 == 1) {
						err__main_timer1_tick1 = 0;
#line 876 "Source/main.bas"
						// Before the new FMOD object is registered under the same name, the old
						// object's entry is removed from CEnhancedObject.htShemotAzamim, so that
						// table does not keep an entry for an object that is no longer used.
						if (htControls["__main_fmod1"] != null) {
							CEnhancedObject.htShemotAzamim.Remove(htControls["__main_fmod1"]);
						} 
#line 876 "Source/main.bas"
						__main_fmod1 = new FMOD.FMOD(); /*Source/main.bas(877.6)*/
#line 877 "Source/main.bas"
						htControls["__main_fmod1"] = __main_fmod1; /*Source/main.bas(878.6)*/
#line 878 "Source/main.bas"
						CEnhancedObject.htShemotAzamim[__main_fmod1]="__main_fmod1"; /*Source/main.bas(879.6)*/
#line 879 "Source/main.bas"
						__main_fmod1.Play(b4pdir + "\\sinGPS.wav"); /*Source/main.bas(881.6)*/
#line 881 "Source/main.bas"
						__main_hardware.KeepAlive(); /*Source/main.bas(883.5)*/
#line 883 "Source/main.bas"
						return "";
					}
				}
// From here on, an exception is handled by the retry path instead of a plain ShowError.
errorLabel = 1;
#line 6 "Source/main.bas"
				System.Windows.Forms.Application.DoEvents(); /*Source/main.bas(10.3)*/
#line 10 "Source/main.bas"
				// With an empty buffer, control goes to the cont counter at the end of the method
				// instead of the GPS update.
				if (__main_serial1.InBufferCount > 0.0)
				{ /*Source/main.bas(11.4)*/
#line 11 "Source/main.bas"
					var__main_gpsBuffer = __main_serial1.InputString(); /*Source/main.bas(12.5)*/
#line 12 "Source/main.bas"
					// When monitornmea is "true", the raw buffer is shown in txtnmea and appended
					// as one line to NMEA.txt.
					if (LCompareEqual(var__main_monitornmea, "true"))
					{ /*Source/main.bas(14.5)*/
#line 14 "Source/main.bas"
						((System.Windows.Forms.Control)__main_txtnmea).Text = var__main_gpsBuffer; /*Source/main.bas(15.6)*/
#line 15 "Source/main.bas"
						// The writer is opened in append mode with ASCII encoding, used once, then
						// closed and removed under the key _main_con1 within the same tick, so the
						// key is free again next time. Hashtable.Add throws if the key is still
						// present, which would send control to the catch.
						htStreams.Add("_main_con1", new CStreamWriter(System.IO.Path.Combine(b4pdir, b4pdir + "\\NMEA.txt"), true, System.Text.Encoding.ASCII)); /*Source/main.bas(16.6)*/
#line 16 "Source/main.bas"
						((System.IO.StreamWriter)htStreams["_main_con1"]).WriteLine(((System.Windows.Forms.Control) __main_txtnmea).Text); /*Source/main.bas(17.6)*/
#line 17 "Source/main.bas"
						if (htStreams.Contains("_main_con1")) {
							((IStream)htStreams["_main_con1"]).Close(); /*Source/main.bas(18.7)*/
#line 18 "Source/main.bas"
							htStreams.Remove("_main_con1");
#line 18 "Source/main.bas"
							GC.Collect();
#line 18 "Source/main.bas"
						}
#line 18 "Source/main.bas"
					} 
#line 18 "Source/main.bas"
					// gps1 parses the buffer. Status, satellites, position, course, speed, UTC
					// date and time below are all read from gps1 after this call.
					__main_gps1.GPSStream(var__main_gpsBuffer); /*Source/main.bas(20.5)*/
#line 20 "Source/main.bas"
					// Status "A" is the only case treated as a valid fix. Any other value counts
					// toward the lost-satellite counter in the else branch.
					if (__main_gps1.Status == "A")
					{ /*Source/main.bas(22.5)*/
#line 22 "Source/main.bas"
						var__main_actsat = "true"; /*Source/main.bas(24.6)*/
#line 24 "Source/main.bas"
						// A valid fix sets actsat and resets the lost-fix counter, so the
						// lost-satellite actions can run again after a later loss.
						var__main_heperdidoelsatelite = "0"; /*Source/main.bas(25.6)*/
#line 25 "Source/main.bas"
						// Automatic day/night switching runs only when mododianoche is "2".
						if (LCompareEqual(var__main_mododianoche, "2"))
						{ /*Source/main.bas(27.6)*/
#line 27 "Source/main.bas"
							// The string from sun is read as two five-character times at offsets 0
							// and 6. Each is parsed with timeFormat and turned into text with cul,
							// so the times can be compared as numbers.
							var__main_bin = __funcionesgps_sun(DateTime.Now.ToString(dateFormat,cul), __main_lat.Text, __main_lon.Text); /*Source/main.bas(29.7)*/
#line 29 "Source/main.bas"
							var__main_auxhorasalida = (Other.DateTimeParse(Other.SubString(var__main_bin, 0, 5),timeFormat)).ToString(cul); /*Source/main.bas(31.7)*/
#line 31 "Source/main.bas"
							var__main_auxpuesta = (Other.DateTimeParse(Other.SubString(var__main_bin, 6, 5),timeFormat)).ToString(cul); /*Source/main.bas(32.7)*/
#line 32 "Source/main.bas"
							// The current time goes through the same format round trip, so all
							// three values use the same scale for the comparison below.
							var__main_auxhora = (Other.DateTimeParse(DateTime.Now.ToString(timeFormat,cul),timeFormat)).ToString(cul); /*Source/main.bas(33.7)*/
#line 33 "Source/main.bas"
							// Both comparisons are strict, so a current time equal to
							// auxhorasalida or auxpuesta counts as outside the span. Because
							// dianoche is checked, diascn and nochescn run only when the state
							// changes, not on every tick.
							if ((var__main_auxhorasalida==""? 0.0: double.Parse(var__main_auxhorasalida, cul)) < (var__main_auxhora==""? 0.0: double.Parse(var__main_auxhora, cul))
								&& (var__main_auxhora==""? 0.0: double.Parse(var__main_auxhora, cul)) < (var__main_auxpuesta==""? 0.0: double.Parse(var__main_auxpuesta, cul)))
							{ /*Source/main.bas(37.8)*/
#line 37 "Source/main.bas"
								if (LCompareEqual(var__main_dianoche, "0"))
								{ /*Source/main.bas(40.9)*/
#line 40 "Source/main.bas"
									__main_diascn(); /*Source/main.bas(42.9)*/
#line 42 "Source/main.bas"
									var__main_dianoche = "1"; /*Source/main.bas(43.9)*/
#line 43 "Source/main.bas"
								}
#line 45 "Source/main.bas"
							} 
#line 45 "Source/main.bas"
							else if (!LCompareEqual(var__main_dianoche, "0"))
							{ /*Source/main.bas(51.8)*/
#line 51 "Source/main.bas"
								__main_nochescn(); /*Source/main.bas(53.8)*/
#line 53 "Source/main.bas"
								var__main_dianoche = "0"; /*Source/main.bas(54.8)*/
#line 54 "Source/main.bas"
							} 
#line 54 "Source/main.bas"
						} 
#line 54 "Source/main.bas"
						// The memorize and inform buttons stay hidden while actgps is "true" or a
						// speed alert is active. Once the alert clears, the next tick shows them
						// again.
						if (LCompareEqual(var__main_actgps, "true") || LCompareEqual(var__main_aviso_activo, "true"))
						{ /*Source/main.bas(59.6)*/
#line 59 "Source/main.bas"
							__main_btnmemorizar.Visible = bool.Parse("false".ToLower(cul)); /*Source/main.bas(60.7)*/
#line 60 "Source/main.bas"
							__main_btnmemorizar1.Visible = bool.Parse("false".ToLower(cul)); /*Source/main.bas(61.7)*/
#line 61 "Source/main.bas"
							__main_btnmemorizar360.Visible = bool.Parse("false".ToLower(cul)); /*Source/main.bas(62.7)*/
#line 62 "Source/main.bas"
							__main_btninformar.Visible = bool.Parse("false".ToLower(cul)); /*Source/main.bas(63.7)*/
#line 63 "Source/main.bas"
						} 
#line 63 "Source/main.bas"
						else 
#line 63 "Source/main.bas"
						{ /*Source/main.bas(65.6)*/
#line 65 "Source/main.bas"
							__main_btnmemorizar.Visible = bool.Parse("true".ToLower(cul)); /*Source/main.bas(66.7)*/
#line 66 "Source/main.bas"
							__main_btnmemorizar1.Visible = bool.Parse("true".ToLower(cul)); /*Source/main.bas(67.7)*/
#line 67 "Source/main.bas"
							__main_btnmemorizar360.Visible = bool.Parse("true".ToLower(cul)); /*Source/main.bas(68.7)*/
#line 68 "Source/main.bas"
							__main_btninformar.Visible = bool.Parse("true".ToLower(cul)); /*Source/main.bas(69.7)*/
#line 69 "Source/main.bas"
						} 
#line 69 "Source/main.bas"
						// A satellite count up to 16 other than "00" is shown. Anything else calls
						// sin_satelites. A count that is not a number makes double.Parse throw,
						// and control goes to the retry path.
						if ((double.Parse(__main_gps1.NumberOfSatellites, cul) <= 16.0) && __main_gps1.NumberOfSatellites != "00")
						{ /*Source/main.bas(76.5)*/
#line 76 "Source/main.bas"
							__main_label1.Text = " Sat. :" + __main_gps1.NumberOfSatellites; /*Source/main.bas(77.6)*/
#line 77 "Source/main.bas"
						} 
#line 77 "Source/main.bas"
						else 
#line 77 "Source/main.bas"
						{ /*Source/main.bas(79.5)*/
#line 79 "Source/main.bas"
							__main_sin_satelites(); /*Source/main.bas(80.6)*/
#line 80 "Source/main.bas"
						} 
#line 80 "Source/main.bas"
						// Other.SubString keeps the first 9 characters of the latitude text and
						// the first 8 of the longitude text. Sign and decimal point count toward
						// those lengths.
						__main_lat.Text = Other.SubString(__main_gps1.DecimalLatitude.ToString(cul), 0, 9); /*Source/main.bas(85.5)*/
#line 85 "Source/main.bas"
						__main_lon.Text = Other.SubString(__main_gps1.DecimalLongitude.ToString(cul), 0, 8); /*Source/main.bas(88.5)*/
#line 88 "Source/main.bas"
						// The altitude label is the text from message 39 for the current language
						// followed by the raw altitude string.
						__main_alt.Text = __main_msg_box(var__main_lang, "39") + __main_gps1.Altitude; /*Source/main.bas(90.5)*/
#line 90 "Source/main.bas"
						if (__main_gps1.CourseOverGround == "")
						{ /*Source/main.bas(92.5)*/
#line 92 "Source/main.bas"
							__main_rumbo.Text = ""; /*Source/main.bas(94.6)*/
#line 94 "Source/main.bas"
						} 
#line 94 "Source/main.bas"
						else 
#line 94 "Source/main.bas"
						{ /*Source/main.bas(124.5)*/
#line 124 "Source/main.bas"
							// The assignment inside the condition sets entercoltrdplus to "f0".
							// Its first character is not 'd', so the double branch always runs and
							// the course is shown with no decimals. For example, "123.6" gives
							// dirrumbo's text followed by "124". The same pattern below reuses
							// angulo, auxhorapuesta and auxhora as format holders, which
							// overwrites what auxhora held earlier.
							__main_rumbo.Text = __main_dirrumbo(__main_gps1.CourseOverGround) + ((var__main_entercoltrdplus="F0".ToLower(cul))[0] != 'd' ? (double.Parse(__main_gps1.CourseOverGround, cul)).ToString(var__main_entercoltrdplus,cul) : ((int)(double.Parse(__main_gps1.CourseOverGround, cul))).ToString(var__main_entercoltrdplus,cul)); /*Source/main.bas(128.6)*/
#line 128 "Source/main.bas"
							// rotate runs only while speed is above 3.0, so the heading is left
							// alone when nearly stationary.
							if ((double.Parse(__main_gps1.SpeedOverGround, cul) > 3.0))
							{ /*Source/main.bas(130.6)*/
#line 130 "Source/main.bas"
								__main_rotate(__main_gps1.CourseOverGround); /*Source/main.bas(132.7)*/
#line 132 "Source/main.bas"
							} 
#line 132 "Source/main.bas"
						} 
#line 132 "Source/main.bas"
						// An empty speed shows 0 and clears any active speed alert. The antenna
						// and limiter logic below runs only when a speed is present.
						if (__main_gps1.SpeedOverGround == "")
						{ /*Source/main.bas(137.5)*/
#line 137 "Source/main.bas"
							__main_vel.Text = "0"; /*Source/main.bas(139.6)*/
#line 139 "Source/main.bas"
							var__main_aviso_activo = "false"; /*Source/main.bas(140.6)*/
#line 140 "Source/main.bas"
						} 
#line 140 "Source/main.bas"
						else 
#line 140 "Source/main.bas"
						{ /*Source/main.bas(157.5)*/
#line 157 "Source/main.bas"
							// tipo_vel 1 scales the raw speed by 1.852, 2 by 1.151 and 3 leaves it
							// as it is. Any other value leaves vel.Text as it was on the last
							// tick. For example, 10 with tipo_vel 1 gives 18.52, shown as "19".
							if (LCompareEqual(var__main_tipo_vel, "1"))
							{ /*Source/main.bas(159.6)*/
#line 159 "Source/main.bas"
								__main_vel.Text = (var__main_angulo="F0".ToLower(cul))[0] != 'd' ? ((double.Parse(__main_gps1.SpeedOverGround, cul) * 1.852)).ToString(var__main_angulo,cul) : ((int)((double.Parse(__main_gps1.SpeedOverGround, cul) * 1.852))).ToString(var__main_angulo,cul); /*Source/main.bas(160.7)*/
#line 160 "Source/main.bas"
							} 
#line 160 "Source/main.bas"
							else 
#line 160 "Source/main.bas"
							{ /*Source/main.bas(164.6)*/
#line 164 "Source/main.bas"
								if (LCompareEqual(var__main_tipo_vel, "2"))
								{ /*Source/main.bas(166.7)*/
#line 166 "Source/main.bas"
									__main_vel.Text = (var__main_auxhorapuesta="F0".ToLower(cul))[0] != 'd' ? ((double.Parse(__main_gps1.SpeedOverGround, cul) * 1.151)).ToString(var__main_auxhorapuesta,cul) : ((int)((double.Parse(__main_gps1.SpeedOverGround, cul) * 1.151))).ToString(var__main_auxhorapuesta,cul); /*Source/main.bas(167.8)*/
#line 167 "Source/main.bas"
								} 
#line 167 "Source/main.bas"
								else 
#line 167 "Source/main.bas"
								{ /*Source/main.bas(171.7)*/
#line 171 "Source/main.bas"
									if (LCompareEqual(var__main_tipo_vel, "3"))
									{ /*Source/main.bas(173.8)*/
#line 173 "Source/main.bas"
										__main_vel.Text = (var__main_auxhora="F0".ToLower(cul))[0] != 'd' ? (double.Parse(__main_gps1.SpeedOverGround, cul)).ToString(var__main_auxhora,cul) : ((int)(double.Parse(__main_gps1.SpeedOverGround, cul))).ToString(var__main_auxhora,cul); /*Source/main.bas(174.9)*/
#line 174 "Source/main.bas"
									} 
#line 174 "Source/main.bas"
								} 
#line 174 "Source/main.bas"
							} 
#line 174 "Source/main.bas"
							// The comparisons below parse the text just written to vel, so they
							// use the converted, rounded speed. Speed at or above velordcon, or a
							// velordcon of "0", counts as moving fast enough for the radio.
							if (double.Parse(__main_vel.Text, cul) >= (var__main_velordcon==""? 0.0: double.Parse(var__main_velordcon, cul)) || LCompareEqual(var__main_velordcon, "0"))
							{ /*Source/main.bas(177.6)*/
#line 177 "Source/main.bas"
								// encender_rd is called only on a change from off to on. If actrd
								// is not "true", antenaencendida is not changed in this branch.
								if (LCompareEqual(var__main_antenaencendida, "false") && LCompareEqual(var__main_actrd, "true"))
								{ /*Source/main.bas(179.7)*/
#line 179 "Source/main.bas"
									__main_encender_rd(); /*Source/main.bas(180.8)*/
#line 180 "Source/main.bas"
									var__main_antenaencendida = "true"; /*Source/main.bas(181.8)*/
#line 181 "Source/main.bas"
								} 
#line 181 "Source/main.bas"
								else if (LCompareEqual(var__main_actrd, "true")) 
#line 181 "Source/main.bas"
								{ /*Source/main.bas(183.7)*/
#line 183 "Source/main.bas"
									var__main_antenaencendida = "true"; /*Source/main.bas(186.8)*/
#line 186 "Source/main.bas"
								} 
#line 186 "Source/main.bas"
							} 
#line 186 "Source/main.bas"
							else 
#line 186 "Source/main.bas"
							{ /*Source/main.bas(190.6)*/
#line 190 "Source/main.bas"
								// Below the threshold, apagar_rd is called only if the antenna was
								// on and actrd is "true". antenaencendida ends as "false" either
								// way.
								if (LCompareEqual(var__main_antenaencendida, "true") && LCompareEqual(var__main_actrd, "true"))
								{ /*Source/main.bas(192.7)*/
#line 192 "Source/main.bas"
									__main_apagar_rd(); /*Source/main.bas(193.8)*/
#line 193 "Source/main.bas"
									var__main_antenaencendida = "false"; /*Source/main.bas(194.8)*/
#line 194 "Source/main.bas"
								} 
#line 194 "Source/main.bas"
								else 
#line 194 "Source/main.bas"
								{ /*Source/main.bas(196.7)*/
#line 196 "Source/main.bas"
									var__main_antenaencendida = "false"; /*Source/main.bas(197.8)*/
#line 197 "Source/main.bas"
								} 
#line 197 "Source/main.bas"
							} 
#line 197 "Source/main.bas"
							// The limiter is off when limitador_vel is "0" or actgps is not
							// "false".
							if (!LCompareEqual(var__main_limitador_vel, "0") && LCompareEqual(var__main_actgps, "false"))
							{ /*Source/main.bas(204.6)*/
#line 204 "Source/main.bas"
								// The alert limit is limitador_vel plus porcentaje_limitador
								// percent of it. With 50 and 10 the limit is 55, and the alert
								// starts on the first tick above 55 while aviso_activo is "false".
								// Setting aviso_activo at once makes the sound play only once per
								// alert.
								if (double.Parse(__main_vel.Text, cul) > (var__main_limitador_vel==""? 0.0: double.Parse(var__main_limitador_vel, cul)) + (var__main_limitador_vel==""? 0.0: double.Parse(var__main_limitador_vel, cul)) *(var__main_porcentaje_limitador==""? 0.0: double.Parse(var__main_porcentaje_limitador, cul)) / 100.0 && LCompareEqual(var__main_aviso_activo, "false"))
								{ /*Source/main.bas(206.7)*/
#line 206 "Source/main.bas"
									var__main_aviso_activo = "true"; /*Source/main.bas(208.8)*/
#line 208 "Source/main.bas"
									// If b4pdir is an absolute path, Path.Combine returns its
									// second argument unchanged.
									Other.Sound(System.IO.Path.Combine(b4pdir, b4pdir + var__main_fichero_aviso_vel)); /*Source/main.bas(210.8)*/
#line 210 "Source/main.bas"
									__main_formlib.SetFontStyle((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "Vel"), bool.Parse("true".ToLower(cul)), bool.Parse("false".ToLower(cul)), bool.Parse("false".ToLower(cul)), bool.Parse("false".ToLower(cul))); /*Source/main.bas(215.8)*/
#line 215 "Source/main.bas"
									// ARGB -65536 is 0xFFFF0000, opaque red.
									__main_vel.ForeColor = System.Drawing.Color.FromArgb(-65536); /*Source/main.bas(216.8)*/
#line 216 "Source/main.bas"
									__main_imgsignal.BringToFront(); /*Source/main.bas(217.8)*/
#line 217 "Source/main.bas"
									// The signal image depends on dianoche: "1" uses signal.gif
									// and any other value uses signaln.gif.
									if (LCompareEqual(var__main_dianoche, "1"))
									{ /*Source/main.bas(219.8)*/
#line 219 "Source/main.bas"
										__main_imgsignal.MyBitmap = Other.GetBitmapFromString(b4pdir + "\\signal.gif"); /*Source/main.bas(221.9)*/
#line 221 "Source/main.bas"
									} 
#line 221 "Source/main.bas"
									else 
#line 221 "Source/main.bas"
									{ /*Source/main.bas(223.8)*/
#line 223 "Source/main.bas"
										__main_imgsignal.MyBitmap = Other.GetBitmapFromString(b4pdir + "\\signaln.gif"); /*Source/main.bas(225.9)*/
#line 225 "Source/main.bas"
									} 
#line 225 "Source/main.bas"
									// The sign shows the configured limit as its text. The
									// temperature control and the action buttons are hidden while
									// the alert is up.
									__main_imgsignal.Text = var__main_limitador_vel; /*Source/main.bas(228.8)*/
#line 228 "Source/main.bas"
									__main_imgsignal.Visible = bool.Parse("true".ToLower(cul)); /*Source/main.bas(229.8)*/
#line 229 "Source/main.bas"
									((System.Windows.Forms.Control)__main_temp).Visible = bool.Parse("false".ToLower(cul)); /*Source/main.bas(230.8)*/
#line 230 "Source/main.bas"
									__main_btnmemorizar.Visible = bool.Parse("false".ToLower(cul)); /*Source/main.bas(231.8)*/
#line 231 "Source/main.bas"
									__main_btnmemorizar1.Visible = bool.Parse("false".ToLower(cul)); /*Source/main.bas(232.8)*/
#line 232 "Source/main.bas"
									__main_btnmemorizar360.Visible = bool.Parse("false".ToLower(cul)); /*Source/main.bas(233.8)*/
#line 233 "Source/main.bas"
									__main_btninformar.Visible = bool.Parse("false".ToLower(cul)); /*Source/main.bas(234.8)*/
#line 234 "Source/main.bas"
								} 
#line 234 "Source/main.bas"
								else if (!(double.Parse(__main_vel.Text, cul) > (var__main_limitador_vel==""? 0.0: double.Parse(var__main_limitador_vel, cul)) + (var__main_limitador_vel==""? 0.0: double.Parse(var__main_limitador_vel, cul)) *(var__main_porcentaje_limitador==""? 0.0: double.Parse(var__main_porcentaje_limitador, cul)) / 100.0) || !LCompareEqual(var__main_aviso_activo, "true"))
								{ /*Source/main.bas(241.7)*/
#line 241 "Source/main.bas"
									// Runs when the speed is at or below the limit, or when
									// aviso_activo is neither "false" nor "true". The bound here
									// is 2 × limitador_vel plus the percentage: with 50 and 10 it
									// is 105. A speed at or below 55 always passes, so the normal
									// style is reapplied on each such tick.
									if (double.Parse(__main_vel.Text, cul) <= (var__main_limitador_vel==""? 0.0: double.Parse(var__main_limitador_vel, cul)) + ((var__main_limitador_vel==""? 0.0: double.Parse(var__main_limitador_vel, cul)) + (var__main_limitador_vel==""? 0.0: double.Parse(var__main_limitador_vel, cul)) *(var__main_porcentaje_limitador==""? 0.0: double.Parse(var__main_porcentaje_limitador, cul)) / 100.0))
									{ /*Source/main.bas(243.8)*/
#line 243 "Source/main.bas"
										__main_formlib.SetFontStyle((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "Vel"), bool.Parse("false".ToLower(cul)), bool.Parse("false".ToLower(cul)), bool.Parse("false".ToLower(cul)), bool.Parse("false".ToLower(cul))); /*Source/main.bas(248.9)*/
#line 248 "Source/main.bas"
										if (LCompareEqual(var__main_dianoche, "1"))
										{ /*Source/main.bas(250.9)*/
#line 250 "Source/main.bas"
											// Normal colours: ARGB -16777216 (0xFF000000, black)
											// when dianoche is "1", otherwise -1 (0xFFFFFFFF,
											// white).
											__main_vel.ForeColor = System.Drawing.Color.FromArgb(-16777216); /*Source/main.bas(251.10)*/
#line 251 "Source/main.bas"
										} 
#line 251 "Source/main.bas"
										else 
#line 251 "Source/main.bas"
										{ /*Source/main.bas(253.9)*/
#line 253 "Source/main.bas"
											__main_vel.ForeColor = System.Drawing.Color.FromArgb(-1); /*Source/main.bas(254.10)*/
#line 254 "Source/main.bas"
										} 
#line 254 "Source/main.bas"
										// Clearing aviso_activo lets the button block earlier in
										// the next tick show the buttons again and lets a new
										// alert start.
										var__main_aviso_activo = "false"; /*Source/main.bas(256.9)*/
#line 256 "Source/main.bas"
										__main_imgsignal.Visible = bool.Parse("false".ToLower(cul)); /*Source/main.bas(257.9)*/
#line 257 "Source/main.bas"
										((System.Windows.Forms.Control)__main_temp).Visible = bool.Parse("true".ToLower(cul)); /*Source/main.bas(258.9)*/
#line 258 "Source/main.bas"
									} 
#line 258 "Source/main.bas"
								} 
#line 258 "Source/main.bas"
							} 
#line 258 "Source/main.bas"
						} 
#line 258 "Source/main.bas"
						// The date and hour are shown only when gps1 has a UTC date. The minutes
						// and seconds are added afterwards from UTCTime.
						if (__main_gps1.UTCDate != "")
						{ /*Source/main.bas(267.6)*/
#line 267 "Source/main.bas"
							// The UTC hour is attached to the date so that adding the huso offset
							// in hours can roll the shown date over midnight.
							__main_fecha.Text = DateTime.ParseExact(__main_gps1.UTCDate + Other.SubString(__main_gps1.UTCTime, 0, 2), "ddMMyyHH", cul).AddHours(var__main_huso==""? 0.0: double.Parse(var__main_huso, cul)).ToString("dd/MM/yy", cul); /*Source/main.bas(268.7)*/
#line 268 "Source/main.bas"
							// Adds huso to the UTC hour and wraps it into range. The hour is not
							// zero-padded: UTC "23" with huso "2" gives 25, shown as "1". A total
							// of exactly 24 stays "24" here and becomes "00" just below.
							if (double.Parse(Other.SubString(__main_gps1.UTCTime, 0, 2), cul) + (var__main_huso==""? 0.0: double.Parse(var__main_huso, cul)) > 24.0)
							{ /*Source/main.bas(272.7)*/
#line 272 "Source/main.bas"
								__main_hora.Text = Convert.ToString(double.Parse(Other.SubString(__main_gps1.UTCTime, 0, 2), cul) + (var__main_huso==""? 0.0: double.Parse(var__main_huso, cul)) - 24, cul); /*Source/main.bas(274.8)*/
#line 274 "Source/main.bas"
							} 
#line 274 "Source/main.bas"
							else if (double.Parse(Other.SubString(__main_gps1.UTCTime, 0, 2), cul) + (var__main_huso==""? 0.0: double.Parse(var__main_huso, cul)) < 0)
							{
								__main_hora.Text = Convert.ToString(double.Parse(Other.SubString(__main_gps1.UTCTime, 0, 2), cul) + (var__main_huso==""? 0.0: double.Parse(var__main_huso, cul)) + 24, cul);
							} 
							else 
#line 274 "Source/main.bas"
							{ /*Source/main.bas(278.7)*/
#line 278 "Source/main.bas"
								__main_hora.Text = Convert.ToString(double.Parse(Other.SubString(__main_gps1.UTCTime, 0, 2), cul) + (var__main_huso==""? 0.0: double.Parse(var__main_huso, cul)), cul); /*Source/main.bas(280.8)*/
#line 280 "Source/main.bas"
							} 
#line 280 "Source/main.bas"
							if (__main_hora.Text == "24")
							{ /*Source/main.bas(283.7)*/
#line 283 "Source/main.bas"
								__main_hora.Text = "00"; /*Source/main.bas(285.8)*/
#line 285 "Source/main.bas"
							} 
#line 285 "Source/main.bas"
						} 
#line 285 "Source/main.bas"
						if (__main_gps1.UTCTime != "")
						{ /*Source/main.bas(291.6)*/
#line 291 "Source/main.bas"
							// Appends the UTC minutes and seconds, for example "14:05:09".
							__main_hora.Text = __main_hora.Text + ":" + Other.SubString(__main_gps1.UTCTime, 2, 2) + ":" + Other.SubString(__main_gps1.UTCTime, 4, 2); /*Source/main.bas(292.7)*/
#line 292 "Source/main.bas"
						} 
#line 292 "Source/main.bas"
						// The hourly sound plays only on a tick that lands on minute 00, second 00
						// while aviso_hora is "1". avisado_hora stops it from playing again in the
						// same second.
						if (Other.SubString(__main_gps1.UTCTime, 2, 2) == "00" && Other.SubString(__main_gps1.UTCTime, 4, 2) == "00" && LCompareEqual(var__main_aviso_hora, "1"))
						{ /*Source/main.bas(299.6)*/
#line 299 "Source/main.bas"
							if (LCompareEqual(var__main_avisado_hora, "false"))
							{ /*Source/main.bas(301.7)*/
#line 301 "Source/main.bas"
								Other.Sound(System.IO.Path.Combine(b4pdir, b4pdir + var__main_fichero_aviso_hora)); /*Source/main.bas(303.8)*/
#line 303 "Source/main.bas"
								var__main_avisado_hora = "true"; /*Source/main.bas(306.8)*/
#line 306 "Source/main.bas"
							} 
#line 306 "Source/main.bas"
						} 
#line 306 "Source/main.bas"
						else 
#line 306 "Source/main.bas"
						{ /*Source/main.bas(308.6)*/
#line 308 "Source/main.bas"
							// avisado_hora is reset only during minute 01, which makes the sound
							// ready for the next hour.
							if (Other.SubString(__main_gps1.UTCTime, 2, 2) == "01" && LCompareEqual(var__main_aviso_hora, "1"))
							{ /*Source/main.bas(310.7)*/
#line 310 "Source/main.bas"
								var__main_avisado_hora = "false"; /*Source/main.bas(312.8)*/
#line 312 "Source/main.bas"
							} 
#line 312 "Source/main.bas"
						} 
#line 312 "Source/main.bas"
						// cont is cleared only after a tick with status "A". Empty reads separated
						// by data without a valid fix still add up.
						var__main_cont = "0"; /*Source/main.bas(236.6)*/
#line 236 "Source/main.bas"
					} 
#line 236 "Source/main.bas"
					else 
#line 236 "Source/main.bas"
					{ /*Source/main.bas(317.5)*/
#line 317 "Source/main.bas"
						// Counts consecutive ticks that had data but no valid fix. A tick with
						// status "A" resets it to 0.
						var__main_heperdidoelsatelite = Convert.ToString(((var__main_heperdidoelsatelite==""? 0.0: double.Parse(var__main_heperdidoelsatelite, cul)) + 1), cul); /*Source/main.bas(318.6)*/
#line 318 "Source/main.bas"
						if (LCompareEqual(var__main_actsat, "true"))
						{ /*Source/main.bas(320.6)*/
#line 320 "Source/main.bas"
							// On the third such tick in a row (count 3 > 2), and only while actsat
							// is "true", the no-satellite actions run once. Setting actsat to
							// "false" stops them from running again until a valid fix returns.
							if ((var__main_heperdidoelsatelite==""? 0.0: double.Parse(var__main_heperdidoelsatelite, cul)) > 2.0)
							{ /*Source/main.bas(322.7)*/
#line 322 "Source/main.bas"
								__main_sin_satelites(); /*Source/main.bas(324.8)*/
#line 324 "Source/main.bas"
								// If a sound is marked as playing, a new fmod1 is registered,
								// given an empty play and stopped. The channel named by hekkusvar
								// is then taken out of loop mode.
								if (LCompareEqual(var__main_estoysonando, "true"))
								{ /*Source/main.bas(327.8)*/
#line 327 "Source/main.bas"
									var__main_estoysonando = "false"; /*Source/main.bas(329.9)*/
#line 329 "Source/main.bas"
									if (htControls["__main_fmod1"] != null) {
										CEnhancedObject.htShemotAzamim.Remove(htControls["__main_fmod1"]);
									} 
#line 329 "Source/main.bas"
									__main_fmod1 = new FMOD.FMOD(); /*Source/main.bas(330.9)*/
#line 330 "Source/main.bas"
									htControls["__main_fmod1"] = __main_fmod1; /*Source/main.bas(331.9)*/
#line 331 "Source/main.bas"
									CEnhancedObject.htShemotAzamim[__main_fmod1]="__main_fmod1"; /*Source/main.bas(332.9)*/
#line 332 "Source/main.bas"
									__main_fmod1.Play(""); /*Source/main.bas(334.9)*/
#line 334 "Source/main.bas"
									__main_fmod1.Stop1(); /*Source/main.bas(336.9)*/
#line 336 "Source/main.bas"
									if (LCompareEqual(var__main_hekkusvar, "2"))
									{ /*Source/main.bas(338.9)*/
#line 338 "Source/main.bas"
										__main_canalprox.LoopChannel = bool.Parse("false".ToLower(cul)); /*Source/main.bas(339.10)*/
#line 339 "Source/main.bas"
										__main_speaker.close(); /*Source/main.bas(340.10)*/
#line 340 "Source/main.bas"
										// Closing and reopening speaker with the same five
										// arguments resets the output after the looping channel
										// has been switched off.
										__main_speaker.open((uint)(44100), (uint)(16), bool.Parse("true".ToLower(cul)), (uint)(0), (uint)(16)); /*Source/main.bas(341.10)*/
#line 341 "Source/main.bas"
									}
#line 344 "Source/main.bas"
									if (LCompareEqual(var__main_hekkusvar, "1"))
									{ /*Source/main.bas(346.9)*/
#line 346 "Source/main.bas"
										__main_canalexceso.LoopChannel = bool.Parse("false".ToLower(cul)); /*Source/main.bas(347.10)*/
#line 347 "Source/main.bas"
										__main_speaker.close(); /*Source/main.bas(348.10)*/
#line 348 "Source/main.bas"
										__main_speaker.open((uint)(44100), (uint)(16), bool.Parse("true".ToLower(cul)), (uint)(0), (uint)(16)); /*Source/main.bas(349.10)*/
#line 349 "Source/main.bas"
									}
#line 352 "Source/main.bas"
									// hekkusvar "0" means no looping channel remains to stop.
									var__main_hekkusvar = "0"; /*Source/main.bas(354.9)*/
#line 354 "Source/main.bas"
								} 
#line 354 "Source/main.bas"
								var__main_actsat = "false"; /*Source/main.bas(357.8)*/
#line 357 "Source/main.bas"
								// borrartablatemp runs once per loss of fix, together with actsat
								// being cleared.
								__funciones_borrartablatemp(); /*Source/main.bas(359.8)*/
#line 359 "Source/main.bas"
							} 
#line 359 "Source/main.bas"
						} 
#line 359 "Source/main.bas"
					} 
#line 359 "Source/main.bas"
				} 
#line 359 "Source/main.bas"
				else 
#line 359 "Source/main.bas"
				{ /*Source/main.bas(368.4)*/
#line 368 "Source/main.bas"
					// Counts ticks where the serial buffer was empty.
					var__main_cont = Convert.ToString(((var__main_cont==""? 0.0: double.Parse(var__main_cont, cul)) + 1), cul); /*Source/main.bas(370.5)*/
#line 370 "Source/main.bas"
					// On the fifth tick (cont 5), the connection is treated as lost and cont goes
					// back to 0.
					if ((var__main_cont==""? 0.0: double.Parse(var__main_cont, cul)) >= 5.0)
					{ /*Source/main.bas(372.5)*/
#line 372 "Source/main.bas"
						var__main_cont = "0"; /*Source/main.bas(374.6)*/
#line 374 "Source/main.bas"
						// timer1 and the port are stopped before the modal question, so no further
						// ticks run while it is open. Answering Yes calls mnuconnect_click.
						__main_timer1.Enabled = bool.Parse("false".ToLower(cul)); /*Source/main.bas(375.6)*/
#line 375 "Source/main.bas"
						__main_serial1.PortOpen = bool.Parse("false".ToLower(cul)); /*Source/main.bas(379.6)*/
#line 379 "Source/main.bas"
						__main_label1.Text =  "Sin conexión!"; /*Source/main.bas(380.6)*/
#line 380 "Source/main.bas"
						__main_gps1.GPSBuffer = ""; /*Source/main.bas(381.6)*/
#line 381 "Source/main.bas"
						if (System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "3"), "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
						{ /*Source/main.bas(387.6)*/
#line 387 "Source/main.bas"
							__main_mnuconnect_click(); /*Source/main.bas(389.7)*/
#line 389 "Source/main.bas"
						} /*Source/main.bas(390.6)*/
#line 390 "Source/main.bas"
					} 
#line 390 "Source/main.bas"
				} 
#line 390 "Source/main.bas"
				// KeepAlive runs at the end of every normal tick, whatever branch was taken.
				__main_hardware.KeepAlive(); /*Source/main.bas(394.3)*/
#line 394 "Source/main.bas"
				return "";
			} 
			catch(Exception __telnorel_e)
			{
				/*Source/main.bas(2.2)*/
				if (errorLabel > 0) {
					// Saves the exception and the step number, and packs the ten locals in the
					// order the restore block at the top reads them. The method then calls itself
					// so that the retry path runs. localVars is shared with other methods, and the
					// restore happens at once on re-entry.
					lastError = __telnorel_e;
					err__main_timer1_tick1 = errorLabel;
					localVars = new String[]{var__main_gpsBuffer,var__main_bin,var__main_entercoltrdplus,var__main_angulo,var__main_auxhora,var__main_auxhorasalida,var__main_auxminsalida,var__main_auxhorapuesta,var__main_auxminpuesta,var__main_auxpuesta};
					return __main_timer1_tick1();
				}
				// Reached only when errorLabel is 0, that is, during the restore block or the
				// retry's sound code.
				ShowError(__telnorel_e, "__main_timer1_tick1");
				return "";
			} 
		} 

		/// <summary>
		/// Pads cadena on the left with caracter repeated (longitud minus length of cadena) times.
		/// For example, ("7", "0", "3") gives "007". If cadena is already that long or longer, it
		/// is returned unchanged. A caracter longer than one character is appended whole each time,
		/// so the result can be longer than longitud. An empty longitud counts as 0.
		/// </summary>
		private string __funciones_lpad(string var__funciones_cadena, string var__funciones_caracter, string var__funciones_longitud)
		{
			string var__funciones_cadena1 = "";/*local as required by language spec*/
			string var__funciones_auxcadena = "";/*local as required by language spec*/
			string var__funciones_cadaux = "";/*local as required by language spec*/
			string var__funciones_cont = "";/*local as required by language spec*/
			/***** Variables locales *****/
			//Nombre            Tipo Ámbito 
			//var__funciones_cadena1         String       Local
			//var__funciones_auxcadena         String       Local
			//var__funciones_cadaux         String       Local
			//var__funciones_cont         String       Local
			/*****/ 
			try
			{ /*Source/funciones.bas(200.2)*/
#line 200 "Source/funciones.bas"
				var__funciones_cadena1 = ""; /*Source/funciones.bas(218.3)*/
#line 218 "Source/funciones.bas"
				var__funciones_auxcadena = ""; /*Source/funciones.bas(219.3)*/
#line 219 "Source/funciones.bas"
				var__funciones_cadaux = ""; /*Source/funciones.bas(220.3)*/
#line 220 "Source/funciones.bas"
				// The length is kept as text and compared with longitud through CompareEqual. Only
				// a mismatch leads to padding.
				var__funciones_cadena1 = var__funciones_cadena.Length.ToString(cul); /*Source/funciones.bas(222.3)*/
#line 222 "Source/funciones.bas"
				if (!CompareEqual(var__funciones_cadena1, var__funciones_longitud))
				{ /*Source/funciones.bas(224.4)*/
#line 224 "Source/funciones.bas"
					var__funciones_cont = "1"; /*Source/funciones.bas(226.5)*/
#line 226 "Source/funciones.bas"
					// The loop runs from 1 to longitud minus length inclusive, so a negative or
					// zero difference adds nothing.
					double __telnorel_limitvar11 = ((var__funciones_longitud==""? 0.0: double.Parse(var__funciones_longitud, cul)) - (var__funciones_cadena1==""? 0.0: double.Parse(var__funciones_cadena1, cul)));
					for (double __telnorel_var11 = double.Parse(var__funciones_cont, cul); __telnorel_var11 <= __telnorel_limitvar11; __telnorel_var11 += 1.0)
					{ /*Source/funciones.bas(228.6)*/
#line 228 "Source/funciones.bas"
						var__funciones_cadaux = var__funciones_cadaux + var__funciones_caracter; /*Source/funciones.bas(230.7)*/
#line 230 "Source/funciones.bas"
						var__funciones_cont = Convert.ToString((double.Parse(var__funciones_cont, cul) + 1.0), cul); /*Source/funciones.bas(231.7)*/
#line 231 "Source/funciones.bas"
					}
#line 231 "Source/funciones.bas"
					// The built prefix goes in front of the original string.
					var__funciones_auxcadena = var__funciones_cadaux + var__funciones_cadena; /*Source/funciones.bas(234.5)*/
#line 234 "Source/funciones.bas"
				} 
#line 234 "Source/funciones.bas"
				else 
#line 234 "Source/funciones.bas"
				{ /*Source/funciones.bas(236.5)*/
#line 236 "Source/funciones.bas"
					var__funciones_auxcadena = var__funciones_cadena; /*Source/funciones.bas(237.6)*/
#line 237 "Source/funciones.bas"
				} 
#line 237 "Source/funciones.bas"
				return var__funciones_auxcadena;
#line 239 "Source/funciones.bas"
			} 
			catch(Exception __telnorel_e)
			{
				/*Source/funciones.bas(200.2)*/
				ShowError(__telnorel_e, "__funciones_lpad");
				return "";
			} 

		}

		/// <summary>
		/// Loads AvisosRD.txt into veralarmastable as ';'-separated CSV. If the load throws, the
		/// catch sets the error flag and calls this method again. That second run clears the flag
		/// and shows message 38 instead. The method returns an empty string in both cases.
		/// </summary>
		private string __veralarmas_fveralarmas_show()
		{
			/***** Variables locales *****/
			//Nombre            Tipo Ámbito 
			//
			/*****/ 
			int errorLabel = 0;
			try
			{ /*sources/veralarmas.bas(167.2)*/
#line 167 "sources/veralarmas.bas"
				// True only on the call made from the catch below. The first call takes the else
				// branch.
				if (err__veralarmas_fveralarmas_show > 0 && err__veralarmas_fveralarmas_show == 1) {
					err__veralarmas_fveralarmas_show = 0;
				}
				else {
// An exception from LoadCSV after this point goes to the retry instead of ShowError.
errorLabel = 1;
#line 171 "sources/veralarmas.bas"
					// ";"[0] passes the separator as a single char. The two false flags are passed
					// straight through to LoadCSV.
					__veralarmas_veralarmastable.LoadCSV(b4pdir + "\\AvisosRD.txt", ";"[0], bool.Parse("false".ToLower(cul)), bool.Parse("false".ToLower(cul))); /*sources/veralarmas.bas(173.3)*/
#line 173 "sources/veralarmas.bas"
					return "";
				}
#line 175 "sources/veralarmas.bas"
				// Reached only on the retry, after a failed load.
				System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "38"), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1); /*sources/veralarmas.bas(176.2)*/
#line 176 "sources/veralarmas.bas"
				return "";
			} 
			catch(Exception __telnorel_e)
			{
				/*sources/veralarmas.bas(167.2)*/
				if (errorLabel > 0) {
					// No locals need saving, so localVars is replaced with an empty array before
					// the method calls itself.
					lastError = __telnorel_e;
					err__veralarmas_fveralarmas_show = errorLabel;
					localVars = new String[]{};
					return __veralarmas_fveralarmas_show();
				}
				ShowError(__telnorel_e, "__veralarmas_fveralarmas_show");
				return "";
			} 
		} 

	} 
}
