/*
 * Builds one station record from a comma-separated line. It splits the line with the same
 * quote-aware loop used by the other record types, then picks fields by position: 0 Callsign, 3
 * Tx, 7 Where, and 11 and 12 latitude and longitude. Distance is measured from the home position
 * stored under Settings Lat and Long.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DV1_Control
{
    class HAMValues
    {
        private string callsign;
        private string where;
        private string tx;
        public string Callsign { set { callsign = value; } get { return callsign; } }
        public string Where { set { where = value; } get { return where; } }
        public string Tx { set { tx = value; } get { return tx; } }
        /// <summary>
        /// This public field backs Distance; latitude and longitude below likewise back their
        /// properties.
        /// </summary>
        public double distance;
        public double Distance { set { distance = value; } get { return distance; } }
        public double latitude;
        public double longitude;
        public double Latitude { set { latitude = value; } get { return latitude; } }
        public double Longitude { set { longitude = value; } get { return longitude; } }

        public static HAMValues FromCsv(string csvLine)
        {
            List<string> values = new List<string>();
            StringBuilder value = new StringBuilder("");
            bool foundQuote = false;
            for (int i = 0; i < csvLine.Length; i++)
            {
                // A quote decides whether a comma splits fields, and the quote itself is dropped.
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
            // Adds the final field; the line needs at least 13 fields, or the indexing below
            // throws.
            values.Add(value.ToString());
            HAMValues hamstn = new HAMValues
            {
                Callsign = values[0],
                Where = values[7],
                Tx = values[3],
                Latitude = Convert.ToDouble(values[11], CultureInfo.GetCultureInfo("en")),
                Longitude = Convert.ToDouble(values[12], CultureInfo.GetCultureInfo("en")),
                Distance = SharedF.SharedFuncs.getLatLongDistanceTo(Convert.ToDouble(SharedF.SharedFuncs.regRead("Settings", "Lat"), CultureInfo.GetCultureInfo("en")), Convert.ToDouble(SharedF.SharedFuncs.regRead("Settings", "Long"), CultureInfo.GetCultureInfo("en")), Convert.ToDouble(values[11], CultureInfo.GetCultureInfo("en")), Convert.ToDouble(values[12], CultureInfo.GetCultureInfo("en")), 'M')
            };
            return hamstn;
        }
    }
}
