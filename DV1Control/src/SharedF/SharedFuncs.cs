/*
 * Static helpers shared by the program: a size-capped log file, per-user registry settings, a JSON
 * version check over HTTP, text wrapping, Ordnance Survey grid and latitude/longitude arithmetic,
 * and volume and peak-level access to Windows audio devices by name. Failures in the version check
 * and in reading gain go to the log through AddToLog, which serialises writers with one static
 * lock. gridDistance and gridBearing each turn both references into metres with gridrefNumeric,
 * which expects the "letters digits digits" shape that funcValidateNGR checks. Each audio helper
 * opens a session manager for a device, works on its active sessions, and disposes the manager
 * before returning.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DV1_Control;
using CSCore.CoreAudioAPI;
using NAudio.Wave;
using Microsoft.Win32;
using System.Reflection;
using System.Net.NetworkInformation;
using System.Management;
using CSCore;
using Newtonsoft.Json;
using System.Net.Http;
using System.Threading;
using System.Security.Cryptography;

namespace SharedF
{
    public static class SharedFuncs
    {
        

        /// <summary>
        /// Downloads the version list and deserialises it. A failed download is logged and yields
        /// an empty list. An exception from WebClient itself or from JsonConvert (for example on
        /// malformed JSON) is logged and yields null.
        /// </summary>
        private static List<SoftwareVersions> _download_serialized_json_data<T>(String url) where T : new()
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    String json_data = String.Empty;
                    try
                    {
                        json_data = wc.DownloadString(url);
                    }
                    catch (Exception e)
                    {
                        AddToLog("Failed to connect for verion check: " + e.Message);
                    }
                    // An empty or null body means the download failed, so an empty list is
                    // returned instead of deserialising nothing.
                    return !string.IsNullOrEmpty(json_data) ? JsonConvert.DeserializeObject<List<SoftwareVersions>>(json_data) : new List<SoftwareVersions>();            //this does raw conversion of json data into a List of SoftwareVersions.
                }
            }
            catch (Exception ex)
            {
                AddToLog("Failed to connect for verion check: " + ex.Message);
                return null;
            }
            
        }

        


        /// <summary>
        /// get latest version of software
        /// </summary>
        public static SoftwareVersions getLatestVersion()
        {
            // Null (outer failure) and an empty list (download failure) both end as null here, so
            // callers need only one check; otherwise the first entry in the returned list is
            // taken.
            List<SoftwareVersions> results = _download_serialized_json_data<SoftwareVersions>("https://updates.example/api/currentversion/DV1Control");            
            if (results != null && results.Count > 0)
            {
                return results[0];
            }
            return null;
        }

        static HttpWebRequest GetRequest(string url, string httpMethod = "GET", bool allowAutoRedirect = true)
        {
            var uri = new Uri(url);

            var request = WebRequest.Create(url) as HttpWebRequest;

            request.UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64; Trident/7.0; rv:11.0) like Gecko";
            // Five minutes is 300000 milliseconds.
            request.Timeout = Convert.ToInt32(new TimeSpan(0, 5, 0).TotalMilliseconds);
            request.Method = httpMethod;
            return request;
        }



        /// <summary>
        /// Maps Text wrap
        /// </summary>
        /// <param name="txtMarker"></param>
        /// <returns></returns>
        public static string funcMapText(string txtMarker)
        {
            // Greedy word wrap at about 20 characters. strLength counts each word plus the space
            // after it, so a word is moved to a new line when the running length plus its length
            // exceeds 20.
            string[] strParts = txtMarker.Split(' ');
            int i = 0;
            string strOutput = "";
            int strLength = 0;
            foreach (string strPart in strParts)
            {
                // Example, "the quick brown fox jumps": after "fox" strLength is 20, and 20 + 5 >
                // 20 puts "jumps" on a new line, giving "the quick brown fox\njumps".
                if (strLength + strPart.Length > 20)
                {                    
                    strOutput = strOutput + '\n' + strPart.Trim();
                    strLength = strPart.Trim().Length;
                    i = 1;
                }
                else
                {
                    strOutput = strOutput + ' ' + strPart.Trim();
                    // Trimming the whole output removes the leading space added before the first
                    // word; the newlines inside are kept.
                    strOutput = strOutput.Trim();
                    strLength = strLength + strPart.Trim().Length + 1;
                    i = i + 1;
                }
            }
            return strOutput;
        }

        /// <summary>
        /// Static, so every AddToLog call in the process shares it; only the write lock is taken,
        /// which lets one writer at a time rotate or append.
        /// </summary>
        static ReaderWriterLockSlim _readWriteLock = new ReaderWriterLockSlim();

        /// <summary>
        /// Get WAV file length
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static TimeSpan GetWavFileDuration(string fileName)
        {
            using (var reader = new WaveFileReader(fileName))
            {
                return reader.TotalTime;
            }
        }

        /// <summary>
        /// Add text to log file
        /// </summary>
        /// <param name="txtToAdd"></param>
        public static void AddToLog(string txtToAdd)
        {
            // Size in bytes above which the log is rotated before the next line is appended.
            int Maximum_File_Length = 10000;

            // Set Status to Locked
            _readWriteLock.EnterWriteLock();
            try
            {
                // Append text to the file
                string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                System.IO.Directory.CreateDirectory(folder + "\\DV1-Control");
                string logfilepath = folder + "\\DV1-Control\\logfile.txt";

                if ((System.IO.File.Exists(logfilepath) && new System.IO.FileInfo(logfilepath).Length > Maximum_File_Length))
                {
                    // The old backup is deleted first because File.Move fails when the destination
                    // already exists. File.Delete does not throw when the backup is absent, so the
                    // first rotation works too.
                    System.IO.File.Delete(folder + "\\DV1-Control\\logfileback.txt");
                    System.IO.File.Move(logfilepath, folder + "\\DV1-Control\\logfileback.txt");
                }
                using (StreamWriter sw = File.AppendText(logfilepath))
                {
                    // Every line starts with a timestamp such as "05 Mar 24 14:07:09.123" followed
                    // by " : ".
                    sw.WriteLine(DateTime.Now.ToString("dd MMM yy HH:mm:ss.fff") + " : "+ txtToAdd);                    
                }
            }
            finally
            {
                // Release lock
                _readWriteLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// Write values to Registry
        /// </summary>
        /// <param name="cSubkey"></param>
        /// <param name="cKey"></param>
        /// <param name="cValue"></param>
        public static void regWrite(string cSubkey, string cKey, string cValue)
        {
            // CreateSubKey opens the key under HKEY_CURRENT_USER, or creates it if missing, so
            // writing to a new subkey needs no setup.
            RegistryKey objRegistryKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\AOR-DV1-Controller\\" + cSubkey);
            objRegistryKey.SetValue(cKey, cValue);
            objRegistryKey.Close();
        }

        /// <summary>
        /// Read values from Registry
        /// </summary>
        /// <param name="cSubkey"></param>
        /// <param name="cKey"></param>
        /// <returns></returns>
        public static string regRead(string cSubkey, string cKey)
        {
            // CreateSubKey is used even for reading, so a read on a new subkey creates it; a
            // missing value comes back null and is returned as an empty string.
            RegistryKey objRegistryKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\AOR-DV1-Controller\\" + cSubkey);
            string myobject = (string)objRegistryKey.GetValue(cKey);
            objRegistryKey.Close();
            if (myobject == null)
                return "";
            else
                return myobject;
        }

        /// <summary>
        /// Calculate Grid Ref Distance
        /// </summary>
        /// <param name="ref1"></param>
        /// <param name="ref2"></param>
        /// <returns></returns>
        public static decimal gridDistance(string ref1, string ref2)
        {   
            int[] ref1num = gridrefNumeric(ref1);
            int[] ref2num = gridrefNumeric(ref2);            
            // Eastings and northings are in metres, so the straight-line result is divided by 1000
            // and rounded to two places. Example: 3000 m east and 4000 m north give 5000 m,
            // returned as 5.00 km.
            double xDist = Math.Abs(ref2num[0] - ref1num[0]);            
            double yDist = Math.Abs(ref2num[1] - ref1num[1]);
            return Math.Round((decimal)Math.Sqrt(xDist * xDist + yDist * yDist) /1000,2);
        }

        /// <summary>
        /// Calculate Direction from Grid Ref 1 to Grid Ref 2
        /// </summary>
        /// <param name="ref1"></param>
        /// <param name="ref2"></param>
        /// <returns></returns>
        public static decimal gridBearing(string ref1, string ref2)
        {
            int[] ref1num = gridrefNumeric(ref1);
            int[] ref2num = gridrefNumeric(ref2);
            int xDist = ref2num[0] - ref1num[0];
            int yDist = ref2num[1] - ref1num[1];
            // Atan2 gives degrees counter-clockwise from east; 90 minus that turns it into a
            // compass bearing clockwise from north, and +360 then %360 keeps it in 0 to 359. Due
            // north: atan2(1000, 0) = 90, 90 - 90 + 360 = 360, giving 0. Due east: 90 + 360 = 450,
            // giving 90.
            return Convert.ToInt32(90 - Math.Atan2(yDist, xDist) / Math.PI * 180 + 360) % 360;            
        }

        /// <summary>
        /// Ordnance survery ref to numeric
        /// </summary>
        /// <param name="gridref"></param>
        /// <returns></returns>
        public static int[] gridrefNumeric(String gridref)
        {
            // Letter indices count from A = 0. The grid alphabet leaves out I, so every letter
            // after H (index 7) is shifted down by one.
            int e = Encoding.ASCII.GetBytes(gridref.ToUpper().Substring(0, 1))[0] - Encoding.ASCII.GetBytes("A")[0];
            int n = Encoding.ASCII.GetBytes(gridref.ToUpper().Substring(1, 1))[0] - Encoding.ASCII.GetBytes("A")[0];
            if (e > 7)
            {
                e--;
            }
            if (n > 7)
            {
                n--;
            }
            // The first letter picks a 500 km square and the second a 100 km square within it; the
            // results are in units of 100 km. Example "TQ": T = 19 → 18, Q = 16 → 15, eNum = ((18
            // + 3) % 5) * 5 + 0 = 5, nNum = 19 - 15 - 3 = 1.
            decimal eNum = ((e + 3) % 5) * 5 + (n % 5);
            decimal nNum = 19 - Math.Floor((decimal)e / 5) * 5 - Math.Floor((decimal)n / 5);
            string strSubstrNum = gridref.Split(' ')[1] + gridref.Split(' ')[2];
            // Each digit group is appended to the 100 km index. With "TQ 12345 67890": eNum = 5 *
            // 10^5 + 12345 = 512345 and nNum = 1 * 10^5 + 67890 = 167890, already in metres.
            eNum = eNum * (decimal)Math.Pow(10, gridref.Split(' ')[1].Length) + Convert.ToInt32(gridref.Split(' ')[1]);
            nNum = nNum * (decimal)Math.Pow(10, gridref.Split(' ')[2].Length) + Convert.ToInt32(gridref.Split(' ')[2]);
            // The digits of both groups together set the precision. Ten digits are metres and are
            // left as they are; eight digits are tens of metres, so "TQ 1234 6789" gives 51234 *
            // 10 = 512340; six digits are hundreds of metres and are multiplied by 100.
            switch (strSubstrNum.Length)
            {                  
            case 6:
                eNum = eNum * 100;
                nNum = nNum * 100;
                break;
            case 8:
                eNum = eNum * 10;
                nNum = nNum * 10;
                break;
            default:
              break;
            }
            return new int[] { (int)eNum, (int)nNum };
        }

        /// <summary>
        /// Gets the run directory of the source exe
        /// </summary>
        /// <returns></returns>
        public static string GetExecutingDirectoryName()
        {
            Uri location = new Uri(Assembly.GetEntryAssembly().GetName().CodeBase);
            return new FileInfo(location.LocalPath).Directory.FullName;
        }

        /// <summary>
        /// Validate a Ordnance survey ref
        /// </summary>
        /// <param name="strNGR"></param>
        /// <returns></returns>
        public static bool funcValidateNGR(string strNGR)
        {
            // Only upper-case letters pass, although gridrefNumeric upper-cases its input. The two
            // digit groups are each four or five digits and are checked separately.
            Regex pattern = new Regex(@"^[A-Z][A-Z]\s(\d{5}|\d{4})\s(\d{5}|\d{4})$");
            Match match = pattern.Match(strNGR);
            return match.Success;
        }

        public static double getLatLongDistanceTo(double lat1, double lon1, double lat2, double lon2, char unit = 'M')
        {
            // Spherical law of cosines: the central angle comes from the two latitudes and the
            // longitude difference, in radians.
            double rlat1 = Math.PI * lat1 / 180;
            double rlat2 = Math.PI * lat2 / 180;
            double theta = lon1 - lon2;
            double rtheta = Math.PI * theta / 180;
            double dist =
                Math.Sin(rlat1) * Math.Sin(rlat2) + Math.Cos(rlat1) *
                Math.Cos(rlat2) * Math.Cos(rtheta);
            dist = Math.Acos(dist);
            dist = dist * 180 / Math.PI;
            // One degree of arc is 60 nautical miles, and 60 * 1.1515 = 69.09 statute miles, so
            // dist is in miles at this point.
            dist = dist * 60 * 1.1515;

            // Any letter other than K or N gives miles.
            switch (unit)
            {
                case 'K': //Kilometers
                    return dist * 1.609344;
                case 'N': //Nautical Miles 
                    return dist * 0.8684;
                case 'M': //Miles
                    return dist;
                default:
                    return dist;
            }
        }

        /// <summary>
        /// Convert Lat/Long
        /// </summary>
        /// <param name="NS"></param>
        /// <param name="latdegrees"></param>
        /// <param name="latminutes"></param>
        /// <param name="latseconds"></param>
        /// <param name="EW"></param>
        /// <param name="longdegrees"></param>
        /// <param name="longminutes"></param>
        /// <param name="longseconds"></param>
        /// <returns></returns>
        public static double [] contlatlongdegrees(char NS, double latdegrees, double latminutes, double latseconds, char EW, double longdegrees, double longminutes, double longseconds)
        {
            //lat N
            double latout;
            double longout;
            // Any hemisphere letter other than 'N' is treated as south.
            if (NS == 'N')
            {
                latout = latdegrees + latminutes / 60 + latseconds / 3600;
            }
            else
            {
                latout = -(latdegrees + latminutes / 60 + latseconds / 3600);
            }
            // Any letter other than 'W' is treated as east. Example: W 0° 7' 30" gives -(0 +
            // 0.1167 + 0.0083) = -0.125.
            if (EW == 'W')
            {
                longout = -(longdegrees + longminutes / 60 + longseconds / 3600);
            }
            else
            {
                longout = (longdegrees + longminutes / 60 + longseconds / 3600);
            }
            return new double[] { latout, longout };
        }

        /// <summary>
        /// Get Audio Device
        /// </summary>
        /// <param name="dataFlow"></param>
        /// <returns></returns>
        public static AudioSessionManager2 GetDefaultAudioSessionManager2(DataFlow dataFlow)
        {
            // Uses the default endpoint for the Multimedia role. The device and enumerator are
            // disposed after the session manager is made, and the caller owns the returned
            // manager.
            using (var enumerator = new MMDeviceEnumerator())
            {
                using (var device = enumerator.GetDefaultAudioEndpoint(dataFlow, Role.Multimedia))
                {
                    var sessionManager = AudioSessionManager2.FromMMDevice(device);
                    return sessionManager;
                }
            }
        }

        /// <summary>
        /// Get Audio Device
        /// </summary>
        /// <param name="dataFlow"></param>
        /// <param name="strAudioInput"></param>
        /// <returns></returns>
        public static AudioSessionManager2 GetAudioSessionManager2(DataFlow dataFlow, string strAudioInput)
        {
            using (var enumerator = new MMDeviceEnumerator())
            using (var devices = enumerator.EnumAudioEndpoints(dataFlow, DeviceState.Active))
            {
                foreach (var device in devices)
                {
                    // Each device is disposed, the matching one after the session manager is
                    // created from it.
                    using (device)
                    {
                        // Both names are left-padded to 31 characters and then cut to 31. A
                        // shorter name therefore compares in full, while a longer one compares
                        // only on its first 31 characters, so an input name cut to 31 characters
                        // still matches the full friendly name.
                        if (device.FriendlyName.PadLeft(31).Substring(0, 31) == strAudioInput.PadLeft(31).Substring(0, 31))
                        {
                            var sessionManager = AudioSessionManager2.FromMMDevice(device);
                            return sessionManager;
                        }
                    }
                }
            }
            // Null when no active endpoint in that direction has a matching name.
            return null;
        }

        /// <summary>
        /// Get Input Gain Level
        /// </summary>
        /// <param name="strAudioInput"></param>
        /// <param name="Direction"></param>
        /// <returns></returns>
        public static float getGainLevel(string strAudioInput, DataFlow Direction)
        {
            try
            {
                // When no device matches, the manager is null, and calling GetSessionEnumerator on
                // it throws into the catch below, so the result is 0.
                using (var sessionManager = SharedFuncs.GetAudioSessionManager2(Direction, strAudioInput))
                {
                    using (var sessionEnumerator = sessionManager.GetSessionEnumerator())
                    {
                        foreach (var session in sessionEnumerator)
                        {
                            // Only the first active session is read; MasterVolume runs from 0.0 to
                            // 1.0, so 0.75 is returned as 75.
                            if (session.SessionState == AudioSessionState.AudioSessionStateActive)
                            {
                                using (var simpleVolume = session.QueryInterface<SimpleAudioVolume>())
                                {
                                    return simpleVolume.MasterVolume * 100;
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The message, the fixed tag and the device name are logged, and the method falls
                // through to return 0.
                AddToLog(ex.Message + " - 0x2394853 getGainLevel: " + strAudioInput.ToString());
            }
            return 0;
        }

        /// <summary>
        /// Set Gain Level
        /// </summary>
        /// <param name="vLev"></param>
        /// <param name="strAudioInput"></param>
        public static void setGainLevel (int vLev, string strAudioInput)
        {
            using (var sessionManager = SharedFuncs.GetAudioSessionManager2(DataFlow.Capture, strAudioInput))
            {
                // No active capture device has that name: there is no gain to set.
                if (sessionManager == null)
                {
                    return;
                }
                using (var sessionEnumerator = sessionManager.GetSessionEnumerator())
                {
                    foreach (var session in sessionEnumerator)
                    {
                        // Unlike getGainLevel, every active session on the device is set, not just
                        // the first.
                        if (session.SessionState == AudioSessionState.AudioSessionStateActive)
                        {
                            using (var simpleVolume = session.QueryInterface<SimpleAudioVolume>())
                            {
                                // vLev is a percentage: 50 becomes 0.5.
                                simpleVolume.MasterVolume = (float)vLev / 100f;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get Level
        /// </summary>
        /// <param name="strAudioInput"></param>
        /// <param name="flowDir"></param>
        /// <returns></returns>
        public static short get_level(string strAudioInput, DataFlow flowDir) //0 for playback, 1 for recording
        {
            using (var sessionManager = SharedFuncs.GetAudioSessionManager2(flowDir, strAudioInput))
            {
                // No active device has that name, so there is no level to read.
                if (sessionManager == null)
                {
                    return 0;
                }
                using (var sessionEnumerator = sessionManager.GetSessionEnumerator())
                {
                    foreach (var session in sessionEnumerator)
                    {
                        if (session.SessionState == AudioSessionState.AudioSessionStateActive)
                        {
                            using (var audioMeterInformation = session.QueryInterface<AudioMeterInformation>())
                            {
                                // The peak from 0.0 to 1.0 becomes a rounded percentage: 0.437
                                // gives 44.
                                return Convert.ToInt16(Math.Round(audioMeterInformation.GetPeakValue() * 100, 0));   //get live peak value

                            }
                        }
                    }
                }
            }
            // Returns 0 when no session is active, or no active device has that name.
            return 0;
        }

        /// <summary>
        /// Each call adds funcVolChanged again to every session that is active at that moment, so
        /// calling twice means the handler runs twice per change. Sessions that start later are not
        /// hooked.
        /// </summary>
        public static void hookVolume ()
        {
            using (var sessionManager = SharedFuncs.GetDefaultAudioSessionManager2(DataFlow.Capture))
            {
                using (var sessionEnumerator = sessionManager.GetSessionEnumerator())
                {
                    foreach (var session in sessionEnumerator)
                    {
                        if (session.SessionState == AudioSessionState.AudioSessionStateActive)
                        {
                                session.SimpleVolumeChanged += funcVolChanged;
                                
                        }
                    }
                }
            }
        }

        public static void funcVolChanged(object sender, AudioSessionSimpleVolumeChangedEventArgs e)
        {
        }
    }
}
