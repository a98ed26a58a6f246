using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace LPTPortINPOUT
{
	public partial class Form1
	{
		private System.ComponentModel.IContainer components;

		// Contact pictures by name, port flags, mapping entries 1 to 40 with their Filled flags,
		// the port shown on the input panel, and each port's last status readout.
		private Hashtable htPicturesLPT;
		private bool LPT1, LPT2, LPT3;
		private bool aLPT1Filled, aLPT2Filled, aLPT3Filled;
		private string[] aLPT1, aLPT2, aLPT3;
		private string sActive;
		private string sReadoutLPT1, sReadoutLPT2, sReadoutLPT3;

		private System.Windows.Forms.NotifyIcon _NotifyIcon1;
		private System.Windows.Forms.TabControl _TabControl1;
		private System.Windows.Forms.TabPage _tabLPT1, _tabLPT2, _tabLPT3;
		private System.Windows.Forms.CheckBox _ckbActive, _ckbTest, _ckbStartActive;
		private System.Windows.Forms.DomainUpDown _dudPort, _dudIndex;
		private System.Windows.Forms.Button _btnGo, _btnTest, _btnEdit, _btnReload;
		private System.Windows.Forms.Timer _tmrLPT;
		private System.Windows.Forms.RadioButton _rbtLPT1, _rbtLPT2, _rbtLPT3;
		private System.Windows.Forms.ListBox _lsbInput;
		private System.Windows.Forms.TextBox _txtInput;
		private System.Windows.Forms.PictureBox _PictureBox2, _PictureBox4, _PictureBox6, _PictureBox8, _PictureBox10, _PictureBox12, _PictureBox14, _PictureBox16, _PictureBox18, _PictureBox20;
		private System.Windows.Forms.PictureBox _PictureBox22, _PictureBox24, _PictureBox26, _PictureBox28, _PictureBox30, _PictureBox32, _PictureBox34, _PictureBox36, _PictureBox38, _PictureBox40;
		private System.Windows.Forms.PictureBox _PictureBox42, _PictureBox44, _PictureBox46, _PictureBox48, _PictureBox50, _PictureBox52, _PictureBox54, _PictureBox56, _PictureBox58, _PictureBox60;
		private System.Windows.Forms.PictureBox _PictureBox62, _PictureBox64, _PictureBox66, _PictureBox68, _PictureBox70, _PictureBox72, _PictureBox74, _PictureBox76, _PictureBox78, _PictureBox80;
		private System.Windows.Forms.PictureBox _PictureBox81, _PictureBox82, _PictureBox83, _PictureBox84, _PictureBox85, _PictureBox86, _PictureBox87, _PictureBox88, _PictureBox89, _PictureBox90;
		private System.Windows.Forms.PictureBox _PictureBox91, _PictureBox92, _PictureBox93, _PictureBox94, _PictureBox95, _PictureBox96, _PictureBox97, _PictureBox98, _PictureBox99, _PictureBox100;
		private System.Windows.Forms.PictureBox _PictureBox147, _PictureBox148, _PictureBox149, _PictureBox150, _PictureBox151, _PictureBox152, _PictureBox153, _PictureBox154, _PictureBox155, _PictureBox156;
		private System.Windows.Forms.PictureBox _PictureBox157, _PictureBox158, _PictureBox159, _PictureBox160, _PictureBox161, _PictureBox162, _PictureBox163, _PictureBox164, _PictureBox165, _PictureBox166;
		private System.Windows.Forms.PictureBox _PictureBox167, _PictureBox168, _PictureBox169, _PictureBox170, _PictureBox171, _PictureBox172, _PictureBox173, _PictureBox174, _PictureBox175, _PictureBox176;
		private System.Windows.Forms.PictureBox _PictureBox177, _PictureBox178, _PictureBox179, _PictureBox180, _PictureBox181, _PictureBox182, _PictureBox183, _PictureBox184, _PictureBox185, _PictureBox186;
		private System.Windows.Forms.PictureBox _PictureBox187, _PictureBox188, _PictureBox189, _PictureBox190, _PictureBox191, _PictureBox192, _PictureBox193, _PictureBox194, _PictureBox195, _PictureBox196;
		private System.Windows.Forms.PictureBox _PictureBox197, _PictureBox198, _PictureBox199, _PictureBox200, _PictureBox201, _PictureBox202, _PictureBox203, _PictureBox204, _PictureBox205, _PictureBox206;
		private System.Windows.Forms.PictureBox _PictureBox207, _PictureBox208, _PictureBox209, _PictureBox210;

		internal virtual System.Windows.Forms.CheckBox ckbStartActive
		{
			get { return _ckbStartActive; }
			set { _ckbStartActive = value; }
		}

		internal virtual System.Windows.Forms.Timer tmrLPT
		{
			get { return _tmrLPT; }
			set
			{
				if (_tmrLPT != null)
					_tmrLPT.Tick -= new EventHandler(tmrLPT_Tick);
				_tmrLPT = value;
				if (_tmrLPT != null)
					_tmrLPT.Tick += new EventHandler(tmrLPT_Tick);
			}
		}

		internal virtual System.Windows.Forms.RadioButton rbtLPT1
		{
			get { return _rbtLPT1; }
			set
			{
				if (_rbtLPT1 != null)
					_rbtLPT1.CheckedChanged -= new EventHandler(rbtLPT_CheckedChanged);
				_rbtLPT1 = value;
				if (_rbtLPT1 != null)
					_rbtLPT1.CheckedChanged += new EventHandler(rbtLPT_CheckedChanged);
			}
		}

		internal virtual System.Windows.Forms.RadioButton rbtLPT2
		{
			get { return _rbtLPT2; }
			set
			{
				if (_rbtLPT2 != null)
					_rbtLPT2.CheckedChanged -= new EventHandler(rbtLPT_CheckedChanged);
				_rbtLPT2 = value;
				if (_rbtLPT2 != null)
					_rbtLPT2.CheckedChanged += new EventHandler(rbtLPT_CheckedChanged);
			}
		}

		internal virtual System.Windows.Forms.RadioButton rbtLPT3
		{
			get { return _rbtLPT3; }
			set
			{
				if (_rbtLPT3 != null)
					_rbtLPT3.CheckedChanged -= new EventHandler(rbtLPT_CheckedChanged);
				_rbtLPT3 = value;
				if (_rbtLPT3 != null)
					_rbtLPT3.CheckedChanged += new EventHandler(rbtLPT_CheckedChanged);
			}
		}

		internal virtual System.Windows.Forms.ListBox lsbInput
		{
			get { return _lsbInput; }
			set
			{
				if (_lsbInput != null)
					_lsbInput.SelectedIndexChanged -= new EventHandler(lsbInput_SelectedIndexChanged);
				_lsbInput = value;
				if (_lsbInput != null)
					_lsbInput.SelectedIndexChanged += new EventHandler(lsbInput_SelectedIndexChanged);
			}
		}

		internal virtual System.Windows.Forms.TextBox txtInput
		{
			get { return _txtInput; }
			set { _txtInput = value; }
		}

		internal virtual System.Windows.Forms.DomainUpDown dudIndex
		{
			get { return _dudIndex; }
			set
			{
				if (_dudIndex != null)
					_dudIndex.SelectedItemChanged -= new EventHandler(dudIndex_Changed);
				_dudIndex = value;
				if (_dudIndex != null)
					_dudIndex.SelectedItemChanged += new EventHandler(dudIndex_Changed);
			}
		}

		internal virtual System.Windows.Forms.Button btnEdit
		{
			get { return _btnEdit; }
			set
			{
				if (_btnEdit != null)
					_btnEdit.Click -= new EventHandler(btnEdit_Click);
				_btnEdit = value;
				if (_btnEdit != null)
					_btnEdit.Click += new EventHandler(btnEdit_Click);
			}
		}

		internal virtual System.Windows.Forms.Button btnReload
		{
			get { return _btnReload; }
			set
			{
				if (_btnReload != null)
					_btnReload.Click -= new EventHandler(btnReload_Click);
				_btnReload = value;
				if (_btnReload != null)
					_btnReload.Click += new EventHandler(btnReload_Click);
			}
		}

		private void InitializeComponent()
		{
			// Every control exists before any property is set, because setting one raises
			// handlers that touch the others.
			components = new System.ComponentModel.Container();
			NotifyIcon1 = new NotifyIcon(components);
			tmrLPT = new Timer(components);
			TabControl1 = new TabControl();
			tabLPT1 = new TabPage();
			tabLPT2 = new TabPage();
			tabLPT3 = new TabPage();
			dudPort = new DomainUpDown();
			ckbActive = new CheckBox();
			ckbTest = new CheckBox();
			ckbStartActive = new CheckBox();
			btnGo = new Button();
			btnTest = new Button();
			rbtLPT1 = new RadioButton();
			rbtLPT2 = new RadioButton();
			rbtLPT3 = new RadioButton();
			lsbInput = new ListBox();
			dudIndex = new DomainUpDown();
			txtInput = new TextBox();
			btnEdit = new Button();
			btnReload = new Button();

			NotifyIcon1.Icon = SystemIcons.Application;
			NotifyIcon1.Text = "LPTPortINPOUT";
			NotifyIcon1.Visible = true;
			tmrLPT.Interval = 50;

			TabPage[] tabs = { tabLPT1, tabLPT2, tabLPT3 };
			EventHandler[] visibleChanged = { pcbLPT1_VisibleChanged, pcbLPT2_VisibleChanged, pcbLPT3_VisibleChanged };
			TabControl1.SetBounds(8, 8, 300, 370);
			for (int port = 1; port <= 3; port++)
			{
				tabs[port - 1].Text = "LPT" + port;
				TabControl1.TabPages.Add(tabs[port - 1]);
				// Contact grid: 5 columns x 8 rows, named "pcb" + port + column + row, with the
				// mapping index as Tag.
				for (int row = 1; row <= 8; row++)
					for (int column = 1; column <= 5; column++)
					{
						PictureBox pcb = new PictureBox();
						pcb.Name = "pcb" + port + column + row;
						pcb.Tag = ((row - 1) * 5 + column).ToString();
						pcb.BackColor = Color.Green;
						pcb.SetBounds(20 + (column - 1) * 52, 12 + (row - 1) * 40, 36, 28);
						pcb.VisibleChanged += visibleChanged[port - 1];
						tabs[port - 1].Controls.Add(pcb);
					}
			}

			dudPort.Items.AddRange(new object[] { "LPT1", "LPT2", "LPT3" });
			dudPort.SetBounds(320, 12, 80, 24);
			dudPort.SelectedIndex = 0;
			ckbActive.Text = "Active";
			ckbActive.SetBounds(410, 12, 90, 24);
			ckbTest.Text = "Test mode";
			ckbTest.SetBounds(320, 44, 100, 24);
			ckbStartActive.Text = "Start active";
			ckbStartActive.SetBounds(430, 44, 110, 24);
			btnGo.Text = "Go";
			btnGo.SetBounds(320, 76, 80, 28);
			btnTest.Text = "Test";
			btnTest.SetBounds(320, 76, 80, 28);
			btnTest.Visible = false;

			RadioButton[] rbts = { rbtLPT1, rbtLPT2, rbtLPT3 };
			for (int port = 1; port <= 3; port++)
			{
				rbts[port - 1].Text = "LPT" + port;
				rbts[port - 1].Tag = port.ToString();
				rbts[port - 1].SetBounds(320 + (port - 1) * 64, 116, 60, 24);
			}
			lsbInput.SetBounds(320, 144, 280, 150);
			for (int i = 1; i <= 40; i++)
				dudIndex.Items.Add(i.ToString());
			dudIndex.SetBounds(320, 302, 60, 24);
			txtInput.SetBounds(390, 302, 210, 24);
			btnEdit.Text = "Edit";
			btnEdit.SetBounds(320, 336, 80, 28);
			btnReload.Text = "Reload";
			btnReload.SetBounds(410, 336, 80, 28);

			ClientSize = new Size(612, 386);
			Controls.AddRange(new Control[] { TabControl1, dudPort, ckbActive, ckbTest, ckbStartActive, btnGo, btnTest,
				rbtLPT1, rbtLPT2, rbtLPT3, lsbInput, dudIndex, txtInput, btnEdit, btnReload });
			Text = "LPTPortINPOUT";
		}
	}
}
