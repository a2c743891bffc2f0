/*
 * Reads fixed-position hex fields from a TETRA string; each property turns its characters into
 * decimal text.
 */
using System;

namespace DV1_Control
{
    public class TetraInfo
    {
        private string fulltrn;

        public TetraInfo(string infulltrn)
        {
            fulltrn = infulltrn;
        }

        public string cc
        {
            get
            {
                // Each of these properties parses two hex characters, so cc needs at least 25
                // characters. A shorter string throws ArgumentOutOfRangeException, and non-hex
                // text throws FormatException.
                return Int32.Parse(fulltrn.Substring(23, 2), System.Globalization.NumberStyles.HexNumber).ToString();
            }
        }
        public string mnc
        {
            get
            {
                return Int32.Parse(fulltrn.Substring(19, 2), System.Globalization.NumberStyles.HexNumber).ToString();
            }
        }
        public string mcc
        {
            get
            {
                return Int32.Parse(fulltrn.Substring(15, 2), System.Globalization.NumberStyles.HexNumber).ToString();
            }
        }
        public string mc
        {
            get
            {
                // Joins four byte pairs in reverse order into one 32-bit value, e.g. characters
                // 7–14 "01020304" become 0x04030201 = 67305985.
                return UInt32.Parse(fulltrn.Substring(13, 2) + fulltrn.Substring(11, 2) + fulltrn.Substring(9, 2) + fulltrn.Substring(7, 2), System.Globalization.NumberStyles.HexNumber).ToString();
            }
        }
    }
}
