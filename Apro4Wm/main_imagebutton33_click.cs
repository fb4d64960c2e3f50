/*
 * Handles two UI events: the first updates, selects the grid's first row and shows that record,
 * the second opens a volume form; both report exceptions through ShowError and return an empty
 * string.
 */
using System;
using Telnorel;

using System.Windows.Forms;
namespace Telnorel
{
	public partial class b4p
	{
		//subroutine:imagebutton33_click 
		string __main_imagebutton33_click()
		{
		try	{
			// An empty view has no row 0 to select, so the handler stops before the update.
			if(__main_tabledu.dataTable.DefaultView.Count.ToString(cul) == "0") {
				return "";
			}
			__main_update_du();
			//Posicionarse en el primer registro de la Grid
			__main_tabledu.CurrentCell = new DataGridCell(0,__main_tabledu.dataTable.Columns["LATITUD"].Ordinal);
			__main_ver_registro_du(__main_tabledu.CurrentCell.RowNumber.ToString(cul));
			return "";}catch(Exception e){ShowError(e, "__main_imagebutton33_click");return "";};
		}
		//subroutine:mnusonido_click 
		string __main_mnusonido_click()
		{
		try	{
			__main_fvolumen.show();
			return "";}catch(Exception e){ShowError(e, "__main_mnusonido_click");return "";};
		}
		}
	}
