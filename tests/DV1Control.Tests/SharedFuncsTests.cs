/*
 * Calls SharedFuncs helpers directly, without a form: grid-reference parsing, validation, distance
 * and bearing, latitude–longitude distance, map label wrapping, audio gain and level for an absent
 * input, and WAV duration.
 */
using System;
using System.IO;
using CSCore.CoreAudioAPI;
using NAudio.Wave;
using SharedF;
using Xunit;

namespace DV1Control.Tests
{
    public class SharedFuncsTests
    {
        [Fact]
        public void GridDistanceAndBearingBetweenTwoReferences()
        {
            // 3 km east and 4 km north of the first point.
            Assert.Equal(5.00m, SharedFuncs.gridDistance("SU 12345 67890", "SU 15345 71890"));
            // Bearing is whole degrees from the first point. 3 east and 4 north gives atan(3/4) ≈
            // 36.87, shown as 37, and due east gives 90.
            Assert.Equal(37m, SharedFuncs.gridBearing("SU 12345 67890", "SU 15345 71890"));
            Assert.Equal(90m, SharedFuncs.gridBearing("SU 12345 67890", "SU 13345 67890"));
        }

        [Fact]
        public void GainAndLevelOfAnInputThatIsNotThere()
        {
            // Setting the gain does nothing and the level reads 0.
            SharedFuncs.setGainLevel(50, "USB Audio (unplugged)");
            Assert.Equal(0, SharedFuncs.get_level("USB Audio (unplugged)", DataFlow.Capture));
        }

        [Fact]
        public void WavDurationLeavesTheFileClosed()
        {
            // 16000 bytes at 8000 Hz, 16-bit mono make 8000 samples, which is exactly one second.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wav");
            using (var writer = new WaveFileWriter(file, new WaveFormat(8000, 16, 1)))
            {
                writer.Write(new byte[16000], 0, 16000);
            }
            Assert.Equal(1.0, SharedFuncs.GetWavFileDuration(file).TotalSeconds, 3);
            // On Windows, opening for read-write fails while another handle still holds the file,
            // so this shows the duration call closed it.
            new FileStream(file, FileMode.Open, FileAccess.ReadWrite).Dispose();
            File.Delete(file);
        }

        [Fact]
        public void GridReferencesOfEveryLengthScaleToMetres()
        {
            // Halves of three or four digits scale to metres (123 to 12300, 678 to 67800), plus
            // SU's offsets of 400000 east and 100000 north. Lowercase letters are accepted here.
            Assert.Equal(new[] { 412300, 167800 }, SharedFuncs.gridrefNumeric("SU 123 678"));
            Assert.Equal(new[] { 412340, 167890 }, SharedFuncs.gridrefNumeric("su 1234 6789"));
        }

        [Theory]
        [InlineData("SU 1234 5678", true)]
        [InlineData("SU 12345 67890", true)]
        [InlineData("su 1234 5678", false)]
        [InlineData("S 1234 5678", false)]
        [InlineData("SU 123 5678", false)]
        public void NgrValidation(string ngr, bool valid)
        {
            Assert.Equal(valid, SharedFuncs.funcValidateNGR(ngr));
        }

        [Fact]
        public void LatLongDistance()
        {
            // One degree of latitude is about 69 statute miles.
            Assert.InRange(SharedFuncs.getLatLongDistanceTo(51.0, 0.0, 52.0, 0.0), 68.5, 69.5);
        }

        [Fact]
        public void MapTextWrapsAtTwentyCharacters()
        {
            // "Airband approach" is 16 characters, and adding " radar" would take it past 20, so
            // the break comes before radar.
            Assert.Equal("Airband approach\nradar London", SharedFuncs.funcMapText("Airband approach radar London"));
        }
    }
}
