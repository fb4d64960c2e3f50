/*
 * Polls a serial device on each tick of __main_timerrd and turns the received bytes into signal
 * strengths for the Ku, K and Ka bands, with var__main_tipord choosing how the bytes are decoded.
 * The band that wins for the tick, Ka first, then K, then Ku, drives the intensity display, an
 * optional click at a scaled screen point, a band sound and a single position save through
 * __main_guardarposrd. Alert state is kept in shared string flags such as
 * var__main_estoysonandord, var__main_guardandodatosrd and var__main_muterd, which are cleared
 * once nothing is detected. The timer is stopped while a tick runs and restarted at its end. An
 * exception after the opening checks makes the method call itself with err__main_timerrd_tick set,
 * and that call closes the port, sets every band flag to "N" and plays woconn.mp3 instead.
 */
namespace Telnorel {
    public partial class b4p {
        /// <summary>
        /// Returns an empty string on every path, including through the recursive recovery call, so
        /// only its side effects matter to callers. It runs in two ways: as a normal timer tick,
        /// and as a re-entry from its own catch block with err__main_timerrd_tick set. On re-entry
        /// the saved locals are restored first and then the reset branch runs.
        /// </summary>
        private string __main_timerrd_tick() {
            string result = "";
            // Loop index over the received buffer, kept as a decimal string and parsed again on
            // each access; an empty value reads as index 0.
            string __ctatemp_bufferindex = "";
            // Holds the number returned by __main_speaker.playSound as a string, which is parsed
            // back to pick the channel stored in __main_canalrd.
            string ctatemp_j = "";
            // Stays 0 through the opening checks, so errors there are only reported through
            // ShowError; it becomes 1 just before the serial work, which routes every later error
            // into the recovery re-entry.
            int errorLabel = 0;
            try {
                // Non-zero only on the recursive call made by the catch block at the end, which
                // stores the failing label here before calling.
                if (err__main_timerrd_tick > 0) {
                    // The catch block fills localVars as {ctatemp_j, __ctatemp_bufferindex}, so
                    // index 1 is the buffer index and index 0 the sound handle; both places must
                    // keep the same order.
                    __ctatemp_bufferindex = localVars[1];
                    ctatemp_j = localVars[0];
                    // Label 1 is the only label this method sets, so every caught error after the
                    // opening checks ends in this reset branch.
                    if (err__main_timerrd_tick == 1) {
                        // Cleared first so that the next tick runs the normal path instead of
                        // entering this branch again.
                        err__main_timerrd_tick = 0;
                        // Stops polling and closes the port. Together with
                        // var__main_antenaencendida set to "false" below, a later tick returns at
                        // the early check even if the timer is started again elsewhere.
                        __main_timerrd.Enabled = bool.Parse("false".ToLower(cul));
                        __main_serial2.PortOpen = bool.Parse("false".ToLower(cul));
                        // Each band enable flag goes to "N" and the decoding mode to "0", a value
                        // that matches none of the cases of the mode select below.
                        var__main_actrd = "N";
                        var__main_tipord = "0";
                        var__main_actrd_ku = "N";
                        var__main_actrd_x = "N";
                        var__main_actrd_k = "N";
                        var__main_actrd_ka = "N";
                        var__main_actrd_ka1 = "N";
                        var__main_actrd_ka2 = "N";
                        var__main_actrd_ka3 = "N";
                        var__main_actrd_ka4 = "N";
                        // Unmutes and marks the antenna off; the antenna flag is the one the
                        // early-return check reads.
                        var__main_muterd = "false";
                        var__main_antenaencendida = "false";
                        __main_activar_menu_rd();
                        // Clears the text of the reset button.
                        __main_imgbtnreset.Text = "";
                        // Removes the previous FMOD object's entry from the static name table
                        // before it is replaced, so the table no longer maps the old instance to
                        // the name.
                        if (htControls["__main_fmod1"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_fmod1"]);
                        // The new player is registered in both tables: htControls maps the name to
                        // the object and htShemotAzamim maps the object back to the name.
                        __main_fmod1 = new FMOD.FMOD();
                        htControls["__main_fmod1"] = __main_fmod1;
                        CEnhancedObject.htShemotAzamim[__main_fmod1] = "__main_fmod1";
                        // Plays woconn.mp3 from the program folder b4pdir, then returns with the
                        // timer still disabled.
                        __main_fmod1.Play(b4pdir + "\\woconn.mp3");
                        return result;
                    }
                }
                // Returns when the antenna flag is "false" or the port is closed, without reading
                // the port and without touching the timer, so an enabled timer keeps calling in
                // and re-checking these two conditions.
                if (LCompareEqual(var__main_antenaencendida, "false") || __main_serial2.PortOpen.ToString(cul).ToLower(cul) == "false") {
                    return result;
                }
                // From here on an exception triggers the recovery re-entry instead of ShowError.
                errorLabel = 1;
                // Strengths restart at "0" on each tick, so the values found below are the maximum
                // over this tick's buffer only, and the later all-zero test means nothing was
                // detected in it.
                var__main_intkusignalstrength = "0";
                var__main_intksignalstrength = "0";
                var__main_intkasignalstrength = "0";
                var__main_intxsignalstrength = "0";
                // Lets pending window messages run before the timer is stopped and the port is
                // read.
                System.Windows.Forms.Application.DoEvents();
                // Stopped for the whole tick so that no further tick of this timer is raised while
                // the buffer is handled; it is restarted only at the end of the try block, so an
                // exception leaves it off.
                __main_timerrd.Enabled = bool.Parse("false".ToLower(cul));
                // opselect and the while(true) loop emulate a Select Case: a matching branch sets
                // opselect and the loop exits after one pass, while an empty var__main_tipord is
                // retried once as "0", which also matches nothing.
                bool opselect = false;
                {
                    // var__main_tipord picks the decoding: "1" and "2" read per-band codes from
                    // each byte, "3" reads a fixed four-byte frame, "4" does nothing, and any
                    // other value skips straight to the end of the tick.
                    string selectValue = var__main_tipord;
                    while (true) {
                        // Mode 1: each byte in 145..153, 161..169 or 177..185 carries a strength
                        // of 1 to 9 for Ku, K or Ka, taken as the byte minus 144, 160 or 176, and
                        // only for bands whose enable flag is "S".
                        if (selectValue == "1") {
                            // Nothing is read or reset when no bytes are waiting, so the previous
                            // display, sound and save state carry over unchanged to the next tick.
                            if (__main_serial2.InBufferCount > 0) {
                                var__main_bufferrd = __main_serial2.InputArray();
                                // Shows the first received byte in decimal; if InputArray returned
                                // an empty array, this index would throw and send the tick into
                                // recovery.
                                __main_rdmonitor.Text = ((byte[])(var__main_bufferrd))[0].ToString(cul);
                                __ctatemp_bufferindex = "0";
                                // Bounds are held as doubles; the index string is advanced in step
                                // with loopCounter so each byte from 0 to Length - 1 is visited
                                // once.
                                double loopEnd = ((System.Array)(var__main_bufferrd)).GetLength(0) - 1;
                                double loopCounter = double.Parse(__ctatemp_bufferindex, cul);
                                while (loopCounter <= loopEnd) {
                                    // Bytes below 145 are ignored, and because the tests are
                                    // nested upward through the ranges, bytes in the gaps 154..160
                                    // and 170..176 or above 185 also match nothing.
                                    if (145 <= ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)]) {
                                        if (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] <= 153) {
                                            if (LCompareEqual(var__main_actrd_ku, "S")) {
                                                // Keeps the largest Ku value seen in this buffer.
                                                // Example: bytes 147 then 146 give 3 and then 2,
                                                // which is not larger, so the result stays "3".
                                                if (((var__main_intkusignalstrength == "" ? 0 : int.Parse(var__main_intkusignalstrength, cul)) < ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 144)) {
                                                    var__main_intkusignalstrength = (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 144).ToString(cul);
                                                }
                                            }
                                        } else if (161 <= ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)]) {
                                            if (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] <= 169) {
                                                if (LCompareEqual(var__main_actrd_k, "S")) {
                                                    // Same maximum rule for K: a byte of 165 gives 165 -
                                                    // 160 = 5.
                                                    if (((var__main_intksignalstrength == "" ? 0 : int.Parse(var__main_intksignalstrength, cul)) < ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 160)) {
                                                        var__main_intksignalstrength = (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 160).ToString(cul);
                                                    }
                                                }
                                            } else if (177 <= ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)]) {
                                                if (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] <= 185) {
                                                    if (LCompareEqual(var__main_actrd_ka, "S")) {
                                                        // Same rule for Ka: a byte of 185 gives the top
                                                        // value 185 - 176 = 9.
                                                        if (((var__main_intkasignalstrength == "" ? 0 : int.Parse(var__main_intkasignalstrength, cul)) < ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 176)) {
                                                            var__main_intkasignalstrength = (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 176).ToString(cul);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Advances the counter and the string index together; the
                                    // indexing above reads only the string.
                                    loopCounter = loopCounter + 1; __ctatemp_bufferindex = loopCounter.ToString(cul);
                                }
                                // One band is reported per tick, in the order Ka, then K, then Ku,
                                // so a Ka strength of 1 still wins over a K strength of 9.
                                if ((var__main_intkasignalstrength == "" ? 0 : int.Parse(var__main_intkasignalstrength, cul)) > 0) {
                                    // Repeats the enable check made during decoding; in this mode
                                    // a disabled band's strength stays "0" anyway.
                                    if (LCompareEqual(var__main_actrd_ka, "S")) {
                                        // When var__main_luzfondo is "0", clicks the point whose
                                        // first coordinate is 40 times var__main_gblfactoralto and
                                        // second is 165 times var__main_gblfactorancho, truncated
                                        // to int; an empty factor counts as 0. Example: factors
                                        // "1.5" and "2" click (60, 330).
                                        if (LCompareEqual(var__main_luzfondo, "0")) {
                                            __main_hardware.MouseClick((int)(40 * (var__main_gblfactoralto == "" ? 0 : double.Parse(var__main_gblfactoralto, cul))), (int)(165 * (var__main_gblfactorancho == "" ? 0 : double.Parse(var__main_gblfactorancho, cul))));
                                        }
                                        // Passes the strength string on to set the intensity and
                                        // to show it beside the band label.
                                        __main_ajustar_intensidad(var__main_intkasignalstrength);
                                        __main_mostrar_intensidad("Ka", var__main_intkasignalstrength);
                                        // var__main_estoysonandord marks an alert already in
                                        // progress, so this block, which starts
                                        // __main_timersonidos, runs only on the first detecting
                                        // tick after a reset.
                                        if (LCompareEqual(var__main_estoysonandord, "false")) {
                                            var__main_estoysonandord = "true";
                                            __main_timersonidos.Enabled = bool.Parse("true".ToLower(cul));
                                            // Loads the band sound from b4pdir with the stored
                                            // volume and pan, plays it, and parses playSound's
                                            // result back to choose the channel kept in
                                            // __main_canalrd.
                                            if (LCompareEqual(var__main_muterd, "false")) {
                                                __main_sonidord.load(b4pdir + "\\Ka.wav");
                                                __main_sonidord.volume((uint)((var__main_sonidovolrd == "" ? 0 : double.Parse(var__main_sonidovolrd, cul))));
                                                __main_sonidord.pan((uint)((var__main_sonidopanrd == "" ? 0 : double.Parse(var__main_sonidopanrd, cul))));
                                                ctatemp_j = __main_speaker.playSound(__main_sonidord.Value()).ToString(cul);
                                                __main_canalrd.Value = __main_speaker.channel((int)(ctatemp_j == "" ? 0 : double.Parse(ctatemp_j, cul)));
                                            }
                                        }
                                        // Plays the band sound on every tick with a Ka detection
                                        // while unmuted, so on the tick that starts an alert the
                                        // sound is started twice, once in each block.
                                        if (LCompareEqual(var__main_muterd, "false")) {
                                            __main_sonidord.load(b4pdir + "\\Ka.wav");
                                            __main_sonidord.volume((uint)((var__main_sonidovolrd == "" ? 0 : double.Parse(var__main_sonidovolrd, cul))));
                                            __main_sonidord.pan((uint)((var__main_sonidopanrd == "" ? 0 : double.Parse(var__main_sonidopanrd, cul))));
                                            ctatemp_j = __main_speaker.playSound(__main_sonidord.Value()).ToString(cul);
                                            __main_canalrd.Value = __main_speaker.channel((int)(ctatemp_j == "" ? 0 : double.Parse(ctatemp_j, cul)));
                                        }
                                        // Saves the position once per alert:
                                        // var__main_guardandodatosrd stays "true" until the
                                        // all-zero reset below, and nothing is saved while
                                        // var__main_actgps is not "false".
                                        if (LCompareEqual(var__main_guardandodatosrd, "false")) {
                                            if (LCompareEqual(var__main_actgps, "false")) {
                                                var__main_guardandodatosrd = "true";
                                                __main_guardarposrd("Banda Ka");
                                            }
                                        }
                                    }
                                } else if ((var__main_intksignalstrength == "" ? 0 : int.Parse(var__main_intksignalstrength, cul)) > 0) {
                                    if (LCompareEqual(var__main_actrd_k, "S")) {
                                        // Same scaled click as for Ka.
                                        if (LCompareEqual(var__main_luzfondo, "0")) {
                                            __main_hardware.MouseClick((int)(40 * (var__main_gblfactoralto == "" ? 0 : double.Parse(var__main_gblfactoralto, cul))), (int)(165 * (var__main_gblfactorancho == "" ? 0 : double.Parse(var__main_gblfactorancho, cul))));
                                        }
                                        __main_ajustar_intensidad(var__main_intksignalstrength);
                                        __main_mostrar_intensidad("K", var__main_intksignalstrength);
                                        // Start-of-alert block for K, as for Ka: starts the sound
                                        // timer and plays K.wav once when unmuted.
                                        if (LCompareEqual(var__main_estoysonandord, "false")) {
                                            var__main_estoysonandord = "true";
                                            __main_timersonidos.Enabled = bool.Parse("true".ToLower(cul));
                                            if (LCompareEqual(var__main_muterd, "false")) {
                                                __main_sonidord.load(b4pdir + "\\K.wav");
                                                __main_sonidord.volume((uint)((var__main_sonidovolrd == "" ? 0 : double.Parse(var__main_sonidovolrd, cul))));
                                                __main_sonidord.pan((uint)((var__main_sonidopanrd == "" ? 0 : double.Parse(var__main_sonidopanrd, cul))));
                                                ctatemp_j = __main_speaker.playSound(__main_sonidord.Value()).ToString(cul);
                                                __main_canalrd.Value = __main_speaker.channel((int)(ctatemp_j == "" ? 0 : double.Parse(ctatemp_j, cul)));
                                            }
                                            // Unlike the Ka and Ku branches, the K save sits
                                            // inside the start-of-alert block, so it is tried only
                                            // on the tick that starts the alert.
                                            if (LCompareEqual(var__main_guardandodatosrd, "false")) {
                                                if (LCompareEqual(var__main_actgps, "false")) {
                                                    var__main_guardandodatosrd = "true";
                                                    __main_guardarposrd("Banda K");
                                                }
                                            }
                                        }
                                        // Repeated K.wav play on each K tick while unmuted, as in
                                        // the Ka branch.
                                        if (LCompareEqual(var__main_muterd, "false")) {
                                            __main_sonidord.load(b4pdir + "\\K.wav");
                                            __main_sonidord.volume((uint)((var__main_sonidovolrd == "" ? 0 : double.Parse(var__main_sonidovolrd, cul))));
                                            __main_sonidord.pan((uint)((var__main_sonidopanrd == "" ? 0 : double.Parse(var__main_sonidopanrd, cul))));
                                            ctatemp_j = __main_speaker.playSound(__main_sonidord.Value()).ToString(cul);
                                            __main_canalrd.Value = __main_speaker.channel((int)(ctatemp_j == "" ? 0 : double.Parse(ctatemp_j, cul)));
                                        }
                                    }
                                } else if ((var__main_intkusignalstrength == "" ? 0 : int.Parse(var__main_intkusignalstrength, cul)) > 0) {
                                    if (LCompareEqual(var__main_actrd_ku, "S")) {
                                        if (LCompareEqual(var__main_luzfondo, "0")) {
                                            __main_hardware.MouseClick((int)(40 * (var__main_gblfactoralto == "" ? 0 : double.Parse(var__main_gblfactoralto, cul))), (int)(165 * (var__main_gblfactorancho == "" ? 0 : double.Parse(var__main_gblfactorancho, cul))));
                                        }
                                        __main_ajustar_intensidad(var__main_intkusignalstrength);
                                        __main_mostrar_intensidad("Ku", var__main_intkusignalstrength);
                                        if (LCompareEqual(var__main_estoysonandord, "false")) {
                                            var__main_estoysonandord = "true";
                                            __main_timersonidos.Enabled = bool.Parse("true".ToLower(cul));
                                            if (LCompareEqual(var__main_muterd, "false")) {
                                                // The Ku alert loads X.wav, and this branch has no
                                                // repeated play block, so the Ku sound is started
                                                // only when an alert begins.
                                                __main_sonidord.load(b4pdir + "\\X.wav");
                                                __main_sonidord.volume((uint)((var__main_sonidovolrd == "" ? 0 : double.Parse(var__main_sonidovolrd, cul))));
                                                __main_sonidord.pan((uint)((var__main_sonidopanrd == "" ? 0 : double.Parse(var__main_sonidopanrd, cul))));
                                                ctatemp_j = __main_speaker.playSound(__main_sonidord.Value()).ToString(cul);
                                                __main_canalrd.Value = __main_speaker.channel((int)(ctatemp_j == "" ? 0 : double.Parse(ctatemp_j, cul)));
                                            }
                                        }
                                        // The Ku save runs on any Ku tick while the save flag is
                                        // still "false", like the Ka branch.
                                        if (LCompareEqual(var__main_guardandodatosrd, "false")) {
                                            if (LCompareEqual(var__main_actgps, "false")) {
                                                var__main_guardandodatosrd = "true";
                                                __main_guardarposrd("Banda Ku");
                                            }
                                        }
                                    }
                                }
                                // When all three strengths are "0" after a received buffer, the
                                // alert ends: the sound timer stops, the display hides, and the
                                // save and mute flags are cleared, so the next detection saves
                                // again and is heard even if it was muted before.
                                if (LCompareEqual(var__main_intkusignalstrength, "0")) {
                                    if (LCompareEqual(var__main_intkasignalstrength, "0")) {
                                        if (LCompareEqual(var__main_intksignalstrength, "0")) {
                                            __main_timersonidos.Enabled = bool.Parse("false".ToLower(cul));
                                            var__main_estoysonandord = "false";
                                            __main_esconder_intensidad();
                                            var__main_guardandodatosrd = "false";
                                            var__main_muterd = "false";
                                        }
                                    }
                                }
                            }
                            opselect = true;
                        } else if (selectValue == "2") {
                            // As in mode 1, an empty input buffer leaves all alert state
                            // unchanged.
                            if (__main_serial2.InBufferCount > 0) {
                                var__main_bufferrd = __main_serial2.InputArray();
                                // Shows the first byte in decimal, as in mode 1.
                                __main_rdmonitor.Text = ((byte[])(var__main_bufferrd))[0].ToString(cul);
                                __ctatemp_bufferindex = "0";
                                double loopEnd = ((System.Array)(var__main_bufferrd)).GetLength(0) - 1;
                                double loopCounter = double.Parse(__ctatemp_bufferindex, cul);
                                while (loopCounter <= loopEnd) {
                                    // The tests are nested, so 241..249 is checked only for bytes
                                    // above 169; bytes below 129 and in the gaps between ranges
                                    // are ignored.
                                    if (129 <= ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)]) {
                                        if (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] <= 137) {
                                            // Maximum over the buffer as in mode 1; example: a
                                            // byte of 131 gives 3.
                                            if ((var__main_intkusignalstrength == "" ? 0 : int.Parse(var__main_intkusignalstrength, cul)) < ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 128) {
                                                var__main_intkusignalstrength = (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 128).ToString(cul);
                                            }
                                        } else if (145 <= ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)]) {
                                            if (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] <= 153) {
                                                // K maximum; example: a byte of 150 gives 150 - 144
                                                // = 6.
                                                if ((var__main_intksignalstrength == "" ? 0 : int.Parse(var__main_intksignalstrength, cul)) < ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 144) {
                                                    var__main_intksignalstrength = (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 144).ToString(cul);
                                                }
                                            } else if (161 <= ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)]) {
                                                if (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] <= 169) {
                                                    if ((var__main_intkasignalstrength == "" ? 0 : int.Parse(var__main_intkasignalstrength, cul)) < ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 160) {
                                                        var__main_intkasignalstrength = (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 160).ToString(cul);
                                                    }
                                                    // Every byte in 161..169 sets the label to "Ka",
                                                    // even when it does not raise the strength; a later
                                                    // 241..249 byte in the same buffer sets "Ka SW", so
                                                    // the last such byte in the buffer decides the
                                                    // label.
                                                    __main_lblka.Text = "Ka";
                                                } else if (241 <= ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)]) {
                                                    if (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] <= 249) {
                                                        if (LCompareEqual(var__main_actrd_ka, "S")) {
                                                            // Example: 244 gives 244 - 240 = 4, which replaces a
                                                            // smaller Ka value from either Ka range.
                                                            if ((var__main_intkasignalstrength == "" ? 0 : int.Parse(var__main_intkasignalstrength, cul)) < ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 240) {
                                                                var__main_intkasignalstrength = (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 240).ToString(cul);
                                                            }
                                                            __main_lblka.Text = "Ka SW";
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Advances to the next byte, as in mode 1.
                                    loopCounter = loopCounter + 1; __ctatemp_bufferindex = loopCounter.ToString(cul);
                                }
                                // Reporting follows the Ka, K, Ku order of mode 1 but checks no
                                // enable flags, and the Ka branch calls __main_fpral.show() before
                                // anything else.
                                if ((var__main_intkasignalstrength == "" ? 0 : int.Parse(var__main_intkasignalstrength, cul)) > 0) {
                                    __main_fpral.show();
                                    if (LCompareEqual(var__main_luzfondo, "0")) {
                                        __main_hardware.MouseClick((int)(40 * (var__main_gblfactoralto == "" ? 0 : double.Parse(var__main_gblfactoralto, cul))), (int)(165 * (var__main_gblfactorancho == "" ? 0 : double.Parse(var__main_gblfactorancho, cul))));
                                    }
                                    __main_ajustar_intensidad(var__main_intkasignalstrength);
                                    __main_mostrar_intensidad("Ka", var__main_intkasignalstrength);
                                    // Start-of-alert block: marks the alert active, starts the
                                    // sound timer and plays Ka.wav once when unmuted.
                                    if (LCompareEqual(var__main_estoysonandord, "false")) {
                                        var__main_estoysonandord = "true";
                                        __main_timersonidos.Enabled = bool.Parse("true".ToLower(cul));
                                        if (LCompareEqual(var__main_muterd, "false")) {
                                            __main_sonidord.load(b4pdir + "\\Ka.wav");
                                            __main_sonidord.volume((uint)((var__main_sonidovolrd == "" ? 0 : double.Parse(var__main_sonidovolrd, cul))));
                                            __main_sonidord.pan((uint)((var__main_sonidopanrd == "" ? 0 : double.Parse(var__main_sonidopanrd, cul))));
                                            ctatemp_j = __main_speaker.playSound(__main_sonidord.Value()).ToString(cul);
                                            __main_canalrd.Value = __main_speaker.channel((int)(ctatemp_j == "" ? 0 : double.Parse(ctatemp_j, cul)));
                                        }
                                    }
                                    // Repeated play on every Ka tick while unmuted, so the
                                    // starting tick plays Ka.wav twice.
                                    if (LCompareEqual(var__main_muterd, "false")) {
                                        __main_sonidord.load(b4pdir + "\\Ka.wav");
                                        __main_sonidord.volume((uint)((var__main_sonidovolrd == "" ? 0 : double.Parse(var__main_sonidovolrd, cul))));
                                        __main_sonidord.pan((uint)((var__main_sonidopanrd == "" ? 0 : double.Parse(var__main_sonidopanrd, cul))));
                                        ctatemp_j = __main_speaker.playSound(__main_sonidord.Value()).ToString(cul);
                                        __main_canalrd.Value = __main_speaker.channel((int)(ctatemp_j == "" ? 0 : double.Parse(ctatemp_j, cul)));
                                    }
                                    // One Ka position save per alert, skipped while
                                    // var__main_actgps is not "false".
                                    if (LCompareEqual(var__main_guardandodatosrd, "false")) {
                                        if (LCompareEqual(var__main_actgps, "false")) {
                                            var__main_guardandodatosrd = "true";
                                            __main_guardarposrd("Banda Ka");
                                        }
                                    }
                                } else if ((var__main_intksignalstrength == "" ? 0 : int.Parse(var__main_intksignalstrength, cul)) > 0) {
                                    if (LCompareEqual(var__main_luzfondo, "0")) {
                                        __main_hardware.MouseClick((int)(40 * (var__main_gblfactoralto == "" ? 0 : double.Parse(var__main_gblfactoralto, cul))), (int)(165 * (var__main_gblfactorancho == "" ? 0 : double.Parse(var__main_gblfactorancho, cul))));
                                    }
                                    __main_ajustar_intensidad(var__main_intksignalstrength);
                                    __main_mostrar_intensidad("K", var__main_intksignalstrength);
                                    // Start-of-alert block for K; here, unlike mode 1, the save
                                    // below is outside it and runs on any K tick while the save
                                    // flag is "false".
                                    if (LCompareEqual(var__main_estoysonandord, "false")) {
                                        var__main_estoysonandord = "true";
                                        __main_timersonidos.Enabled = bool.Parse("true".ToLower(cul));
                                        if (LCompareEqual(var__main_muterd, "false")) {
                                            __main_sonidord.load(b4pdir + "\\K.wav");
                                            __main_sonidord.volume((uint)((var__main_sonidovolrd == "" ? 0 : double.Parse(var__main_sonidovolrd, cul))));
                                            __main_sonidord.pan((uint)((var__main_sonidopanrd == "" ? 0 : double.Parse(var__main_sonidopanrd, cul))));
                                            ctatemp_j = __main_speaker.playSound(__main_sonidord.Value()).ToString(cul);
                                            __main_canalrd.Value = __main_speaker.channel((int)(ctatemp_j == "" ? 0 : double.Parse(ctatemp_j, cul)));
                                        }
                                    }
                                    // Repeated K.wav play on each K tick while unmuted.
                                    if (LCompareEqual(var__main_muterd, "false")) {
                                        __main_sonidord.load(b4pdir + "\\K.wav");
                                        __main_sonidord.volume((uint)((var__main_sonidovolrd == "" ? 0 : double.Parse(var__main_sonidovolrd, cul))));
                                        __main_sonidord.pan((uint)((var__main_sonidopanrd == "" ? 0 : double.Parse(var__main_sonidopanrd, cul))));
                                        ctatemp_j = __main_speaker.playSound(__main_sonidord.Value()).ToString(cul);
                                        __main_canalrd.Value = __main_speaker.channel((int)(ctatemp_j == "" ? 0 : double.Parse(ctatemp_j, cul)));
                                    }
                                    if (LCompareEqual(var__main_guardandodatosrd, "false")) {
                                        if (LCompareEqual(var__main_actgps, "false")) {
                                            var__main_guardandodatosrd = "true";
                                            __main_guardarposrd("Banda K");
                                        }
                                    }
                                } else if ((var__main_intkusignalstrength == "" ? 0 : int.Parse(var__main_intkusignalstrength, cul)) > 0) {
                                    if (LCompareEqual(var__main_luzfondo, "0")) {
                                        __main_hardware.MouseClick((int)(40 * (var__main_gblfactoralto == "" ? 0 : double.Parse(var__main_gblfactoralto, cul))), (int)(165 * (var__main_gblfactorancho == "" ? 0 : double.Parse(var__main_gblfactorancho, cul))));
                                    }
                                    __main_ajustar_intensidad(var__main_intkusignalstrength);
                                    __main_mostrar_intensidad("Ku", var__main_intkusignalstrength);
                                    // Ku has no repeated play block in this mode either, so X.wav
                                    // starts only when the alert begins.
                                    if (LCompareEqual(var__main_estoysonandord, "false")) {
                                        var__main_estoysonandord = "true";
                                        __main_timersonidos.Enabled = bool.Parse("true".ToLower(cul));
                                        if (LCompareEqual(var__main_muterd, "false")) {
                                            __main_sonidord.load(b4pdir + "\\X.wav");
                                            __main_sonidord.volume((uint)((var__main_sonidovolrd == "" ? 0 : double.Parse(var__main_sonidovolrd, cul))));
                                            __main_sonidord.pan((uint)((var__main_sonidopanrd == "" ? 0 : double.Parse(var__main_sonidopanrd, cul))));
                                            ctatemp_j = __main_speaker.playSound(__main_sonidord.Value()).ToString(cul);
                                            __main_canalrd.Value = __main_speaker.channel((int)(ctatemp_j == "" ? 0 : double.Parse(ctatemp_j, cul)));
                                        }
                                    }
                                    if (LCompareEqual(var__main_guardandodatosrd, "false")) {
                                        if (LCompareEqual(var__main_actgps, "false")) {
                                            var__main_guardandodatosrd = "true";
                                            __main_guardarposrd("Banda X");
                                        }
                                    }
                                }
                                // Same end-of-alert reset as mode 1, applied after each received
                                // buffer with no detection.
                                if (LCompareEqual(var__main_intkusignalstrength, "0")) {
                                    if (LCompareEqual(var__main_intkasignalstrength, "0")) {
                                        if (LCompareEqual(var__main_intksignalstrength, "0")) {
                                            __main_timersonidos.Enabled = bool.Parse("false".ToLower(cul));
                                            var__main_estoysonandord = "false";
                                            __main_esconder_intensidad();
                                            var__main_guardandodatosrd = "false";
                                            var__main_muterd = "false";
                                        }
                                    }
                                }
                            }
                            opselect = true;
                        } else if (selectValue == "3") {
                            // In this mode an empty input buffer ends the alert; see the else
                            // branch below.
                            if (__main_serial2.InBufferCount > 0) {
                                var__main_bufferrd = __main_serial2.InputArray();
                                // The monitor is cleared and then gets each byte's decimal value
                                // appended with no separator, so the frame {0, 0, 32, 5} shows as
                                // "00325".
                                __main_rdmonitor.Text = "";
                                __ctatemp_bufferindex = "0";
                                double loopEnd = ((System.Array)(var__main_bufferrd)).GetLength(0) - 1;
                                double loopCounter = double.Parse(__ctatemp_bufferindex, cul);
                                while (loopCounter <= loopEnd) {
                                    __main_rdmonitor.Text = __main_rdmonitor.Text + ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)].ToString(cul);
                                    loopCounter = loopCounter + 1; __ctatemp_bufferindex = loopCounter.ToString(cul);
                                }
                                // The length check comes first so the reads of bytes 0 to 3 stay
                                // inside the array; frames shorter than 4 bytes, or with a
                                // non-zero byte 0 or 1, change nothing but the monitor.
                                if (((byte[])(var__main_bufferrd)).Length >= 4 && LCompareEqual(((byte[])(var__main_bufferrd))[0].ToString(cul), "0")) {
                                    if (LCompareEqual(((byte[])(var__main_bufferrd))[1].ToString(cul), "0")) {
                                        bool opselect2 = false;
                                        {
                                            // Byte 2 as decimal text picks the case: 32 means K,
                                            // and 16, 8, 4, 2 or 1 mean Ka; any other value leaves
                                            // the strengths at the "0" set at the start of the
                                            // tick.
                                            string selectValue2 = ((byte[])(var__main_bufferrd))[2].ToString(cul);
                                            while (true) {
                                                if (selectValue2 == "32") {
                                                    {
                                                        // The strength is byte 3 as it stands, with no range
                                                        // check and no maximum over earlier values; example:
                                                        // the frame {0, 0, 32, 7} sets K to "7".
                                                        var__main_intksignalstrength = ((byte[])(var__main_bufferrd))[3].ToString(cul);
                                                        // A zero strength reports nothing, and mode 3 has no
                                                        // all-zero reset, so an alert already started keeps
                                                        // its state until a tick finds the buffer empty.
                                                        if ((var__main_intksignalstrength == "" ? 0 : double.Parse(var__main_intksignalstrength, cul)) > 0) {
                                                            // Unlike mode 2, the K enable flag must be "S"
                                                            // before anything is shown or played.
                                                            if (LCompareEqual(var__main_actrd_k, "S")) {
                                                                if (LCompareEqual(var__main_luzfondo, "0")) {
                                                                    __main_hardware.MouseClick((int)(40 * (var__main_gblfactoralto == "" ? 0 : double.Parse(var__main_gblfactoralto, cul))), (int)(165 * (var__main_gblfactorancho == "" ? 0 : double.Parse(var__main_gblfactorancho, cul))));
                                                                }
                                                                __main_ajustar_intensidad(var__main_intksignalstrength);
                                                                __main_mostrar_intensidad("K", var__main_intksignalstrength);
                                                                if (LCompareEqual(var__main_estoysonandord, "false")) {
                                                                    var__main_estoysonandord = "true";
                                                                    __main_timersonidos.Enabled = bool.Parse("true".ToLower(cul));
                                                                    if (LCompareEqual(var__main_muterd, "false")) {
                                                                        __main_sonidord.load(b4pdir + "\\K.wav");
                                                                        __main_sonidord.volume((uint)((var__main_sonidovolrd == "" ? 0 : double.Parse(var__main_sonidovolrd, cul))));
                                                                        __main_sonidord.pan((uint)((var__main_sonidopanrd == "" ? 0 : double.Parse(var__main_sonidopanrd, cul))));
                                                                        ctatemp_j = __main_speaker.playSound(__main_sonidord.Value()).ToString(cul);
                                                                        __main_canalrd.Value = __main_speaker.channel((int)(ctatemp_j == "" ? 0 : double.Parse(ctatemp_j, cul)));
                                                                    }
                                                                }
                                                                if (LCompareEqual(var__main_muterd, "false")) {
                                                                    __main_sonidord.load(b4pdir + "\\K.wav");
                                                                    __main_sonidord.volume((uint)((var__main_sonidovolrd == "" ? 0 : double.Parse(var__main_sonidovolrd, cul))));
                                                                    __main_sonidord.pan((uint)((var__main_sonidopanrd == "" ? 0 : double.Parse(var__main_sonidopanrd, cul))));
                                                                    ctatemp_j = __main_speaker.playSound(__main_sonidord.Value()).ToString(cul);
                                                                    __main_canalrd.Value = __main_speaker.channel((int)(ctatemp_j == "" ? 0 : double.Parse(ctatemp_j, cul)));
                                                                }
                                                                // The K save here runs on any reporting tick while
                                                                // the save flag is "false", not only on the starting
                                                                // tick.
                                                                if (LCompareEqual(var__main_guardandodatosrd, "false")) {
                                                                    if (LCompareEqual(var__main_actgps, "false")) {
                                                                        var__main_guardandodatosrd = "true";
                                                                        __main_guardarposrd("Banda K");
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // Leaves the emulated Select Case once a case has
                                                        // run.
                                                        opselect2 = true;
                                                        break;
                                                    }
                                                } else if (selectValue2 == "16" || selectValue2 == "8" || selectValue2 == "4" || selectValue2 == "2" || selectValue2 == "1") {
                                                    {
                                                        // The Ka strength comes from byte 3 in the same way
                                                        // for all five Ka codes.
                                                        var__main_intkasignalstrength = ((byte[])(var__main_bufferrd))[3].ToString(cul);
                                                        bool opselect3 = false;
                                                        {
                                                            // The same byte 2 chooses the text of __main_lblka:
                                                            // 16 gives "Ka", 8 "Ka34.26", 4 "Ka34.36", 2
                                                            // "Ka34.70" and 1 "Ka35.55". The label is set even
                                                            // when the strength is 0 or Ka is disabled.
                                                            string selectValue3 = ((byte[])(var__main_bufferrd))[2].ToString(cul);
                                                            while (true) {
                                                                if (selectValue3 == "16") {
                                                                    __main_lblka.Text = "Ka";
                                                                    opselect3 = true;
                                                                    break;
                                                                } else if (selectValue3 == "8") {
                                                                    __main_lblka.Text = "Ka34.26";
                                                                    opselect3 = true;
                                                                    break;
                                                                } else if (selectValue3 == "4") {
                                                                    __main_lblka.Text = "Ka34.36";
                                                                    opselect3 = true;
                                                                    break;
                                                                } else if (selectValue3 == "2") {
                                                                    __main_lblka.Text = "Ka34.70";
                                                                    opselect3 = true;
                                                                    break;
                                                                } else if (selectValue3 == "1") {
                                                                    __main_lblka.Text = "Ka35.55";
                                                                    opselect3 = true;
                                                                    break;
                                                                }
                                                                if (opselect3 || !(selectValue3 == "")) {
                                                                    break;
                                                                }
                                                                selectValue3 = "0";
                                                            }
                                                        }
                                                        // With a non-zero strength and Ka enabled, reports
                                                        // Ka the same way the K case reports K, with Ka.wav
                                                        // and a "Banda Ka" save.
                                                        if ((var__main_intkasignalstrength == "" ? 0 : double.Parse(var__main_intkasignalstrength, cul)) > 0) {
                                                            if (LCompareEqual(var__main_actrd_ka, "S")) {
                                                                if (LCompareEqual(var__main_luzfondo, "0")) {
                                                                    __main_hardware.MouseClick((int)(40 * (var__main_gblfactoralto == "" ? 0 : double.Parse(var__main_gblfactoralto, cul))), (int)(165 * (var__main_gblfactorancho == "" ? 0 : double.Parse(var__main_gblfactorancho, cul))));
                                                                }
                                                                __main_ajustar_intensidad(var__main_intkasignalstrength);
                                                                __main_mostrar_intensidad("Ka", var__main_intkasignalstrength);
                                                                if (LCompareEqual(var__main_estoysonandord, "false")) {
                                                                    var__main_estoysonandord = "true";
                                                                    __main_timersonidos.Enabled = bool.Parse("true".ToLower(cul));
                                                                    if (LCompareEqual(var__main_muterd, "false")) {
                                                                        __main_sonidord.load(b4pdir + "\\Ka.wav");
                                                                        __main_sonidord.volume((uint)((var__main_sonidovolrd == "" ? 0 : double.Parse(var__main_sonidovolrd, cul))));
                                                                        __main_sonidord.pan((uint)((var__main_sonidopanrd == "" ? 0 : double.Parse(var__main_sonidopanrd, cul))));
                                                                        ctatemp_j = __main_speaker.playSound(__main_sonidord.Value()).ToString(cul);
                                                                        __main_canalrd.Value = __main_speaker.channel((int)(ctatemp_j == "" ? 0 : double.Parse(ctatemp_j, cul)));
                                                                    }
                                                                }
                                                                if (LCompareEqual(var__main_muterd, "false")) {
                                                                    __main_sonidord.load(b4pdir + "\\Ka.wav");
                                                                    __main_sonidord.volume((uint)((var__main_sonidovolrd == "" ? 0 : double.Parse(var__main_sonidovolrd, cul))));
                                                                    __main_sonidord.pan((uint)((var__main_sonidopanrd == "" ? 0 : double.Parse(var__main_sonidopanrd, cul))));
                                                                    ctatemp_j = __main_speaker.playSound(__main_sonidord.Value()).ToString(cul);
                                                                    __main_canalrd.Value = __main_speaker.channel((int)(ctatemp_j == "" ? 0 : double.Parse(ctatemp_j, cul)));
                                                                }
                                                                if (LCompareEqual(var__main_guardandodatosrd, "false")) {
                                                                    if (LCompareEqual(var__main_actgps, "false")) {
                                                                        var__main_guardandodatosrd = "true";
                                                                        __main_guardarposrd("Banda Ka");
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // Ends the outer case after the Ka handling.
                                                        opselect2 = true;
                                                        break;
                                                    }
                                                }
                                                // A byte value never converts to an empty string, so
                                                // this exits after one pass whether or not a case
                                                // matched.
                                                if (opselect2 || !(selectValue2 == "")) {
                                                    break;
                                                }
                                                selectValue2 = "0";
                                            }
                                        }
                                    }
                                }
                            } else {
                                // No bytes waiting in mode 3 ends the alert: sound timer off,
                                // display hidden, save and mute flags cleared.
                                __main_timersonidos.Enabled = bool.Parse("false".ToLower(cul));
                                var__main_estoysonandord = "false";
                                __main_esconder_intensidad();
                                var__main_guardandodatosrd = "false";
                                var__main_muterd = "false";
                            }
                            // Marks mode 3 handled for the outer select.
                            opselect = true;
                        } else if (selectValue == "4") {
                            opselect = true;
                        }
                        if (opselect || !(selectValue == "")) break;
                        selectValue = "0";
                    }
                }
                // Calls InputArray once more after decoding and stores the result in
                // var__main_bufferrd; nothing in this method reads that value before the next tick
                // reads the port again.
                var__main_bufferrd = __main_serial2.InputArray();
                // Restarts polling; reached only when the tick finished without an exception.
                __main_timerrd.Enabled = bool.Parse("true".ToLower(cul));
            }
            catch (System.Exception ErrorVar2) {
                // errorLabel is still 0 for errors before the serial work and for errors inside
                // the reset branch of a re-entered call, so those are only reported through
                // ShowError and cannot recurse again.
                if (errorLabel > 0) {
                    lastError = ErrorVar2;
                    err__main_timerrd_tick = errorLabel;
                    // The order here must match the restore at the top: index 0 is ctatemp_j and
                    // index 1 is the buffer index.
                    localVars = new string[]{ctatemp_j, __ctatemp_bufferindex};
                    // Re-enters with err__main_timerrd_tick set to 1, which runs the reset branch
                    // at the top and returns its empty result.
                    return __main_timerrd_tick();
                } else ShowError(ErrorVar2, "__main_timerrd_tick");
            }
            return result;
        }
    }
}
