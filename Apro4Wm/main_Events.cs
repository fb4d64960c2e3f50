/*
 * Handlers and helpers for one partial form class that load and save settings, edit a GPS alert
 * grid, recolour the main screen, show signal bars, average speed on a timer and switch language.
 * Each method that queries the config database first replaces the shared command field
 * __main_qryconfig, re-registering it in htControls and CEnhancedObject.htShemotAzamim so both
 * tables point at the new object. Numbers are kept in string fields, parsed with culture cul, and
 * an empty string counts as 0. Exceptions go to ShowError, except in two methods that re-enter
 * themselves once through an err__ counter field.
 */
using System; 
namespace Telnorel {
public partial class b4p {
    /// <summary>
    /// Loads one configuration record into the dialog's controls. Columns 2, 3, 11, 12 and 13 each
    /// tick a checkbox when their value is exactly "S" and clear it otherwise. Column 9 feeds the
    /// numeric control and column 8 the combo text.
    /// </summary>
    private string __main_fconfigrdc_show() {
      
    try {
__main_imgconfigrdcguardar.MyBitmap = Other.GetBitmapFromString(b4pdir+"\\a_menusalir1.png");
// The old command is dropped from the name registry before it is replaced, so the registry keeps
// no entry keyed by an object that is no longer in use.
if (htControls["__main_qryconfig"] != null) {
CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);
}
__main_qryconfig = new B4PSQL.Command("", __main_dbconfig.Value);
htControls["__main_qryconfig"] = __main_qryconfig;
CEnhancedObject.htShemotAzamim[__main_qryconfig] = "__main_qryconfig";
__main_qryconfig.CommandText = "SELECT * FROM A WHERE X='C'";
if (htControls["__main_dsconfig"] != null) {
CEnhancedObject.htShemotAzamim.Remove(htControls["__main_dsconfig"]);
}
__main_dsconfig = new B4PSQL.DataReader();
htControls["__main_dsconfig"] = __main_dsconfig;
CEnhancedObject.htShemotAzamim[__main_dsconfig] = "__main_dsconfig";
// Values below are read by fixed column index, so their meaning depends on the column order that
// SELECT * returns from table A.
__main_dsconfig.Value = __main_qryconfig.ExecuteReader();
if (__main_dsconfig.GetValue(2) == "S") {
__main_chkconfigrdck.Checked = bool.Parse("true".ToLower(cul));
} else {
__main_chkconfigrdck.Checked = bool.Parse("false".ToLower(cul));
}
if (__main_dsconfig.GetValue(3) == "S") {
__main_chkconfigrdcka.Checked = bool.Parse("true".ToLower(cul));
} else {
__main_chkconfigrdcka.Checked = bool.Parse("false".ToLower(cul));
}
if (__main_dsconfig.GetValue(11) == "S") {
__main_chkconfigrdclog.Checked = bool.Parse("true".ToLower(cul));
} else {
__main_chkconfigrdclog.Checked = bool.Parse("false".ToLower(cul));
}
if (__main_dsconfig.GetValue(12) == "S") {
__main_chkconfigrdcinird.Checked = bool.Parse("true".ToLower(cul));
} else {
__main_chkconfigrdcinird.Checked = bool.Parse("false".ToLower(cul));
}
if (__main_dsconfig.GetValue(13) == "S") {
__main_chkconfigrdcsingps.Checked = bool.Parse("true".ToLower(cul));
} else {
__main_chkconfigrdcsingps.Checked = bool.Parse("false".ToLower(cul));
}
// The cast to int truncates toward zero: a stored "12.7" parses to 12.7, becomes 12 and is shown
// as 12m.
__main_numcfgrdc.Value = (decimal)(int)(double.Parse(__main_dsconfig.GetValue(9), cul));
__main_configrdccombo.Text = __main_dsconfig.GetValue(8);
__main_dsconfig.Close();
      
    return "";
    }
    catch (Exception __ex__) {
      ShowError(__ex__, "__main_fconfigrdc_show");
      return ""; }
    }
    /// <summary>
    /// Builds the reversed string one character at a time. The counter starts at Length+1 and
    /// counts down to 1, and each pass reads the character at counter-1, so positions are visited
    /// from Length down to 0.
    /// </summary>
    private string __funciones_reverse(string var__funciones_str) {
      
    try {
string reversed = "";
string reverseCount = "";
reversed = "";
reverseCount = (var__funciones_str.Length + 1).ToString(cul);
while ((reverseCount == "" ? 0 : double.Parse(reverseCount, cul)) > 0) {
reversed = reversed + Other.SubString(var__funciones_str,(int)((reverseCount == "" ? 0 : double.Parse(reverseCount, cul)) - 1),1);
reverseCount = ((reverseCount == "" ? 0 : double.Parse(reverseCount, cul)) - 1).ToString(cul);
}
return reversed;
    }
    catch (Exception __ex__) {
      ShowError(__ex__, "__funciones_reverse");
      return ""; }
    }
    /// <summary>
    /// Validates the edit box against the grid's current column, writes the value into that cell,
    /// then saves the whole row to TIPO_CONTROL. If the save fails, the catch sets
    /// err__main_btnavisosgpscambiar_click to 1 and calls this method again. That second call skips
    /// straight to message "19" and refocuses the edit box, so a failed save is reported there
    /// instead of through ShowError.
    /// </summary>
    private string __main_btnavisosgpscambiar_click() {
      
    int errorLabel = 0;
    try {
    string msgboxResult = "";
    // The first test is implied by the second, so only a value of exactly 1 takes the re-entry
    // path, and it is cleared so later clicks run normally.
    if (err__main_btnavisosgpscambiar_click > 0 && err__main_btnavisosgpscambiar_click == 1) {
    err__main_btnavisosgpscambiar_click = 0;
    } else {
// ID and Aviso cells cannot be edited, and empty input is rejected here before any per-column
// check runs.
if (__main_tableavisosgps.TableStyles[0].GridColumnStyles[__main_tableavisosgps.CurrentCell.ColumnNumber].MappingName == "ID" || __main_tableavisosgps.TableStyles[0].GridColumnStyles[__main_tableavisosgps.CurrentCell.ColumnNumber].MappingName == "Aviso" || __main_txtavisosgpsdst.Text == "") {
msgboxResult = (System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang,"15"),__main_msg_box(var__main_lang,"16"),System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
return "";
}
if (__main_tableavisosgps.TableStyles[0].GridColumnStyles[__main_tableavisosgps.CurrentCell.ColumnNumber].MappingName == "Dst.") {
__main_tableavisosgps.SetCell("Dst.",(int)(double)(__main_tableavisosgps.CurrentCell.RowNumber),__main_txtavisosgpsdst.Text);
} else  if (__main_tableavisosgps.TableStyles[0].GridColumnStyles[__main_tableavisosgps.CurrentCell.ColumnNumber].MappingName == "Nivel") {
// Nivel must parse to a number from 0 to 4 inclusive. Non-numeric text throws here while
// errorLabel is still 0, so it ends in ShowError instead of the retry path.
if (double.Parse(__main_txtavisosgpsdst.Text, cul) < 0 || double.Parse(__main_txtavisosgpsdst.Text, cul) > 4) {
msgboxResult = (System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang,"17"),"",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
__main_txtavisosgpsdst.Focus();
return "";
}
__main_tableavisosgps.SetCell("Nivel",(int)(double)(__main_tableavisosgps.CurrentCell.RowNumber),__main_txtavisosgpsdst.Text);
} else  if (__main_tableavisosgps.TableStyles[0].GridColumnStyles[__main_tableavisosgps.CurrentCell.ColumnNumber].MappingName == "A. Prox") {
// Only S or N, after uppercasing, is accepted. Empty text never reaches this loop because of the
// check above. Any other value shows message "44" and returns, so the loop ends on its first or
// second pass.
bool recon = false;
string aprox = "";
aprox = __main_txtavisosgpsdst.Text.ToUpper(cul);
while (!(recon)) {
if (aprox == "S" || aprox == "N") {
recon = true;
} else {
if (aprox == "") {
aprox = "0";
}else {
msgboxResult = (System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang,"44"),"",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
__main_txtavisosgpsdst.Focus();
return "";
}
}
if (!(recon) && aprox == "") {
aprox = "0";
}
}
// The uppercased text is stored, so a typed "s" is saved as "S".
__main_tableavisosgps.SetCell("A. Prox",(int)(double)(__main_tableavisosgps.CurrentCell.RowNumber),__main_txtavisosgpsdst.Text.ToUpper(cul));
} else {
msgboxResult = (System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang,"18"),"",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
return "";
}
// The grid stays disabled while the row is written so the current cell cannot move between reading
// the row and running the update.
__main_tableavisosgps.Enabled = bool.Parse("false".ToLower(cul));
if (htControls["__main_qryconfig"] != null) {
CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);
}
__main_qryconfig = new B4PSQL.Command("", __main_dbconfig.Value);
htControls["__main_qryconfig"] = __main_qryconfig;
CEnhancedObject.htShemotAzamim[__main_qryconfig] = "__main_qryconfig";
__main_qryconfig.AddParameter("DISTANCIA");
__main_qryconfig.AddParameter("NIVEL_AVISO");
__main_qryconfig.AddParameter("APROX");
__main_qryconfig.AddParameter("CODIGO");
// Parameter values are read back from the grid row, not from the edit box. All three editable
// columns are written together, with the row's ID cell as the key.
__main_qryconfig.SetParameter("DISTANCIA", (string)(__main_tableavisosgps.GetCell("Dst.",(int)(double)(__main_tableavisosgps.CurrentCell.RowNumber),true)));
__main_qryconfig.SetParameter("NIVEL_AVISO", (string)(__main_tableavisosgps.GetCell("Nivel",(int)(double)(__main_tableavisosgps.CurrentCell.RowNumber),true)));
__main_qryconfig.SetParameter("APROX", (string)(__main_tableavisosgps.GetCell("A. Prox",(int)(double)(__main_tableavisosgps.CurrentCell.RowNumber),true)));
__main_qryconfig.SetParameter("CODIGO", (string)(__main_tableavisosgps.GetCell("ID",(int)(double)(__main_tableavisosgps.CurrentCell.RowNumber),true)));
__main_qryconfig.CommandText = "UPDATE TIPO_CONTROL ";
__main_qryconfig.CommandText = __main_qryconfig.CommandText + "SET DISTANCIA =@DISTANCIA";
__main_qryconfig.CommandText = __main_qryconfig.CommandText + ", NIVEL_AVISO=@NIVEL_AVISO";
__main_qryconfig.CommandText = __main_qryconfig.CommandText + ", APROX=@APROX";
__main_qryconfig.CommandText = __main_qryconfig.CommandText + " WHERE CODIGO=@CODIGO";
// From here on, a failure takes the retry branch in the catch instead of ShowError.
errorLabel = 1;
__main_dbconfig.BeginTransaction();
__main_qryconfig.ExecuteNonQuery();
__main_dbconfig.EndTransaction();
__main_tableavisosgps.Enabled = bool.Parse("true".ToLower(cul));
return "";
    }
    msgboxResult = (System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang,"19"),"",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
    __main_txtavisosgpsdst.Focus();
    return "";
    }
    catch (Exception __ex__) {
      // EndTransaction runs on every exception, including failures that happen before
      // BeginTransaction was reached.
      __main_dbconfig.EndTransaction();
      if (errorLabel > 0) {
        lastError = __ex__; err__main_btnavisosgpscambiar_click = errorLabel; localVars = new string[0];
        return __main_btnavisosgpscambiar_click();
      }
      ShowError(__ex__, "__main_btnavisosgpscambiar_click");
      return ""; }
    }
    /// <summary>
    /// Shows moonrise and moonset notices from the m8, w8 and v2 fields. When both m8 and w8 are
    /// "0", the sign of v2 picks "down all day" or "up all day", and a zero or empty v2 shows
    /// nothing. Otherwise each of m8 and w8 that is "0" shows its own notice, so at most one of
    /// those two appears.
    /// </summary>
    private string __funcionesgps_x450() {
      
    try {
if (LCompareEqual(var__funcionesgps_m8, "0") && LCompareEqual(var__funcionesgps_w8, "0")) {
if ((var__funcionesgps_v2 == "" ? 0 : double.Parse(var__funcionesgps_v2, cul)) < 0) {
System.Windows.Forms.MessageBox.Show("MOON DOWN ALL DAY","",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1);
}
if ((var__funcionesgps_v2 == "" ? 0 : double.Parse(var__funcionesgps_v2, cul)) > 0) {
System.Windows.Forms.MessageBox.Show("MOON UP ALL DAY","",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1);
}
} else {
if (LCompareEqual(var__funcionesgps_m8, "0")) {
System.Windows.Forms.MessageBox.Show("NO MOONRISE THIS DATE","",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1);
}
if (LCompareEqual(var__funcionesgps_w8, "0")) {
System.Windows.Forms.MessageBox.Show("NO MOONSET THIS DATE","",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1);
}
}
return "";
    }
    catch (Exception __ex__) {
      ShowError(__ex__, "__funcionesgps_x450");
      return ""; }
    }
    /// <summary>
    /// Sets var__main_dianoche to "1" and applies a light palette: white backgrounds, black text
    /// and blue altitude text. It also loads the button images, draws the compass bitmap for the
    /// current orientation and scale, and resets the rotation with __main_rotate("0").
    /// </summary>
    private string __main_diascn() {
      
    try {
var__main_dianoche = "1";
__main_fpral.BackColor = System.Drawing.Color.FromArgb(255,255,255);
__main_alt.ForeColor = System.Drawing.Color.FromArgb(0,0,255);
__main_lat.ForeColor = System.Drawing.Color.FromArgb(0,0,0);
__main_lon.ForeColor = System.Drawing.Color.FromArgb(0,0,0);
__main_lbltipovel.ForeColor = System.Drawing.Color.FromArgb(0,0,0);
__main_rumbo.ForeColor = System.Drawing.Color.FromArgb(0,0,0);
__main_lblka.ForeColor = System.Drawing.Color.FromArgb(0,0,0);
__main_lblk.ForeColor = System.Drawing.Color.FromArgb(0,0,0);
__main_lblx.ForeColor = System.Drawing.Color.FromArgb(0,0,0);
__main_lblku.ForeColor = System.Drawing.Color.FromArgb(0,0,0);
__main_fecha.ForeColor = System.Drawing.Color.FromArgb(0,0,0);
__main_hora.ForeColor = System.Drawing.Color.FromArgb(0,0,0);
__main_label1.ForeColor = System.Drawing.Color.FromArgb(0,0,0);
__main_label1.BackColor = System.Drawing.Color.FromArgb(255,255,255);
__main_vel.ForeColor = System.Drawing.Color.FromArgb(0,0,0);
__main_btnmemorizar1.MyBitmap = Other.GetBitmapFromString(b4pdir+"\\inverso.jpg");
__main_btnmemorizar360.MyBitmap = Other.GetBitmapFromString(b4pdir+"\\Red_Button1.gif");
__main_btnmemorizar.MyBitmap = Other.GetBitmapFromString(b4pdir+"\\frente.jpg");
__main_btninformar.MyBitmap = Other.GetBitmapFromString(b4pdir+"\\icono_CruzRoja1.gif");
__main_panelalarmaaviso.BackColor = System.Drawing.Color.FromArgb(255,255,255);
__main_lblavisocrta.ForeColor = System.Drawing.Color.FromArgb(0,0,0);
__main_lblavisocrta.BackColor = System.Drawing.Color.FromArgb(255,255,255);
__main_imglimitegps.MyBitmap = Other.GetBitmapFromString(b4pdir+"\\signal.gif");
__main_imglimitegps.BackColor = System.Drawing.Color.FromArgb(212,208,200);
__main_lbldistancia.ForeColor = System.Drawing.Color.FromArgb(0,0,0);
__main_lbldistancia.BackColor = System.Drawing.Color.FromArgb(255,255,255);
// ARGB -16777216 is 0xFF000000, opaque black.
__main_label13.ForeColor = System.Drawing.Color.FromArgb(-16777216);
if (LCompareEqual(var__main_orientacion, "P")) {
// A width factor of at most 1 picks the small bitmap and anything larger picks the big one. An
// empty factor parses as 0, so it also gets the small one.
if ((var__main_gblfactorancho == "" ? 0 : double.Parse(var__main_gblfactorancho, cul)) <= 1) {
__main_fpral.drawImage(__main_fpral.graphics,Other.GetBitmapFromString(b4pdir+"\\brujula1.gif"),(int)((130 * (var__main_gblfactorancho == "" ? 0 : double.Parse(var__main_gblfactorancho, cul)))),(int)((0 * (System.Math.Floor(var__main_gblfactoralto == "" ? 0 : double.Parse(var__main_gblfactoralto, cul))))));
} else {
__main_fpral.drawImage(__main_fpral.graphics,Other.GetBitmapFromString(b4pdir+"\\brujula1big.gif"),(int)((130 * (var__main_gblfactorancho == "" ? 0 : double.Parse(var__main_gblfactorancho, cul)))),(int)((0 * (System.Math.Floor(var__main_gblfactoralto == "" ? 0 : double.Parse(var__main_gblfactoralto, cul))))));
}
} else {
if ((var__main_gblfactorancho == "" ? 0 : double.Parse(var__main_gblfactorancho, cul)) <= 1) {
__main_fpral.drawImage(__main_fpral.graphics,Other.GetBitmapFromString(b4pdir+"\\brujula1.gif"),(int)((0 * (var__main_gblfactorancho == "" ? 0 : double.Parse(var__main_gblfactorancho, cul)))),(int)((75 * (System.Math.Floor(var__main_gblfactoralto == "" ? 0 : double.Parse(var__main_gblfactoralto, cul))))));
} else {
__main_fpral.drawImage(__main_fpral.graphics,Other.GetBitmapFromString(b4pdir+"\\brujula1big.gif"),(int)((0 * (var__main_gblfactorancho == "" ? 0 : double.Parse(var__main_gblfactorancho, cul)))),(int)((75 * (System.Math.Floor(var__main_gblfactoralto == "" ? 0 : double.Parse(var__main_gblfactoralto, cul))))));
}
}
__main_rotate("0");
      
    return "";
    }
    catch (Exception __ex__) {
      ShowError(__ex__, "__main_diascn");
      return ""; }
    }
    /// <summary>
    /// Hides the position labels and shows the bar and label for the band named in var__main_banda,
    /// setting the bar to the level plus 2. For example, "3" displays 5. If anything after
    /// errorLabel = 1 throws, such as an unparsable level or a value the bar rejects, the method
    /// re-enters with the err flag set and returns without changing anything or showing an error.
    /// </summary>
    private string __main_mostrar_intensidad(string var__main_banda, string var__main_i) {
      
    int errorLabel = 0;
    try {
    if (err__main_mostrar_intensidad > 0 && err__main_mostrar_intensidad == 1) {
    err__main_mostrar_intensidad = 0;
    } else {
    __main_lat.Visible = bool.Parse("false".ToLower(cul));
    __main_lon.Visible = bool.Parse("false".ToLower(cul));
    __main_alt.Visible = bool.Parse("false".ToLower(cul));
    errorLabel = 1;
    var__main_i = ((var__main_i == "" ? 0 : double.Parse(var__main_i, cul)) + 2).ToString(cul);
    if (LCompareEqual(var__main_banda, "Ka")) {
    __main_progressbarka.Visible = bool.Parse("true".ToLower(cul));
    __main_lblka.Visible = bool.Parse("true".ToLower(cul));
    __main_progressbarka.Value = (int)(var__main_i == "" ? 0 : double.Parse(var__main_i, cul));
    }
    if (LCompareEqual(var__main_banda, "K")) {
    __main_progressbark.Visible = bool.Parse("true".ToLower(cul));
    __main_lblk.Visible = bool.Parse("true".ToLower(cul));
    __main_progressbark.Value = (int)(var__main_i == "" ? 0 : double.Parse(var__main_i, cul));
    }
    if (LCompareEqual(var__main_banda, "X")) {
    __main_progressbarx.Visible = bool.Parse("true".ToLower(cul));
    __main_lblx.Visible = bool.Parse("true".ToLower(cul));
    __main_progressbarx.Value = (int)(var__main_i == "" ? 0 : double.Parse(var__main_i, cul));
    }
    if (LCompareEqual(var__main_banda, "Ku")) {
    __main_progressbarku.Visible = bool.Parse("true".ToLower(cul));
    __main_lblku.Visible = bool.Parse("true".ToLower(cul));
    __main_progressbarku.Value = (int)(var__main_i == "" ? 0 : double.Parse(var__main_i, cul));
    }
    }
    return "";
    }
    catch (Exception __ex__) {
      if (errorLabel > 0) {
        lastError = __ex__; err__main_mostrar_intensidad = errorLabel; localVars = new string[0];
        return __main_mostrar_intensidad(var__main_banda,var__main_i);
      }
      ShowError(__ex__, "__main_mostrar_intensidad");
      return ""; }
    }
    /// <summary>
    /// Removes every row of __main_temp whose X cell is "3". After each deletion, AcceptChanges
    /// shifts the row indices, so the scan restarts from row 0. It stops only after a full pass
    /// finds no match, which makes the work grow with rows times matches.
    /// </summary>
    private string __funciones_borrartablatemptemporales() {
      
    try {
string borrado = "";
string fila = "";
double borradoCount = 0;
double borradoIndex = 0;
borrado = "0";
if (__main_temp.dataTable.DefaultView.Count > 0) {
while (LCompareEqual(borrado, "0")) {
borrado = "1";
fila = "0";
// The last index is recomputed on each pass because every deletion shortens the view.
borradoCount = __main_temp.dataTable.DefaultView.Count - 1;
borradoIndex = double.Parse(fila, cul);
while (borradoIndex <= borradoCount) {
if ((string)(__main_temp.GetCell("X",(int)(fila == "" ? 0 : double.Parse(fila, cul)),true)) == "3") {
__main_temp.dataTable.DefaultView[(int)(fila == "" ? 0 : double.Parse(fila, cul))].Delete();
__main_temp.dataTable.AcceptChanges();
borrado = "0";
break;
}
borradoIndex = borradoIndex + 1;
fila = (borradoIndex).ToString(cul);
}
}
}
return "";
    }
    catch (Exception __ex__) {
      ShowError(__ex__, "__funciones_borrartablatemptemporales");
      return ""; }
    }
    /// <summary>
    /// Strips trailing spaces only; tabs and other whitespace stay. The index walks back from the
    /// last character while it sees ' '. For "ab  " it stops at 1 ('b') and returns the first 2
    /// characters, "ab". An all-space or empty string drives the index to -1, the &gt;= 0 test
    /// short-circuits before indexing, and a zero-length substring is returned.
    /// </summary>
    private string __main_rtrim(string var__main_str) {
      
    try {
string conteo = "";
conteo = (var__main_str.Length).ToString(cul);
do {
conteo = ((conteo == "" ? 0 : double.Parse(conteo, cul)) - 1).ToString(cul);
} while ((conteo == "" ? 0 : double.Parse(conteo, cul)) >= 0 && var__main_str[(int)(conteo == "" ? 0 : double.Parse(conteo, cul))].ToString(cul) == " ");
return Other.SubString(var__main_str,0,(int)((conteo == "" ? 0 : double.Parse(conteo, cul)) + 1));
    }
    catch (Exception __ex__) {
      ShowError(__ex__, "__main_rtrim");
      return ""; }
    }
    /// <summary>
    /// Keeps a running sum of numeric speed readings in var__main_vmedia and a tick count in
    /// var__main_tmedia, and shows the floored average. For example, a sum of 250 over 3 ticks
    /// shows 83. A non-numeric reading still adds a tick, which lowers the average. The form is
    /// closed once the count reaches 900 ticks.
    /// </summary>
    private string __main_timer5_tick() {
      
    try {
System.Windows.Forms.Application.DoEvents();
if (Other.IsNumber(__main_vel.Text).ToLower(cul) == "true") {
var__main_vmedia = ((var__main_vmedia == "" ? 0 : double.Parse(var__main_vmedia, cul)) + double.Parse(__main_vel.Text, cul)).ToString(cul);
}
var__main_tmedia = ((var__main_tmedia == "" ? 0 : double.Parse(var__main_tmedia, cul)) + 1).ToString(cul);
if (Other.IsNumber(__main_vel.Text).ToLower(cul) == "true") {
__main_lbltccgpsvelactual.Text = __main_vel.Text;
}
__main_lbltccgpsvmedia.Text = (System.Math.Floor((var__main_vmedia == "" ? 0 : double.Parse(var__main_vmedia, cul)) / (var__main_tmedia == "" ? 0 : double.Parse(var__main_tmedia, cul)))).ToString(cul);
// The limit is read as a number from __main_imgbtntccgpsvmedia's text, so that text must parse or
// the tick ends in ShowError.
if (double.Parse(__main_lbltccgpsvmedia.Text, cul) > double.Parse(__main_imgbtntccgpsvmedia.Text, cul)) {
// ARGB -65536 is 0xFFFF0000, opaque red.
__main_lbltccgpsvmedia.ForeColor = System.Drawing.Color.FromArgb(-65536);
// var__main_actalarmatramo stops the looping sound from being restarted on every tick while the
// average stays above the limit.
if (LCompareEqual(var__main_actalarmatramo, "false")) {
if (htControls["__main_fmod1"] != null) {
CEnhancedObject.htShemotAzamim.Remove(htControls["__main_fmod1"]);
}
__main_fmod1 = new FMOD.FMOD();
htControls["__main_fmod1"] = __main_fmod1;
CEnhancedObject.htShemotAzamim[__main_fmod1] = "__main_fmod1";
var__main_estoysonando = "true";
__main_fmod1.PlayLoop(b4pdir+"\\fintramo.mp3");
var__main_actalarmatramo = "true";
}
} else {
var__main_actalarmatramo = "false";
// var__main_estoysonando records that the loop was started, so a stop is only sent when a sound is
// actually playing.
if (LCompareEqual(var__main_estoysonando, "true")) {
var__main_estoysonando = "false";
if (htControls["__main_fmod1"] != null) {
CEnhancedObject.htShemotAzamim.Remove(htControls["__main_fmod1"]);
}
__main_fmod1 = new FMOD.FMOD();
htControls["__main_fmod1"] = __main_fmod1;
CEnhancedObject.htShemotAzamim[__main_fmod1] = "__main_fmod1";
__main_fmod1.Play("");
__main_fmod1.Stop1();
}
__main_lbltccgpsvmedia.ForeColor = System.Drawing.Color.FromArgb(-16777216);
var__main_actalarmatramo = "false";
}
// The count is in ticks; the time this spans depends on the timer interval.
if ((var__main_tmedia == "" ? 0 : double.Parse(var__main_tmedia, cul)) >= 900) {
__main_ftccgps.close();
}
      
    return "";
    }
    catch (Exception __ex__) {
      ShowError(__ex__, "__main_timer5_tick");
      return ""; }
    }
    /// <summary>
    /// Maps code "1" to "5" onto the language field as ES, C, UK, F and NL, ticks the matching menu
    /// item and clears the other four. It then writes the raw code to the LANG column of the GPS
    /// row with ID 1. An unknown code clears every item and leaves var__main_lang unchanged, but it
    /// is still saved.
    /// </summary>
    private string __main_sel_lang(string var__main_a) {
      
    try {
string esa = "";
string cata = "";
string uka = "";
string fra = "";
string nla = "";
esa = "false";
nla = "false";
fra = "false";
uka = "false";
cata = "false";
bool matched = false;
string option = var__main_a;
while (true) {
if (option == "1") {
esa = "true";
var__main_lang = "ES";
matched=true;
break;
} else  if (option == "2") {
cata = "true";
var__main_lang = "C";
matched=true;
break;
} else  if (option == "3") {
uka = "true";
var__main_lang = "UK";
matched=true;
break;
} else  if (option == "4") {
fra = "true";
var__main_lang = "F";
matched=true;
break;
} else  if (option == "5") {
nla = "true";
var__main_lang = "NL";
matched=true;
break;
}
// An empty code is turned into "0" and checked once more. No case matches "0", so the loop runs at
// most twice and never spins.
if (matched || option != "") break;
option = "0";
}
__main_es.Checked = bool.Parse(esa.ToLower(cul));
__main_cat.Checked = bool.Parse(cata.ToLower(cul));
__main_uk.Checked = bool.Parse(uka.ToLower(cul));
__main_fr.Checked = bool.Parse(fra.ToLower(cul));
__main_nl.Checked = bool.Parse(nla.ToLower(cul));
if (htControls["__main_qryconfig"] != null) {
CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);
}
__main_qryconfig = new B4PSQL.Command("", __main_dbconfig.Value);
htControls["__main_qryconfig"] = __main_qryconfig;
CEnhancedObject.htShemotAzamim[__main_qryconfig] = "__main_qryconfig";
__main_qryconfig.AddParameter("LANG");
// The transaction is opened before the parameter is set, and the catch ends it if the update
// throws.
__main_dbconfig.BeginTransaction();
__main_qryconfig.SetParameter("LANG", var__main_a);
__main_qryconfig.CommandText = "UPDATE GPS";
__main_qryconfig.CommandText = __main_qryconfig.CommandText + " SET LANG =@LANG";
__main_qryconfig.CommandText = __main_qryconfig.CommandText + " WHERE ID=1";
__main_qryconfig.ExecuteNonQuery();
__main_dbconfig.EndTransaction();
return "";
    }
    catch (Exception __ex__) {
      __main_dbconfig.EndTransaction();
      ShowError(__ex__, "__main_sel_lang");
      return ""; }
    }

}
}
