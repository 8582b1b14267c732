/*
 * Keeps only the pipe-delimited rows whose second field exactly matches one of the values in a
 * quoted, comma-separated list. The list is parsed into a static field, which the per-row check
 * then reads.
 */
using SelroTro.Ogolne.Models.Reports;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelroTro.Raporty.Helpers
{
    public static class CollectionManipulation
    {
        private static string[] prefixes;
        
        public static string[] ReturnStringByFilter(string[] source, string lookingValue)
        {
            if (source.Length == 0 || string.IsNullOrEmpty(lookingValue))
                return source;

            List<string> returning = new List<string>();
            GetPrefixesIntoRedeableFormat(lookingValue);

            for (int i = 0; i < source.Length; i++)
            {
                // Example: the filter "'A1','B2'" becomes ["A1","B2"], so "x|B2|5" is kept and
                // "x|C3|5" is not. Spaces after commas are not trimmed, and each row needs at
                // least one '|'.
                if (IsPrefixInText(source[i].Split('|')[1]))
                {
                    returning.Add(source[i]);
                }
            }
            return returning.ToArray();
        }

        private static bool IsPrefixInText(string text) => prefixes.Any(a => a == text);

        private static void GetPrefixesIntoRedeableFormat(string pr) => prefixes = pr.Replace("'", "").Split(',');
    }
}
