/*
 * Checks that the Settings window saves its values, shows them again on the next open, and that
 * the main window and AIRValues read the saved start mode and location. Every test runs inside
 * Kept, which holds each of the ten names the window writes and disposes them afterwards, so saved
 * values stay inside the test. Opened builds the window and runs its Load handler, which is where
 * stored values fill the controls. The last two tests cover what Load shows for empty or unknown
 * stored values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DV1_Control;
using Xunit;

namespace DV1Control.Tests
{
    public class SettingsTests
    {
        static readonly string[] Names = { "AutoStart", "DataFilePath", "MapZoom", "MouseSpeed", "Lat", "Long", "NGR", "NGRRestrict", "RecordWaveIn", "RecordWaveOut" };

        /// <summary>Keeps every value the Settings window writes, and puts them back afterwards.</summary>
        static IDisposable Kept(params (string name, string value)[] start)
        {
            // Each name starts at its value from start, else empty. FirstOrDefault on a tuple
            // array gives a default tuple whose value is null, which ?? turns into an empty
            // string.
            var kept = Names.Select(name => new Setting("Settings", name, start.FirstOrDefault(setting => setting.name == name).value ?? "")).ToList();
            return new Undo(kept);
        }

        /// <summary>
        /// Disposes every Setting from Kept in list order.
        /// </summary>
        sealed class Undo : IDisposable
        {
            readonly List<Setting> kept;
            public Undo(List<Setting> kept) { this.kept = kept; }
            public void Dispose() => kept.ForEach(setting => setting.Dispose());
        }

        /// <summary>The Settings window as Options > Settings opens it, its Load run.</summary>
        static Settings Opened()
        {
            var set = new Settings();
            Radio.Call(set, "Settings_Load", set, EventArgs.Empty);
            return set;
        }

        [Fact]
        public void SavedSettingsComeBackInTheWindowAndToTheirReaders()
        {
            using (Kept())
            {
                var set = Opened();
                // Chosen by item text, so the test does not depend on the order of the combo's
                // items.
                Radio.Get<ComboBox>(set, "cmbAutoStart").SelectedIndex = Radio.Get<ComboBox>(set, "cmbAutoStart").Items.IndexOf("Client");
                Radio.Get<TextBox>(set, "txtDataFilePath").Text = "/tmp/dv1data";
                Radio.Get<NumericUpDown>(set, "numMapZoom").Value = 12;
                Radio.Get<NumericUpDown>(set, "numMouseSpeed").Value = 8;
                Radio.Get<TextBox>(set, "txtLat").Text = "51.5";
                Radio.Get<TextBox>(set, "txtLong").Text = "-0.1";
                Radio.Get<TextBox>(set, "txtNGR").Text = "TQ 33735 78840";
                Radio.Get<CheckBox>(set, "chkNGRRestrict").Checked = true;
                Radio.Get<ComboBox>(set, "cmbWaveIn").Text = "Line In (Stand-in Sound Card)";
                Radio.Get<ComboBox>(set, "cmbWaveOut").Text = "Speakers (Stand-in Sound Card)";
                // The window opened next must show everything saved here.
                Radio.Call(set, "butSave_Click", set, EventArgs.Empty);

                var again = Opened();
                Assert.Equal("Client", Radio.Get<ComboBox>(again, "cmbAutoStart").Text);
                Assert.Equal("/tmp/dv1data", Radio.Get<TextBox>(again, "txtDataFilePath").Text);
                Assert.Equal(12, Radio.Get<NumericUpDown>(again, "numMapZoom").Value);
                Assert.Equal(8, Radio.Get<NumericUpDown>(again, "numMouseSpeed").Value);
                Assert.Equal(new[] { "51.5", "-0.1", "TQ 33735 78840" }, new[] { "txtLat", "txtLong", "txtNGR" }.Select(name => Radio.Get<TextBox>(again, name).Text));
                Assert.True(Radio.Get<CheckBox>(again, "chkNGRRestrict").Checked);
                Assert.Equal("Speakers (Stand-in Sound Card)", Radio.Get<ComboBox>(again, "cmbWaveOut").Text);

                // The main window reads AutoStart; a station at the saved location is 0 miles away.
                Assert.Equal("Client", Radio.NewForm().strAutoStart);
                Assert.Equal(0, AIRValues.FromCsv("Tower,118.100,51.5,-0.1").Distance, 6);
            }
        }

        [Theory]
        [InlineData("Server", "Server")]
        [InlineData("", "None")]
        [InlineData("Bogus", "None")]
        public void AutoStartShowsTheSavedChoiceElseNone(string saved, string shown)
        {
            using (Kept(("AutoStart", saved)))
            {
                Assert.Equal(shown, Radio.Get<ComboBox>(Opened(), "cmbAutoStart").Text);
            }
        }

        [Fact]
        public void EmptyZoomAndSpeedKeepTheDefaults()
        {
            using (Kept())
            {
                var set = Opened();
                Assert.Equal(9, Radio.Get<NumericUpDown>(set, "numMapZoom").Value);
                Assert.Equal(5, Radio.Get<NumericUpDown>(set, "numMouseSpeed").Value);
            }
        }
    }
}
