/*
 * A partial class's methods for a mobile GPS application. They relabel the interface in Dutch or
 * French, build a zero-padded day.month.year string from three text fields and show the result and
 * an image derived from it, and play a test sound with the current volume and pan sliders. They
 * also create a settings key with default sound, day/night and update values, mirror angles, and
 * fetch localized message strings by language code and index. Most methods report exceptions to
 * ShowError under their own name and return an empty string. The two retrying methods share the
 * localVars, lastError and per-method err__ fields to re-enter themselves after a failure.
 */
using System;
using System.Windows.Forms;

namespace Telnorel {
    public partial class b4p
    {
        /// <summary>
        /// Assigns Dutch captions to every menu item, label, button, check box and form listed, one
        /// after another; it returns "" whether or not it succeeds.
        /// </summary>
        private string __main_cambiarnl() {
    try {
        __main_mnuopciones.Text = "Opties";
        __main_mnuusuario.Text = "Punten gebruiker";
        __main_mnuactualizarftp.Text = "Download nieuwe kaart";
        __main_mnudesonline.Text = "Downloaden en online advertenties";
        __main_mnulimitador.Text = "Snelheidsbegrenzer";
        __main_mnunmea.Text = "NMEA Monitor";
        __main_mnuenviarsos.Text = "Stuur SOS";
        __main_mnucomprobarver.Text = "Controleren op updates";
        __main_mnudonde.Text = "Waar ben ik?";
        __main_mnuconfig.Text = "Config";
        __main_mnurd.Text = "Antenne";
        __main_mnuavisador.Text = "GPS Afstanden mededelingen";
        __main_mnugps.Text = "GPS";
        __main_mnuinicio.Text = "Voorletters";
        __main_mnuonline.Text = "Mededelingen On-Line";
        __main_mnusos.Text = "Stuur Help";
        __main_mnulng.Text = "Taal";
        __main_es.Text = "Spaans";
        __main_cat.Text = "Catalaans";
        __main_uk.Text = "Engels";
        __main_fr.Text = "Frans";
        __main_nl.Text = "Nederlands";
        __main_mnusonido.Text = "Geluidsniveau";
        __main_registrar.Text = "Activeer toepassing";
        __main_mnuresetwin.Text = "Start Windows opnieuw op";
        __main_mnuinfo.Text = "Over";
        __main_mnu.Text = "Verlaten";
        __main_mnudu.Text = "Wissen";
        __main_mnudu1.Text = "Stuur positie";
        __main_mnudu99.Text = "Opties";
        __main_mnudu2.Text = "Google Maps";
        __main_mnudu3.Text = "Import";
        __main_mnudu4.Text = "Export";
        // These two buttons get an empty caption, so in this language they show no text.
        __main_btnmemorizar.Text = "";
        __main_btninformar.Text = "";
        __main_lblavisogpsdistancia.Text = "Afstand";
        __main_imgbtnavisogps.Text = "Houden";
        __main_btnavisosgpscambiar.Text = "Veranderen";
        __main_fgps.Text = "Configureer GPS";
        __main_lblpuerto.Text = "Poort";
        __main_lblbaudios.Text = "Baud";
        __main_lblparidad.Text = "Pariteit";
        __main_lblbits.Text = "Bits";
        __main_lblstopbits.Text = "Stopbits";
        __main_label38.Text = "L";
        __main_label39.Text = "B";
        __main_lblgpsanguloseleccion300.Text = "Oploophoek detectie in rechte";
        __main_lblgpsanguloseleccion800.Text = "Hoek van de detectie-curve";
        __main_chkboxgpsconfig.Text = "Afstand snelheidswaarschuwing functie";
        __main_imggpsconfig.Text = "Houden";
        __main_lbllimitadorvel.Text = "Het beperken van de snelheid:";
        __main_lbllimitadorvelporcentaje.Text = "Instellen van de grenswaarde";
        __main_lbllimitadorficheroaviso.Text = "Geluidsbestand";
        __main_imgbuttonlimitador.Text = "Houden";
        __main_reglabel5.Text = "Inschakelen registreren";
        __main_reglabel6.Text = "Software Version";
        __main_label4.Text = "Te activeren APRO4WM moeten een licentie bestand genaamd 'licencia.lic' in de applicatie map. Is niet van toepassing indien u een.";
        __main_regbutton1.Text = "Activeren";
        __main_finicio.Text = "Initial Setup";
        __main_lblconfigtipovel.Text = "Snelheid:";
        __main_lblhuso.Text = "Tijdzone";
        __main_checkconfigavisohora.Text = "Waarschuw nummerkeuze";
        __main_lblficheroavisohora.Text = "Wav audio file";
        __main_imageconfigguardar.Text = "Houden";
        __main_checkconfigluceson.Text = "Achtergrondverlichting altijd aan";
        __main_checkconfigsegundoplano.Text = "Activar avisos On-Line via SMS";
        __main_lblmodo.Text = "Modo Dia/Noche";
        __main_radiobtn1.Text = "Dia";
        __main_radiobtn2.Text = "Noche";
        __main_radiobtn3.Text = "Auto";
        __main_checkconfigupdates.Text = "Zoeken naar nieuwe updates";
        __main_fconfigrda.Text = "Beltronics 966/660";
        __main_label76.Text = "Poort";
        __main_chkconfigrdaku.Text = "Band Ku (13)";
        __main_chkconfigrdak.Text = "Band K (24)";
        __main_chkconfigrdaka.Text = "Band Ka (34)";
        __main_configrdalbl1.Text = "Snelheid off-antenne";
        __main_chkconfigrdalog.Text = "Toevoegen alert";
        __main_imgconfigrdaguardar.Text = "Houden";
        __main_chkconfigrdainird.Text = "Activeer antenne aan het begin";
        __main_chkconfigrdasingps.Text = "Draai de antenne als er geen GPS-satellieten";
        __main_fconfigrdb.Text = "Beltronics 975R";
        __main_labelb76.Text = "Poort";
        __main_chkconfigrdbcx.Text = "Band X";
        __main_chkconfigrdbk.Text = "Band K";
        __main_chkconfigrdbka.Text = "Band Super Wide Ka";
        __main_chkconfigrdblog.Text = "Toevoegen alert";
        __main_configrdblbl1.Text = "Snelheid off-antenne";
        __main_imgconfigrdbguardar.Text = "Houden";
        __main_chkconfigrdbinird.Text = "Activeer antenne aan het begin";
        __main_chkconfigrdbsingps.Text = "Draai de antenne als er geen GPS-satellieten";
        __main_fconfigrdc.Text = "Merlin V2/ S";
        __main_labelc76.Text = "Poort";
        __main_chkconfigrdck.Text = "Band K";
        __main_chkconfigrdcka.Text = "Band Ka";
        __main_chkconfigrdclog.Text = "Toevoegen alert";
        __main_configrdclbl1.Text = "Snelheid off-antenne";
        __main_imgconfigrdcguardar.Text = "Houden";
        __main_chkconfigrdcinird.Text = "Activeer antenne aan het begin";
        __main_chkconfigrdcsingps.Text = "Draai de antenne als er geen GPS-satellieten";
        __main_fnmea.Text = "NMEA Monitor";
        __main_btnnmealimpiar.Text = "Helder";
        __main_btnnmea.Text = "Sluiten";
        __main_fftpdowload.Text = "Download kaart";
        __main_lblftp.Text = "Om de database te updaten, moet u deze activeren uw Wi-Fi, GPRS, GSM-toestel.";
        __main_lblftp1.Text = "Als u niet beschikt over de aansluitingen op een afslag eerder.";
        __main_lblftpver.Text = "Huidige versie:";
        __main_lblftpverapp.Text = "Huidige versie:";
        __main_ftccgps.Text = "Beheerste stretch";
        __main_label2.Text = "Sne.";
        __main_label3.Text = "S. Gem.";
        __main_lbltccgpstitulo.Text = "TRAMO CONTROLADO";
        __main_label71.Text = "S. Gemiddelde";
        __main_label72.Text = "Klik hier om te annuleren signaal";
        __veralarmas_fveralarmas.Text = "  Alarmen antenne ";
        __veralarmas_veralarmasbtncerrar.Text = "Sluiten";
        __veralarmas_veralarmasbtnlimpiar.Text = "Helder";
        __sos_fconfigsos.Text = "SOS-bericht";
        __sos_label1.Text = "Tel.";
        __sos_imagebutton1.Text = "Houden";
        __main_fonlineconfiglbl1.Text = "Check voor nieuwe waarschuwingen in";
        __main_fonlineconfiglbl2.Text = "Download de laatste waarschuwingen gegenereerd tijdens";
        __main_fonlineconfiglbl3.Text = "Duidelijke waarschuwingen geleden";
        __main_fonlineconfigchk2.Text = "Schoon aankondigingen on-line aan het begin?";
        __main_fonlineconfigbtn.Text = "Houden";
        __main_fvolumen.Text = "Geluidsniveau";
        __main_lbldulatitud.Text = "Lat.";
        __main_lbldulong.Text = "Lon.";
        __main_lbldurumbo.Text = "Directie";
        __main_lbldupk.Text = "Km.";
        __main_lblducarretera.Text = "weg";
        __main_lbldufecha.Text = "Geboekt";
        __main_lblducomentario.Text = "Notes";
        __main_lbldulim.Text = "Neperken";
        return "";}
    catch (Exception ex) {
		// An exception at any assignment skips every later one, so controls after the failing line
		// keep their previous captions.
		ShowError(ex, "__main_cambiarnl");}
    return "";
}
/// <summary>
/// Builds a zero-padded date string from the year, month and day text boxes and passes it with the
/// raw parts to __funcionesgps_gregtoheb. The numeric result is shown in __funcionesgps_moonphase
/// and also selects the bitmap for __funcionesgps_mimg. It returns "1" on success and also when it
/// re-enters itself after a failure past errorLabel 1.
/// </summary>
private string __funcionesgps_phase() {
    string var__funcionesgps_diahebreo = "", var__funcionesgps_mesheb = "", var__funcionesgps_anyoheb = "", var__funcionesgps_diagreg = "", var__funcionesgps_mesgreg = "", var__funcionesgps_anyogreg = "", var__funcionesgps_grerut = "", var__funcionesgps_heb = "";
    // Stays 0 until the method is past the restore block, so an exception there goes to ShowError
    // instead of into the retry path.
    int errorLabel = 0;
    
    try {
		// A positive err__funcionesgps_phase means the catch block below saved this call's locals
		// into localVars and called the method again, so they are restored in declaration order.
		if (err__funcionesgps_phase > 0) {
			var__funcionesgps_diahebreo = localVars[0];
			var__funcionesgps_mesheb = localVars[1];
			var__funcionesgps_anyoheb = localVars[2];
			var__funcionesgps_diagreg = localVars[3];
			var__funcionesgps_mesgreg = localVars[4];
			var__funcionesgps_anyogreg = localVars[5];
			var__funcionesgps_grerut = localVars[6];
			var__funcionesgps_heb = localVars[7];
			// Label 1 covers the whole computation, so re-entry does not redo the work: it clears
			// the flag and reports "1".
			if (err__funcionesgps_phase == 1) {
				err__funcionesgps_phase = 0;
				return "1";
			}
		}
		// From here on any exception is stored in lastError and handled by a single re-entry
		// instead of ShowError.
		errorLabel = 1;
        var__funcionesgps_anyogreg = __funcionesgps_year.Text;
        var__funcionesgps_mesgreg = __funcionesgps_month.Text;
        var__funcionesgps_diagreg = __funcionesgps_day.Text;
        // Each part is parsed with cul, truncated to int and padded by the "d2" or "d4" format;
        // empty text counts as 0. Example: day "5", month "3", year "2010" give "05.03.2010"; day
        // "12.7" becomes "12".
        var__funcionesgps_grerut = "" + ((int)(var__funcionesgps_diagreg == "" ? 0 : double.Parse(var__funcionesgps_diagreg, cul))).ToString("d2".ToLower(cul), cul) + "." + ((int)(var__funcionesgps_mesgreg == "" ? 0 : double.Parse(var__funcionesgps_mesgreg, cul))).ToString("D2".ToLower(cul), cul) + "." + ((int)(var__funcionesgps_anyogreg == "" ? 0 : double.Parse(var__funcionesgps_anyogreg, cul))).ToString("D4".ToLower(cul), cul) + "";
        // The two-digit formatted string and the three unformatted texts are passed together, so
        // the callee receives the same date in both forms.
        var__funcionesgps_heb = __funcionesgps_gregtoheb(var__funcionesgps_grerut, var__funcionesgps_anyogreg, var__funcionesgps_mesgreg, var__funcionesgps_diagreg);
        __funcionesgps_moonphase.Text = var__funcionesgps_heb;
        // The result is parsed, and 1 is subtracted to pick the list entry, so a result of "1"
        // picks entry 0 and "8" picks entry 7.
        __funcionesgps_mimg.MyBitmap = Other.GetBitmapFromString(__funcionesgps_moonlist[(int)((var__funcionesgps_heb == "" ? 0 : double.Parse(var__funcionesgps_heb, cul)) - 1)]);
        return "1";
    }
    catch (Exception ex) {
		// Only failures after errorLabel is set are retried; the locals are saved in the same
		// order the restore block reads them.
		if (errorLabel > 0) {
			lastError = ex;
			err__funcionesgps_phase = errorLabel;
			localVars = new string[]{var__funcionesgps_diahebreo,var__funcionesgps_mesheb,var__funcionesgps_anyoheb,var__funcionesgps_diagreg,var__funcionesgps_mesgreg,var__funcionesgps_anyogreg,var__funcionesgps_grerut,var__funcionesgps_heb};
			// The recursive call returns through the err == 1 branch, so the exception is not
			// shown and the caller receives "1".
			return __funcionesgps_phase();
		}
		ShowError(ex, "__funcionesgps_phase");
	return "";     }
}

/// <summary>
/// Plays Ka.wav from b4pdir through __main_speaker using the current radar volume and pan slider
/// values, so the user can hear the settings before saving them.
/// </summary>
string __main_imagebutton5_click()
{
    try {
        // Closing first lets open run again on every click, with the same fixed arguments each
        // time.
        __main_speaker.close();
        __main_speaker.open((44100), (16), bool.Parse("true".ToLower(cul)), 0, (16));
        __main_sonidord.load(b4pdir + "\\Ka.wav");
        // The slider values are cast straight to uint, so they go to volume and pan without any
        // scaling.
        __main_sonidord.volume((uint) (__main_trackvolrd.Value));
        __main_sonidord.pan((uint) (__main_trackpanrd.Value));
        string var__main_result = __main_speaker.playSound(__main_sonidord.Value()).ToString(cul);
        // playSound's result is turned into a string, parsed back to an integer, and passed to
        // channel; the returned channel is kept in __main_canalrd.
        __main_canalrd.Value = __main_speaker.channel((int)(var__main_result == "" ? 0 : double.Parse(var__main_result, cul)));
        return "";}
    catch (Exception ex) {
		ShowError(ex, "__main_imagebutton5_click");}
    return "";
}
/// <summary>
/// Delegates to __main_btninformar_click, so the menu entry and that button run the same code;
/// anything thrown out of it is reported under this method's name.
/// </summary>
string __main_mnuenviarsos_click()
{
    try {
        __main_btninformar_click();
        return "";}
    catch (Exception ex) {
		ShowError(ex, "__main_mnuenviarsos_click");}
    return "";
}
/// <summary>
/// Creates the settings object and registers it in htControls and CEnhancedObject.htShemotAzamim.
/// It ensures the Software\APRO4WM subkey exists and then reads each stored sound, day/night and
/// update value, writing a default wherever one reads as empty.
/// </summary>
string __main_inicializar_registro()
{
    dynamic _ex;
int label = 0;
    try {
		// Runs only on re-entry after an exception past label 1; it repeats the subkey creation on
		// the existing __main_reg1 and returns without re-reading any values.
		if (err__main_inicializar_registro == 1) {
			err__main_inicializar_registro = 0;
			__main_reg1.CreateSubKey("Software", "APRO4WM");
			return "";
		}
        // The old instance's entry is removed from the object-to-name table before a new one
        // replaces it, so the table does not keep a name for the discarded object.
        if(htControls["__main_reg1"] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls["__main_reg1"]); }
        __main_reg1 = new Registry.Registry();
        htControls["__main_reg1"] = __main_reg1;
        CEnhancedObject.htShemotAzamim[__main_reg1] = "__main_reg1";
        __main_reg1.RootKey(2147483649);
        __main_reg1.CreateSubKey("Software", "APRO4WM");
        // Each setting follows one rule: an empty read writes a DWORD default, 64 for the volume
        // keys and 128 for the pan keys. Otherwise the stored text is copied into the matching
        // var__main_ field. On the default path the sound fields keep whatever value they already
        // had.
        if (Other.GetStringFromObject((__main_reg1.GetValue(var__main_regkey,"SonidoVolVoz"))) == "")
         {__main_reg1.SetDWordValue(var__main_regkey,"SonidoVolVoz",64);}
        else
         {var__main_sonidovolvoz = Other.GetStringFromObject((__main_reg1.GetValue(var__main_regkey,"SonidoVolVoz")));}
        if (Other.GetStringFromObject((__main_reg1.GetValue(var__main_regkey,"SonidoPanVoz"))) == "")
         {__main_reg1.SetDWordValue(var__main_regkey,"SonidoPanVoz",128);}
        else
         {var__main_sonidopanvoz = Other.GetStringFromObject((__main_reg1.GetValue(var__main_regkey,"SonidoPanVoz")));}
        if (Other.GetStringFromObject((__main_reg1.GetValue(var__main_regkey,"SonidoVolRD"))) == "")
         {__main_reg1.SetDWordValue(var__main_regkey,"SonidoVolRD",64);}
        else
         {var__main_sonidovolrd = Other.GetStringFromObject((__main_reg1.GetValue(var__main_regkey,"SonidoVolRD")));}
        if (Other.GetStringFromObject((__main_reg1.GetValue(var__main_regkey,"SonidoPanRD"))) == "")
         {__main_reg1.SetDWordValue(var__main_regkey,"SonidoPanRD",128);}
        else
         {var__main_sonidopanrd = Other.GetStringFromObject((__main_reg1.GetValue(var__main_regkey,"SonidoPanRD")));}
        if (Other.GetStringFromObject((__main_reg1.GetValue(var__main_regkey,"SonidoVolEx"))) == "")
         {__main_reg1.SetDWordValue(var__main_regkey,"SonidoVolEx",64);}
        else
         {var__main_sonidovolex = Other.GetStringFromObject((__main_reg1.GetValue(var__main_regkey,"SonidoVolEx")));}
        if (Other.GetStringFromObject((__main_reg1.GetValue(var__main_regkey,"SonidoPanEx"))) == "")
         {__main_reg1.SetDWordValue(var__main_regkey,"SonidoPanEx",128);}
        else
         {var__main_sonidopanex = Other.GetStringFromObject((__main_reg1.GetValue(var__main_regkey,"SonidoPanEx")));}
        if (Other.GetStringFromObject((__main_reg1.GetValue(var__main_regkey,"SonidoVolProx"))) == "")
         {__main_reg1.SetDWordValue(var__main_regkey,"SonidoVolProx",64);}
        else
         {var__main_sonidovolprox = Other.GetStringFromObject((__main_reg1.GetValue(var__main_regkey,"SonidoVolProx")));}
        if (Other.GetStringFromObject((__main_reg1.GetValue(var__main_regkey,"SonidoPanProx"))) == "")
         {__main_reg1.SetDWordValue(var__main_regkey,"SonidoPanProx",128);}
        else
         {var__main_sonidopanprox = Other.GetStringFromObject((__main_reg1.GetValue(var__main_regkey,"SonidoPanProx")));}
        // Unlike the sound keys, writing the default here also sets the field to "0", so the mode
        // field holds the default as soon as it is stored.
        if (Other.GetStringFromObject((__main_reg1.GetValue(var__main_regkey,"ModoDiaNoche"))) == "")
         {
            __main_reg1.SetDWordValue(var__main_regkey,"ModoDiaNoche",0);
            var__main_mododianoche = "" + 0 + "";
         }
        else
         {var__main_mododianoche = Other.GetStringFromObject((__main_reg1.GetValue(var__main_regkey,"ModoDiaNoche")));}
        if (Other.GetStringFromObject((__main_reg1.GetValue(var__main_regkey,"CheckForUpdates"))) == "")
         {
            __main_reg1.SetDWordValue(var__main_regkey,"CheckForUpdates",0);
            var__main_checkforupdates = "" + 0 + "";
         }
        else
         {var__main_checkforupdates = Other.GetStringFromObject((__main_reg1.GetValue(var__main_regkey,"CheckForUpdates")));}
        // Set only after every read and write has finished, so exceptions raised during the
        // registry work take the ShowError path with label 0.
        label = 1;
        return "";}
    catch (Exception ex1) {
		_ex = ex1;
		// The retry saves no locals, because the retry branch needs none.
		if (label > 0) {
			lastError = _ex;
			err__main_inicializar_registro = label;
			localVars = new string[]{};
			return __main_inicializar_registro();
		}
		ShowError(_ex, "__main_inicializar_registro");
	return "";     }
}
/// <summary>
/// Mirrors an angle in degrees and returns it as a string formatted with cul. A value in (0, 360]
/// becomes 360 minus it, for example 90 gives "270" and 360 gives "0". A value above 360 is reduced
/// by one turn, so 370 gives "10" and 720 gives "360". Zero, negatives and "" come back unchanged,
/// and text that does not parse goes to ShowError, which returns "".
/// </summary>
string __main_calcular_angulo(string var__main_x)
{
    try {
        // The string is re-parsed in every comparison; "" counts as 0, so it falls through both
        // branches and is returned as "".
        if ((var__main_x == "" ? 0 : double.Parse(var__main_x, cul)) > 0 && (var__main_x == "" ? 0 : double.Parse(var__main_x, cul)) <= 360)
         {
             var__main_x = "" + (360 - (var__main_x == "" ? 0 : double.Parse(var__main_x, cul))).ToString(cul) + "";
         }
        else if ((var__main_x == "" ? 0 : double.Parse(var__main_x, cul)) > 360) {
            var__main_x = "" + ((var__main_x == "" ? 0 : double.Parse(var__main_x, cul)) - 360).ToString(cul) + "";
        }
        // The parameter is overwritten in place, so the unchanged input is returned when neither
        // branch applies.
        return var__main_x;}
    catch (Exception ex) {
		ShowError(ex, "__main_calcular_angulo");}
    return "";
}
/// <summary>
/// Returns the entry at index var__main_id from the message table for language code ES, C, UK, F or
/// NL, using ToString. The index is parsed with cul and truncated, so "3.7" reads entry 3 and ""
/// reads entry 0. A code that matches none returns "", and an index the table rejects goes to
/// ShowError, which also returns "".
/// </summary>
string __main_msg_box(string var__main_lng,string var__main_id)
{
    try {
		string selectValue = "" + var__main_lng + "";
		// The loop runs at most twice: an unmatched non-empty code breaks at once, while an empty
		// code becomes "0", which fails every comparison and then breaks on the second pass.
		while (true) {
			if (selectValue == "ES") {
				return __main_spain[(int)(var__main_id == "" ? 0 : double.Parse(var__main_id, cul))].ToString();
			}
			if (selectValue == "C") {
				return __main_catalunya[(int)(var__main_id == "" ? 0 : double.Parse(var__main_id, cul))].ToString();
			}
			if (selectValue == "UK") {
				return __main_england[(int)(var__main_id == "" ? 0 : double.Parse(var__main_id, cul))].ToString();
			}
			if (selectValue == "F") {
				return __main_france[(int)(var__main_id == "" ? 0 : double.Parse(var__main_id, cul))].ToString();
			}
			if (selectValue == "NL") {
				return __main_netherland[(int)(var__main_id == "" ? 0 : double.Parse(var__main_id, cul))].ToString();
			}
			if (selectValue != "") {
				break;
			}
			selectValue = "0";
		}
		return "";}
    catch (Exception ex) {
		ShowError(ex, "__main_msg_box");}
    return "";
}
/// <summary>
/// Only closes the GPS settings form; nothing is read or stored from its controls here.
/// </summary>
string __main_imggpsconfig_click()
{
    try {
        __main_fgps.close();
        return "";}
    catch (Exception ex) {
		ShowError(ex, "__main_imggpsconfig_click");}
    return "";
}
/// <summary>
/// Assigns French captions to the same set of controls as the Dutch routine, one after another, and
/// returns "".
/// </summary>
private string __main_cambiarf() {
    try {
        __main_mnuopciones.Text = "Options";
        __main_mnuusuario.Text = "Points utilisateur";
        __main_mnuactualizarftp.Text = "Télécharger nouvelle carte";
        __main_mnudesonline.Text = "Télécharger et annonces en ligne";
        __main_mnulimitador.Text = "Limiteur de vitesse";
        __main_mnunmea.Text = "NMEA Monitor";
        __main_mnuenviarsos.Text = "Envoyer un SOS";
        __main_mnucomprobarver.Text = "Vérifier les mises à jour";
        __main_mnudonde.Text = "Où suis-je?";
        __main_mnuconfig.Text = "Config";
        __main_mnurd.Text = "Antenne";
        __main_mnuavisador.Text = "Distances Avis GPS";
        __main_mnugps.Text = "GPS";
        __main_mnuinicio.Text = "Initiales";
        __main_mnuonline.Text = "Avis On-Line";
        __main_mnusos.Text = "Envio SMS Aide";
        __main_mnulng.Text = "Langue";
        __main_es.Text = "Espagnol";
        __main_cat.Text = "Catalan ";
        __main_uk.Text = "Anglais ";
        __main_fr.Text = "Français";
        __main_nl.Text = "Néerlandais";
        __main_mnusonido.Text = "Niveau sonore";
        __main_registrar.Text = "Activer l'application";
        __main_mnuresetwin.Text = "Redémarrez Windows";
        __main_mnuinfo.Text = "À propos de";
        __main_mnu.Text = "Laisser";
        __main_mnudu.Text = "Effacer tout";
        __main_mnudu1.Text = "Envoyer position";
        __main_mnudu99.Text = "Options";
        __main_mnudu2.Text = "Google Maps";
        __main_mnudu3.Text = "Import";
        __main_mnudu4.Text = "Export";
        __main_btnmemorizar.Text = "";
        __main_btninformar.Text = "";
        __main_lblavisogpsdistancia.Text = "Distance";
        __main_imgbtnavisogps.Text = "Garder";
        __main_btnavisosgpscambiar.Text = "Changer";
        __main_fgps.Text = "Configurer le GPS";
        __main_lblpuerto.Text = "Port";
        __main_lblbaudios.Text = "Baud";
        __main_lblparidad.Text = "Parité";
        __main_lblbits.Text = "Bits";
        __main_lblstopbits.Text = "Stopbits";
        __main_label38.Text = "L";
        __main_label39.Text = "L";
        __main_lblgpsanguloseleccion300.Text = "Angle de détection en droit";
        __main_lblgpsanguloseleccion800.Text = "Angle de détection de la courbe";
        __main_chkboxgpsconfig.Text = "Distance vitesse de la fonction d'alerte";
        __main_imggpsconfig.Text = "Garder";
        __main_lbllimitadorvel.Text = "Vitesse limite:";
        __main_lbllimitadorvelporcentaje.Text = "Réglage de la limite";
        __main_lbllimitadorficheroaviso.Text = "Son dossier";
        __main_imgbuttonlimitador.Text = "Garder";
        __main_reglabel5.Text = "Activer le registre";
        __main_reglabel6.Text = "Software Version";
        __main_label4.Text = "Pour activer APRO4WM doit avoir un fichier de licence appelée 'licencia.lic' dans le dossier de l'application. Ne s'applique pas si vous en avez un.";
        __main_regbutton1.Text = "Activer";
        __main_finicio.Text = "Config. Accueil";
        __main_lblconfigtipovel.Text = "Vitesse:";
        __main_lblhuso.Text = "Fuseau horaire";
        __main_checkconfigavisohora.Text = "Avertir lors de la numérotation";
        __main_lblficheroavisohora.Text = "Wav audio file";
        __main_imageconfigguardar.Text = "Garder";
        __main_checkconfigluceson.Text = "Rétroéclairage toujours sur";
        __main_checkconfigsegundoplano.Text = "Activar avisos On-Line via SMS";
        __main_lblmodo.Text = "Modo Dia/Noche";
        __main_radiobtn1.Text = "Dia";
        __main_radiobtn2.Text = "Noche";
        __main_radiobtn3.Text = "Auto";
        __main_checkconfigupdates.Text = "Recherche de nouvelles mises à jour";
        __main_fconfigrda.Text = "Beltronics 966/660";
        __main_label76.Text = "Port";
        __main_chkconfigrdaku.Text = "Band Ku (13)";
        __main_chkconfigrdak.Text = "Band K (24)";
        __main_chkconfigrdaka.Text = "Band Ka (34)";
        __main_configrdalbl1.Text = "Vel. débrancher l'antenne";
        __main_chkconfigrdalog.Text = "Ajouter alerte";
        __main_imgconfigrdaguardar.Text = "Garder";
        __main_chkconfigrdainird.Text = "Activer antenne au début";
        __main_chkconfigrdasingps.Text = "Tourner l'antenne si aucune satellites GPS";
        __main_fconfigrdb.Text = "Beltronics 975R";
        __main_labelb76.Text = "Port";
        __main_chkconfigrdbcx.Text = "Band X";
        __main_chkconfigrdbk.Text = "Band K";
        __main_chkconfigrdbka.Text = "Band Super Wide Ka";
        __main_chkconfigrdblog.Text = "Ajouter alerte";
        __main_configrdblbl1.Text = "Vel. débrancher l'antenne";
        __main_imgconfigrdbguardar.Text = "Garder";
        __main_chkconfigrdbinird.Text = "Activer antenne au début";
        __main_chkconfigrdbsingps.Text = "Tourner l'antenne si aucune satellites GPS";
        __main_fconfigrdc.Text = "Merlin V2/ S";
        __main_labelc76.Text = "Port";
        __main_chkconfigrdck.Text = "Band K";
        __main_chkconfigrdcka.Text = "Band Ka";
        __main_chkconfigrdclog.Text = "Ajouter alerte";
        __main_configrdclbl1.Text = "Vel. débrancher l'antenne";
        __main_imgconfigrdcguardar.Text = "Garder";
        __main_chkconfigrdcinird.Text = "Activer antenne au début";
        __main_chkconfigrdcsingps.Text = "Tourner l'antenne si aucune satellites GPS";
        __main_fnmea.Text = "NMEA Monitor";
        __main_btnnmealimpiar.Text = "Clair";
        __main_btnnmea.Text = "Fermer";
        __main_fftpdowload.Text = "Télécharger la carte";
        __main_lblftp.Text = "Pour mettre à jour la base de données, vous devez activer votre connexion Wi-Fi, GPRS, GSM appareil.";
        __main_lblftp1.Text = "Si vous n'avez pas les connexions sur un tour avant.";
        __main_lblftpver.Text = "Version actuelle:";
        __main_lblftpverapp.Text = "Version actuelle:";
        __main_ftccgps.Text = "Tramo controlado";
        __main_label2.Text = "Vit.";
        __main_label3.Text = "V. moyenne";
        __main_lbltccgpstitulo.Text = "TRAMO CONTROLADO";
        __main_label71.Text = "V. moyenne";
        __main_label72.Text = "Cliquez pour annuler le signal";
        __veralarmas_fveralarmas.Text = "Alarmes antenne";
        __veralarmas_veralarmasbtncerrar.Text = "Fermer";
        __veralarmas_veralarmasbtnlimpiar.Text = "Clair";
        __sos_fconfigsos.Text = "SOS message";
        __sos_label1.Text = "Phone.";
        __sos_imagebutton1.Text = "Garder";
        __main_fonlineconfiglbl1.Text = "Arrivée de nouvelles mises en garde de";
        __main_fonlineconfiglbl2.Text = "Téléchargez la dernière avertissements générés lors de";
        __main_fonlineconfiglbl3.Text = "Clair, il ya des avertissements";
        __main_fonlineconfigchk2.Text = "Propre avis en ligne sur le départ?";
        __main_fonlineconfigbtn.Text = "Garder";
        __main_fvolumen.Text = "Niveau sonore";
        __main_lbldulatitud.Text = "Latitude";
        __main_lbldulong.Text = "Longitude";
        __main_lbldurumbo.Text = "Cours";
        __main_lbldupk.Text = "Km.";
        __main_lblducarretera.Text = "Route";
        __main_lbldufecha.Text = "Date d'enregistrement";
        __main_lblducomentario.Text = "Notes";
        __main_lbldulim.Text = "Limite";
        return "";}
    catch (Exception ex) {
		// As in the Dutch routine, a failed assignment skips all later captions and the method
		// still returns "".
		ShowError(ex, "__main_cambiarf");}
    return "";
}
}

}
