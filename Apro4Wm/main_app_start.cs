/*
 * Runs the start-up sequence for the main form: it creates and registers runtime objects such as
 * the notify icon, phone, sounds, databases, track bars and GPS objects. It works out layout scale
 * factors from the primary screen size and rescales the form's controls. It then reads settings
 * from the config database and applies the language, licence, backlight, online and GPS choices
 * before showing the form. Each created object is stored under its name in htControls and mapped
 * back from object to name in CEnhancedObject.htShemotAzamim. Scale factors are kept as strings,
 * and an empty factor counts as zero wherever it is used.
 */
using System;

namespace Telnorel
{
	public partial class b4p
	{
		/// <summary>
		/// Always returns an empty string. The method calls itself once from its catch block to
		/// report a failure, and err__main_app_start tells that inner call to show the message
		/// instead of running setup again.
		/// </summary>
		private string __main_app_start() {
			// controlName and loopIndex are the state the catch block saves into localVars, so the
			// re-entered call can restore where the control-scaling loop stopped.
			string			    controlName = "";
			string			    loopIndex = "";
			// matched and selectValue are reused by every select-style block below: a case sets
			// matched, and the loop after the switch decides whether to try again.
			bool			    matched = false;
			string			    selectValue = "";
			// Stays 0 until setup passes the registry initialisation. While it is 0, a failure
			// goes to ShowError; after it becomes 1, a failure re-enters this method and shows a
			// localized message box.
			int			        errorLabel = 0;
			try {
				// A non-zero value means this call was made from the catch block below, not by
				// normal start-up.
				if (err__main_app_start > 0) //Error Handler
				{
					// Restores the values the catch block saved: slot 19 holds the loop index and
					// slot 0 holds the control name, matching the layout of savedVars.
					loopIndex = localVars[19];
					controlName = localVars[0];
					// The flag is cleared before the message box is shown, so any later call runs
					// the full setup. The message text comes from __main_msg_box with key "1" in
					// the current language, and returning here skips every setup step after the
					// one that failed.
					if (err__main_app_start == 1) {
						err__main_app_start = 0;
						System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang , ("1")) , ("") , System.Windows.Forms.MessageBoxButtons.OK , System.Windows.Forms.MessageBoxIcon.Question , System.Windows.Forms.MessageBoxDefaultButton.Button1);
						return "";
					}
				}
				// Each object below is created with the same four steps. First the name of any
				// earlier object with this key is removed from the reverse map. Then a new
				// instance is created, stored in htControls under its name, and mapped back to
				// that name. Running start-up twice therefore leaves one entry per name in each
				// map.
				if (htControls[("__main_ni")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_ni")]); }
				__main_ni = new NotifyIconNS.NotifyIcon();
				htControls[("__main_ni")] = __main_ni;
				CEnhancedObject.htShemotAzamim[__main_ni] = "__main_ni";
				// The string literal is lowered and converted, so this passes true; the same
				// pattern supplies true or false to the other boolean settings in this method.
				__main_ni.Version6andAbove = Convert.ToBoolean(("true").ToLower(cul));
				__main_ni.Add();
				if (htControls[("__main_smsinterceptor1")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_smsinterceptor1")]); }
				__main_smsinterceptor1 = new Email.SMSInterceptor();
				htControls[("__main_smsinterceptor1")] = __main_smsinterceptor1;
				CEnhancedObject.htShemotAzamim[__main_smsinterceptor1] = "__main_smsinterceptor1";
				if (htControls[("__main_smsmsg")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_smsmsg")]); }
				__main_smsmsg = new Email.SMSMessage();
				htControls[("__main_smsmsg")] = __main_smsmsg;
				CEnhancedObject.htShemotAzamim[__main_smsmsg] = "__main_smsmsg";
				if (htControls[("__main_phone1")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_phone1")]); }
				// The phone object is bound to the form named FPral, looked up at runtime through
				// GetControlStringOrRef.
				__main_phone1 = new Phone.Phone(((System.Windows.Forms.Form)(CEnhancedObject.GetControlStringOrRef("main", "FPral"))));
				htControls[("__main_phone1")] = __main_phone1;
				CEnhancedObject.htShemotAzamim[__main_phone1] = "__main_phone1";
				// Both call events go to the one shared handler MetapelEruim. The handlers are
				// attached only after the phone is registered in htControls and htShemotAzamim.
				__main_phone1.TalkingEnd += new System.EventHandler(CEnhancedObject.MetapelEruim);
				__main_phone1.TalkingStart += new System.EventHandler(CEnhancedObject.MetapelEruim);
				if (htControls[("__main_speaker")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_speaker")]); }
				__main_speaker = new hssNET.Speaker();
				htControls[("__main_speaker")] = __main_speaker;
				CEnhancedObject.htShemotAzamim[__main_speaker] = "__main_speaker";
				// The speaker is opened with fixed literal arguments, so no configuration value
				// affects it.
				__main_speaker.open(44100,16,Convert.ToBoolean(("true").ToLower(cul)),0,16);
				if (htControls[("__main_sonidoalarmaprox")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_sonidoalarmaprox")]); }
				__main_sonidoalarmaprox = new hssNET.Sound();
				htControls[("__main_sonidoalarmaprox")] = __main_sonidoalarmaprox;
				CEnhancedObject.htShemotAzamim[__main_sonidoalarmaprox] = "__main_sonidoalarmaprox";
				// Only two of the four sound objects load a file here, both from the program
				// folder held in b4pdir. The sonidord and sonidovoces objects are created empty.
				__main_sonidoalarmaprox.load(b4pdir + ("\\SCAlarma.wav"));
				if (htControls[("__main_sonidoexceso")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_sonidoexceso")]); }
				__main_sonidoexceso = new hssNET.Sound();
				htControls[("__main_sonidoexceso")] = __main_sonidoexceso;
				CEnhancedObject.htShemotAzamim[__main_sonidoexceso] = "__main_sonidoexceso";
				__main_sonidoexceso.load(b4pdir + ("\\fintramo.wav"));
				if (htControls[("__main_sonidord")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_sonidord")]); }
				__main_sonidord = new hssNET.Sound();
				htControls[("__main_sonidord")] = __main_sonidord;
				CEnhancedObject.htShemotAzamim[__main_sonidord] = "__main_sonidord";
				if (htControls[("__main_sonidovoces")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_sonidovoces")]); }
				__main_sonidovoces = new hssNET.Sound();
				htControls[("__main_sonidovoces")] = __main_sonidovoces;
				CEnhancedObject.htShemotAzamim[__main_sonidovoces] = "__main_sonidovoces";
				if (htControls[("__main_canalrd")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_canalrd")]); }
				// Four separate channel objects are created, one for each sound group: rd, prox,
				// voces and exceso.
				__main_canalrd = new hssNET.Channel1();
				htControls[("__main_canalrd")] = __main_canalrd;
				CEnhancedObject.htShemotAzamim[__main_canalrd] = "__main_canalrd";
				if (htControls[("__main_canalprox")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_canalprox")]); }
				__main_canalprox = new hssNET.Channel1();
				htControls[("__main_canalprox")] = __main_canalprox;
				CEnhancedObject.htShemotAzamim[__main_canalprox] = "__main_canalprox";
				if (htControls[("__main_canalvoces")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_canalvoces")]); }
				__main_canalvoces = new hssNET.Channel1();
				htControls[("__main_canalvoces")] = __main_canalvoces;
				CEnhancedObject.htShemotAzamim[__main_canalvoces] = "__main_canalvoces";
				if (htControls[("__main_canalexceso")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_canalexceso")]); }
				__main_canalexceso = new hssNET.Channel1();
				htControls[("__main_canalexceso")] = __main_canalexceso;
				CEnhancedObject.htShemotAzamim[__main_canalexceso] = "__main_canalexceso";
				// Runs while errorLabel is still 0, so a failure in the registry initialisation is
				// reported by ShowError and does not use the localized message path.
				__main_inicializar_registro();
				// Lowering and then replacing every "m" with "M" turns "dd/mm/yyyy" into
				// "dd/MM/yyyy".
				dateFormat = ("dd/mm/yyyy").ToLower(cul).Replace(("m"),("M"));
				// From here on, a thrown exception re-enters this method through the catch block.
				errorLabel = 1;
				// Width and usable height are kept as culture-formatted strings because the select
				// blocks below compare them as exact text. The height has 52*scaleY subtracted.
				// For example, a 240x320 screen with scaleY 1 gives "240" and "268".
				var__main_gblancho = ((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 1d)).ToString(cul);
				var__main_gblalto = (((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52d * scaleY) / 1d)).ToString(cul);
				// Landscape is chosen only when the width is strictly greater than the adjusted
				// height; equal values count as portrait. For example, 320x240 with scaleY 1 gives
				// 320 > 188, so the result is landscape.
				if ((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 1d) > ((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52d * scaleY) / 1d)) {
					// In landscape the vertical factor var__main_gblfactoralto is taken from the
					// screen width, and the horizontal factor var__main_gblfactorancho from the
					// adjusted height.
					var__main_orientacion = ("L");
					matched = false;
					selectValue = var__main_gblancho;
					// The switch runs once on the measured value. A width matching no case leaves
					// the factor at its previous value. The retry with "0" happens only when the
					// value is empty, and "0" also matches no case, so the loop then ends.
					while (true) {
						switch (selectValue){
							case ("240"): 
							var__main_gblfactoralto = ("1");
							matched = true;
							break;
							case ("320"): 
							var__main_gblfactoralto = ("1");
							matched = true;
							break;
							case ("640"): 
							var__main_gblfactoralto = ("2");
							matched = true;
							break;
							case ("400"): 
							var__main_gblfactoralto = ("1.3");
							matched = true;
							break;
							case ("800"): 
							var__main_gblfactoralto = ("2.6");
							matched = true;
							break;
						}
						if (matched || selectValue != ("")) break;
						selectValue = ("0");
					}
					matched = false;
					// The landscape height decides the horizontal factor. For example, 320x240 at
					// scaleY 1 gives an adjusted height of 188 and a factor of "0.8", while the
					// width "320" gave a vertical factor of "1".
					selectValue = var__main_gblalto;
					while (true) {
						switch (selectValue){
							case ("188"): 
							var__main_gblfactorancho = ("0.8");
							matched = true;
							break;
							case ("428"): 
							var__main_gblfactorancho = ("2");
							matched = true;
							break;
							case ("960"): 
							var__main_gblfactorancho = ("3");
							matched = true;
							break;
						}
						if (matched || selectValue != ("")) break;
						selectValue = ("0");
					}
				}
				else {
					var__main_orientacion = ("P");
					matched = false;
					// In portrait each dimension sets its own factor: the width sets the
					// horizontal factor, with 238 and 240 both giving "1".
					selectValue = var__main_gblancho;
					while (true) {
						switch (selectValue){
							case ("240"): 
							case ("238"): 
							var__main_gblfactorancho = ("1");
							matched = true;
							break;
							case ("320"): 
							var__main_gblfactorancho = ("1");
							matched = true;
							break;
							case ("480"): 
							var__main_gblfactorancho = ("2");
							matched = true;
							break;
							case ("960"): 
							var__main_gblfactorancho = ("3");
							matched = true;
							break;
						}
						if (matched || selectValue != ("")) break;
						selectValue = ("0");
					}
					matched = false;
					// The portrait adjusted height sets the vertical factor. For example, 480x640
					// with scaleY 2 gives 640-104 = 536, which maps to "2". A fractional result
					// such as "535.5" matches no case and leaves the factor unchanged.
					selectValue = var__main_gblalto;
					while (true) {
						switch (selectValue){
							case ("268"): 
							var__main_gblfactoralto = ("1");
							matched = true;
							break;
							case ("588"): 
							case ("536"): 
							var__main_gblfactoralto = ("2");
							matched = true;
							break;
							case ("348"): 
							var__main_gblfactoralto = ("1.3");
							matched = true;
							break;
							case ("748"): 
							case ("696"): 
							var__main_gblfactoralto = ("2.6");
							matched = true;
							break;
							case ("188"): 
							var__main_gblfactoralto = ("0.8");
							matched = true;
							break;
						}
						if (matched || selectValue != ("")) break;
						selectValue = ("0");
					}
				}
				// The form-library resize routine runs after both factors are set and before any
				// control is rescaled.
				__main_formlib_resize();
				// Lists every control on the "main" form. The loop keeps its index both as a
				// double counter and as the string loopIndex, which the error path saves.
				var__main_names = this.Other.GetControls("main",(""));
				loopIndex = ("0");
				// For an empty array, loopEnd is -1 and the loop body never runs.
				double loopEnd = (((Array)var__main_names).GetLength(0) - 1d);
				double loopCounter = Convert.ToDouble(loopIndex,cul);
				while (loopCounter <= loopEnd)
				{
					controlName = ((string[])var__main_names)[(int)(loopIndex == ("") ? 0 : Convert.ToDouble(loopIndex,cul))];
					// A null name becomes empty before it is used to look up the control type.
					if (controlName == null) controlName = "";
					string controlType = this.Other.ControlType("main",controlName);
					// Controls of these nine types are scaled independently: vertical values by
					// the vertical factor and horizontal values by the horizontal factor. Types
					// not listed in either branch keep their designed bounds.
					if (controlType == ("Button") || controlType == ("Label") || controlType == ("Table") || controlType == ("TextBox") || controlType == ("NumUpDown") || controlType == ("ComboBox") || controlType == ("CheckBox") || controlType == ("Panel") || controlType == ("RadioBtn")) {
						// The control is found under "_" followed by the fixed-up, lower-cased
						// control name, which is the key style htControls uses for form controls.
						System.Windows.Forms.Control control = ((System.Windows.Forms.Control)(htControls["_" + Other.FixRuntimeControlName(controlName,"main").ToLower(cul)]));
						// Dividing an int by 1 leaves it unchanged. The product is truncated by
						// the int cast, so Top 75 with factor 1.3 becomes 97. An empty factor
						// string scales the value to 0.
						control.Top = (int)(control.Top / 1 * (var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul)) * 1d);
						control.Left = (int)(control.Left / 1 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)) * 1d);
						control.Height = (int)(control.Height / 1 * (var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul)) * 1d);
						control.Width = (int)(control.Width / 1 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)) * 1d);
					}
					else if (controlType == ("ImageButton") || controlType == ("Image")) {
						System.Windows.Forms.Control control = ((System.Windows.Forms.Control)(htControls["_" + Other.FixRuntimeControlName(controlName,"main").ToLower(cul)]));
						control.Top = (int)(control.Top / 1 * (var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul)) * 1d);
						control.Left = (int)(control.Left / 1 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)) * 1d);
						control.Height = (int)(control.Height / 1 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)) * 1d);
						control.Width = (int)(control.Width / 1 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)) * 1d);
					}
					// The counter moves first, and its string copy is updated so loopIndex always
					// names the next control to process.
					loopCounter = loopCounter + 1d;
					loopIndex = loopCounter.ToString(cul);
				}
				if (htControls[("__main_fmod1")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_fmod1")]); }
				// The sound-library object is created after the layout pass, so a failure here
				// goes through the localized error path.
				__main_fmod1 = new FMOD.FMOD();
				htControls[("__main_fmod1")] = __main_fmod1;
				CEnhancedObject.htShemotAzamim[__main_fmod1] = "__main_fmod1";
				if (htControls[("__main_dbsystem")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_dbsystem")]); }
				__main_dbsystem = new B4PSQL.Connection();
				htControls[("__main_dbsystem")] = __main_dbsystem;
				CEnhancedObject.htShemotAzamim[__main_dbsystem] = "__main_dbsystem";
				// Both database files are opened from b4pdir with a "Data Source = " connection
				// string. The config connection opened next is the one every settings query below
				// runs on.
				__main_dbsystem.Open(("Data Source = ") + b4pdir + ("\\System.tsi"));
				if (htControls[("__main_dbconfig")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_dbconfig")]); }
				__main_dbconfig = new B4PSQL.Connection();
				htControls[("__main_dbconfig")] = __main_dbconfig;
				CEnhancedObject.htShemotAzamim[__main_dbconfig] = "__main_dbconfig";
				__main_dbconfig.Open(("Data Source = ") + b4pdir + ("\\config.tsi"));
				if (htControls[("__main_hardware")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_hardware")]); }
				__main_hardware = new System.Hardware();
				htControls[("__main_hardware")] = __main_hardware;
				CEnhancedObject.htShemotAzamim[__main_hardware] = "__main_hardware";
				__main_vel.Text = ("0");
				// The same ARGB value becomes both the shared transparency colour and the
				// foreground brush colour.
				System.Drawing.Color transparentColor = System.Drawing.Color.FromArgb(-8126332);
				transColor = transparentColor;
				foreBrush.Color = transparentColor;
				if (htControls[("__main_formlib")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_formlib")]); }
				// The form library is bound to the FPral form and to this object. Its Resize event
				// goes to the same shared handler used for the phone events.
				__main_formlib = new FormLib.FormLib(((System.Windows.Forms.Form)(CEnhancedObject.GetControlStringOrRef("main", "FPral"))),this);
				htControls[("__main_formlib")] = __main_formlib;
				CEnhancedObject.htShemotAzamim[__main_formlib] = "__main_formlib";
				__main_formlib.Resize += new System.EventHandler(CEnhancedObject.MetapelEruim);
				// Three labels get fixed text alignments: left, centre and right.
				__main_formlib.TextAlignment((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "Label1"),  __main_formlib.alLeft);
				__main_formlib.TextAlignment((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "LblTCCGpsTitulo"),  __main_formlib.alCenter);
				__main_formlib.TextAlignment((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "LblDistancia"),  __main_formlib.alRight);
				__main_formlib.MinimizeBox = Convert.ToBoolean(("true").ToLower(cul));
				if (htControls[("__main_trackvolvoz")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_trackvolvoz")]); }
				// Every track bar is placed on the FVolumen panel with a design-size rectangle
				// scaled by the factors: x and width by the horizontal factor, y and height by the
				// vertical factor. With both factors 2, this first bar is created at (30,40) with
				// size 100x200.
				__main_trackvolvoz = new TrackBar.TrackBar(((System.Windows.Forms.Control)(CEnhancedObject.GetControlStringOrRef("main", "FVolumen"))),(int)((15 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))),(int)((20 * (var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul)))),(int)((50 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))),(int)((100 * (var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul)))),Convert.ToBoolean(("true").ToLower(cul)));
				htControls[("__main_trackvolvoz")] = __main_trackvolvoz;
				CEnhancedObject.htShemotAzamim[__main_trackvolvoz] = "__main_trackvolvoz";
				if (htControls[("__main_trackvolex")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_trackvolex")]); }
				// The four volume bars share y 20 and a 50x100 size, and sit at design x 15, 76,
				// 136 and 196. Each is created with true as its last argument.
				__main_trackvolex = new TrackBar.TrackBar(((System.Windows.Forms.Control)(CEnhancedObject.GetControlStringOrRef("main", "FVolumen"))),(int)((76 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))),(int)((20 * (var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul)))),(int)((50 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))),(int)((100 * (var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul)))),Convert.ToBoolean(("true").ToLower(cul)));
				htControls[("__main_trackvolex")] = __main_trackvolex;
				CEnhancedObject.htShemotAzamim[__main_trackvolex] = "__main_trackvolex";
				if (htControls[("__main_trackvolprox")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_trackvolprox")]); }
				__main_trackvolprox = new TrackBar.TrackBar(((System.Windows.Forms.Control)(CEnhancedObject.GetControlStringOrRef("main", "FVolumen"))),(int)((136 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))),(int)((20 * (var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul)))),(int)((50 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))),(int)((100 * (var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul)))),Convert.ToBoolean(("true").ToLower(cul)));
				htControls[("__main_trackvolprox")] = __main_trackvolprox;
				CEnhancedObject.htShemotAzamim[__main_trackvolprox] = "__main_trackvolprox";
				if (htControls[("__main_trackvolrd")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_trackvolrd")]); }
				__main_trackvolrd = new TrackBar.TrackBar(((System.Windows.Forms.Control)(CEnhancedObject.GetControlStringOrRef("main", "FVolumen"))),(int)((196 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))),(int)((20 * (var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul)))),(int)((50 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))),(int)((100 * (var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul)))),Convert.ToBoolean(("true").ToLower(cul)));
				htControls[("__main_trackvolrd")] = __main_trackvolrd;
				CEnhancedObject.htShemotAzamim[__main_trackvolrd] = "__main_trackvolrd";
				if (htControls[("__main_trackpanvoz")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_trackpanvoz")]); }
				// The four pan bars are shorter, 50x30 at design y 120, sit at x 0, 60, 120 and
				// 180, and are created with false as their last argument.
				__main_trackpanvoz = new TrackBar.TrackBar(((System.Windows.Forms.Control)(CEnhancedObject.GetControlStringOrRef("main", "FVolumen"))),(int)((0 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))),(int)((120 * (var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul)))),(int)((50 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))),(int)((30 * (var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul)))),Convert.ToBoolean(("false").ToLower(cul)));
				htControls[("__main_trackpanvoz")] = __main_trackpanvoz;
				CEnhancedObject.htShemotAzamim[__main_trackpanvoz] = "__main_trackpanvoz";
				if (htControls[("__main_trackpanex")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_trackpanex")]); }
				__main_trackpanex = new TrackBar.TrackBar(((System.Windows.Forms.Control)(CEnhancedObject.GetControlStringOrRef("main", "FVolumen"))),(int)((60 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))),(int)((120 * (var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul)))),(int)((50 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))),(int)((30 * (var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul)))),Convert.ToBoolean(("false").ToLower(cul)));
				htControls[("__main_trackpanex")] = __main_trackpanex;
				CEnhancedObject.htShemotAzamim[__main_trackpanex] = "__main_trackpanex";
				if (htControls[("__main_trackpanprox")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_trackpanprox")]); }
				__main_trackpanprox = new TrackBar.TrackBar(((System.Windows.Forms.Control)(CEnhancedObject.GetControlStringOrRef("main", "FVolumen"))),(int)((120 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))),(int)((120 * (var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul)))),(int)((50 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))),(int)((30 * (var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul)))),Convert.ToBoolean(("false").ToLower(cul)));
				htControls[("__main_trackpanprox")] = __main_trackpanprox;
				CEnhancedObject.htShemotAzamim[__main_trackpanprox] = "__main_trackpanprox";
				if (htControls[("__main_trackpanrd")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_trackpanrd")]); }
				__main_trackpanrd = new TrackBar.TrackBar(((System.Windows.Forms.Control)(CEnhancedObject.GetControlStringOrRef("main", "FVolumen"))),(int)((180 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))),(int)((120 * (var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul)))),(int)((50 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))),(int)((30 * (var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul)))),Convert.ToBoolean(("false").ToLower(cul)));
				htControls[("__main_trackpanrd")] = __main_trackpanrd;
				CEnhancedObject.htShemotAzamim[__main_trackpanrd] = "__main_trackpanrd";
				// Volume bars run from 0 to 64 with a tick every 4, giving 16 intervals. Pan bars
				// run from 0 to 255 with a tick every 25.
				__main_trackvolvoz.Minimum = 0;
				__main_trackvolex.Minimum = 0;
				__main_trackvolprox.Minimum = 0;
				__main_trackvolrd.Minimum = 0;
				__main_trackvolvoz.Maximum = 64;
				__main_trackvolex.Maximum = 64;
				__main_trackvolprox.Maximum = 64;
				__main_trackvolrd.Maximum = 64;
				__main_trackvolvoz.TickFrequency = 4;
				__main_trackvolex.TickFrequency = 4;
				__main_trackvolprox.TickFrequency = 4;
				__main_trackvolrd.TickFrequency = 4;
				__main_trackpanvoz.Minimum = 0;
				__main_trackpanex.Minimum = 0;
				__main_trackpanprox.Minimum = 0;
				__main_trackpanrd.Minimum = 0;
				__main_trackpanvoz.Maximum = 255;
				__main_trackpanex.Maximum = 255;
				__main_trackpanprox.Maximum = 255;
				__main_trackpanrd.Maximum = 255;
				__main_trackpanvoz.TickFrequency = 25;
				__main_trackpanex.TickFrequency = 25;
				__main_trackpanprox.TickFrequency = 25;
				__main_trackpanrd.TickFrequency = 25;
				if (htControls[("__main_qryconfig")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_qryconfig")]); }
				// The one command object is reused for all three config queries by changing
				// CommandText. It runs on the config connection's Value.
				__main_qryconfig = new B4PSQL.Command(("") , __main_dbconfig.Value);
				htControls[("__main_qryconfig")] = __main_qryconfig;
				CEnhancedObject.htShemotAzamim[__main_qryconfig] = "__main_qryconfig";
				// Columns are read by position, so the column order of the FTP, GPS and LIMITADOR
				// tables is part of what this method depends on.
				__main_qryconfig.CommandText = ("SELECT * FROM FTP");
				if (htControls[("__main_dsconfig")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_dsconfig")]); }
				// Each query gets a fresh reader registered under the same name. The registration
				// pattern removes the name of the earlier reader from the reverse map first.
				__main_dsconfig = new B4PSQL.DataReader();
				htControls[("__main_dsconfig")] = __main_dsconfig;
				CEnhancedObject.htShemotAzamim[__main_dsconfig] = "__main_dsconfig";
				__main_dsconfig.Value = __main_qryconfig.ExecuteReader();
				// Column 5 of FTP is stored only after it is decrypted. The reader is closed
				// straight away, before the command text changes.
				var__main_vhttp = (__main_decryptit(__main_dsconfig.GetValue((5))));
				__main_dsconfig.Close();
				__main_qryconfig.CommandText = ("SELECT * FROM GPS");
				if (htControls[("__main_dsconfig")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_dsconfig")]); }
				__main_dsconfig = new B4PSQL.DataReader();
				htControls[("__main_dsconfig")] = __main_dsconfig;
				CEnhancedObject.htShemotAzamim[__main_dsconfig] = "__main_dsconfig";
				__main_dsconfig.Value = __main_qryconfig.ExecuteReader();
				// Columns 1 to 5 of the GPS row hold the serial settings. They are used only when
				// the external-GPS path below creates the serial port.
				var__main_puerto = __main_dsconfig.GetValue((1));
				var__main_baudios = __main_dsconfig.GetValue((2));
				var__main_paridad = __main_dsconfig.GetValue((3));
				var__main_bits = __main_dsconfig.GetValue((4));
				var__main_stopbits = __main_dsconfig.GetValue((5));
				var__main_tipo_vel = __main_dsconfig.GetValue((6));
				var__main_huso = __main_dsconfig.GetValue((7));
				var__main_aviso_hora = __main_dsconfig.GetValue((8));
				var__main_fichero_aviso_hora = __main_dsconfig.GetValue((9));
				var__main_filtro1_escaneo = __main_dsconfig.GetValue((10));
				var__main_filtro2_escaneo = __main_dsconfig.GetValue((11));
				var__main_largo_escaneo = __main_dsconfig.GetValue((12));
				var__main_ancho_escaneo = __main_dsconfig.GetValue((13));
				var__main_autospeed = __main_dsconfig.GetValue((14));
				var__main_tipord = __main_dsconfig.GetValue((15));
				// Column 16 is not read. Column 17 is decrypted and then compared as text: "0"
				// hides the GPS-number config control, "1" shows it, and any other value leaves
				// its visibility as it was.
				var__main_rdlock = __main_dsconfig.GetValue((17));
				var__main_rdlock = (__main_decryptit(var__main_rdlock));
				if (LCompareEqual(var__main_rdlock , ("0"))) 
				{
					((System.Windows.Forms.Control)(__main_configgpsnum1)).Visible = Convert.ToBoolean(("false").ToLower(cul));
				}else {
					if (LCompareEqual(var__main_rdlock , ("1"))) 
					{
						((System.Windows.Forms.Control)(__main_configgpsnum1)).Visible = Convert.ToBoolean(("true").ToLower(cul));
					}
				}
				matched = false;
				// Column 18 picks the language code from 1 to 5. That code sets var__main_lang,
				// checks one of five language menu items and clears the other four, then runs that
				// language's switch routine. An unmatched value changes none of these.
				selectValue = __main_dsconfig.GetValue((18));
				while (true) {
					switch (selectValue){
						case ("1"): 
						var__main_lang = ("ES");
						__main_es.Checked = Convert.ToBoolean(("true").ToLower(cul));
						__main_cat.Checked = Convert.ToBoolean(("false").ToLower(cul));
						__main_uk.Checked = Convert.ToBoolean(("false").ToLower(cul));
						__main_fr.Checked = Convert.ToBoolean(("false").ToLower(cul));
						__main_nl.Checked = Convert.ToBoolean(("false").ToLower(cul));
						__main_cambiares();
						matched = true;
						break;
						case ("2"): 
						var__main_lang = ("C");
						__main_es.Checked = Convert.ToBoolean(("false").ToLower(cul));
						__main_cat.Checked = Convert.ToBoolean(("true").ToLower(cul));
						__main_uk.Checked = Convert.ToBoolean(("false").ToLower(cul));
						__main_fr.Checked = Convert.ToBoolean(("false").ToLower(cul));
						__main_nl.Checked = Convert.ToBoolean(("false").ToLower(cul));
						__main_cambiarcat();
						matched = true;
						break;
						case ("3"): 
						var__main_lang = ("UK");
						__main_es.Checked = Convert.ToBoolean(("false").ToLower(cul));
						__main_cat.Checked = Convert.ToBoolean(("false").ToLower(cul));
						__main_uk.Checked = Convert.ToBoolean(("true").ToLower(cul));
						__main_fr.Checked = Convert.ToBoolean(("false").ToLower(cul));
						__main_nl.Checked = Convert.ToBoolean(("false").ToLower(cul));
						__main_cambiaruk();
						matched = true;
						break;
						case ("4"): 
						var__main_lang = ("F");
						__main_es.Checked = Convert.ToBoolean(("false").ToLower(cul));
						__main_cat.Checked = Convert.ToBoolean(("false").ToLower(cul));
						__main_uk.Checked = Convert.ToBoolean(("false").ToLower(cul));
						__main_fr.Checked = Convert.ToBoolean(("true").ToLower(cul));
						__main_nl.Checked = Convert.ToBoolean(("false").ToLower(cul));
						__main_cambiarf();
						matched = true;
						break;
						case ("5"): 
						var__main_lang = ("NL");
						__main_es.Checked = Convert.ToBoolean(("false").ToLower(cul));
						__main_cat.Checked = Convert.ToBoolean(("false").ToLower(cul));
						__main_uk.Checked = Convert.ToBoolean(("false").ToLower(cul));
						__main_fr.Checked = Convert.ToBoolean(("false").ToLower(cul));
						__main_nl.Checked = Convert.ToBoolean(("true").ToLower(cul));
						__main_cambiarnl();
						matched = true;
						break;
					}
					if (matched || selectValue != ("")) break;
					selectValue = ("0");
				}
				// Runs after the language has been chosen. The reader is still open here and stays
				// open until after the RD menu step.
				__main_cargar_msgbox();
				// The decrypted user field starts with a four-character prefix. Characters 4 to 7
				// are skipped and the name is taken from position 8.
				var__main_user = (__main_decryptit(__main_dsconfig.GetValue((19))));
				if (this.Other.SubString(var__main_user,0,4) == ("JAMR")) 
				{
					// With the JAMR prefix, the online menu is disabled. The online flag set here
					// is reassigned further down from column 22 whatever the prefix.
					var__main_user = this.Other.SubString(var__main_user,8,200);
					var__main_datos_online = ("false");
					__main_mnuonline.Enabled = Convert.ToBoolean(("false").ToLower(cul));
					var__main_reguser = ("true");
				}else {
					if (this.Other.SubString(var__main_user,0,4) == ("JMMC")) 
					{
						((System.Windows.Forms.Control)(__main_checkconfigsegundoplano)).Visible = Convert.ToBoolean(("true").ToLower(cul));
						// The JMMC and TRAL prefixes both show the background-config checkbox and
						// enable the online menu. They differ only in the suffix added to the
						// trimmed name, " - Premium" or " - Trial 90".
						var__main_user = ((__funciones_trim(this.Other.SubString(var__main_user,8,200)))) + (" - Premium");
						var__main_reguser = ("true");
						__main_mnuonline.Enabled = Convert.ToBoolean(("true").ToLower(cul));
					}else {
						if (this.Other.SubString(var__main_user,0,4) == ("TRAL")) 
						{
							((System.Windows.Forms.Control)(__main_checkconfigsegundoplano)).Visible = Convert.ToBoolean(("true").ToLower(cul));
							var__main_user = ((__funciones_trim(this.Other.SubString(var__main_user,8,200)))) + (" - Trial 90");
							var__main_reguser = ("true");
							__main_mnuonline.Enabled = Convert.ToBoolean(("true").ToLower(cul));
						}else {
							// Any other prefix marks the user unregistered and shows a demo label
							// in the current language. If the language is none of the five codes,
							// var__main_user keeps the decrypted value.
							if (LCompareEqual(var__main_lang , ("ES"))) {
								var__main_user = ("Versión evaluación");
							} else if (LCompareEqual(var__main_lang , ("C"))) {
								var__main_user = ("Versió evaluació");
							} else if (LCompareEqual(var__main_lang , ("UK"))) {
								var__main_user = ("Demo version");
							} else if (LCompareEqual(var__main_lang , ("F"))) {
								var__main_user = ("Demo version (FR)");
							} else if (LCompareEqual(var__main_lang , ("NL"))) {
								var__main_user = ("Demo version (NL)");
							}
							var__main_reguser = ("false");
						}
					}
				}
				// On a device where cPPC is exactly "true", column 20 is decrypted and compared
				// with the hardware device ID. A mismatch overrides any prefix result and marks
				// the copy unregistered.
				if ((cPPC == "true") && __main_decryptit(__main_dsconfig.GetValue((20))) != __main_hardware.GetDeviceID()) 
				{
					var__main_user = ("Copia No registrada");
					var__main_reguser = ("false");
				}
				// Column 21 set to "1" forces the backlight on; any other value restores normal
				// backlight. The choice is remembered as "1" or "0".
				if (__main_dsconfig.GetValue((21)) == ("1")) 
				{
					__main_hardware.BackLightOn();
					var__main_luzfondo = ("1");
				}else {
					__main_hardware.BackLightNormal();
					var__main_luzfondo = ("0");
				}
				// Only a column 22 value of exactly "0" turns online data off.
				if (__main_dsconfig.GetValue((22)) == ("0")) 
				{
					var__main_datos_online = ("false");
				}else {
					var__main_datos_online = ("true");
				}
				// The "1200" default is replaced at once by column 23 times 120. For example, "10"
				// gives "1200". A value that does not parse throws, and the error goes through the
				// localized message path.
				var__main_tiempoonline = ("1200");
				var__main_tiempoonline = (double.Parse(__main_dsconfig.GetValue((23)), cul) * 120d).ToString(cul);
				var__main_olresponse = __main_dsconfig.GetValue((24));
				var__main_depurar = __main_dsconfig.GetValue((25));
				var__main_depurar_cada = __main_dsconfig.GetValue((26));
				// Port "0" on a device with cPPC "true" selects the built-in GPS driver. Any other
				// combination marks the GPS as external, and the serial and decoder objects are
				// then created further down.
				if (LCompareEqual(var__main_puerto , ("0")) && (cPPC.ToLower(cul) == ("true"))) 
				{
					var__main_gpsexterno = ("false");
					if (htControls[("__main_gpsdrv")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_gpsdrv")]); }
					__main_gpsdrv = new GPS.GPSDriver();
					htControls[("__main_gpsdrv")] = __main_gpsdrv;
					CEnhancedObject.htShemotAzamim[__main_gpsdrv] = "__main_gpsdrv";
				}else {
					var__main_gpsexterno = ("true");
				}
				// The RD menu routine runs while the GPS-table reader is still open, and the
				// reader is closed only after it returns.
				__main_activar_menu_rd();
				__main_dsconfig.Close();
				// Clicks on ImgAlarmaGPS are routed at runtime to the ImgLimiteGPS_Click handler.
				// Both names are fixed up the same way as control keys.
				AddRuntimeEvent(("_" + Other.FixRuntimeControlName(("ImgAlarmaGPS"),"main")),("click"),("_" + Other.FixRuntimeControlName(("ImgLimiteGPS_Click"),"main")));
				if (htControls[("__main_progressbarupdate")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_progressbarupdate")]); }
				// The progress bar is placed on the FFTPDowload panel at design (10,250) with size
				// 210x10, scaled like the track bars.
				__main_progressbarupdate = new ProgressBar.ProgressBar(((System.Windows.Forms.Control)(CEnhancedObject.GetControlStringOrRef("main", "FFTPDowload"))),(int)((10 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))),(int)((250 * (var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul)))),(int)((210 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))),(int)((10 * (var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul)))));
				htControls[("__main_progressbarupdate")] = __main_progressbarupdate;
				CEnhancedObject.htShemotAzamim[__main_progressbarupdate] = "__main_progressbarupdate";
				// Only the row with ID 1 is used for the speed limiter. Its columns 1 to 3 give
				// the limit, the warning file and the percentage.
				__main_qryconfig.CommandText = ("SELECT * FROM LIMITADOR WHERE ID=1");
				if (htControls[("__main_dsconfig")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_dsconfig")]); }
				__main_dsconfig = new B4PSQL.DataReader();
				htControls[("__main_dsconfig")] = __main_dsconfig;
				CEnhancedObject.htShemotAzamim[__main_dsconfig] = "__main_dsconfig";
				__main_dsconfig.Value = __main_qryconfig.ExecuteReader();
				var__main_limitador_vel = __main_dsconfig.GetValue((1));
				var__main_fichero_aviso_vel = __main_dsconfig.GetValue((2));
				var__main_porcentaje_limitador = __main_dsconfig.GetValue((3));
				__main_dsconfig.Close();
				// The info-points and speed-type setup runs after the limiter values are loaded
				// and before any GPS serial object exists.
				__main_inicializar_infopuntos();
				__main_inicializo_tipovel();
				if (LCompareEqual(var__main_gpsexterno , ("true"))) 
				{
					if (htControls[("__main_serial1")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_serial1")]); }
					// Empty config strings turn into 0 for the port, baud rate, data bits and stop
					// bits. Parity is passed as text, and the stop-bits value is cast to float.
					__main_serial1 = new Serial.Serial((int)((var__main_puerto == ("") ? 0 : Convert.ToDouble(var__main_puerto,cul))),(int)((var__main_baudios == ("") ? 0 : Convert.ToDouble(var__main_baudios,cul))),var__main_paridad,(int)((var__main_bits == ("") ? 0 : Convert.ToDouble(var__main_bits,cul))),(float)((var__main_stopbits == ("") ? 0 : Convert.ToDouble(var__main_stopbits,cul))));
					htControls[("__main_serial1")] = __main_serial1;
					CEnhancedObject.htShemotAzamim[__main_serial1] = "__main_serial1";
					if (htControls[("__main_gps1")] != null) { CEnhancedObject.htShemotAzamim.Remove(htControls[("__main_gps1")]); }
					__main_gps1 = new DecodeGPS.GPS();
					htControls[("__main_gps1")] = __main_gps1;
					CEnhancedObject.htShemotAzamim[__main_gps1] = "__main_gps1";
				}
				// The connect handler runs only after the serial and decoder objects exist,
				// whenever the external path created them.
				__main_mnuconnect_click();
				__main_timer2.Enabled = Convert.ToBoolean(("true").ToLower(cul));
				// The form is shown before anything is drawn on its graphics. The compass bitmap
				// is chosen by the horizontal factor: the small image up to 1, the big image above
				// 1.
				__main_fpral.show();
				__main_fpral.ForeLayer = Convert.ToBoolean(("true").ToLower(cul));
				if (LCompareEqual(var__main_orientacion , ("P"))) 
				{
					if ((var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)) <= 1) 
					{
						// In portrait the compass goes at x 130 times the horizontal factor, y 0.
						// In landscape it goes at x 0, y 75 times the floor of the vertical
						// factor, so a factor of 1.3 gives y 75 and 2.6 gives y 150.
						__main_fpral.drawImage(__main_fpral.graphics,this.Other.GetBitmapFromString(b4pdir + ("\\brujula1.gif")),(int)((130 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))),(int)((0 * Math.Floor((var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul))))));
					}else {
						__main_fpral.drawImage(__main_fpral.graphics,this.Other.GetBitmapFromString(b4pdir + ("\\brujula1big.gif")),(int)((130 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))),(int)((0 * Math.Floor((var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul))))));
					}
				}else {
					if ((var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)) <= 1) 
					{
						__main_fpral.drawImage(__main_fpral.graphics,this.Other.GetBitmapFromString(b4pdir + ("\\brujula1.gif")),(int)((0 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))),(int)((75 * Math.Floor((var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul))))));
					}else {
						__main_fpral.drawImage(__main_fpral.graphics,this.Other.GetBitmapFromString(b4pdir + ("\\brujula1big.gif")),(int)((0 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))),(int)((75 * Math.Floor((var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul))))));
					}
				}
				if (LCompareEqual(var__main_orientacion , ("P"))) 
				{
					((string[,])var__main_points)[0,0] = ((180 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))).ToString(cul);
					((string[,])var__main_points)[0,1] = ((50 * Math.Floor((var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul))))).ToString(cul);
					((string[,])var__main_points)[1,0] = ((165 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))).ToString(cul);
					((string[,])var__main_points)[1,1] = ((70 * Math.Floor((var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul))))).ToString(cul);
					((string[,])var__main_points)[2,0] = ((180 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))).ToString(cul);
					((string[,])var__main_points)[2,1] = ((15 * Math.Floor((var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul))))).ToString(cul);
					((string[,])var__main_points)[3,0] = ((195 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))).ToString(cul);
					((string[,])var__main_points)[3,1] = ((70 * Math.Floor((var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul))))).ToString(cul);
				}else {
					// In landscape the points are scaled only when the vertical factor is above 1.
					// Factors of 1 or 0.8 keep the fixed design coordinates, so point 0 stays at
					// (50,125).
					if ((var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul)) > 1) 
					{
						((string[,])var__main_points)[0,0] = ((50 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))).ToString(cul);
						((string[,])var__main_points)[0,1] = ((125 * Math.Floor((var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul))))).ToString(cul);
						((string[,])var__main_points)[1,0] = ((35 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))).ToString(cul);
						((string[,])var__main_points)[1,1] = ((145 * Math.Floor((var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul))))).ToString(cul);
						((string[,])var__main_points)[2,0] = ((50 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))).ToString(cul);
						((string[,])var__main_points)[2,1] = ((90 * Math.Floor((var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul))))).ToString(cul);
						((string[,])var__main_points)[3,0] = ((65 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul)))).ToString(cul);
						((string[,])var__main_points)[3,1] = ((145 * Math.Floor((var__main_gblfactoralto == ("") ? 0 : Convert.ToDouble(var__main_gblfactoralto,cul))))).ToString(cul);
					}else {
						((string[,])var__main_points)[0,0] = (50).ToString(cul);
						((string[,])var__main_points)[0,1] = (125).ToString(cul);
						((string[,])var__main_points)[1,0] = (35).ToString(cul);
						((string[,])var__main_points)[1,1] = (145).ToString(cul);
						((string[,])var__main_points)[2,0] = (50).ToString(cul);
						((string[,])var__main_points)[2,1] = (90).ToString(cul);
						((string[,])var__main_points)[3,0] = (65).ToString(cul);
						((string[,])var__main_points)[3,1] = (145).ToString(cul);
					}
				}
				__main_btnmemorizar1.MyBitmap = this.Other.GetBitmapFromString(b4pdir + ("\\inverso.jpg"));
				__main_btnmemorizar360.MyBitmap = this.Other.GetBitmapFromString(b4pdir + ("\\Red_Button1.gif"));
				__main_btnmemorizar.MyBitmap = this.Other.GetBitmapFromString(b4pdir + ("\\frente.jpg"));
				// A day/night mode of "0" applies the day screen and "1" the night screen; any
				// other value applies neither.
				if (LCompareEqual(var__main_mododianoche , ("0"))) 
				{
					__main_diascn();
				}else {
					if (LCompareEqual(var__main_mododianoche , ("1"))) 
					{
						__main_nochescn();
					}
				}
				// The rotate routine is called with "0" after the points have been set for this
				// orientation.
				__main_rotate(("0"));
				// Both header colours are given as packed ARGB integers.
				__main_temp.HeaderBackColor = System.Drawing.Color.FromArgb(-256);
				__main_temp.HeaderForeColor = System.Drawing.Color.FromArgb(-16777216);
				// The points table gets 16 columns. Its default view is sorted by Dst in ascending
				// order.
				__main_temp.AddCol(typeof(double),("ID"),(10),Convert.ToBoolean(("false").ToLower(cul)));
				__main_temp.AddCol(typeof(double),("Lat"),(9),Convert.ToBoolean(("false").ToLower(cul)));
				__main_temp.AddCol(typeof(double),("Lon"),(10),Convert.ToBoolean(("false").ToLower(cul)));
				__main_temp.AddCol(typeof(double),("Vel"),(3),Convert.ToBoolean(("false").ToLower(cul)));
				__main_temp.AddCol(typeof(double),("Rbo"),(3),Convert.ToBoolean(("false").ToLower(cul)));
				__main_temp.AddCol(typeof(string),("Carretera"),(50),Convert.ToBoolean(("false").ToLower(cul)));
				__main_temp.AddCol(typeof(string),("PK"),(10),Convert.ToBoolean(("false").ToLower(cul)));
				__main_temp.AddCol(typeof(double),("Tipo"),(2),Convert.ToBoolean(("false").ToLower(cul)));
				__main_temp.AddCol(typeof(double),("Dst"),(5),Convert.ToBoolean(("false").ToLower(cul)));
				__main_temp.AddCol(typeof(double),("X"),(1),Convert.ToBoolean(("false").ToLower(cul)));
				__main_temp.AddCol(typeof(string),("ESP"),(1),Convert.ToBoolean(("false").ToLower(cul)));
				__main_temp.AddCol(typeof(double),("Dst1"),(6),Convert.ToBoolean(("false").ToLower(cul)));
				__main_temp.AddCol(typeof(double),("DR"),(3),Convert.ToBoolean(("false").ToLower(cul)));
				__main_temp.AddCol(typeof(string),("Mute"),(1),Convert.ToBoolean(("false").ToLower(cul)));
				__main_temp.AddCol(typeof(double),("Nivel"),(2),Convert.ToBoolean(("false").ToLower(cul)));
				__main_temp.AddCol(typeof(string),("Proxi"),(1),Convert.ToBoolean(("false").ToLower(cul)));
				__main_temp.dataTable.DefaultView.Sort = ("Dst ASC");
				// A width of zero hides a column while keeping its data. Only Vel, Rbo, Carretera,
				// Tipo, Dst, Nivel and Proxi get a visible width, scaled by the horizontal factor.
				__main_temp.TableStyles[0].GridColumnStyles[("ID")].Width = (int)(((0 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul))) * 1));
				__main_temp.TableStyles[0].GridColumnStyles[("Lat")].Width = (int)(((0 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul))) * 1));
				__main_temp.TableStyles[0].GridColumnStyles[("Lon")].Width = (int)(((0 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul))) * 1));
				__main_temp.TableStyles[0].GridColumnStyles[("Vel")].Width = (int)(((30 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul))) * 1));
				__main_temp.TableStyles[0].GridColumnStyles[("Rbo")].Width = (int)(((30 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul))) * 1));
				__main_temp.TableStyles[0].GridColumnStyles[("Carretera")].Width = (int)(((90 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul))) * 1));
				__main_temp.TableStyles[0].GridColumnStyles[("pk")].Width = (int)(((0 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul))) * 1));
				__main_temp.TableStyles[0].GridColumnStyles[("Tipo")].Width = (int)(((30 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul))) * 1));
				__main_temp.TableStyles[0].GridColumnStyles[("Dst")].Width = (int)(((40 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul))) * 1));
				__main_temp.TableStyles[0].GridColumnStyles[("X")].Width = (int)(((0 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul))) * 1));
				__main_temp.TableStyles[0].GridColumnStyles[("ESP")].Width = (int)(((0 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul))) * 1));
				__main_temp.TableStyles[0].GridColumnStyles[("Dst1")].Width = (int)(((0 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul))) * 1));
				__main_temp.TableStyles[0].GridColumnStyles[("DR")].Width = (int)(((0 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul))) * 1));
				__main_temp.TableStyles[0].GridColumnStyles[("Mute")].Width = (int)(((0 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul))) * 1));
				__main_temp.TableStyles[0].GridColumnStyles[("Nivel")].Width = (int)(((30 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul))) * 1));
				__main_temp.TableStyles[0].GridColumnStyles[("Proxi")].Width = (int)(((20 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul))) * 1));
				// All five alarm-table columns are strings, so sorting by Fecha compares text, not
				// dates.
				__veralarmas_veralarmastable.AddCol(typeof(string),("Lat."),(60),Convert.ToBoolean(("false").ToLower(cul)));
				__veralarmas_veralarmastable.AddCol(typeof(string),("Lon."),(60),Convert.ToBoolean(("false").ToLower(cul)));
				__veralarmas_veralarmastable.AddCol(typeof(string),("Rbo"),(30),Convert.ToBoolean(("false").ToLower(cul)));
				__veralarmas_veralarmastable.AddCol(typeof(string),("Fecha"),(70),Convert.ToBoolean(("false").ToLower(cul)));
				__veralarmas_veralarmastable.AddCol(typeof(string),("Com."),(60),Convert.ToBoolean(("false").ToLower(cul)));
				__veralarmas_veralarmastable.TableStyles[0].GridColumnStyles[("Lat.")].Width = (int)(((60 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul))) * 1));
				__veralarmas_veralarmastable.TableStyles[0].GridColumnStyles[("Lon.")].Width = (int)(((60 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul))) * 1));
				__veralarmas_veralarmastable.TableStyles[0].GridColumnStyles[("Rbo")].Width = (int)(((30 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul))) * 1));
				__veralarmas_veralarmastable.TableStyles[0].GridColumnStyles[("Fecha")].Width = (int)(((70 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul))) * 1));
				__veralarmas_veralarmastable.TableStyles[0].GridColumnStyles[("Com.")].Width = (int)(((60 * (var__main_gblfactorancho == ("") ? 0 : Convert.ToDouble(var__main_gblfactorancho,cul))) * 1));
				__veralarmas_veralarmastable.dataTable.DefaultView.Sort = ("Fecha ASC");
				__main_imglimitegps.MyBitmap = this.Other.GetBitmapFromString(b4pdir + ("\\signal.gif"));
				var__main_actgps = ("false");
				// The warning-debug routine runs only when online data is on and debugging is set
				// to "1".
				if (LCompareEqual(var__main_datos_online , ("true")) && LCompareEqual(var__main_depurar , ("1"))) 
				{
					__main_depurar_avisos();
				}
				__main_imgbtnreset.Text = ("");
				// Unregistered users, whether from the prefix check or the device-ID check, see
				// message "0" in the chosen language before the RD setup.
				if (LCompareEqual(var__main_reguser , ("false"))) 
				{
					System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang , ("0")) , ("") , System.Windows.Forms.MessageBoxButtons.OK , System.Windows.Forms.MessageBoxIcon.Question , System.Windows.Forms.MessageBoxDefaultButton.Button1);
				}
				// RD setup runs only for a positive RD type; an empty value counts as 0.
				if ((var__main_tipord == ("") ? 0 : Convert.ToDouble(var__main_tipord,cul)) > 0) 
				{
					__main_inicializo_rd();
					if (LCompareEqual(var__main_actrd , ("true"))) 
					{
						// The antenna is switched on only when auto-activation is "S" and it is
						// not already on. Then the reset button shows a blue "*". Every other case
						// shows a red "*" and records the antenna as off.
						if (LCompareEqual(var__main_act_rd_ya , ("S")) && LCompareEqual(var__main_antenaencendida , ("false"))) 
						{
							__main_encender_rd();
							var__main_antenaencendida = ("true");
							__main_imgbtnreset.Text = ("*");
							__main_imgbtnreset.ForeColor = System.Drawing.Color.FromArgb(0,0,255);
						}else {
							__main_imgbtnreset.Text = ("*");
							__main_imgbtnreset.ForeColor = System.Drawing.Color.FromArgb(255,0,0);
							var__main_antenaencendida = ("false");
						}
					}
				}
				// A background-mode setting of "1" hides the main form after setup.
				if (LCompareEqual(var__main_segundoplano , ("1"))) 
				{
					((System.Windows.Forms.Control)(__main_fpral)).Visible = Convert.ToBoolean(("false").ToLower(cul));
				}
				// Pending window messages are processed before the update check, which runs only
				// when checking is set to "1".
				System.Windows.Forms.Application.DoEvents();
				if (LCompareEqual(var__main_checkforupdates , ("1"))) 
				{
					__main_comprobar_version();
				}
				return "";
			}
			catch (Exception ex)
			{
				// The failure is recorded, and the flag tells the re-entered call which message to
				// show. All 28 slots get the control name, then slot 19 is overwritten with the
				// loop index, matching what the handler at the top reads back.
				if (errorLabel != 0) {
					lastError = ex;
					err__main_app_start = errorLabel;
					string[] savedVars = new string[28];
					for (int k = 0; k < savedVars.Length; k++) savedVars[k] = controlName;
					savedVars[19] = loopIndex;
					localVars = savedVars;
					// The recursive call takes the handler branch, clears the flag, shows the
					// message and returns. Setup does not resume past the step that failed.
					return __main_app_start();
				}
				// Failures before errorLabel is set are reported generically, with this method's
				// name.
				ShowError(ex,"__main_app_start");
				return "";
			}
		}
	}
}
