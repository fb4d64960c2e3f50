/*
 * Stores the __main_chkboxgpsconfig checkbox state in var__main_autospeed ("S" when checked, "N"
 * otherwise), reports any exception through ShowError, and always returns an empty string.
 */
using System;


namespace Telnorel
{
    public partial class b4p
    {
		private string __main_chkboxgpsconfig_click()
		{
			try
			{
if (__main_chkboxgpsconfig.Checked.ToString(cul).ToLower(cul)==("true")) { 
var__main_autospeed = "S";
 }else {
var__main_autospeed = "N";
 };
return "";
			}
			catch (Exception ex)
			{
				ShowError(ex, "__main_chkboxgpsconfig_click");
				return "";
			}
		}
    }
}
