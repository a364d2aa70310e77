using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace WPCServer.WPC.Common
{
    /// <summary>
    /// Conversions shared by the wire list. Numbers are read with ',' or '.' as the decimal sign.
    /// </summary>
    public static class Glob
    {
        private const double MmPerInch = 25.4;

        private static readonly Dictionary<double, string> _awg = new Dictionary<double, string>
        {
            { 0.08, "AWG28" }, { 0.14, "AWG26" }, { 0.25, "AWG24" }, { 0.34, "AWG22" }, { 0.5, "AWG20" },
            { 0.75, "AWG18" }, { 1, "AWG17" }, { 1.5, "AWG16" }, { 2.5, "AWG14" }, { 4, "AWG12" },
            { 6, "AWG10" }, { 10, "AWG8" }, { 16, "AWG6" }, { 25, "AWG4" }, { 35, "AWG2" }, { 50, "AWG1" }
        };

        /// <summary>
        /// Throws on text that is no number.
        /// </summary>
        public static double ToDouble(string value)
        {
            return double.Parse(value.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static bool TryToDouble(string value, out double d)
        {
            return double.TryParse(value?.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        /// <summary>
        /// "AWG16" for "1,50" or "1.5"; "" when the cross-section is unknown.
        /// </summary>
        public static string Mm2Awg(string mm2)
        {
            double d;
            string awg;
            return TryToDouble(mm2, out d) && _awg.TryGetValue(d, out awg) ? awg : "";
        }

        /// <summary>
        /// Inches with up to two comma decimals; "" when the text is no number.
        /// </summary>
        public static string Mm2Zoll(string mm)
        {
            double d;
            return TryToDouble(mm, out d) ? (d / MmPerInch).ToString("0.##", CultureInfo.InvariantCulture).Replace('.', ',') : "";
        }

        /// <summary>
        /// Whole millimetres; "" when the text is no number.
        /// </summary>
        public static string Zoll2mm(string inch)
        {
            double d;
            return TryToDouble(inch, out d) ? Math.Round(d * MmPerInch).ToString(CultureInfo.InvariantCulture) : "";
        }

        /// <summary>
        /// The file's bytes as Base64 text.
        /// </summary>
        public static void BinaryFile2String(string path, ref string data)
        {
            data = Convert.ToBase64String(File.ReadAllBytes(path));
        }
    }
}
