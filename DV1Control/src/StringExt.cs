/*
 * IsNumeric tells whether text parses as a double under en-US rules, where a comma groups
 * thousands and a point marks decimals.
 */
using System.Globalization;
using System.Windows.Forms;

namespace DV1_Control
{
    public static class StringExt
    {
        public static bool IsNumeric(this string text)
        {
            double test;
            return double.TryParse(text, NumberStyles.Number, new CultureInfo("en-US"), out test);
        }
    }
}
