using System;
using System.Windows.Forms;

namespace Telnorel
{
	public partial class b4p
	{
		#region activar_alarma_gps
		private string __main_activar_alarma_gps(string var__main_lat, string var__main_lon, string var__main_i)
		{
			try
			{
				var__main_templat1 = var__main_lat;
				var__main_templon1 = var__main_lon;
				var__main_tempi = var__main_i;
				var__main_actgps = "true";
				__main_timer2.Enabled = bool.Parse("false".ToLower(cul));
				((Control)__main_temp).Visible = bool.Parse("false".ToLower(cul));
				((Control)__main_temp).Enabled = bool.Parse("false".ToLower(cul));
				__main_btnmemorizar.Visible = bool.Parse("false".ToLower(cul));
				__main_btnmemorizar1.Visible = bool.Parse("false".ToLower(cul));
				__main_btnmemorizar360.Visible = bool.Parse("false".ToLower(cul));
				__main_btninformar.Visible = bool.Parse("false".ToLower(cul));
				__main_lblavisocrta.Text = (string)(__main_temp.GetCell("Carretera",(int)((var__main_tempi=="")?0:double.Parse(var__main_tempi,cul)),true));
				__main_imglimitegps.Text = (string)(__main_temp.GetCell("Vel",(int)((var__main_tempi=="")?0:double.Parse(var__main_tempi,cul)),true));
				__main_lbldistancia.Text = ((double)__main_temp.GetCell("Dst",(int)((var__main_tempi=="")?0:double.Parse(var__main_tempi,cul)),false) * 1000).ToString("F0".ToLower(cul),cul);
				((Control)__main_panelalarmaaviso).Visible = bool.Parse("true".ToLower(cul));
				__main_timer3.Enabled = bool.Parse("true".ToLower(cul));
				return "";
			} catch (Exception e){ ShowError(e, "__main_activar_alarma_gps"); return ""; }
		}
		#endregion
	}
}
