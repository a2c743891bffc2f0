/*
 * Turns one licence row into a WTRValues record, or returns null when the row is rejected. FromCsv
 * splits the line with the quote-aware loop and checks that the row is long enough and its NGR
 * field is well formed. It then fills the licence fields by position, converts the degree, minute
 * and second fields into decimal coordinates, and measures distance from the Settings Lat and Long
 * home position. Only transmit rows below the frequency limit are kept, optionally limited to one
 * NGR prefix.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DV1_Control
{
    class WTRValues
    {
        private string licensee;
        public string LicNo, Product, LicStatus, LatNS;
        public decimal LatDeg, LatMin;
        public string LongWE;
        public decimal LongDeg, LongMin;
        private string ngr;
        public double lat, lon;
        public decimal Long;
        private DateTime issuedate;
        public string TxRx, Freq, Width;
        public string Height, ERP, Ant, Gain, Emmision, Area;
        private decimal freqm;
        /// <summary>
        /// This field is reachable only through Distance, while the latitude and longitude fields
        /// below are public and shared with their properties.
        /// </summary>
        private double distance;

        public string Licensee { set { licensee = value; } get { return licensee; } }
        public DateTime IssueDate { set { issuedate = value; } get { return issuedate; } }
        public string NGR { set { ngr = value; } get { return ngr; } }
        public decimal FreqM { set { freqm = value; } get { return freqm; } }
        public double Distance { set { distance = value; } get { return distance; } }
        public double latitude;
        public double longitude;
        public double Latitude { set { latitude = value; } get { return latitude; } }
        public double Longitude { set { longitude = value; } get { return longitude; } }

        /// <summary>
        /// When restrict is true, only rows whose NGR starts with the two characters in ngr are
        /// returned, for example "SU".
        /// </summary>
        public static WTRValues FromCsv(string csvLine, bool restrict, string ngr)
        {
            List<string> values = new List<string>();
            StringBuilder value = new StringBuilder("");
            bool foundQuote = false;
            for (int i = 0; i < csvLine.Length; i++)
            {
                // A quote flips the in-quotes state and is not copied, so a comma inside quotes
                // stays in the field.
                if (csvLine[i] == '"')
                {
                    foundQuote = !foundQuote;
                }
                else if (csvLine[i] == ',')
                {
                    if (!foundQuote)
                    {
                        values.Add(value.ToString());
                        value.Clear();
                    }
                    else
                    {
                        value.Append(csvLine[i]);
                    }
                }
                else
                {
                    value.Append(csvLine[i]);
                }
            }
            values.Add(value.ToString());

            // The row must reach index 35, where LicStatus is read.
            if (values.Count < 36) { return null; }
            if (values[10].Trim().Length == 0) { return null; }
            // NGR must look like "SU 123 456": a space at index 2 and exactly three
            // space-separated parts. So "SU123456" and "SU 123456" are both rejected.
            if (values[10].Length < 3 || values[10].Substring(2, 1) != " ") { return null; }
            if (values[10].Split(' ').Length != 3) { return null; }

            WTRValues wtrstn = new WTRValues
            {
                LicNo = values[0],
                Licensee = values[34],
                IssueDate = (values[1].Trim().Count() > 0)
                    ? Convert.ToDateTime(values[1])
                    : Convert.ToDateTime("1 jan 1970"),
                LicStatus = values[35],
                NGR = values[10],
                TxRx = values[12],
                FreqM = (values[11].IsNumeric()) ? Convert.ToDecimal(values[11], CultureInfo.GetCultureInfo("en"))
                                           : decimal.Zero
            };
            // Fields 2–5 and 6–9 each give hemisphere letter, degrees, minutes and seconds, turned
            // into decimal latitude and longitude. A row missing any of them has no position.
            if (values.Skip(2).Take(8).Any(field => field.Trim().Length == 0)) { return null; }
            // Only the first character of each hemisphere field is passed on; element 0 of the
            // result is latitude and element 1 is longitude.
            var latlong = SharedF.SharedFuncs.contlatlongdegrees(values[2][0],
                Convert.ToDouble(values[3], CultureInfo.GetCultureInfo("en")),
                Convert.ToDouble(values[4], CultureInfo.GetCultureInfo("en")),
                Convert.ToDouble(values[5], CultureInfo.GetCultureInfo("en")),
                values[6][0],
                Convert.ToDouble(values[7], CultureInfo.GetCultureInfo("en")),
                Convert.ToDouble(values[8], CultureInfo.GetCultureInfo("en")),
                Convert.ToDouble(values[9], CultureInfo.GetCultureInfo("en")));
            wtrstn.Latitude = latlong[0]; wtrstn.Longitude = latlong[1];
            wtrstn.Distance = SharedF.SharedFuncs.getLatLongDistanceTo(Convert.ToDouble(SharedF.SharedFuncs.regRead("Settings", "Lat"), CultureInfo.GetCultureInfo("en")), Convert.ToDouble(SharedF.SharedFuncs.regRead("Settings", "Long"), CultureInfo.GetCultureInfo("en")), latlong[0], latlong[1], 'M');
            if (restrict)
            {
                // Substring(0, 2) cannot throw here, because the NGR check above guaranteed at
                // least three characters. The row must also have TxRx "T" and FreqM under
                // 1300000000.
                if (wtrstn.NGR.Trim().Length > 0 && wtrstn.NGR.Substring(0, 2) == ngr && wtrstn.TxRx == "T" && wtrstn.FreqM < 1300000000)
                {
                    return wtrstn;
                }
                else { return null; }
            }
            else if (wtrstn.NGR.Trim().Length > 0 && wtrstn.TxRx == "T" && wtrstn.FreqM < 1300000000)
            {
                return wtrstn;
            }
            else { return null; }
        }
    }
}
