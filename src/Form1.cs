/*
 * Sets up and runs the program's main window. Main starts the Windows Forms message loop with a
 * new Form1. The constructor hooks the Load and Closing handlers, gives the per-port state its
 * starting values and then builds the controls. Each control is reached through a property over a
 * private field. The setters for the tray icon, the two check boxes, the domain up-down, the two
 * buttons and the odd-numbered picture boxes from 81 to 99 move their event handler to whatever
 * control is assigned. Dispose hides the tray icon before releasing the component container.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;

namespace LPTPortINPOUT
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Windows Forms needs the main thread in a single-threaded apartment, because features
		/// such as the clipboard, drag and drop and common dialogs go through COM and can fail
		/// without this attribute.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			// Run shows the form and pumps messages on this thread. It returns only after the form
			// closes, so closing this window ends the program.
			Application.Run(new Form1());
		}
		
		#region 	Windows Form Designer generated code 
		
		public Form1() : base()
		{
			// Load and Closing are wired directly because the form itself is never reassigned.
			// Closing passes a CancelEventArgs, so its handler can set Cancel to keep the window
			// open.
			this.Load += new EventHandler(Form1_Load);
			this.Closing += new CancelEventHandler(Form1_Closing);
			
			// All per-port state is set before InitializeComponent. The control setters attach
			// handlers the moment a control is assigned, so an event raised while the controls are
			// built already runs those handlers, and they find these fields set rather than null.
			// The Hashtable starts empty; its keys and values are typed as object, so reads need a
			// cast, and a missing key gives null instead of an exception.
			htPicturesLPT = new Hashtable();
			LPT1 = false;
			LPT2 = false;
			LPT3 = false;
			// Each port gets its own array of 41 slots, indexed 0 to 40, with every element null.
			// The matching Filled flag below starts false while the array is still in that state.
			aLPT1 = new string[41];
			aLPT2 = new string[41];
			aLPT3 = new string[41];
			aLPT1Filled = false;
			aLPT2Filled = false;
			aLPT3Filled = false;
			// sActive holds text, so code that reads it compares or parses a string rather than a
			// number.
			sActive = "1";
			
			//Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();
		}
		
		//Das Überschreiben von "Dispose" dient zum Bereinigen der Komponentenliste.
		protected override void Dispose(bool disposing)
		{
			// When disposing is false the call comes from the finalizer, where other managed
			// objects may already be gone, so only the base class runs.
			if (disposing)
			{
				// When components is null this block is skipped, and the tray icon is neither
				// hidden nor disposed here.
				if (components != null)
				{
					// Under Mono, a tray icon that is still shown when it is disposed keeps the
					// program from exiting.
					NotifyIcon1.Visible = false;
					components.Dispose();
				}
			}
			// The base call comes last in both cases, so Form releases its handle and child
			// controls after the container has been cleaned up.
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Each control property pairs with a private backing field. A setter that carries a
		/// handler first detaches it from the control it currently holds, then stores the new one
		/// and attaches to it. Assigning a replacement therefore moves the handler, and assigning
		/// null just removes it. Removal works because a new delegate for the same method on this
		/// form compares equal to the one that was added.
		/// </summary>
		internal virtual System.Windows.Forms.NotifyIcon NotifyIcon1
		{
			get { return _NotifyIcon1; }
			set
			{
				if (_NotifyIcon1 != null)
					_NotifyIcon1.DoubleClick -= new EventHandler(NotifyIcon1_DoubleClick);
				_NotifyIcon1 = value;
				if (_NotifyIcon1 != null)
					_NotifyIcon1.DoubleClick += new EventHandler(NotifyIcon1_DoubleClick);
			}
		}
		
		/// <summary>
		/// TabControl1 and the three tab pages carry no handlers, so their setters only store the
		/// field.
		/// </summary>
		internal virtual System.Windows.Forms.TabControl TabControl1
		{
			get { return _TabControl1; }
			set { _TabControl1 = value; }
		}
		
		internal virtual System.Windows.Forms.TabPage tabLPT1
		{
			get { return _tabLPT1; }
			set { _tabLPT1 = value; }
		}
		
		internal virtual System.Windows.Forms.TabPage tabLPT2
		{
			get { return _tabLPT2; }
			set { _tabLPT2 = value; }
		}
		
		internal virtual System.Windows.Forms.TabPage tabLPT3
		{
			get { return _tabLPT3; }
			set { _tabLPT3 = value; }
		}
		
		/// <summary>
		/// CheckedChanged fires whether Checked is changed by a click or by code, so setting
		/// Checked programmatically also runs ckbActive_CheckedChanged.
		/// </summary>
		internal virtual System.Windows.Forms.CheckBox ckbActive
		{
			get { return _ckbActive; }
			set
			{
				if (_ckbActive != null)
					_ckbActive.CheckedChanged -= new EventHandler(ckbActive_CheckedChanged);
				_ckbActive = value;
				if (_ckbActive != null)
					_ckbActive.CheckedChanged += new EventHandler(ckbActive_CheckedChanged);
			}
		}
		
		internal virtual System.Windows.Forms.DomainUpDown dudPort
		{
			get { return _dudPort; }
			set
			{
				// The detach and attach lines here must name the same method,
				// dudPort_SelectedItemChanged. Otherwise the removal matches nothing and the
				// handler stays on the old control.
				if (_dudPort != null)
					_dudPort.SelectedItemChanged -= new EventHandler(dudPort_SelectedItemChanged);
				_dudPort = value;
				if (_dudPort != null)
					_dudPort.SelectedItemChanged += new EventHandler(dudPort_SelectedItemChanged);
			}
		}
		
		/// <summary>
		/// Click fires for a mouse press, for keyboard activation and for PerformClick, so
		/// btnGo_Click receives plain EventArgs rather than mouse details.
		/// </summary>
		internal virtual System.Windows.Forms.Button btnGo
		{
			get { return _btnGo; }
			set
			{
				if (_btnGo != null)
					_btnGo.Click -= new EventHandler(btnGo_Click);
				_btnGo = value;
				if (_btnGo != null)
					_btnGo.Click += new EventHandler(btnGo_Click);
			}
		}
		
		internal virtual System.Windows.Forms.Button btnTest
		{
			get { return _btnTest; }
			set
			{
				if (_btnTest != null)
					_btnTest.Click -= new EventHandler(btnTest_Click);
				_btnTest = value;
				if (_btnTest != null)
					_btnTest.Click += new EventHandler(btnTest_Click);
			}
		}
		
		/// <summary>
		/// ckbTest follows the same wiring as ckbActive but has its own handler, so the two boxes
		/// react independently.
		/// </summary>
		internal virtual System.Windows.Forms.CheckBox ckbTest
		{
			get { return _ckbTest; }
			set
			{
				if (_ckbTest != null)
					_ckbTest.CheckedChanged -= new EventHandler(ckbTest_CheckedChanged);
				_ckbTest = value;
				if (_ckbTest != null)
					_ckbTest.CheckedChanged += new EventHandler(ckbTest_CheckedChanged);
			}
		}
		
		/// <summary>
		/// PictureBox2 through PictureBox80, in steps of two, are plain fields with no handlers;
		/// only assignments change them.
		/// </summary>
		internal virtual System.Windows.Forms.PictureBox PictureBox2
		{
			get { return _PictureBox2; }
			set { _PictureBox2 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox4
		{
			get { return _PictureBox4; }
			set { _PictureBox4 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox6
		{
			get { return _PictureBox6; }
			set { _PictureBox6 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox8
		{
			get { return _PictureBox8; }
			set { _PictureBox8 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox10
		{
			get { return _PictureBox10; }
			set { _PictureBox10 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox12
		{
			get { return _PictureBox12; }
			set { _PictureBox12 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox14
		{
			get { return _PictureBox14; }
			set { _PictureBox14 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox16
		{
			get { return _PictureBox16; }
			set { _PictureBox16 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox18
		{
			get { return _PictureBox18; }
			set { _PictureBox18 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox20
		{
			get { return _PictureBox20; }
			set { _PictureBox20 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox22
		{
			get { return _PictureBox22; }
			set { _PictureBox22 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox24
		{
			get { return _PictureBox24; }
			set { _PictureBox24 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox26
		{
			get { return _PictureBox26; }
			set { _PictureBox26 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox28
		{
			get { return _PictureBox28; }
			set { _PictureBox28 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox30
		{
			get { return _PictureBox30; }
			set { _PictureBox30 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox32
		{
			get { return _PictureBox32; }
			set { _PictureBox32 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox34
		{
			get { return _PictureBox34; }
			set { _PictureBox34 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox36
		{
			get { return _PictureBox36; }
			set { _PictureBox36 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox38
		{
			get { return _PictureBox38; }
			set { _PictureBox38 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox40
		{
			get { return _PictureBox40; }
			set { _PictureBox40 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox42
		{
			get { return _PictureBox42; }
			set { _PictureBox42 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox44
		{
			get { return _PictureBox44; }
			set { _PictureBox44 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox46
		{
			get { return _PictureBox46; }
			set { _PictureBox46 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox48
		{
			get { return _PictureBox48; }
			set { _PictureBox48 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox50
		{
			get { return _PictureBox50; }
			set { _PictureBox50 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox52
		{
			get { return _PictureBox52; }
			set { _PictureBox52 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox54
		{
			get { return _PictureBox54; }
			set { _PictureBox54 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox56
		{
			get { return _PictureBox56; }
			set { _PictureBox56 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox58
		{
			get { return _PictureBox58; }
			set { _PictureBox58 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox60
		{
			get { return _PictureBox60; }
			set { _PictureBox60 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox62
		{
			get { return _PictureBox62; }
			set { _PictureBox62 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox64
		{
			get { return _PictureBox64; }
			set { _PictureBox64 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox66
		{
			get { return _PictureBox66; }
			set { _PictureBox66 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox68
		{
			get { return _PictureBox68; }
			set { _PictureBox68 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox70
		{
			get { return _PictureBox70; }
			set { _PictureBox70 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox72
		{
			get { return _PictureBox72; }
			set { _PictureBox72 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox74
		{
			get { return _PictureBox74; }
			set { _PictureBox74 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox76
		{
			get { return _PictureBox76; }
			set { _PictureBox76 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox78
		{
			get { return _PictureBox78; }
			set { _PictureBox78 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox80
		{
			get { return _PictureBox80; }
			set { _PictureBox80 = value; }
		}
		
		/// <summary>
		/// PictureBox81 and every odd-numbered picture box up to PictureBox99 attach the same
		/// pcbLPT2_VisibleChanged method, ten controls in all. That handler can tell which box
		/// changed only through its sender argument.
		/// </summary>
		internal virtual System.Windows.Forms.PictureBox PictureBox81
		{
			get { return _PictureBox81; }
			set
			{
				// VisibleChanged fires when this box's own Visible flag changes. It can also fire
				// when a parent's visibility changes, for example when a tab page is shown or
				// hidden.
				if (_PictureBox81 != null)
					_PictureBox81.VisibleChanged -= new EventHandler(pcbLPT2_VisibleChanged);
				_PictureBox81 = value;
				if (_PictureBox81 != null)
					_PictureBox81.VisibleChanged += new EventHandler(pcbLPT2_VisibleChanged);
			}
		}
		
		/// <summary>
		/// The even-numbered boxes from PictureBox82 to PictureBox100 stay without handlers, even
		/// though their numbers fall between the ones wired to pcbLPT2_VisibleChanged.
		/// </summary>
		internal virtual System.Windows.Forms.PictureBox PictureBox82
		{
			get { return _PictureBox82; }
			set { _PictureBox82 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox83
		{
			get { return _PictureBox83; }
			set
			{
				if (_PictureBox83 != null)
					_PictureBox83.VisibleChanged -= new EventHandler(pcbLPT2_VisibleChanged);
				_PictureBox83 = value;
				if (_PictureBox83 != null)
					_PictureBox83.VisibleChanged += new EventHandler(pcbLPT2_VisibleChanged);
			}
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox84
		{
			get { return _PictureBox84; }
			set { _PictureBox84 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox85
		{
			get { return _PictureBox85; }
			set
			{
				if (_PictureBox85 != null)
					_PictureBox85.VisibleChanged -= new EventHandler(pcbLPT2_VisibleChanged);
				_PictureBox85 = value;
				if (_PictureBox85 != null)
					_PictureBox85.VisibleChanged += new EventHandler(pcbLPT2_VisibleChanged);
			}
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox86
		{
			get { return _PictureBox86; }
			set { _PictureBox86 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox87
		{
			get { return _PictureBox87; }
			set
			{
				if (_PictureBox87 != null)
					_PictureBox87.VisibleChanged -= new EventHandler(pcbLPT2_VisibleChanged);
				_PictureBox87 = value;
				if (_PictureBox87 != null)
					_PictureBox87.VisibleChanged += new EventHandler(pcbLPT2_VisibleChanged);
			}
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox88
		{
			get { return _PictureBox88; }
			set { _PictureBox88 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox89
		{
			get { return _PictureBox89; }
			set
			{
				if (_PictureBox89 != null)
					_PictureBox89.VisibleChanged -= new EventHandler(pcbLPT2_VisibleChanged);
				_PictureBox89 = value;
				if (_PictureBox89 != null)
					_PictureBox89.VisibleChanged += new EventHandler(pcbLPT2_VisibleChanged);
			}
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox90
		{
			get { return _PictureBox90; }
			set { _PictureBox90 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox91
		{
			get { return _PictureBox91; }
			set
			{
				if (_PictureBox91 != null)
					_PictureBox91.VisibleChanged -= new EventHandler(pcbLPT2_VisibleChanged);
				_PictureBox91 = value;
				if (_PictureBox91 != null)
					_PictureBox91.VisibleChanged += new EventHandler(pcbLPT2_VisibleChanged);
			}
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox92
		{
			get { return _PictureBox92; }
			set { _PictureBox92 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox93
		{
			get { return _PictureBox93; }
			set
			{
				if (_PictureBox93 != null)
					_PictureBox93.VisibleChanged -= new EventHandler(pcbLPT2_VisibleChanged);
				_PictureBox93 = value;
				if (_PictureBox93 != null)
					_PictureBox93.VisibleChanged += new EventHandler(pcbLPT2_VisibleChanged);
			}
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox94
		{
			get { return _PictureBox94; }
			set { _PictureBox94 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox95
		{
			get { return _PictureBox95; }
			set
			{
				if (_PictureBox95 != null)
					_PictureBox95.VisibleChanged -= new EventHandler(pcbLPT2_VisibleChanged);
				_PictureBox95 = value;
				if (_PictureBox95 != null)
					_PictureBox95.VisibleChanged += new EventHandler(pcbLPT2_VisibleChanged);
			}
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox96
		{
			get { return _PictureBox96; }
			set { _PictureBox96 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox97
		{
			get { return _PictureBox97; }
			set
			{
				if (_PictureBox97 != null)
					_PictureBox97.VisibleChanged -= new EventHandler(pcbLPT2_VisibleChanged);
				_PictureBox97 = value;
				if (_PictureBox97 != null)
					_PictureBox97.VisibleChanged += new EventHandler(pcbLPT2_VisibleChanged);
			}
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox98
		{
			get { return _PictureBox98; }
			set { _PictureBox98 = value; }
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox99
		{
			get { return _PictureBox99; }
			set
			{
				if (_PictureBox99 != null)
					_PictureBox99.VisibleChanged -= new EventHandler(pcbLPT2_VisibleChanged);
				_PictureBox99 = value;
				if (_PictureBox99 != null)
					_PictureBox99.VisibleChanged += new EventHandler(pcbLPT2_VisibleChanged);
			}
		}
		
		/// <summary>
		/// PictureBox100 is the last of the plain picture-box properties. A new box that needs the
		/// visibility handler takes the detach, assign and attach setter used by the odd-numbered
		/// ones.
		/// </summary>
		internal virtual System.Windows.Forms.PictureBox PictureBox100
		{
			get { return _PictureBox100; }
			set { _PictureBox100 = value; }
		}
		#endregion
	}
}
