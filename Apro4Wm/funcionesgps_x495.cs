/*
 * Holds several members of the partial class b4p, each wrapped in a try/catch that reports
 * failures through ShowError and returns an empty string. One member evaluates a fixed
 * trigonometric series from the shared fields var__funcionesgps_t and var__funcionesgps_p2 and
 * leaves its results in shared fields. Others do the following: forward GPS form values to
 * __main_mnuenviarposicion1, build and send a two-byte bit-flag frame over __main_serial2, test a
 * year number against a mod-19 set, compare the application and database versions with a remote
 * HTTP answer, and prepare a GPS form before enabling a timer. All numeric work passes through
 * culture-specific strings (cul), with an empty string read as 0.
 */
using System;
using System.Xml.Serialization; 
using Microsoft.WindowsCE.Forms;
namespace Telnorel {
	public partial class b4p {
		/// <summary>
		/// Reads var__funcionesgps_t and var__funcionesgps_p2, so callers must set both first. Its
		/// real output is written to the fields var__funcionesgps_a5, var__funcionesgps_d5,
		/// var__funcionesgps_r5 and var__funcionesgps_s, and the return value is always "". Each
		/// intermediate is stored as text and parsed again, so every step is rounded to whatever
		/// double.ToString produces. An empty t makes every linear term fall back to its constant,
		/// and an empty p2 turns every scaled angle into 0.
		/// </summary>
		private string __funcionesgps_x495() {
			string ret = "";
			string var__funcionesgps_le = "";
			string var__funcionesgps_lm = "";
			string var__funcionesgps_lf = "";
			string var__funcionesgps_lg = "";
			string var__funcionesgps_la = "";
			string var__funcionesgps_lc = "";
			string var__funcionesgps_lb = "";
			string var__funcionesgps_lk = "";
			string var__funcionesgps_f = "";
			try {
				// Builds six values of the form constant plus rate times t. For t = 10, la =
				// 0.606434 + 0.366011 = 0.972445, and lf is the only one with a negative rate.
				var__funcionesgps_la = (0.606434 +(0.03660110129 * (var__funcionesgps_t == "" ? 0:double.Parse(var__funcionesgps_t, cul) ))).ToString(cul);
				var__funcionesgps_lc = (0.374897 +(0.03629164709 * (var__funcionesgps_t == "" ? 0:double.Parse(var__funcionesgps_t, cul) ))).ToString(cul);
				var__funcionesgps_f = (0.259091 +(0.0367481952 * (var__funcionesgps_t == "" ? 0:double.Parse(var__funcionesgps_t, cul) ))).ToString(cul);
				var__funcionesgps_le = (0.827362 +(0.03386319198 * (var__funcionesgps_t == "" ? 0:double.Parse(var__funcionesgps_t, cul) ))).ToString(cul);
				var__funcionesgps_lf = (0.347343 -(0.00014709391 * (var__funcionesgps_t == "" ? 0:double.Parse(var__funcionesgps_t, cul) ))).ToString(cul);
				var__funcionesgps_lb = (0.993126 +(0.0027377785 * (var__funcionesgps_t == "" ? 0:double.Parse(var__funcionesgps_t, cul) ))).ToString(cul);
				// Keeps only the fractional part, x minus Floor(x), so each value lies in [0, 1).
				// For example, 1.25 becomes 0.25, and a negative value such as -0.3 becomes 0.7,
				// not -0.3.
				var__funcionesgps_la = ((var__funcionesgps_la == "" ? 0:double.Parse(var__funcionesgps_la, cul) ) -Math.Floor(((var__funcionesgps_la == "" ? 0:double.Parse(var__funcionesgps_la, cul) )))).ToString(cul);
				var__funcionesgps_lc = ((var__funcionesgps_lc == "" ? 0:double.Parse(var__funcionesgps_lc, cul) ) -Math.Floor(((var__funcionesgps_lc == "" ? 0:double.Parse(var__funcionesgps_lc, cul) )))).ToString(cul);
				var__funcionesgps_f = ((var__funcionesgps_f == "" ? 0:double.Parse(var__funcionesgps_f, cul) ) -Math.Floor(((var__funcionesgps_f == "" ? 0:double.Parse(var__funcionesgps_f, cul) )))).ToString(cul);
				var__funcionesgps_le = ((var__funcionesgps_le == "" ? 0:double.Parse(var__funcionesgps_le, cul) ) -Math.Floor(((var__funcionesgps_le == "" ? 0:double.Parse(var__funcionesgps_le, cul) )))).ToString(cul);
				var__funcionesgps_lf = ((var__funcionesgps_lf == "" ? 0:double.Parse(var__funcionesgps_lf, cul) ) -Math.Floor(((var__funcionesgps_lf == "" ? 0:double.Parse(var__funcionesgps_lf, cul) )))).ToString(cul);
				var__funcionesgps_lb = ((var__funcionesgps_lb == "" ? 0:double.Parse(var__funcionesgps_lb, cul) ) -Math.Floor(((var__funcionesgps_lb == "" ? 0:double.Parse(var__funcionesgps_lb, cul) )))).ToString(cul);
				// Multiplies each fraction by p2. The sine and cosine calls below take these
				// scaled values directly as radians, so p2 decides the angle unit.
				var__funcionesgps_la = ((var__funcionesgps_la == "" ? 0:double.Parse(var__funcionesgps_la, cul) ) *(var__funcionesgps_p2 == "" ? 0:double.Parse(var__funcionesgps_p2, cul) )).ToString(cul);
				var__funcionesgps_lc = ((var__funcionesgps_lc == "" ? 0:double.Parse(var__funcionesgps_lc, cul) ) *(var__funcionesgps_p2 == "" ? 0:double.Parse(var__funcionesgps_p2, cul) )).ToString(cul);
				var__funcionesgps_f = ((var__funcionesgps_f == "" ? 0:double.Parse(var__funcionesgps_f, cul) ) *(var__funcionesgps_p2 == "" ? 0:double.Parse(var__funcionesgps_p2, cul) )).ToString(cul);
				var__funcionesgps_le = ((var__funcionesgps_le == "" ? 0:double.Parse(var__funcionesgps_le, cul) ) *(var__funcionesgps_p2 == "" ? 0:double.Parse(var__funcionesgps_p2, cul) )).ToString(cul);
				var__funcionesgps_lf = ((var__funcionesgps_lf == "" ? 0:double.Parse(var__funcionesgps_lf, cul) ) *(var__funcionesgps_p2 == "" ? 0:double.Parse(var__funcionesgps_p2, cul) )).ToString(cul);
				var__funcionesgps_lb = ((var__funcionesgps_lb == "" ? 0:double.Parse(var__funcionesgps_lb, cul) ) *(var__funcionesgps_p2 == "" ? 0:double.Parse(var__funcionesgps_p2, cul) )).ToString(cul);
				// Accumulates lg as a sum of sine terms of combinations of f, lf, lc and le. The
				// order of the additions does not matter, but each line reuses the lg written by
				// the one before, so none can be dropped without changing the sum.
				var__funcionesgps_lg = (0.39558 *(Math.Sin((var__funcionesgps_f == "" ? 0:double.Parse(var__funcionesgps_f, cul) ) +(var__funcionesgps_lf == "" ? 0:double.Parse(var__funcionesgps_lf, cul) )))).ToString(cul);
				var__funcionesgps_lg = ((var__funcionesgps_lg == "" ? 0:double.Parse(var__funcionesgps_lg, cul) ) +(0.082 *(Math.Sin(((var__funcionesgps_f == "" ? 0:double.Parse(var__funcionesgps_f, cul) )))))).ToString(cul);
				var__funcionesgps_lg = ((var__funcionesgps_lg == "" ? 0:double.Parse(var__funcionesgps_lg, cul) ) +(0.03257 *(Math.Sin((var__funcionesgps_lc == "" ? 0:double.Parse(var__funcionesgps_lc, cul) ) -(var__funcionesgps_f == "" ? 0:double.Parse(var__funcionesgps_f, cul) ) -(var__funcionesgps_lf == "" ? 0:double.Parse(var__funcionesgps_lf, cul) ))))).ToString(cul);
				var__funcionesgps_lg = ((var__funcionesgps_lg == "" ? 0:double.Parse(var__funcionesgps_lg, cul) ) +(0.01092 *(Math.Sin((var__funcionesgps_lc == "" ? 0:double.Parse(var__funcionesgps_lc, cul) ) +(var__funcionesgps_f == "" ? 0:double.Parse(var__funcionesgps_f, cul) ) +(var__funcionesgps_lf == "" ? 0:double.Parse(var__funcionesgps_lf, cul) ))))).ToString(cul);
				var__funcionesgps_lg = ((var__funcionesgps_lg == "" ? 0:double.Parse(var__funcionesgps_lg, cul) ) +(0.00666 *(Math.Sin((var__funcionesgps_lc == "" ? 0:double.Parse(var__funcionesgps_lc, cul) ) -(var__funcionesgps_f == "" ? 0:double.Parse(var__funcionesgps_f, cul) ))))).ToString(cul);
				var__funcionesgps_lg = ((var__funcionesgps_lg == "" ? 0:double.Parse(var__funcionesgps_lg, cul) ) -(0.00644 *(Math.Sin((var__funcionesgps_lc == "" ? 0:double.Parse(var__funcionesgps_lc, cul) ) +(var__funcionesgps_f == "" ? 0:double.Parse(var__funcionesgps_f, cul) ) -2*(var__funcionesgps_le == "" ? 0:double.Parse(var__funcionesgps_le, cul) ) +(var__funcionesgps_lf == "" ? 0:double.Parse(var__funcionesgps_lf, cul) ))))).ToString(cul);
				var__funcionesgps_lg = ((var__funcionesgps_lg == "" ? 0:double.Parse(var__funcionesgps_lg, cul) ) -(0.00331 *(Math.Sin((var__funcionesgps_f == "" ? 0:double.Parse(var__funcionesgps_f, cul) ) -2*(var__funcionesgps_le == "" ? 0:double.Parse(var__funcionesgps_le, cul) ) +(var__funcionesgps_lf == "" ? 0:double.Parse(var__funcionesgps_lf, cul) ))))).ToString(cul);
				var__funcionesgps_lg = ((var__funcionesgps_lg == "" ? 0:double.Parse(var__funcionesgps_lg, cul) ) -(0.00304 *(Math.Sin((var__funcionesgps_f == "" ? 0:double.Parse(var__funcionesgps_f, cul) ) -2*(var__funcionesgps_le == "" ? 0:double.Parse(var__funcionesgps_le, cul) ))))).ToString(cul);
				var__funcionesgps_lg = ((var__funcionesgps_lg == "" ? 0:double.Parse(var__funcionesgps_lg, cul) ) -(0.0024 *(Math.Sin((var__funcionesgps_lc == "" ? 0:double.Parse(var__funcionesgps_lc, cul) ) -(var__funcionesgps_f == "" ? 0:double.Parse(var__funcionesgps_f, cul) ) -2*(var__funcionesgps_le == "" ? 0:double.Parse(var__funcionesgps_le, cul) ) -(var__funcionesgps_lf == "" ? 0:double.Parse(var__funcionesgps_lf, cul) ))))).ToString(cul);
				var__funcionesgps_lg = ((var__funcionesgps_lg == "" ? 0:double.Parse(var__funcionesgps_lg, cul) ) +(0.00226 *(Math.Sin((var__funcionesgps_lc == "" ? 0:double.Parse(var__funcionesgps_lc, cul) ) +(var__funcionesgps_f == "" ? 0:double.Parse(var__funcionesgps_f, cul) ))))).ToString(cul);
				var__funcionesgps_lg = ((var__funcionesgps_lg == "" ? 0:double.Parse(var__funcionesgps_lg, cul) ) -(0.00108 *(Math.Sin((var__funcionesgps_lc == "" ? 0:double.Parse(var__funcionesgps_lc, cul) ) +(var__funcionesgps_f == "" ? 0:double.Parse(var__funcionesgps_f, cul) ) -2*(var__funcionesgps_le == "" ? 0:double.Parse(var__funcionesgps_le, cul) ))))).ToString(cul);
				var__funcionesgps_lg = ((var__funcionesgps_lg == "" ? 0:double.Parse(var__funcionesgps_lg, cul) ) -(0.00079 *(Math.Sin((var__funcionesgps_f == "" ? 0:double.Parse(var__funcionesgps_f, cul) ) -(var__funcionesgps_lf == "" ? 0:double.Parse(var__funcionesgps_lf, cul) ))))).ToString(cul);
				var__funcionesgps_lg = ((var__funcionesgps_lg == "" ? 0:double.Parse(var__funcionesgps_lg, cul) ) +(0.00078 *(Math.Sin((var__funcionesgps_f == "" ? 0:double.Parse(var__funcionesgps_f, cul) ) +2*(var__funcionesgps_le == "" ? 0:double.Parse(var__funcionesgps_le, cul) ) +(var__funcionesgps_lf == "" ? 0:double.Parse(var__funcionesgps_lf, cul) ))))).ToString(cul);
				// Starts lm at 1 and subtracts or adds cosine terms. lm is later used under square
				// roots, so it has to stay non-negative for a5, d5 and r5 to be numbers.
				var__funcionesgps_lm = (1 -(0.10828 *(Math.Cos((var__funcionesgps_lc == "" ? 0:double.Parse(var__funcionesgps_lc, cul) )))) ).ToString(cul);
				var__funcionesgps_lm = ((var__funcionesgps_lm == "" ? 0:double.Parse(var__funcionesgps_lm, cul) ) -(0.0188 *(Math.Cos((var__funcionesgps_lc == "" ? 0:double.Parse(var__funcionesgps_lc, cul) ) -2*(var__funcionesgps_le == "" ? 0:double.Parse(var__funcionesgps_le, cul) ))))).ToString(cul);
				var__funcionesgps_lm = ((var__funcionesgps_lm == "" ? 0:double.Parse(var__funcionesgps_lm, cul) ) -(0.01479 *(Math.Cos((2*(var__funcionesgps_le == "" ? 0:double.Parse(var__funcionesgps_le, cul) )))))).ToString(cul);
				var__funcionesgps_lm = ((var__funcionesgps_lm == "" ? 0:double.Parse(var__funcionesgps_lm, cul) ) +(0.00181 *(Math.Cos((2*(var__funcionesgps_lc == "" ? 0:double.Parse(var__funcionesgps_lc, cul) ) -2*(var__funcionesgps_le == "" ? 0:double.Parse(var__funcionesgps_le, cul) )))))).ToString(cul);
				var__funcionesgps_lm = ((var__funcionesgps_lm == "" ? 0:double.Parse(var__funcionesgps_lm, cul) ) -(0.00147 *(Math.Cos((2*(var__funcionesgps_lc == "" ? 0:double.Parse(var__funcionesgps_lc, cul) )))))).ToString(cul);
				var__funcionesgps_lm = ((var__funcionesgps_lm == "" ? 0:double.Parse(var__funcionesgps_lm, cul) ) -(0.00105 *(Math.Cos((2*(var__funcionesgps_le == "" ? 0:double.Parse(var__funcionesgps_le, cul) ) -(var__funcionesgps_lb == "" ? 0:double.Parse(var__funcionesgps_lb, cul) )))))).ToString(cul);
				var__funcionesgps_lm = ((var__funcionesgps_lm == "" ? 0:double.Parse(var__funcionesgps_lm, cul) ) -(0.00075 *(Math.Cos((var__funcionesgps_lc == "" ? 0:double.Parse(var__funcionesgps_lc, cul) ) -2*(var__funcionesgps_le == "" ? 0:double.Parse(var__funcionesgps_le, cul) ) +(var__funcionesgps_lb == "" ? 0:double.Parse(var__funcionesgps_lb, cul) ))))).ToString(cul);
				// Accumulates lk as a sine series in the same way as lg. It only feeds the first
				// ratio s below.
				var__funcionesgps_lk = (0.10478 *(Math.Sin(((var__funcionesgps_lc == "" ? 0:double.Parse(var__funcionesgps_lc, cul) )))) ).ToString(cul);
				var__funcionesgps_lk = ((var__funcionesgps_lk == "" ? 0:double.Parse(var__funcionesgps_lk, cul) ) -(0.04105 *(Math.Sin((2*(var__funcionesgps_f == "" ? 0:double.Parse(var__funcionesgps_f, cul) ) +2*(var__funcionesgps_lf == "" ? 0:double.Parse(var__funcionesgps_lf, cul) )))))).ToString(cul);
				var__funcionesgps_lk = ((var__funcionesgps_lk == "" ? 0:double.Parse(var__funcionesgps_lk, cul) ) -(0.0213 *(Math.Sin((var__funcionesgps_lc == "" ? 0:double.Parse(var__funcionesgps_lc, cul) ) -2*(var__funcionesgps_le == "" ? 0:double.Parse(var__funcionesgps_le, cul) ))))).ToString(cul);
				var__funcionesgps_lk = ((var__funcionesgps_lk == "" ? 0:double.Parse(var__funcionesgps_lk, cul) ) -(0.01779 *(Math.Sin((2*(var__funcionesgps_f == "" ? 0:double.Parse(var__funcionesgps_f, cul) ) +(var__funcionesgps_lf == "" ? 0:double.Parse(var__funcionesgps_lf, cul) )))))).ToString(cul);
				var__funcionesgps_lk = ((var__funcionesgps_lk == "" ? 0:double.Parse(var__funcionesgps_lk, cul) ) +(0.01774 *(Math.Sin(((var__funcionesgps_lf == "" ? 0:double.Parse(var__funcionesgps_lf, cul) )))))).ToString(cul);
				var__funcionesgps_lk = ((var__funcionesgps_lk == "" ? 0:double.Parse(var__funcionesgps_lk, cul) ) +(0.00987 *(Math.Sin((2*(var__funcionesgps_le == "" ? 0:double.Parse(var__funcionesgps_le, cul) )))))).ToString(cul);
				var__funcionesgps_lk = ((var__funcionesgps_lk == "" ? 0:double.Parse(var__funcionesgps_lk, cul) ) -(0.00338 *(Math.Sin((var__funcionesgps_lc == "" ? 0:double.Parse(var__funcionesgps_lc, cul) ) -2*(var__funcionesgps_f == "" ? 0:double.Parse(var__funcionesgps_f, cul) ) -2*(var__funcionesgps_lf == "" ? 0:double.Parse(var__funcionesgps_lf, cul) ))))).ToString(cul);
				var__funcionesgps_lk = ((var__funcionesgps_lk == "" ? 0:double.Parse(var__funcionesgps_lk, cul) ) -(0.00309 *(Math.Sin(((var__funcionesgps_lb == "" ? 0:double.Parse(var__funcionesgps_lb, cul) )))))).ToString(cul);
				var__funcionesgps_lk = ((var__funcionesgps_lk == "" ? 0:double.Parse(var__funcionesgps_lk, cul) ) -(0.0019 *(Math.Sin((2*(var__funcionesgps_f == "" ? 0:double.Parse(var__funcionesgps_f, cul) )))))).ToString(cul);
				var__funcionesgps_lk = ((var__funcionesgps_lk == "" ? 0:double.Parse(var__funcionesgps_lk, cul) ) -(0.00144 *(Math.Sin((var__funcionesgps_lc == "" ? 0:double.Parse(var__funcionesgps_lc, cul) ) +(var__funcionesgps_lf == "" ? 0:double.Parse(var__funcionesgps_lf, cul) ))))).ToString(cul);
				var__funcionesgps_lk = ((var__funcionesgps_lk == "" ? 0:double.Parse(var__funcionesgps_lk, cul) ) -(0.00144 *(Math.Sin((var__funcionesgps_lc == "" ? 0:double.Parse(var__funcionesgps_lc, cul) ) -2*(var__funcionesgps_f == "" ? 0:double.Parse(var__funcionesgps_f, cul) ) -(var__funcionesgps_lf == "" ? 0:double.Parse(var__funcionesgps_lf, cul) ))))).ToString(cul);
				var__funcionesgps_lk = ((var__funcionesgps_lk == "" ? 0:double.Parse(var__funcionesgps_lk, cul) ) -(0.00113 *(Math.Sin((var__funcionesgps_lc == "" ? 0:double.Parse(var__funcionesgps_lc, cul) ) +2*(var__funcionesgps_f == "" ? 0:double.Parse(var__funcionesgps_f, cul) ) +2*(var__funcionesgps_lf == "" ? 0:double.Parse(var__funcionesgps_lf, cul) ))))).ToString(cul);
				var__funcionesgps_lk = ((var__funcionesgps_lk == "" ? 0:double.Parse(var__funcionesgps_lk, cul) ) -(0.00094 *(Math.Sin((var__funcionesgps_lc == "" ? 0:double.Parse(var__funcionesgps_lc, cul) ) -2*(var__funcionesgps_le == "" ? 0:double.Parse(var__funcionesgps_le, cul) ) +(var__funcionesgps_lb == "" ? 0:double.Parse(var__funcionesgps_lb, cul) ))))).ToString(cul);
				var__funcionesgps_lk = ((var__funcionesgps_lk == "" ? 0:double.Parse(var__funcionesgps_lk, cul) ) -(0.00092 *(Math.Sin((2*(var__funcionesgps_lc == "" ? 0:double.Parse(var__funcionesgps_lc, cul) ) -2*(var__funcionesgps_le == "" ? 0:double.Parse(var__funcionesgps_le, cul) )))))).ToString(cul);
				// Sets s to lk divided by Sqrt(lm - lg²). If lm - lg² is negative, Math.Sqrt
				// returns NaN and the NaN carries through into a5.
				var__funcionesgps_s = ((var__funcionesgps_lk == "" ? 0:double.Parse(var__funcionesgps_lk, cul) ) /Math.Sqrt((var__funcionesgps_lm == "" ? 0:double.Parse(var__funcionesgps_lm, cul) ) -(var__funcionesgps_lg == "" ? 0:double.Parse(var__funcionesgps_lg, cul) ) *(var__funcionesgps_lg == "" ? 0:double.Parse(var__funcionesgps_lg, cul) ))).ToString(cul);
				// Atan(s / Sqrt(1 - s²)) equals arcsine of s for s in (-1, 1), and that angle is
				// added to la to give a5. At s = ±1 the division gives ±Infinity, and Atan returns
				// ±π/2.
				var__funcionesgps_a5 = ((var__funcionesgps_la == "" ? 0:double.Parse(var__funcionesgps_la, cul) ) +Math.Atan(((var__funcionesgps_s == "" ? 0:double.Parse(var__funcionesgps_s, cul) ) /Math.Sqrt(((1 -(var__funcionesgps_s == "" ? 0:double.Parse(var__funcionesgps_s, cul) ) *(var__funcionesgps_s == "" ? 0:double.Parse(var__funcionesgps_s, cul) ) ))))) ).ToString(cul);
				// Reuses the field s for a second ratio, lg over Sqrt(lm). It must therefore come
				// after a5 has been computed, or a5 would be taken from the wrong value.
				var__funcionesgps_s = ((var__funcionesgps_lg == "" ? 0:double.Parse(var__funcionesgps_lg, cul) ) /Math.Sqrt((var__funcionesgps_lm == "" ? 0:double.Parse(var__funcionesgps_lm, cul) ))).ToString(cul);
				// d5 is the arcsine of this second s, using the same Atan form as for a5.
				var__funcionesgps_d5 = (Math.Atan(((var__funcionesgps_s == "" ? 0:double.Parse(var__funcionesgps_s, cul) ) /Math.Sqrt(((1 -(var__funcionesgps_s == "" ? 0:double.Parse(var__funcionesgps_s, cul) ) *(var__funcionesgps_s == "" ? 0:double.Parse(var__funcionesgps_s, cul) ))))))).ToString(cul);
				// r5 scales Sqrt(lm) by a fixed factor. If lm is 1, r5 is exactly that factor.
				var__funcionesgps_r5 = (60.40974 *Math.Sqrt((var__funcionesgps_lm == "" ? 0:double.Parse(var__funcionesgps_lm, cul) ))).ToString(cul);
				ret = "";
			} catch (System.Exception e) {
				// Any parse or arithmetic exception is reported under this method's name. The
				// output fields keep whatever had been written before the failure.
				ShowError(e, "__funcionesgps_x495");
				ret = ""; 
			}
			return ret;
		}
		/// <summary>
		/// Menu handler that sends the position typed into the GPS fields.
		/// </summary>
		private string __main_mnudu1_click() {
			string ret = "";
			try {
				// Passes latitude, longitude and heading text as entered. The type is sent as
				// SelectedIndex + 1, so the first entry is sent as "1". The limit argument is the
				// selected item's text passed through Other.SubString with 0 and 3, then trimmed.
				// Any failure, such as no selected item, ends in ShowError and no position is
				// sent.
				__main_mnuenviarposicion1((__main_txtdulat).Text, (__main_txtdulong).Text, (__main_txtdurumbo).Text, ((((__main_combodutipo).SelectedIndex+1)).ToString(cul)), __funciones_trim(this.Other.SubString((((__main_txtdulim).Items[(__main_txtdulim).SelectedIndex])).ToString(), 0, 3)));
				ret = ""; 
			}
			catch (System.Exception e) {
				ShowError(e, "__main_mnudu1_click");
				ret = ""; 
			}
			return ret;
		}
		/// <summary>
		/// Closes the __main_ftcsingps form when the GPS-signal image button is pressed. Any error
		/// is shown and swallowed.
		/// </summary>
		private string __main_imgbtntcsgpssignal_click() {
			try {
				__main_ftcsingps.close();
				return "";
			}
			catch (System.Exception e) {
				ShowError(e, "__main_imgbtntcsgpssignal_click");
				return "";
			}
		}
		/// <summary>
		/// Uses a resume-on-error pattern. The first pass builds the two-byte frame in
		/// var__main_enviord and sends it if the serial port is open. If that work throws after
		/// errorLabel is set, the method records the error, sets err__main_apagar_rd975 to 1 and
		/// calls itself. The second pass sees the flag, resets it, and shows message "32" instead.
		/// </summary>
		private string __main_apagar_rd975() {
			int errorLabel=0; string ret = "";
			try {
				// The first test is redundant with the second, so this branch is taken exactly
				// when the flag equals 1, that is, only on the recursive retry.
				if(((err__main_apagar_rd975 > 0)) && (err__main_apagar_rd975 == 1)){
					err__main_apagar_rd975 = 0;}
				else {
					// From here on, an exception leads to the retry path instead of ShowError.
					errorLabel=1;
					((byte[])var__main_enviord)[0] = ((byte)(0));
					((byte[])var__main_enviord)[1] = ((byte)(0));
					// Replaces __main_bitwise1 with a new Bitwise object. The old one is first
					// removed from CEnhancedObject.htShemotAzamim, and the new one is registered
					// both there and in htControls. Every other object creation in this class
					// follows the same three-step pattern.
					if(htControls["__main_bitwise1"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_bitwise1"]);
					__main_bitwise1 = new Bitwise.Bitwise();
					htControls["__main_bitwise1"] = __main_bitwise1;
					CEnhancedObject.htShemotAzamim[__main_bitwise1] = "__main_bitwise1";
					((byte[])var__main_enviord)[0] = ((byte)(__main_bitwise1.AND(((((byte[])var__main_enviord)[0])), 127)));
					// Byte 0 has just been zeroed and had bit 7 cleared, and bit 4 is never set.
					// Each "S" flag sets one bit and any other value clears it: actrd_x sets 64,
					// actrd_k 32, actrd_ka 8, and actrd_ka1, actrd_ka2 and actrd_ka3 set 4, 2 and
					// 1. With only x and ka set to "S", byte 0 becomes 64 + 8 = 72.
					if(LCompareEqual(var__main_actrd_x, "S")){
						((byte[])var__main_enviord)[0] = ((byte)(__main_bitwise1.OR(((((byte[])var__main_enviord)[0])), 64)));}
					else {
						((byte[])var__main_enviord)[0] = ((byte)(__main_bitwise1.AND(((((byte[])var__main_enviord)[0])), 191)));
					}
					if(LCompareEqual(var__main_actrd_k, "S")){
						((byte[])var__main_enviord)[0] = ((byte)(__main_bitwise1.OR(((((byte[])var__main_enviord)[0])), 32)));}
					else {
						((byte[])var__main_enviord)[0] = ((byte)(__main_bitwise1.AND(((((byte[])var__main_enviord)[0])), 223)));
					}
					if(LCompareEqual(var__main_actrd_ka, "S")){
						((byte[])var__main_enviord)[0] = ((byte)(__main_bitwise1.OR(((((byte[])var__main_enviord)[0])), 8)));}
					else {
						((byte[])var__main_enviord)[0] = ((byte)(__main_bitwise1.AND(((((byte[])var__main_enviord)[0])), 247)));
					}
					if(LCompareEqual(var__main_actrd_ka1, "S")){
						((byte[])var__main_enviord)[0] = ((byte)(__main_bitwise1.OR(((((byte[])var__main_enviord)[0])), 4)));}
					else {
						((byte[])var__main_enviord)[0] = ((byte)(__main_bitwise1.AND(((((byte[])var__main_enviord)[0])), 251)));
					}
					if(LCompareEqual(var__main_actrd_ka2, "S")){
						((byte[])var__main_enviord)[0] = ((byte)(__main_bitwise1.OR(((((byte[])var__main_enviord)[0])), 2)));}
					else {
						((byte[])var__main_enviord)[0] = ((byte)(__main_bitwise1.AND(((((byte[])var__main_enviord)[0])), 253)));
					}
					if(LCompareEqual(var__main_actrd_ka3, "S")){
						((byte[])var__main_enviord)[0] = ((byte)(__main_bitwise1.OR(((((byte[])var__main_enviord)[0])), 1)));}
					else {
						((byte[])var__main_enviord)[0] = ((byte)(__main_bitwise1.AND(((((byte[])var__main_enviord)[0])), 254)));
					}
					// In byte 1, actrd_ka4 controls bit 7 (128), and bit 6 (64) is then always
					// set. So byte 1 is 192 when ka4 is "S" and 64 otherwise.
					if(LCompareEqual(var__main_actrd_ka4, "S")){
						((byte[])var__main_enviord)[1] = ((byte)(__main_bitwise1.OR(((((byte[])var__main_enviord)[1])), 128)));}
					else {
						((byte[])var__main_enviord)[1] = ((byte)(__main_bitwise1.AND(((((byte[])var__main_enviord)[1])), 127)));
					}
					((byte[])var__main_enviord)[1] = ((byte)(__main_bitwise1.OR(((((byte[])var__main_enviord)[1])), 64)));
					// The frame is written only when PortOpen, as lower-case text, equals "true".
					// A closed port skips the write silently, and the method still returns
					// normally.
					if(((__main_serial2.PortOpen).ToString(cul)).ToLower(cul) == "true") (__main_serial2).Output(((byte[])var__main_enviord));
					// Returns at once so that the failure message below is shown only on the retry
					// pass.
					ret = ""; 
					return ret;
				}
				((System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "32"), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1))).ToString(cul);
				ret = "";
			}
			catch (System.Exception e) {
				// errorLabel is still 0 if the failure happened on the retry pass or in the flag
				// test. In that case the error goes to ShowError and there is no further
				// recursion, so the method recurses at most once.
				if(errorLabel>0) {
					lastError = e; err__main_apagar_rd975 = errorLabel;
					localVars = new System.String[] {};
					// localVars is cleared before the retry, and the retry's return value is
					// passed back as this call's result.
					return __main_apagar_rd975();
				}
				ShowError(e, "__main_apagar_rd975");
				ret = ""; 
			}
			return ret;
		}
		/// <summary>
		/// Returns "true" or "false" as text, or "" if the argument cannot be parsed.
		/// </summary>
		private string __funcionesgps_isleapyear(string var__funcionesgps_nyearh) {
			string ret = "";
			string var__funcionesgps_nyearh1 = "";
			try {
				// Takes the year modulo 19 and floors it. 5700 gives 0, 5701 gives 1, and 3.5
				// gives Floor(3.5) = 3. A negative year keeps a negative remainder, for example -1
				// gives -1, and no negative value is in the set below.
				var__funcionesgps_nyearh1 = (Math.Floor((((var__funcionesgps_nyearh == "" ? 0:double.Parse(var__funcionesgps_nyearh, cul) ) )%19))).ToString(cul);
				// Seven of the nineteen residues (0, 3, 6, 8, 11, 14 and 17) give "true". So 5700
				// returns "true" and 5701 returns "false".
				if(LCompareEqual(var__funcionesgps_nyearh1, "0") || LCompareEqual(var__funcionesgps_nyearh1, "3") || LCompareEqual(var__funcionesgps_nyearh1, "6") || LCompareEqual(var__funcionesgps_nyearh1, "8") || LCompareEqual(var__funcionesgps_nyearh1, "11") || LCompareEqual(var__funcionesgps_nyearh1, "14") || LCompareEqual(var__funcionesgps_nyearh1, "17")){
					ret = "true";
					return ret;}
				ret = "false";
			} catch (System.Exception e) {
				// On a parse failure the result is "" rather than "false", so callers comparing
				// with "true" treat it as false.
				ShowError(e, "__funcionesgps_isleapyear"); ret = ""; 
			}
			return ret;
		}
		/// <summary>
		/// Fetches the remote versions over HTTP and compares them with var__main_appver and with
		/// the local VERSION table. It then shows one combined message: text "47" and/or text "48"
		/// with the remote versions, or text "49" if both match.
		/// </summary>
		private string __main_comprobar_version() {
			string ret = "";
			string var__main_remoteversion = "";
			string var__main_remotedbversion = "";
			string var__main_dbversion = "";
			string var__main_msg = "";
			string var__main_pagina = "";
			try {
				var__main_words = new System.String[] {};
				// bool.Parse of "true" is simply true, so this shows the wait cursor while the
				// request runs. The matching line after the response resets it to the default
				// cursor.
				System.Windows.Forms.Cursor.Current = (bool.Parse("true".ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default);
				if(htControls["__main_httprequest"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_httprequest"]);
				// Sends a GET to checkversion.php under the base address in var__main_vhttp, with
				// a 30000 ms (30 s) timeout.
				__main_httprequest = new HTTP.WebRequest(var__main_vhttp+"checkversion.php");
				htControls["__main_httprequest"] = __main_httprequest;
				CEnhancedObject.htShemotAzamim[__main_httprequest] = "__main_httprequest";
				(__main_httprequest).Method = "GET";
				(__main_httprequest).TimeOut = 30000;
				// The response object is kept in a field so that the catch block can close it if a
				// later step throws.
				if(htControls["__main_httpresponse"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_httpresponse"]);
				__main_httpresponse = new HTTP.WebResponse();
				htControls["__main_httpresponse"] = __main_httpresponse;
				CEnhancedObject.htShemotAzamim[__main_httpresponse] = "__main_httpresponse";
				(__main_httpresponse).Value = (__main_httprequest).GetResponse();
				var__main_pagina = ((__main_httpresponse).GetString());
				(__main_httpresponse).Close();
				System.Windows.Forms.Cursor.Current = (bool.Parse("false".ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default);
				// The body is expected as "appVersion-dbVersion". If it has no '-', the element at
				// index 1 does not exist, the exception goes to the catch, and no message is
				// shown.
				var__main_words = var__main_pagina.Split("-".ToCharArray());
				var__main_remoteversion = ((string[])var__main_words)[0];
				var__main_remoteversion = __funciones_trim(((var__main_remoteversion == null ? "":(var__main_remoteversion))));
				var__main_remoteversion = ((var__main_remoteversion).Replace('\r'.ToString(cul), ""));
				var__main_remoteversion = ((var__main_remoteversion).Replace('\n'.ToString(cul), ""));
				// Both parts are trimmed and stripped of CR and LF, so a trailing newline from the
				// server does not count as a version difference.
				var__main_remotedbversion = ((string[])var__main_words)[1];
				var__main_remotedbversion = __funciones_trim(((var__main_remotedbversion == null ? "":(var__main_remotedbversion))));
				var__main_remotedbversion = ((var__main_remotedbversion).Replace('\r'.ToString(cul), ""));
				var__main_remotedbversion = ((var__main_remotedbversion).Replace('\n'.ToString(cul), ""));
				var__main_msg = "";
				// Any textual difference counts as a mismatch, whether the remote version is newer
				// or older.
				if(!CompareEqual(var__main_appver, var__main_remoteversion)){
					var__main_msg = Convert.ToString(var__main_msg)+((__main_msg_box(var__main_lang, "47"))+(var__main_remoteversion+("\r\n")));}
				if(htControls["__main_qrysystem"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qrysystem"]);
				// Creates a new command on the existing __main_dbsystem connection, registered in
				// the same way as the other objects.
				__main_qrysystem = new B4PSQL.Command("", __main_dbsystem.Value);
				htControls["__main_qrysystem"] = __main_qrysystem;
				CEnhancedObject.htShemotAzamim[__main_qrysystem] = "__main_qrysystem";
				(__main_qrysystem).CommandText = "SELECT * FROM VERSION";
				if(htControls["__main_dssystem"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_dssystem"]);
				__main_dssystem = new B4PSQL.DataReader();
				htControls["__main_dssystem"] = __main_dssystem;
				CEnhancedObject.htShemotAzamim[__main_dssystem] = "__main_dssystem";
				(__main_dssystem).Value = (__main_qrysystem).ExecuteReader();
				// Only column 0 is taken from the reader, and it is compared after trimming.
				var__main_dbversion = ((__main_dssystem).GetValue(0));
				(__main_dssystem).Close();
				var__main_dbversion = __funciones_trim(var__main_dbversion);
				// A database mismatch adds to any application-version message already built, so
				// both can appear together.
				if(!CompareEqual(var__main_dbversion, var__main_remotedbversion)){
					var__main_msg = Convert.ToString(var__main_msg)+((__main_msg_box(var__main_lang, "48"))+(var__main_remotedbversion));}
				// An empty message means both comparisons matched.
				if(LCompareEqual(var__main_msg, "")){
					var__main_msg = __main_msg_box(var__main_lang, "49");}
				// When cPPC is "true", the message is shown with PopUp2 using the arguments 15 and
				// true. Otherwise a standard MessageBox is used.
				if(((cPPC).ToLower(cul)) == "true"){
					if(htControls["__main_popup"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_popup"]);
					__main_popup = new PopUp2.PopUp2(var__main_msg, "APRO4WM", 15, bool.Parse("true".ToLower(cul)));
					htControls["__main_popup"] = __main_popup;
					CEnhancedObject.htShemotAzamim[__main_popup] = "__main_popup";}
				else {
					((System.Windows.Forms.MessageBox.Show(var__main_msg, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1))).ToString(cul);
				}
				ret = "";
			} catch (System.Exception e) {
				// Closes the HTTP response if one was created, so a failure in parsing or the
				// database step does not leave it open.
				if (__main_httpresponse != null) __main_httpresponse.Close();
				ShowError(e, "__main_comprobar_version"); ret = ""; 
			}
			return ret;
		}
		/// <summary>
		/// Prepares the GPS form before it is shown and then starts __main_timer5.
		/// </summary>
		private string __main_ftccgps_show() {
			try {
				// Starts var__main_vmedia from the current text of __main_vel and sets
				// var__main_tmedia to "1". Both are set before the timer is enabled, so the timer
				// starts from these values.
				var__main_vmedia = ((__main_vel).Text);
				var__main_tmedia = "1";
				(__main_formlib).TextAlignment((System.Windows.Forms.Control)(CEnhancedObject.GetControlStringOrRef("main", "LblTCCGpsVelActual")), __main_formlib.alRight);
				(__main_formlib).TextAlignment((System.Windows.Forms.Control)(CEnhancedObject.GetControlStringOrRef("main", "LblTCCGpsVMedia")), __main_formlib.alRight);
				(__main_timer5).Enabled = bool.Parse("true".ToLower(cul));
				// Any failure is shown with ShowError. In that case the timer may not have been
				// enabled.
				return "";
			}
			catch (System.Exception e) {
				ShowError(e, "__main_ftccgps_show" ); return ""; 
			}
		}
	}
}
