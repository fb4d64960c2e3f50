/*
 * Handles form events and helpers for a GPS program. It stores the current position with a
 * reversed heading as a row in a configuration database, and it finds a crossing time by fitting a
 * quadratic over one interval. It also loads GPS settings into controls, compares two headings
 * from a table row, and sends two-byte commands over a serial port. Numbers are kept as strings
 * formatted with the shared culture `cul` and read back through ParseOrZero. Methods with an err__
 * counter use a retry pattern: the catch stores the counter and locals, then calls the method
 * again, which restores the locals and runs a recovery branch instead of the normal path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms; 


namespace Telnorel {
    public partial class b4p{
        /// <summary>
        /// Lets string locals that are still "" be used in arithmetic as 0. Any other text that is
        /// not a number in `cul` format makes double.Parse throw, and the caller's catch handles
        /// it.
        /// </summary>
        private static double ParseOrZero(string value){
            return value=="" ? 0d : double.Parse(value, cul);
        }

        /// <summary>
        /// Records the current position with its heading turned by 180 degrees into DATOS_USUARIO,
        /// together with a local timestamp. It may first send the position online and play a
        /// confirmation sound. Timers and the button are switched off during the write and put back
        /// afterwards. If the write fails, the recovery branch puts them back and reports the
        /// error.
        /// </summary>
        string __main_btnmemorizar1_click(){
            string timer3State = "";
            string longitude = "";
            string timestamp = "";
            string timer2State = "";
            string heading = "";
            string latitude = "";
            int errorLabel = 0;
            try {
                // Entered only on the retry call made from the catch. localVars is read back in
                // the same order the catch wrote it: index 0 is timer3State and index 5 is
                // latitude.
                if(err__main_btnmemorizar1_click>0) {
                    latitude = localVars[5];
                    heading = localVars[4];
                    timer2State = localVars[3];
                    timestamp = localVars[2];
                    longitude = localVars[1];
                    timer3State = localVars[0];
                    // errorLabel 1 is the only label this method sets, so every retry lands here.
                    // The counter is cleared first so that the next normal click runs the usual
                    // path.
                    if(err__main_btnmemorizar1_click==1) {
                        err__main_btnmemorizar1_click = 0;
                        __main_timer2.Enabled = Boolean.Parse(timer2State.ToLower(cul));
                        __main_timer3.Enabled = Boolean.Parse(timer3State.ToLower(cul));
                        __main_btnmemorizar1.Enabled = Boolean.Parse("true".ToLower(cul));
                        __main_dbconfig.EndTransaction();
                        MessageBox.Show("Error en la grabacion", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        return "";
                    }
                }
                // Nothing is recorded without a valid heading. The external GPS signals this with
                // an empty course string, and the internal driver signals it with its InvalidData
                // value, compared here as text.
                if(LCompareEqual(var__main_gpsexterno, "true")) {
                    if((__main_gps1.CourseOverGround=="")) {
                        return "";
                    }
                }
                else 
                if((__main_gpsdrv.Heading.ToString(cul)==(__main_gpsdrv.InvalidData).ToString(cul))) {
                    return "";
                }
                // Failures after this point go through the retry and recovery path. Failures
                // before it go straight to ShowError.
                errorLabel = 1;
                // Timer states are saved as "true" or "false" so they can be parsed back by
                // Boolean.Parse, both after the write and in the recovery branch.
                timer2State = __main_timer2.Enabled.ToString(cul).ToLower(cul);
                timer3State = __main_timer3.Enabled.ToString(cul).ToLower(cul);
                // The two timers and the button stay off until the row is written. Afterwards they
                // return to the saved states, and the button returns to enabled.
                __main_timer2.Enabled = Boolean.Parse("false".ToLower(cul));
                __main_timer3.Enabled = Boolean.Parse("false".ToLower(cul));
                __main_btnmemorizar1.Enabled = Boolean.Parse("false".ToLower(cul));
                if(LCompareEqual(var__main_gpsexterno, "true")) {
                    latitude = __main_gps1.DecimalLatitude.ToString(cul);
                    longitude = __main_gps1.DecimalLongitude.ToString(cul);
                    heading = __main_gps1.CourseOverGround;
                }
                else {
                    latitude = __main_gpsdrv.Latitude.ToString(cul);
                    longitude = __main_gpsdrv.Longitude.ToString(cul);
                    heading = __main_gpsdrv.Heading.ToString(cul);
                }
                // Turns the heading around. For example, 90 becomes 270, 200 becomes 20, and 0
                // becomes 180. A heading of exactly 180 becomes 360, which the next step rewrites.
                if((ParseOrZero(heading)<=180d)) {
                    heading = (ParseOrZero(heading)+180d).ToString(cul);
                }
                else {
                    heading = (ParseOrZero(heading)-180d).ToString(cul);
                }
                // This is a string comparison, so only a result formatted exactly as "360" is
                // replaced with "1". A value such as 360.5 cannot reach here, because values above
                // 180 are reduced instead.
                if(LCompareEqual(heading, "360")) {
                    heading = "1";
                }
                // Builds the timestamp as year-month-day hour:minute:second. Every field except
                // the year is left-padded with "0" to two characters, for example 2024-03-05
                // 07:09:02.
                timestamp = DateTime.Now.Year.ToString(cul)+"-"+__funciones_lpad(DateTime.Now.Month.ToString(cul), "0", "2")+"-"+__funciones_lpad(DateTime.Now.Day.ToString(cul), "0", "2")+" "+__funciones_lpad(DateTime.Now.Hour.ToString(cul), "0", "2")+":"+__funciones_lpad(DateTime.Now.Minute.ToString(cul), "0", "2")+":"+__funciones_lpad(DateTime.Now.Second.ToString(cul), "0", "2");
                // The sound starts only when the flag is "false". The flag is set to "true" and
                // timer10 is enabled at the same moment, so a second click while the flag is
                // "true" plays nothing.
                if(LCompareEqual(var__main_estoysonando, "false")) {
                    var__main_estoysonando = "true";
                    __main_timer10.Enabled = Boolean.Parse("true".ToLower(cul));
                    __main_fmod1.Play(b4pdir+"\\guardar"+var__main_lang+".wav");
                }
                // The online send happens before the local insert, so it runs even if the database
                // write then fails.
                if(LCompareEqual(var__main_datos_online, "true")) {
                    __main_mnuenviarposicion(latitude, longitude, heading);
                }
                // The transaction opened here is closed after the insert on success, and in the
                // recovery branch on failure.
                __main_dbconfig.BeginTransaction();
                // The old command object is dropped from the name map before it is replaced, so
                // the map keeps one entry for the current command under "__main_qryconfig".
                if(htControls["__main_qryconfig"]!=null) {
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);
                }

                __main_qryconfig = new B4PSQL.Command("", __main_dbconfig.Value);

                htControls["__main_qryconfig"] = __main_qryconfig;
                CEnhancedObject.htShemotAzamim[__main_qryconfig] = "__main_qryconfig";
                // Parameters are bound by name. TIPO is always "16" and CARRETERA is always empty
                // for rows written here. There is no p6.
                __main_qryconfig.AddParameter("p1");
                __main_qryconfig.AddParameter("p2");
                __main_qryconfig.AddParameter("p3");
                __main_qryconfig.AddParameter("p4");
                __main_qryconfig.AddParameter("p5");
                __main_qryconfig.AddParameter("p7");
                __main_qryconfig.SetParameter("p1", latitude);
                __main_qryconfig.SetParameter("p2", longitude);
                __main_qryconfig.SetParameter("p3", heading);
                __main_qryconfig.SetParameter("p4", "16");
                __main_qryconfig.SetParameter("p5", "");
                __main_qryconfig.SetParameter("p7", timestamp);
                __main_qryconfig.CommandText = "INSERT INTO DATOS_USUARIO ( LATITUD, LONGITUD, RUMBO, TIPO, CARRETERA, FECHA) VALUES ";
                __main_qryconfig.CommandText = __main_qryconfig.CommandText+"( @p1, @p2, @p3, @p4, @p5, @p7)";
                __main_qryconfig.ExecuteNonQuery();
                __main_dbconfig.EndTransaction();
                // Restores the timers to the states saved before the write. The button is always
                // re-enabled.
                __main_timer2.Enabled = Boolean.Parse(timer2State.ToLower(cul));
                __main_timer3.Enabled = Boolean.Parse(timer3State.ToLower(cul));
                __main_btnmemorizar1.Enabled = Boolean.Parse("true".ToLower(cul));
                return "";
            } catch(System.Exception ex) {
                // errorLabel above 0 means the guard checks had passed. The locals are packed in
                // the order the recovery branch reads them, the counter is set, and the method
                // calls itself once to run that branch.
                if (errorLabel>0) {
                    lastError = ex;
                    err__main_btnmemorizar1_click = errorLabel;
                    localVars = new string[]{timer3State, longitude, timestamp, timer2State, heading, latitude};
                    return __main_btnmemorizar1_click();
                }
                ShowError(ex, "__main_btnmemorizar1_click");
                return "";
            }
        }
        /// <summary>
        /// Finds where the function s·sin(d) + c·cos(d)·cos(H) − z crosses zero inside one
        /// interval. It evaluates the function at the start, middle and end, fits a quadratic A·t²
        /// + B·t + v0 through t = 0, 0.5 and 1, and solves for the root t between 0 and 1. It
        /// writes the resulting hour and minute to the moonrise or moonset control, depending on
        /// the direction of the sign change. State is shared through the var__funcionesgps_ fields.
        /// </summary>
        string __funcionesgps_x285(){
            string coefB = "";
            string discriminant = "";
            string siderealEnd = "";
            string hours = "";
            string hourAngleEnd = "";
            string minutes = "";
            string fraction = "";
            string hourAngleMid = "";
            string siderealStart = "";
            string altitudeMid = "";
            string eventTime = "";
            string coefA = "";
            string hourAngleStart = "";
            string declinationMid = "";
            try {
                // The start value is t0 + c0·k1, and the end value is one k1 step later.
                siderealStart = (ParseOrZero(var__funcionesgps_t0)+ParseOrZero(var__funcionesgps_c0)*ParseOrZero(var__funcionesgps_k1)).ToString(cul);
                siderealEnd = (ParseOrZero(siderealStart)+ParseOrZero(var__funcionesgps_k1)).ToString(cul);
                // When a2 is smaller than a0, p2 is added to a2 so the difference across the
                // interval stays continuous rather than jumping at the wrap.
                if((ParseOrZero(var__funcionesgps_a2)<ParseOrZero(var__funcionesgps_a0))) {
                    var__funcionesgps_a2 = (ParseOrZero(var__funcionesgps_a2)+ParseOrZero(var__funcionesgps_p2)).ToString(cul);
                }
                hourAngleStart = (ParseOrZero(siderealStart)-ParseOrZero(var__funcionesgps_a0)).ToString(cul);
                hourAngleEnd = (ParseOrZero(siderealEnd)-ParseOrZero(var__funcionesgps_a2)).ToString(cul);
                hourAngleMid = ((ParseOrZero(hourAngleEnd)+ParseOrZero(hourAngleStart))/2d).ToString(cul);
                declinationMid = ((ParseOrZero(var__funcionesgps_d2)+ParseOrZero(var__funcionesgps_d0))/2d).ToString(cul);
                // v0 is computed here only when c0 is 0 or less. Otherwise the value already in
                // the field is used as the start value.
                if((ParseOrZero(var__funcionesgps_c0)<=0d)) {
                    var__funcionesgps_v0 = (ParseOrZero(var__funcionesgps_s)*Math.Sin(ParseOrZero(var__funcionesgps_d0))+ParseOrZero(var__funcionesgps_c)*Math.Cos(ParseOrZero(var__funcionesgps_d0))*Math.Cos(ParseOrZero(hourAngleStart))-ParseOrZero(var__funcionesgps_z)).ToString(cul);
                }
                var__funcionesgps_v2 = (ParseOrZero(var__funcionesgps_s)*Math.Sin(ParseOrZero(var__funcionesgps_d2))+ParseOrZero(var__funcionesgps_c)*Math.Cos(ParseOrZero(var__funcionesgps_d2))*Math.Cos(ParseOrZero(hourAngleEnd))-ParseOrZero(var__funcionesgps_z)).ToString(cul);
                // Each side reduces to +1 or −1. When both have the same sign, there is no
                // crossing in this interval and the method returns. A zero value gives NaN, which
                // never matches, so the method continues.
                if(CompareEqual((ParseOrZero(var__funcionesgps_v0)/Math.Abs(ParseOrZero(var__funcionesgps_v0))).ToString(cul), (ParseOrZero(var__funcionesgps_v2)/Math.Abs(ParseOrZero(var__funcionesgps_v2))).ToString(cul))) {
                    return "";
                }
                // altitudeMid is the function at t = 0.5. It uses the averaged hour angle and
                // declination as the midpoint inputs.
                altitudeMid = (ParseOrZero(var__funcionesgps_s)*Math.Sin(ParseOrZero(declinationMid))+ParseOrZero(var__funcionesgps_c)*Math.Cos(ParseOrZero(declinationMid))*Math.Cos(ParseOrZero(hourAngleMid))-ParseOrZero(var__funcionesgps_z)).ToString(cul);
                // Solving f(0) = v0, f(0.5) = altitudeMid and f(1) = v2 gives A = 2·v2 −
                // 4·altitudeMid + 2·v0 and B = 4·altitudeMid − 3·v0 − v2.
                coefA = (2d*ParseOrZero(var__funcionesgps_v2)-4d*ParseOrZero(altitudeMid)+2d*ParseOrZero(var__funcionesgps_v0)).ToString(cul);
                coefB = (4d*ParseOrZero(altitudeMid)-3d*ParseOrZero(var__funcionesgps_v0)-ParseOrZero(var__funcionesgps_v2)).ToString(cul);
                discriminant = (ParseOrZero(coefB)*ParseOrZero(coefB)-4d*ParseOrZero(coefA)*ParseOrZero(var__funcionesgps_v0)).ToString(cul);
                // A negative discriminant means the fitted curve has no real root, so nothing is
                // shown.
                if((ParseOrZero(discriminant)<0d)) {
                    return "";
                }
                discriminant = Math.Sqrt(ParseOrZero(discriminant)).ToString(cul);
                // m8 is set to "1" for a change from negative to positive. w8 is set to "1" for a
                // change from positive to negative. Neither flag is cleared here.
                if((ParseOrZero(var__funcionesgps_v0)<0d)) {
                    if((ParseOrZero(var__funcionesgps_v2)>0d)) {
                        var__funcionesgps_m8 = "1";
                    }
                }
                if((ParseOrZero(var__funcionesgps_v0)>0d)) {
                    if((ParseOrZero(var__funcionesgps_v2)<0d)) {
                        var__funcionesgps_w8 = "1";
                    }
                }
                // Takes the + root first. If it falls outside 0 to 1, the − root is used instead.
                // The second root is not range-checked.
                fraction = ((0d-ParseOrZero(coefB)+ParseOrZero(discriminant))/(2d*ParseOrZero(coefA))).ToString(cul);
                if(((ParseOrZero(fraction)>1d)||(ParseOrZero(fraction)<0d))) {
                    fraction = ((0d-ParseOrZero(coefB)-ParseOrZero(discriminant))/(2d*ParseOrZero(coefA))).ToString(cul);
                }
                // The fraction is added to c0 and a small constant before flooring. For example,
                // an eventTime of 5.75 gives hours 5 and minutes 45.
                eventTime = (ParseOrZero(var__funcionesgps_c0)+ParseOrZero(fraction)+0.008333333333333333d).ToString(cul);
                hours = (Math.Floor(ParseOrZero(eventTime))).ToString(cul);
                minutes = (Math.Floor((ParseOrZero(eventTime)-ParseOrZero(hours))*60d)).ToString(cul);
                // A negative-to-positive change fills the moonrise control, and a
                // positive-to-negative change fills the moonset control. Only one of the two can
                // apply, because the equal-sign case has already returned.
                if((ParseOrZero(var__funcionesgps_v0)<0d)) {
                    if((ParseOrZero(var__funcionesgps_v2)>0d)) {
                        ((Control)__funcionesgps_moonrise).Text = __funcionesgps_disp(hours, minutes);
                    }
                }
                if((ParseOrZero(var__funcionesgps_v0)>0d)) {
                    if((ParseOrZero(var__funcionesgps_v2)<0d)) {
                        ((Control)__funcionesgps_moonset).Text = __funcionesgps_disp(hours, minutes);
                    }
                }
                return "";
            } catch(System.Exception ex) {
                ShowError(ex, "__funcionesgps_x285");
                return "";
            }
        }
        /// <summary>
        /// Sets up the function menu from var__main_tipord. A value of "0" disables the menu, shows
        /// the placeholder title and hides the monitor. Any other value enables the menu as
        /// "Antena", shows the monitor and sets var__main_actrd to "true".
        /// </summary>
        string __main_activar_menu_rd(){
            try {
                if(LCompareEqual(var__main_tipord, "0")) {
                    var__main_actrd = "false";
                    __main_mnurd.Enabled = Boolean.Parse("false".ToLower(cul));
                    __main_mnurd.Text = "- Configuración de funciones -";
                    ((Control)__main_rdmonitor).Visible = Boolean.Parse("false".ToLower(cul));
                }
                else {
                    var__main_actrd = "true";
                    __main_mnurd.Text = "Antena";
                    __main_mnurd.Enabled = Boolean.Parse("true".ToLower(cul));
                    ((Control)__main_rdmonitor).Visible = Boolean.Parse("true".ToLower(cul));
                }
                return "";
            } catch(System.Exception ex) {
                ShowError(ex, "__main_activar_menu_rd");
                return "";
            }
        }
        /// <summary>
        /// Stops the three timers and closes the active GPS source, either the serial port for an
        /// external GPS or the driver. It then loads row ID=1 of table GPS into the configuration
        /// controls.
        /// </summary>
        string __main_fgps_show(){
            try {
                __main_timer1.Enabled = Boolean.Parse("false".ToLower(cul));
                __main_timer2.Enabled = Boolean.Parse("false".ToLower(cul));
                __main_timer3.Enabled = Boolean.Parse("false".ToLower(cul));
                if(LCompareEqual(var__main_gpsexterno, "true")) {
                    __main_serial1.PortOpen = Boolean.Parse("false".ToLower(cul));
                }
                else {
                    __main_gpsdrv.Close();
                }
                __main_imggpsconfig.MyBitmap = this.Other.GetBitmapFromString(b4pdir+"\\a_menusalir1.png");
                // The ranges are set before the stored values are assigned. A stored value outside
                // its range makes the numeric control throw, and the method ends in ShowError.
                __main_numgpsangulolow.Minimum = 1;
                __main_numgpsangulolow.Maximum = 50;
                __main_numgpsangulohigh.Minimum = 1;
                __main_numgpsangulohigh.Maximum = 120;
                __main_numgpslargo.Minimum = 0;
                __main_numgpslargo.Maximum = 10000;
                __main_numgpsancho.Minimum = 0;
                __main_numgpsancho.Maximum = 10000;
                __main_configgpsnum1.Minimum = 0;
                __main_configgpsnum1.Maximum = 4;
                if(htControls["__main_qryconfig"]!=null) {
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);
                }

                __main_qryconfig = new B4PSQL.Command("", __main_dbconfig.Value);

                htControls["__main_qryconfig"] = __main_qryconfig;
                CEnhancedObject.htShemotAzamim[__main_qryconfig] = "__main_qryconfig";
                __main_qryconfig.CommandText = "SELECT * FROM GPS WHERE ID=1";
                if(htControls["__main_dsconfig"]!=null) {
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_dsconfig"]);
                }

                __main_dsconfig = new B4PSQL.DataReader();

                htControls["__main_dsconfig"] = __main_dsconfig;
                CEnhancedObject.htShemotAzamim[__main_dsconfig] = "__main_dsconfig";
                // Columns are read by position: 1 to 5 are port settings shown as text, 10 to 13
                // are numeric limits, 14 is a flag, and 15 is the function selector.
                __main_dsconfig.Value = __main_qryconfig.ExecuteReader();
                ((Control)__main_txtpuerto).Text = __main_dsconfig.GetValue(1);
                ((Control)__main_txtbaudios).Text = __main_dsconfig.GetValue(2);
                ((Control)__main_txtparidad).Text = __main_dsconfig.GetValue(3);
                ((Control)__main_txtbits).Text = __main_dsconfig.GetValue(4);
                ((Control)__main_txtstopbits).Text = __main_dsconfig.GetValue(5);
                // Numeric columns are parsed as double and then truncated toward zero, so a stored
                // 12.9 appears as 12.
                __main_numgpsangulolow.Value = (int)double.Parse(__main_dsconfig.GetValue(10), cul);
                __main_numgpsangulohigh.Value = (int)double.Parse(__main_dsconfig.GetValue(11), cul);
                __main_numgpslargo.Value = (int)double.Parse(__main_dsconfig.GetValue(12), cul);
                __main_numgpsancho.Value = (int)double.Parse(__main_dsconfig.GetValue(13), cul);
                // Only the exact value "S" checks the box. Any other value, including lowercase
                // "s", leaves it unchecked.
                if((__main_dsconfig.GetValue(14)=="S")) {
                    __main_chkboxgpsconfig.Checked = Boolean.Parse("true".ToLower(cul));
                }
                else {
                    __main_chkboxgpsconfig.Checked = Boolean.Parse("false".ToLower(cul));
                }
                __main_configgpsnum1.Value = (int)double.Parse(__main_dsconfig.GetValue(15), cul);
                // var__main_tipord is taken from the control rather than the raw column, so it
                // holds the truncated whole number. That keeps the "0" test in
                // __main_activar_menu_rd consistent with this value.
                var__main_tipord = __main_configgpsnum1.Value.ToString(cul);
                __main_cfggpscomodin.Text = var__main_tipord;
                // Repeats the menu enable logic of __main_activar_menu_rd, but does not change the
                // monitor's visibility.
                if((double)__main_configgpsnum1.Value>0.0f) {
                    __main_mnurd.Enabled = Boolean.Parse("true".ToLower(cul));
                    __main_mnurd.Text = "Antena";
                    var__main_actrd = "true";
                }
                else {
                    __main_mnurd.Enabled = Boolean.Parse("false".ToLower(cul));
                    __main_mnurd.Text = "- Configuración de funciones -";
                    var__main_actrd = "false";
                }
                __main_dsconfig.Close();
                return "";
            } catch(System.Exception ex) {
                ShowError(ex, "__main_fgps_show");
                return "";
            }
        }
        string __main_mnuonline_click(){
            try {
                __main_fonlineconfig.show();
                return "";
            } catch(System.Exception ex) {
                ShowError(ex, "__main_mnuonline_click");
                return "";
            }
        }
        /// <summary>
        /// Reads the row at index var__main_i from the table, where "" means row 0. It compares the
        /// Rbo heading with the floored DR value as angles on a circle. If they differ by at most
        /// 15 degrees, it raises the GPS alarm with that row's Lat and Lon and returns "true";
        /// otherwise it returns "false". It returns "" on error.
        /// </summary>
        string __main_doble_rumbo(string var__main_i){
            string difference = ""; 
            string lower = "";
            string heading = "";
            string otherHeading = "";
            string tolerance = "";
            string upper = "";
            try {
                heading = (string)__main_temp.GetCell("Rbo", (int)(ParseOrZero(var__main_i)), true);
                otherHeading = (Math.Floor((double)__main_temp.GetCell("DR", (int)(ParseOrZero(var__main_i)), false))).ToString(cul);
                tolerance = "15";
                lower = Math.Min(ParseOrZero(heading), ParseOrZero(otherHeading)).ToString(cul);
                upper = Math.Max(ParseOrZero(heading), ParseOrZero(otherHeading)).ToString(cul);
                // The difference is measured the short way around the circle. Headings 100 and 110
                // differ by 10, which raises the alarm. Headings 10 and 350 take the second branch
                // and differ by 360 − 340 = 20, which is above 15.
                if(((ParseOrZero(lower)+180d)>ParseOrZero(upper))) {
                    difference = (ParseOrZero(upper)-ParseOrZero(lower)).ToString(cul);
                }
                else 
                if(((ParseOrZero(lower)+180d)<=ParseOrZero(upper))) {
                    difference = (360d-(ParseOrZero(upper)-ParseOrZero(lower))).ToString(cul);
                }
                if((ParseOrZero(difference)<=ParseOrZero(tolerance))) {
                    __main_activar_alarma_gps((string)(__main_temp.GetCell("Lat", (int)(ParseOrZero(var__main_i)), true)), (string)(__main_temp.GetCell("Lon", (int)(ParseOrZero(var__main_i)), true)), var__main_i);
                    return "true";
                }

                else {
                    return "false";
                }
            } catch(System.Exception ex) {
                ShowError(ex, "__main_doble_rumbo");
                return "";
            }
        }
        /// <summary>
        /// Writes the two bytes 0 and 0 to serial2 when the port is open. If that fails, the retry
        /// shows the localized message "30".
        /// </summary>
        string __main_apagar_966(){
            int errorLabel = 0;
            try {
                if(err__main_apagar_966>0) {
                    if(err__main_apagar_966==1) {
                        err__main_apagar_966 = 0;
                        MessageBox.Show(__main_msg_box(var__main_lang, "30"), "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        return "";
                    }
                }
                errorLabel = 1;
                ((byte[])var__main_enviord)[0] = 0;
                ((byte[])var__main_enviord)[1] = 0;
                // The port state is compared as lowercase text, so only an open port receives the
                // bytes. A closed port is skipped without an error.
                if(__main_serial2.PortOpen.ToString(cul).ToLower(cul)=="true") {
                    __main_serial2.Output((byte[])var__main_enviord);
                }
                return "";
            } catch(System.Exception ex) {
                if (errorLabel>0) {
                    lastError = ex;
                    err__main_apagar_966 = errorLabel;
                    localVars = new string[]{};
                    return __main_apagar_966();
                }
                ShowError(ex, "__main_apagar_966");
                return "";
            }
        }
        /// <summary>
        /// Writes the bytes 128 and 160 to serial2 when it is open, then marks the antenna as on.
        /// If the write fails, the retry returns silently without setting the flag.
        /// </summary>
        string __main_encender_merlin(){
            int errorLabel = 0;
            try {
                if(err__main_encender_merlin>0) {
                    // The recovery branch only clears the counter. No message is shown for this
                    // failure.
                    if(err__main_encender_merlin==1) {
                        err__main_encender_merlin = 0;
                        return "";
                    }
                }

                errorLabel = 1;
                ((byte[])var__main_enviord)[0] = 128;
                ((byte[])var__main_enviord)[1] = 160;
                if(__main_serial2.PortOpen.ToString(cul).ToLower(cul)=="true") {
                    __main_serial2.Output((byte[])var__main_enviord);
                }
                // This line is reached whether or not the port was open, so the flag becomes
                // "true" even when nothing was sent.
                var__main_antenaencendida = "true";
                return "";
            } catch(System.Exception ex) {
                if (errorLabel>0) {
                    lastError = ex;
                    err__main_encender_merlin = errorLabel;
                    localVars = new string[]{};
                    return __main_encender_merlin();
                }
                ShowError(ex, "__main_encender_merlin");
                return "";
            }
        }
        /// <summary>
        /// Applies language "3". __main_sel_lang runs before __main_cambiar_idioma, both with the
        /// same code.
        /// </summary>
        string __main_uk_click(){
            try {
                __main_sel_lang("3");
                __main_cambiar_idioma("3");
                return "";
            } catch(System.Exception ex) {
                ShowError(ex, "__main_uk_click");
                return "";
            }
        }
    }
}
