/*
 * Runs a skinnable four-function calculator on a Windows Forms form: the constructor builds every
 * control, resets calculator state, applies the saved skin and enters the message loop. htSubs
 * maps handler names to delegates and htControls maps control names to controls, and handlers
 * reach controls through these tables. State lives in string fields (two operands, pending
 * operator, last result, memory), which each key handler edits and mirrors into the display.
 * Operator and memory keys sit on overlay images above digits 4 to 9, and closing an overlay
 * brings those digits forward again. Skins are folders of PNG images plus a .skn colour file, and
 * sett.cfg stores the chosen skin.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Dbasic.EnhancedControls;

namespace Dbasic
{
	public class b4p
	{
		#region variables and comparers
		public System.Collections.CaseInsensitiveComparer caseNotCompare;
		public System.Collections.Comparer caseCompare;
		public CCompareNumbers numbersCompare;
		#endregion
		public Dbasic.EnhancedControls.CEnhancedForm mainForm=null;//the main form of the program.
		public Dbasic.EnhancedControls.CEnhancedForm shownForm=null;//the form that is being shown.
		private Other Other;
		public Color transColor=Color.Violet;
		public SolidBrush foreBrush=new SolidBrush(Color.Violet);
		public Dbasic.EnhancedControls.CEnhancedObject CEnhancedObject =null;
		public bool quitFlag=false;//used to flag if the program has been closing.
		public Hashtable htSubs = new Hashtable();//a hashtable to keep the addresses of the subroutines.
		public Hashtable htControls = new Hashtable();//a hashtable to keep the control objects.
		public System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
		/// <summary>
		/// Name of the control that raised the current event; _allbut_down, _allbut_up and
		/// _butnum_buttondown use it as the htControls key to find which key was pressed.
		/// </summary>
		public string sender="";
		public string dateFormat; //date format
		public string timeFormat; //time format
		public Hashtable htStreams = new Hashtable();//a hashtable to keep the file streams.
		/// <summary>
		/// Folder of the running assembly with its file: prefix stripped; sett.cfg and the skins
		/// folder are located under it.
		/// </summary>
		public string b4pdir;
		private string[] var_args;
		/// <summary>
		/// Snapshot of a handler's locals, taken in its catch block before it re-enters itself in
		/// error mode; _bproc_click restores var_i from slot 0.
		/// </summary>
		private string[] localVars=null;
		private Random rnd = new System.Random();
		/// <summary>
		/// Holds "true" unless the assembly path had a file: prefix on a platform other than
		/// Windows CE.
		/// </summary>
		private string cPPC;
		public System.Threading.Thread tdRunning;//the main thread.
		public Exception lastError;//keeps the last error that occured.
		#region controls
		private Dbasic.EnhancedControls.CEnhancedForm _main=null;
		private ArrayList _skins = null;
		private Dbasic.EnhancedControls.CEnhancedPanel _psett = null;
		private Dbasic.EnhancedControls.CEnhancedButton _bsettcancel = null;
		private Dbasic.EnhancedControls.CEnhancedButton _bsettok = null;
		private Dbasic.EnhancedControls.CEnhancedTextBox _textskin = null;
		private Dbasic.EnhancedControls.CEnhancedCombo _selskin = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _lmem = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _lzn = null;
		private Dbasic.EnhancedControls.CEnhancedImage _panm = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _bf = null;
		private Dbasic.EnhancedControls.CEnhancedImage _panf = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _text = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _bdel = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _br = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _bz = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _b0 = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _bpm = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _b9 = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _b8 = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _bm = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _b7 = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _b6 = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _b5 = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _b4 = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _bc = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _b3 = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _b2 = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _b1 = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _bplus = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _bmin = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _bumn = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _bdelen = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _bproc = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _bdelnax = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _bmc = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _bmp = null;
		private Dbasic.EnhancedControls.CEnhancedImageButton _bmr = null;
		private Dbasic.EnhancedControls.CEnhancedMenu _menu3 = null;
		private Dbasic.EnhancedControls.CEnhancedMenu _msett = null;
		private Dbasic.EnhancedControls.CEnhancedMenu _menu5 = null;
		private Dbasic.EnhancedControls.CEnhancedMenu _mabout = null;
		private Dbasic.EnhancedControls.CEnhancedMenu _mexit = null;
		private System.Hardware _hw = null;
		private FormLib.FormLib _flib = null;
		#endregion

		#region global variables
		/// <summary>
		/// Holds the string array of control names from Other.GetControls while a loop walks it,
		/// and is reset to an empty array after each loop.
		/// </summary>
		private object var_controls=null;

		/// <summary>
		/// Sign marker: ± sets it to "-" when it makes an operand negative and to "+" otherwise;
		/// digit, decimal and result handlers reset it to "+".
		/// </summary>
		private string var_minn="";

		/// <summary>
		/// Pending operator: "", "+", "-", "*" or "/". While it is empty, digits go to var_t1;
		/// otherwise they go to var_t2.
		/// </summary>
		private string var_z="";

		/// <summary>
		/// "1" while the operator overlay _panf is open, "0" while it is closed.
		/// </summary>
		private string var_f="";

		/// <summary>
		/// Memory slot text; an empty string means no value is stored.
		/// </summary>
		private string var_mem="";

		/// <summary>
		/// Folder of the current skin, b4pdir\skins\&lt;name&gt;; every image path is built by
		/// appending a file name to it.
		/// </summary>
		private string var_skinname="";

		/// <summary>
		/// Second operand as typed text.
		/// </summary>
		private string var_t2="";

		/// <summary>
		/// Text of the last result. When it is non-empty, the next operator or reciprocal works on
		/// it instead of on var_t1.
		/// </summary>
		private string var_rez="";

		/// <summary>
		/// First operand as typed text.
		/// </summary>
		private string var_t1="";

		/// <summary>
		/// "1" while the memory overlay _panm is open, "0" while it is closed.
		/// </summary>
		private string var_m="";

		#endregion variables

		/// <summary>
		/// Fixed en-US culture with user overrides off, so every Double.Parse and ToString here
		/// uses "." as the decimal separator whatever the device settings. Typed operands always
		/// contain ".", so they must go through this culture.
		/// </summary>
		public static System.Globalization.CultureInfo cul = new System.Globalization.CultureInfo("en-US", false);

		[STAThread]
		static void Main(string[] args)
		{
			// The constructor does all start-up work, including running the message loop, so Main
			// only creates the object.
			new b4p(args);
		}

		/// <summary>
		/// Start-up order matters: initialize() builds all controls and registers handlers,
		/// _globals() resets calculator state, then _app_start() applies the skin, wires events and
		/// shows the form. Any exception that escapes this sequence ends in a single error box,
		/// after which Main returns.
		/// </summary>
		public b4p(string[] args)//constructor
		{
			try
			{
				this.var_args=args;//command line arguments.

				this.CEnhancedObject=new Dbasic.EnhancedControls.CEnhancedObject(this);

				Other= new Other(this);

				dateFormat="MM/dd/yyyy";//default date format
				timeFormat="HH:mm";//default time format

				tdRunning=System.Threading.Thread.CurrentThread;

				// CodeBase is a URI, so the directory name taken from it still starts with the
				// file: scheme that the next block removes.
				b4pdir=System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);

				cPPC="true";

				// Strips the scheme. For "file:/..." five characters are removed, which keeps the
				// leading slash; for "file:\..." six are removed, which drops the backslash too.
				// On any platform but Windows CE this also sets cPPC to "false".
				if(b4pdir.StartsWith("file:\\") || b4pdir.StartsWith("file:/"))
				{
					b4pdir=b4pdir.Remove(0,b4pdir.StartsWith("file:/") ? 5 : 6);				

					if(System.Environment.OSVersion.Platform!=PlatformID.WinCE) cPPC="false";	
				}

				initialize();		

				_globals();

				_app_start();

				// Enters the message loop only when shownForm is non-null. If nothing set it
				// during start-up, the constructor returns and the program ends.
				if (shownForm != null)
					Application.Run(shownForm);

			}
			catch(Exception e)
			{
				MessageBox.Show("Error loading program.\n"+e.Message,"Basic4ppc",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
			}
		}

		#region methods
		/// <summary>
		/// Attaches a named handler to a control at run time. Controls implementing
		/// IEnhancedControl register the event themselves; any other object, such as _flib, goes
		/// through CEnhancedObject together with its name. name must already be a key in
		/// htControls.
		/// </summary>
		private void AddRuntimeEvent(string name,string eventName,string subName)
		{
			if(htControls[name] is Dbasic.EnhancedControls.IEnhancedControl) ((Dbasic.EnhancedControls.IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
			else CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
		}

		/// <summary>
		/// Equality used by every handler, with one twist: an empty string and "0" count as equal.
		/// So CompareEqual(var_t2, "") is true when var_t2 is "0", and an operand of exactly 0 is
		/// treated as not entered. For example, 5 / 0 makes _br_click return before any division.
		/// </summary>
		public bool CompareEqual(string rSide, string lSide)
		{
			if(((lSide=="" && rSide=="0") || (lSide=="0" && rSide=="") || (lSide==rSide)) ) return true;

			return false;
		}

		/// <summary>
		/// Reports a handler's exception and asks whether to continue. Returns true when the
		/// program is closing (the user chose No, or it was already quitting) and false when the
		/// user chose to continue.
		/// </summary>
		public bool ShowError(Exception ex, string subName)
		{
			Cursor.Current=Cursors.Default;

			// Once quitFlag is set, no further dialogs are shown, so errors raised while closing
			// do not stack message boxes.
			if (!quitFlag)
			{
				// Running timers are paused for the duration of the modal dialog so their ticks
				// cannot raise more errors behind it. Only the timers that were enabled are
				// remembered and restarted.
				ArrayList timers = new ArrayList();
				foreach(DictionaryEntry de in htControls)
				{
					var value = de.Value;

					if (value is Timer && ((Timer)value).Enabled) 
					{
						((Timer)value).Enabled = false;
						timers.Add (value);
					}			
				}

				// The message names the failing sub and offers Yes to continue, which is the
				// default button.
				if(MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n"+ex.Message+"\r\nContinue?","Basic4ppc",MessageBoxButtons.YesNo,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1)==DialogResult.No)
				{
					quitFlag=true;

					// Closing the main form is used when one exists; CloseProgram is the fallback
					// that releases streams and controls directly.
					if (mainForm!=null) mainForm.Close(); else CloseProgram();	

					return true;
				}
				else
				{
					foreach(Timer t in timers) t.Enabled = true;
					return false;
				}
			}	
			return true;
		}

		/// <summary>
		/// Shuts everything down: sets quitFlag, drops shownForm, closes open file streams, closes
		/// secondary forms, stops timers and disposes every disposable entry in htControls, then
		/// empties the tables.
		/// </summary>
		public void CloseProgram()
		{
			quitFlag=true;

			shownForm=null;

			if (CEnhancedObject.htShemotAzamim!=null) CEnhancedObject.htShemotAzamim.Clear();

			// Each htStreams value must implement IStream; an entry of any other type would make
			// this cast throw.
			foreach(DictionaryEntry de in htStreams) ((IStream)de.Value).Close();

			htStreams.Clear();

			foreach(DictionaryEntry c in htControls)
			{
				object control=c.Value;							

				// mainForm is left alone here; callers close it themselves instead of calling
				// CloseProgram when it exists.
				if (control is Dbasic.EnhancedControls.CEnhancedForm && control!=mainForm)
				{
					((Dbasic.EnhancedControls.CEnhancedForm)control).Close();
				}
				else if (control is Timer)
				{
					((Timer)control).Enabled=false;
				}

				// Dispose errors are swallowed so that one control failing to dispose does not
				// stop the rest from being released.
				try
				{
					if (control!=null && control is IDisposable)		
						((IDisposable)control).Dispose();				
				}
				catch{}
			}

			htControls.Clear();

			System.GC.Collect();

			Cursor.Current=Cursors.Default;
		}
		#endregion 

		#region basic4ppc sub shells
		/// <summary>
		/// Resets calculator state to its starting values: no operands, no operator, no result,
		/// both overlays closed ("0") and empty memory. Called once from the constructor, after the
		/// controls exist.
		/// </summary>
		private string _globals()
		{
			try
			{
			var_t1="";
			var_t2="";
			var_z="";
			var_rez="";
			var_f="0";
			var_minn="+";
			var_m="0";
			var_mem="";
			var_skinname="";
			var_controls=new string[0] { };
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_globals");return "";
			}
		}

		/// <summary>
		/// Toggles the memory overlay. Opening shows _panm above the digits it covers, swaps _bm to
		/// its pressed image m_p.png and raises the three memory keys above the overlay. Closing
		/// hides the overlay, restores m.png and raises _b4.._b9 back over the memory keys that
		/// occupy the same positions.
		/// </summary>
		private string _bm_buttondown()
		{
			string var_i="";
			try
			{
			double loopEnd, loopValue;
			if(CompareEqual(var_m,"0"))
			{
			var_m="1";
			_panm.Visible=true;
			_panm.BringToFront();
			_bm.BringToFront();
			_bm.MyBitmap=Other.GetBitmapFromString(var_skinname+"\\m_p.png");
			_bmp.BringToFront();
			_bmc.BringToFront();
			_bmr.BringToFront();
			}
			else
			{
			var_m="0";
			_panm.Visible=false;
			_bm.MyBitmap=Other.GetBitmapFromString(var_skinname+"\\m.png");
			// Walks 4 to 9 as a double and rebuilds the key name on each pass: "4" gives "_b4",
			// then "5" gives "_b5", up to "_b9". Each of these must be in htControls and be a
			// Control, or the cast throws.
			for(var_i="4",loopEnd=9, loopValue=Double.Parse(var_i, cul);loopValue<=loopEnd;loopValue+=1,var_i=loopValue.ToString(cul))
			{
			((System.Windows.Forms.Control)htControls["_"+("b"+var_i).ToLower(cul)]).BringToFront();
			}
			}
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_bm_buttondown");return "";
			}
		}

		/// <summary>
		/// Memory recall: closes the memory overlay, then puts var_mem into the operand being
		/// typed, which is the first if no operator is pending and the second otherwise. var_rez is
		/// cleared so the next operator uses the recalled operand rather than an earlier result.
		/// </summary>
		private string _bmr_click()
		{
			string var_i="";
			try
			{
			double loopEnd, loopValue;
			var_m="0";
			_panm.Visible=false;
			_bm.MyBitmap=Other.GetBitmapFromString(var_skinname+"\\m.png");
			for(var_i="4",loopEnd=9, loopValue=Double.Parse(var_i, cul);loopValue<=loopEnd;loopValue+=1,var_i=loopValue.ToString(cul))
			{
			((System.Windows.Forms.Control)htControls["_"+("b"+var_i).ToLower(cul)]).BringToFront();
			}
			if(CompareEqual(var_z,""))
			{
			var_t1=var_mem;
			}
			else
			{
			var_t2=var_mem;
			}
			var_rez="";
			_text.Text=var_mem;
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_bmr_click");return "";
			}
		}

		/// <summary>
		/// Toggles the operator overlay the same way _bm_buttondown toggles memory, using f.png and
		/// f_p.png and raising the six operator keys when it opens.
		/// </summary>
		private string _bf_buttondown()
		{
			string var_i="";
			try
			{
			double loopEnd, loopValue;
			if(CompareEqual(var_f,"0"))
			{
			var_f="1";
			_panf.Visible=true;
			_panf.BringToFront();
			_bf.BringToFront();
			_bf.MyBitmap=Other.GetBitmapFromString(var_skinname+"\\f_p.png");
			_bplus.BringToFront();
			_bmin.BringToFront();
			_bumn.BringToFront();
			_bdelen.BringToFront();
			_bproc.BringToFront();
			_bdelnax.BringToFront();
			}
			else
			{
			var_f="0";
			_panf.Visible=false;
			_bf.MyBitmap=Other.GetBitmapFromString(var_skinname+"\\f.png");
			for(var_i="4",loopEnd=9, loopValue=Double.Parse(var_i, cul);loopValue<=loopEnd;loopValue+=1,var_i=loopValue.ToString(cul))
			{
			((System.Windows.Forms.Control)htControls["_"+("b"+var_i).ToLower(cul)]).BringToFront();
			}
			}
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_bf_buttondown");return "";
			}
		}

		/// <summary>
		/// Shows the description of the skin chosen in the combo box. It opens
		/// skins\&lt;value&gt;.skn, reads the first line and puts the text before the first "#"
		/// into _textskin.
		/// </summary>
		private string _selskin_selectionchanged(string var_index, string var_value)
		{
			string var_line = "";
			string var_t = "";
			try
			{
			// htStreams uses the fixed key "c" for every temporary file, and Hashtable.Add throws
			// on a duplicate key. Each handler must therefore remove "c" both on success and in
			// its catch block, as this one does.
			htStreams.Add ("c", new CStreamReader (System.IO.Path.Combine(b4pdir,b4pdir+"\\skins\\"+var_value+".skn"), System.Text.Encoding.UTF8));
			var_line = ((System.IO.StreamReader)htStreams["c"]).ReadLine();
			// A missing first line becomes the marker text "@eof@".
			var_t = var_line == null ? "@eof@" : var_line;
			// Keeps only the text before the first "#": a first line of "Dark theme#v1" shows
			// "Dark theme".
			_textskin.Text=Other.SubString(var_t,0, var_t.IndexOf("#",0));
			if(htStreams.Contains("c"))
			{
			((IStream)htStreams["c"]).Close();
			htStreams.Remove("c");
			System.GC.Collect();
			}
			return("");
			}
			catch(Exception ex)
			{
			// Closing and unregistering "c" here lets the next file handler add its own "c"
			// without a duplicate-key error.
			if(htStreams.Contains("c"))
			{
			((IStream)htStreams["c"]).Close();
			htStreams.Remove("c");
			}
			ShowError(ex,"_selskin_selectionchanged");return "";
			}
		}

		/// <summary>
		/// Shows a fixed about box with an OK button.
		/// </summary>
		private string _mabout_click()
		{
			try
			{
			MessageBox.Show("Easy Calc v0.4\r\n\r\nCreated by Norvetor-Soft","About",MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_mabout_click");return "";
			}
		}

		/// <summary>
		/// Button release: restores a key's normal image. The file name is the key's propName
		/// without its first two characters, so "_b7" gives "7.png". The normal image is reloaded
		/// only when the skin also has the pressed variant "7_p.png", so keys without one are left
		/// untouched.
		/// </summary>
		private string _allbut_up()
		{
			try
			{
			if(System.IO.File.Exists(System.IO.Path.Combine(b4pdir,var_skinname+"\\"+((IEnhancedControl)htControls[sender]).propName.Substring(1, ((IEnhancedControl)htControls[sender]).propName.Length-1).Remove(0,1)+"_p.png")))
			{
			((IImage)htControls[sender]).MyBitmap=Other.GetBitmapFromString(var_skinname+"\\"+((IEnhancedControl)htControls[sender]).propName.Substring(1, ((IEnhancedControl)htControls[sender]).propName.Length-1).Remove(0,1)+".png");
			}
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_allbut_up");return "";
			}
		}

		/// <summary>
		/// Decimal point key. It returns at once if the operand being typed already holds a ".", so
		/// each operand gets at most one point.
		/// </summary>
		private string _bz_click()
		{
			try
			{
			if((CompareEqual(var_z,"") ? var_t1 : var_t2).Contains("."))
			{
			return("");
			}
			// A first operand of "" clears the display first, so after a result the point starts a
			// new number on screen.
			if(CompareEqual(var_t1,""))
			{
			_text.Text="";
			}
			if(CompareEqual(var_z,""))
			{
			_text.Text=_text.Text+".";
			var_t1+=".";
			}
			else
			{
			// For the second operand, the point is appended if digits exist. Otherwise, including
			// when var_t2 is "0", the display is replaced by ".". A lone "." operand later fails
			// Double.Parse and sends _br_click into its error branch.
			var_minn="+";
			if(!CompareEqual(var_t2,""))
			{
			_text.Text=_text.Text+".";
			var_t2+=".";
			}
			else
			{
			_text.Text=".";
			var_t2=".";
			}
			}
			var_rez="";
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_bz_click");return "";
			}
		}

		/// <summary>
		/// Opens the skin settings panel: it refills _selskin with the base names of the .skn files
		/// in b4pdir\skins and shows _psett on top.
		/// </summary>
		private string _msett_click()
		{
			string var_i = "";
			string var_t = "";
			string var_name = "";
			try
			{
			double loopEnd, loopValue;
			_selskin.Items.Clear();
			_skins.Clear();
			// The returned value is used as the file count, and the loop below indexes _skins up
			// to it. _skins must therefore hold at least that many paths after this call.
			var_i=Other.FileSearch("_skins",b4pdir+"\\skins","*.skn").ToString(cul);
			for(var_t="0",loopEnd=(var_i=="" ? 0 : Double.Parse(var_i, cul))-1, loopValue=Double.Parse(var_t, cul);loopValue<=loopEnd;loopValue+=1,var_t=loopValue.ToString(cul))
			{
			var_name=System.IO.Path.GetFileName(_skins[(var_t=="" ? 0 : Int32.Parse(var_t))].ToString());
			// Keeps the file name up to its first dot, so "blue.skn" is listed as "blue".
			_selskin.Items.Add(Other.SubString(var_name,0, var_name.IndexOf(".",0)));
			}
			// With no .skn files the list is empty and selecting index 0 throws. That ends in
			// ShowError and leaves the panel hidden.
			_selskin.SelectedIndex=0;
			_psett.Visible=true;
			_psett.BringToFront();
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_msett_click");return "";
			}
		}

		/// <summary>
		/// Loads the skin named in sett.cfg. It creates the file with "standart" if it is missing,
		/// reads its first line into var_skinname, gives each Image and ImageButton its PNG, sets
		/// the form background and reads the text colours from the .skn file beside the skin
		/// folder. Also called after the user picks a new skin.
		/// </summary>
		private string _setskin()
		{
			string var_cfg = "";
			string var_t = "";
			string var_line = "";
			string var_r = "";
			string var_g = "";
			string var_b = "";
			string var_l = "";
			string var_s = "";
			string var_c = "";
			try
			{
			double loopEnd, loopValue;
			// On first run, writes the default skin name so that the read below always finds a
			// file.
			if(!System.IO.File.Exists(System.IO.Path.Combine(b4pdir,b4pdir+"\\sett.cfg")))
			{
			htStreams.Add ("c", new CStreamWriter (System.IO.Path.Combine(b4pdir,b4pdir+"\\sett.cfg"), false, System.Text.Encoding.UTF8));
			((System.IO.StreamWriter) htStreams["c"]).WriteLine("standart");
			if(htStreams.Contains("c"))
			{
			((IStream)htStreams["c"]).Close();
			htStreams.Remove("c");
			System.GC.Collect();
			}
			}
			htStreams.Add ("c", new CStreamReader (System.IO.Path.Combine (b4pdir,b4pdir+"\\sett.cfg"), System.Text.Encoding.UTF8));
			// An empty sett.cfg yields the name "@eof@", which then fails the folder check below.
			var_skinname=b4pdir+"\\skins\\"+((var_cfg = ((System.IO.StreamReader)htStreams["c"]).ReadLine())==null ? "@eof@" : var_cfg);
			if(htStreams.Contains("c"))
			{
			((IStream)htStreams["c"]).Close();
			htStreams.Remove("c");
			System.GC.Collect();
			}
			// Without the skin folder the program stops: after the message, the form is closed (or
			// CloseProgram runs), and the handler returns before any control is touched.
			if(!System.IO.Directory.Exists(System.IO.Path.Combine (b4pdir,var_skinname)))
			{
			MessageBox.Show("Скин ненайден!","",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
			if(mainForm!=null) mainForm.Close(); else CloseProgram();

			return("");

			}
			// Each name returned here is lowered and prefixed with "_" to form its htControls key,
			// so "b7" becomes "_b7".
			var_controls=Other.GetControls("");
			for(var_t="0",loopEnd=((System.Array)var_controls).GetLength(0)-1, loopValue=Double.Parse(var_t, cul);loopValue<=loopEnd;loopValue+=1,var_t=loopValue.ToString(cul))
			{
			switch(Other.ControlType(((string[])var_controls)[(var_t=="" ? 0 : Int32.Parse(var_t))] == null ? "" : ((string[])var_controls)[(var_t=="" ? 0 : Int32.Parse(var_t))]))
			{
			case("ImageButton"):
			case("Image"):
			// The image file is propName without its first two characters, plus ".png". It is
			// loaded only when it exists, so a skin can leave out images and the controls keep
			// their current ones.
			if(System.IO.File.Exists(System.IO.Path.Combine (b4pdir,var_skinname+"\\"+((IEnhancedControl)htControls["_"+((string[])var_controls)[(var_t=="" ? 0 : Int32.Parse(var_t))].ToLower(cul)]).propName.Substring(1, ((IEnhancedControl)htControls["_"+((string[])var_controls)[(var_t=="" ? 0 : Int32.Parse(var_t))].ToLower(cul)]).propName.Length-1).Remove(0,1)+".png")))
			{
			((IImage)htControls["_"+((string[])var_controls)[(var_t=="" ? 0 : Int32.Parse(var_t))].ToLower(cul)]).MyBitmap=Other.GetBitmapFromString(var_skinname+"\\"+((IEnhancedControl)htControls["_"+((string[])var_controls)[(var_t=="" ? 0 : Int32.Parse(var_t))].ToLower(cul)]).propName.Substring(1, ((IEnhancedControl)htControls["_"+((string[])var_controls)[(var_t=="" ? 0 : Int32.Parse(var_t))].ToLower(cul)]).propName.Length-1).Remove(0,1)+".png");
			}
			break;
			}
			}
			var_controls=new string[0] { };
			// background.png is optional in the same way.
			if(System.IO.File.Exists(System.IO.Path.Combine (b4pdir,var_skinname+"\\background.png")))
			{
			_main.MyBitmap=Other.GetBitmapFromString(var_skinname+"\\background.png");
			}
			// The colour file is <skin folder>.skn, a sibling of the folder. Its first line, the
			// description shown in settings, is read and discarded; line two colours _lmem and
			// _lzn, and line three colours _text.
			htStreams.Add ("c", new CStreamReader (System.IO.Path.Combine (b4pdir,var_skinname+".skn"), System.Text.Encoding.UTF8));
			var_line=((var_s = ((System.IO.StreamReader)htStreams["c"]).ReadLine())==null ? "@eof@" : var_s);
			var_line=((var_c = ((System.IO.StreamReader)htStreams["c"]).ReadLine())==null ? "@eof@" : var_c);
			var_t="0";
			// Parses "r,g,b#..." using var_t as the scan position. For "10,20,30#x", r is taken
			// from 0 up to the comma at 2 ("10"); var_t moves to 3 and g runs to the comma at 5
			// ("20"); var_t moves to 6 and b runs to the "#" at 8 ("30").
			var_r=Other.SubString(var_line,(var_t=="" ? 0 : Int32.Parse(var_t)),var_line.IndexOf(",",(var_t=="" ? 0 : Int32.Parse(var_t)))-(var_t=="" ? 0 : Int32.Parse(var_t)));
			var_t=(var_line.IndexOf(",",(var_t=="" ? 0 : Int32.Parse(var_t)))+1).ToString(cul);
			var_g=Other.SubString(var_line,(var_t=="" ? 0 : Int32.Parse(var_t)),var_line.IndexOf(",",(var_t=="" ? 0 : Int32.Parse(var_t)))-(var_t=="" ? 0 : Int32.Parse(var_t)));
			var_t=(var_line.IndexOf(",",(var_t=="" ? 0 : Int32.Parse(var_t)))+1).ToString(cul);
			var_b=Other.SubString(var_line,(var_t=="" ? 0 : Int32.Parse(var_t)),var_line.IndexOf("#",(var_t=="" ? 0 : Int32.Parse(var_t)))-(var_t=="" ? 0 : Int32.Parse(var_t)));
			var_t="0";
			// An empty component counts as 0, and values outside 0..255 make Color.FromArgb throw
			// into the catch block.
			_lmem.ForeColor=System.Drawing.Color.FromArgb((var_r=="" ? 0 : Int32.Parse(var_r)),(var_g=="" ? 0 : Int32.Parse(var_g)),(var_b=="" ? 0 : Int32.Parse(var_b)));
			_lzn.ForeColor=System.Drawing.Color.FromArgb((var_r=="" ? 0 : Int32.Parse(var_r)),(var_g=="" ? 0 : Int32.Parse(var_g)),(var_b=="" ? 0 : Int32.Parse(var_b)));
			// The third line, parsed the same way, sets the display's text colour.
			var_line=((var_l = ((System.IO.StreamReader)htStreams["c"]).ReadLine())==null ? "@eof@" : var_l);
			var_t="0";
			var_r=Other.SubString(var_line,(var_t=="" ? 0 : Int32.Parse(var_t)),var_line.IndexOf(",",(var_t=="" ? 0 : Int32.Parse(var_t)))-(var_t=="" ? 0 : Int32.Parse(var_t)));
			var_t=(var_line.IndexOf(",",(var_t=="" ? 0 : Int32.Parse(var_t)))+1).ToString(cul);
			var_g=Other.SubString(var_line,(var_t=="" ? 0 : Int32.Parse(var_t)),var_line.IndexOf(",",(var_t=="" ? 0 : Int32.Parse(var_t)))-(var_t=="" ? 0 : Int32.Parse(var_t)));
			var_t=(var_line.IndexOf(",",(var_t=="" ? 0 : Int32.Parse(var_t)))+1).ToString(cul);
			var_b=Other.SubString(var_line,(var_t=="" ? 0 : Int32.Parse(var_t)),var_line.IndexOf("#",(var_t=="" ? 0 : Int32.Parse(var_t)))-(var_t=="" ? 0 : Int32.Parse(var_t)));
			_text.ForeColor=System.Drawing.Color.FromArgb((var_r=="" ? 0 : Int32.Parse(var_r)),(var_g=="" ? 0 : Int32.Parse(var_g)),(var_b=="" ? 0 : Int32.Parse(var_b)));
			if(htStreams.Contains("c"))
			{
			((IStream)htStreams["c"]).Close();
			htStreams.Remove("c");
			System.GC.Collect();
			}
			return("");
			}
			catch(Exception ex)
			{
			// Closes and unregisters the "c" stream on failure, so later handlers can add their
			// own "c".
			if(htStreams.Contains("c"))
			{
			((IStream)htStreams["c"]).Close();
			htStreams.Remove("c");
			}
			ShowError(ex,"_setskin");return "";
			}
		}

		/// <summary>
		/// The ± key toggles a leading "-" on the operand being typed. Adding the sign replaces the
		/// display with "-" plus the operand; removing it drops the display's first character. For
		/// example, a first operand of "12" becomes "-12", and pressing again gives "12". An empty
		/// operand becomes "-", which Double.Parse rejects if it is evaluated.
		/// </summary>
		private string _bpm_click()
		{
			try
			{
			if(CompareEqual(var_z,""))
			{
			if(!var_t1.StartsWith("-"))
			{
			var_minn="-";
			_text.Text="-"+var_t1;
			var_t1="-"+var_t1;
			}
			else
			{
			var_minn="+";
			_text.Text=_text.Text.Remove(0,1);
			var_t1=var_t1.Remove(0,1);
			}
			}
			else
			{
			if(!var_t2.StartsWith("-"))
			{
			var_minn="-";
			_text.Text="-"+var_t2;
			var_t2="-"+var_t2;
			}
			else
			{
			var_minn="+";
			_text.Text=_text.Text.Remove(0,1);
			var_t2=var_t2.Remove(0,1);
			}
			}
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_bpm_click");return "";
			}
		}

		/// <summary>
		/// The "+" key. With no stored result, it ignores the press if the first operand is "" or
		/// "0", records "+" if no operator is pending, and otherwise evaluates the pending
		/// operation through _br_click. With a stored result, the result becomes the first operand
		/// and "+" is recorded, which chains calculations. In every case the operator overlay
		/// closes and the indicator is updated.
		/// </summary>
		private string _bplus_click()
		{
			string var_i = "";
			try
			{
			double loopEnd, loopValue;
			// A result of "0" counts as no result here, per CompareEqual.
			if(CompareEqual(var_rez,""))
			{
			if(CompareEqual(var_t1,""))
			{
			}
			else
			{
			if(CompareEqual(var_z,""))
			{
			var_z="+";
			}
			else
			{
			 // _br_click clears var_z, so after evaluating 2+3 here the indicator shows no
			 // operator and 5 waits in var_rez; the next operator press then takes the result
			 // branch below.
			 _br_click();
			}
			}
			}
			else
			{
			var_t1=var_rez;
			var_rez="";
			var_z="+";
			}
			var_f="0";
			_bf.MyBitmap=Other.GetBitmapFromString(var_skinname+"\\f.png");
			_panf.Visible=false;
			// Digits 4 to 9 share positions with the operator keys, so they are raised again once
			// the overlay hides.
			for(var_i="4",loopEnd=9, loopValue=Double.Parse(var_i, cul);loopValue<=loopEnd;loopValue+=1,var_i=loopValue.ToString(cul))
			{
			((System.Windows.Forms.Control)htControls["_"+("b"+var_i).ToLower(cul)]).BringToFront();
			}
			_lzn.Text=var_z;
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_bplus_click");return "";
			}
		}

		/// <summary>
		/// Clear key: empties both operands, the operator, the result and the display. Memory is
		/// kept.
		/// </summary>
		private string _bc_click()
		{
			try
			{
			_text.Text="";
			var_t1="";
			var_t2="";
			var_z="";
			var_rez="";
			_lzn.Text=var_z;
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_bc_click");return "";
			}
		}

		/// <summary>
		/// Set to 1 by the catch block of _br_click just before it calls itself, which tells that
		/// call to run the error branch instead of evaluating.
		/// </summary>
		private int err_br_click=0;//handle subroutine errors
		/// <summary>
		/// The equals key evaluates var_t1, var_z and var_t2 as doubles in the en-US culture,
		/// rounds to six decimals, and shows and stores the result in var_rez, then clears operands
		/// and operator. If any of the three is empty, or an operand is "0" per CompareEqual, it
		/// returns with nothing changed.
		/// </summary>
		private string _br_click()
		{
			int err_br_count=0;//handle subroutine errors
			try
			{
			// In error mode the flag is reset first so that later calls evaluate normally; then
			// the operands are cleared and "error" is shown. var_rez is left as it was.
			if(err_br_click>0)//===Error in Sub===
			{
			if(err_br_click==1)
			{
			// we are in Catch statement, so execute these statements
			err_br_click=0;
			var_minn="+";
			var_t1="";
			var_t2="";
			var_z="";
			_lzn.Text=var_z;
			_text.Text="error";
			return("");
			}
			}//===End if Error in Sub===

			// Marks that evaluation has begun; exceptions after this point take the error-display
			// path instead of ShowError.
			err_br_count=1;

			if(CompareEqual(var_z,"") || CompareEqual(var_t1,"") || CompareEqual(var_t2,""))
			{
			return("");
			}
			// Double division by zero does not throw, and a zero divisor never reaches this point
			// anyway because of the check above. An operand such as "." or "-" does throw in
			// Double.Parse.
			switch(var_z)
			{
			case "+":
			var_rez=((var_t1=="" ? 0 : Double.Parse(var_t1, cul))+(var_t2=="" ? 0 : Double.Parse(var_t2, cul))).ToString(cul);
			break;
			case "-":
			var_rez=((var_t1=="" ? 0 : Double.Parse(var_t1, cul))-(var_t2=="" ? 0 : Double.Parse(var_t2, cul))).ToString(cul);
			break;
			case "*":
			var_rez=((var_t1=="" ? 0 : Double.Parse(var_t1, cul))*(var_t2=="" ? 0 : Double.Parse(var_t2, cul))).ToString(cul);
			break;
			case "/":
			var_rez=((var_t1=="" ? 0 : Double.Parse(var_t1, cul))/(var_t2=="" ? 0 : Double.Parse(var_t2, cul))).ToString(cul);
			break;
			}
			// Rounds to six decimals: 1/3 gives "0.333333" and 2/4 gives "0.5".
			var_rez=Math.Round(var_rez=="" ? 0 : Double.Parse(var_rez, cul),6).ToString(cul);
			_text.Text=var_rez;
			var_minn="+";
			var_t1="";
			var_t2="";
			var_z="";
			_lzn.Text=var_z;
			return("");
			}
			catch(Exception ex)
			{
			// Instead of reporting the exception, stores it, sets the error flag and re-enters the
			// sub, whose error branch resets the calculator and shows "error". This sub keeps no
			// locals, so localVars is empty.
			if(err_br_count>0)
			{//===error in catch===
			lastError=ex;
			err_br_click=err_br_count;
			localVars=new string[0];
			return _br_click();}
			ShowError(ex,"_br_click");return "";
			}
		}

		/// <summary>
		/// Button press: swaps a key to its pressed image "&lt;name&gt;_p.png" when the skin has
		/// one. The name is propName without its first two characters.
		/// </summary>
		private string _allbut_down()
		{
			try
			{
			if(System.IO.File.Exists(System.IO.Path.Combine (b4pdir,var_skinname+"\\"+((IEnhancedControl)htControls[sender]).propName.Substring(1, ((IEnhancedControl)htControls[sender]).propName.Length-1).Remove(0,1)+"_p.png")))
			{
			((IImage)htControls[sender]).MyBitmap=Other.GetBitmapFromString(var_skinname+"\\"+((IEnhancedControl)htControls[sender]).propName.Substring(1, ((IEnhancedControl)htControls[sender]).propName.Length-1).Remove(0,1)+"_p.png");
			}
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_allbut_down");return "";
			}
		}

		/// <summary>
		/// The 1/x key. With no stored result it inverts the operand being typed, if there is one;
		/// with a result it puts the inverse into var_t1 and clears the result. For example, a
		/// first operand of "4" becomes "0.25". Unlike _br_click, the value is not rounded. An
		/// operand or result of "0" counts as empty and is left alone.
		/// </summary>
		private string _bdelnax_click()
		{
			string var_i = "";
			try
			{
			double loopEnd, loopValue;
			if(CompareEqual(var_rez,""))
			{
			if(CompareEqual(var_z,""))
			{
			if(CompareEqual(var_t1,""))
			{
			}
			else
			{
			var_t1=(1 / (var_t1=="" ? 0 : Double.Parse(var_t1, cul))).ToString(cul);
			_text.Text=var_t1;
			}
			}
			else
			{
			if(CompareEqual(var_t2,""))
			{
			}
			else
			{
			var_t2=(1 / (var_t2=="" ? 0 : Double.Parse(var_t2, cul))).ToString(cul);
			_text.Text=var_t2;
			}
			}
			}
			else
			{
			var_t1=(1 / (var_rez=="" ? 0 : Double.Parse(var_rez, cul))).ToString(cul);
			var_rez="";
			_text.Text=var_t1;
			}
			var_f="0";
			_bf.MyBitmap=Other.GetBitmapFromString(var_skinname+"\\f.png");
			_panf.Visible=false;
			for(var_i="4",loopEnd=9, loopValue=Double.Parse(var_i, cul);loopValue<=loopEnd;loopValue+=1,var_i=loopValue.ToString(cul))
			{
			((System.Windows.Forms.Control)htControls["_"+("b"+var_i).ToLower(cul)]).BringToFront();
			}
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_bdelnax_click");return "";
			}
		}

		/// <summary>
		/// Memory store: closes the memory overlay and copies the value on screen into var_mem,
		/// replacing any earlier value. The value is the result if one exists, otherwise the
		/// operand being typed; a result of "0" counts as none.
		/// </summary>
		private string _bmp_click()
		{
			string var_i = "";
			try
			{
			double loopEnd, loopValue;
			var_m="0";
			_panm.Visible=false;
			_bm.MyBitmap=Other.GetBitmapFromString(var_skinname+"\\m.png");
			for(var_i="4",loopEnd=9, loopValue=Double.Parse(var_i, cul);loopValue<=loopEnd;loopValue+=1,var_i=loopValue.ToString(cul))
			{
			((System.Windows.Forms.Control)htControls["_"+("b"+var_i).ToLower(cul)]).BringToFront();
			}
			if(CompareEqual(var_rez,""))
			{
			if(CompareEqual(var_z,""))
			{
			var_mem=var_t1;
			}
			else
			{
			var_mem=var_t2;
			}
			}
			else
			{
			var_mem=var_rez;
			}
			_lmem.Visible=true;
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_bmp_click");return "";
			}
		}

		/// <summary>
		/// Error flag for _bproc_click, used the same way as err_br_click.
		/// </summary>
		private int err_bproc_click=0;//handle subroutine errors
		/// <summary>
		/// The percent key evaluates the pending operation like _br_click, then divides by 100
		/// before rounding to six places: 50 * 20 gives 1000, shown as 10. It also closes the
		/// operator overlay. In error mode it resets the calculator, shows "error" and closes the
		/// overlay.
		/// </summary>
		private string _bproc_click()
		{
			string var_i = "";
			int err_bproc_count=0;//handle subroutine errors
			try
			{
			double loopEnd, loopValue;
			if(err_bproc_click>0)
			{
			// Restores the loop variable saved by the catch block; the loop below reuses it as its
			// counter.
			var_i=localVars[0];
			if(err_bproc_click==1)
			{
			// we are in Catch statement, so execute these statements
			err_bproc_click=0;
			var_minn="+";
			var_t1="";
			var_t2="";
			var_z="";
			_lzn.Text=var_z;
			_text.Text="error";
			var_f="0";
			_bf.MyBitmap=Other.GetBitmapFromString(var_skinname+"\\f.png");
			_panf.Visible=false;
			for(var_i="4",loopEnd=9, loopValue=Double.Parse(var_i, cul);loopValue<=loopEnd;loopValue+=1,var_i=loopValue.ToString(cul))
			{
			((System.Windows.Forms.Control)htControls["_"+("b"+var_i).ToLower(cul)]).BringToFront();
			}
			return("");
			}
			}
			// Only exceptions after this point reach the error-display path.
			err_bproc_count=1;

			if(CompareEqual(var_z,"") || CompareEqual(var_t1,"") || CompareEqual(var_t2,""))
			{
			return("");
			}
			switch(var_z)
			{
			case "+":
			var_rez=((var_t1=="" ? 0 : Double.Parse(var_t1, cul))+(var_t2=="" ? 0 : Double.Parse(var_t2, cul))).ToString(cul);
			break;
			case "-":
			var_rez=((var_t1=="" ? 0 : Double.Parse(var_t1, cul))-(var_t2=="" ? 0 : Double.Parse(var_t2, cul))).ToString(cul);
			break;
			case "*":
			var_rez=((var_t1=="" ? 0 : Double.Parse(var_t1, cul))*(var_t2=="" ? 0 : Double.Parse(var_t2, cul))).ToString(cul);
			break;
			case "/":
			var_rez=((var_t1=="" ? 0 : Double.Parse(var_t1, cul))/(var_t2=="" ? 0 : Double.Parse(var_t2, cul))).ToString(cul);
			break;
			}
			var_rez=((var_rez=="" ? 0 : Double.Parse(var_rez, cul))/100).ToString(cul);
			var_rez=Math.Round(var_rez=="" ? 0 : Double.Parse(var_rez, cul),6).ToString(cul);
			_text.Text=var_rez;
			var_minn="+";
			var_t1="";
			var_t2="";
			var_z="";
			_lzn.Text=var_z;
			var_f="0";
			_bf.MyBitmap=Other.GetBitmapFromString(var_skinname+"\\f.png");
			_panf.Visible=false;
			for(var_i="4",loopEnd=9, loopValue=Double.Parse(var_i, cul);loopValue<=loopEnd;loopValue+=1,var_i=loopValue.ToString(cul))
			{
			((System.Windows.Forms.Control)htControls["_"+("b"+var_i).ToLower(cul)]).BringToFront();
			}
			return("");
			}
			catch(Exception ex)
			{
			if(err_bproc_count>0)
			{//===error in catch===
			lastError=ex;
			err_bproc_click=err_bproc_count;
			// Saves var_i so that the re-entered call sees the same value.
			localVars=new string[1] { var_i };
			return _bproc_click();}
			ShowError(ex,"_bproc_click");return "";
			}
		}

		/// <summary>
		/// Runs once after the controls and globals exist. It applies the skin, creates the form
		/// helper and hardware objects, wires digit and press/release events, scales the layout for
		/// larger screens and shows the main form.
		/// </summary>
		private string _app_start()
		{
			string var_v = "";
			try
			{
			double loopEnd, loopValue;
			_setskin();
			// Removing the key first lets Add succeed even if an _flib entry already exists; _hw
			// is handled the same way below.
			htControls.Remove("_flib");
			_flib=new FormLib.FormLib((System.Windows.Forms.Form)CEnhancedObject.GetControlStringOrRef("main"),this);
			htControls.Add("_flib",_flib);
			// Also records the object under its name in CEnhancedObject.htShemotAzamim, which
			// CloseProgram clears.
			if(!CEnhancedObject.htShemotAzamim.Contains(_flib))CEnhancedObject.htShemotAzamim.Add(_flib,"_flib");
			// All ten digit keys _b0.._b9 get _butnum_buttondown as their click handler, so that
			// handler must work out the digit from sender.
			for(var_v="0",loopEnd=9, loopValue=Double.Parse(var_v, cul);loopValue<=loopEnd;loopValue+=1,var_v=loopValue.ToString(cul))
			{
			AddRuntimeEvent("_"+("b"+var_v).ToLower(cul),"click","_butnum_buttondown");
			}
			var_controls=Other.GetControls("");
			for(var_v="0",loopEnd=((System.Array)var_controls).GetLength(0)-1, loopValue=Double.Parse(var_v, cul);loopValue<=loopEnd;loopValue+=1,var_v=loopValue.ToString(cul))
			{
			switch(Other.ControlType(((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))] == null ? "" : ((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))]))
			{
			case("ImageButton"):
			// Every enabled image button except _bm and _bf gets the press and release image
			// swaps; the toggle handlers of _bm and _bf set those keys' images themselves. _lmem
			// and _lzn are disabled and so are skipped.
			if(((IEnabled)htControls["_"+((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))].ToLower(cul)]).Enabled && ((IEnhancedControl)htControls["_"+((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))].ToLower(cul)]).propName.Substring(1, ((IEnhancedControl)htControls["_"+((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))].ToLower(cul)]).propName.Length-1)!="bm" && ((IEnhancedControl)htControls["_"+((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))].ToLower(cul)]).propName.Substring(1, ((IEnhancedControl)htControls["_"+((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))].ToLower(cul)]).propName.Length-1)!="bf")
			{
			AddRuntimeEvent(("_"+((IEnhancedControl)htControls["_"+((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))].ToLower(cul)]).propName.Substring(1, ((IEnhancedControl)htControls["_"+((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))].ToLower(cul)]).propName.Length-1)).ToLower(cul),"buttondown","_allbut_down");
			AddRuntimeEvent(("_"+((IEnhancedControl)htControls["_"+((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))].ToLower(cul)]).propName.Substring(1, ((IEnhancedControl)htControls["_"+((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))].ToLower(cul)]).propName.Length-1)).ToLower(cul),"buttonup","_allbut_up");
			}
			break;
			}
			}
			var_controls=new string[0] { };
			// On screens wider than 400 pixels, every listed control type is doubled in position
			// and size so the 240-wide layout fills the screen. For example, _b0 at (65, 225),
			// 50x40, moves to (130, 450), 100x80.
			if(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width>400)
			{
			var_controls=Other.GetControls("");
			for(var_v="0",loopEnd=((System.Array)var_controls).GetLength(0)-1, loopValue=Double.Parse(var_v, cul);loopValue<=loopEnd;loopValue+=1,var_v=loopValue.ToString(cul))
			{
			switch(Other.ControlType(((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))] == null ? "" : ((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))]))
			{
			case("ListBox"):
			case("NumUpDown"):
			case("Button"):
			case("TextBox"):
			case("Label"):
			case("ComboBox"):
			case("Panel"):
			case("RadioBtn"):
			case("Table"):
			case("ImageButton"):
			case("CheckBox"):
			case("Image"):
			((System.Windows.Forms.Control)htControls["_"+((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))].ToLower(cul)]).Left=2*((System.Windows.Forms.Control)htControls["_"+((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))].ToLower(cul)]).Left;
			((System.Windows.Forms.Control)htControls["_"+((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))].ToLower(cul)]).Top=2*((System.Windows.Forms.Control)htControls["_"+((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))].ToLower(cul)]).Top;
			((System.Windows.Forms.Control)htControls["_"+((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))].ToLower(cul)]).Height=2*((System.Windows.Forms.Control)htControls["_"+((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))].ToLower(cul)]).Height;
			((System.Windows.Forms.Control)htControls["_"+((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))].ToLower(cul)]).Width=2*((System.Windows.Forms.Control)htControls["_"+((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))].ToLower(cul)]).Width;
			break;
			}
			}
			var_controls=new string[0] { };
			}
			// When the screen height minus 52 exceeds 640, every image button moves down 20
			// pixels. This runs after the doubling, so the offset itself is not doubled.
			if(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height-52>640)
			{
			var_controls=Other.GetControls("");
			for(var_v="0",loopEnd=((System.Array)var_controls).GetLength(0)-1, loopValue=Double.Parse(var_v, cul);loopValue<=loopEnd;loopValue+=1,var_v=loopValue.ToString(cul))
			{
			switch(Other.ControlType(((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))] == null ? "" : ((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))]))
			{
			case("ImageButton"):
			((System.Windows.Forms.Control)htControls["_"+((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))].ToLower(cul)]).Top=20+((System.Windows.Forms.Control)htControls["_"+((string[])var_controls)[(var_v=="" ? 0 : Int32.Parse(var_v))].ToLower(cul)]).Top;
			break;
			}
			}
			var_controls=new string[0] { };
			}
			htControls.Remove("_hw");
			_hw=new System.Hardware();
			htControls.Add("_hw",_hw);
			if(!CEnhancedObject.htShemotAzamim.Contains(_hw))CEnhancedObject.htShemotAzamim.Add(_hw,"_hw");
			_main.show();
			_flib.MinimizeBox=true;
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_app_start");return "";
			}
		}

		/// <summary>
		/// Memory clear: closes the memory overlay, hides the M indicator and empties var_mem.
		/// </summary>
		private string _bmc_click()
		{
			string var_i="";
			try
			{
			double loopEnd, loopValue;
			var_m="0";
			_panm.Visible=false;
			_bm.MyBitmap=Other.GetBitmapFromString(var_skinname+"\\m.png");
			for(var_i="4",loopEnd=9, loopValue=Double.Parse(var_i, cul);loopValue<=loopEnd;loopValue+=1,var_i=loopValue.ToString(cul))
			{
			((System.Windows.Forms.Control)htControls["_"+("b"+var_i).ToLower(cul)]).BringToFront();
			}
			_lmem.Visible=false;
			var_mem="";
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_bmc_click");return "";
			}
		}

		/// <summary>
		/// Exit menu: closes the main form when there is one; otherwise it releases everything
		/// through CloseProgram.
		/// </summary>
		private string _mexit_click()
		{
			try
			{
			if (mainForm!=null) mainForm.Close(); else CloseProgram();
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_mexit_click");return "";
			}
		}

		/// <summary>
		/// Hides the settings panel without changing sett.cfg or the current skin.
		/// </summary>
		private string _bsettcancel_click()
		{
			try
			{
			_psett.Visible=false;
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_bsettcancel_click");return "";
			}
		}

		/// <summary>
		/// Applies the skin picked in the settings panel. It writes the skin's name as the only
		/// line of sett.cfg, then calls _setskin, which reads the file back and reloads images and
		/// colours.
		/// </summary>
		private string _bsettok_click()
		{
			try
			{
			var_skinname=b4pdir+"\\skins\\"+_selskin.Items[_selskin.SelectedIndex].ToString();
			_psett.Visible=false;
			// Goes through the shared "c" slot, so the slot is released before _setskin opens its
			// own reader under the same key.
			htStreams.Add ("c", new CStreamWriter (System.IO.Path.Combine (b4pdir,b4pdir+"\\sett.cfg"), false, System.Text.Encoding.UTF8));
			((System.IO.StreamWriter)htStreams["c"]).WriteLine(_selskin.Items[_selskin.SelectedIndex].ToString());
			if(htStreams.Contains("c"))
			{
			((IStream)htStreams["c"]).Close();
			htStreams.Remove("c");
			System.GC.Collect();
			}
			_setskin();
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_bsettok_click");return "";
			}
		}

		private string _regfont()
		{
			try
			{
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_regfont");return "";
			}
		}

		/// <summary>
		/// The "×" key uses the same logic as _bplus_click, with "*".
		/// </summary>
		private string _bumn_click()
		{
			string var_i = "";
			try
			{
			double loopEnd, loopValue;
			if(CompareEqual(var_rez,""))
			{
			if(CompareEqual(var_t1,""))
			{
			}
			else
			{
			if(CompareEqual(var_z,""))
			{
			var_z="*";
			}
			else
			{
			 _br_click();
			}
			}
			}
			else
			{
			var_t1=var_rez;
			var_rez="";
			var_z="*";
			}
			var_f="0";
			_bf.MyBitmap=Other.GetBitmapFromString(var_skinname+"\\f.png");
			_panf.Visible=false;
			for(var_i="4",loopEnd=9, loopValue=Double.Parse(var_i, cul);loopValue<=loopEnd;loopValue+=1,var_i=loopValue.ToString(cul))
			{
			((System.Windows.Forms.Control)htControls["_"+("b"+var_i).ToLower(cul)]).BringToFront();
			}
			_lzn.Text=var_z;
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_bumn_click");return "";
			}
		}

		/// <summary>
		/// Backspace removes the last character from the operand being typed and from the display.
		/// Nothing happens when the display is empty or the first operand is "" or "0", nor, with
		/// an operator pending, when the second operand is "" or "0". For example, "125" becomes
		/// "12".
		/// </summary>
		private string _bdel_click()
		{
			try
			{
			if(_text.Text=="" || CompareEqual(var_t1,""))
			{
			return("");
			}
			if(CompareEqual(var_z,""))
			{
			var_t1=var_t1.Remove(var_t1.Length-1,1);
			}
			else
			{
			if(CompareEqual(var_t2,""))
			{
			return("");
			}
			var_t2=var_t2.Remove(var_t2.Length-1,1);
			}
			// The display and the operand are trimmed together, so they stay in step only while
			// the display shows exactly that operand.
			_text.Text=_text.Text.Remove(_text.Text.Length-1,1);
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_bdel_click");return "";
			}
		}

		/// <summary>
		/// The "÷" key uses the same logic as _bplus_click, with "/".
		/// </summary>
		private string _bdelen_click()
		{
			string var_i = "";
			try
			{
			double loopEnd, loopValue;
			if(CompareEqual(var_rez,""))
			{
			if(CompareEqual(var_t1,""))
			{
			}
			else
			{
			if(CompareEqual(var_z,""))
			{
			var_z="/";
			}
			else
			{
			 _br_click();
			}
			}
			}
			else
			{
			var_t1=var_rez;
			var_rez="";
			var_z="/";
			}
			var_f="0";
			_bf.MyBitmap=Other.GetBitmapFromString(var_skinname+"\\f.png");
			_panf.Visible=false;
			for(var_i="4",loopEnd=9, loopValue=Double.Parse(var_i, cul);loopValue<=loopEnd;loopValue+=1,var_i=loopValue.ToString(cul))
			{
			((System.Windows.Forms.Control)htControls["_"+("b"+var_i).ToLower(cul)]).BringToFront();
			}
			_lzn.Text=var_z;
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_bdelen_click");return "";
			}
		}

		/// <summary>
		/// Digit key shared by _b0.._b9: the digit is sender's propName without its first two
		/// characters, so "_b7" gives "7". It is appended to var_t1 while no operator is pending.
		/// With an operator, the first digit replaces the display and starts var_t2, and later
		/// digits are appended. Any stored result is dropped.
		/// </summary>
		private string _butnum_buttondown()
		{
			try
			{
			// A first operand of "" or "0" clears the display, so a new number starts fresh after
			// a result. For example, typing 0 then 5 shows "5" while var_t1 holds "05", which
			// still parses as 5.
			if(CompareEqual(var_t1,""))
			{
			_text.Text="";
			}
			if(CompareEqual(var_z,""))
			{
			_text.Text=_text.Text+((IEnhancedControl)htControls[sender]).propName.Substring(1, ((IEnhancedControl)htControls[sender]).propName.Length-1).Remove(0,1);
			var_t1+=((IEnhancedControl)htControls[sender]).propName.Substring(1, ((IEnhancedControl)htControls[sender]).propName.Length-1).Remove(0,1);
			}
			else
			{
			var_minn="+";
			// With var_t2 at "0" this takes the replace branch, so typing 0 then 5 as the second
			// operand shows and stores "5".
			if(!CompareEqual(var_t2,""))
			{
			_text.Text=_text.Text+((IEnhancedControl)htControls[sender]).propName.Substring(1, ((IEnhancedControl)htControls[sender]).propName.Length-1).Remove(0,1);
			var_t2+=((IEnhancedControl)htControls[sender]).propName.Substring(1, ((IEnhancedControl)htControls[sender]).propName.Length-1).Remove(0,1);
			}
			else
			{
			_text.Text=((IEnhancedControl)htControls[sender]).propName.Substring(1, ((IEnhancedControl)htControls[sender]).propName.Length-1).Remove(0,1);
			var_t2=((IEnhancedControl)htControls[sender]).propName.Substring(1, ((IEnhancedControl)htControls[sender]).propName.Length-1).Remove(0,1);
			}
			}
			var_rez="";
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_butnum_buttondown");return "";
			}
		}

		/// <summary>
		/// The "−" key uses the same logic as _bplus_click, with "-".
		/// </summary>
		private string _bmin_click()
		{
			string var_i = "";
			try
			{
			double loopEnd, loopValue;
			if(CompareEqual(var_rez,""))
			{
			if(CompareEqual(var_t1,""))
			{
			}
			else
			{
			if(CompareEqual(var_z,""))
			{
			var_z="-";
			}
			else
			{
			 _br_click();
			}
			}
			}
			else
			{
			var_t1=var_rez;
			var_rez="";
			var_z="-";
			}
			var_f="0";
			_bf.MyBitmap=Other.GetBitmapFromString(var_skinname+"\\f.png");
			_panf.Visible=false;
			for(var_i="4",loopEnd=9, loopValue=Double.Parse(var_i, cul);loopValue<=loopEnd;loopValue+=1,var_i=loopValue.ToString(cul))
			{
			((System.Windows.Forms.Control)htControls["_"+("b"+var_i).ToLower(cul)]).BringToFront();
			}
			_lzn.Text=var_z;
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_bmin_click");return "";
			}
		}

		/// <summary>
		/// Tapping the display copies its text to the clipboard through the hardware object created
		/// in _app_start.
		/// </summary>
		private string _text_click()
		{
			try
			{
			_hw.SetClipboardData(_text.Text);
			return("");
			}
			catch(Exception ex)
			{
			ShowError(ex,"_text_click");return "";
			}
		}

		#endregion

		#region sub shells delegates
		/// <summary>
		/// Builds the two lookup tables: first the name-to-delegate map in htSubs, then every
		/// control in a fixed order. Each name must be unique, because Hashtable.Add throws on
		/// duplicates.
		/// </summary>
		private void initialize()
		{
			htSubs.Add("_text_click", new del0(_text_click));
			htSubs.Add("_bmin_click", new del0(_bmin_click));
			htSubs.Add("_butnum_buttondown", new del0(_butnum_buttondown));
			htSubs.Add("_bdelen_click", new del0(_bdelen_click));
			htSubs.Add("_bdel_click", new del0(_bdel_click));
			htSubs.Add("_bumn_click", new del0(_bumn_click));
			htSubs.Add("_regfont", new del0(_regfont));
			htSubs.Add("_bsettok_click", new del0(_bsettok_click));
			htSubs.Add("_bsettcancel_click", new del0(_bsettcancel_click));
			htSubs.Add("_mexit_click", new del0(_mexit_click));
			htSubs.Add("_bmc_click", new del0(_bmc_click));
			htSubs.Add("_app_start", new del0(_app_start));
			htSubs.Add("_bproc_click", new del0(_bproc_click));
			htSubs.Add("_bmp_click", new del0(_bmp_click));
			htSubs.Add("_bdelnax_click", new del0(_bdelnax_click));
			htSubs.Add("_allbut_down", new del0(_allbut_down));
			htSubs.Add("_br_click", new del0(_br_click));
			htSubs.Add("_bc_click", new del0(_bc_click));
			htSubs.Add("_bplus_click", new del0(_bplus_click));
			htSubs.Add("_bpm_click", new del0(_bpm_click));
			htSubs.Add("_setskin", new del0(_setskin));
			htSubs.Add("_msett_click", new del0(_msett_click));
			htSubs.Add("_bz_click", new del0(_bz_click));
			htSubs.Add("_allbut_up", new del0(_allbut_up));
			htSubs.Add("_mabout_click", new del0(_mabout_click));
			htSubs.Add("_selskin_selectionchanged", new del2(_selskin_selectionchanged));
			htSubs.Add("_bf_buttondown", new del0(_bf_buttondown));
			htSubs.Add("_bmr_click", new del0(_bmr_click));
			htSubs.Add("_bm_buttondown", new del0(_bm_buttondown));
			htSubs.Add("_globals", new del0(_globals));
			// _main is built first because the other constructors add their controls to it. _psett
			// comes before its buttons, combo box and text box, and _menu3 comes before the menu
			// items attached to it.
			_mainConstructor();
			_skinsConstructor();
			_psettConstructor();
			_bsettcancelConstructor();
			_bsettokConstructor();
			_textskinConstructor();
			_selskinConstructor();
			_lmemConstructor();
			_lznConstructor();
			_panmConstructor();
			_bfConstructor();
			_panfConstructor();
			_textConstructor();
			_bdelConstructor();
			_brConstructor();
			_bzConstructor();
			_b0Constructor();
			_bpmConstructor();
			_b9Constructor();
			_b8Constructor();
			_bmConstructor();
			_b7Constructor();
			_b6Constructor();
			_b5Constructor();
			_b4Constructor();
			_bcConstructor();
			_b3Constructor();
			_b2Constructor();
			_b1Constructor();
			_bplusConstructor();
			_bminConstructor();
			_bumnConstructor();
			_bdelenConstructor();
			_bprocConstructor();
			_bdelnaxConstructor();
			_bmcConstructor();
			_bmpConstructor();
			_bmrConstructor();
			_menu3Constructor();
			_msettConstructor();
			_menu5Constructor();
			_maboutConstructor();
			_mexitConstructor();
		}

		#region constructors for all controls

		/// <summary>
		/// Creates the main form and paints its whole surface with the back colour before any skin
		/// background is loaded.
		/// </summary>
		private void _mainConstructor()
		{
			this._main = new Dbasic.EnhancedControls.CEnhancedForm(this);
			this._main.name = "_main";
			this._main.Text = "Easy Calc";
			this._main.BackColor = Color.FromArgb(-2302756);
			this._main.graphics.FillRectangle(new SolidBrush(this._main.BackColor),0,0,this._main.Width,this._main.Height);
			this._main.AddEvents();
			this.htControls.Add("_main", _main);
		}

		private void _skinsConstructor()
		{
			this._skins = new System.Collections.ArrayList();
			this.htControls.Add("_skins", _skins);
		}

		/// <summary>
		/// Settings panel, hidden until the skin menu opens it; it holds the skin list, the
		/// description box and the two buttons.
		/// </summary>
		private void _psettConstructor()
		{
			this._psett = new Dbasic.EnhancedControls.CEnhancedPanel(this);
			this._psett.name = "_psett";
			this._psett.Left = 20;
			this._psett.Top = 50;
			this._psett.Width = 195;
			this._psett.Height = 185;
			this._psett.BackColor = Color.FromArgb(-8355712);
			this._psett.Enabled = true;
			this._psett.Visible = false;
			this._psett.AddEvents();
			this._main.Controls.Add(this._psett);
			this.htControls.Add("_psett", _psett);
		}

		private void _bsettcancelConstructor()
		{
			this._bsettcancel = new Dbasic.EnhancedControls.CEnhancedButton(this);
			this._bsettcancel.name = "_bsettcancel";
			this._bsettcancel.Left = 105;
			this._bsettcancel.Top = 155;
			this._bsettcancel.Width = 85;
			this._bsettcancel.Height = 23;
			this._bsettcancel.Text = "Отмена";
			this._bsettcancel.BackColor = Color.FromArgb(-4144960);
			this._bsettcancel.ForeColor = Color.FromArgb(-16777216);
			this._bsettcancel.Enabled = true;
			this._bsettcancel.Visible = true;
			this._bsettcancel.Font = new Font(this._bsettcancel.Font.Name, 9, this._bsettcancel.Font.Style);
			this._bsettcancel.AddEvents();
			this._psett.Controls.Add(this._bsettcancel);
			this.htControls.Add("_bsettcancel", _bsettcancel);
		}

		private void _bsettokConstructor()
		{
			this._bsettok = new Dbasic.EnhancedControls.CEnhancedButton(this);
			this._bsettok.name = "_bsettok";
			this._bsettok.Left = 5;
			this._bsettok.Top = 155;
			this._bsettok.Width = 90;
			this._bsettok.Height = 23;
			this._bsettok.Text = "Применить";
			this._bsettok.BackColor = Color.FromArgb(-4144960);
			this._bsettok.ForeColor = Color.FromArgb(-16777216);
			this._bsettok.Enabled = true;
			this._bsettok.Visible = true;
			this._bsettok.Font = new Font(this._bsettok.Font.Name, 9, this._bsettok.Font.Style);
			this._bsettok.AddEvents();
			this._psett.Controls.Add(this._bsettok);
			this.htControls.Add("_bsettok", _bsettok);
		}

		private void _textskinConstructor()
		{
			this._textskin = new Dbasic.EnhancedControls.CEnhancedTextBox(this);
			this._textskin.name = "_textskin";
			this._textskin.Left = 5;
			this._textskin.Top = 30;
			this._textskin.Width = 185;
			this._textskin.Height = 120;
			this._textskin.Text = "";
			this._textskin.BackColor = Color.FromArgb(-4144960);
			this._textskin.ForeColor = Color.FromArgb(-16777216);
			this._textskin.Enabled = true;
			this._textskin.Visible = true;
			this._textskin.Font = new Font(this._textskin.Font.Name, 9, this._textskin.Font.Style);
			this._textskin.multiline = true;
			this._textskin.AddEvents();
			this._psett.Controls.Add(this._textskin);
			this.htControls.Add("_textskin", _textskin);
		}

		private void _selskinConstructor()
		{
			this._selskin = new Dbasic.EnhancedControls.CEnhancedCombo(this);
			this._selskin.name = "_selskin";
			this._selskin.Left = 5;
			this._selskin.Top = 5;
			this._selskin.Width = 185;
			this._selskin.Height = 22;
			this._selskin.Text = "";
			this._selskin.BackColor = Color.FromArgb(-4144960);
			this._selskin.ForeColor = Color.FromArgb(-16777216);
			this._selskin.Enabled = true;
			this._selskin.Visible = true;
			this._selskin.Font = new Font(this._selskin.Font.Name, 9, this._selskin.Font.Style);
			this._psett.Controls.Add(this._selskin);
			this.htControls.Add("_selskin", _selskin);
			this._selskin.AddEvents();
		}

		/// <summary>
		/// Memory indicator "M" in the top-left corner, hidden until a value is stored. It is
		/// disabled, so _app_start gives it no press images.
		/// </summary>
		private void _lmemConstructor()
		{
			this._lmem = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._lmem.name = "_lmem";
			this._lmem.Left = 0;
			this._lmem.Top = 0;
			this._lmem.Width = 20;
			this._lmem.Height = 20;
			this._lmem.Text = "M";
			this._lmem.BackColor = Color.FromArgb(-4144960);
			this._lmem.ForeColor = Color.FromArgb(-13487566);
			this._lmem.imageMode = "cCenterImage";
			this._lmem.Transparent = true;
			this._lmem.Enabled = false;
			this._lmem.Visible = false;
			this._lmem.Font = new Font(this._lmem.Font.Name, 10, this._lmem.Font.Style);
			this._lmem.AddEvents();
			this._main.Controls.Add(this._lmem);
			this.htControls.Add("_lmem", _lmem);
		}

		/// <summary>
		/// Operator indicator below the memory indicator; handlers write var_z into its text.
		/// </summary>
		private void _lznConstructor()
		{
			this._lzn = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._lzn.name = "_lzn";
			this._lzn.Left = 0;
			this._lzn.Top = 20;
			this._lzn.Width = 20;
			this._lzn.Height = 20;
			this._lzn.Text = "";
			this._lzn.BackColor = Color.FromArgb(-2830136);
			this._lzn.ForeColor = Color.FromArgb(-13487566);
			this._lzn.imageMode = "cCenterImage";
			this._lzn.Transparent = true;
			this._lzn.Enabled = false;
			this._lzn.Visible = true;
			this._lzn.Font = new Font(this._lzn.Font.Name, 14, this._lzn.Font.Style);
			this._lzn.AddEvents();
			this._main.Controls.Add(this._lzn);
			this.htControls.Add("_lzn", _lzn);
		}

		/// <summary>
		/// Memory overlay: it starts at y=115 and is 68 high, so it covers the key row at y=125,
		/// where _bmr, _bmp and _bmc share places with _b4, _b5 and _b6.
		/// </summary>
		private void _panmConstructor()
		{
			this._panm = new Dbasic.EnhancedControls.CEnhancedImage(this);
			this._panm.name = "_panm";
			this._panm.Left = 0;
			this._panm.Top = 115;
			this._panm.Width = 240;
			this._panm.Height = 68;
			this._panm.BackColor = Color.FromArgb(-657956);
			this._panm.Enabled = true;
			this._panm.Visible = false;
			this._panm.MyImageMode = "cCenterImage";
			this._panm.AddEvents();
			this._main.Controls.Add(this._panm);
			this.htControls.Add("_panm", _panm);
		}

		private void _bfConstructor()
		{
			this._bf = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._bf.name = "_bf";
			this._bf.Left = 185;
			this._bf.Top = 175;
			this._bf.Width = 50;
			this._bf.Height = 40;
			this._bf.Text = "";
			this._bf.BackColor = Color.FromArgb(-2830136);
			this._bf.ForeColor = Color.FromArgb(-16777216);
			this._bf.imageMode = "cStretchImage";
			this._bf.Transparent = true;
			this._bf.Enabled = true;
			this._bf.Visible = true;
			this._bf.Font = new Font(this._bf.Font.Name, 9, this._bf.Font.Style);
			this._bf.AddEvents();
			this._main.Controls.Add(this._bf);
			this.htControls.Add("_bf", _bf);
		}

		/// <summary>
		/// Operator overlay: it starts at y=115 and is 118 high, so it covers the rows at y=125 and
		/// y=175, where the six operator keys share positions with _b4 to _b9.
		/// </summary>
		private void _panfConstructor()
		{
			this._panf = new Dbasic.EnhancedControls.CEnhancedImage(this);
			this._panf.name = "_panf";
			this._panf.Left = 0;
			this._panf.Top = 115;
			this._panf.Width = 240;
			this._panf.Height = 118;
			this._panf.BackColor = Color.FromArgb(-657956);
			this._panf.Enabled = true;
			this._panf.Visible = false;
			this._panf.MyImageMode = "cStretchImage";
			this._panf.AddEvents();
			this._main.Controls.Add(this._panf);
			this.htControls.Add("_panf", _panf);
		}

		/// <summary>
		/// Display: an image button with 18-point text. Handlers write operands and results into
		/// its Text, and a click copies that text.
		/// </summary>
		private void _textConstructor()
		{
			this._text = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._text.name = "_text";
			this._text.Left = 20;
			this._text.Top = 15;
			this._text.Width = 165;
			this._text.Height = 45;
			this._text.Text = "";
			this._text.BackColor = Color.FromArgb(-2830136);
			this._text.ForeColor = Color.FromArgb(-16777216);
			this._text.imageMode = "cCenterImage";
			this._text.Transparent = true;
			this._text.Enabled = true;
			this._text.Visible = true;
			this._text.Font = new Font(this._text.Font.Name, 18, this._text.Font.Style);
			this._text.AddEvents();
			this._main.Controls.Add(this._text);
			this.htControls.Add("_text", _text);
		}

		private void _bdelConstructor()
		{
			this._bdel = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._bdel.name = "_bdel";
			this._bdel.Left = 185;
			this._bdel.Top = 20;
			this._bdel.Width = 50;
			this._bdel.Height = 40;
			this._bdel.Text = "";
			this._bdel.BackColor = Color.FromArgb(-2830136);
			this._bdel.ForeColor = Color.FromArgb(-16777216);
			this._bdel.imageMode = "cStretchImage";
			this._bdel.Transparent = true;
			this._bdel.Enabled = true;
			this._bdel.Visible = true;
			this._bdel.Font = new Font(this._bdel.Font.Name, 9, this._bdel.Font.Style);
			this._bdel.AddEvents();
			this._main.Controls.Add(this._bdel);
			this.htControls.Add("_bdel", _bdel);
		}

		private void _brConstructor()
		{
			this._br = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._br.name = "_br";
			this._br.Left = 185;
			this._br.Top = 225;
			this._br.Width = 50;
			this._br.Height = 40;
			this._br.Text = "";
			this._br.BackColor = Color.FromArgb(-2830136);
			this._br.ForeColor = Color.FromArgb(-16777216);
			this._br.imageMode = "cStretchImage";
			this._br.Transparent = true;
			this._br.Enabled = true;
			this._br.Visible = true;
			this._br.Font = new Font(this._br.Font.Name, 9, this._br.Font.Style);
			this._br.AddEvents();
			this._main.Controls.Add(this._br);
			this.htControls.Add("_br", _br);
		}

		private void _bzConstructor()
		{
			this._bz = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._bz.name = "_bz";
			this._bz.Left = 125;
			this._bz.Top = 225;
			this._bz.Width = 50;
			this._bz.Height = 40;
			this._bz.Text = "";
			this._bz.BackColor = Color.FromArgb(-2830136);
			this._bz.ForeColor = Color.FromArgb(-16777216);
			this._bz.imageMode = "cStretchImage";
			this._bz.Transparent = true;
			this._bz.Enabled = true;
			this._bz.Visible = true;
			this._bz.Font = new Font(this._bz.Font.Name, 9, this._bz.Font.Style);
			this._bz.AddEvents();
			this._main.Controls.Add(this._bz);
			this.htControls.Add("_bz", _bz);
		}

		private void _b0Constructor()
		{
			this._b0 = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._b0.name = "_b0";
			this._b0.Left = 65;
			this._b0.Top = 225;
			this._b0.Width = 50;
			this._b0.Height = 40;
			this._b0.Text = "";
			this._b0.BackColor = Color.FromArgb(-2830136);
			this._b0.ForeColor = Color.FromArgb(-16777216);
			this._b0.imageMode = "cStretchImage";
			this._b0.Transparent = true;
			this._b0.Enabled = true;
			this._b0.Visible = true;
			this._b0.Font = new Font(this._b0.Font.Name, 9, this._b0.Font.Style);
			this._b0.AddEvents();
			this._main.Controls.Add(this._b0);
			this.htControls.Add("_b0", _b0);
		}

		private void _bpmConstructor()
		{
			this._bpm = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._bpm.name = "_bpm";
			this._bpm.Left = 5;
			this._bpm.Top = 225;
			this._bpm.Width = 50;
			this._bpm.Height = 40;
			this._bpm.Text = "";
			this._bpm.BackColor = Color.FromArgb(-2830136);
			this._bpm.ForeColor = Color.FromArgb(-16777216);
			this._bpm.imageMode = "cStretchImage";
			this._bpm.Transparent = true;
			this._bpm.Enabled = true;
			this._bpm.Visible = true;
			this._bpm.Font = new Font(this._bpm.Font.Name, 9, this._bpm.Font.Style);
			this._bpm.AddEvents();
			this._main.Controls.Add(this._bpm);
			this.htControls.Add("_bpm", _bpm);
		}

		private void _b9Constructor()
		{
			this._b9 = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._b9.name = "_b9";
			this._b9.Left = 125;
			this._b9.Top = 175;
			this._b9.Width = 50;
			this._b9.Height = 40;
			this._b9.Text = "";
			this._b9.BackColor = Color.FromArgb(-2830136);
			this._b9.ForeColor = Color.FromArgb(-16777216);
			this._b9.imageMode = "cStretchImage";
			this._b9.Transparent = true;
			this._b9.Enabled = true;
			this._b9.Visible = true;
			this._b9.Font = new Font(this._b9.Font.Name, 9, this._b9.Font.Style);
			this._b9.AddEvents();
			this._main.Controls.Add(this._b9);
			this.htControls.Add("_b9", _b9);
		}

		private void _b8Constructor()
		{
			this._b8 = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._b8.name = "_b8";
			this._b8.Left = 65;
			this._b8.Top = 175;
			this._b8.Width = 50;
			this._b8.Height = 40;
			this._b8.Text = "";
			this._b8.BackColor = Color.FromArgb(-2830136);
			this._b8.ForeColor = Color.FromArgb(-16777216);
			this._b8.imageMode = "cStretchImage";
			this._b8.Transparent = true;
			this._b8.Enabled = true;
			this._b8.Visible = true;
			this._b8.Font = new Font(this._b8.Font.Name, 9, this._b8.Font.Style);
			this._b8.AddEvents();
			this._main.Controls.Add(this._b8);
			this.htControls.Add("_b8", _b8);
		}

		private void _bmConstructor()
		{
			this._bm = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._bm.name = "_bm";
			this._bm.Left = 185;
			this._bm.Top = 125;
			this._bm.Width = 50;
			this._bm.Height = 40;
			this._bm.Text = "";
			this._bm.BackColor = Color.FromArgb(-2830136);
			this._bm.ForeColor = Color.FromArgb(-16777216);
			this._bm.imageMode = "cStretchImage";
			this._bm.Transparent = true;
			this._bm.Enabled = true;
			this._bm.Visible = true;
			this._bm.Font = new Font(this._bm.Font.Name, 9, this._bm.Font.Style);
			this._bm.AddEvents();
			this._main.Controls.Add(this._bm);
			this.htControls.Add("_bm", _bm);
		}

		private void _b7Constructor()
		{
			this._b7 = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._b7.name = "_b7";
			this._b7.Left = 5;
			this._b7.Top = 175;
			this._b7.Width = 50;
			this._b7.Height = 40;
			this._b7.Text = "";
			this._b7.BackColor = Color.FromArgb(-2830136);
			this._b7.ForeColor = Color.FromArgb(-16777216);
			this._b7.imageMode = "cStretchImage";
			this._b7.Transparent = true;
			this._b7.Enabled = true;
			this._b7.Visible = true;
			this._b7.Font = new Font(this._b7.Font.Name, 9, this._b7.Font.Style);
			this._b7.AddEvents();
			this._main.Controls.Add(this._b7);
			this.htControls.Add("_b7", _b7);
		}

		private void _b6Constructor()
		{
			this._b6 = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._b6.name = "_b6";
			this._b6.Left = 125;
			this._b6.Top = 125;
			this._b6.Width = 50;
			this._b6.Height = 40;
			this._b6.Text = "";
			this._b6.BackColor = Color.FromArgb(-2830136);
			this._b6.ForeColor = Color.FromArgb(-16777216);
			this._b6.imageMode = "cStretchImage";
			this._b6.Transparent = true;
			this._b6.Enabled = true;
			this._b6.Visible = true;
			this._b6.Font = new Font(this._b6.Font.Name, 9, this._b6.Font.Style);
			this._b6.AddEvents();
			this._main.Controls.Add(this._b6);
			this.htControls.Add("_b6", _b6);
		}

		private void _b5Constructor()
		{
			this._b5 = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._b5.name = "_b5";
			this._b5.Left = 65;
			this._b5.Top = 125;
			this._b5.Width = 50;
			this._b5.Height = 40;
			this._b5.Text = "";
			this._b5.BackColor = Color.FromArgb(-2830136);
			this._b5.ForeColor = Color.FromArgb(-16777216);
			this._b5.imageMode = "cStretchImage";
			this._b5.Transparent = true;
			this._b5.Enabled = true;
			this._b5.Visible = true;
			this._b5.Font = new Font(this._b5.Font.Name, 9, this._b5.Font.Style);
			this._b5.AddEvents();
			this._main.Controls.Add(this._b5);
			this.htControls.Add("_b5", _b5);
		}

		private void _b4Constructor()
		{
			this._b4 = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._b4.name = "_b4";
			this._b4.Left = 5;
			this._b4.Top = 125;
			this._b4.Width = 50;
			this._b4.Height = 40;
			this._b4.Text = "";
			this._b4.BackColor = Color.FromArgb(-2830136);
			this._b4.ForeColor = Color.FromArgb(-16777216);
			this._b4.imageMode = "cStretchImage";
			this._b4.Transparent = true;
			this._b4.Enabled = true;
			this._b4.Visible = true;
			this._b4.Font = new Font(this._b4.Font.Name, 9, this._b4.Font.Style);
			this._b4.AddEvents();
			this._main.Controls.Add(this._b4);
			this.htControls.Add("_b4", _b4);
		}

		private void _bcConstructor()
		{
			this._bc = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._bc.name = "_bc";
			this._bc.Left = 185;
			this._bc.Top = 75;
			this._bc.Width = 50;
			this._bc.Height = 40;
			this._bc.Text = "";
			this._bc.BackColor = Color.FromArgb(-2830136);
			this._bc.ForeColor = Color.FromArgb(-16777216);
			this._bc.imageMode = "cStretchImage";
			this._bc.Transparent = true;
			this._bc.Enabled = true;
			this._bc.Visible = true;
			this._bc.Font = new Font(this._bc.Font.Name, 9, this._bc.Font.Style);
			this._bc.AddEvents();
			this._main.Controls.Add(this._bc);
			this.htControls.Add("_bc", _bc);
		}

		private void _b3Constructor()
		{
			this._b3 = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._b3.name = "_b3";
			this._b3.Left = 125;
			this._b3.Top = 75;
			this._b3.Width = 50;
			this._b3.Height = 40;
			this._b3.Text = "";
			this._b3.BackColor = Color.FromArgb(-2830136);
			this._b3.ForeColor = Color.FromArgb(-16777216);
			this._b3.imageMode = "cStretchImage";
			this._b3.Transparent = true;
			this._b3.Enabled = true;
			this._b3.Visible = true;
			this._b3.Font = new Font(this._b3.Font.Name, 9, this._b3.Font.Style);
			this._b3.AddEvents();
			this._main.Controls.Add(this._b3);
			this.htControls.Add("_b3", _b3);
		}

		private void _b2Constructor()
		{
			this._b2 = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._b2.name = "_b2";
			this._b2.Left = 65;
			this._b2.Top = 75;
			this._b2.Width = 50;
			this._b2.Height = 40;
			this._b2.Text = "";
			this._b2.BackColor = Color.FromArgb(-2830136);
			this._b2.ForeColor = Color.FromArgb(-16777216);
			this._b2.imageMode = "cStretchImage";
			this._b2.Transparent = true;
			this._b2.Enabled = true;
			this._b2.Visible = true;
			this._b2.Font = new Font(this._b2.Font.Name, 9, this._b2.Font.Style);
			this._b2.AddEvents();
			this._main.Controls.Add(this._b2);
			this.htControls.Add("_b2", _b2);
		}

		private void _b1Constructor()
		{
			this._b1 = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._b1.name = "_b1";
			this._b1.Left = 5;
			this._b1.Top = 75;
			this._b1.Width = 50;
			this._b1.Height = 40;
			this._b1.Text = "";
			this._b1.BackColor = Color.FromArgb(-2830136);
			this._b1.ForeColor = Color.FromArgb(-16777216);
			this._b1.imageMode = "cStretchImage";
			this._b1.Transparent = true;
			this._b1.Enabled = true;
			this._b1.Visible = true;
			this._b1.Font = new Font(this._b1.Font.Name, 9, this._b1.Font.Style);
			this._b1.AddEvents();
			this._main.Controls.Add(this._b1);
			this.htControls.Add("_b1", _b1);
		}

		/// <summary>
		/// Same position as _b4 and _bmr; the z-order set by the overlay handlers decides which of
		/// them is on top.
		/// </summary>
		private void _bplusConstructor()
		{
			this._bplus = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._bplus.name = "_bplus";
			this._bplus.Left = 5;
			this._bplus.Top = 125;
			this._bplus.Width = 50;
			this._bplus.Height = 40;
			this._bplus.Text = "";
			this._bplus.BackColor = Color.FromArgb(-2830136);
			this._bplus.ForeColor = Color.FromArgb(-16777216);
			this._bplus.imageMode = "cStretchImage";
			this._bplus.Transparent = true;
			this._bplus.Enabled = true;
			this._bplus.Visible = true;
			this._bplus.Font = new Font(this._bplus.Font.Name, 9, this._bplus.Font.Style);
			this._bplus.AddEvents();
			this._main.Controls.Add(this._bplus);
			this.htControls.Add("_bplus", _bplus);
		}

		private void _bminConstructor()
		{
			this._bmin = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._bmin.name = "_bmin";
			this._bmin.Left = 65;
			this._bmin.Top = 125;
			this._bmin.Width = 50;
			this._bmin.Height = 40;
			this._bmin.Text = "";
			this._bmin.BackColor = Color.FromArgb(-2830136);
			this._bmin.ForeColor = Color.FromArgb(-16777216);
			this._bmin.imageMode = "cStretchImage";
			this._bmin.Transparent = true;
			this._bmin.Enabled = true;
			this._bmin.Visible = true;
			this._bmin.Font = new Font(this._bmin.Font.Name, 9, this._bmin.Font.Style);
			this._bmin.AddEvents();
			this._main.Controls.Add(this._bmin);
			this.htControls.Add("_bmin", _bmin);
		}

		private void _bumnConstructor()
		{
			this._bumn = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._bumn.name = "_bumn";
			this._bumn.Left = 125;
			this._bumn.Top = 125;
			this._bumn.Width = 50;
			this._bumn.Height = 40;
			this._bumn.Text = "";
			this._bumn.BackColor = Color.FromArgb(-2830136);
			this._bumn.ForeColor = Color.FromArgb(-16777216);
			this._bumn.imageMode = "cStretchImage";
			this._bumn.Transparent = true;
			this._bumn.Enabled = true;
			this._bumn.Visible = true;
			this._bumn.Font = new Font(this._bumn.Font.Name, 9, this._bumn.Font.Style);
			this._bumn.AddEvents();
			this._main.Controls.Add(this._bumn);
			this.htControls.Add("_bumn", _bumn);
		}

		private void _bdelenConstructor()
		{
			this._bdelen = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._bdelen.name = "_bdelen";
			this._bdelen.Left = 5;
			this._bdelen.Top = 175;
			this._bdelen.Width = 50;
			this._bdelen.Height = 40;
			this._bdelen.Text = "";
			this._bdelen.BackColor = Color.FromArgb(-2830136);
			this._bdelen.ForeColor = Color.FromArgb(-16777216);
			this._bdelen.imageMode = "cStretchImage";
			this._bdelen.Transparent = true;
			this._bdelen.Enabled = true;
			this._bdelen.Visible = true;
			this._bdelen.Font = new Font(this._bdelen.Font.Name, 9, this._bdelen.Font.Style);
			this._bdelen.AddEvents();
			this._main.Controls.Add(this._bdelen);
			this.htControls.Add("_bdelen", _bdelen);
		}

		private void _bprocConstructor()
		{
			this._bproc = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._bproc.name = "_bproc";
			this._bproc.Left = 65;
			this._bproc.Top = 175;
			this._bproc.Width = 50;
			this._bproc.Height = 40;
			this._bproc.Text = "";
			this._bproc.BackColor = Color.FromArgb(-2830136);
			this._bproc.ForeColor = Color.FromArgb(-16777216);
			this._bproc.imageMode = "cStretchImage";
			this._bproc.Transparent = true;
			this._bproc.Enabled = true;
			this._bproc.Visible = true;
			this._bproc.Font = new Font(this._bproc.Font.Name, 9, this._bproc.Font.Style);
			this._bproc.AddEvents();
			this._main.Controls.Add(this._bproc);
			this.htControls.Add("_bproc", _bproc);
		}

		private void _bdelnaxConstructor()
		{
			this._bdelnax = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._bdelnax.name = "_bdelnax";
			this._bdelnax.Left = 125;
			this._bdelnax.Top = 175;
			this._bdelnax.Width = 50;
			this._bdelnax.Height = 40;
			this._bdelnax.Text = "";
			this._bdelnax.BackColor = Color.FromArgb(-2830136);
			this._bdelnax.ForeColor = Color.FromArgb(-16777216);
			this._bdelnax.imageMode = "cStretchImage";
			this._bdelnax.Transparent = true;
			this._bdelnax.Enabled = true;
			this._bdelnax.Visible = true;
			this._bdelnax.Font = new Font(this._bdelnax.Font.Name, 9, this._bdelnax.Font.Style);
			this._bdelnax.AddEvents();
			this._main.Controls.Add(this._bdelnax);
			this.htControls.Add("_bdelnax", _bdelnax);
		}

		private void _bmcConstructor()
		{
			this._bmc = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._bmc.name = "_bmc";
			this._bmc.Left = 125;
			this._bmc.Top = 125;
			this._bmc.Width = 50;
			this._bmc.Height = 40;
			this._bmc.Text = "";
			this._bmc.BackColor = Color.FromArgb(-2830136);
			this._bmc.ForeColor = Color.FromArgb(-16777216);
			this._bmc.imageMode = "cStretchImage";
			this._bmc.Transparent = true;
			this._bmc.Enabled = true;
			this._bmc.Visible = true;
			this._bmc.Font = new Font(this._bmc.Font.Name, 9, this._bmc.Font.Style);
			this._bmc.AddEvents();
			this._main.Controls.Add(this._bmc);
			this.htControls.Add("_bmc", _bmc);
		}

		private void _bmpConstructor()
		{
			this._bmp = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._bmp.name = "_bmp";
			this._bmp.Left = 65;
			this._bmp.Top = 125;
			this._bmp.Width = 50;
			this._bmp.Height = 40;
			this._bmp.Text = "";
			this._bmp.BackColor = Color.FromArgb(-2830136);
			this._bmp.ForeColor = Color.FromArgb(-16777216);
			this._bmp.imageMode = "cStretchImage";
			this._bmp.Transparent = true;
			this._bmp.Enabled = true;
			this._bmp.Visible = true;
			this._bmp.Font = new Font(this._bmp.Font.Name, 9, this._bmp.Font.Style);
			this._bmp.AddEvents();
			this._main.Controls.Add(this._bmp);
			this.htControls.Add("_bmp", _bmp);
		}

		private void _bmrConstructor()
		{
			this._bmr = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
			this._bmr.name = "_bmr";
			this._bmr.Left = 5;
			this._bmr.Top = 125;
			this._bmr.Width = 50;
			this._bmr.Height = 40;
			this._bmr.Text = "";
			this._bmr.BackColor = Color.FromArgb(-2830136);
			this._bmr.ForeColor = Color.FromArgb(-16777216);
			this._bmr.imageMode = "cStretchImage";
			this._bmr.Transparent = true;
			this._bmr.Enabled = true;
			this._bmr.Visible = true;
			this._bmr.Font = new Font(this._bmr.Font.Name, 9, this._bmr.Font.Style);
			this._bmr.AddEvents();
			this._main.Controls.Add(this._bmr);
			this.htControls.Add("_bmr", _bmr);
		}

		/// <summary>
		/// Top-level menu attached to the main form. The settings, separator and about items attach
		/// to it by name, so it must be created before them.
		/// </summary>
		private void _menu3Constructor()
		{
			this._menu3 = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			this._menu3.name = "_menu3";
			this._menu3.Text = "Меню";
			this._menu3.Enabled = true;
			this._menu3.Checked = false;
			this._menu3.AddToObject("_main");
			this._menu3.AddEvents();
			this.htControls.Add("_menu3", _menu3);
		}

		private void _msettConstructor()
		{
			this._msett = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			this._msett.name = "_msett";
			this._msett.Text = "Скин";
			this._msett.Enabled = true;
			this._msett.Checked = false;
			this._msett.AddToObject("_menu3");
			this._msett.AddEvents();
			this.htControls.Add("_msett", _msett);
		}

		private void _menu5Constructor()
		{
			this._menu5 = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			this._menu5.name = "_menu5";
			this._menu5.Text = "-";
			this._menu5.Enabled = true;
			this._menu5.Checked = false;
			this._menu5.AddToObject("_menu3");
			this._menu5.AddEvents();
			this.htControls.Add("_menu5", _menu5);
		}

		private void _maboutConstructor()
		{
			this._mabout = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			this._mabout.name = "_mabout";
			this._mabout.Text = "О программе";
			this._mabout.Enabled = true;
			this._mabout.Checked = false;
			this._mabout.AddToObject("_menu3");
			this._mabout.AddEvents();
			this.htControls.Add("_mabout", _mabout);
		}

		private void _mexitConstructor()
		{
			this._mexit = new Dbasic.EnhancedControls.CEnhancedMenu(this);
			this._mexit.name = "_mexit";
			this._mexit.Text = "Выход";
			this._mexit.Enabled = true;
			this._mexit.Checked = false;
			this._mexit.AddToObject("_main");
			this._mexit.AddEvents();
			this.htControls.Add("_mexit", _mexit);
		}

		#endregion

		/// <summary>
		/// Signatures for the entries in htSubs: del0 for parameterless handlers and del2 for the
		/// two-argument selection handler.
		/// </summary>
		public delegate string del0();
		public delegate string del1(string a);
		public delegate string del2(string a, string b);
		public delegate string del3(string a, string b, string c);
		#endregion
	}
}
