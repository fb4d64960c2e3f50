/*
 * Holds private handlers of the partial b4p class. There is a sunrise and sunset time calculator,
 * an update-download handler, sound playback handlers, a text-box focus handler, a form-close
 * handler and a handler that fills the volume form's track bars. The methods share class fields,
 * many of them numbers held as strings; those are parsed with cul, and an empty string counts as
 * zero. Most methods catch any exception, pass it to ShowError with their own name and return an
 * empty string. The download handler instead re-enters itself once after a failure that happens
 * past its confirmation step.
 */
#pragma warning disable 108
#pragma warning disable 114
using Telnorel;
using System;
using Microsoft.WindowsCE.Forms;
using System.Windows.Forms;
using dzHW;
namespace Telnorel{
	public partial class b4p{

		#region Private Function __funcionesgps_sun

		/// <summary>
		/// Works out the sunrise and sunset clock times for a date string and a latitude/longitude
		/// pair given as text. Both events are computed by the same chain of steps and differ only
		/// in the starting hour and the hour-angle sign. The result has the form "HH:MM&amp;HH:MM",
		/// with sunrise first; "X" stands in either slot when that event does not occur for the
		/// inputs.
		/// </summary>
		private string __funcionesgps_sun(string var__funcionesgps_sfecha, string var__funcionesgps_slat, string var__funcionesgps_slon) {
			// Each intermediate value is kept as a string and read back with Double.Parse(cul) at
			// every use, where an empty string counts as 0.
			string var__funcionesgps_sinsolpos = "";
			string var__funcionesgps_sunrise = "";
			string var__funcionesgps_recta1 = "";
			string var__funcionesgps_recta = "";
			string var__funcionesgps_decl = "";
			string var__funcionesgps_solhora = "";
			string var__funcionesgps_hoursol = "";
			string var__funcionesgps_mediodia = "";
			string var__funcionesgps_m1 = "";
			string var__funcionesgps_m = "";
			string var__funcionesgps_pp = "";
			string var__funcionesgps_bb = "";
			string var__funcionesgps_bb1 = "";
			string var__funcionesgps_hh = "";
			string var__funcionesgps_ddd = "";
			string var__funcionesgps_these = "";
			string var__funcionesgps_P = "";
			string var__funcionesgps_SS = "";
			string var__funcionesgps_MM = "";
			string var__funcionesgps_t = "";
			try {
				// The date text is cut at fixed positions: two characters from offset 0, two from
				// offset 3 and four from offset 6. The separators can be any character, but the
				// fields must be zero-padded or the slices mix digits and separators, and
				// Double.Parse then throws into the catch below.
				var__funcionesgps_strday = this.Other.SubString(var__funcionesgps_sfecha, ((0 + 0)), ((2 + 0)));
				var__funcionesgps_strmonth = this.Other.SubString(var__funcionesgps_sfecha, ((3 + 0)), ((2 + 0)));
				var__funcionesgps_stryear = this.Other.SubString(var__funcionesgps_sfecha, ((6 + 0)), ((4 + 0)));
				// Non-numeric coordinates are stored as empty strings in the shared latlong field,
				// so the later steps treat them as 0 rather than failing. Index 0 holds latitude
				// and index 1 holds longitude.
				if (this.Other.IsNumber(var__funcionesgps_slat).ToLower(cul) == "true" && this.Other.IsNumber(var__funcionesgps_slon).ToLower(cul) == "true") {
					((string[])var__funcionesgps_latlong)[((0 + 0))] = var__funcionesgps_slat;
					((string[])var__funcionesgps_latlong)[((1 + 0))] = var__funcionesgps_slon;
				} else {
					((string[])var__funcionesgps_latlong)[((0 + 0))] = "";
					((string[])var__funcionesgps_latlong)[((1 + 0))] = "";
				}
				var__funcionesgps_sinsolpos = "";
				// The zenith angle in degrees whose cosine feeds the hour-angle formula further
				// down.
				var__funcionesgps_these = "90.8333";
				// These steps build the day of the year as m - mediodia*m1 + day - 30. For month 3
				// and a year divisible by 4: m = floor(825/9) = 91, mediodia = floor(12/12) = 1,
				// m1 = 1 + floor(2/3) = 1, giving 60 + day. When year mod 4 is 3, m1 = 2 and the
				// result is 59 + day.
				var__funcionesgps_m = System.Math.Floor(((275d * (var__funcionesgps_strmonth == "" ? 0 : Double.Parse(var__funcionesgps_strmonth, cul))) / 9d)).ToString(cul);
				var__funcionesgps_mediodia = System.Math.Floor((((var__funcionesgps_strmonth == "" ? 0 : Double.Parse(var__funcionesgps_strmonth, cul)) + 9d) / 12d)).ToString(cul);
				var__funcionesgps_m1 = (1d + System.Math.Floor(((var__funcionesgps_stryear == "" ? 0 : Double.Parse(var__funcionesgps_stryear, cul)) - 4d * System.Math.Floor((var__funcionesgps_stryear == "" ? 0 : Double.Parse(var__funcionesgps_stryear, cul)) / 4d) + 2d) / 3d)).ToString(cul);
				var__funcionesgps_MM = (((((((var__funcionesgps_m == "" ? 0 : Double.Parse(var__funcionesgps_m, cul)) - ((((var__funcionesgps_mediodia == "" ? 0 : Double.Parse(var__funcionesgps_mediodia, cul)) * (var__funcionesgps_m1 == "" ? 0 : Double.Parse(var__funcionesgps_m1, cul)))))) + (var__funcionesgps_strday == "" ? 0 : Double.Parse(var__funcionesgps_strday, cul)))) - 30d))).ToString(cul);
				// Longitude divided by 15 gives the offset in hours. A null or empty slot reads as
				// 0.
				var__funcionesgps_P = ((((string[])var__funcionesgps_latlong)[((1 + 0))] == null ? 0 : Double.Parse(((string[])var__funcionesgps_latlong)[((1 + 0))] == "" ? "0" : ((string[])var__funcionesgps_latlong)[((1 + 0))], cul)) / 15d).ToString(cul);
				// The approximate time of sunrise, as a day count plus a fraction of a day,
				// starting from hour 6 shifted by the longitude hours; the sunset pass below uses
				// 18 instead.
				var__funcionesgps_t = (((((var__funcionesgps_MM == "" ? 0 : Double.Parse(var__funcionesgps_MM, cul)) + (((6d - (var__funcionesgps_P == "" ? 0 : Double.Parse(var__funcionesgps_P, cul))))) / 24d)))).ToString(cul);
				var__funcionesgps_SS = (0.9856 * (var__funcionesgps_t == "" ? 0 : Double.Parse(var__funcionesgps_t, cul)) - 3.289).ToString(cul);
				// The anomaly SS is turned into a longitude. Every angle is multiplied by
				// var__funcionesgps_dtor just before Sin or Tan, and Atan/Acos results are
				// multiplied by var__funcionesgps_rtod, so everything outside the trig calls stays
				// in degrees.
				var__funcionesgps_ddd = ((var__funcionesgps_SS == "" ? 0 : Double.Parse(var__funcionesgps_SS, cul)) + 1.916 * System.Math.Sin((var__funcionesgps_dtor == "" ? 0 : Double.Parse(var__funcionesgps_dtor, cul)) * (var__funcionesgps_SS == "" ? 0 : Double.Parse(var__funcionesgps_SS, cul))) + 0.02 * System.Math.Sin((var__funcionesgps_dtor == "" ? 0 : Double.Parse(var__funcionesgps_dtor, cul)) * 2d * (var__funcionesgps_SS == "" ? 0 : Double.Parse(var__funcionesgps_SS, cul))) + 282.634).ToString(cul);
				// Adding 720 before % 360 keeps the result in [0, 360) for inputs down to -720.
				// For example, -10 becomes 710 % 360 = 350.
				var__funcionesgps_ddd = (((((((var__funcionesgps_ddd == "" ? 0 : Double.Parse(var__funcionesgps_ddd, cul)) + 720d)) % 360d)))).ToString(cul);
				// Right ascension comes from Atan, which only returns -90..90 degrees; the next
				// steps normalise it and move it into the quadrant of ddd.
				var__funcionesgps_sunrise = ((((var__funcionesgps_rtod == "" ? 0 : Double.Parse(var__funcionesgps_rtod, cul)) * System.Math.Atan(0.91764 * System.Math.Tan((var__funcionesgps_dtor == "" ? 0 : Double.Parse(var__funcionesgps_dtor, cul)) * (var__funcionesgps_ddd == "" ? 0 : Double.Parse(var__funcionesgps_ddd, cul))))))).ToString(cul);
				var__funcionesgps_sunrise = (((var__funcionesgps_sunrise == "" ? 0 : Double.Parse(var__funcionesgps_sunrise, cul)) + 720d) % 360d).ToString(cul);
				// bb and bb1 are the 90-degree quadrant starts of ddd and of the right ascension.
				// For ddd = 100, the Atan gives about -79.1, normalised to 280.9, so bb = 90 and
				// bb1 = 270. Then 280.9 + 90 - 270 = 100.9, which lands in the same quadrant as
				// ddd. Dividing by 15 then gives about 6.73 hours.
				var__funcionesgps_bb = (System.Math.Floor((var__funcionesgps_ddd == "" ? 0 : Double.Parse(var__funcionesgps_ddd, cul)) / 90d) * 90d).ToString(cul);
				var__funcionesgps_bb1 = (System.Math.Floor((var__funcionesgps_sunrise == "" ? 0 : Double.Parse(var__funcionesgps_sunrise, cul)) / 90d) * 90d).ToString(cul);
				var__funcionesgps_sunrise = ((var__funcionesgps_sunrise == "" ? 0 : Double.Parse(var__funcionesgps_sunrise, cul)) + ((var__funcionesgps_bb == "" ? 0 : Double.Parse(var__funcionesgps_bb, cul)) - (var__funcionesgps_bb1 == "" ? 0 : Double.Parse(var__funcionesgps_bb1, cul)))).ToString(cul);
				var__funcionesgps_sunrise = (((var__funcionesgps_sunrise == "" ? 0 : Double.Parse(var__funcionesgps_sunrise, cul)) + 720d) % 360d).ToString(cul);
				var__funcionesgps_sunrise = (((var__funcionesgps_sunrise == "" ? 0 : Double.Parse(var__funcionesgps_sunrise, cul)) / 15d)).ToString(cul);
				// decl holds the sine of the declination; recta on the next line is its cosine,
				// recovered through Asin and Cos.
				var__funcionesgps_decl = ((0.39782 * System.Math.Sin((var__funcionesgps_dtor == "" ? 0 : Double.Parse(var__funcionesgps_dtor, cul)) * (var__funcionesgps_ddd == "" ? 0 : Double.Parse(var__funcionesgps_ddd, cul))))).ToString(cul);
				var__funcionesgps_recta = System.Math.Cos(System.Math.Asin((var__funcionesgps_decl == "" ? 0 : Double.Parse(var__funcionesgps_decl, cul)))).ToString(cul);
				// The cosine of the local hour angle for the zenith angle and the latitude. Near
				// latitude ±90 the divisor approaches zero and the quotient grows well past ±1,
				// which the test below reports as "X".
				var__funcionesgps_recta1 = ((System.Math.Cos((var__funcionesgps_dtor == "" ? 0 : Double.Parse(var__funcionesgps_dtor, cul)) * (var__funcionesgps_these == "" ? 0 : Double.Parse(var__funcionesgps_these, cul))) - (var__funcionesgps_decl == "" ? 0 : Double.Parse(var__funcionesgps_decl, cul)) * System.Math.Sin((var__funcionesgps_dtor == "" ? 0 : Double.Parse(var__funcionesgps_dtor, cul)) * (((string[])var__funcionesgps_latlong)[((0 + 0))] == null ? 0 : Double.Parse(((string[])var__funcionesgps_latlong)[((0 + 0))] == "" ? "0" : ((string[])var__funcionesgps_latlong)[((0 + 0))], cul)))) / ((var__funcionesgps_recta == "" ? 0 : Double.Parse(var__funcionesgps_recta, cul)) * System.Math.Cos((var__funcionesgps_dtor == "" ? 0 : Double.Parse(var__funcionesgps_dtor, cul)) * (((string[])var__funcionesgps_latlong)[((0 + 0))] == null ? 0 : Double.Parse(((string[])var__funcionesgps_latlong)[((0 + 0))] == "" ? "0" : ((string[])var__funcionesgps_latlong)[((0 + 0))], cul))))).ToString(cul);
				// A cosine outside [-1, 1] has no Acos, so the sun does not reach the zenith angle
				// that day and "X" takes the sunrise slot.
				if (Double.Parse(var__funcionesgps_recta1 == "" ? "0" : var__funcionesgps_recta1, cul) > 1d || Double.Parse(var__funcionesgps_recta1 == "" ? "0" : var__funcionesgps_recta1, cul) < -1d) {
					var__funcionesgps_sinsolpos = "X";
				}else {
					// For sunrise the hour angle is 360 minus the Acos result; the sunset pass
					// uses the Acos result alone. Dividing by 15 turns degrees into hours.
					var__funcionesgps_hoursol = ((360d - ((var__funcionesgps_rtod == "" ? 0 : Double.Parse(var__funcionesgps_rtod, cul)) * System.Math.Acos((var__funcionesgps_recta1 == "" ? 0 : Double.Parse(var__funcionesgps_recta1, cul)))))).ToString(cul);
					var__funcionesgps_hoursol = ((var__funcionesgps_hoursol == "" ? 0 : Double.Parse(var__funcionesgps_hoursol, cul)) / 15d).ToString(cul);
					// Local mean time is the hour angle plus right ascension, minus 0.06571 times
					// t, minus 6.622.
					var__funcionesgps_solhora = ((var__funcionesgps_hoursol == "" ? 0 : Double.Parse(var__funcionesgps_hoursol, cul)) + (var__funcionesgps_sunrise == "" ? 0 : Double.Parse(var__funcionesgps_sunrise, cul)) - 0.06571 * (var__funcionesgps_t == "" ? 0 : Double.Parse(var__funcionesgps_t, cul)) - 6.622).ToString(cul);
					// Subtracting the longitude hours and then adding 48 before % 24 keeps hh in
					// [0, 24) for values down to -48.
					var__funcionesgps_hh = (((var__funcionesgps_solhora == "" ? 0 : Double.Parse(var__funcionesgps_solhora, cul)) - (var__funcionesgps_P == "" ? 0 : Double.Parse(var__funcionesgps_P, cul)))).ToString(cul);
					var__funcionesgps_hh = (((((((var__funcionesgps_hh == "" ? 0 : Double.Parse(var__funcionesgps_hh, cul)) + 48d)) % 24d)))).ToString(cul);
					// var__main_huso is added as an hour offset. The +48 and % 24 wrap the result
					// back into [0, 24) for offsets down to -48.
					var__funcionesgps_sunrise = (((var__funcionesgps_hh == "" ? 0 : Double.Parse(var__funcionesgps_hh, cul)) + (var__main_huso == "" ? 0 : Double.Parse(var__main_huso, cul)) + 48d) % 24d).ToString(cul);
					// hoursol is reused here as the whole hour, and pp is the leftover fraction of
					// an hour.
					var__funcionesgps_hoursol = System.Math.Floor((var__funcionesgps_sunrise == "" ? 0 : Double.Parse(var__funcionesgps_sunrise, cul))).ToString(cul);
					var__funcionesgps_pp = (((var__funcionesgps_sunrise == "" ? 0 : Double.Parse(var__funcionesgps_sunrise, cul)) - (var__funcionesgps_hoursol == "" ? 0 : Double.Parse(var__funcionesgps_hoursol, cul)))).ToString(cul);
					// "D2".ToLower(cul) is "d2", whose first character is 'd', so the int-cast
					// branches run. Both parts are truncated and zero-padded to two digits: 6.75
					// gives "06:45", and a fraction of 0.999 gives 59.94 minutes, shown as "59".
					var__funcionesgps_sinsolpos = string.Concat((("D2".ToLower(cul))[0] != 'd' ? (var__funcionesgps_hoursol == "" ? 0 : Double.Parse(var__funcionesgps_hoursol, cul)).ToString("D2".ToLower(cul), cul) : ((int)(var__funcionesgps_hoursol == "" ? 0 : Double.Parse(var__funcionesgps_hoursol, cul))).ToString("D2".ToLower(cul), cul)), ":", (("D2".ToLower(cul))[0] != 'd' ? ((var__funcionesgps_pp == "" ? 0 : Double.Parse(var__funcionesgps_pp, cul)) * 60d).ToString("D2".ToLower(cul), cul) : ((int)((var__funcionesgps_pp == "" ? 0 : Double.Parse(var__funcionesgps_pp, cul)) * 60d)).ToString("D2".ToLower(cul), cul)));
				}
				// The sunset pass reuses MM and P from above and repeats the same steps with hour
				// 18 in place of 6.
				var__funcionesgps_t = (((var__funcionesgps_MM == "" ? 0 : Double.Parse(var__funcionesgps_MM, cul)) + (((18d - (var__funcionesgps_P == "" ? 0 : Double.Parse(var__funcionesgps_P, cul)))) / 24d))).ToString(cul);
				var__funcionesgps_SS = (0.9856 * (var__funcionesgps_t == "" ? 0 : Double.Parse(var__funcionesgps_t, cul)) - 3.289).ToString(cul);
				var__funcionesgps_ddd = ((var__funcionesgps_SS == "" ? 0 : Double.Parse(var__funcionesgps_SS, cul)) + 1.916 * System.Math.Sin((var__funcionesgps_dtor == "" ? 0 : Double.Parse(var__funcionesgps_dtor, cul)) * (var__funcionesgps_SS == "" ? 0 : Double.Parse(var__funcionesgps_SS, cul))) + 0.02 * System.Math.Sin((var__funcionesgps_dtor == "" ? 0 : Double.Parse(var__funcionesgps_dtor, cul)) * 2d * (var__funcionesgps_SS == "" ? 0 : Double.Parse(var__funcionesgps_SS, cul))) + 282.634).ToString(cul);
				var__funcionesgps_ddd = (((((((var__funcionesgps_ddd == "" ? 0 : Double.Parse(var__funcionesgps_ddd, cul)) + 720d)) % 360d)))).ToString(cul);
				var__funcionesgps_sunrise = ((((var__funcionesgps_rtod == "" ? 0 : Double.Parse(var__funcionesgps_rtod, cul)) * System.Math.Atan(0.91764 * System.Math.Tan((var__funcionesgps_dtor == "" ? 0 : Double.Parse(var__funcionesgps_dtor, cul)) * (var__funcionesgps_ddd == "" ? 0 : Double.Parse(var__funcionesgps_ddd, cul))))))).ToString(cul);
				var__funcionesgps_sunrise = (((var__funcionesgps_sunrise == "" ? 0 : Double.Parse(var__funcionesgps_sunrise, cul)) + 720d) % 360d).ToString(cul);
				var__funcionesgps_bb = (System.Math.Floor((var__funcionesgps_ddd == "" ? 0 : Double.Parse(var__funcionesgps_ddd, cul)) / 90d) * 90d).ToString(cul);
				var__funcionesgps_bb1 = (System.Math.Floor((var__funcionesgps_sunrise == "" ? 0 : Double.Parse(var__funcionesgps_sunrise, cul)) / 90d) * 90d).ToString(cul);
				var__funcionesgps_sunrise = ((var__funcionesgps_sunrise == "" ? 0 : Double.Parse(var__funcionesgps_sunrise, cul)) + ((var__funcionesgps_bb == "" ? 0 : Double.Parse(var__funcionesgps_bb, cul)) - (var__funcionesgps_bb1 == "" ? 0 : Double.Parse(var__funcionesgps_bb1, cul)))).ToString(cul);
				var__funcionesgps_sunrise = (((var__funcionesgps_sunrise == "" ? 0 : Double.Parse(var__funcionesgps_sunrise, cul)) + 720d) % 360d).ToString(cul);
				var__funcionesgps_sunrise = (((var__funcionesgps_sunrise == "" ? 0 : Double.Parse(var__funcionesgps_sunrise, cul)) / 15d)).ToString(cul);
				var__funcionesgps_decl = ((0.39782 * System.Math.Sin((var__funcionesgps_dtor == "" ? 0 : Double.Parse(var__funcionesgps_dtor, cul)) * (var__funcionesgps_ddd == "" ? 0 : Double.Parse(var__funcionesgps_ddd, cul))))).ToString(cul);
				var__funcionesgps_recta = System.Math.Cos(System.Math.Asin((var__funcionesgps_decl == "" ? 0 : Double.Parse(var__funcionesgps_decl, cul)))).ToString(cul);
				var__funcionesgps_recta1 = ((System.Math.Cos((var__funcionesgps_dtor == "" ? 0 : Double.Parse(var__funcionesgps_dtor, cul)) * (var__funcionesgps_these == "" ? 0 : Double.Parse(var__funcionesgps_these, cul))) - (var__funcionesgps_decl == "" ? 0 : Double.Parse(var__funcionesgps_decl, cul)) * System.Math.Sin((var__funcionesgps_dtor == "" ? 0 : Double.Parse(var__funcionesgps_dtor, cul)) * (((string[])var__funcionesgps_latlong)[((0 + 0))] == null ? 0 : Double.Parse(((string[])var__funcionesgps_latlong)[((0 + 0))] == "" ? "0" : ((string[])var__funcionesgps_latlong)[((0 + 0))], cul)))) / ((var__funcionesgps_recta == "" ? 0 : Double.Parse(var__funcionesgps_recta, cul)) * System.Math.Cos((var__funcionesgps_dtor == "" ? 0 : Double.Parse(var__funcionesgps_dtor, cul)) * (((string[])var__funcionesgps_latlong)[((0 + 0))] == null ? 0 : Double.Parse(((string[])var__funcionesgps_latlong)[((0 + 0))] == "" ? "0" : ((string[])var__funcionesgps_latlong)[((0 + 0))], cul))))).ToString(cul);
				// When there is no sunset, "&X" is appended, so the result is "HH:MM&X" or "X&X".
				if (Double.Parse(var__funcionesgps_recta1 == "" ? "0" : var__funcionesgps_recta1, cul) < -1d || Double.Parse(var__funcionesgps_recta1 == "" ? "0" : var__funcionesgps_recta1, cul) > 1d) {
					var__funcionesgps_sinsolpos = var__funcionesgps_sinsolpos + "&X";
				}else {
					// Unlike sunrise, the hour angle here is the Acos result without the 360
					// subtraction.
					var__funcionesgps_hoursol = ((((var__funcionesgps_rtod == "" ? 0 : Double.Parse(var__funcionesgps_rtod, cul)) * System.Math.Acos((var__funcionesgps_recta1 == "" ? 0 : Double.Parse(var__funcionesgps_recta1, cul)))))).ToString(cul);
					var__funcionesgps_hoursol = ((var__funcionesgps_hoursol == "" ? 0 : Double.Parse(var__funcionesgps_hoursol, cul)) / 15d).ToString(cul);
					var__funcionesgps_solhora = ((var__funcionesgps_hoursol == "" ? 0 : Double.Parse(var__funcionesgps_hoursol, cul)) + (var__funcionesgps_sunrise == "" ? 0 : Double.Parse(var__funcionesgps_sunrise, cul)) - 0.06571 * (var__funcionesgps_t == "" ? 0 : Double.Parse(var__funcionesgps_t, cul)) - 6.622).ToString(cul);
					var__funcionesgps_hh = (((var__funcionesgps_solhora == "" ? 0 : Double.Parse(var__funcionesgps_solhora, cul)) - (var__funcionesgps_P == "" ? 0 : Double.Parse(var__funcionesgps_P, cul)))).ToString(cul);
					var__funcionesgps_hh = (((((((var__funcionesgps_hh == "" ? 0 : Double.Parse(var__funcionesgps_hh, cul)) + 48d)) % 24d)))).ToString(cul);
					var__funcionesgps_sunrise = (((var__funcionesgps_hh == "" ? 0 : Double.Parse(var__funcionesgps_hh, cul)) + (var__main_huso == "" ? 0 : Double.Parse(var__main_huso, cul)) + 48d) % 24d).ToString(cul);
					var__funcionesgps_hoursol = System.Math.Floor((var__funcionesgps_sunrise == "" ? 0 : Double.Parse(var__funcionesgps_sunrise, cul))).ToString(cul);
					var__funcionesgps_pp = (((var__funcionesgps_sunrise == "" ? 0 : Double.Parse(var__funcionesgps_sunrise, cul)) - (var__funcionesgps_hoursol == "" ? 0 : Double.Parse(var__funcionesgps_hoursol, cul)))).ToString(cul);
					// Appends "&" and the sunset time to the sunrise part, which is either "X" or
					// "HH:MM", formatted the same way.
					var__funcionesgps_sinsolpos = string.Concat(var__funcionesgps_sinsolpos, "&", (("D2".ToLower(cul))[0] != 'd' ? (var__funcionesgps_hoursol == "" ? 0 : Double.Parse(var__funcionesgps_hoursol, cul)).ToString("D2".ToLower(cul), cul) : ((int)(var__funcionesgps_hoursol == "" ? 0 : Double.Parse(var__funcionesgps_hoursol, cul))).ToString("D2".ToLower(cul), cul)), ":", (("D2".ToLower(cul))[0] != 'd' ? ((var__funcionesgps_pp == "" ? 0 : Double.Parse(var__funcionesgps_pp, cul)) * 60d).ToString("D2".ToLower(cul), cul) : ((int)((var__funcionesgps_pp == "" ? 0 : Double.Parse(var__funcionesgps_pp, cul)) * 60d)).ToString("D2".ToLower(cul), cul)));
				}
				// Possible results are "HH:MM&HH:MM", "X&HH:MM", "HH:MM&X" and "X&X".
				return var__funcionesgps_sinsolpos;
			} catch (System.Exception __ex) {
				// A parse failure or any other exception returns an empty string, so callers must
				// handle "" as well as the forms above.
				ShowError(__ex, "__funcionesgps_sun");
				return "";
			}
		}

