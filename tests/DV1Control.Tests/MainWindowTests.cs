/*
 * Drives the main window and its helper dialogs through their private handlers, as user actions
 * and radio replies would, and checks what each one leaves behind. Each test starts from a new
 * form made by Radio.NewForm. It then either calls handlers by name with Radio.Call and reads the
 * form's queued commands with Radio.Queued, or passes reply lines through Radio.Feed and reads
 * controls and private flags with Radio.Get. Queued commands end in a carriage return, so expected
 * lists carry "\r". Setting and Dialogs scopes wrap the steps that read a stored setting or raise
 * a message box.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DV1_Control;
using Xunit;

namespace DV1Control.Tests
{
    public class MainWindowTests
    {
        /// <summary>The splash as Form1_Load shows it, agreed to; Form1_Load ends the process when it has asked for the exit.</summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SplashAsksForTheExitOnlyPastTheKillDate(bool expired)
        {
            var form = Radio.NewForm();
            // The two cases differ only in the kill date: yesterday when expired, otherwise the
            // form's own date.
            var splash = new SplashScreen { frm1Handle = form, dtKillDate = expired ? DateTime.Today.AddDays(-1) : form.dtKillDate };
            // NoSplash is held empty for the scope, so the outcome does not depend on what this
            // machine has stored.
            using (new Setting("Settings", "NoSplash", ""))
            {
                Radio.Call(splash, "SplashScreen_Load", splash, EventArgs.Empty);
                // button1_Click stands for the user agreeing to the splash, the step the summary
                // describes.
                Radio.Call(splash, "button1_Click", splash, EventArgs.Empty);
            }
            // Only the flag is read. Form1_Load is never run, so asking for the exit ends nothing
            // here.
            Assert.Equal(expired, Radio.Get<bool>(form, "booNeedExit"));
        }

        [Fact]
        public void StartUpDialogPowersOnTheRadioOnThePortChosen()
        {
            const string port = "/dev/ttyUSB-dv1-test";
            var form = Radio.NewForm();
            // COMPort is held empty, so the load starts with no stored port.
            using (new Setting("Settings", "COMPort", ""))
            using (var start = new StartUp { frm1Handle = form })
            using (new Dialogs())
            {
                Radio.Call(start, "StartUp_Load", start, EventArgs.Empty);
                // The list holds whatever serial devices this machine has; a made-up one is added
                // and picked. Opening it fails with an error box (answered); the port is kept all the same.
                var ports = Radio.Get<ComboBox>(start, "cmbPorts");
                ports.Items.Add(port);
                ports.SelectedItem = port;
                // Picking the item is enough to hand the port to the main form: funcGetComPort
                // reports it before any button is pressed.
                Assert.Equal(port, form.funcGetComPort());
                Assert.True(Radio.Get<Button>(start, "butPwrOn").Enabled);
                // The 200 ms poll would queue RE1 and RX from the click's DoEvents on a slow run.
                Radio.Get<Timer>(start, "timerCheckIfOn").Stop();
                // This drops whatever the load and the selection queued, so only the power-on
                // click's commands are left to compare.
                Radio.ClearQueue(form);
                Radio.Call(start, "butPwrOn_Click", start, EventArgs.Empty);
                // A list of exactly one item shows that the click queued ZP and nothing else.
                Assert.Equal(new[] { "ZP\r" }, Radio.Queued(form));
            }
        }

        [Theory]
        [InlineData("20SQ2", "AG12 LQ7")]
        [InlineData("20SQ1", "AG12 NQ7")]
        [InlineData("20SQ0", "AG12")]
        public void TrackBarsQueueTheVolumeAndTheSquelchLevelOfTheModeInForce(string mode, string commands)
        {
            var form = Radio.NewForm();
            // The SQ reply sets which squelch mode is in force. SQ2 makes the squelch bar send LQ,
            // SQ1 makes it send NQ, and SQ0 sends no squelch level at all. Volume gives AG12 in
            // every case.
            Radio.Feed(form, mode);
            Radio.Get<TrackBar>(form, "voltrack").Value = 12;
            Radio.Call(form, "voltrack_Scroll", form, EventArgs.Empty);
            Radio.Get<TrackBar>(form, "sqltrack").Value = 7;
            Radio.Call(form, "sqltrack_Scroll", form, EventArgs.Empty);
            // A carriage return is added to each expected token before comparing. Order counts:
            // the volume command comes before the squelch command.
            Assert.Equal(commands.Split(' ').Select(command => command + "\r"), Radio.Queued(form));
        }

        [Fact]
        public void ResetComPortWithThePortGoneLeavesTheProgramRunning()
        {
            var form = Radio.NewForm();
            // The port is still coming back after the reset, so its device is not there.
            Radio.Set(form, "COMport", new System.IO.Ports.SerialPort("/dev/ttyUSB-dv1-gone"));
            var debug = Radio.Get<frmDebugWindow>(form, "frmDebugWindow1");
            // A Windows program has no console input, so the reset's ReadLine returns at once.
            var input = Console.In;
            Console.SetIn(new System.IO.StringReader(""));
            try
            {
                Radio.Call(debug, "resetcomm_Click", debug, EventArgs.Empty);
            }
            finally
            {
                // Console input is restored even if the handler throws, so later tests read the
                // real stream.
                Console.SetIn(input);
            }
            // Reaching this line shows the handler returned without ending the program, and the
            // port stays closed.
            Assert.False(Radio.Get<System.IO.Ports.SerialPort>(form, "COMport").IsOpen);
        }

        [Fact]
        public void DebugWindowSendsTheTypedCommandOnEnter()
        {
            var form = Radio.NewForm();
            var menu = Radio.Get<ToolStripMenuItem>(form, "chkDebugOnMenu");
            // The menu is checked before its click handler runs, so the handler sees debugging on
            // and makes the debug window.
            menu.Checked = true;
            Radio.Call(form, "chkDebugOnMenu_Click", menu, EventArgs.Empty);
            var debug = Radio.Get<frmDebugWindow>(form, "frmDebugWindow1");
            // Hiding in finally keeps the window from outliving the test when the assertion fails.
            try
            {
                var typed = Radio.Get<TextBox>(debug, "TextBox_Data_Transmitted");
                typed.Text = "VR";
                // Return is the key that sends. The text goes out with only a carriage return
                // added.
                Radio.Call(debug, "TextBox_Data_Transmitted_KeyDown", typed, new KeyEventArgs(Keys.Return));
                Assert.Equal(new[] { "VR\r" }, Radio.Queued(form));
            }
            finally { debug.Hide(); }
        }

        [Fact]
        public void ModeButtonAndTypedFrequencyQueueTheirCommands()
        {
            var form = Radio.NewForm();
            Radio.Call(form, "butFM_Click", form, EventArgs.Empty);
            Radio.Call(form, "button3_Click", form, EventArgs.Empty);
            var txt = Radio.Get<TextBox>(form, "txtNewfreq");
            txt.Text = "145";
            Radio.Call(form, "txtNewfreq_KeyDown", txt, new KeyEventArgs(Keys.Return));
            // FM and button3 each queue a mode command and then an IF command. The typed 145 is
            // then sent as MD0F0, IF0 and a frequency padded to five decimals, RF145.00000.
            Assert.Equal(new[] { "MD0F0\r", "IF3\r", "MD0F0\r", "IF0\r", "RF145.00000\r" }, Radio.Queued(form));
        }

        [Fact]
        public void StatusLineReachesTheDisplay()
        {
            var form = Radio.NewForm();
            // Each RX field lands on its own control: RF on the frequency label, VFA on the mode
            // label, ST in the step box, LM on the signal label. The FM and 15k buttons are lit,
            // and the IF3 reply sets booScannerOn.
            Radio.Feed(form, "20RX VFA RF0145.50000 ST012.50 MD0F0 LM0731", "20IF3");
            Assert.Equal("0145.50000", Radio.Get<Label>(form, "freqDisplay").Text);
            Assert.Equal("VFO: A", Radio.Get<Label>(form, "labCurmode").Text);
            Assert.Equal("012.50", Radio.Get<ComboBox>(form, "comboStep").Text);
            Assert.Equal("S9 +10", Radio.Get<Label>(form, "labSig").Text);
            Assert.True(form.busyflag);
            Assert.Equal(Color.Yellow, Radio.Get<Button>(form, "butFM").BackColor);
            Assert.Equal(Color.Yellow, Radio.Get<Button>(form, "but15k").BackColor);
            Assert.True(Radio.Get<bool>(form, "booScannerOn"));
        }

        [Fact]
        public void StatusPollAsksForSquelchDigitalDataAndLinkedBanksWhenNeeded()
        {
            var form = Radio.NewForm();
            // With every one of these set, the poll adds each optional query after RX and IF.
            foreach (string flag in new[] { "booRxStable", "booProgSearchValid", "booNeedSQLUpd", "digitalflag", "booMemValid" })
                Radio.Set(form, flag, true);
            // The bank number and the Search label are the rest of the state the poll reads before
            // adding DK and BK at the end.
            Radio.Set(form, "intCurMemBank", 40);
            Radio.Get<Label>(form, "labCurmode").Text = "Search (03) AIR BAND";
            Radio.Call(form, "whilebusy_Tick", form, EventArgs.Empty);
            // The whole list is compared, so the nine commands must come in this order.
            Assert.Equal(new[] { "RX\r", "IF\r", "CI\r", "CN\r", "DI\r", "DS\r", "SQ\r", "DK\r", "BK\r" }, Radio.Queued(form));
            // The poll clears the squelch-update flag once SQ is queued, so the next tick does not
            // ask again.
            Assert.False(Radio.Get<bool>(form, "booNeedSQLUpd"));
        }

        [Fact]
        public void DigitalModeLightsTheDetectedSystem()
        {
            var form = Radio.NewForm();
            // MD110 selects a digital mode: the detected system's button turns red and digitalflag
            // is set.
            Radio.Feed(form, "20RX VFA RF0446.00625 ST006.25 MD110 LM0803");
            Assert.Equal(Color.Red, Radio.Get<Button>(form, "butDstar").ForeColor);
            Assert.True(Radio.Get<bool>(form, "digitalflag"));
        }

        [Fact]
        public void MalformedAndShortRepliesAreDroppedUnparsed()
        {
            var form = Radio.NewForm();
            Radio.Feed(form, "20RX VFA RF0145.50000 ST012.50 MD0F0 LM1200");
            // After a good line has set a known state, this line has letters in its frequency, and
            // the one-character and empty replies are too short to parse.
            Radio.Feed(form, "20RX VFA RFxx45.50000 ST012.50 MD0F1 LM1200", "2", "");
            // The display still holds the first line's values, so none of the bad lines reached
            // it.
            Assert.Equal("0145.50000", Radio.Get<Label>(form, "freqDisplay").Text);
            Assert.Equal(Color.Yellow, Radio.Get<Button>(form, "butFM").BackColor);
            // A bad level drops the rest of the line: the mode after it is not applied.
            Radio.Feed(form, "20RX VFA RF0145.60000 ST012.50 LMabc0 MD0F1");
            Assert.NotEqual(Color.Yellow, Radio.Get<Button>(form, "butAM").BackColor);
            // The bad input leaves nothing in retcommands.
            Assert.Empty(form.retcommands);
        }

        [Fact]
        public void RepliesWaitingForTwentyAreThrownAway()
        {
            var form = Radio.NewForm();
            // While a bare 20 is awaited, status replies are discarded.
            Radio.Set(form, "booWaiting20Ret", true);
            Radio.Feed(form, "20RX VFA RF0145.50000 ST012.50 MD0F0 LM1200");
            Assert.NotEqual("0145.50000", Radio.Get<Label>(form, "freqDisplay").Text);
            // A lone 20 ends the wait. Feeding the same status line again then updates the
            // display.
            Radio.Feed(form, "20");
            Assert.False(Radio.Get<bool>(form, "booWaiting20Ret"));
            Radio.Feed(form, "20RX VFA RF0145.50000 ST012.50 MD0F0 LM1200");
            Assert.Equal("0145.50000", Radio.Get<Label>(form, "freqDisplay").Text);
        }

        [Fact]
        public void ListingStartsAndEndsTheRegisterHold()
        {
            var form = Radio.NewForm();
            // A 21 reply starts a listing and sets booInReg. The closing 20PR clears it.
            Radio.Feed(form, "21PR0300 0145.50000");
            Assert.True(Radio.Get<bool>(form, "booInReg"));
            Radio.Feed(form, "20PR");
            Assert.False(Radio.Get<bool>(form, "booInReg"));
        }

        [Fact]
        public void SquelchVolumeToneAndClockRepliesSetTheirControls()
        {
            var form = Radio.NewForm();
            // The DT reply is built from the current time in yyMMddHHmm form, so it matches this
            // machine's clock, and the clock is then drawn black. SQ2 is fed before LQ10 so that
            // the L squelch mode takes the level.
            Radio.Feed(form, "20AG15", "20SQ2", "20LQ10", "20CI1", "20CN9914", "20DI0", "20DS000", "20DT" + DateTime.Now.ToString("yyMMddHHmm"));
            Assert.Equal(15, Radio.Get<TrackBar>(form, "voltrack").Value);
            Assert.Equal("L", Radio.Get<string>(form, "strSqlMode"));
            Assert.Equal(10, Radio.Get<TrackBar>(form, "sqltrack").Value);
            Assert.Equal("CTCSS: 100Hz", Radio.Get<Label>(form, "labCTCSS").Text);
            Assert.True(Radio.Get<ToolStripMenuItem>(form, "toolCTCSSSEARCH").Checked);
            Assert.True(Radio.Get<ToolStripMenuItem>(form, "toolDCSOFF").Checked);
            Assert.Equal(Color.Black, Radio.Get<ToolStripStatusLabel>(form, "tsClock").ForeColor);
        }

        [Fact]
        public void TetraNetworkLineShowsItsDecodedFields()
        {
            var form = Radio.NewForm();
            Radio.Feed(form, "`TRN 0078563412F0000F0001");
            // The decoded fields appear in the label one per line, joined by CRLF.
            Assert.Equal("MCC: 240\r\nMNC: 15\r\nColour: 1\r\nMC: 305419896", Radio.Get<Label>(form, "labRxdata").Text);
        }
    }
}
