/*
 * Event handlers and helpers of the main form that read and write settings in the configuration
 * and system databases, drive a shared audio player and a GPS link, and compute a great-circle
 * distance and course. Each database command, reader and player is rebuilt on use: the old
 * instance's entry is removed from CEnhancedObject.htShemotAzamim, and the new one is stored in
 * htControls and registered there under its field name, so later code finds the current instance
 * by name. Every method returns an empty string, and most send failures to ShowError. The three
 * methods with an err counter instead call themselves once with the counter set and take a
 * fallback path. Handlers also copy what they save into var__main_ fields that other handlers
 * read, such as var__main_antenaencendida, which the radar switch-on and switch-off paths keep in
 * step.
 */
namespace Telnorel
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Resources;
	using System.Windows.Forms;


          public partial class b4p
          {
          /// <summary>
          /// Clears var__main_estoysonando, replaces the shared player with a fresh instance, plays
          /// an empty path and stops it, then closes the form.
          /// </summary>
          string __main_imgbtntccgpsvmedia_click()
          {
          try{
        var__main_estoysonando="false";
        // The registry entry of the previous player must go before the field is overwritten, or
        // the name table keeps pointing at the old object.
        if (htControls["__main_fmod1"] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls["__main_fmod1"]); };
        __main_fmod1 = new FMOD.FMOD();htControls["__main_fmod1"]=__main_fmod1;CEnhancedObject.htShemotAzamim[__main_fmod1]="__main_fmod1";
        __main_fmod1.Play("");
        __main_fmod1.Stop1();
        __main_ftccgps.close();
        return "";
        }catch(Exception __eee){ ShowError(__eee, "__main_imgbtntccgpsvmedia_click");return "";}

           }
          /// <summary>
          /// Saves the radar settings form in one transaction and switches the radar on if it is
          /// off. Each checkbox is written to the database as "S" or "N" and copied into its
          /// matching var__main_ field, so the running session sees the new values without
          /// reloading them.
          /// </summary>
          string __main_fconfigrda_close()
          {
          try{
        if (htControls["__main_qryconfig"] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]); };
        __main_qryconfig = new B4PSQL.Command("",__main_dbconfig.Value);htControls["__main_qryconfig"]=__main_qryconfig;CEnhancedObject.htShemotAzamim[__main_qryconfig]="__main_qryconfig";
        // Parameters must exist before SetParameter can fill them. P carries the combo text and
        // PGRABARPOS is bound to the GRABARPOS column.
        __main_qryconfig.AddParameter("A");
        __main_qryconfig.AddParameter("C");
        __main_qryconfig.AddParameter("D");
        __main_qryconfig.AddParameter("V");
        __main_qryconfig.AddParameter("P");
        __main_qryconfig.AddParameter("Y");
        __main_qryconfig.AddParameter("Z");
    __main_qryconfig.AddParameter("PGRABARPOS");
        __main_dbconfig.BeginTransaction();
        // Only the row whose X column is 'A' is changed, so the table is expected to hold its
        // settings in that single row.
        __main_qryconfig.CommandText = "UPDATE A SET A=@A, C=@C, D=@D, V=@V, P=@P, GRABARPOS=@PGRABARPOS, Y=@Y, Z=@Z WHERE X='A'";
        // The bool is turned into text and compared with "true", so a checked box gives "S" and an
        // unchecked one gives "N".
        if(__main_chkconfigrdaku.Checked.ToString(cul).ToLower(cul).ToLower(cul)=="true")
        {
        __main_qryconfig.SetParameter("A", "S");
        var__main_actrd_ku="S";
        }else{
        __main_qryconfig.SetParameter("A", "N");
        var__main_actrd_ku="N";
        }
        if(__main_chkconfigrdak.Checked.ToString(cul).ToLower(cul).ToLower(cul)=="true")
        {
        __main_qryconfig.SetParameter("C", "S");
        var__main_actrd_k="S";
        }else{
        __main_qryconfig.SetParameter("C", "N");
        var__main_actrd_k="N";
        }
        if(__main_chkconfigrdaka.Checked.ToString(cul).ToLower(cul).ToLower(cul)=="true")
        {
        __main_qryconfig.SetParameter("D", "S");
        var__main_actrd_ka="S";
        }else{
        __main_qryconfig.SetParameter("D", "N");
        var__main_actrd_ka="N";
        }
        if(__main_chkconfigrdainird.Checked.ToString(cul).ToLower(cul).ToLower(cul)=="true")
        {
        __main_qryconfig.SetParameter("Y", "S");
        var__main_act_rd_ya="S";
        }else{
        __main_qryconfig.SetParameter("Y", "N");
        var__main_act_rd_ya="N";
        }
        if(__main_chkconfigrdasingps.Checked.ToString(cul).ToLower(cul).ToLower(cul)=="true")
        {
        __main_qryconfig.SetParameter("Z", "S");
        var__main_act_rd_singps="S";
        }else{
        __main_qryconfig.SetParameter("Z", "N");
        var__main_act_rd_singps="N";
        }
        if(__main_chkconfigrdalog.Checked.ToString(cul).ToLower(cul).ToLower(cul)=="true")
        {
    __main_qryconfig.SetParameter("PGRABARPOS", "S");
    var__main_actrd_log="S";
        }else{
    __main_qryconfig.SetParameter("PGRABARPOS", "N");
    var__main_actrd_log="N";
        }
        // The numeric control's value is stored as culture-formatted text in both the parameter
        // and var__main_velordcon, so the two always match.
        __main_qryconfig.SetParameter("V",__main_numcfgrda.Value.ToString(cul));
        var__main_velordcon=__main_numcfgrda.Value.ToString(cul);
        __main_qryconfig.SetParameter("P",__main_configrdacombo.Text);
        __main_qryconfig.ExecuteNonQuery();
         __main_dbconfig.EndTransaction();

        // Switch-on runs only when the flag reads "false", so saving while the radar is already on
        // does not call __main_encender_rd again. Both flags are set to "true" after the call.
        if(LCompareEqual(var__main_antenaencendida,"false"))
        {
            __main_encender_rd();
            var__main_antenaencendida="true";
            var__main_actrd="true";
        }

        return "";

        }catch(Exception __eee){ __main_dbconfig.EndTransaction(); ShowError(__eee, "__main_fconfigrda_close");return "";}

           }
          /// <summary>
          /// Returns the length of the string as text, for example "abc" gives "3". A null argument
          /// throws, which is reported and gives "".
          /// </summary>
          string __funciones_len( string var__funciones_str)
          {
          try{
        return var__funciones_str.Length.ToString(cul);

        }catch(Exception __eee){ ShowError(__eee, "__funciones_len");return "";}

           }
         /// <summary>
         /// Clears the NMEA monitoring flag before the NMEA form closes, so code that checks
         /// var__main_monitornmea stops using it.
         /// </summary>
         string __main_btnnmea_click()
          {
          try{
        var__main_monitornmea="false";
        __main_fnmea.close();
        return "";

        }catch(Exception __eee){ ShowError(__eee, "__main_btnnmea_click");return "";}

           }
          /// <summary>
          /// Maps a code "1" to "5" onto one of five routines that change the interface language.
          /// Any other code changes nothing.
          /// </summary>
          string __main_cambiar_idioma( string var__main_i)
          {
          try{
                bool __sw0 = false;
                string __switchVar0 = (var__main_i);

                // The loop runs at most twice. A matched case or any non-empty value breaks at
                // once. An empty value is retried as "0", which matches no case and then breaks,
                // so "" also does nothing.
                while (true) 
                {
                if (__switchVar0 == "1")
                {
        __main_cambiares();
        __sw0 = true;
                }
                else if (__switchVar0 == "2")
                {
        __main_cambiarcat();
        __sw0 = true;
                }
                else if (__switchVar0 == "3")
                {
        __main_cambiaruk();
        __sw0 = true;
                }
                else if (__switchVar0 == "4")
                {
        __main_cambiarf();
        __sw0 = true;
                }
                else if (__switchVar0 == "5")
                {
        __main_cambiarnl();
        __sw0 = true;
                }
				if (__sw0 || __switchVar0 != "")
                    break;
				__switchVar0 = "0";

                }return "";}
        catch(Exception __eee){ ShowError(__eee, "__main_cambiar_idioma");return "";}

           }
          /// <summary>
          /// Plays the file named in the text box through a fresh player. The name is appended
          /// directly to b4pdir, so it must start with its own path separator.
          /// </summary>
          string __main_imgbtnconfigplay_click()
          {
          try{
        if (htControls["__main_fmod1"] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls["__main_fmod1"]); };
        __main_fmod1 = new FMOD.FMOD();htControls["__main_fmod1"]=__main_fmod1;CEnhancedObject.htShemotAzamim[__main_fmod1]="__main_fmod1";
        __main_fmod1.Play(b4pdir+__main_txtficheroavisohora.Text);
        return "";

        }catch(Exception __eee){ ShowError(__eee, "__main_imgbtnconfigplay_click");return "";}

           }
          /// <summary>
          /// Shows an about box in the current language with the app version, user name and the
          /// point-map version. The map version is column 0 of the reader over the VERSION table.
          /// </summary>
          string __main_mnuinfo_click()
          {
        string var__main_strmopver="";
          try{
        if (htControls["__main_qrysystem"] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qrysystem"]); };
        __main_qrysystem = new B4PSQL.Command("",__main_dbsystem.Value);htControls["__main_qrysystem"]=__main_qrysystem;CEnhancedObject.htShemotAzamim[__main_qrysystem]="__main_qrysystem";
        __main_qrysystem.CommandText = "SELECT * FROM VERSION";
        if (htControls["__main_dssystem"] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls["__main_dssystem"]); };
        __main_dssystem = new B4PSQL.DataReader();htControls["__main_dssystem"]=__main_dssystem;CEnhancedObject.htShemotAzamim[__main_dssystem]="__main_dssystem";
        __main_dssystem.Value = __main_qrysystem.ExecuteReader();
        var__main_strmopver=__main_dssystem.GetValue(0);
        // The reader is closed before the message box opens, so the system database is not held
        // while the dialog waits for the user.
        __main_dssystem.Close();

        // Only the codes ES, C, UK, F and NL are handled. Any other language value shows no box.
        // The button result is converted and discarded.
        if(LCompareEqual(var__main_lang,"ES"))
        {
        ( (int)MessageBox .Show ("Avisador de radares GPS\r\nAPro para Windows Mobile\r\n\r\nVersión del programa: \r\n"+var__main_appver+"\r\nUsuario: "+var__main_user+"\r\nMapa de puntos: "+var__main_strmopver+"\r\n\r\nCopyright\r\nExample Soft 2008\r\nProhibida cualquier copia.","", MessageBoxButtons.OK,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)).ToString(cul);
        }else if(LCompareEqual(var__main_lang,"C")){
        ( (int)MessageBox .Show ("Avisador de radars GPS\r\nAPro per a Windows Mobile\r\n\r\nVersió del programa: \r\n"+var__main_appver+"\r\nUsuari: "+var__main_user+"\r\nMapa de punts: "+var__main_strmopver+"\r\n\r\nCopyright\r\nExample Soft 2008\r\nProhibida qualsevol còpia.","", MessageBoxButtons.OK,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)).ToString(cul);
        }else if(LCompareEqual(var__main_lang,"UK")){
        ( (int)MessageBox .Show ("GPS Warning System\r\nAPro for Windows Mobile\r\n\r\nApp. Version: \r\n"+var__main_appver+"\r\nUser: "+var__main_user+"\r\nMapapoint ver.: "+var__main_strmopver+"\r\n\r\nCopyright\r\nExample Soft 2008\r\nProtected law copy.","", MessageBoxButtons.OK,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)).ToString(cul);
        }else if(LCompareEqual(var__main_lang,"F")){
        ( (int)MessageBox .Show ("GPS Alerte radar\r\nAPro pour Windows Mobile\r\n\r\nVersion du programme: \r\n"+var__main_appver+"\r\nUtilisateur: "+var__main_user+"\r\npoints de la carte: "+var__main_strmopver+"\r\n\r\nCopyright\r\nExample Soft 2008\r\nToute copie interdite.","", MessageBoxButtons.OK,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)).ToString(cul);
        }else if(LCompareEqual(var__main_lang,"NL")){
        ( (int)MessageBox .Show ("GPS Radar waarschuwing\r\nAPro voor Windows Mobile\r\n\r\nProgramma versie: \r\n"+var__main_appver+"\r\nGebruiker: "+var__main_user+"\r\nMap Punten: "+var__main_strmopver+"\r\n\r\nCopyright\r\nExample Soft 2008\r\nVerboden een kopie.","", MessageBoxButtons.OK,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)).ToString(cul);
        }
        return "";

        }catch(Exception __eee){ ShowError(__eee, "__main_mnuinfo_click");return "";}

           }
          /// <summary>
          /// Connects the GPS, either through the serial port or through the GPS driver, and shows
          /// progress in label1 using messages looked up by number.
          /// </summary>
          string __main_mnuconnect_click()
          {
        int errorLabel = 0;
          try{
	          // This branch is the re-entry after a failure: the catch block sets the counter to 1
	          // and calls the method again. It clears the counter and shows message "43" followed
	          // by var__main_puerto instead of retrying.
	          if (err__main_mnuconnect_click > 0 && err__main_mnuconnect_click == 1)
	          {
	              err__main_mnuconnect_click=0;
	              __main_label1.Text=__main_msg_box(var__main_lang,"43")+var__main_puerto;
	              return "";
	          }
	          errorLabel=1;
        // When var__main_gpsexterno is "true" the serial port is used, otherwise the driver is
        // used.
        if(LCompareEqual(var__main_gpsexterno,"true"))
        {
        if(__main_serial1.PortOpen.ToString(cul).ToLower(cul).ToLower(cul)=="true")
        {
            // An open port is closed first, so the open below always starts from a closed port.
            __main_serial1.PortOpen=bool.Parse("false".ToLower(cul));
        }
        __main_label1.Text=__main_msg_box(var__main_lang,"41");
        __main_label1.Visible=bool.Parse("true".ToLower(cul));
            // If opening the port throws, control goes to the catch and then to the message "43"
            // path. Message "40", the timer and the connect sound are reached only after a
            // successful open.
            __main_serial1.PortOpen=bool.Parse("true".ToLower(cul));
        __main_label1.Text=__main_msg_box(var__main_lang,"40");
        __main_timer1.Enabled=bool.Parse("true".ToLower(cul));
        if (htControls["__main_fmod1"] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls["__main_fmod1"]); };
        __main_fmod1 = new FMOD.FMOD();htControls["__main_fmod1"]=__main_fmod1;CEnhancedObject.htShemotAzamim[__main_fmod1]="__main_fmod1";
        __main_fmod1.Play(b4pdir+"\\conGPS.wav");

        }else{
        __main_label1.Text=__main_msg_box(var__main_lang,"41");
        __main_label1.Visible=bool.Parse("true".ToLower(cul));
        // Refresh paints the "41" text before the driver open call runs.
        __main_label1.Refresh();
        __main_gpsdrv.Open();
        // With the driver, a failed open does not throw. Opened is checked instead, and message
        // "42" plus the port is shown. The timer and sound still start in both cases.
        if(__main_gpsdrv.Opened.ToString(cul).ToLower(cul)=="true")
        {
            __main_label1.Text=__main_msg_box(var__main_lang,"40");
        }else{
          __main_label1.Text=__main_msg_box(var__main_lang,"42")+var__main_puerto;
        }
        __main_timer1.Enabled=bool.Parse("true".ToLower(cul));
        if (htControls["__main_fmod1"] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls["__main_fmod1"]); };
        __main_fmod1 = new FMOD.FMOD();htControls["__main_fmod1"]=__main_fmod1;CEnhancedObject.htShemotAzamim[__main_fmod1]="__main_fmod1";
        __main_fmod1.Play(b4pdir+"\\conGPS.wav");

        }
        return "";
}
        catch(Exception __eee){ 
        // errorLabel is 1 for any failure after the re-entry check, so every such failure goes
        // through the single retry with lastError saved.
        if (errorLabel>0 ){
            lastError=__eee;
            err__main_mnuconnect_click =errorLabel;
            localVars= new string[0];
            return __main_mnuconnect_click();
        }ShowError(__eee, "__main_mnuconnect_click");return "";}

           }
          /// <summary>
          /// Accepts a comma as the decimal mark by turning it into a dot, for example "3,5"
          /// becomes "3.5". It then checks the text is numeric. If not, it shows message "9" and
          /// puts focus back on the box.
          /// </summary>
          string __main_txtdulong_lostfocus()
          {
          try{
        __main_txtdulong.Text=__main_txtdulong.Text.Replace(",",".");
        // IsNumber returns text, so the result is compared with "false" and not used as a bool.
        if(Other .IsNumber (__main_txtdulong.Text)=="false")
        {
        ( (int)MessageBox .Show (__main_msg_box(var__main_lang,"9"),"", MessageBoxButtons.OK,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)).ToString(cul);
        __main_txtdulong.Focus();
        }
        return "";

        }catch(Exception __eee){ ShowError(__eee, "__main_txtdulong_lostfocus");return "";}

           }
          /// <summary>
          /// Switches the radar off for the device type in var__main_tipord, then resets the radar
          /// part of the screen.
          /// </summary>
          string __main_apagar_rd()
          {
        int errorLabel = 0;
          try{
	          // Re-entry after a failure: it returns at once, so the screen reset below is
	          // skipped. var__main_antenaencendida may already be "false" at that point.
	          if (err__main_apagar_rd > 0 && err__main_apagar_rd == 1)
	          {
	              err__main_apagar_rd=0;
	              return "";
	          }
	          errorLabel=1;
        // The flag is cleared first, so even a failed switch-off leaves it marked off and
        // __main_fconfigrda_close will switch the radar on again.
        var__main_antenaencendida="false";
                bool __sw1 = false;
                string __switchVar1 = (var__main_tipord);

                while (true) 
                {
                // Types "1", "2" and "3" each stop the radar and sound timers before calling their
                // own switch-off routine. Other types call none.
                if (__switchVar1 == "1")
                {
        __main_timerrd.Enabled=bool.Parse("false".ToLower(cul));
        __main_timersonidos.Enabled=bool.Parse("false".ToLower(cul));
        __main_apagar_966();
        __sw1 = true;
                }
                else if (__switchVar1 == "2")
                {
        __main_timerrd.Enabled=bool.Parse("false".ToLower(cul));
        __main_timersonidos.Enabled=bool.Parse("false".ToLower(cul));
        __main_apagar_rd975();
        __sw1 = true;
                }
                else if (__switchVar1 == "3")
                {
        __main_timerrd.Enabled=bool.Parse("false".ToLower(cul));
        __main_timersonidos.Enabled=bool.Parse("false".ToLower(cul));
        __main_apagar_merlin();
        __sw1 = true;
                }
				if (__sw1 || __switchVar1 != "")
                    break;
				__switchVar1 = "0";

                }
        // These steps run for every type. Disabling timerrd here also covers types that matched no
        // case above.
        __main_imgbtnreset.ForeColor=Color.FromArgb(255,0,0);
        __main_esconder_intensidad();
        __main_timerrd.Enabled=bool.Parse("false".ToLower(cul));
        __main_rdmonitor.Visible=bool.Parse("false".ToLower(cul));
        return "";
}
        catch(Exception __eee){ 
        if (errorLabel>0 ){
            lastError=__eee;
            err__main_apagar_rd =errorLabel;
            localVars= new string[0];
            return __main_apagar_rd();
        }ShowError(__eee, "__main_apagar_rd");return "";}

           }
          /// <summary>
          /// Saves the SOS text and two phone numbers into row ID 1 of the SOS table, then closes
          /// the SOS form.
          /// </summary>
          string __sos_imagebutton1_click()
          {
          try{
        if (htControls["__main_qryconfig"] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]); };
        __main_qryconfig = new B4PSQL.Command("",__main_dbconfig.Value);htControls["__main_qryconfig"]=__main_qryconfig;CEnhancedObject.htShemotAzamim[__main_qryconfig]="__main_qryconfig";
        __main_qryconfig.AddParameter("P1");
        __main_qryconfig.AddParameter("P2");
        __main_qryconfig.AddParameter("P3");
        __main_qryconfig.CommandText = "UPDATE SOS SET TEXTO=@P1, TELEFONO=@P2, TELEFONO2=@P3 WHERE ID = 1";
        __main_qryconfig.SetParameter("P1",__sos_configsosmessagetxt.Text);
        __main_qryconfig.SetParameter("P2",__sos_configsostel.Text);
        __main_qryconfig.SetParameter("P3",__sos_configsostel2.Text);
        __main_qryconfig.ExecuteNonQuery();
         // The reader closed here is __main_dsconfig, the one left from the last configuration
         // read, not a reader opened by this method.
         __main_dsconfig.Close();
        __sos_fconfigsos.close();
        return "";

        }catch(Exception __eee){ ShowError(__eee, "__sos_imagebutton1_click");return "";}

           }
          /// <summary>
          /// Fills the online settings form from row ID 1 of the GPS table. Columns 23, 24 and 26
          /// are matched against fixed lists and turned into combo indexes, and column 25 sets the
          /// checkbox. A stored value that is not in a list leaves that combo's selection as it
          /// was.
          /// </summary>
          string __main_fonlineconfig_show()
          {
          try{
         __main_fonlineconfigbtn.MyBitmap=Other .GetBitmapFromString(b4pdir+"\\a_menusalir1.png");
        if (htControls["__main_qryconfig"] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]); };
        __main_qryconfig = new B4PSQL.Command("",__main_dbconfig.Value);htControls["__main_qryconfig"]=__main_qryconfig;CEnhancedObject.htShemotAzamim[__main_qryconfig]="__main_qryconfig";
        __main_qryconfig.CommandText = "SELECT * FROM GPS WHERE ID=1";
        if (htControls["__main_dsconfig"] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls["__main_dsconfig"]); };
        __main_dsconfig = new B4PSQL.DataReader();htControls["__main_dsconfig"]=__main_dsconfig;CEnhancedObject.htShemotAzamim[__main_dsconfig]="__main_dsconfig";
        __main_dsconfig.Value = __main_qryconfig.ExecuteReader();
                bool __sw2 = false;
                // Column 23 lists 5, 10, 15, 20, 25, 30, 60 and 120 in combo order. For example
                // "60" selects index 6. The loop's "" to "0" retry works as in
                // __main_cambiar_idioma.
                string __switchVar2 = (__main_dsconfig.GetValue(23));

                while (true) 
                {
                if (__switchVar2 == "5")
                {
        __main_fonlineconfigcombo1.SelectedIndex=0;
        __sw2 = true;
                }
                else if (__switchVar2 == "10")
                {
        __main_fonlineconfigcombo1.SelectedIndex=1;
        __sw2 = true;
                }
                else if (__switchVar2 == "15")
                {
        __main_fonlineconfigcombo1.SelectedIndex=2;
        __sw2 = true;
                }
                else if (__switchVar2 == "20")
                {
        __main_fonlineconfigcombo1.SelectedIndex=3;
        __sw2 = true;
                }
                else if (__switchVar2 == "25")
                {
        __main_fonlineconfigcombo1.SelectedIndex=4;
        __sw2 = true;
                }
                else if (__switchVar2 == "30")
                {
        __main_fonlineconfigcombo1.SelectedIndex=5;
        __sw2 = true;
                }
                else if (__switchVar2 == "60")
                {
        __main_fonlineconfigcombo1.SelectedIndex=6;
        __sw2 = true;
                }
                else if (__switchVar2 == "120")
                {
        __main_fonlineconfigcombo1.SelectedIndex=7;
        __sw2 = true;
                }
				if (__sw2 || __switchVar2 != "")
                    break;
				__switchVar2 = "0";

                }
                bool __sw3 = false;
                // Column 24 lists 1 to 6 followed by 12, 24, 48 and 96, giving indexes 0 to 9. For
                // example "12" selects index 6.
                string __switchVar3 = (__main_dsconfig.GetValue(24));

                while (true) 
                {
                if (__switchVar3 == "1")
                {
        __main_fonlineconfigcombo2.SelectedIndex=0;
        __sw3 = true;
                }
                else if (__switchVar3 == "2")
                {
        __main_fonlineconfigcombo2.SelectedIndex=1;
        __sw3 = true;
                }
                else if (__switchVar3 == "3")
                {
        __main_fonlineconfigcombo2.SelectedIndex=2;
        __sw3 = true;
                }
                else if (__switchVar3 == "4")
                {
        __main_fonlineconfigcombo2.SelectedIndex=3;
        __sw3 = true;
                }
                else if (__switchVar3 == "5")
                {
        __main_fonlineconfigcombo2.SelectedIndex=4;
        __sw3 = true;
                }
                else if (__switchVar3 == "6")
                {
        __main_fonlineconfigcombo2.SelectedIndex=5;
        __sw3 = true;
                }
                else if (__switchVar3 == "12")
                {
        __main_fonlineconfigcombo2.SelectedIndex=6;
        __sw3 = true;
                }
                else if (__switchVar3 == "24")
                {
        __main_fonlineconfigcombo2.SelectedIndex=7;
        __sw3 = true;
                }
                else if (__switchVar3 == "48")
                {
        __main_fonlineconfigcombo2.SelectedIndex=8;
        __sw3 = true;
                }
                else if (__switchVar3 == "96")
                {
        __main_fonlineconfigcombo2.SelectedIndex=9;
        __sw3 = true;
                }
				if (__sw3 || __switchVar3 != "")
                    break;
				__switchVar3 = "0";

                }
        // Only the exact text "1" checks the box. Any other value, including "", clears it.
        if(__main_dsconfig.GetValue(25)=="1")
        {
        __main_fonlineconfigchk2.Checked=bool.Parse("true".ToLower(cul));
        }else{
        __main_fonlineconfigchk2.Checked=bool.Parse("false".ToLower(cul));
        }
                bool __sw4 = false;
                // Column 26 lists 24, 48, 168, 336, 850 and 1000, giving indexes 0 to 5. For
                // example "168" selects index 2.
                string __switchVar4 = (__main_dsconfig.GetValue(26));

                while (true) 
                {
                if (__switchVar4 == "24")
                {
        __main_fonlineconfigcombo3.SelectedIndex=0;
        __sw4 = true;
                }
                else if (__switchVar4 == "48")
                {
        __main_fonlineconfigcombo3.SelectedIndex=1;
        __sw4 = true;
                }
                else if (__switchVar4 == "168")
                {
        __main_fonlineconfigcombo3.SelectedIndex=2;
        __sw4 = true;
                }
                else if (__switchVar4 == "336")
                {
        __main_fonlineconfigcombo3.SelectedIndex=3;
        __sw4 = true;
                }
                else if (__switchVar4 == "850")
                {
        __main_fonlineconfigcombo3.SelectedIndex=4;
        __sw4 = true;
                }
                else if (__switchVar4 == "1000")
                {
        __main_fonlineconfigcombo3.SelectedIndex=5;
        __sw4 = true;
                }
				if (__sw4 || __switchVar4 != "")
                    break;
				__switchVar4 = "0";

                }
         // The reader is closed once all four columns have been read. A failure before this point
         // skips the close.
         __main_dsconfig.Close();
        return "";
}
        catch(Exception __eee){ ShowError(__eee, "__main_fonlineconfig_show");return "";}

           }
          /// <summary>
          /// Same as __funciones_len: returns the string length as text, or "" after reporting a
          /// null argument.
          /// </summary>
          string __main_len( string var__main_str)
          {
          try{
        return var__main_str.Length.ToString(cul);

        }catch(Exception __eee){ ShowError(__eee, "__main_len");return "";}

           }
          /// <summary>
          /// Works out the distance and the initial course from point 1 to point 2, from latitude
          /// and longitude given as decimal-degree text. It writes the distance into
          /// var__main_res[0] and the course in degrees into var__main_res[1], and returns "".
          /// </summary>
          string __main_distance_course( string var__main_lat1, string var__main_lon1, string var__main_lat2, string var__main_lon2)
          {
	          String cosa="";String var__main_x="";String var__main_y="";
	          int errorLabel = 0;
	          // An empty string counts as 0, so a missing coordinate is treated as the equator or
	          // the prime meridian and does not throw.
	          Func<string, double> num = s => s == "" ? 0d : double.Parse(s, cul);
          try{
	          // Re-entry after a failure: the saved locals are restored from localVars, and both
	          // results are set to "0" so the caller reads a zero distance and course.
	          if (err__main_distance_course > 0)
	          {
	              cosa=localVars[2]; var__main_y=localVars[1]; var__main_x=localVars[0];
	              if (err__main_distance_course == 1)
	              {
	                  err__main_distance_course=0;
	                  ((string[])var__main_res)[0]="0"; ((string[])var__main_res)[1]="0";
	                  return "";
	              }
	          }
	          errorLabel=1;
        // Degrees become radians, for example 90 becomes about 1.5708. Longitudes are negated, so
        // east is negative in the steps below.
        var__main_lat1=((num(var__main_lat1)*3.14159265358979)/180).ToString(cul);
        var__main_lon1=((0-num(var__main_lon1))*3.14159265358979/180).ToString(cul);
        var__main_lat2=((num(var__main_lat2)*3.14159265358979)/180).ToString(cul);
        var__main_lon2=((0-num(var__main_lon2))*3.14159265358979/180).ToString(cul);
        // y is the central angle in radians between the two points. It is built from the
        // half-angle sines of the latitude and longitude differences and the cosines of both
        // latitudes, then passed through a square root and an arcsine.
        var__main_y=((2*Math .Asin (Math .Sqrt (Math .Sin (((num(var__main_lat1)-num(var__main_lat2))/2))*(new DDouble ( 2))+Math .Cos (num(var__main_lat1))*Math .Cos (num(var__main_lat2))*(Math .Sin (((num(var__main_lon1)-num(var__main_lon2))/2))*(new DDouble ( 2))))))).ToString(cul);
        ((string[])var__main_res)[0]=((num(var__main_y)*180*60.0)/3.14159265358979).ToString(cul);
	    // A latitude whose cosine is under 1e-7 means point 1 is at a pole. From the north pole
	    // the course is pi (180 degrees), and from the south pole it is 2 pi (360 degrees).
	    if (Math .Cos (num(var__main_lat1)) < 0.0000001)
	    {
	        if (num(var__main_lat1) > 0)
	        {
	            var__main_x=3.14159265358979.ToString(cul);
	        }else{
	            var__main_x=(6.28318530717958).ToString(cul);
	        }
	    }else{
	        // Because longitudes were negated, cosa is negative when point 2 lies east of point 1.
	        // A value near zero means both points share a meridian.
	        cosa=(Math .Sin (num(var__main_lon2)-num(var__main_lon1))).ToString(cul);
	        if (Math .Abs (num(cosa)) < 0.0000001)
	        {
	            // On one meridian the course is due south (pi) if point 1 is further north,
	            // otherwise due north (2 pi, shown as 360).
	            if (num(var__main_lat1) > num(var__main_lat2))
	            {
	                var__main_x=3.14159265358979.ToString(cul);
	            }else{
	                var__main_x=(6.28318530717958).ToString(cul);
	            }
	        }else if(num(cosa)<0){
	            // Eastward courses use the arccos directly, which gives 0 to pi. Westward ones use
	            // 2 pi minus it, which gives pi to 2 pi. Both divide by sin(y), so this branch
	            // relies on the points being apart.
	            var__main_x=(Math .Acos ((Math .Sin (num(var__main_lat2))-Math .Sin (num(var__main_lat1))*Math .Cos (num(var__main_y)))/(Math .Sin (num(var__main_y))*Math .Cos (num(var__main_lat1))))).ToString(cul);
	        }else{
	            var__main_x=((6.28318530717958)-Math .Acos ((Math .Sin (num(var__main_lat2))-Math .Sin (num(var__main_lat1))*Math .Cos (num(var__main_y)))/(Math .Sin (num(var__main_y))*Math .Cos (num(var__main_lat1))))).ToString(cul);
	        }
	    }
        ((string[])var__main_res)[1]=((num(var__main_x)*180)/3.14159265358979).ToString(cul);
        // The course in radians becomes degrees here, for example pi becomes 180.
        return "";
}
        catch(Exception __eee){ 
        if (errorLabel>0){
            lastError=__eee;
            err__main_distance_course =errorLabel;
            // The partial values are saved in the order x, y, cosa, matching the restore at the
            // top, and the method calls itself so its re-entry branch returns zero results.
            localVars= new string[3]{ var__main_x,  var__main_y,  cosa};
            return __main_distance_course(var__main_lat1, var__main_lon1, var__main_lat2, var__main_lon2);
        }ShowError(__eee, "__main_distance_course");return "";}

           }
     }
}
