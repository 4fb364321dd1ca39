namespace FGWS
{
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    public static class StringHelper
    {
        /// <summary>
        /// Replaces the first occurrence of pattern only; text without it comes back unchanged.
        /// </summary>
        public static string ReplaceFirstOnly(string s, string pattern, string replacement)
        {
            int i = s.IndexOf(pattern);
            if (i < 0)
                return s;
            return s.Substring(0, i) + replacement + s.Substring(i + pattern.Length);
        }

        public static int Get_first_tab_delim_int_field(string line)
        {
            return int.Parse(line.Split('\t')[0]);
        }

        /// <summary>
        /// The tab-separated fields before the first field equal to pattern, e.g. "3\t7\tSUBID"
        /// gives { "3", "7" }.
        /// </summary>
        public static string[] GetTabDelimTokensUpToPattern(string line, string pattern)
        {
            List<string> tokens = new List<string>();
            foreach (string tok in line.Split('\t'))
            {
                if (tok == pattern)
                    break;
                tokens.Add(tok);
            }
            return tokens.ToArray();
        }

        /// <summary>
        /// Index of the field equal to colheader among the fields split at runs of white space; a
        /// line that begins with white space has an empty field at index 0. -1 if not found.
        /// </summary>
        public static int GetColIndexWhitespaceDelimField(string line, string colheader)
        {
            string[] fields = Regex.Split(line, @"\s+");
            return System.Array.IndexOf(fields, colheader);
        }
    }
}
