// Stand-in for the Jet OLE DB provider (System.Data.OleDb): the Jet SQL rewrites and the Jet
// functions (now, DateAdd, Format) that SQLite lacks, registered as SQLite user functions.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        private static readonly Regex Identity = new Regex(@"@@identity", RegexOptions.IgnoreCase);
        private static readonly Regex Placeholder = new Regex(@"@[A-Za-z_][A-Za-z0-9_]*");
        private static readonly Regex GluedNumber = new Regex(@"(?<![\w.])(\d+)(?=[A-Za-z_])");
        private static readonly Regex Top = new Regex(@"^\s*select\s+top\s+(\d+)\s", RegexOptions.IgnoreCase);
        private static readonly string[] DateFormats = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss.FFFFFFF" };

        /// <summary>
        /// Outside quotes: @@identity → last_insert_rowid(), @name → ?, "0and" → "0 and"; then a
        /// leading "select top N" becomes "select … limit N".
        /// </summary>
        public static string Translate(string sql)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                int end = i;
                if (sql[i] == '\'' || sql[i] == '"')
                {
                    end = sql.IndexOf(sql[i], i + 1);
                    end = end < 0 ? sql.Length : end + 1;
                    sb.Append(sql, i, end - i);
                }
                else
                {
                    while (end < sql.Length && sql[end] != '\'' && sql[end] != '"')
                        end++;
                    string plain = Identity.Replace(sql.Substring(i, end - i), "last_insert_rowid()");
                    plain = Placeholder.Replace(plain, "?");
                    sb.Append(GluedNumber.Replace(plain, "$1 "));
                }
                i = end;
            }
            string result = sb.ToString();
            Match top = Top.Match(result);
            if (top.Success)
                result = "select " + result.Substring(top.Length) + " limit " + top.Groups[1].Value;
            return result;
        }

        public static string Text(DateTime date)
        {
            return date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public static bool TryDate(object value, out DateTime date)
        {
            string s = Convert.ToString(value, CultureInfo.InvariantCulture);
            return DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }
    }

    /// <summary>Jet now(): local time as yyyy-MM-dd HH:mm:ss text.</summary>
    [SqliteFunction(Name = "now", Arguments = 0, FuncType = FunctionType.Scalar)]
    internal class JetNow : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            // Jet's Now() yields a date/time value. This stub returns text in yyyy-MM-dd HH:mm:ss
            // form, so fractions of a second are dropped.
            return JetSql.Text(DateTime.Now);
        }
    }

    /// <summary>Jet DateAdd(interval, n, date); the code only uses the month interval 'm'.</summary>
    [SqliteFunction(Name = "DateAdd", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal class JetDateAdd : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            // Jet's DateAdd also takes other intervals, such as "yyyy", "d" and "h". This stub
            // accepts only "m" and throws NotSupportedException for any other interval.
            if (!"m".Equals(Convert.ToString(args[0]), StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("DateAdd interval " + args[0]);
            DateTime date;
            if (args[2] is DBNull || !JetSql.TryDate(args[2], out date))
                return DBNull.Value;
            return JetSql.Text(date.AddMonths(Convert.ToInt32(args[1])));
        }
    }

    /// <summary>
    /// Jet Format(date, pattern), overriding SQLite's own format() (printf). Tokens are
    /// case-insensitive: yyyy/yy, m/mm (minutes right after an hour token, else month), d/dd,
    /// h/hh (24-hour), n/nn, s/ss; anything else is copied. NULL stays NULL.
    /// </summary>
    [SqliteFunction(Name = "format", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal class JetFormat : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            DateTime date;
            // Jet's Format also formats numbers and text. Here any value that does not parse as a
            // date comes back unchanged, and the pattern is ignored.
            if (args[0] is DBNull || !JetSql.TryDate(args[0], out date))
                return args[0];
            string pattern = Convert.ToString(args[1]);
            StringBuilder sb = new StringBuilder();
            char last = ' ';
            for (int i = 0; i < pattern.Length;)
            {
                char c = char.ToLowerInvariant(pattern[i]);
                int n = 1;
                while (i + n < pattern.Length && char.ToLowerInvariant(pattern[i + n]) == c)
                    n++;
                string digits = n > 1 ? "00" : "0";
                switch (c)
                {
                    case 'y': sb.Append(n > 2 ? date.Year.ToString("0000") : (date.Year % 100).ToString("00")); break;
                    case 'm': sb.Append((last == 'h' ? date.Minute : date.Month).ToString(digits)); break;
                    case 'd': sb.Append(date.Day.ToString(digits)); break;
                    case 'h': sb.Append(date.Hour.ToString(digits)); break;
                    case 'n': sb.Append(date.Minute.ToString(digits)); break;
                    case 's': sb.Append(date.Second.ToString(digits)); break;
                    default: sb.Append(pattern, i, n); break;
                }
                if ("ymdhns".IndexOf(c) >= 0)
                    last = c;
                i += n;
            }
            return sb.ToString();
        }
    }
}
