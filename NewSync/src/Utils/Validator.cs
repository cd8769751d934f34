/*
 * Reports whether text contains the word drop or delete, in any case, at the start of any line or
 * after whitespace, and followed by whitespace. Two shared static regular expressions do the
 * matching.
 */
using System;
using System.Text.RegularExpressions;


namespace NewSync.Utils
{
    public class Validator
    {
        public static Regex Drop = new Regex(@"(^|\s)drop\s", RegexOptions.IgnoreCase | RegexOptions.Multiline);
        public static Regex Delete = new Regex(@"(^|\s)delete\s", RegexOptions.IgnoreCase | RegexOptions.Multiline);

        public static bool IsDrop(String line)
        {
            return Drop.IsMatch(line);
        }
        public static bool IsDelete(String line)
        {
            return Delete.IsMatch(line);
        }
    }
}
