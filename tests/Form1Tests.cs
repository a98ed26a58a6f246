/*
 * Drives Form1 only through its controls and checks what they show, the ini files it writes and
 * the text of the message boxes it opens. Each test first writes the files the form reads at start
 * (LPT-reload.ini, the LPTnoutput.ini mappings, lpt-switches for closed contacts), then calls
 * Start, acts, and asserts. The field form holds the window under test so Dispose can close it.
 * Tests run one at a time because the working folder and Application.OpenForms are shared by the
 * whole process.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LPTPortINPOUT.Tests
{
	// Each test runs Form1 as Main builds it, shown, in a new temporary working folder: the
	// form reads and writes its ini files there, and the port stand-in of stubs/ reads the
	// closed contacts from lpt-switches there.
	public class Form1Tests : IDisposable
	{
		/// <summary>
		/// Only the start of a message is compared, so the box text may go on after it.
		/// </summary>
		const string NoPort = "There is no LPT port selected for output.";
		const string NoMapping = "There is no ini file loaded for at least one of the activated LPT ports.";
		/// <summary>
		/// Set by Start and closed by Dispose; Scan, Shown and MessageOf all act on it.
		/// </summary>
		Form1 form;

		public Form1Tests()
		{
			// A fresh random folder means no ini file exists yet, which the first test needs to
			// see the defaults written.
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			Environment.CurrentDirectory = folder;
		}

		public void Dispose()
		{
			if (form != null && !form.IsDisposed)
				form.Close();
			// Lets the closing handlers and queued messages finish before the next test changes
			// folder.
			Pump(100);
		}

		// LPT-reload.ini: LPT1, LPT2, LPT3, test mode, start active, each "1" or "0".
		static void Settings(params string[] flags)
		{
			File.WriteAllLines("LPT-reload.ini", new[] { "// settings" }.Concat(flags));
		}

		// LPTnoutput.ini: 40 lines, empty but for the given (index, entry) pairs.
		static void Mapping(int port, params (int index, string entry)[] entries)
		{
			string[] lines = new string[40];
			for (int i = 0; i < 40; i++)
				lines[i] = entries.Where(e => e.index == i + 1).Select(e => e.entry).FirstOrDefault() ?? "";
			File.WriteAllLines("LPT" + port + "output.ini", lines);
		}

		// The closed contacts, each "port column row".
		static void Contacts(params string[] closed)
		{
			// With no arguments the file is empty, so every contact is open.
			File.WriteAllLines("lpt-switches", closed);
		}

		static void Pump(int milliseconds)
		{
			// A Windows Forms timer ticks only while messages are pumped on this thread, so
			// waiting must call DoEvents rather than just sleep.
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(5);
			}
		}

		Form1 Start()
		{
			form = new Form1();
			form.Show();
			// Lets load-time work run, including the start-active move to the tray.
			Pump(300);
			return form;
		}

		// Runs the scan of test mode long enough for several ticks, then stops it.
		void Scan()
		{
			// At the 50 ms interval, 300 ms gives about six ticks; the first click starts the
			// timer, the second stops it.
			form.btnTest.PerformClick();
			Pump(300);
			form.btnTest.PerformClick();
		}

		bool Shown(int port, int column, int row)
		{
			// A control on an unselected tab page reports Visible false whatever its own state, so
			// its page is selected first.
			form.TabControl1.SelectedIndex = port - 1;
			Pump(50);
			// Port 2, column 5, row 8 gives "pcb258".
			return form.TabControl1.TabPages[port - 1].Controls["pcb" + port + column + row].Visible;
		}

		void DoubleClickTrayIcon()
		{
			// NotifyIcon has no public way to raise DoubleClick, so its non-public OnDoubleClick
			// is invoked.
			typeof(NotifyIcon).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(form.NotifyIcon1, new object[] { EventArgs.Empty });
			Pump(500);
		}

		// Clicks the button, closes the message box that the click opens and returns its text.
		string MessageOf(Button button)
		{
			// PerformClick does not return while the modal box is open; this timer ticks inside
			// the box's own message loop, reads its non-public msgbox_text field and closes it. If
			// no box opens, text stays null.
			string text = null;
			var closer = new System.Windows.Forms.Timer { Interval = 200 };
			closer.Tick += delegate
			{
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
				if (box == null)
					return;
				text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
				box.Close();
			};
			closer.Start();
			button.PerformClick();
			closer.Dispose();
			return text;
		}

		[Fact]
		public void FirstStartWritesDefaultsAndLaterStartRestoresThem()
		{
			Start();
			// Defaults: all three ports off, test mode on, start active off.
			Assert.Equal(new[] { "// Payload Editor Configuration File", "0", "0", "0", "1", "0" }, File.ReadAllLines("LPT-reload.ini"));
			form.Close();

			Settings("1", "0", "1", "1", "0");
			// A file shorter than 40 lines still loads; its first line becomes list item 0.
			File.WriteAllLines("LPT1output.ini", new[] { "Pone" });  // shorter than 40 lines
			Start();
			Assert.True(form.ckbActive.Checked);
			Assert.Equal(new[] { true, false, true }, new[] { form.rbtLPT1.Enabled, form.rbtLPT2.Enabled, form.rbtLPT3.Enabled });
			Assert.True(form.ckbTest.Checked);
			Assert.True(form.btnTest.Visible);
			Assert.False(form.ckbStartActive.Checked);
			// Checking a port's radio button fills lsbInput with that port's entries.
			form.rbtLPT1.Checked = true;
			Assert.Equal("Pone", form.lsbInput.Items[0]);
		}

		[Fact]
		public void PortSelectorAndActiveSetThePortFlag()
		{
			Start();
			// dudPort chooses which port's flag ckbActive shows and sets.
			form.dudPort.SelectedIndex = 1;
			form.ckbActive.Checked = true;
			Assert.True(form.rbtLPT2.Enabled);
			Assert.False(form.rbtLPT1.Enabled);

			form.dudPort.SelectedIndex = 0;
			Assert.False(form.ckbActive.Checked);
			form.dudPort.SelectedIndex = 1;
			Assert.True(form.ckbActive.Checked);
		}

		[Fact]
		public void TestScansEachActivePort()
		{
			Settings("1", "1", "1", "1", "0");
			Mapping(1);
			Mapping(2);
			Mapping(3);
			Start();
			form.btnTest.PerformClick();
			Assert.True(form.tmrLPT.Enabled);
			Assert.Equal("Stop", form.btnTest.Text);
			form.btnTest.PerformClick();
			Assert.False(form.tmrLPT.Enabled);

			// "1 3 2" is port 1, column 3, row 2, so pcb132 hides while its neighbour pcb133 stays
			// shown.
			Contacts("1 3 2", "2 5 8", "3 1 1");
			Scan();
			Assert.Equal(new[] { false, true, false, true, false, true },
				new[] { Shown(1, 3, 2), Shown(1, 3, 3), Shown(2, 5, 8), Shown(2, 4, 8), Shown(3, 1, 1), Shown(3, 1, 2) });

			// Once every contact is open again, the hidden pictures reappear.
			Contacts();
			Scan();
			Assert.Equal(new[] { true, true, true }, new[] { Shown(1, 3, 2), Shown(2, 5, 8), Shown(3, 1, 1) });
		}

		// Each column reads its own status bit, Busy inverted, and each row is read while its own
		// data bit is driven low.
		[Fact]
		public void ScanHidesExactlyTheClosedContacts()
		{
			Settings("1", "0", "0", "1", "0");
			Mapping(1);
			Start();
			Contacts("1 1 1", "1 2 3", "1 3 5", "1 4 2", "1 4 7", "1 5 8");
			Scan();

			// Names are sorted so the order matches the expected list.
			var hidden = form.tabLPT1.Controls.Cast<Control>().Where(c => !c.Visible).Select(c => c.Name).OrderBy(n => n);
			Assert.Equal(new[] { "pcb111", "pcb123", "pcb135", "pcb142", "pcb147", "pcb158" }, hidden);
		}

		void ActivateTextBox()
		{
			// The typed result is read from txtInput, so the form must be the active window,
			// waited for up to 5 s, with txtInput focused before scanning.
			form.Activate();
			for (int i = 0; i < 100 && Form.ActiveForm != form; i++)
				Pump(50);
			form.txtInput.Focus();
			Pump(200);
			form.txtInput.Text = "";
		}

		// Contact column 2 row 3 has index 12, column 3 row 3 index 13, and so on.
		[Fact]
		public void ContactChangesTypeTheirMappingEntries()
		{
			Settings("1", "0", "0", "1", "0");
			Mapping(1, (12, "Pabc"), (13, "Sxy"));
			Start();
			ActivateTextBox();

			// A "P" entry types its text once, when the contact closes: "abc", and nothing when it
			// opens. An "S" entry types on close and again on open: "abcxy", then "abcxyxy".
			Contacts("1 2 3");
			Scan();
			Assert.Equal("abc", form.txtInput.Text);
			Contacts();
			Scan();
			Assert.Equal("abc", form.txtInput.Text);

			Contacts("1 3 3");
			Scan();
			Assert.Equal("abcxy", form.txtInput.Text);
			Contacts();
			Scan();
			Assert.Equal("abcxyxy", form.txtInput.Text);
		}

		[Fact]
		public void OtherAndEmptyEntriesTypeNothing()
		{
			Settings("1", "0", "0", "1", "0");
			// An "X" prefix and a bare "P" type nothing, and index 13 is an empty line.
			Mapping(1, (12, "Xqq"), (14, "P"));
			Start();
			ActivateTextBox();

			Contacts("1 2 3", "1 3 3", "1 4 3");
			Scan();
			Contacts();
			Scan();
			Assert.Equal("", form.txtInput.Text);
		}

		[Fact]
		public void GoAndTestNeedAnActivePortWithAMapping()
		{
			Start();
			// No port active gives NoPort; once LPT1, selected by default, is active without a
			// mapping file, NoMapping.
			Assert.StartsWith(NoPort, MessageOf(form.btnGo));
			form.ckbActive.Checked = true;
			Assert.StartsWith(NoMapping, MessageOf(form.btnGo));

			form.ckbTest.Checked = true;
			Assert.StartsWith(NoMapping, MessageOf(form.btnTest));
			form.ckbActive.Checked = false;
			Assert.StartsWith(NoPort, MessageOf(form.btnTest));
			// Neither refusal starts the scan.
			Assert.False(form.tmrLPT.Enabled);
		}

		[Fact]
		public void GoScansMinimizedAndTrayIconBringsTheWindowBack()
		{
			Settings("1", "0", "0", "0", "0");
			Mapping(1, (5, "Pfive"));
			Start();
			// The edit to entry 5 must survive Go and the return from the tray.
			form.rbtLPT1.Checked = true;
			form.lsbInput.SelectedIndex = 4;
			form.txtInput.Text = "Sedited";
			form.btnEdit.PerformClick();

			form.btnGo.PerformClick();
			Pump(300);
			Assert.True(form.tmrLPT.Enabled);
			// Go hides the window from the taskbar while the timer scans.
			Assert.False(form.ShowInTaskbar);

			DoubleClickTrayIcon();
			Assert.False(form.tmrLPT.Enabled);
			Assert.True(form.ShowInTaskbar);
			Assert.Equal("Sedited", form.lsbInput.Items[4]);
		}

		[Fact]
		public void StartActiveScansMinimizedFromTheStart()
		{
			Settings("1", "0", "0", "0", "1");
			Mapping(1);
			// The contact is closed before start, so the first ticks already hide pcb122.
			Contacts("1 2 2");
			Start();
			Pump(300);
			Assert.True(form.tmrLPT.Enabled);
			Assert.False(form.ShowInTaskbar);
			Assert.False(Shown(1, 2, 2));

			DoubleClickTrayIcon();
			Assert.False(form.tmrLPT.Enabled);
			Assert.True(form.ShowInTaskbar);
		}

		[Fact]
		public void ListAndIndexSelectTheEntryThatEditChanges()
		{
			Settings("1", "0", "0", "1", "0");
			Mapping(1, (5, "Pfive"), (6, "Psix"));
			Start();
			form.rbtLPT1.Checked = true;

			// List and index follow each other at the same zero-based position, and txtInput shows
			// that entry.
			form.lsbInput.SelectedIndex = 4;
			Assert.Equal("Pfive", form.txtInput.Text);
			Assert.Equal(4, form.dudIndex.SelectedIndex);
			form.dudIndex.SelectedIndex = 5;
			Assert.Equal("Psix", form.txtInput.Text);
			Assert.Equal(5, form.lsbInput.SelectedIndex);

			form.txtInput.Text = "Snew";
			// Edit writes txtInput into the selected entry only; entry 5 keeps its text.
			form.btnEdit.PerformClick();
			Assert.Equal("Snew", form.lsbInput.Items[5]);
			Assert.Equal("Pfive", form.lsbInput.Items[4]);
		}

		[Fact]
		public void ReloadReadsTheMappingFileAgain()
		{
			Settings("1", "0", "0", "1", "0");
			Mapping(1, (1, "Pold"));
			Start();
			// The file changes after start; only Reload makes the list show "Pnew".
			Mapping(1, (1, "Pnew"));
			form.btnReload.PerformClick();
			form.rbtLPT1.Checked = true;
			Assert.Equal("Pnew", form.lsbInput.Items[0]);

			// an active port without a mapping file has nothing to reload
			form.dudPort.SelectedIndex = 1;
			form.ckbActive.Checked = true;
			// Passes as long as the click throws nothing.
			form.btnReload.PerformClick();
		}

		[Fact]
		public void ClosingSavesSettingsAndTheActivePortsMappings()
		{
			Settings("1", "0", "1", "1", "0");
			Mapping(1, (1, "Pone"));
			Mapping(2, (1, "Pkept"));
			Mapping(3, (2, "Stwo"));
			Start();
			form.rbtLPT1.Checked = true;
			form.lsbInput.SelectedIndex = 0;
			form.txtInput.Text = "Snew";
			form.btnEdit.PerformClick();
			form.ckbTest.Checked = false;
			form.ckbStartActive.Checked = true;
			// LPT2 turns active with its mapping never loaded: its file must stay as it is
			form.dudPort.SelectedIndex = 1;
			form.ckbActive.Checked = true;
			form.Close();

			// LPT2 is now on, test mode off and start active on.
			Assert.Equal(new[] { "// Payload Editor Configuration File", "1", "1", "1", "0", "1" }, File.ReadAllLines("LPT-reload.ini"));
			Assert.Equal("Snew", File.ReadAllLines("LPT1output.ini")[0]);
			Assert.Equal("Pkept", File.ReadAllLines("LPT2output.ini")[0]);
			Assert.Equal("Stwo", File.ReadAllLines("LPT3output.ini")[1]);
		}
	}
}
