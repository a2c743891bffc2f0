/*
 * Drives the frequency info window, its live map, the activity log and the CSV row parsers for
 * licences, amateur and airband stations against one fixed home at 51.5, -0.12. Tests that call
 * Home change the shared settings (position, grid reference restriction and data folder) and undo
 * them in a finally block through Restore. The window reads its files off the test's direct path,
 * so tests wait on a private loaded flag or on the grid's data source before they assert. The
 * assertions check match lists, map markers, log rows, commands queued on the main form and
 * tooltips.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DV1_Control;
using Xunit;

namespace DV1Control.Tests
{
    /// <summary>
    /// All tests share one settings store, so any test that calls Home must call Restore in its
    /// finally block. Without that, later tests would see its home square, its restriction or a
    /// temporary data folder.
    /// </summary>
    public class FreqInfoTests
    {
        /// <summary>Home as the shipped data files were made around, and those files as the data folder.</summary>
        static IDisposable[] Home(string restrict = "0", string ngr = "", string data = null) => new IDisposable[]
        {
            new Setting("Settings", "Lat", "51.5"), new Setting("Settings", "Long", "-0.12"),
            new Setting("Settings", "NGRRestrict", restrict), new Setting("Settings", "NGR", ngr),
            new Setting("Settings", "DataFilePath", data ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DATA")),
        };

        /// <summary>
        /// The settings are disposed in the reverse of the order they were created, so they are
        /// undone last-in first-out.
        /// </summary>
        static void Restore(IDisposable[] settings) { foreach (var setting in Enumerable.Reverse(settings)) setting.Dispose(); }

        /// <summary>The frequency info window shown as the Freq Info button shows it, once its files are read.</summary>
        static frmFreqInfo LoadedInfo()
        {
            // The window gets its main form through frm1Handle before Show. Tests later feed
            // status lines and read queued commands through that same handle.
            var info = new frmFreqInfo { frm1Handle = Radio.NewForm() };
            info.Show();
            // This is the only wait whose result is asserted. The test fails if the private
            // booDataLoaded flag is not true within 10000 ms, so later steps can assume the files
            // are read.
            Assert.True(Radio.PumpUntil(() => Radio.Get<bool>(info, "booDataLoaded"), 10000));
            return info;
        }

        static DataGridView Grid(frmFreqInfo info) => Radio.Get<DataGridView>(info, "gridMatches");

        /// <summary>A licence row in the wtr.csv layout: 36 fields, licensee at 34.</summary>
        static string Wtr(string ngr = "TQ 33735 78840", string freq = "156800000", string licensee = "Thames Example Marina")
        {
            // The row starts from 36 empty fields so that indexes 34 and 35 exist. The 13
            // comma-split leading fields then overwrite positions 0 to 12: the latitude is at 2 to
            // 5, the longitude at 6 to 9, ngr at 10 and freq at 11.
            var fields = Enumerable.Repeat("", 36).ToArray();
            ("0100001/1,2016-05-12,N,51,29,31.2,W,0,4,12.0," + ngr + "," + freq + ",T").Split(',').CopyTo(fields, 0);
            // The licensee goes at 34 and "Live" fills 35, the last field. A licensee that
            // contains a comma must be passed already quoted, because the row is joined with plain
            // commas.
            fields[34] = licensee; fields[35] = "Live";
            return string.Join(",", fields);
        }

        /// <summary>
        /// The display argument is padded as on the radio's status line, and the window title shows
        /// it trimmed: "0446.00625" stays whole, while "0145.60000" becomes "145.6".
        /// </summary>
        [Theory]
        [InlineData("0145.60000", "145.6", "Amateur", new[] { "GB3XA", "GB3XF" })]
        [InlineData("0118.10000", "118.1", "Aeronautical Mobile (R)", new[] { "Example City Airport Tower", "Demo Airfield Radio" })]
        [InlineData("0446.00625", "446.00625", "PMR446", new[] { "Sample Events Security", "Fictional Stadium Stewards" })]
        public void FrequencyQueryShowsTheBandAndTheNearestMatchesFirst(string display, string mhz, string band, string[] names)
        {
            var settings = Home();
            try
            {
                var info = LoadedInfo();
                // As the main window passes on each status line's frequency.
                info.funcFreq(display);
                // This wait's result is ignored; if the grid never binds, the assertions below
                // fail instead.
                Radio.PumpUntil(() => Grid(info).DataSource != null, 10000);
                Assert.Equal("OFCOM band allocations: " + band, Radio.Get<Label>(info, "lblBandAlloc").Text);
                Assert.Equal(names, Grid(info).Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value));
                Assert.Equal("Frequency Info for " + mhz + "Mhz", info.Text);
            }
            finally { Restore(settings); }
        }

        [Fact]
        public void MapOpensWithHomeAndTheMatchesAsMarkers()
        {
            var settings = Home();
            try
            {
                var info = LoadedInfo();
                // A status line whose RF field is 0446.00625 gives the map opened next the PMR446
                // matches to show.
                Radio.Feed(info.frm1Handle, "20RX VFA RF0446.00625 ST012.50 MD0F0 LM1200");
                Radio.Call(info, "butOpenMap_Click", info, EventArgs.Empty);
                var map = info.frmLiveMap;
                try
                {
                    Func<GMap.NET.WindowsForms.GMapOverlay> markers = () => Radio.Get<GMap.NET.WindowsForms.GMapOverlay>(map, "markers");
                    // Three markers are expected: the home pin plus the two PMR446 licences.
                    Radio.PumpUntil(() => markers().Markers.Count == 3, 10000);
                    var pins = markers().Markers.Select(marker => new[] { Math.Round(marker.Position.Lat, 3), Math.Round(marker.Position.Lng, 3) });
                    // Positions are rounded to 3 places before comparing. The home pin comes first
                    // at 51.5, -0.12, then the licences at 51.54, -0.143 and 51.556, -0.28.
                    Assert.Equal(new[] { new[] { 51.5, -0.12 }, new[] { 51.54, -0.143 }, new[] { 51.556, -0.28 } }, pins);
                    // The tooltip of the third marker, the farther licence, is its licensee's
                    // name.
                    Assert.Equal("Fictional Stadium Stewards", markers().Markers[2].ToolTipText);
                    var control = Radio.Get<GMap.NET.WindowsForms.GMapControl>(map, "gMapControl1");
                    // The overlay must be attached to the map control as well as filled, or
                    // nothing would be drawn.
                    Assert.Contains(markers(), control.Overlays);

                    // Points added after a clear, with no home pin again, are on the map in place of the old ones.
                    map.funcClearPoints();
                    map.funcAddPoint(51.556, -0.28, "Fictional Stadium Stewards", "Fictional Stadium Stewards");
                    // After the clear and a new point, exactly one overlay with Id "markers" may
                    // remain, and it must be the current one. This catches both a stale overlay
                    // left behind and a second overlay added beside it.
                    Assert.Equal(new[] { markers() }, control.Overlays.Where(overlay => overlay.Id == "markers"));
                    // One marker means the home pin is not put back when points are added after a
                    // clear.
                    Assert.Single(markers().Markers);
                }
                finally { map.Close(); }
            }
            finally { Restore(settings); }
        }

        [Fact]
        public void BusyFrequencyHeldDuringAScanBecomesALogEntry()
        {
            var form = Radio.NewForm();
            // This flag makes the main form treat incoming status lines as a memory scan in
            // progress.
            form.booMemSearchRunning = true;
            const string busy = "20RX MS0100 RF0118.10000 ST008.33 MD0F1 LM0731 TTTOWER       ";
            Radio.Feed(form, busy);
            var grid = Radio.Get<DataGridView>(Radio.Get<frmLog>(form, "frmActiveLog"), "gridLogView");
            // The first sighting of a busy frequency adds no log row.
            Assert.Equal(0, grid.RowCount);
            // Busy on the same frequency for over two seconds.
            Radio.Set(form, "intLastfreqchange", DateTime.Now.TimeOfDay.TotalMilliseconds - 2500);
            Radio.Feed(form, busy);
            Assert.Equal(1, grid.RowCount);
            var row = grid.Rows[0];
            // The row holds the frequency as displayed, AM for mode code 0F1, the signal bar's
            // value as text in column 5, and "1" hit in column 6.
            Assert.Equal(new object[] { "0118.10000", "AM", Radio.Get<ProgressBar>(form, "sigstrength").Value.ToString(), "1" },
                new[] { row.Cells[0].Value, row.Cells[1].Value, row.Cells[5].Value, row.Cells[6].Value });
        }

        [Fact]
        public void LogCountsRepeatsLetsFmGiveWayAndKeepsFrequencyOrder()
        {
            var log = new frmLog { frm1Handle = Radio.NewForm() };
            var grid = Radio.Get<DataGridView>(log, "gridLogView");
            log.funcAddToLog("0446.00625", "FM", 80, "0F0");
            log.funcAddToLog("0118.10000", "AM", 90, "0F1");
            log.funcAddToLog("0145.50000", "DMR", 70, "700");
            log.funcAddToLog("0118.10000", "AM", 95, "0F1");
            log.funcAddToLog("0446.00625", "dPMR", 60, "600");
            log.funcAddToLog("0446.00625", "FM", 60, "0F0");
            log.funcAddToLog("0145.60000", " ", 60, "0F0");
            // Rows sort by frequency ascending. 0145.60000 was logged with the blank mode " " and
            // has no row, so a blank mode adds nothing.
            Assert.Equal(new object[] { "0118.10000", "0145.50000", "0446.00625" }, grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value));
            // Hits grow; the first signal stays; FM gives way to dPMR and a later FM is dropped;
            // the detected digital system becomes the mode tuned to ("700" -> "770").
            Assert.Equal(new object[] { "AM", "90", 2 }, new[] { grid.Rows[0].Cells[1].Value, grid.Rows[0].Cells[5].Value, grid.Rows[0].Cells[6].Value });
            // 0145.50000 was logged once as DMR with "700"; column 8 holds "770".
            Assert.Equal("770", grid.Rows[1].Cells[8].Value);
            // Trace for 0446.00625: FM adds the row with 1 hit, dPMR replaces the mode and raises
            // the hits to 2 with "660", and the later FM leaves the hits at 2.
            Assert.Equal(new object[] { "dPMR", 2, "660" }, new[] { grid.Rows[2].Cells[1].Value, grid.Rows[2].Cells[6].Value, grid.Rows[2].Cells[8].Value });
        }

        [Fact]
        public void ClearedLogTuneAndAddToMemoryDoNothingButToggleSearchMode()
        {
            var log = new frmLog { frm1Handle = Radio.NewForm() };
            // The window is shown because a WinForms control reports Visible as false while its
            // parent is hidden, which would break the check on the add button.
            log.Show();
            log.funcAddToLog("0118.10000", "AM", 90, "0F1");
            Radio.Call(log, "button1_Click", log, EventArgs.Empty);
            // The queue is emptied after the clear so the final check sees only what the two
            // button clicks send.
            Radio.ClearQueue(log.frm1Handle);
            var add = Radio.Get<Button>(log, "butAddFoundFreq");
            Assert.True(add.Visible);
            add.PerformClick();
            // Add to Memory with no rows must open no frmAddMem window.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), open => open is frmAddMem);
            Radio.Get<Button>(log, "buttunetofound").PerformClick();
            // Tune, with nothing to tune to, only switches VFOSearchMode on.
            Assert.True(log.VFOSearchMode);
            Assert.Empty(Radio.Queued(log.frm1Handle));
            // The shown window is disposed here because this test has no finally block.
            log.Dispose();
        }

        /// <summary>
        /// Each expected command ends in a carriage return. Its RF field is the third-nearest row's
        /// frequency in MHz, written as each database writes it.
        /// </summary>
        [Theory]
        [InlineData(0, "VFZ RF453.1 MD000\r")]
        [InlineData(1, "VFZ RF145.7250 MD000\r")]
        [InlineData(2, "VFZ RF122.900 MD000\r")]
        public void TuneToSelectedSendsTheRowFrequencyInMHzForEachDatabase(int database, string sent)
        {
            var settings = Home();
            try
            {
                var info = LoadedInfo();
                // The by-distance order is set first, so the third-nearest row stays the same
                // whichever database is picked.
                Radio.Get<RadioButton>(info, "radByDistance").Checked = true;
                Radio.PumpUntil(() => Grid(info).DataSource != null, 10000);
                Radio.Get<ComboBox>(info, "cmbDatabase").SelectedIndex = database;
                // A column that only the picked database has shows that its table is now bound:
                // FreqM for 0, Freq for 1 and colmem for 2.
                Radio.PumpUntil(() => Grid(info).Columns.Contains(new[] { "FreqM", "Freq", "colmem" }[database]), 10000);
                // The third nearest: 453.1 MHz held in hertz, GB3XB, the heliport.
                Grid(info).CurrentCell = Grid(info)[0, 2];
                // The queue is cleared so the assertion below sees only the tune command.
                Radio.ClearQueue(info.frm1Handle);
                Radio.Call(info, "buttunetofound_Click", info, EventArgs.Empty);
                // Exactly one command is expected.
                Assert.Equal(new[] { sent }, Radio.Queued(info.frm1Handle));
            }
            finally { Restore(settings); }
        }

        [Fact]
        public void AirbandByDistanceHidesStationsWithNoPositionAndSelectsNone()
        {
            var settings = Home();
            try
            {
                var info = LoadedInfo();
                Radio.Get<RadioButton>(info, "radByDistance").Checked = true;
                Radio.PumpUntil(() => Grid(info).DataSource != null, 10000);
                Radio.Get<ComboBox>(info, "cmbDatabase").SelectedIndex = 2;
                Radio.PumpUntil(() => Grid(info).Columns.Contains("colmem"), 10000);
                var rows = Grid(info).Rows.Cast<DataGridViewRow>().ToList();
                // The two airband stations with no position (distance 0) are hidden, not removed.
                Assert.Equal(new object[] { "124.750", "121.500" }, rows.Where(row => !row.Visible).Select(row => row.Cells[0].Value));
                // Four airband rows stay visible.
                Assert.Equal(4, rows.Count(row => row.Visible));
                // No row is selected after the switch, which later tests rely on to leave Add to
                // Memory with no station.
                Assert.Null(Grid(info).CurrentRow);
            }
            finally { Restore(settings); }
        }

        /// <summary>
        /// The by-distance view sorts its own copy of a source, so the loaded list keeps the file's
        /// order: the match summary gives airband entries in file order before and after.
        /// </summary>
        [Fact]
        public void ByDistanceViewLeavesTheLoadedListInFileOrder()
        {
            // The shipped files with airband.csv upside down: the farther 118.1 station comes first.
            var data = Path.Combine(Path.GetTempPath(), "dv1-freqinfo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(data);
            foreach (var file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DATA")))
                File.Copy(file, Path.Combine(data, Path.GetFileName(file)));
            // The reversed file lists Demo Airfield Radio, about 13.6 miles away, before the
            // nearer tower.
            File.WriteAllLines(Path.Combine(data, "airband.csv"), Enumerable.Reverse(File.ReadAllLines(Path.Combine(data, "airband.csv"))));
            var settings = Home(data: data);
            try
            {
                var info = LoadedInfo();
                const string summary = "AIR: Demo Airfield Radio\nAIR: Example City Airport Tower";
                // The farther station comes first, so the summary follows file order and not
                // distance. With noFirstBreak true there is no leading newline.
                Assert.Equal(summary, info.funcGetMatches("118.1", 5, true));
                Radio.Get<RadioButton>(info, "radByDistance").Checked = true;
                Radio.PumpUntil(() => Grid(info).DataSource != null, 10000);
                Radio.Get<ComboBox>(info, "cmbDatabase").SelectedIndex = 2;
                Radio.PumpUntil(() => Grid(info).Columns.Contains("colmem"), 10000);
                // The same summary after the airband view was sorted by distance shows the loaded
                // list was not reordered.
                Assert.Equal(summary, info.funcGetMatches("118.1", 5, true));
            }
            finally
            {
                Restore(settings);
                // The folder is deleted only after the settings stop pointing at it.
                Directory.Delete(data, true);
            }
        }

        /// <summary>
        /// Add to Memory shows when the airband list selects no row, and stays on the NO MATCHES row
        /// shown next (no licence in the home square); pressing it there opens nothing.
        /// </summary>
        [Theory]
        [InlineData("0", "", 2)]
        [InlineData("1", "SU 12345 67890", 0)]
        public void AddToMemoryWithNoStationRowDoesNothing(string restrict, string ngr, int database)
        {
            // Restriction "1" with square SU keeps no licences, so the licence view shows NO
            // MATCHES.
            var settings = Home(restrict, ngr);
            try
            {
                var info = LoadedInfo();
                Radio.Get<RadioButton>(info, "radByDistance").Checked = true;
                // The wait ends on either a bound grid or the NO MATCHES placeholder in the first
                // cell.
                Radio.PumpUntil(() => Grid(info).DataSource != null || "NO MATCHES".Equals(Grid(info)[0, 0].Value), 10000);
                // Airband is picked first so that no row is selected before the database under
                // test is shown.
                Radio.Get<ComboBox>(info, "cmbDatabase").SelectedIndex = 2;
                Radio.PumpUntil(() => Grid(info).Columns.Contains("colmem"), 10000);
                Radio.Get<ComboBox>(info, "cmbDatabase").SelectedIndex = database;
                // Database 2 needs no wait here; it is already shown with no row selected.
                Radio.PumpUntil(() => database == 2 || "NO MATCHES".Equals(Grid(info)[0, 0].Value), 10000);
                var add = Radio.Get<Button>(info, "butAddFoundFreq");
                Assert.True(add.Visible);
                add.PerformClick();
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), open => open is frmAddMem);
            }
            finally { Restore(settings); }
        }

        /// <summary>
        /// With max 1 only the nearest match is given. With noFirstBreak false each entry, the
        /// first one included, is preceded by a newline. Distances are shown to one decimal place.
        /// </summary>
        [Theory]
        [InlineData("145.6", 1, true, "HAM: GB3XA - Example Hill - 5.6 miles")]
        [InlineData("446.00625", 5, false, "\nWTR: Sample Events Security - 2.9 miles\nWTR: Fictional Stadium Stewards - 7.9 miles")]
        public void MatchSummaryForTheLogTooltip(string freq, int max, bool noFirstBreak, string expected)
        {
            var settings = Home();
            try { Assert.Equal(expected, LoadedInfo().funcGetMatches(freq, max, noFirstBreak)); }
            finally { Restore(settings); }
        }

        [Theory]
        [InlineData("tq 38878 77336", 6)]
        [InlineData("SU 12345 67890", 0)]
        public void NgrRestrictionKeepsOnlyLicencesInTheHomeSquare(string ngr, int kept)
        {
            var settings = Home("1", ngr);
            // The lower-case "tq" reference still keeps 6 licences, while square SU keeps none.
            try { Assert.Equal(kept, Radio.Get<List<WTRValues>>(LoadedInfo(), "values").Count); }
            finally { Restore(settings); }
        }

        /// <summary>A grid reference not of the form "AB 123 456", and 1300 MHz itself, are dropped.</summary>
        [Theory]
        [InlineData("TQ33735 78840", "156800000")]
        [InlineData("TQ 33735 78840", "1300000000")]
        public void LicenceRowsWithAMalformedGridReferenceOrFrom1300MHzAreDropped(string ngr, string freq)
        {
            var settings = Home();
            // FromCsv returns null for a rejected row. The first case has no space between the
            // letters and the digits; the second is exactly 1300 MHz.
            try { Assert.Null(WTRValues.FromCsv(Wtr(ngr, freq), false, "")); }
            finally { Restore(settings); }
        }

        [Fact]
        public void CsvQuotesKeepCommasShortRowsAreDroppedAndPositionsGiveDistance()
        {
            var settings = Home();
            try
            {
                // The quoted field keeps its comma and loses its quotes.
                Assert.Equal("Smith, Jones & Co", WTRValues.FromCsv(Wtr(licensee: "\"Smith, Jones & Co\""), false, "").Licensee);
                Assert.Equal("Hill, North", HAMValues.FromCsv("GB3XA,,,145.6000,,,,\"Hill, North\",,,,51.5800,-0.1000").Where);
                Assert.Equal("Airport, Tower", AIRValues.FromCsv("\"Airport, Tower\",118.100,51.5050,0.0550").Airport);
                // A row of 35 fields, one short of the licence layout's 36, is dropped.
                Assert.Null(WTRValues.FromCsv(string.Join(",", Enumerable.Repeat("x", 35)), false, ""));

                // Degrees, minutes and seconds by hemisphere; distance in statute miles from home.
                var marina = WTRValues.FromCsv(Wtr(), false, "");
                // 51 + 29/60 + 31.2/3600 = 51 + 0.4833 + 0.0087, which rounds to 51.492.
                Assert.Equal(51.492, marina.Latitude, 3);
                // West 0°4'12.0" is 0.07 degrees, negated to -0.07.
                Assert.Equal(-0.07, marina.Longitude, 3);
                Assert.Equal(2.22, marina.Distance, 2);
                var south = WTRValues.FromCsv(Wtr().Replace("N,51,29,31.2,W,0,4,12.0", "S,33,52,0.0,E,151,12,0.0"), false, "");
                // South negates 33 + 52/60 = 33.867; east keeps 151 + 12/60 = 151.2 positive.
                Assert.Equal(new[] { -33.867, 151.2 }, new[] { Math.Round(south.Latitude, 3), Math.Round(south.Longitude, 3) });
                var noPosition = AIRValues.FromCsv("Example FIR Information,124.750,,");
                // An empty position gives latitude 0 and distance 0, not the distance from home to
                // 0, 0.
                Assert.Equal(new[] { 0.0, 0.0 }, new[] { noPosition.Latitude, noPosition.Distance });
                Assert.Equal(13.597, AIRValues.FromCsv("Demo Airfield Radio,118.100,51.6500,-0.3250").Distance, 3);
            }
            finally { Restore(settings); }
        }

        [Fact]
        public void HoveringALicenceRowShowsTheAddressTheGeocodeServiceGives()
        {
            var settings = Home();
            // The script's first line of output is read below as the port it listens on.
            var service = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("python3",
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/geocode.py")) { UseShellExecute = false, RedirectStandardOutput = true });
            // DefaultWebProxy is process-wide, so it is saved here and restored in the finally
            // block.
            var proxy = System.Net.WebRequest.DefaultWebProxy;
            try
            {
                // Web requests now go through the local script, which answers the geocode lookups.
                System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:" + service.StandardOutput.ReadLine());
                var info = LoadedInfo();
                info.funcFreq("0446.00625");
                Radio.PumpUntil(() => Grid(info).DataSource != null, 10000);
                // The hover handler is called directly for the first row's first cell.
                Radio.Call(info, "gridMatches_CellMouseEnter", Grid(info), new DataGridViewCellEventArgs(0, 0));
                // Sample Events Security, at 51 32 24.0 N, 0 08 34.8 W.
                Assert.Equal("51.5400 N, 0.1430 W\r\nLocator IO91wm\r\nN51 W000", Grid(info)[0, 0].ToolTipText);

                // With the service gone the next row's hover fails quietly and leaves no tooltip.
                service.Kill();
                // The test waits for the exit so the next hover cannot reach the service.
                service.WaitForExit();
                Radio.Call(info, "gridMatches_CellMouseEnter", Grid(info), new DataGridViewCellEventArgs(0, 1));
                // A failed lookup leaves an empty tooltip and raises nothing.
                Assert.Equal("", Grid(info)[0, 1].ToolTipText);
            }
            finally
            {
                System.Net.WebRequest.DefaultWebProxy = proxy;
                // The service is killed here only if a failure skipped the kill above.
                if (!service.HasExited) service.Kill();
                Restore(settings);
            }
        }
    }
}