		#endregion


		#region Private Function __main_imgbtnftpdownload_click

		/// <summary>
		/// After a Yes answer, fetches System.tsi into b4pdir, opens it in __main_dbsystem and
		/// calls __main_buscar_datos_version. An exception raised after the Yes answer re-enters
		/// this method through err__main_imgbtnftpdownload_click and localVars to show a failure
		/// message instead of ShowError.
		/// </summary>
		private string __main_imgbtnftpdownload_click() {
			var var__main_response = "";
			var var__main_result = 0;
			try {
				// A positive error field means this call is the re-entry from the catch block
				// below, and localVars[0] restores the saved answer.
				if (err__main_imgbtnftpdownload_click > 0) {
					var__main_response = this.localVars[((0 + 0))];
					if (err__main_imgbtnftpdownload_click == 1) {
						// The field is cleared before the message is shown, so the next click runs
						// normally and the re-entry cannot repeat.
						err__main_imgbtnftpdownload_click = 0;
						// The wait cursor may still be showing when the failure happened, so it is
						// reset before message "24" appears.
						System.Windows.Forms.Cursor.Current = ((Boolean.Parse("false".ToLower(cul))) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default);
						((int)System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "24"), "", ((System.Windows.Forms.MessageBoxButtons)Enum.Parse(typeof(System.Windows.Forms.MessageBoxButtons), "OK", true)), ((System.Windows.Forms.MessageBoxIcon)Enum.Parse(typeof(System.Windows.Forms.MessageBoxIcon), "Question", true)), ((System.Windows.Forms.MessageBoxDefaultButton)Enum.Parse(typeof(System.Windows.Forms.MessageBoxDefaultButton), "Button1", true)))).ToString(cul);
						return "";
					}
				}
				// When LCompareEqual matches var__main_reguser against "false", message "20" is
				// shown and nothing is downloaded.
				if (LCompareEqual(var__main_reguser, "false")) {
					((int)System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "20"), "", ((System.Windows.Forms.MessageBoxButtons)Enum.Parse(typeof(System.Windows.Forms.MessageBoxButtons), "OK", true)), ((System.Windows.Forms.MessageBoxIcon)Enum.Parse(typeof(System.Windows.Forms.MessageBoxIcon), "Question", true)), ((System.Windows.Forms.MessageBoxDefaultButton)Enum.Parse(typeof(System.Windows.Forms.MessageBoxDefaultButton), "Button1", true)))).ToString(cul);
					return "";
				}
				this.__main_progressbarupdate.Value = 0;
				// The DialogResult is stored as its integer text; "6" is the value of
				// DialogResult.Yes, and No gives "7", which skips the whole update.
				var__main_response = ((int)System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "21"), __main_msg_box(var__main_lang, "22"), ((System.Windows.Forms.MessageBoxButtons)Enum.Parse(typeof(System.Windows.Forms.MessageBoxButtons), "YesNo", true)), ((System.Windows.Forms.MessageBoxIcon)Enum.Parse(typeof(System.Windows.Forms.MessageBoxIcon), "Question", true)), ((System.Windows.Forms.MessageBoxDefaultButton)Enum.Parse(typeof(System.Windows.Forms.MessageBoxDefaultButton), "Button1", true)))).ToString(cul);
				if (LCompareEqual(var__main_response, "6")) {
					// From here on, a failure is routed to the re-entry path in the catch rather
					// than to ShowError.
					var__main_result = 1;
					System.Windows.Forms.Cursor.Current = ((Boolean.Parse("true".ToLower(cul))) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default);
					// Must finish before the next step, because the database is opened from the
					// file that this call writes to b4pdir\System.tsi.
					this.__main_mnuactualizardownloadfile(((this.b4pdir + "\\System.tsi")), ("http://www.update-host.example/updates/System.tsi"));
					System.Windows.Forms.Cursor.Current = ((Boolean.Parse("false".ToLower(cul))) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default);
					// Opens the downloaded file with the connection string "Data Source = "
					// followed by its full path.
					this.__main_dbsystem.Open(("Data Source = " + (((this.b4pdir + "\\System.tsi"))) + ""));
					this.__main_buscar_datos_version();
					// The progress bar reset to 0 above is set to full only once every step has
					// succeeded.
					this.__main_progressbarupdate.Value = (int)this.__main_progressbarupdate.Maximum;
					((int)System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "23"), "", ((System.Windows.Forms.MessageBoxButtons)Enum.Parse(typeof(System.Windows.Forms.MessageBoxButtons), "OK", true)), ((System.Windows.Forms.MessageBoxIcon)Enum.Parse(typeof(System.Windows.Forms.MessageBoxIcon), "Question", true)), ((System.Windows.Forms.MessageBoxDefaultButton)Enum.Parse(typeof(System.Windows.Forms.MessageBoxDefaultButton), "Button1", true)))).ToString(cul);
				}
				return "";
			} catch (System.Exception __ex) {
				// var__main_result is still 0 when the failure happens before the Yes path, and in
				// that case the error goes to ShowError.
				if (var__main_result > 0) {
					this.lastError = __ex;
					this.err__main_imgbtnftpdownload_click = var__main_result;
					string[] par0 = {var__main_response};
					this.localVars = par0;
					// The recursive call finds err__main_imgbtnftpdownload_click equal to 1, shows
					// message "24", clears the field and returns "".
					return this.__main_imgbtnftpdownload_click();
				}
				ShowError(__ex, "__main_imgbtnftpdownload_click");
				return "";
			}
		}

		#endregion


		#region Private Function __main_imagebutton3_click

		/// <summary>
		/// Test-plays fintramo.wav through __main_sonidoexceso, using the current values of the
		/// trackvolex and trackpanex bars.
		/// </summary>
		private string __main_imagebutton3_click() {
			string var_handle = "";
			try {
				this.__main_speaker.close();
				// The speaker is closed and opened again with these fixed arguments before each
				// test play; open must come before the load and play calls below.
				this.__main_speaker.open((uint)44100, (uint)16, Boolean.Parse("true".ToLower(cul)), (uint)0, (uint)16);
				this.__main_sonidoexceso.load((this.b4pdir + "\\fintramo.wav"));
				this.__main_sonidoexceso.volume((uint)(this.__main_trackvolex.Value));
				this.__main_sonidoexceso.pan((uint)(this.__main_trackpanex.Value));
				// The value returned by playSound is taken through a string and parsed back as the
				// handle, and an empty string would become 0.
				var_handle = this.__main_speaker.playSound(this.__main_sonidoexceso.Value()).ToString(cul);
				// The channel for that handle is kept in __main_canalexceso.Value.
				this.__main_canalexceso.Value = this.__main_speaker.channel((int)(var_handle == "" ? 0 : Double.Parse(var_handle, cul)));
				return "";
			} catch (System.Exception __ex) {
				ShowError(__ex, "__main_imagebutton3_click");
				return "";
			}
		}

		#endregion


		#region Private Function __main_txtficheroavisolimitador_gotfocus

		private string __main_txtficheroavisolimitador_gotfocus() {
			try {
				// Turns on inputPanel whenever the text box gets focus.
				this.inputPanel.Enabled = Boolean.Parse("true".ToLower(cul));
				return "";
			} catch (System.Exception __ex) {
				ShowError(__ex, "__main_txtficheroavisolimitador_gotfocus");
				return "";
			}
		}

		#endregion


		#region Private Function __main_timersonidos_tick

		/// <summary>
		/// On each tick, picks a warning sound from the three signal-strength fields and plays it
		/// with the stored volume and pan.
		/// </summary>
		private string __main_timersonidos_tick() {
			string var_handle = "";
			try {
				// DoEvents first lets pending window messages run before the sound work on each
				// tick.
				System.Windows.Forms.Application.DoEvents();
				// The order sets the priority: a positive Ka strength wins over K, and K wins over
				// Ku. When none is above 0, no file is loaded, and whatever __main_sonidord held
				// before is played again.
				if ((var__main_intkasignalstrength == "" ? 0 : Double.Parse(var__main_intkasignalstrength, cul)) > 0d) {
					this.__main_sonidord.load((this.b4pdir + "\\Ka.wav"));
				}else if ((var__main_intksignalstrength == "" ? 0 : Double.Parse(var__main_intksignalstrength, cul)) > 0d) {
					this.__main_sonidord.load((this.b4pdir + "\\K.wav"));
				}else if ((var__main_intkusignalstrength == "" ? 0 : Double.Parse(var__main_intkusignalstrength, cul)) > 0d) {
					this.__main_sonidord.load((this.b4pdir + "\\x.wav"));
				}
				// Volume and pan come from stored strings, not from the track bars, and an empty
				// string gives 0.
				this.__main_sonidord.volume((uint)(var__main_sonidovolrd == "" ? 0 : Double.Parse(var__main_sonidovolrd, cul)));
				this.__main_sonidord.pan((uint)(var__main_sonidopanrd == "" ? 0 : Double.Parse(var__main_sonidopanrd, cul)));
				var_handle = this.__main_speaker.playSound(this.__main_sonidord.Value()).ToString(cul);
				// The playing channel is kept in __main_canalrd.Value.
				this.__main_canalrd.Value = this.__main_speaker.channel((int)(var_handle == "" ? 0 : Double.Parse(var_handle, cul)));
				return "";
			} catch (System.Exception __ex) {
				ShowError(__ex, "__main_timersonidos_tick");
				return "";
			}
		}

		#endregion


		#region Private Function __funcionesgps_back_click

		private string __funcionesgps_back_click() {
			try {
				// Closes __funcionesgps_sunandmoon.
				this.__funcionesgps_sunandmoon.close();
				return "";
			} catch (System.Exception __ex) {
				ShowError(__ex, "__funcionesgps_back_click");
				return "";
			}
		}

		#endregion


		#region Private Function __main_fvolumen_show

		/// <summary>
		/// Sets the button images and copies the eight stored volume and pan strings into their
		/// track bars, so the form opens showing the saved settings.
		/// </summary>
		private string __main_fvolumen_show() {
			try {
				this.__main_imagebutton1.MyBitmap = this.Other.GetBitmapFromString((this.b4pdir + "\\a_menusalir1.png"));
				// Each value is parsed with cul, with "" read as 0, and truncated by the Int32
				// cast. A value outside a bar's range throws, and the assignments after it and the
				// play-button images are then skipped.
				this.__main_trackvolvoz.Value = (Int32)(var__main_sonidovolvoz == "" ? 0 : Double.Parse(var__main_sonidovolvoz, cul));
				this.__main_trackpanvoz.Value = (Int32)(var__main_sonidopanvoz == "" ? 0 : Double.Parse(var__main_sonidopanvoz, cul));
				this.__main_trackvolex.Value = (Int32)(var__main_sonidovolex == "" ? 0 : Double.Parse(var__main_sonidovolex, cul));
				this.__main_trackpanex.Value = (Int32)(var__main_sonidopanex == "" ? 0 : Double.Parse(var__main_sonidopanex, cul));
				this.__main_trackvolrd.Value = (Int32)(var__main_sonidovolrd == "" ? 0 : Double.Parse(var__main_sonidovolrd, cul));
				this.__main_trackpanrd.Value = (Int32)(var__main_sonidopanrd == "" ? 0 : Double.Parse(var__main_sonidopanrd, cul));
				this.__main_trackvolprox.Value = (Int32)(var__main_sonidovolprox == "" ? 0 : Double.Parse(var__main_sonidovolprox, cul));
				this.__main_trackpanprox.Value = (Int32)(var__main_sonidopanprox == "" ? 0 : Double.Parse(var__main_sonidopanprox, cul));
				// The four play buttons all load the same image file.
				this.__main_imagebutton2.MyBitmap = this.Other.GetBitmapFromString((this.b4pdir + "\\Play-1-Normal-256x256.png"));
				this.__main_imagebutton3.MyBitmap = this.Other.GetBitmapFromString((this.b4pdir + "\\Play-1-Normal-256x256.png"));
				this.__main_imagebutton4.MyBitmap = this.Other.GetBitmapFromString((this.b4pdir + "\\Play-1-Normal-256x256.png"));
				this.__main_imagebutton5.MyBitmap = this.Other.GetBitmapFromString((this.b4pdir + "\\Play-1-Normal-256x256.png"));
				return "";
			} catch (System.Exception __ex) {
				ShowError(__ex, "__main_fvolumen_show");
				return "";
			}
		}

		#endregion
	}
}
