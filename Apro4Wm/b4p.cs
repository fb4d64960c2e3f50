/*
 * Starts the application, holds its shared state, and implements several of its event handlers.
 * The constructor finds the program folder, builds the helper objects, fills every global with its
 * start value in `_globals`, and runs the first shown form's message loop. Named objects live in
 * `htControls`, with a reverse map in `CEnhancedObject.htShemotAzamim`; each handler that
 * recreates an object updates both maps. Globals are kept as strings, so numbers are parsed with
 * `cul` when they are used and booleans are compared as "true" or "false". Handlers catch their
 * own exceptions and pass them to `ShowError`, which can end the program.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.Text;
using System.Windows;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Resources;
using System.IO;
using Microsoft.WindowsCE.Forms;
using Timer = System.Windows.Forms.Timer;

using Telnorel.EnhancedControls;


namespace Telnorel
{
	public partial class b4p
	{
		/// <summary>
		/// The constructor does all the work, including `Application.Run`, so `Main` only returns
		/// once the shown form's message loop ends or loading fails.
		/// </summary>
		static void Main(string[] args)
		{
			new b4p(args);
		}

		/// <summary>
		/// Violet is the default for both the transparent color and the foreground brush until
		/// other code changes them.
		/// </summary>
		public Color transColor = Color.Violet;
		public SolidBrush foreBrush = new SolidBrush(Color.Violet);
		public Hashtable htSubs = new Hashtable();
		/// <summary>
		/// Maps each runtime object's name to the object. Event wiring, the error dialog's timer
		/// handling and shutdown all find controls through this map.
		/// </summary>
		public CHtControls htControls = new CHtControls();
		/// <summary>
		/// A single shared ASCII encoder for byte and string conversions.
		/// </summary>
		public ASCIIEncoding ae = new ASCIIEncoding();
		/// <summary>
		/// Starts empty; nothing shown here assigns it.
		/// </summary>
		public string sender = "";

		/// <summary>
		/// Looks the control up by name. Controls that implement `IEnhancedControl` wire the event
		/// themselves; any other object is passed with its name to `CEnhancedObject`. A name that
		/// is not registered gives null, and the non-enhanced path receives that null.
		/// </summary>
		private void AddRuntimeEvent(string name, string eventName, string subName)
		{
			if (htControls[name] is IEnhancedControl)
				((IEnhancedControl)htControls[name]).AddRunTimeEvent (eventName, subName);
			else
				CEnhancedObject.AddRunTimeEvent (htControls[name], name, eventName, subName);
		}
		
		/// <summary>
		/// String equality in which an empty string and "0" count as equal in either order. For
		/// example, ("", "0") and ("0", "") are both true, while ("0", "00") is false.
		/// </summary>
		public bool CompareEqual(string lSide, string rSide)
		{
			if ((lSide == "" && rSide == "0") || (lSide == "0" && rSide == ""))
				return true;
			else
				return lSide == rSide;
		}
		/// <summary>
		/// One-sided form of `CompareEqual`: only an empty left side matches a "0" right side, so
		/// ("", "0") is true but ("0", "") is false.
		/// </summary>
		public bool LCompareEqual(string lSide, string rSide)
		{
			if (lSide == "" && rSide == "0")
				return true;
			else
				return lSide == rSide;
		}
		/// <summary>
		/// The mirror of `LCompareEqual`: only a "0" left side matches an empty right side.
		/// </summary>
		public bool RCompareEqual(string lSide, string rSide)
		{
			if (lSide == "0" && rSide == "")
				return true;
			else
				return lSide == rSide;
		}
		/// <summary>
		/// Shared error handler. It returns true when the program is ending, either because
		/// shutdown had already started or because the user chose No. It returns false when the
		/// user chooses to continue.
		/// </summary>
		public bool ShowError(Exception ex, string subName)
		{
			// Resets any wait cursor so the dialog can be used.
			Cursor.Current = Cursors.Default;
			// Once shutdown has started, no further dialogs appear and every later error reports
			// "quit".
			if (quitFlag)
				return true;
			// Collects only the timers this call turned off, so timers that were already stopped
			// stay stopped afterwards.
			ArrayList al = new ArrayList();
			foreach (DictionaryEntry d in htControls)
			{
				object ctr = d.Value;
				// Stops each running timer while the modal dialog is open, so tick handlers cannot
				// fire and raise more errors behind it.
				if (ctr is Timer)
				{
					if (((Timer)ctr).Enabled)
					{
						((Timer)ctr).Enabled = false;
						al.Add(ctr);
					}
				}
			}
			if (MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?", "Basic4ppc", MessageBoxButtons.YesNo, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1) == DialogResult.No)
			{
				// Choosing No sets the quit flag first, so errors raised while the main form
				// closes return straight away through the check above.
				quitFlag = true;
				if (mainForm != null)
					mainForm.Close();
				return true;
			}
			// Choosing Yes restarts exactly the timers paused above.
			foreach (Timer t in al)
				t.Enabled = true;
			return false;
		}
		/// <summary>
		/// Shuts the program down by releasing every stream and registered object. The quit flag is
		/// set first so that errors raised during teardown are ignored by `ShowError`.
		/// </summary>
		public void CloseProgram()
		{
			quitFlag = true;
			shownForm = null;
			if (CEnhancedObject.htShemotAzamim != null)
				CEnhancedObject.htShemotAzamim.Clear();
			// Every value in `htStreams` must implement `IStream`, or the cast throws and the rest
			// of the cleanup is skipped.
			foreach (DictionaryEntry d in htStreams)
			{
				((IStream)d.Value).Close();
			}
			htStreams.Clear();
			// The main form is left open, because closing it is what ends the message loop. Other
			// enhanced forms are closed and timers are stopped before disposal.
			foreach (DictionaryEntry d in htControls)
			{
				object ctr = d.Value;
				if (ctr is CEnhancedForm && ctr != mainForm)
					((CEnhancedForm)ctr).Close();
				else if (ctr is Timer)
					((Timer)ctr).Enabled = false;
				// Disposal errors are swallowed so that one failing object does not stop the
				// others from being released.
				try 
				{
					if (ctr != null && ctr is IDisposable)
						((IDisposable)ctr).Dispose();
				}
				catch 
				{}
			}
			// Clears the registry only after every entry has been disposed, then forces a
			// collection to release native resources sooner.
			htControls.Clear();
			GC.Collect();

			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// Open streams keyed by name. `CloseProgram` closes each one and then empties the map.
		/// </summary>
		public Hashtable htStreams = new Hashtable();
		/// <summary>
		/// Program globals, each stored as a string. Numbers are kept as text formatted with `cul`,
		/// and flags hold "true", "false", "N" or "0". All start empty and get their real start
		/// values from `_globals`.
		/// </summary>
		private string var__datosonline_consms = "";
		private string var__main_appver = "";
		private string var__main_user = "";
		private string var__main_reguser = "";
		private string var__main_actgps = "";
		private string var__main_actrd = "";
		private string var__main_tipord = "";
		private string var__main_actsat = "";
		private string var__main_acttramo = "";
		private string var__main_estoysonando = "";
		private string var__main_puerto = "";
		private string var__main_baudios = "";
		private string var__main_paridad = "";
		private string var__main_bits = "";
		private string var__main_stopbits = "";
		private string var__main_tipo_vel = "";
		private string var__main_aviso_hora = "";
		private string var__main_fichero_aviso_hora = "";
		private string var__main_avisado_hora = "";
		private string var__main_autoguardarpos = "";
		private string var__main_heperdidoelsatelite = "";
		private string var__main_gpsexterno = "";
		private string var__main_datos_online = "";
		private string var__main_old_datos_online = "";
		private string var__main_contadortimeronline = "";
		private string var__main_tiempoonline = "";
		private string var__main_olresponse = "";
		private string var__main_depurar = "";
		private string var__main_depurar_cada = "";
		private string var__main_dianoche = "";
		private string var__main_mododianoche = "";
		private string var__main_checkforupdates = "";
		private string var__main_sueno100 = "";
		private string var__main_modourgencia = "";
		private string var__main_luzfondo = "";
		private string var__main_segundoplano = "";
		private string var__main_orientacion = "";
		private string var__main_gblancho = "";
		private string var__main_gblalto = "";
		private string var__main_gblfactorancho = "";
		private string var__main_gblfactoralto = "";
		private string var__main_limitador_vel = "";
		private string var__main_fichero_aviso_vel = "";
		private string var__main_porcentaje_limitador = "";
		private string var__main_aviso_activo = "";
		private string var__main_frmt = "";
		private string var__main_north = "";
		private string var__main_east = "";
		private string var__main_ancho_escaneo = "";
		private string var__main_largo_escaneo = "";
		private string var__main_filtro1_escaneo = "";
		private string var__main_filtro2_escaneo = "";
		private string var__main_autospeed = "";
		private string var__main_hekkusvar = "";
		private string var__main_templat = "";
		private string var__main_templon = "";
		private string var__main_templat1 = "";
		private string var__main_templon1 = "";
		private string var__main_tempi = "";
		private string var__main_contadortick2 = "";
		private string var__main_cont = "";
		private string var__main_degree = "";
		private string var__main_monitornmea = "";
		private string var__main_con1 = "";
		private string var__main_ed = "";
		private string var__main_vmedia = "";
		private string var__main_tmedia = "";
		private string var__main_huso = "";
		private string var__main_actalarmatramo = "";
		private string var__main_puertord = "";
		private string var__main_actrd_ku = "";
		private string var__main_actrd_x = "";
		private string var__main_actrd_k = "";
		private string var__main_actrd_ka = "";
		private string var__main_actrd_ka1 = "";
		private string var__main_actrd_ka2 = "";
		private string var__main_actrd_ka3 = "";
		private string var__main_actrd_ka4 = "";
		private string var__main_act_rd_ya = "";
		private string var__main_act_rd_singps = "";
		private string var__main_velordcon = "";
		private string var__main_antenaencendida = "";
		private string var__main_estoysonandord = "";
		private string var__main_intkusignalstrength = "";
		private string var__main_intksignalstrength = "";
		private string var__main_intkasignalstrength = "";
		private string var__main_intxsignalstrength = "";
		private string var__main_guardandodatosrd = "";
		private string var__main_actrd_log = "";
		private string var__main_rdlock = "";
		private string var__main_muterd = "";
		private string var__main_vhttp = "";
		private string var__main_lang = "";
		private string var__main_googlekey = "";
		private string var__main_googleurl = "";
		private string var__main_googledir = "";
		private string var__main_sonidovolvoz = "";
		private string var__main_sonidopanvoz = "";
		private string var__main_sonidovolrd = "";
		private string var__main_sonidopanrd = "";
		private string var__main_sonidovolex = "";
		private string var__main_sonidopanex = "";
		private string var__main_sonidovolprox = "";
		private string var__main_sonidopanprox = "";
		private string var__main_regkey = "";
		/// <summary>
		/// Globals used by the GPS functions; `_globals` fills the angle conversion constants among
		/// them.
		/// </summary>
		private string var__funcionesgps_strmonth = "";
		private string var__funcionesgps_strday = "";
		private string var__funcionesgps_p2 = "";
		private string var__funcionesgps_w8 = "";
		private string var__funcionesgps_d0 = "";
		private string var__funcionesgps_c = "";
		private string var__funcionesgps_t = "";
		private string var__funcionesgps_return_name = "";
		private string var__funcionesgps_l5 = "";
		private string var__funcionesgps_c0 = "";
		private string var__funcionesgps_a2 = "";
		private string var__funcionesgps_v2 = "";
		private string var__funcionesgps_j = "";
		private string var__funcionesgps_a5 = "";
		private string var__funcionesgps_s = "";
		private string var__funcionesgps_z0 = "";
		private string var__funcionesgps_k1 = "";
		private string var__funcionesgps_rtod = "";
		private string var__funcionesgps_z = "";
		private string var__funcionesgps_t0 = "";
		private string var__funcionesgps_dtor = "";
		private string var__funcionesgps_d2 = "";
		private string var__funcionesgps_a0 = "";
		private string var__funcionesgps_f = "";
		private string var__funcionesgps_r1 = "";
		private string var__funcionesgps_r5 = "";
		private string var__funcionesgps_m8 = "";
		private string var__funcionesgps_stryear = "";
		private string var__funcionesgps_v0 = "";
		private string var__funcionesgps_d5 = "";

		/// <summary>
		/// A single random generator shared by the whole program.
		/// </summary>
		private Random rnd = new Random();
		/// <summary>
		/// The on-screen input panel.
		/// </summary>
		private InputPanel inputPanel = new InputPanel();

		/// <summary>
		/// Sets everything up in a fixed order. Helpers come first, because `_globals` and the
		/// start routine use `CEnhancedObject`, `Other` and `b4pdir`. Any exception raised while
		/// loading is shown once in a message box, and the program then ends without a form.
		/// </summary>
		public b4p(string[] args)
		{
			try
			{
				
				CEnhancedObject = new CEnhancedObject (this);
				Other = new Other(this);
				dateFormat = "MM/dd/yyyy";
				timeFormat = "HH:mm"; 
				// Records the startup thread.
				tdRunning = Thread.CurrentThread;
				// `CodeBase` is a URI-style string, so its directory still carries a "file:"
				// prefix, which is removed below.
				b4pdir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
				
				cPPC = "true";
				// Removing 5 characters keeps the leading slash, so "file:/Dir" becomes "/Dir".
				if (b4pdir.StartsWith("file:/"))
					b4pdir = b4pdir.Remove(0, 5);
				// Removing 6 characters drops the backslash as well, so "file:\Dir" becomes "Dir".
				// Only this form is checked against the platform, and `cPPC` becomes "false" when
				// the platform is not Windows CE.
				if (b4pdir.StartsWith("file:\\"))
				{
					b4pdir = b4pdir.Remove(0, 6);
					if (Environment.OSVersion.Platform != PlatformID.WinCE)
						cPPC = "false";
				}
				#line 256 "E:\dummy.bas"
				// The arguments are stored before initialization so that the start routine can
				// read them.
				this.var__main_args = args;
				initialize ();
				_globals ();
				__main_app_start ();
				// The message loop runs only if the start routine picked a form to show; otherwise
				// the constructor returns and the program ends.
				if (shownForm != null)
					Application.Run(shownForm);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error loading program.\n" + ex.Message, "Basic4ppc", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
			}
		}
		/// <summary>
		/// Assigns every global its start value and always returns an empty string. Numeric
		/// defaults are written as text, booleans as "true" or "false", and arrays are sized here,
		/// for example a 16 by 4 string table and a two-byte array starting with 128.
		/// </summary>
		private string _globals()
		{
			#line 257 "E:\developing\Pro4Wm v0.8b\Source_Files\b4m_Ope_DatosOnline.bas"
			var__datosonline_consms = "";
			#line 258 "E:\developing\Pro4Wm v0.8b\Source_Files\b4m_Ope_DatosOnline.bas"
			var__datosonline_words = new string [0];
			#line 259 "E:\developing\Pro4Wm v0.8b\Source_Files\b4m_Ope_DatosOnline.bas"
			var__datosonline_words1 = new string [0];
			#line 260 "E:\developing\Pro4Wm v0.8b\Source_Files\b4m_Ope_DatosOnline.bas"
			var__datosonline_infobuf = new byte [0];
			#line 1 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_appver = "Abril 2010";
			#line 2 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_user = "Versión de evaluación";
			#line 3 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_reguser = "false";
			#line 4 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_actgps = "false";
			#line 5 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_actrd = "false";
			#line 6 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_tipord = "0";
			#line 7 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_actsat = "false";
			#line 8 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_acttramo = "false";
			#line 9 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_estoysonando = "false";
			#line 10 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_puerto = "6";
			#line 11 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_baudios = "9600";
			#line 12 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_paridad = "N";
			#line 13 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_bits = "8";
			#line 14 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_stopbits = "1";
			#line 15 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_tipo_vel = "1";
			#line 16 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_aviso_hora = "1";
			#line 17 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_fichero_aviso_hora = "";
			#line 18 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_avisado_hora = "false";
			#line 19 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_autoguardarpos = "N";
			#line 20 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_heperdidoelsatelite = "0";
			#line 21 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_gpsexterno = "false";
			#line 22 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_datos_online = "true";
			#line 23 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_old_datos_online = "false";
			#line 24 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_contadortimeronline = "0";
			#line 25 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_tiempoonline = "300000";
			#line 26 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_olresponse = "2";
			#line 27 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_depurar = "0";
			#line 28 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_depurar_cada = "1";
			#line 29 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_dianoche = "1";
			#line 30 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_mododianoche = "0";
			#line 31 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_checkforupdates = "0";
			#line 32 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_sueno100 = "false";
			#line 33 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_modourgencia = "false";
			#line 34 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_luzfondo = "1";
			#line 35 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_segundoplano = "0";
			#line 36 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_orientacion = "P";
			#line 37 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_gblancho = "240";
			#line 38 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_gblalto = "320";
			#line 39 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_gblfactorancho = "0";
			#line 40 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_gblfactoralto = "0";
			#line 41 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_names = new string [0];
			#line 42 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_limitador_vel = "0";
			#line 43 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_fichero_aviso_vel = "";
			#line 44 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_porcentaje_limitador = "0";
			#line 45 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_aviso_activo = "false";
			#line 46 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_dis = new string [2];
			#line 47 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_res = new string [2];
			#line 48 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_frmt = "2";
			#line 49 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_north = "1";
			#line 50 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_east = "1";
			#line 51 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_ll = new double [2];
			#line 52 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_points = new string[4, 2];
			#line 53 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_ancho_escaneo = "3000";
			#line 54 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_largo_escaneo = "3000";
			#line 55 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_filtro1_escaneo = "30";
			#line 56 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_filtro2_escaneo = "15";
			#line 57 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_autospeed = "N";
			#line 58 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_hekkusvar = "0";
			#line 59 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_templat = "0";
			#line 60 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_templon = "0";
			#line 61 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_templat1 = "0";
			#line 62 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_templon1 = "0";
			#line 63 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_tempi = "0";
			#line 64 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_contadortick2 = "0";
			#line 65 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_puntop = new string[16, 4];
			#line 66 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_degree = "0";
			#line 67 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_monitornmea = "false";
			#line 68 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_con1 = "";
			#line 69 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_string = new byte [0];
			#line 70 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_secret = new byte [0];
			#line 71 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			var__main_newarray = new byte [0];
			#line 72 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			// Before a fresh object is stored under the name, the old object is removed from the
			// reverse name map so that the map holds no stale entries. The same
			// replace-and-register pattern is used for every named object below.
			if (htControls["__main_bit"] != null)
				CEnhancedObject.htShemotAzamim.Remove(htControls["__main_bit"]);
			__main_bit = new Bitwise.Bitwise(); htControls["__main_bit"] = __main_bit; CEnhancedObject.htShemotAzamim[__main_bit] = "__main_bit";
			#line 73 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			if (htControls["__main_crypto"] != null)
				CEnhancedObject.htShemotAzamim.Remove(htControls["__main_crypto"]);
			__main_crypto = new Common.Crypto(); htControls["__main_crypto"] = __main_crypto; CEnhancedObject.htShemotAzamim[__main_crypto] = "__main_crypto";
			#line 74 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			// This constant string is kept in a global like any other value.
			var__main_ed = "142376";
			#line 75 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_httpbuffer = new byte [0];
			#line 3 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_vmedia = "0";
			#line 4 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_tmedia = "0";
			#line 5 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_actalarmatramo = "false";
			#line 6 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_enviord = new byte [2]{(byte)128, 0};
			#line 7 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_bufferrd = new byte [0];
			#line 8 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_puertord = "0";
			#line 9 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_actrd_ku = "N";
			#line 10 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_actrd_x = "N";
			#line 11 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_actrd_k = "N";
			#line 12 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_actrd_ka = "N";
			#line 13 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_actrd_ka1 = "N";
			#line 14 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_actrd_ka2 = "N";
			#line 15 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_actrd_ka3 = "N";
			#line 16 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_actrd_ka4 = "N";
			#line 17 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_act_rd_ya = "N";
			#line 18 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_act_rd_singps = "N";
			#line 19 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_velordcon = "0";
			#line 20 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			// `var__main_puertord` was set to "0" a few lines earlier; this later assignment wins,
			// so it starts as "6".
			var__main_puertord = "6";
			#line 21 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_antenaencendida = "false";
			#line 22 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_estoysonandord = "false";
			#line 23 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_intkusignalstrength = "0";
			#line 24 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_intksignalstrength = "0";
			#line 25 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_intkasignalstrength = "0";
			#line 26 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_intxsignalstrength = "0";
			#line 27 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_guardandodatosrd = "false";
			#line 28 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_actrd_log = "N";
			#line 29 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_rdlock = "";
			#line 30 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_muterd = "false";
			#line 31 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_infobuf = new byte [0];
			#line 32 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_words = new string [0];
			#line 33 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			// A placeholder key that is added to the reverse-geocoding request in
			// `__main_donde_estoy`.
			var__main_googlekey = "YOUR_GOOGLE_MAPS_API_KEY";
			#line 34 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_googleurl = "http://maps.google.com/maps/geo?q=";
			#line 35 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_googledir = "";
			#line 36 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_sonidovolvoz = "64";
			#line 37 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_sonidopanvoz = "0";
			#line 38 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_sonidovolrd = "64";
			#line 39 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_sonidopanrd = "255";
			#line 40 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_sonidovolex = "64";
			#line 41 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_sonidopanex = "0";
			#line 42 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_sonidovolprox = "64";
			#line 43 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_sonidopanprox = "0";
			#line 44 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			var__main_regkey = "Software\\APRO4WM";
			#line 1 "E:\developing\Pro4Wm v0.8b\Source_Files\Funciones_Gps.bas"
			var__funcionesgps_latlong = new string [2];
			#line 2 "E:\developing\Pro4Wm v0.8b\Source_Files\Funciones_Gps.bas"
			var__funcionesgps_date_split = new string [0];
			#line 3 "E:\developing\Pro4Wm v0.8b\Source_Files\Funciones_Gps.bas"
			var__funcionesgps_ma = new string[4, 4];
			#line 6 "E:\developing\Pro4Wm v0.8b\Source_Files\Funciones_Gps.bas"
			// The degree-to-radian factor (π/180), stored as text with `cul` and parsed back
			// wherever it is used.
			var__funcionesgps_dtor = (0.017453292519943278).ToString(cul);
			#line 7 "E:\developing\Pro4Wm v0.8b\Source_Files\Funciones_Gps.bas"
			// The radian-to-degree factor (180/π).
			var__funcionesgps_rtod = (57.29577951308238).ToString(cul);
			#line 8 "E:\developing\Pro4Wm v0.8b\Source_Files\Funciones_Gps.bas"
			var__funcionesgps_r1 = var__funcionesgps_dtor;
			#line 9 "E:\developing\Pro4Wm v0.8b\Source_Files\Funciones_Gps.bas"
			// Approximately 2π.
			var__funcionesgps_p2 = (6.28318530717958).ToString(cul);
			#line 10 "E:\developing\Pro4Wm v0.8b\Source_Files\Funciones_Gps.bas"
			// Parses `r1`, which is the degree-to-radian factor just copied, and multiplies it by
			// 15 and by 1.0027379. That gives about 0.2617994 × 1.0027379 ≈ 0.2625, stored as
			// text. An empty `r1` would count as 0.
			var__funcionesgps_k1 = (15.0d * (var__funcionesgps_r1 == "" ? 0d : double.Parse(var__funcionesgps_r1, cul)) * 1.0027379d).ToString (cul);
			return "";
		}
		
		/// <summary>
		/// Removes trailing spaces only, leaving leading spaces and other whitespace. On an error
		/// it shows the error dialog and returns an empty string.
		/// </summary>
		private string __funciones_rtrim(string var__funciones_str)
		{
			try {
			#line 261 "E:\developing\Pro4Wm v0.8b\ProyectoApro4Wm\Funciones.bas"
			string _var__funciones_k0 = "";
			#line 262 "E:\developing\Pro4Wm v0.8b\ProyectoApro4Wm\Funciones.bas"
			int _var__funciones_s0;
			#line 265 "E:\developing\Pro4Wm v0.8b\ProyectoApro4Wm\Funciones.bas"
			// The index `k0` starts one past the last character and is held as text like the other
			// globals, so each step parses and reformats it.
			_var__funciones_s0 = var__funciones_str.Length;
			#line 266 "E:\developing\Pro4Wm v0.8b\ProyectoApro4Wm\Funciones.bas"
			_var__funciones_k0 = _var__funciones_s0.ToString (cul);
			#line 268 "E:\developing\Pro4Wm v0.8b\ProyectoApro4Wm\Funciones.bas"
			// Steps back one character at a time until the index drops below 0 or points at a
			// non-space character. The bounds check is made before indexing, so an empty or
			// all-space string stops at -1 without reading out of range. For "ab  " (length 4),
			// the index goes 3, 2, 1 and stops on 'b'.
			do
			#line 270 "E:\developing\Pro4Wm v0.8b\ProyectoApro4Wm\Funciones.bas"
				_var__funciones_k0 = ((_var__funciones_k0 == "" ? 0d : double.Parse(_var__funciones_k0, cul)) - 1d).ToString (cul);
			while(double.Parse(_var__funciones_k0, cul) >= 0d && var__funciones_str[(int)(_var__funciones_k0 == "" ? 0d : double.Parse(_var__funciones_k0, cul))].ToString (cul) == " ");
			#line 274 "E:\developing\Pro4Wm v0.8b\ProyectoApro4Wm\Funciones.bas"
				// Keeps the characters up to and including index `k0` by passing start 0 and
				// length `k0`+1. In the "ab  " example that is length 2, giving "ab". An empty or
				// all-space input gives length 0.
				return this.Other.SubString(var__funciones_str, 0, (int)((_var__funciones_k0 == "" ? 0d : double.Parse(_var__funciones_k0, cul)) + 1d));
			#line 275 "E:\developing\Pro4Wm v0.8b\ProyectoApro4Wm\Funciones.bas"
			} catch (Exception e){ ShowError(e, "__funciones_rtrim"); return ""; }
		}
		
		/// <summary>
		/// Menu handler that asks for confirmation using localized message "11". Only when the user
		/// answers Yes does it create a fresh `dzHW` object and call `SoftReset` on it.
		/// </summary>
		private string __main_mnuresetwin_click()
		{
			try
			{
				#line 276 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				if (System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "11"), "Soft Reset", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
				{
					#line 277 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
					if (htControls["__main_dzhw1"] != null)
						CEnhancedObject.htShemotAzamim.Remove(htControls["__main_dzhw1"]);
					__main_dzhw1 = new dzHW.dzHW(); htControls["__main_dzhw1"] = __main_dzhw1; CEnhancedObject.htShemotAzamim[__main_dzhw1] = "__main_dzhw1";
					#line 278 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
					__main_dzhw1.SoftReset();
				}
				#line 279 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				return "";
			#line 457 "E:\developing\Pro4Wm v0.8b\Source_Files\b4m_Ope_DatosOnline.bas"
			} catch (Exception e){ ShowError(e, "__main_mnuresetwin_click"); return ""; }
		}
		
		/// <summary>
		/// Brings the `fpral` panel to the front and sets the GPS flag. It clears the section-alarm
		/// flag, hides and disables the `temp` control, stops `timer2` and hides the four buttons,
		/// then loads the limit image from the program folder and shows the alarm panel.
		/// </summary>
		private string __main_button1_click()
		{
			try
			{
				#line 458 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				((Control)__main_fpral).BringToFront();
				#line 459 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				var__main_actgps = "true";
				#line 460 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				var__main_actalarmatramo = "false";
				#line 461 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				((Control)__main_temp).Visible = bool.Parse("false".ToLower (cul));
				#line 462 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				((Control)__main_temp).Enabled = bool.Parse("false".ToLower (cul));
				#line 463 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				__main_timer2.Enabled = bool.Parse("false".ToLower (cul));
				#line 464 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				__main_btnmemorizar.Visible = bool.Parse("false".ToLower (cul));
				#line 465 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				__main_btnmemorizar1.Visible = bool.Parse("false".ToLower (cul));
				#line 466 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				__main_btnmemorizar360.Visible = bool.Parse("false".ToLower (cul));
				#line 467 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				__main_btninformar.Visible = bool.Parse("false".ToLower (cul));
				#line 469 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				__main_imglimitegps.MyBitmap = this.Other.GetBitmapFromString(b4pdir + "\\signaln.gif");
				#line 471 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				((Control)__main_panelalarmaaviso).Visible = bool.Parse("true".ToLower (cul));
				#line 474 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				return "";
			#line 475 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			} catch (Exception e){ ShowError(e, "__main_button1_click"); return ""; }
		}
		
		/// <summary>
		/// Builds the GPS alert table. It sets the header colors, adds five columns and fills one
		/// row per record read from the database.
		/// </summary>
		private string __main_favisosgps_show()
		{
			try
			{
				#line 476 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				__main_imgbtnavisogps.MyBitmap = this.Other.GetBitmapFromString(b4pdir + "\\a_menusalir1.png");
				#line 477 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				__main_tableavisosgps.HeaderBackColor = Color.FromArgb(0, 0, 255);
				#line 478 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				__main_tableavisosgps.HeaderForeColor = Color.FromArgb(255, 255, 0);
				#line 479 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				__main_tableavisosgps.AddCol(typeof(double), "ID", 5, false);
				#line 480 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				__main_tableavisosgps.AddCol(typeof(string), "Aviso", 40, false);
				#line 481 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				__main_tableavisosgps.AddCol(typeof(double), "Dst.", 5, false);
				#line 482 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				__main_tableavisosgps.AddCol(typeof(double), "Nivel", 3, false);
				#line 483 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				__main_tableavisosgps.AddCol(typeof(string), "A. Prox", 3, false);
				#line 484 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				// Each column width is its base width times `var__main_gblfactorancho`. With a
				// factor of 1.5, the "Aviso" column becomes 126 × 1.5 = 189. An empty factor
				// counts as 0, and so does the "0" set in `_globals`, which would make every
				// column zero wide.
				__main_tableavisosgps.TableStyles[0].GridColumnStyles["iD"].Width = (int)(20.0d * (var__main_gblfactorancho == "" ? 0d : double.Parse(var__main_gblfactorancho, cul)) * 1d);
				#line 485 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				__main_tableavisosgps.TableStyles[0].GridColumnStyles["Aviso"].Width = (int)(126.0d * (var__main_gblfactorancho == "" ? 0d : double.Parse(var__main_gblfactorancho, cul)) * 1d);
				#line 486 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				__main_tableavisosgps.TableStyles[0].GridColumnStyles["Dst."].Width = (int)(30.0d * (var__main_gblfactorancho == "" ? 0d : double.Parse(var__main_gblfactorancho, cul)) * 1d);
				#line 487 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				__main_tableavisosgps.TableStyles[0].GridColumnStyles["Nivel"].Width = (int)(18.0d * (var__main_gblfactorancho == "" ? 0d : double.Parse(var__main_gblfactorancho, cul)) * 1d);
				#line 488 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				__main_tableavisosgps.TableStyles[0].GridColumnStyles["A. Prox"].Width = (int)(18.0d * (var__main_gblfactorancho == "" ? 0d : double.Parse(var__main_gblfactorancho, cul)) * 1d);
				#line 489 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				if (htControls["__main_qryconfig"] != null)
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_qryconfig"]);
				// The command runs against the existing `__main_dbconfig` connection, which must
				// already be open when this form is shown.
				__main_qryconfig = new B4PSQL.Command("", __main_dbconfig.Value); htControls["__main_qryconfig"] = __main_qryconfig; CEnhancedObject.htShemotAzamim[__main_qryconfig] = "__main_qryconfig";
				#line 490 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				__main_qryconfig.CommandText = "SELECT * FROM TIPO_CONTROL ORDER BY CODIGO";
				#line 491 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				if (htControls["__main_dsconfig"] != null)
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_dsconfig"]);
				__main_dsconfig = new B4PSQL.DataReader(); htControls["__main_dsconfig"] = __main_dsconfig; CEnhancedObject.htShemotAzamim[__main_dsconfig] = "__main_dsconfig";
				#line 492 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				__main_dsconfig.Value = __main_qryconfig.ExecuteReader();
				#line 493 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				// The reader's result is compared as lower-case text with "true", so the loop ends
				// once no rows remain.
				while(__main_dsconfig.ReadNextRow().ToString (cul).ToLower (cul) == "true")
				{
					#line 494 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
					// Copies fields 0 to 3 and field 5 into the five columns; field 4 of each row
					// is not shown.
					__main_tableavisosgps.AddRow(new object[] {__main_dsconfig.GetValue(0), __main_dsconfig.GetValue(1), __main_dsconfig.GetValue(2), __main_dsconfig.GetValue(3), __main_dsconfig.GetValue(5)});
				}
				#line 495 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				// The reader is closed on the normal path only. If an error occurs part-way
				// through, control passes to `ShowError` and this close is skipped.
				__main_dsconfig.Close();
				#line 497 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
				return "";
			#line 498 "E:\Programas\Basic4ppc\Apro4Wm\Main.bas"
			} catch (Exception e){ ShowError(e, "__main_favisosgps_show"); return ""; }
		}
		
		/// <summary>
		/// Countdown tick: subtracts one from the number shown in the label each time it runs.
		/// Non-numeric label text makes the parse throw, and the error goes to `ShowError`.
		/// </summary>
		private string __main_timer4_tick()
		{
			try
			{
				#line 18 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
				// Processes pending window messages first, so the interface stays responsive while
				// the tick runs.
				System.Windows.Forms.Application.DoEvents();
				#line 19 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
				__main_lbltcsgpshoraentrada.Text = (double.Parse(__main_lbltcsgpshoraentrada.Text, cul) - 1d).ToString (cul);
				#line 20 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
				// The comparison is on text, so it matches only when the new value formats exactly
				// as "30". For example, "31" becomes "30" and starts the looping sound, once per
				// countdown.
				if (__main_lbltcsgpshoraentrada.Text == "30")
				{
					#line 21 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
					var__main_estoysonando = "true";
					#line 22 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
					if (htControls["__main_fmod1"] != null)
						CEnhancedObject.htShemotAzamim.Remove(htControls["__main_fmod1"]);
					// A new sound object is registered under the same name, replacing the earlier
					// one in both maps.
					__main_fmod1 = new FMOD.FMOD(); htControls["__main_fmod1"] = __main_fmod1; CEnhancedObject.htShemotAzamim[__main_fmod1] = "__main_fmod1";
					#line 23 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
					__main_fmod1.PlayLoop(b4pdir + "\\fintramo.mp3");
				}
				#line 24 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
				else if (__main_lbltcsgpshoraentrada.Text == "0")
				{
					#line 25 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
					if (htControls["__main_fmod1"] != null)
						CEnhancedObject.htShemotAzamim.Remove(htControls["__main_fmod1"]);
					__main_fmod1 = new FMOD.FMOD(); htControls["__main_fmod1"] = __main_fmod1; CEnhancedObject.htShemotAzamim[__main_fmod1] = "__main_fmod1";
					#line 26 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
					__main_fmod1.Play("");
					#line 27 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
					__main_fmod1.Stop1();
					#line 28 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
					var__main_estoysonando = "false";
					#line 29 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
					// The flag was set to "false" on the previous line, so this block runs every
					// time the countdown reaches zero. It enables `timer10` and plays the clip for
					// the current language.
					if (LCompareEqual(var__main_estoysonando, "false"))
					{
						#line 30 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
						var__main_estoysonando = "true";
						#line 31 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
						__main_timer10.Enabled = bool.Parse("true".ToLower (cul));
						#line 32 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
						__main_fmod1.Play(b4pdir + "\\4" + var__main_lang + ".wav");
					}
					#line 33 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
					__main_lbltcsgpshoraentrada.ForeColor = Color.FromArgb(0, 130, 0);
					#line 34 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
					__main_ftcsingps.close();
				}
				#line 35 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
				return "";
			#line 36 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
			} catch (Exception e){ ShowError(e, "__main_timer4_tick"); return ""; }
		}
		
		/// <summary>
		/// Looks up the place name for a latitude and longitude and shows it to the user. The
		/// handler always returns an empty string.
		/// </summary>
		private string __main_donde_estoy(string var__main_locallat, string var__main_locallon)
		{
			// `address` and `errorLabel` are declared outside the `try` so that the catch block
			// can save them before retrying.
			string address = "";
			int errorLabel = 0;
			try
			{
				// Retry path, entered when this method calls itself after an error. It restores
				// the saved address, clears the error state, shows localized message "45" and
				// returns without trying the lookup again.
				if (err__main_donde_estoy > 0)
				{
					address = localVars[0];
					if (err__main_donde_estoy == 1)
					{
						err__main_donde_estoy = 0;
						#line 285 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
						Convert.ToString(System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "45"), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToUpper (cul);
						return "";
					}
				}
				// From here on, an exception is treated as a lookup failure and handled by the
				// retry path rather than by `ShowError`.
				errorLabel = 1;
				#line 267 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
				// The lookup runs only when both coordinates are numeric; otherwise localized
				// message "6" is shown instead.
				if (this.Other.IsNumber (var__main_locallat) == "true" && this.Other.IsNumber (var__main_locallon) == "true")
				{
					#line 268 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
					if (htControls["__main_httprequest"] != null)
						CEnhancedObject.htShemotAzamim.Remove(htControls["__main_httprequest"]);
					// The request URL is the geocoding base address followed by "lat,lon", the csv
					// output option and the key. The request uses GET with a 30000 ms (30 second)
					// timeout.
					__main_httprequest = new HTTP.WebRequest(var__main_googleurl + var__main_locallat + "," + var__main_locallon + "&output=csv&key=" + var__main_googlekey); htControls["__main_httprequest"] = __main_httprequest; CEnhancedObject.htShemotAzamim[__main_httprequest] = "__main_httprequest";
					#line 269 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
					__main_httprequest.Method = "GET";
					#line 270 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
					__main_httprequest.TimeOut = 30000;
					#line 271 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
					if (htControls["__main_httpresponse"] != null)
						CEnhancedObject.htShemotAzamim.Remove(htControls["__main_httpresponse"]);
					__main_httpresponse = new HTTP.WebResponse(); htControls["__main_httpresponse"] = __main_httpresponse; CEnhancedObject.htShemotAzamim[__main_httpresponse] = "__main_httpresponse";
					#line 272 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
					__main_httpresponse.Value = __main_httprequest.GetResponse();
					#line 273 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
					address = __main_httpresponse.GetString();
					#line 274 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
					__main_httpresponse.Close();
					#line 275 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
					// Keeps the text between the first two double quotes of the reply. For a reply
					// such as `200,8,"Main St, Town"`, the first step takes up to 255 characters
					// after the first quote, giving `Main St, Town"`, and the second step cuts at
					// the next quote.
					address = this.Other.SubString(address, (int)(address.IndexOf('"'.ToString (cul), 0) + 1d), 255);
					#line 276 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
					address = this.Other.SubString(address, 0, address.IndexOf('"'.ToString (cul), 0));
					#line 277 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
					// On the handheld, the address appears in a popup with an argument of 30. On
					// other platforms, a message box is used and its result is discarded.
					if (cPPC.ToLower (cul) == "true")
					{
						#line 278 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
						if (htControls["__main_popup"] != null)
							CEnhancedObject.htShemotAzamim.Remove(htControls["__main_popup"]);
						__main_popup = new PopUp2.PopUp2(address, "APRO4WM", 30, bool.Parse("true".ToLower (cul))); htControls["__main_popup"] = __main_popup; CEnhancedObject.htShemotAzamim[__main_popup] = "__main_popup";
					}
					else
					{
						#line 279 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
						Convert.ToString(System.Windows.Forms.MessageBox.Show(address, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToUpper (cul);
					}
				}
				#line 280 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
				else
				{
					#line 281 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
					// The same two display paths are used for the "not a number" message, with a
					// popup argument of 15.
					if (cPPC.ToLower (cul) == "true")
					{
						#line 282 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
						if (htControls["__main_popup"] != null)
							CEnhancedObject.htShemotAzamim.Remove(htControls["__main_popup"]);
						__main_popup = new PopUp2.PopUp2(__main_msg_box(var__main_lang, "6"), "APRO4WM", 15, bool.Parse("true".ToLower (cul))); htControls["__main_popup"] = __main_popup; CEnhancedObject.htShemotAzamim[__main_popup] = "__main_popup";
					}
					else
					{
						#line 283 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
						Convert.ToString(System.Windows.Forms.MessageBox.Show(__main_msg_box(var__main_lang, "6"), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToUpper (cul);
					}
				}
				#line 287 "E:\developing\Pro4Wm v0.8b\Source_Files\Main.bas"
				return "";
			}
			catch (Exception ex){ 
				// Closes the response if one exists, which may be an object left from an earlier
				// call.
				if (__main_httpresponse != null) __main_httpresponse.Close();
				// Saves the exception, the error stage and the partial address, then calls this
				// method again so that the retry path at the top shows the failure message. Errors
				// raised before `errorLabel` is set go to the shared error dialog instead.
				if(errorLabel>0){
					lastError=ex;
					err__main_donde_estoy = errorLabel;
					localVars = new string[]{address}; 
					return __main_donde_estoy(var__main_locallat, var__main_locallon);}
				ShowError(ex, "__main_donde_estoy"); return "";}
		}
		
	}
}
