using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace LPTPortINPOUT {
    public partial class Form1 : Form {

        #region  Code 

        // Mono raises Load again whenever ShowInTaskbar recreates the window handle, where
        // Windows raises it once per form; this flag lets its work run only the first time.
        private bool bLoaded;

        private void Form1_Load(object sender, EventArgs e) {
            if (bLoaded) return;
            bLoaded = true;

            //Load settings from file
            FileInfo fi = new FileInfo("LPT-reload.ini");  // determine if *.ini file exists
            if (fi.Exists)  // if it exists then go with LoadINI
                LoadINI();
            else  // if not save the settings created for the first time
                SaveINIinitial();  // settings default to false

            //determine if activeinfo can be loaded
            if (LPT1) {  //determine if you can load activation info
                // The mapping files load only after LoadINI, because the port flags decide which
                // ones to read.
                FileInfo fi1 = new FileInfo("LPT1output.ini");
                if (fi1.Exists) LoadINI1();
            }
            if (LPT2) {
                FileInfo fi2 = new FileInfo("LPT2output.ini");
                if (fi2.Exists) LoadINI2();
            }
            if (LPT3) {
                FileInfo fi3 = new FileInfo("LPT3output.ini");
                if (fi3.Exists) LoadINI3();
            }

            //start the test
            if (ckbStartActive.Checked) {
                // Starting active skips the Go button checks, so a port without a mapping file
                // gets scanned with empty entries.
                tmrLPT.Enabled = true;
                WindowState = FormWindowState.Minimized;
                // Under Mono, a handle recreated inside Load waits for a window that a minimized
                // form never shows, so ShowInTaskbar changes once Load has returned.
                BeginInvoke(new MethodInvoker(delegate { ShowInTaskbar = false; }));
            }

            //fill hashtable with pictures
            FillPictureHashtable();

            //check which rbts should be active
            CheckRbtsOnInputPanel();

        }
        /// <summary>
        /// Mappings are saved only for ports that are active at close and have one loaded.
        /// </summary>
        private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            //save settings to ini file
            SaveINI();
            if (LPT1) SaveINI1();
            if (LPT2) SaveINI2();
            if (LPT3) SaveINI3();
        }
        /// <summary>
        /// Hashtable.Add throws on a duplicate key, so picture names must be unique across all
        /// three tabs. On the first tab, only names starting with "pcb" are added. The other two
        /// tabs add every PictureBox.
        /// </summary>
        private void FillPictureHashtable() {
            //fill hastable with images
            //the key is the control name
            //the value the picturebox

            foreach (Control c in tabLPT1.Controls) {
                // Substring(0, 3) throws for a PictureBox name shorter than 3 characters.
                if (c is PictureBox)
                    if (c.Name.Substring(0, 3) == "pcb")
                        htPicturesLPT.Add(c.Name, c);
            }
            foreach (Control c in tabLPT2.Controls) {
                if (c is PictureBox)
                    htPicturesLPT.Add(c.Name, c);
            }
            foreach (Control c in tabLPT3.Controls) {
                if (c is PictureBox)
                    htPicturesLPT.Add(c.Name, c);
            }

        }
        private void ckbActive_CheckedChanged(object eventSender, EventArgs eventArgs) {
            if (ckbActive.Checked) {
                if (dudPort.SelectedIndex == 0) 
                    LPT1 = true;
                else if (dudPort.SelectedIndex == 1) 
                        LPT2 = true;
                else if (dudPort.SelectedIndex == 2) 
                        LPT3 = true;
            } else {
                if (dudPort.SelectedIndex == 0) 
                    LPT1 = false;
                else if (dudPort.SelectedIndex == 1) 
                    LPT2 = false;
                else if (dudPort.SelectedIndex == 2) 
                    LPT3 = false;
            }
            CheckRbtsOnInputPanel();
        }
        /// <summary>
        /// Setting Checked raises ckbActive_CheckedChanged only when the value changes, and that
        /// handler writes back the same flag.
        /// </summary>
        private void dudPort_SelectedItemChanged(object eventSender, EventArgs eventArgs) {
            //enable or disable active checkbox based on LPT selection
            if (dudPort.SelectedIndex == 0) {
                if (LPT1) 
                    ckbActive.Checked = true;
                else { ckbActive.Checked = false; }
            } else if (dudPort.SelectedIndex == 1) {
                if (LPT2)
                    ckbActive.Checked = true;
                else { ckbActive.Checked = false; }
            } else if (dudPort.SelectedIndex == 2) {
                if (LPT3)
                    ckbActive.Checked = true;
                else { ckbActive.Checked = false; }
            }
        }
        /// <summary>
        /// Scanning needs at least one active port and at least one loaded mapping. The form then
        /// leaves the taskbar, and NotifyIcon1_DoubleClick is the way back.
        /// </summary>
        private void btnGo_Click(object eventSender, EventArgs eventArgs) {
            //first determine if a LPT port has been selected for output
            if (LPT1 | LPT2 | LPT3) { //a port has been selected
                //then check if you have selected a selected port that has an output array filled with values
                if (aLPT1Filled | aLPT2Filled | aLPT3Filled) { //yup, minimize the app and start the test
                    tmrLPT.Enabled = true;
                    WindowState = FormWindowState.Minimized;
                    ShowInTaskbar = false;
                } else { //nope, means you have not created an ini file for the selected port
                    Interaction.MsgBox("There is no ini file loaded for at least one of the activated LPT ports.  Pls make sure you have an ini file created for the port you want to use, then start the program again.", MsgBoxStyle.Exclamation);
                }
            } else { //none port selected, bring up message
                Interaction.MsgBox("There is no LPT port selected for output.  Pls select at least one first.", MsgBoxStyle.Exclamation);
            }
        }
        private void NotifyIcon1_DoubleClick(object eventSender, EventArgs eventArgs) {
            // Bringing the window back stops the scan.
            tmrLPT.Enabled = false;
            WindowState = FormWindowState.Normal;
            this.Activate();
            ShowInTaskbar = true;
        }

        private void btnTest_Click(object eventSender, EventArgs eventArgs) {
            // first determine if a LPT port has been selected for output
            if (LPT1 | LPT2 | LPT3) { //a port has been selected
                //then check if you have selected a selected port that has an output array filled with values
                if (aLPT1Filled | aLPT2Filled | aLPT3Filled) { //yup, means you can toggle the test
                    ToggelTimer();
                } else { //nope, means you have not created an ini file for the selected port
                    Interaction.MsgBox("There is no ini file loaded for at least one of the activated LPT ports.  Pls make sure you have an ini file created for the port you want to use, then start the program again.", MsgBoxStyle.Exclamation);
                }
            } else { //none port selected, bring up message
                Interaction.MsgBox("There is no LPT port selected for output.  Pls select at least one first.", MsgBoxStyle.Exclamation);
            }
        }
        private void ToggelTimer() {
            //toggels timer on/off
            if (tmrLPT.Enabled) {
                btnTest.Text = "Test";
                tmrLPT.Enabled = false;
            } else {
                btnTest.Text = "Stop";
                tmrLPT.Enabled = true;
            }
        }
        private void ckbTest_CheckedChanged(object eventSender, EventArgs eventArgs) {
            if (ckbTest.Checked) {
                btnTest.Visible = true;
                btnGo.Visible = false;
            } else {
                btnTest.Visible = false;
                btnGo.Visible = true;
            }
        }
        /// <summary>
        /// Changing Visible in ProcessReadouts raises this handler, and WinForms raises it only
        /// when the value actually changes. Keystrokes are therefore sent on contact changes, not
        /// on every scan. A shown picture passes "0" and a hidden one passes "1". The Tag holds the
        /// mapping index, 1 to 40.
        /// </summary>
        private void pcbLPT1_VisibleChanged(object sender, EventArgs e) {
            if (((Control)sender).Visible == true)
                KeypressSub(Convert.ToInt16(((Control)sender).Tag), "0", "LPT1");
            else
                KeypressSub(Convert.ToInt16(((Control)sender).Tag), "1", "LPT1");
        }
        private void pcbLPT2_VisibleChanged(object sender, EventArgs e) {
            if (((Control)sender).Visible == true)
                KeypressSub(Convert.ToInt16(((Control)sender).Tag), "0", "LPT2");
            else
                KeypressSub(Convert.ToInt16(((Control)sender).Tag), "1", "LPT2");
        }
        private void pcbLPT3_VisibleChanged(object sender, EventArgs e) {
            if (((Control)sender).Visible == true)
                KeypressSub(Convert.ToInt16(((Control)sender).Tag), "0", "LPT3");
            else
                KeypressSub(Convert.ToInt16(((Control)sender).Tag), "1", "LPT3");
        }

        #endregion

        #region  INI Functions 

        /// <summary>
        /// Line order is fixed and must match SaveINI: comment, LPT1, LPT2, LPT3, test mode, start
        /// active. At end of file ReadLine returns null, which is not "1", so a short file leaves
        /// the remaining settings off. This only turns flags on and never clears them.
        /// </summary>
        private void LoadINI() {

            StreamReader r = new StreamReader("LPT-reload.ini");
            
            r.ReadLine();                   // comment line  

            // store activation
            if (r.ReadLine() == "1")
                LPT1 = true;
            if (r.ReadLine() == "1")
                LPT2 = true;
            if (r.ReadLine() == "1")
                LPT3 = true;

            // test mode
            if (r.ReadLine() == "1")
                ckbTest.Checked = true;

            // start active
            if (r.ReadLine() == "1")
                ckbStartActive.Checked = true;

            r.Close();

            // show the restored activation of the port the selector shows
            dudPort_SelectedItemChanged(dudPort, EventArgs.Empty);
        }
        /// <summary>
        /// Entries go into indexes 1 to 40, one for each of 5 columns times 8 rows, and index 0
        /// stays unused. A file with fewer than 40 lines leaves null entries but is still marked
        /// filled.
        /// </summary>
        private void LoadINI1() {
            int i;
            StreamReader r = new StreamReader("LPT1output.ini");
            for (i = 1; i <= 40; i++) {
                aLPT1[i] = r.ReadLine();
            }
            r.Close();
            aLPT1Filled = true;
        }
        private void LoadINI2() {
            int i;
            StreamReader r = new StreamReader("LPT2output.ini");
            for (i = 1; i <= 40; i++) {
                aLPT2[i] = r.ReadLine();
            }
            r.Close();
            aLPT2Filled = true;
        }
        private void LoadINI3() {
            int i;
            StreamReader r = new StreamReader("LPT3output.ini");
            for (i = 1; i <= 40; i++) {
                aLPT3[i] = r.ReadLine();
            }
            r.Close();
            aLPT3Filled = true;
        }
        /// <summary>
        /// The list is not refilled here. Reloaded entries show after the next port switch or edit.
        /// </summary>
        private void btnReload_Click(object eventSender, EventArgs eventArgs) {
            if (dudPort.SelectedIndex == 0) {
                if (ckbActive.Checked && new FileInfo("LPT1output.ini").Exists)
                    LoadINI1();
            } else if (dudPort.SelectedIndex == 1) {
                    if (ckbActive.Checked && new FileInfo("LPT2output.ini").Exists)
                        LoadINI2();
            } else if (dudPort.SelectedIndex == 2) {
                    if (ckbActive.Checked && new FileInfo("LPT3output.ini").Exists)
                        LoadINI3();
            }
        }
        /// <summary>
        /// Writes the same order LoadINI reads back.
        /// </summary>
        private void SaveINI() {
            StreamWriter w = new StreamWriter("LPT-reload.ini");
            w.WriteLine("// Payload Editor Configuration File");

            // save activation
            if (LPT1 == true) 
                w.WriteLine("1");
            else 
                w.WriteLine("0");
            if (LPT2 == true) 
                w.WriteLine("1");
            else 
                w.WriteLine("0");
            if (LPT3 == true) 
                w.WriteLine("1");
            else 
                w.WriteLine("0");

            // save status of test mode
            if (ckbTest.Checked) 
                w.WriteLine("1");
            else 
                w.WriteLine("0");

            // save status of active mode
            if (ckbStartActive.Checked) 
                w.WriteLine("1");
            else 
                w.WriteLine("0");

            w.Close();
        } 
        private void SaveINIinitial() {
            StreamWriter w = new StreamWriter("LPT-reload.ini");
            w.WriteLine("// Payload Editor Configuration File");
            w.WriteLine("0");               // to default to be false
            w.WriteLine("0");               // to default to be false
            w.WriteLine("0");               // to default to be false
            // Test mode starts on because no mapping file exists yet on the first run.
            w.WriteLine("1");               // test mode is true; when first starting there will be no ini input file created
            w.WriteLine("0");               // to default to be false
            w.Close();
        }
        private void SaveINI1() {
            short i;

            if (aLPT1Filled) {
                StreamWriter w = new StreamWriter("LPT1output.ini");
                for (i = 1; i <= 40; i++) {
                    w.WriteLine(aLPT1[i]);
                }
                w.Close();
            }
        }
        private void SaveINI2() {
            short i;

            if (aLPT2Filled) {
                StreamWriter w = new StreamWriter("LPT2output.ini");
                for (i = 1; i <= 40; i++) {
                    w.WriteLine(aLPT2[i]);
                }
                w.Close();
            }
        }

        private void SaveINI3() {
            short i;

            if (aLPT3Filled) {
                StreamWriter w = new StreamWriter("LPT3output.ini");
                for (i = 1; i <= 40; i++) {
                    w.WriteLine(aLPT3[i]);
                }
                w.Close();
            }
        }

        #endregion

        #region  Read/Write parallel ports 

        // The two entry points of the parallel port driver inpout32.dll.
        [DllImport("inpout32.dll", EntryPoint = "Inp32")]
        private static extern short Inp(int address);

        [DllImport("inpout32.dll", EntryPoint = "Out32")]
        private static extern void Out(int address, int value);

        /// <summary>
        /// Conversion.Val parses the "&amp;H" prefix as hex, so "&amp;H379" becomes 889.
        /// </summary>
        private double Read(string sPort) {
            return Inp((int)Math.Round(Conversion.Val(sPort)));
        }

        private void Write(string sPort, double dWaarde) {
            Out((int)Math.Round(Conversion.Val(sPort)), (int)Math.Round(dWaarde));
        }

        #endregion

        #region  SendKeys 

        /// <summary>
        /// Each mapping entry is a mode letter followed by a SendKeys string, so SendKeys special
        /// characters such as + ^ % { } keep their meaning. A null or empty entry, or any other
        /// first letter, sends nothing.
        /// </summary>
        private void KeypressSub(short ArrayIndex, string sNummer, string sPort) {
            string Str2Send = null;
            switch (sPort) {
                case "LPT1":
                    Str2Send = aLPT1[ArrayIndex];
                    break;
                case "LPT2":
                    Str2Send = aLPT2[ArrayIndex];
                    break;
                case "LPT3":
                    Str2Send = aLPT3[ArrayIndex];
                    break;
            }

            if (string.IsNullOrEmpty(Str2Send))
                return;
            // An entry of just the mode letter leaves DataSend empty.
            string DataSend = Str2Send.Substring(1);

            // "P" sends only when the picture is hidden. "S" sends on both changes.
            if (Str2Send.Substring(0, 1) == "P") {
                if (sNummer == "1")
                    SendKeys.Send(DataSend);
            } else if (Str2Send.Substring(0, 1) == "S") {
                    SendKeys.Send(DataSend);
            }
        }

        #endregion

        #region  Binaire functies 

        /// <summary>
        /// Builds the binary digits recursively, high bits first. For example, 6 becomes Dec2Bin(3)
        /// + "0", which is Dec2Bin(1) + "1" + "0", giving "110". Zero and negative values give "0".
        /// </summary>
        private string Dec2Bin(long DecNum) {

            if (DecNum > 1) {
                return Dec2Bin(DecNum / 2) + (DecNum & 1);
            } else if (DecNum > 0) {
                    return "1";
            } else {
                return "0";
            }
        }
        /// <summary>
        /// Pads on the left to 8 characters and never truncates. For example, "110" becomes
        /// "00000110".
        /// </summary>
        private string BinAddNul(string sWaarde) {
            while (Strings.Len(sWaarde) < 8) {
                sWaarde = "0" + sWaarde;
            }
            return sWaarde;
        }

        #endregion

        /// <summary>
        /// Each step drives one data bit low and all others high, then reads the status lines for
        /// that row. 0xFE = 11111110 clears bit 0 for row 1, 253 = 11111101 clears bit 1 for row 2,
        /// and so on up to 127 = 01111111, which clears bit 7 for row 8. The write, the read and
        /// the processing must stay in this order within each step, because each readout belongs
        /// only to the row driven just before it.
        /// </summary>
        private void tmrLPT_Tick(object eventSender, EventArgs eventArgs) {
            //send signal
            WriteToVarPort(0xFE);
            ReadFromPorts();
            VerwerkReadFromPorts(1);

            //send signal
            WriteToVarPort(253D);
            ReadFromPorts();
            VerwerkReadFromPorts(2);

            //send signal
            WriteToVarPort(251D);
            ReadFromPorts();
            VerwerkReadFromPorts(3);

            //send signal
            WriteToVarPort(247D);
            ReadFromPorts();
            VerwerkReadFromPorts(4);

            //send signal
            WriteToVarPort(239D);
            ReadFromPorts();
            VerwerkReadFromPorts(5);

            //send signal
            WriteToVarPort(223D);
            ReadFromPorts();
            VerwerkReadFromPorts(6);

            //send signal
            WriteToVarPort(191D);
            ReadFromPorts();
            VerwerkReadFromPorts(7);

            //send signal
            WriteToVarPort(127D);
            ReadFromPorts();
            VerwerkReadFromPorts(8);
        }

        /// <summary>
        /// The same row pattern goes to every active port. Reads use the next address up, for
        /// example &amp;H378 for writing and &amp;H379 for reading.
        /// </summary>
        private void WriteToVarPort(double dSendVal) {
            //define for Variable Port
            if (LPT1)
                Write("&H378", dSendVal);
            if (LPT2)
                Write("&H278", dSendVal);
            if (LPT3)
                Write("&H3BC", dSendVal);
        }

        /// <summary>
        /// Conversion.Str puts a leading space before positive numbers. Val in VerwerkReadFromPorts
        /// ignores it.
        /// </summary>
        private void ReadFromPorts() {
            //read from port 1
            if (LPT1)
                sReadoutLPT1 = Conversion.Str(Read("&H379"));
            //read from port 2
            if (LPT2)
                sReadoutLPT2 = Conversion.Str(Read("&H279"));
            //read from port 3
            if (LPT3)
                sReadoutLPT3 = Conversion.Str(Read("&H3BD"));
        }

        /// <summary>
        /// Turns each port's readout into 8 characters, most significant bit first, and maps status
        /// bits to columns: bit 3 is column 1, bit 4 is column 2, bit 5 is column 3, bit 7 is
        /// column 4 and bit 6 is column 5. For example, 120 gives "01111000", so bits 3 to 6 are
        /// "1", and bit 7 reads "0", which is inverted to "1". All five pictures in that row are
        /// then shown.
        /// </summary>
        private void VerwerkReadFromPorts(int iInBit) {
            string sBit;

            //convert to binary

            if (LPT1) {
                // The Substring offsets below depend on this being exactly 8 characters. BinAddNul
                // only pads, so a value above 255 would shift every position.
                sReadoutLPT1 = BinAddNul(Dec2Bin((long)Conversion.Val(sReadoutLPT1)));
                //determine status of BIT 6 and write to array
                sBit = sReadoutLPT1.Substring(1, 1);
                ProcessReadouts("1", "5", iInBit.ToString(), sBit);


                //determine status of BIT 7 and write to array
                sBit = sReadoutLPT1.Substring(0, 1);
                // Bit 7 is the Busy line, which the parallel port hardware inverts. Flipping it
                // here makes "1" mean the same for every column.
                if (sBit == "1")
                    sBit = "0";
                else
                    sBit = "1";
                ProcessReadouts("1", "4", iInBit.ToString(), sBit);
                //determine status of BIT 5 and write to array
                sBit = sReadoutLPT1.Substring(2, 1);
                ProcessReadouts("1", "3", iInBit.ToString(), sBit);
                //determine status of BIT 4 and write to array
                sBit = sReadoutLPT1.Substring(3, 1);
                ProcessReadouts("1", "2", iInBit.ToString(), sBit);
                //determine status of BIT 3 and write to array
                sBit = sReadoutLPT1.Substring(4, 1);
                ProcessReadouts("1", "1", iInBit.ToString(), sBit);
            }

            if (LPT2) {
                sReadoutLPT2 = BinAddNul(Dec2Bin((long)Conversion.Val(sReadoutLPT2)));
                //determine status of BIT 6 and write to array
                sBit = sReadoutLPT2.Substring(1, 1);
                ProcessReadouts("2", "5", iInBit.ToString(), sBit);
                //determine status of BIT 7 and write to array
                sBit = sReadoutLPT2.Substring(0, 1);
                if (sBit == "1")
                    sBit = "0";
                else
                    sBit = "1";
                ProcessReadouts("2", "4", iInBit.ToString(), sBit);
                //determine status of BIT 5 and write to array
                sBit = sReadoutLPT2.Substring(2, 1);
                ProcessReadouts("2", "3", iInBit.ToString(), sBit);
                //determine status of BIT 4 and write to array
                sBit = sReadoutLPT2.Substring(3, 1);
                ProcessReadouts("2", "2", iInBit.ToString(), sBit);
                //determine status of BIT 3 and write to array
                sBit = sReadoutLPT2.Substring(4, 1);
                ProcessReadouts("2", "1", iInBit.ToString(), sBit);
            }

            if (LPT3) {
                sReadoutLPT3 = BinAddNul(Dec2Bin((long)Conversion.Val(sReadoutLPT3)));
                //determine status of BIT 6 and write to array
                sBit = sReadoutLPT3.Substring(1, 1);
                ProcessReadouts("3", "5", iInBit.ToString(), sBit);
                //determine status of BIT 7 and write to array
                sBit = sReadoutLPT3.Substring(0, 1);
                if (sBit == "1")
                    sBit = "0";
                else
                    sBit = "1";
                ProcessReadouts("3", "4", iInBit.ToString(), sBit);
                //determine status of BIT 5 and write to array
                sBit = sReadoutLPT3.Substring(2, 1);
                ProcessReadouts("3", "3", iInBit.ToString(), sBit);
                //determine status of BIT 4 and write to array
                sBit = sReadoutLPT3.Substring(3, 1);
                ProcessReadouts("3", "2", iInBit.ToString(), sBit);
                //determine status of BIT 3 and write to array
                sBit = sReadoutLPT3.Substring(4, 1);
                ProcessReadouts("3", "1", iInBit.ToString(), sBit);
            }

        }
        /// <summary>
        /// The key is "pcb" followed by port, column and row. For example, port 1, column 5, row 3
        /// looks up "pcb153". Every combination of port 1 to 3, column 1 to 5 and row 1 to 8 must
        /// be in the hashtable. Otherwise the cast yields null and setting Visible throws.
        /// </summary>
        private void ProcessReadouts(string iPort, string iKolumn, string iRow, string sBit) {
            string PcbTag = iPort + iKolumn + iRow;

            if (sBit == "1") {
                ((PictureBox)htPicturesLPT["pcb" + PcbTag]).Visible = true;
            } else {
                ((PictureBox)htPicturesLPT["pcb" + PcbTag]).Visible = false;
            }
        }

        private void rbtLPT_CheckedChanged(object eventSender, EventArgs eventArgs) {
            sActive = Convert.ToString(((Control)eventSender).Tag);
            ListBoxFill();
        }
        private void CheckRbtsOnInputPanel() {
            if (LPT1)
                rbtLPT1.Enabled = true;
            else { rbtLPT1.Enabled = false; }

            if (LPT2)
                rbtLPT2.Enabled = true;
            else { rbtLPT2.Enabled = false; }

            if (LPT3)
                rbtLPT3.Enabled = true;
            else { rbtLPT3.Enabled = false; }
        }

        /// <summary>
        /// List positions 0 to 39 match array indexes 1 to 40. This handler and dudIndex_Changed
        /// set each other's index, and the second assignment stops because the index is already the
        /// same.
        /// </summary>
        private void lsbInput_SelectedIndexChanged(object eventSender, EventArgs eventArgs) {
            txtInput.Text = lsbInput.GetItemText(lsbInput.SelectedItem);
            dudIndex.SelectedIndex = lsbInput.SelectedIndex;
        }
        private void dudIndex_Changed(object eventSender, EventArgs eventArgs) {
            lsbInput.SelectedIndex = dudIndex.SelectedIndex;
            txtInput.Text = lsbInput.GetItemText(lsbInput.SelectedItem);
        }
        private void btnEdit_Click(object eventSender, EventArgs eventArgs) {
            //put in selected array

            switch (sActive) {
                case "1":
                    {
                        // The +1 turns the 0-based list position into the 1-based array index.
                        // Edits reach the file only through Form1_Closing.
                        aLPT1[dudIndex.SelectedIndex + 1] = txtInput.Text;
                        break;
                    }

                case "2":
                    {
                        aLPT2[dudIndex.SelectedIndex + 1] = txtInput.Text;
                        break;
                    }

                case "3":
                    {
                        aLPT3[dudIndex.SelectedIndex + 1] = txtInput.Text;
                        break;
                    }
            }

            ListBoxFill();
        }
        /// <summary>
        /// If the chosen port has no mapping loaded, the list keeps whatever it showed before.
        /// </summary>
        private void ListBoxFill() {
            //Have the array readout listboxes

            // fill with correct port
            switch (sActive) {
                case "1":
                    {
                        if (aLPT1Filled) {
                            lsbInput.Items.Clear();
                            int i;
                            for (i = 1; i <= 40; i++) {
                                lsbInput.Items.Add(aLPT1[i] ?? "");
                            }
                        }
                        break;
                    }

                case "2":
                    {
                        if (aLPT2Filled) {
                            lsbInput.Items.Clear();
                            int i;
                            for (i = 1; i <= 40; i++) {
                                lsbInput.Items.Add(aLPT2[i] ?? "");
                            }
                        }
                        break;
                    }

                case "3":
                    {
                        if (aLPT3Filled) {
                            lsbInput.Items.Clear();
                            int i;
                            for (i = 1; i <= 40; i++) {
                                lsbInput.Items.Add(aLPT3[i] ?? "");
                            }
                        }
                        break;
                    }
            }
        }
    }
}
