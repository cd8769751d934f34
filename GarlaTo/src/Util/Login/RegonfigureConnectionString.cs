/*
 * Rebuilds a SQL Server connection string from an existing one. Only its Data Source and Initial
 * Catalog are kept, the given user and password are put in, and every other key of the old string
 * is dropped.
 */
using System.Text.RegularExpressions;

namespace GarlaTo.Util.Login
{
    public class RegonfigureConnectionString
    {
        private static string template =
            "Data Source={0};Initial Catalog={1};User={2};Password={3}";

        /// <summary>
        /// Captures the value up to the next ';', and the key match ignores case. If the key is
        /// absent, the group value is an empty string.
        /// </summary>
        private static Regex DataSource =
            new Regex(@"Data Source=(?<DataSource>[^;]+)", RegexOptions.IgnoreCase);

        private static Regex InitialCatalog =
            new Regex(@"Initial Catalog=(?<InitialCatalog>[^;]+)", RegexOptions.IgnoreCase);

        public static string Reconfire(string oldString, string user, string password)
        {
            Match match = DataSource.Match(oldString);
            if (match == null)
            {
                throw new DIException(
                    "Неправильная строка подключения к БД в конфигурационном файле");
            }
            string ds = match.Groups["DataSource"].Value;

            match = InitialCatalog.Match(oldString);
            if (match == null)
            {
                throw new DIException(
                    "Неправильная строка подключения к БД в конфигурационном файле");
            }

            string ic = match.Groups["InitialCatalog"].Value;
            // User and password are quoted when needed, so a ';' in either stays part of the value.
            string result = string.Format(
                template,
                ds,
                ic,
                QuoteValue(user),
                QuoteValue(password));

            return result;
        }

        /// <summary>
        /// Wraps a value in double quotes and doubles any inner quotes when it contains ';', a
        /// quote, or leading or trailing whitespace; for example, pa;ss becomes "pa;ss" and a"b
        /// becomes "a""b". Null and plain values pass through unchanged, and null then formats as
        /// empty.
        /// </summary>
        private static string QuoteValue(string value)
        {
            if (value == null
                || (value.IndexOfAny(new[] { ';', '\'', '"' }) < 0 && value.Trim() == value))
            {
                return value;
            }
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
