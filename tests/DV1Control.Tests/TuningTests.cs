/*
 * Checks how the main window turns keys, mouse wheel, held mouse buttons, the typed frequency, the
 * step box, VFO, IF width, tone menus and power off into queued commands. It also checks how the
 * following replies light buttons and set labels. Tests whose handlers read controls' Visible
 * flags use ShownForm, which shows the form without its Load handler, feeds a VFA status and
 * empties the queue. The other tests use a plain form. Tuning actions queue their command followed
 * by an RX status query.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DV1_Control;
using Xunit;

namespace DV1Control.Tests
{
    public class TuningTests
    {
        /// <summary>
        /// A VFA status at 145.5 with a 12.5 step in mode MD0F0. Tests edit copies of it with
        /// Replace.
        /// </summary>
        const string Status = "20RX VFA RF0145.50000 ST012.50 MD0F0 LM1200";

        /// <summary>
        /// The main window shown, so the controls' Visible flags that tuning checks read true. Its
        /// Load handler (splash, port dialog, sender thread) is taken off first.
        /// </summary>
        static Form1 ShownForm()
        {
            var form = Radio.NewForm();
            // Removal needs a delegate equal to the attached one: the same type, target form and
            // method name.
            typeof(Form).GetEvent("Load").RemoveEventHandler(form, Delegate.CreateDelegate(typeof(EventHandler), form, "Form1_Load"));
            form.Show();
            form.ActiveControl = Radio.Get<ComboBox>(form, "dummyCombo");
            Radio.Feed(form, Status);
            Radio.ClearQueue(form);
            return form;
        }

        [Theory]
        [InlineData(Keys.Right, 0, "ZK\r")]
        [InlineData(Keys.Left, 0, "ZJ\r")]
        [InlineData(Keys.Up, 0, "RF146.50000\r")]
        [InlineData(Keys.Down, 0, "RF144.50000\r")]
        [InlineData(Keys.None, 120, "ZK\r")]
        [InlineData(Keys.None, -120, "ZJ\r")]
        public void KeysAndWheelTuneThenAskForStatus(Keys key, int wheel, string step)
        {
            var form = ShownForm();
            form.doubleLastKeyTimemSecs = 0;
            if (key != Keys.None) Radio.Call(form, "Form1_KeyDown", form, new KeyEventArgs(key));
            else Radio.Call(form, "Form_MouseWheel", form, new MouseEventArgs(MouseButtons.None, 0, 0, 0, wheel));
            Assert.Equal(new[] { step, "RX\r" }, Radio.Queued(form));
            // Hidden again because ShownForm showed it.
            form.Hide();
        }

        [Theory]
        [InlineData(MouseButtons.Left, 10, "ZJ\r", 3, 7)]
        [InlineData(MouseButtons.Right, 1, "ZK\r", 1, 1)]
        public void MouseButtonsRepeatAtTheChosenSpeed(MouseButtons button, int speed, string step, int least, int most)
        {
            var form = Radio.NewForm();
            Radio.Get<TrackBar>(form, "trackMouseSpeed").Value = speed;
            Radio.Call(form, "MouseImage_MouseDown", form, new MouseEventArgs(button, 1, 0, 0, 0));
            Thread.Sleep(500);
            Radio.Call(form, "MouseImage_MouseUp", form, new MouseEventArgs(button, 1, 0, 0, 0));
            // The wait after release lets any pending repeat land before counting.
            Thread.Sleep(1100);
            var sent = Radio.Queued(form);
            Assert.InRange(sent.Count(command => command == step), least, most);
            // Each step is paired with one RX, so RX makes up half of everything queued.
            Assert.Equal(sent.Count / 2, sent.Count(command => command == "RX\r"));
        }

        [Fact]
        public void EscapeInTheTypedFrequencySendsNothing()
        {
            var form = ShownForm();
            var txt = Radio.Get<TextBox>(form, "txtNewfreq");
            // Clicking the display opens txtNewfreq. Escape must then hide and empty it without
            // tuning to the partial 12.
            Radio.Call(form, "freqDisplay_Click", form, EventArgs.Empty);
            Assert.True(txt.Visible);
            txt.Text = "12";
            Radio.Call(form, "txtNewfreq_KeyDown", txt, new KeyEventArgs(Keys.Escape));
            Assert.False(txt.Visible);
            Assert.Equal("", txt.Text);
            Assert.Empty(Radio.Queued(form));
            form.Hide();
        }

        [Fact]
        public void StepPickedInTheStepBoxIsSent()
        {
            var form = Radio.NewForm();
            var combo = Radio.Get<ComboBox>(form, "comboStep");
            combo.SelectedIndex = combo.FindStringExact("025.00");
            // A pick in the list commits the selection; Mono raises no MouseClick on the box.
            Radio.Call(combo, "OnSelectionChangeCommitted", EventArgs.Empty);
            Assert.Equal(new[] { "ST025.00\r" }, Radio.Queued(form));
        }

        [Fact]
        public void VfoButtonSelectsThenTheStatusNamesIt()
        {
            var form = Radio.NewForm();
            // VFB is sent at once, but the label names B only after a VFB status arrives.
            Radio.Call(form, "selectvfob_Click", form, EventArgs.Empty);
            Assert.Equal(new[] { "VFB\r", "RX\r" }, Radio.Queued(form));
            Radio.Feed(form, Status.Replace("VFA", "VFB"));
            Assert.Equal("VFO: B", Radio.Get<Label>(form, "labCurmode").Text);
        }

        /// <summary>An IF code means a different width in each mode; the reply is read against the lit mode.</summary>
        [Theory]
        [InlineData("MD0F0", "but30k", "IF2")]
        [InlineData("MD0F0", "but200k", "IF0")]
        [InlineData("MD0F1", "but8k", "IF1")]
        [InlineData("MD0F2", "butIF3k8SAM", "IF1")]
        [InlineData("MD0F5", "butIF1k8SSB", "IF1")]
        [InlineData("MD0F6", "butIF200Hz", "IF1")]
        public void IfWidthButtonSendsItsCodeAndTheReplyLightsIt(string mode, string button, string code)
        {
            var form = Radio.NewForm();
            Radio.Call(form, button + "_Click", form, EventArgs.Empty);
            Assert.Equal(new[] { code + "\r" }, Radio.Queued(form));
            // The status sets the mode first, so the IF reply is read against that mode.
            Radio.Feed(form, Status.Replace("MD0F0", mode), "20" + code);
            Assert.Equal(Color.Yellow, Radio.Get<Button>(form, button).BackColor);
        }

        [Fact]
        public void ToneSelectSendsItsCodeAndTheRepliesCheckSelect()
        {
            var form = Radio.NewForm();
            // The lists are bound as Form1_Load binds them.
            foreach (var (name, table, value) in new[] { ("toolCTCSSLIST", form.dtaCTCSS, "ctcsscode"), ("toolDCSList", form.dtaDCS, "dcscode") })
            {
                var list = Radio.Get<ToolStripComboBox>(form, name).ComboBox;
                list.BindingContext = form.BindingContext;
                list.ValueMember = value;
                list.DataSource = table;
                // Index 4 of the CTCSS table and index 2 of the DCS table give codes 06 and 023 in
                // the commands and label below.
                list.SelectedIndex = table == form.dtaCTCSS ? 4 : 2;
            }
            Radio.Call(form, "toolCTCSSLIST_SelectedIndexChanged", form, EventArgs.Empty);
            Radio.Call(form, "ToolDCSList_SelectedIndexChanged", form, EventArgs.Empty);
            // Each select turns its tone on, sets the code, and then queries both.
            Assert.Equal(new[] { "CI1\r", "CN06\r", "CI\r", "CN\r", "DI1\r", "DS023\r", "DI\r", "DS\r" }, Radio.Queued(form));
            // The replies carry digits after the code; CN0600 and DS023000 must still show as 77Hz
            // and 023.
            Radio.Feed(form, "20CI1", "20CN0600", "20DI1", "20DS023000");
            Assert.True(Radio.Get<ToolStripMenuItem>(form, "toolCTCSSSELECT").Checked);
            Assert.True(Radio.Get<ToolStripMenuItem>(form, "toolDCSSELECT").Checked);
            Assert.Equal("CTCSS: 77Hz  DCS: 023", Radio.Get<ToolStripDropDownButton>(form, "butTSCTCSS").Text);
        }

        [Theory]
        [InlineData("toolCTCSSSEARCH_Click", "CI1 CN99 CI CN", "20CI1 20CN9900 20DI0 20DS000000", "CTCSS: Search  DCS: Off")]
        [InlineData("toolCTCSSOFF_Click", "CI0 CI CN", "20CI0 20CN1400 20DI0 20DS000000", "CTCSS: Off  DCS: Off")]
        [InlineData("toolDCSSEARCH_Click", "DI1 DS999 DI DS", "20CI0 20CN0000 20DI1 20DS999023", "CTCSS: Off  DCS: Search")]
        [InlineData("toolDCSOFF_Click", "DI0 DI DS", "20CI0 20CN0000 20DI0 20DS023000", "CTCSS: Off  DCS: Off")]
        public void ToneMenuSendsTheSetThenQueriesAndTheRepliesNameTheState(string handler, string commands, string replies, string shown)
        {
            var form = Radio.NewForm();
            Radio.Call(form, handler, form, EventArgs.Empty);
            Assert.Equal(commands.Split(' ').Select(command => command + "\r"), Radio.Queued(form));
            Radio.Feed(form, replies.Split(' '));
            Assert.Equal(shown, Radio.Get<ToolStripDropDownButton>(form, "butTSCTCSS").Text);
        }

        [Fact]
        public void PowerOffLightsOffAndTheHaltClearsTheDisplay()
        {
            var form = Radio.NewForm();
            Radio.Feed(form, Status);
            Radio.Call(form, "turnoff_Click", form, EventArgs.Empty);
            Assert.Equal(new[] { "QP\r" }, Radio.Queued(form));
            // The power button lights yellow as soon as QP is queued, before any reply.
            Assert.Equal(Color.Yellow, Radio.Get<Button>(form, "turnoff").BackColor);
            // A bare 20 and then 10HALT blank the frequency display that the status had filled.
            Radio.Feed(form, "20", "10HALT");
            Assert.Equal("", Radio.Get<Label>(form, "freqDisplay").Text);
        }
    }
}
