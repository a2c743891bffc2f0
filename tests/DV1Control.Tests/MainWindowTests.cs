using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DV1Control.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void ModeButtonAndTypedFrequencyQueueTheirCommands()
        {
            var form = Radio.NewForm();
            Radio.Call(form, "butFM_Click", form, EventArgs.Empty);
            Radio.Call(form, "button3_Click", form, EventArgs.Empty);
            var txt = Radio.Get<TextBox>(form, "txtNewfreq");
            txt.Text = "145";
            Radio.Call(form, "txtNewfreq_KeyDown", txt, new KeyEventArgs(Keys.Return));
            Assert.Equal(new[] { "MD0F0\r", "IF3\r", "MD0F0\r", "IF0\r", "RF145.00000\r" }, Radio.Queued(form));
        }

        [Fact]
        public void StatusLineReachesTheDisplay()
        {
            var form = Radio.NewForm();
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
        public void DigitalModeLightsTheDetectedSystem()
        {
            var form = Radio.NewForm();
            Radio.Feed(form, "20RX VFA RF0446.00625 ST006.25 MD110 LM0803");
            Assert.Equal(Color.Red, Radio.Get<Button>(form, "butDstar").ForeColor);
            Assert.True(Radio.Get<bool>(form, "digitalflag"));
        }

        [Fact]
        public void MalformedAndShortRepliesAreDroppedUnparsed()
        {
            var form = Radio.NewForm();
            Radio.Feed(form, "20RX VFA RF0145.50000 ST012.50 MD0F0 LM1200");
            Radio.Feed(form, "20RX VFA RFxx45.50000 ST012.50 MD0F1 LM1200", "2", "");
            Assert.Equal("0145.50000", Radio.Get<Label>(form, "freqDisplay").Text);
            Assert.Equal(Color.Yellow, Radio.Get<Button>(form, "butFM").BackColor);
            // A bad level drops the rest of the line: the mode after it is not applied.
            Radio.Feed(form, "20RX VFA RF0145.60000 ST012.50 LMabc0 MD0F1");
            Assert.NotEqual(Color.Yellow, Radio.Get<Button>(form, "butAM").BackColor);
            Assert.Empty(form.retcommands);
        }

        [Fact]
        public void RepliesWaitingForTwentyAreThrownAway()
        {
            var form = Radio.NewForm();
            Radio.Set(form, "booWaiting20Ret", true);
            Radio.Feed(form, "20RX VFA RF0145.50000 ST012.50 MD0F0 LM1200");
            Assert.NotEqual("0145.50000", Radio.Get<Label>(form, "freqDisplay").Text);
            Radio.Feed(form, "20");
            Assert.False(Radio.Get<bool>(form, "booWaiting20Ret"));
            Radio.Feed(form, "20RX VFA RF0145.50000 ST012.50 MD0F0 LM1200");
            Assert.Equal("0145.50000", Radio.Get<Label>(form, "freqDisplay").Text);
        }

        [Fact]
        public void ListingStartsAndEndsTheRegisterHold()
        {
            var form = Radio.NewForm();
            Radio.Feed(form, "21PR0300 0145.50000");
            Assert.True(Radio.Get<bool>(form, "booInReg"));
            Radio.Feed(form, "20PR");
            Assert.False(Radio.Get<bool>(form, "booInReg"));
        }

        [Fact]
        public void SquelchVolumeToneAndClockRepliesSetTheirControls()
        {
            var form = Radio.NewForm();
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
            Assert.Equal("MCC: 240\r\nMNC: 15\r\nColour: 1\r\nMC: 305419896", Radio.Get<Label>(form, "labRxdata").Text);
        }
    }
}
