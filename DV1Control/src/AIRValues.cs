/*
 * Builds one airport record from a comma-separated line. FromCsv splits the line into fields and
 * keeps the first two as Airport and Tx. It parses the third and fourth as latitude and longitude,
 * and only when both are present measures Distance from the home position stored under Settings
 * Lat and Long.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DV1_Control
{
    class AIRValues
    {
        private string airport;
        private string tx;
        public string Airport { set { airport = value; } get { return airport; } }
        public string Tx { set { tx = value; } get { return tx; } }
        /// <summary>
        /// This public field and the Distance property share storage, so a write through either is
        /// seen by both; latitude and longitude below work the same way.
        /// </summary>
        public double distance;
        public double Distance { set { distance = value; } get { return distance; } }
        public double latitude;
        public double longitude;
        public double Latitude { set { latitude = value; } get { return latitude; } }
        public double Longitude { set { longitude = value; } get { return longitude; } }

        public static AIRValues FromCsv(string csvLine)
        {
            List<string> values = new List<string>();
            StringBuilder value = new StringBuilder("");
            bool foundQuote = false;
            for (int i = 0; i < csvLine.Length; i++)
            {
                // A quote only flips the in-quotes state and is never copied, so a,"b,c",d yields
                // a, then b,c, then d; a doubled quote flips twice and disappears.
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
            // Flushes the last field, so an empty line still yields one empty field; fewer than
            // four fields makes the indexing below throw.
            values.Add(value.ToString());
            AIRValues airstn = new AIRValues
            {
                Airport = values[0],
                Tx = values[1]
            };
            // The en culture makes '.' the decimal separator; an empty field leaves that
            // coordinate and Distance at zero.
            if (values[2] != "") { airstn.Latitude = Convert.ToDouble(values[2], CultureInfo.GetCultureInfo("en")); }
            if (values[3] != "") { airstn.Longitude = Convert.ToDouble(values[3], CultureInfo.GetCultureInfo("en")); }
            if (values[2] != "" && values[3] != "") { airstn.Distance = SharedF.SharedFuncs.getLatLongDistanceTo(Convert.ToDouble(SharedF.SharedFuncs.regRead("Settings", "Lat"), CultureInfo.GetCultureInfo("en")), Convert.ToDouble(SharedF.SharedFuncs.regRead("Settings", "Long"), CultureInfo.GetCultureInfo("en")), Convert.ToDouble(values[2], CultureInfo.GetCultureInfo("en")), Convert.ToDouble(values[3], CultureInfo.GetCultureInfo("en")), 'M'); }

            return airstn;
        }
    }
}
