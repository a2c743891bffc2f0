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
            var kept = Names.Select(n => new Setting("Settings", n, start.FirstOrDefault(s => s.name == n).value ?? "")).ToList();
            return new Undo(kept);
        }

        sealed class Undo : IDisposable
        {
            readonly List<Setting> kept;
            public Undo(List<Setting> kept) { this.kept = kept; }
            public void Dispose() => kept.ForEach(k => k.Dispose());
        }

        /// <summary>The Settings window as Options > Settings opens it, its Load run.</summary>
        static Settings Opened()
        {
            var set = new Settings();
            Radio.Call(set, "Settings_Load", set, EventArgs.Empty);
            return set;
        }

        static T C<T>(Settings set, string name) => Radio.Get<T>(set, name);

        [Fact]
        public void SavedSettingsComeBackInTheWindowAndToTheirReaders()
        {
            using (Kept())
            {
                var set = Opened();
                C<ComboBox>(set, "cmbAutoStart").SelectedIndex = C<ComboBox>(set, "cmbAutoStart").Items.IndexOf("Client");
                C<TextBox>(set, "txtDataFilePath").Text = "/tmp/dv1data";
                C<NumericUpDown>(set, "numMapZoom").Value = 12;
                C<NumericUpDown>(set, "numMouseSpeed").Value = 8;
                C<TextBox>(set, "txtLat").Text = "51.5";
                C<TextBox>(set, "txtLong").Text = "-0.1";
                C<TextBox>(set, "txtNGR").Text = "TQ 33735 78840";
                C<CheckBox>(set, "chkNGRRestrict").Checked = true;
                C<ComboBox>(set, "cmbWaveIn").Text = "Line In (Stand-in Sound Card)";
                C<ComboBox>(set, "cmbWaveOut").Text = "Speakers (Stand-in Sound Card)";
                Radio.Call(set, "butSave_Click", set, EventArgs.Empty);

                var again = Opened();
                Assert.Equal("Client", C<ComboBox>(again, "cmbAutoStart").Text);
                Assert.Equal("/tmp/dv1data", C<TextBox>(again, "txtDataFilePath").Text);
                Assert.Equal(12, C<NumericUpDown>(again, "numMapZoom").Value);
                Assert.Equal(8, C<NumericUpDown>(again, "numMouseSpeed").Value);
                Assert.Equal(new[] { "51.5", "-0.1", "TQ 33735 78840" }, new[] { "txtLat", "txtLong", "txtNGR" }.Select(n => C<TextBox>(again, n).Text));
                Assert.True(C<CheckBox>(again, "chkNGRRestrict").Checked);
                Assert.Equal("Speakers (Stand-in Sound Card)", C<ComboBox>(again, "cmbWaveOut").Text);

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
                Assert.Equal(shown, C<ComboBox>(Opened(), "cmbAutoStart").Text);
            }
        }

        [Fact]
        public void EmptyZoomAndSpeedKeepTheDefaults()
        {
            using (Kept())
            {
                var set = Opened();
                Assert.Equal(9, C<NumericUpDown>(set, "numMapZoom").Value);
                Assert.Equal(5, C<NumericUpDown>(set, "numMouseSpeed").Value);
            }
        }
    }
}
