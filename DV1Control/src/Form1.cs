/*
 * Sets up the main form of a serial-port radio control program: it builds the in-memory tables for
 * memory channels, banks, CTCSS tones and DCS codes, then links the helper windows to this form
 * and opens the COM port named in the registry. Tables and child forms are created as field
 * initializers, so they exist before the constructor body fills them in and hands each helper
 * window a reference back to this form. The constructor attaches com_DataReceived to the port
 * before opening it, and any open failure is logged and leaves the form usable. funcResetComm
 * later closes the port, resets the USB device matched to its number, and opens it again.
 */
using Microsoft.CSharp;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.Eventing.Reader;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Net.Http;
using System.Reflection.Emit;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using WinSound;

namespace DV1_Control
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// -1 lies outside the bank numbers 0 to 39 that the channel table is built with.
        /// </summary>
        public int intLastMemBank = -1;
        public string searchlowerfreq = "";
        public string searchupperfreq = "";
        /// <summary>
        /// These stamps are milliseconds since local midnight, taken from TimeOfDay, so they fall
        /// back to 0 when the day rolls over.
        /// </summary>
        double dt20Start = System.DateTime.Now.TimeOfDay.TotalMilliseconds;
        double nullcommandStart = System.DateTime.Now.TimeOfDay.TotalMilliseconds;
        private string txtLIVECTCSS = "";
        private string txtLIVEDCS = "";
        private bool booStopMouseTune = true;
        private string strCurScan = "";
        private string strLinkedBanks = "";
        private string txtSerialNo = "";
        private string txtFWVer = "";
        public DateTime dtKillDate = new DateTime(2027, 12, 31);
        /// <summary>
        /// Unlike the neighbouring stamps, this one is in seconds, not milliseconds.
        /// </summary>
        private double dtRegStart = System.DateTime.Now.TimeOfDay.TotalSeconds;
        private double dtLastAutoSql = System.DateTime.Now.TimeOfDay.TotalMilliseconds;
        private double dtLastTryClose = System.DateTime.Now.TimeOfDay.TotalMilliseconds;
        private string txtLastScopeFreq = "0";
        private string txtCellPrev = "";
        public double doubleLastKeyTimemSecs = System.DateTime.Now.TimeOfDay.TotalMilliseconds;
        /// <summary>
        /// Field initializers run before the constructor body, so this registry read happens before
        /// the form's controls exist.
        /// </summary>
        public string strAutoStart = SharedF.SharedFuncs.regRead("Settings", "AutoStart");
        public string strXferMode = "D";
        public string strLogFreq = "";
        private string sBuffer = string.Empty;

        public List<string> retcommands = new List<string>();
        List<SendClass> sendCommands = new List<SendClass>();
        private string strCurSearchBank = "";
        private frmLog frmActiveLog = new frmLog();
        private frmDebugWindow frmDebugWindow1 = new frmDebugWindow();
        private ClientServer frmClientServer = new ClientServer();
        private RXRecording frmRecording = new RXRecording();
        private MemManager frmMemMan = new MemManager();
        private FreqScope frmFreqScope = new FreqScope();
        private frmFreqInfo frmFreqInfo1 = new frmFreqInfo();
        /// <summary>
        /// These tables are public, so any helper window holding frm1Handle can reach them.
        /// </summary>
        public DataTable dtaMemchans = new DataTable();
        public DataTable dtaMembanks = new DataTable();
        /// <summary>
        /// No columns are added to this table here, so it starts with an empty schema.
        /// </summary>
        public DataTable dtaMemchanslastsave = new DataTable();
        public DataTable dtaCTCSS = new DataTable();
        public DataTable dtaDCS = new DataTable();
        public string SelectedComPort = "";
        double intLastfreqchange = System.DateTime.Now.TimeOfDay.TotalMilliseconds;

        /// <summary>
        /// The order matters: tables are filled and the log window is positioned before
        /// InitializeComponent, while event wiring, window links and the serial port come after the
        /// controls exist.
        /// </summary>
        public Form1()
    {
            //List all channels in advance
            dtaMemchans.Columns.Add("bank", typeof(System.Int32));
            dtaMemchans.Columns.Add("mem", typeof(System.Int32));
            dtaMemchans.Columns.Add("name", typeof(System.String));
            dtaMemchans.Columns.Add("freq", typeof(System.String));
            dtaMemchans.Columns.Add("mode", typeof(System.String));
            // Every column other than bank, mem, rowdirty and rowdelete stays DBNull until channel
            // data is filled in.
            dtaMemchans.Columns.Add("pass", typeof(System.Boolean));
            dtaMemchans.Columns.Add("step", typeof(System.String));
            // Both flags start false on every pre-built row, so a channel counts as changed or
            // marked for removal only once something sets them.
            dtaMemchans.Columns.Add("rowdirty", typeof(System.Boolean));
            dtaMemchans.Columns.Add("rowdelete", typeof(System.Boolean));
            // The view sorts by bank, then mem. Its order stays stable even if rows are later
            // added out of sequence, although the loop below already inserts them in that order.
            dtaMemchans.DefaultView.Sort = "bank asc, mem asc";

            dtaMembanks.Columns.Add("bank", typeof(System.Int32));
            dtaMembanks.Columns.Add("bankname", typeof(System.String));
            // memempty is a bool flag per bank. The bank table gets no rows in this constructor.
            dtaMembanks.Columns.Add("memempty", typeof(bool));
            dtaMembanks.Columns.Add("banknamecombo", typeof(System.String));

            dtaCTCSS.Columns.Add("ctcsscode", typeof(string));
            dtaCTCSS.Columns.Add("ctcssfreq", typeof(string));

            dtaDCS.Columns.Add("dcscode", typeof(string));


            // This pre-builds 40 banks of 50 channels each, 2000 rows in all. Rows go in
            // bank-major order, so bank 3, mem 7 is row 3*50+7 = 157 for as long as rows keep
            // their insertion order.
            for (int i = 0; i < 40; i++)
            {
                for (int j = 0; j < 50; j++)
                {
                    DataRow dr = dtaMemchans.NewRow();
                    dr["bank"] = i;
                    dr["mem"] = j;
                    dr["rowdirty"] = false;
                    dr["rowdelete"] = false;
                    dtaMemchans.Rows.Add(dr);
                }
            }

            // DCS codes are kept as strings so leading zeros such as "017" survive, and the rows
            // go in ascending order.
            dtaDCS.Rows.Add(new object[] { "017" });
            dtaDCS.Rows.Add(new object[] { "021" });
            dtaDCS.Rows.Add(new object[] { "023" });
            dtaDCS.Rows.Add(new object[] { "025" });
            dtaDCS.Rows.Add(new object[] { "026" });
            dtaDCS.Rows.Add(new object[] { "031" });
            dtaDCS.Rows.Add(new object[] { "032" });
            dtaDCS.Rows.Add(new object[] { "036" });
            dtaDCS.Rows.Add(new object[] { "043" });
            dtaDCS.Rows.Add(new object[] { "047" });
            dtaDCS.Rows.Add(new object[] { "050" });
            dtaDCS.Rows.Add(new object[] { "051" });
            dtaDCS.Rows.Add(new object[] { "053" });
            dtaDCS.Rows.Add(new object[] { "054" });
            dtaDCS.Rows.Add(new object[] { "065" });
            dtaDCS.Rows.Add(new object[] { "071" });
            dtaDCS.Rows.Add(new object[] { "072" });
            dtaDCS.Rows.Add(new object[] { "073" });
            dtaDCS.Rows.Add(new object[] { "074" });
            dtaDCS.Rows.Add(new object[] { "114" });
            dtaDCS.Rows.Add(new object[] { "115" });
            dtaDCS.Rows.Add(new object[] { "116" });
            dtaDCS.Rows.Add(new object[] { "122" });
            dtaDCS.Rows.Add(new object[] { "125" });
            dtaDCS.Rows.Add(new object[] { "131" });
            dtaDCS.Rows.Add(new object[] { "132" });
            dtaDCS.Rows.Add(new object[] { "134" });
            dtaDCS.Rows.Add(new object[] { "141" });
            dtaDCS.Rows.Add(new object[] { "143" });
            dtaDCS.Rows.Add(new object[] { "145" });
            dtaDCS.Rows.Add(new object[] { "152" });
            dtaDCS.Rows.Add(new object[] { "155" });
            dtaDCS.Rows.Add(new object[] { "156" });
            dtaDCS.Rows.Add(new object[] { "162" });
            dtaDCS.Rows.Add(new object[] { "165" });
            dtaDCS.Rows.Add(new object[] { "172" });
            dtaDCS.Rows.Add(new object[] { "174" });
            dtaDCS.Rows.Add(new object[] { "205" });
            dtaDCS.Rows.Add(new object[] { "212" });
            dtaDCS.Rows.Add(new object[] { "214" });
            dtaDCS.Rows.Add(new object[] { "223" });
            dtaDCS.Rows.Add(new object[] { "225" });
            dtaDCS.Rows.Add(new object[] { "226" });
            dtaDCS.Rows.Add(new object[] { "243" });
            dtaDCS.Rows.Add(new object[] { "244" });
            dtaDCS.Rows.Add(new object[] { "245" });
            dtaDCS.Rows.Add(new object[] { "246" });
            dtaDCS.Rows.Add(new object[] { "251" });
            dtaDCS.Rows.Add(new object[] { "252" });
            dtaDCS.Rows.Add(new object[] { "255" });
            dtaDCS.Rows.Add(new object[] { "261" });
            dtaDCS.Rows.Add(new object[] { "263" });
            dtaDCS.Rows.Add(new object[] { "265" });
            dtaDCS.Rows.Add(new object[] { "266" });
            dtaDCS.Rows.Add(new object[] { "271" });
            dtaDCS.Rows.Add(new object[] { "274" });
            dtaDCS.Rows.Add(new object[] { "306" });
            dtaDCS.Rows.Add(new object[] { "311" });
            dtaDCS.Rows.Add(new object[] { "315" });
            dtaDCS.Rows.Add(new object[] { "325" });
            dtaDCS.Rows.Add(new object[] { "331" });
            dtaDCS.Rows.Add(new object[] { "332" });
            dtaDCS.Rows.Add(new object[] { "343" });
            dtaDCS.Rows.Add(new object[] { "346" });
            dtaDCS.Rows.Add(new object[] { "351" });
            dtaDCS.Rows.Add(new object[] { "356" });
            dtaDCS.Rows.Add(new object[] { "364" });
            dtaDCS.Rows.Add(new object[] { "365" });
            dtaDCS.Rows.Add(new object[] { "371" });
            dtaDCS.Rows.Add(new object[] { "411" });
            dtaDCS.Rows.Add(new object[] { "412" });
            dtaDCS.Rows.Add(new object[] { "413" });
            dtaDCS.Rows.Add(new object[] { "423" });
            dtaDCS.Rows.Add(new object[] { "431" });
            dtaDCS.Rows.Add(new object[] { "432" });
            dtaDCS.Rows.Add(new object[] { "445" });
            dtaDCS.Rows.Add(new object[] { "446" });
            dtaDCS.Rows.Add(new object[] { "452" });
            dtaDCS.Rows.Add(new object[] { "454" });
            dtaDCS.Rows.Add(new object[] { "455" });
            dtaDCS.Rows.Add(new object[] { "462" });
            dtaDCS.Rows.Add(new object[] { "464" });
            dtaDCS.Rows.Add(new object[] { "465" });
            dtaDCS.Rows.Add(new object[] { "466" });
            dtaDCS.Rows.Add(new object[] { "503" });
            dtaDCS.Rows.Add(new object[] { "506" });
            dtaDCS.Rows.Add(new object[] { "516" });
            dtaDCS.Rows.Add(new object[] { "523" });
            dtaDCS.Rows.Add(new object[] { "526" });
            dtaDCS.Rows.Add(new object[] { "532" });
            dtaDCS.Rows.Add(new object[] { "546" });
            dtaDCS.Rows.Add(new object[] { "565" });
            dtaDCS.Rows.Add(new object[] { "606" });
            dtaDCS.Rows.Add(new object[] { "612" });
            dtaDCS.Rows.Add(new object[] { "624" });
            dtaDCS.Rows.Add(new object[] { "627" });
            dtaDCS.Rows.Add(new object[] { "631" });
            dtaDCS.Rows.Add(new object[] { "632" });
            dtaDCS.Rows.Add(new object[] { "654" });
            dtaDCS.Rows.Add(new object[] { "662" });
            dtaDCS.Rows.Add(new object[] { "664" });
            dtaDCS.Rows.Add(new object[] { "703" });
            dtaDCS.Rows.Add(new object[] { "712" });
            dtaDCS.Rows.Add(new object[] { "723" });
            dtaDCS.Rows.Add(new object[] { "731" });
            dtaDCS.Rows.Add(new object[] { "732" });
            dtaDCS.Rows.Add(new object[] { "734" });
            dtaDCS.Rows.Add(new object[] { "743" });
            dtaDCS.Rows.Add(new object[] { "754" });

            // Each row pairs a two-digit code string with a tone frequency in Hz, also as text,
            // written without a trailing ".0" (for example "67" and "100"). The codes skip 20 and
            // 50, which leaves 50 rows from 02 to 53.
            dtaCTCSS.Rows.Add(new object[] { "02", "67" });
            dtaCTCSS.Rows.Add(new object[] { "03", "69.3" });
            dtaCTCSS.Rows.Add(new object[] { "04", "71.9" });
            dtaCTCSS.Rows.Add(new object[] { "05", "74.4" });
            dtaCTCSS.Rows.Add(new object[] { "06", "77" });
            dtaCTCSS.Rows.Add(new object[] { "07", "79.7" });
            dtaCTCSS.Rows.Add(new object[] { "08", "82.5" });
            dtaCTCSS.Rows.Add(new object[] { "09", "85.4" });
            dtaCTCSS.Rows.Add(new object[] { "10", "88.5" });
            dtaCTCSS.Rows.Add(new object[] { "11", "91.5" });
            dtaCTCSS.Rows.Add(new object[] { "12", "94.8" });
            dtaCTCSS.Rows.Add(new object[] { "13", "97.4" });
            dtaCTCSS.Rows.Add(new object[] { "14", "100" });
            dtaCTCSS.Rows.Add(new object[] { "15", "103.5" });
            dtaCTCSS.Rows.Add(new object[] { "16", "107.2" });
            dtaCTCSS.Rows.Add(new object[] { "17", "110.9" });
            dtaCTCSS.Rows.Add(new object[] { "18", "114.8" });
            dtaCTCSS.Rows.Add(new object[] { "19", "118.8" });
            dtaCTCSS.Rows.Add(new object[] { "21", "123" });
            dtaCTCSS.Rows.Add(new object[] { "22", "127.3" });
            dtaCTCSS.Rows.Add(new object[] { "23", "131.8" });
            dtaCTCSS.Rows.Add(new object[] { "24", "136.5" });
            dtaCTCSS.Rows.Add(new object[] { "25", "141.3" });
            dtaCTCSS.Rows.Add(new object[] { "26", "146.2" });
            dtaCTCSS.Rows.Add(new object[] { "27", "151.4" });
            dtaCTCSS.Rows.Add(new object[] { "28", "156.7" });
            dtaCTCSS.Rows.Add(new object[] { "29", "159.8" });
            dtaCTCSS.Rows.Add(new object[] { "30", "162.2" });
            dtaCTCSS.Rows.Add(new object[] { "31", "165.5" });
            dtaCTCSS.Rows.Add(new object[] { "32", "167.9" });
            dtaCTCSS.Rows.Add(new object[] { "33", "171.3" });
            dtaCTCSS.Rows.Add(new object[] { "34", "173.8" });
            dtaCTCSS.Rows.Add(new object[] { "35", "177.3" });
            dtaCTCSS.Rows.Add(new object[] { "36", "179.9" });
            dtaCTCSS.Rows.Add(new object[] { "37", "183.5" });
            dtaCTCSS.Rows.Add(new object[] { "38", "186.2" });
            dtaCTCSS.Rows.Add(new object[] { "39", "189.9" });
            dtaCTCSS.Rows.Add(new object[] { "40", "192.8" });
            dtaCTCSS.Rows.Add(new object[] { "41", "196.6" });
            dtaCTCSS.Rows.Add(new object[] { "42", "199.5" });
            dtaCTCSS.Rows.Add(new object[] { "43", "203.5" });
            dtaCTCSS.Rows.Add(new object[] { "44", "206.5" });
            dtaCTCSS.Rows.Add(new object[] { "45", "210.7" });
            dtaCTCSS.Rows.Add(new object[] { "46", "218.1" });
            dtaCTCSS.Rows.Add(new object[] { "47", "225.7" });
            dtaCTCSS.Rows.Add(new object[] { "48", "229.1" });
            dtaCTCSS.Rows.Add(new object[] { "49", "233.6" });
            dtaCTCSS.Rows.Add(new object[] { "51", "241.8" });
            dtaCTCSS.Rows.Add(new object[] { "52", "250.3" });
            dtaCTCSS.Rows.Add(new object[] { "53", "254.1" });

   
            // The saved log position is applied only when LogTop has a value. Within that, a
            // stored 0 for either coordinate leaves that coordinate as the log form already has
            // it.
            if (SharedF.SharedFuncs.regRead("Windows","LogTop") != "")
            {
                if (Convert.ToInt32(SharedF.SharedFuncs.regRead("Windows","LogTop")) != 0) { frmActiveLog.Top = Convert.ToInt32(SharedF.SharedFuncs.regRead("Windows", "LogTop")); }
                if (Convert.ToInt32(SharedF.SharedFuncs.regRead("Windows", "LogLeft")) != 0) { frmActiveLog.Left = Convert.ToInt32(SharedF.SharedFuncs.regRead("Windows", "LogLeft")); }
            }

            // With KeyPreview set, the form receives key events before the focused control does,
            // so form-level key handling sees keys typed into any child control.
            this.KeyPreview = true;
            this.InitializeComponent();

            ToolTip toolTip3 = new ToolTip();
            toolTip3.SetToolTip(this.MouseImage, "Use LEFT button to tune down and RIGHT to tune up.");

            ToolTip toolTip4 = new ToolTip();
            toolTip4.SetToolTip(this.trackMouseSpeed, "Select mouse button tune speed");

            // The wheel handler is attached to the form itself, not to a single control.
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.Form_MouseWheel);
            // Mono raises no MouseClick on a drop-down list, so a step picked in comboStep itself
            // goes through cmbNewStep, which sends it.
            if (booMono) comboStep.SelectionChangeCommitted += (s, e) => cmbNewStep.SelectedIndex = comboStep.SelectedIndex;
            // Mono's system renderer, which the status strip's menus take on, draws no check marks.
            if (booMono) toolCTCSSMenu.DropDown.RenderMode = toolDCSMenu.DropDown.RenderMode = ToolStripRenderMode.ManagerRenderMode;

            // Each helper window gets a reference back to this form. FreqScope, the log and the
            // recording window all get the same frmFreqInfo1 instance, so they share one info
            // window, and FreqScope also gets the debug window. These links have to be set before
            // those windows run code that uses them.
            frmDebugWindow1.frm1Handle = this;
            frmActiveLog.frm1Handle = this;
            frmClientServer.frm1Handle = this;
            frmFreqInfo1.frm1Handle = this;
            frmFreqScope.frm1Handle = this;
            frmFreqScope.frmFreqInfoHandle = frmFreqInfo1;
            frmActiveLog.frmFreqInfoHandle = frmFreqInfo1;
            frmRecording.frm1Handle = this;
            frmFreqScope.frmDebugHandle = frmDebugWindow1;
            frmMemMan.frm1Handle = this;
            frmRecording.frmFreqInfo1 = frmFreqInfo1;

            this.Width = 430; 
            labCursortuning.Visible = true;
            dummyCombo.Focus();


            // The 40 rows match the 40 banks built into the channel table above.
            gridSeachbank.RowCount = 40;

            //******************
            //Open serial port
            //******************

            SelectedComPort = SharedF.SharedFuncs.regRead("Settings", "COMPort");
            // With no COM port saved, or only whitespace, the constructor skips the port entirely
            // and neither creates nor opens it.
            if (SelectedComPort != null && SelectedComPort.Trim().Length > 0)
            {
                // Only the port name and 115200 baud are given, so the other line settings are the
                // SerialPort defaults: 8 data bits, no parity and one stop bit.
                COMport = new System.IO.Ports.SerialPort(SelectedComPort, 115200);
                // The handler is attached before Open so no incoming data is missed. SerialPort
                // raises DataReceived on a worker thread, not on the UI thread.
                COMport.DataReceived += new SerialDataReceivedEventHandler(com_DataReceived);

                // Each failure is logged and the port closed, so the constructor does not throw
                // and the form still loads without a connection.
                try
                {
                    COMport.Open();
                }
                catch (UnauthorizedAccessException ex)
                {
                    // UnauthorizedAccessException from Open typically means another process
                    // already holds the port.
                    SharedF.SharedFuncs.AddToLog("Serial Exception 0x5627");
                    frmDebugWindow1.funcErrorLog(Environment.NewLine + ex.ToString());
                    COMport.Close();
                }
                catch (System.IO.IOException ex)
                {
                    // IOException from Open covers a port that does not exist or whose parameters
                    // the driver rejects.
                    SharedF.SharedFuncs.AddToLog("Serial Exception 0x5628");
                    frmDebugWindow1.funcErrorLog(Environment.NewLine + ex.ToString());
                    COMport.Close();
                }
                catch (InvalidOperationException ex)
                {
                    SharedF.SharedFuncs.AddToLog("Serial Exception 0x5629");
                    frmDebugWindow1.funcErrorLog(Environment.NewLine + ex.ToString());
                    COMport.Close();
                }
                catch
                {
                    // This catch-all logs only the short code, without the exception detail the
                    // typed catches send to the debug window.
                    SharedF.SharedFuncs.AddToLog(" - 0x1567123 SERIAL");
                    COMport.Close();
                }
            }
        }

        /// <summary>
        /// Closes COMport and resets the USB device found behind the selected COM port. Then it
        /// closes and reopens COMport.
        /// </summary>
        public void funcResetComm()
        {
            // The port number is the number in SelectedComPort, so "COM7" gives 7. A port name
            // that is not COMn gives 0, which no device matches.
            int.TryParse(SelectedComPort.Replace("COM", ""), out int portNumber);

            // A null result is taken to mean no USB device matches the port number. In that case
            // the port is not closed or reset here, and the Close further down is what closes it.
            string usbport = FindUSBPortForSerialPort(portNumber);
            if (usbport != null)
            {
                // Close the original serial port
                if (COMport.IsOpen)
                {
                    // The port is closed before the reset so this process is not holding it while
                    // the device goes away.
                    COMport.Close();
                }

                // Reset the USB port
                if (ResetUSBPort(usbport))
                {
                    Console.WriteLine("USB port reset successfully.");
                }
                else
                {
                    Console.WriteLine("Failed to reset USB port.");
                }
            }
            else
            {
                Console.WriteLine($"No USB port found for serial port number {portNumber}.");
            }

            Console.ReadLine();

            // Reopen the serial port. A port that is not there (still coming back after the
            // reset, or none chosen) is logged, and the radio stays unconnected.
            try
            {
                // Close comes first so that Open is not called on a port that is still open, which
                // SerialPort rejects with InvalidOperationException. This reopen runs whether or
                // not a USB device was found or the reset succeeded.
                COMport.Close();
                COMport.Open();
            }
            catch (Exception ex)
            {
                SharedF.SharedFuncs.AddToLog(ex.Message + " - funcResetComm");
            }
        }
    }
    }
