namespace FGWS
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Number formatting for the model files: en-GB whatever the machine culture, so '.' is always
    /// the decimal point.
    /// </summary>
    public static class FConv
    {
        private static readonly CultureInfo UK = CultureInfo.GetCultureInfo("en-GB");

        public static string Do(float f)
        {
            return f.ToString(UK);
        }

        /// <summary>
        /// Any value from a data row; DBNull gives an empty string.
        /// </summary>
        public static string Do(object o)
        {
            return Convert.ToString(o, UK);
        }

        public static float ParseUK(string s)
        {
            return float.Parse(s, NumberStyles.Float, UK);
        }
    }
}
