/*
 * Handles two menu clicks that open forms, a padding helper, and the saving of settings when the
 * start form closes. The close handler builds one UPDATE on the GPS row with ID 1 from the form's
 * controls and runs it in a transaction on the config database. It copies each chosen value into
 * string fields, applies backlight and day/night changes at once, and writes day/night mode and
 * update-check flags to the registry through __main_reg1. Every method catches any exception,
 * reports it through ShowError under its own name, and returns an empty string.
 */
namespace Telnorel
{
public partial class b4p
{
    /// <summary>
    /// Opens the __main_favisosgps form; the returned empty string carries no result.
    /// </summary>
    private string __main_mnuavisador_click() 
        {
        try
            {__main_favisosgps.show();
        
            return "";}
        catch(System.Exception __e)
        {
            ShowError(__e,"__main_mnuavisador_click");
            return "";
        }
    }
    /// <summary>
    /// Puts copies of var__funciones_caracter in front of var__funciones_cadena until the length
    /// reaches var__funciones_longitud. Example: cadena "7", caracter "0", longitud "3" gives a
    /// length of "1" and loopEnd 3-1=2, so the loop runs for 1 and 2 and returns "007".
    /// </summary>
    private string __funciones_rpad(string var__funciones_cadena,
    
         string var__funciones_caracter,string var__funciones_longitud) 
        {
            try
            {
             var var__funciones_retorno  = ""; var var__funciones_final  = ""; var var__funciones_palo  = ""; var var__funciones_n  = ""; 
             var__funciones_retorno = var__funciones_cadena.Length.ToString(cul);
    
            var__funciones_final = "";
            var__funciones_palo = "";
            
              // If the text is already longer than longitud, loopEnd is zero or negative, the loop
              // does not run, and the text comes back unchanged. A longitud that is not a number
              // makes double.Parse throw, and the catch then returns "".
              if (!(CompareEqual(var__funciones_retorno,var__funciones_longitud))) { 
              var__funciones_n = "1";

              double loopEnd = (var__funciones_longitud == "" ? 0d : double.Parse(var__funciones_longitud, cul)) - (var__funciones_retorno == "" ? 0d : double.Parse(var__funciones_retorno, cul));
              double loopCounter = double.Parse(var__funciones_n, cul); 
              while( loopCounter <=  loopEnd)
              {
                  // The whole caracter string is added on each pass, so a two-character caracter
                  // adds twice the needed length.
                  var__funciones_palo = var__funciones_palo + var__funciones_caracter;
                  loopCounter = loopCounter + 1d;
                  var__funciones_n = loopCounter.ToString(cul);
              }
              var__funciones_final = var__funciones_palo + var__funciones_cadena;
            } else { 
              var__funciones_final = var__funciones_cadena;
              } /* ends if */ 

              return var__funciones_final;
            }
            catch(System.Exception __e)
            {
                ShowError(__e,"__funciones_rpad");
                return "";
            }
        }
    private string __main_finicio_close() 
        {
    try
            {if(htControls["__main_qryconfig"]!= null)
                                {
                CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);
                }
        // A new command is built on each close. The old one's entry was removed from
        // htShemotAzamim just above, and the new one is registered under the same name in
        // htControls and htShemotAzamim.
        __main_qryconfig = new B4PSQL.Command("",__main_dbconfig.Value);
        htControls["__main_qryconfig"] = __main_qryconfig;
        CEnhancedObject.htShemotAzamim[__main_qryconfig] = "__main_qryconfig";
        
        __main_qryconfig.CommandText = "UPDATE GPS " ;
        __main_qryconfig.CommandText = __main_qryconfig.CommandText  + "SET UNIDADES_VELOCIDAD =";
        // Combo indexes 0, 1 and 2 are stored as speed units 1, 2 and 3. With any other index no
        // value is appended and var__main_tipo_vel keeps its old value.
        if (__main_combotipovel.SelectedIndex.ToString(cul) == "0") { 
        __main_qryconfig.CommandText = __main_qryconfig.CommandText  + "1";
        var__main_tipo_vel = "1";
        } else if (__main_combotipovel.SelectedIndex.ToString(cul) == "1") { 
        __main_qryconfig.CommandText = __main_qryconfig.CommandText  + "2";
        var__main_tipo_vel = "2";
        } else if (__main_combotipovel.SelectedIndex.ToString(cul) == "2") { 
        __main_qryconfig.CommandText = __main_qryconfig.CommandText  + "3";
        var__main_tipo_vel = "3";
        } /* ends if */ 
        // The selected time-zone item's text goes into the SQL without quotes. SelectedIndex must
        // point at an existing item, or the indexing throws and control goes to the catch.
        __main_qryconfig.CommandText = __main_qryconfig.CommandText  + ", HUSO_HORARIO=" + __main_comboconfighuso.Items[(int)(double)__main_comboconfighuso.SelectedIndex].ToString();
        __main_qryconfig.CommandText = __main_qryconfig.CommandText  + ", AVISO_HORA=";
        if (__main_checkconfigavisohora.Checked.ToString(cul).ToLower(cul) == "true") { 
        __main_qryconfig.CommandText = __main_qryconfig.CommandText  + "1";
        var__main_aviso_hora = "1";
        } else if (__main_checkconfigavisohora.Checked.ToString(cul).ToLower(cul) == "false") { 
        __main_qryconfig.CommandText = __main_qryconfig.CommandText  + "0";
        var__main_aviso_hora = "0";
        } /* ends if */ 
        __main_qryconfig.CommandText = __main_qryconfig.CommandText  + ", LIGHTON=";
        if (__main_checkconfigluceson.Checked.ToString(cul).ToLower(cul) == "true") { 
        __main_qryconfig.CommandText = __main_qryconfig.CommandText  + "1";
        var__main_luzfondo = "1";
        // The backlight setting takes effect right away as well as being stored.
        __main_hardware.BackLightOn();
        } else if (__main_checkconfigluceson.Checked.ToString(cul).ToLower(cul) == "false") { 
        __main_qryconfig.CommandText = __main_qryconfig.CommandText  + "0";
        var__main_luzfondo = "0";
        __main_hardware.BackLightNormal();
        } /* ends if */ 
        __main_qryconfig.CommandText = __main_qryconfig.CommandText  + ", BACKGROUND=";
        if (__main_checkconfigsegundoplano.Checked.ToString(cul).ToLower(cul) == "true") { 
        __main_qryconfig.CommandText = __main_qryconfig.CommandText  + "1";
        var__main_segundoplano = "1";
        // The background flag also sets var__main_datos_online to the matching "true" or "false".
        var__main_datos_online = "true";
        } else if (__main_checkconfigsegundoplano.Checked.ToString(cul).ToLower(cul) == "false") { 
        __main_qryconfig.CommandText = __main_qryconfig.CommandText  + "0";
        var__main_segundoplano = "0";
        var__main_datos_online = "false";
        } /* ends if */ 
         
        // Single quotes are doubled so the file name fits inside the SQL literal.
        // var__main_fichero_aviso_hora keeps the unescaped text.
        __main_qryconfig.CommandText = __main_qryconfig.CommandText  + ", SOUND_FILE='" + __main_txtficheroavisohora.Text.Replace("'", "''") + "'";
        var__main_fichero_aviso_hora = __main_txtficheroavisohora.Text;
        __main_qryconfig.CommandText = __main_qryconfig.CommandText  + " WHERE ID=1";
        __main_dbconfig.BeginTransaction();
        __main_qryconfig.ExecuteNonQuery();
        __main_dbconfig.EndTransaction();
        // __main_inicializo_tipovel runs after var__main_tipo_vel has been updated above.
        var__main_huso = __main_comboconfighuso.Items[(int)(double) (__main_comboconfighuso.SelectedIndex) ].ToString();
        __main_inicializo_tipovel();
      
        
      // Each radio button is tested separately. Mode 0 applies the day scheme and mode 1 the night
      // scheme, while mode 2 only stores the value. The registry is written after the database
      // commit, so a registry failure leaves the database already updated.
      if (__main_radiobtn1.Checked.ToString(cul).ToLower(cul) == "true") { 
        __main_reg1.SetDWordValue(var__main_regkey,"ModoDiaNoche",0);
        var__main_mododianoche = "0";
        __main_diascn();
        } /* ends if */ 
        if (__main_radiobtn2.Checked.ToString(cul).ToLower(cul) == "true") { 
        __main_reg1.SetDWordValue(var__main_regkey,"ModoDiaNoche",1);
        var__main_mododianoche = "1";
        __main_nochescn();
        } /* ends if */ 
        if (__main_radiobtn3.Checked.ToString(cul).ToLower(cul) == "true") { 
        __main_reg1.SetDWordValue(var__main_regkey,"ModoDiaNoche",2);
        var__main_mododianoche = "2";
        } /* ends if */ 

        if (__main_checkconfigupdates.Checked.ToString(cul).ToLower(cul) == "true") { 
        __main_reg1.SetDWordValue(var__main_regkey,"CheckForUpdates",1);
        var__main_checkforupdates = "1";
        } else { 
        __main_reg1.SetDWordValue(var__main_regkey,"CheckForUpdates",0);
        var__main_checkforupdates = "0";
        } /* ends if */ 
                    
    return "";
    }
    catch(System.Exception __e)
    {
        // EndTransaction is also called here, so a failing ExecuteNonQuery does not leave the
        // transaction begun.
        __main_dbconfig.EndTransaction();
        ShowError(__e,"__main_finicio_close");
        return "";
    }   
        }
    /// <summary>
    /// Shows the start form and puts focus on the speed-unit combo that the close handler reads.
    /// </summary>
    private string __main_mnuinicio_click() 
        {
        try
            {__main_finicio.show();
        __main_combotipovel.Focus();
        return "";}
        catch(System.Exception __e)
        {
            ShowError(__e,"__main_mnuinicio_click");
            return "";
        }
    }
}
}
