// Part of the SQL Server stand-in (stubs/SqlServer).
// The T-SQL that the program sends and SQLite does not take, rewritten for SQLite: only the
// constructs the program uses.
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer
{
    /// <summary>
    /// A batch with its string literals taken out (as \u0001n\u0002), its bracket identifiers written
    /// "like this", split into statements.
    /// </summary>
    public class Batch
    {
        public readonly List<string> Literals = new List<string>();
        public readonly List<string> Statements = new List<string>();
        private static readonly Regex placeholder = new Regex("\u0001(\\d+)\u0002");

        public Batch(string sql)
        {
            var text = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'')
                {
                    var lit = new StringBuilder();
                    i++;
                    while (i < sql.Length)
                    {
                        if (sql[i] == '\'' && i + 1 < sql.Length && sql[i + 1] == '\'') { lit.Append('\''); i += 2; continue; }
                        if (sql[i] == '\'') { i++; break; }
                        lit.Append(sql[i++]);
                    }
                    // N'...' is a unicode literal on SQL Server; SQLite's literals are unicode.
                    if (text.Length > 0 && (text[text.Length - 1] == 'N' || text[text.Length - 1] == 'n') &&
                        (text.Length == 1 || !char.IsLetterOrDigit(text[text.Length - 2]) && text[text.Length - 2] != '_'))
                        text.Length--;
                    text.Append('\u0001').Append(Literals.Count).Append('\u0002');
                    Literals.Add(DateLiteral(lit.ToString()));
                }
                else if (c == '[')
                {
                    var id = new StringBuilder();
                    i++;
                    while (i < sql.Length)
                    {
                        if (sql[i] == ']' && i + 1 < sql.Length && sql[i + 1] == ']') { id.Append(']'); i += 2; continue; }
                        if (sql[i] == ']') { i++; break; }
                        id.Append(sql[i++]);
                    }
                    text.Append(Quote(id.ToString()));
                }
                else
                {
                    text.Append(c);
                    i++;
                }
            }
            string all = RewriteBatch(text.ToString());
            foreach (string statement in all.Split(';'))
            {
                if (!string.IsNullOrWhiteSpace(statement))
                    Statements.Add(statement.Trim());
            }
        }

        public static string Quote(string identifier) => "\"" + identifier.Replace("\"", "\"\"") + "\"";

        public string Literal(string placeholderText)
        {
            var m = placeholder.Match(placeholderText);
            return m.Success ? Literals[int.Parse(m.Groups[1].Value)] : placeholderText.Trim();
        }

        /// <summary>
        /// The statement with its literals put back as SQLite literals.
        /// </summary>
        public string Restore(string statement) =>
            placeholder.Replace(statement, m => "'" + Literals[int.Parse(m.Groups[1].Value)].Replace("'", "''") + "'");

        /// <summary>
        /// yyyyMMdd HH:mm:ss.fff, SQL Server's language-independent date form, as the stored form.
        /// </summary>
        private static string DateLiteral(string s)
        {
            var m = Regex.Match(s, @"^(\d{4})(\d{2})(\d{2}) (\d{2}:\d{2}:\d{2}(?:\.\d{1,3})?)$");
            return m.Success ? $"{m.Groups[1].Value}-{m.Groups[2].Value}-{m.Groups[3].Value} {m.Groups[4].Value}" : s;
        }

        /// <summary>
        /// The customer insert with a table variable, OUTPUT INTO and @@ROWCOUNT as one INSERT ... RETURNING.
        /// </summary>
        private static string RewriteBatch(string sql) =>
            Regex.Replace(sql,
                @"declare\s+@(\w+)\s+table\s*\([^;]*\)\s*;\s*(INSERT\s+INTO\s+.*?)\s+OUTPUT\s+INSERTED\.(\S+)\s+INTO\s+@\1\s+(.*?)\s*;\s*SELECT\s[^;]*@@ROWCOUNT\s*>\s*0\s*;?",
                "$2 OUTPUT INSERTED.$3 $4;", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    }

    public static class TSql
    {
        private const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        public const string Now = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";

        /// <summary>
        /// The plain rewrites of one statement.
        /// </summary>
        public static string Rewrite(string s)
        {
            s = Regex.Replace(s, @"(?<![\w""])(?:""dbo""|dbo|"""")\.", "", I);
            s = Regex.Replace(s, @"DATEADD\s*\(\s*SECOND\s*,\s*(-?\d+)\s*,\s*GETDATE\s*\(\s*\)\s*\)", "strftime('%Y-%m-%d %H:%M:%f','now','localtime','$1 seconds')", I);
            s = Regex.Replace(s, @"GETDATE\s*\(\s*\)", Now, I);
            s = Regex.Replace(s, @"^SELECT\s+TOP\s+(\d+)\s+(.*)$", "SELECT $2 LIMIT $1", I);
            s = Regex.Replace(s, @"\(\s*MAX\s*\)", "(2147483647)", I);
            if (Regex.IsMatch(s, @"^(CREATE\s+TABLE|ALTER\s+TABLE\s+\S+\s+ADD)\b", I))
                s = TextNoCase(s);
            return s;
        }

        /// <summary>
        /// Text columns compare without case, as on SQL Server's default collation.
        /// </summary>
        public static string TextNoCase(string columnDefinitions) =>
            Regex.Replace(columnDefinitions, @"\b(N?VARCHAR|N?CHAR|N?TEXT)\b(\s*\(\s*\d+\s*\))?", "$1$2 COLLATE NOCASE", I);

        public static Match Identity(string createTable) =>
            Regex.Match(createTable, @"(""[^""]+""|\w+)\s+(INT|BIGINT)\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)\s*(?:NOT\s+NULL\s*)?PRIMARY\s+KEY", I);
    }
}
