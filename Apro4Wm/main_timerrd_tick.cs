namespace Telnorel {
    public partial class b4p {
        private string __main_timerrd_tick() {
            string result = "";
            string __ctatemp_bufferindex = "";
            string ctatemp_j = "";
            int stackpointer = 0;
            try {
                if (err__main_timerrd_tick > 0) {
                    __ctatemp_bufferindex = localVars[1];
                    ctatemp_j = localVars[0];
                    if (err__main_timerrd_tick == 1) {
                        err__main_timerrd_tick = 0;
                        __main_timerrd.Enabled = bool.Parse("false".ToLower(cul));
                        __main_serial2.PortOpen = bool.Parse("false".ToLower(cul));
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
                        var__main_muterd = "false";
                        var__main_antenaencendida = "false";
                        __main_activar_menu_rd();
                        __main_imgbtnreset.Text = "";
                        if (htControls["__main_fmod1"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_fmod1"]);
                        __main_fmod1 = new FMOD.FMOD();
                        htControls["__main_fmod1"] = __main_fmod1;
                        CEnhancedObject.htShemotAzamim[__main_fmod1] = "__main_fmod1";
                        __main_fmod1.Play(b4pdir + "\\woconn.mp3");
                        return result;
                    }
                }
                if (LCompareEqual(var__main_antenaencendida, "false") || __main_serial2.PortOpen.ToString(cul).ToLower(cul) == "false") {
                    return result;
                }
                stackpointer = 1;
                var__main_intkusignalstrength = "0";
                var__main_intksignalstrength = "0";
                var__main_intkasignalstrength = "0";
                var__main_intxsignalstrength = "0";
                System.Windows.Forms.Application.DoEvents();
                __main_timerrd.Enabled = bool.Parse("false".ToLower(cul));
                bool opselect = false;
                {
                    string Swith1 = var__main_tipord;
                    while (true) {
                        if (Swith1 == "1") {
                            if (__main_serial2.InBufferCount > 0) {
                                var__main_bufferrd = __main_serial2.InputArray();
                                __main_rdmonitor.Text = ((byte[])(var__main_bufferrd))[0].ToString(cul);
                                __ctatemp_bufferindex = "0";
                                double __ctatemp_j = ((System.Array)(var__main_bufferrd)).GetLength(0) - 1;
                                double ctatemp_i = double.Parse(__ctatemp_bufferindex, cul);
                                while (ctatemp_i <= __ctatemp_j) {
                                    if (145 <= ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)]) {
                                        if (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] <= 153) {
                                            if (LCompareEqual(var__main_actrd_ku, "S")) {
                                                if (((var__main_intkusignalstrength == "" ? 0 : int.Parse(var__main_intkusignalstrength, cul)) < ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 144)) {
                                                    var__main_intkusignalstrength = (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 144).ToString(cul);
                                                }
                                            }
                                        } else if (161 <= ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)]) {
                                            if (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] <= 169) {
                                                if (LCompareEqual(var__main_actrd_k, "S")) {
                                                    if (((var__main_intksignalstrength == "" ? 0 : int.Parse(var__main_intksignalstrength, cul)) < ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 160)) {
                                                        var__main_intksignalstrength = (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 160).ToString(cul);
                                                    }
                                                }
                                            } else if (177 <= ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)]) {
                                                if (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] <= 185) {
                                                    if (LCompareEqual(var__main_actrd_ka, "S")) {
                                                        if (((var__main_intkasignalstrength == "" ? 0 : int.Parse(var__main_intkasignalstrength, cul)) < ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 176)) {
                                                            var__main_intkasignalstrength = (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 176).ToString(cul);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    ctatemp_i = ctatemp_i + 1; __ctatemp_bufferindex = ctatemp_i.ToString(cul);
                                }
                                if ((var__main_intkasignalstrength == "" ? 0 : int.Parse(var__main_intkasignalstrength, cul)) > 0) {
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
                                } else if ((var__main_intksignalstrength == "" ? 0 : int.Parse(var__main_intksignalstrength, cul)) > 0) {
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
                                            if (LCompareEqual(var__main_guardandodatosrd, "false")) {
                                                if (LCompareEqual(var__main_actgps, "false")) {
                                                    var__main_guardandodatosrd = "true";
                                                    __main_guardarposrd("Banda K");
                                                }
                                            }
                                        }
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
                                                __main_guardarposrd("Banda Ku");
                                            }
                                        }
                                    }
                                }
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
                        } else if (Swith1 == "2") {
                            if (__main_serial2.InBufferCount > 0) {
                                var__main_bufferrd = __main_serial2.InputArray();
                                __main_rdmonitor.Text = ((byte[])(var__main_bufferrd))[0].ToString(cul);
                                __ctatemp_bufferindex = "0";
                                double ctatemp_j2 = ((System.Array)(var__main_bufferrd)).GetLength(0) - 1;
                                double ctatemp_i2 = double.Parse(__ctatemp_bufferindex, cul);
                                while (ctatemp_i2 <= ctatemp_j2) {
                                    if (129 <= ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)]) {
                                        if (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] <= 137) {
                                            if ((var__main_intkusignalstrength == "" ? 0 : int.Parse(var__main_intkusignalstrength, cul)) < ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 128) {
                                                var__main_intkusignalstrength = (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 128).ToString(cul);
                                            }
                                        } else if (145 <= ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)]) {
                                            if (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] <= 153) {
                                                if ((var__main_intksignalstrength == "" ? 0 : int.Parse(var__main_intksignalstrength, cul)) < ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 144) {
                                                    var__main_intksignalstrength = (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 144).ToString(cul);
                                                }
                                            } else if (161 <= ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)]) {
                                                if (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] <= 169) {
                                                    if ((var__main_intkasignalstrength == "" ? 0 : int.Parse(var__main_intkasignalstrength, cul)) < ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 160) {
                                                        var__main_intkasignalstrength = (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] - 160).ToString(cul);
                                                    }
                                                    __main_lblka.Text = "Ka";
                                                } else if (241 <= ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)]) {
                                                    if (((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)] <= 249) {
                                                        if (LCompareEqual(var__main_actrd_ka, "S")) {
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
                                    ctatemp_i2 = ctatemp_i2 + 1; __ctatemp_bufferindex = ctatemp_i2.ToString(cul);
                                }
                                if ((var__main_intkasignalstrength == "" ? 0 : int.Parse(var__main_intkasignalstrength, cul)) > 0) {
                                    __main_fpral.show();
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
                                } else if ((var__main_intksignalstrength == "" ? 0 : int.Parse(var__main_intksignalstrength, cul)) > 0) {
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
                        } else if (Swith1 == "3") {
                            if (__main_serial2.InBufferCount > 0) {
                                var__main_bufferrd = __main_serial2.InputArray();
                                __main_rdmonitor.Text = "";
                                __ctatemp_bufferindex = "0";
                                double ctatemp_j3 = ((System.Array)(var__main_bufferrd)).GetLength(0) - 1;
                                double ctatemp_i3 = double.Parse(__ctatemp_bufferindex, cul);
                                while (ctatemp_i3 <= ctatemp_j3) {
                                    __main_rdmonitor.Text = __main_rdmonitor.Text + ((byte[])(var__main_bufferrd))[__ctatemp_bufferindex == "" ? 0 : int.Parse(__ctatemp_bufferindex, cul)].ToString(cul);
                                    ctatemp_i3 = ctatemp_i3 + 1; __ctatemp_bufferindex = ctatemp_i3.ToString(cul);
                                }
                                if (((byte[])(var__main_bufferrd)).Length >= 4 && LCompareEqual(((byte[])(var__main_bufferrd))[0].ToString(cul), "0")) {
                                    if (LCompareEqual(((byte[])(var__main_bufferrd))[1].ToString(cul), "0")) {
                                        bool opselect2 = false;
                                        {
                                            string Swith2 = ((byte[])(var__main_bufferrd))[2].ToString(cul);
                                            while (true) {
                                                if (Swith2 == "32") {
                                                    {
                                                        var__main_intksignalstrength = ((byte[])(var__main_bufferrd))[3].ToString(cul);
                                                        if ((var__main_intksignalstrength == "" ? 0 : double.Parse(var__main_intksignalstrength, cul)) > 0) {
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
                                                                if (LCompareEqual(var__main_guardandodatosrd, "false")) {
                                                                    if (LCompareEqual(var__main_actgps, "false")) {
                                                                        var__main_guardandodatosrd = "true";
                                                                        __main_guardarposrd("Banda K");
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        opselect2 = true;
                                                        break;
                                                    }
                                                } else if (Swith2 == "16" || Swith2 == "8" || Swith2 == "4" || Swith2 == "2" || Swith2 == "1") {
                                                    {
                                                        var__main_intkasignalstrength = ((byte[])(var__main_bufferrd))[3].ToString(cul);
                                                        bool opselect3 = false;
                                                        {
                                                            string Swith3 = ((byte[])(var__main_bufferrd))[2].ToString(cul);
                                                            while (true) {
                                                                if (Swith3 == "16") {
                                                                    __main_lblka.Text = "Ka";
                                                                    opselect3 = true;
                                                                    break;
                                                                } else if (Swith3 == "8") {
                                                                    __main_lblka.Text = "Ka34.26";
                                                                    opselect3 = true;
                                                                    break;
                                                                } else if (Swith3 == "4") {
                                                                    __main_lblka.Text = "Ka34.36";
                                                                    opselect3 = true;
                                                                    break;
                                                                } else if (Swith3 == "2") {
                                                                    __main_lblka.Text = "Ka34.70";
                                                                    opselect3 = true;
                                                                    break;
                                                                } else if (Swith3 == "1") {
                                                                    __main_lblka.Text = "Ka35.55";
                                                                    opselect3 = true;
                                                                    break;
                                                                }
                                                                if (opselect3 || !(Swith3 == "")) {
                                                                    break;
                                                                }
                                                                Swith3 = "0";
                                                            }
                                                        }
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
                                                        opselect2 = true;
                                                        break;
                                                    }
                                                }
                                                if (opselect2 || !(Swith2 == "")) {
                                                    break;
                                                }
                                                Swith2 = "0";
                                            }
                                        }
                                    }
                                }
                            } else {
                                __main_timersonidos.Enabled = bool.Parse("false".ToLower(cul));
                                var__main_estoysonandord = "false";
                                __main_esconder_intensidad();
                                var__main_guardandodatosrd = "false";
                                var__main_muterd = "false";
                            }
                            opselect = true;
                        } else if (Swith1 == "4") {
                            opselect = true;
                        }
                        if (opselect || !(Swith1 == "")) break;
                        Swith1 = "0";
                    }
                }
                var__main_bufferrd = __main_serial2.InputArray();
                __main_timerrd.Enabled = bool.Parse("true".ToLower(cul));
            }
            catch (System.Exception ErrorVar2) {
                if (stackpointer > 0) {
                    lastError = ErrorVar2;
                    err__main_timerrd_tick = stackpointer;
                    localVars = new string[]{ctatemp_j, __ctatemp_bufferindex};
                    return __main_timerrd_tick();
                } else ShowError(ErrorVar2, "__main_timerrd_tick");
            }
            return result;
        }
    }
}
