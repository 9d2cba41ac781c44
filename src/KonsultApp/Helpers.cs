/*
 * Turns a template token into a zero-based column index by removing angle brackets and a fixed set
 * of lower-case tag words, then parsing whatever remains.
 */
using System;
using RenlaLio.ApplicationObjects;

namespace KonsultApp
{
    public static class Helpers
    {
        public static class TextHelpers
        {
            /// <summary>
            /// Example Col<3>
            /// will have cIndex=2
            /// </summary>
            public static int ColValue_GetIndex(string parameter)
            {
                int c = 0;
                parameter = RemoveKnownTags(parameter);
                Int32.TryParse(parameter, out c);
                // Converts from one-based to zero-based: "colvalue<3>" becomes "3", giving 2; text
                // that does not parse leaves c at 0, giving -1.
                return c = c - 1;
            }
            public static string RemoveDelimiters(string parameter)
            {
                return parameter.Replace("<", "").Replace(">", "");
            }
            public static string RemoveKnownTags(string parameter)
            {
                return RemoveDelimiters(parameter).Replace("lineend", "").Replace("tableend", "").Replace("linestart", "").Replace("tablestart", "").Replace("colvalue", "");
            }
        }
    }
}
