// Part of the SQL Server stand-in (stubs/SqlServer).
// Runs one rewritten statement on SQLite and types its result columns as SQL Server would.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    public class Result
    {
        public List<Column> Columns;
        public List<object[]> Rows = new List<object[]>();
        public long Count = -1;
    }

    /// <summary>
    /// The values of sp_executesql's parameters.
    /// </summary>
    public static class Params
    {
        public static object ReadValue(BinaryReader r)
        {
            byte type = r.ReadByte();
            switch (type)
            {
                case 0x26: // INTN
                {
                    r.ReadByte();
                    int len = r.ReadByte();
                    return len == 0 ? null : len == 1 ? r.ReadByte() : len == 2 ? r.ReadInt16() : len == 4 ? r.ReadInt32() : (object)r.ReadInt64();
                }
                case 0x68: // BITN
                {
                    r.ReadByte();
                    int len = r.ReadByte();
                    return len == 0 ? null : (object)(r.ReadByte() != 0);
                }
                case 0x6D: // FLTN
                {
                    r.ReadByte();
                    int len = r.ReadByte();
                    return len == 0 ? null : len == 4 ? r.ReadSingle() : (object)r.ReadDouble();
                }
                case 0x6F: // DATETIMN
                {
                    r.ReadByte();
                    int len = r.ReadByte();
                    if (len == 0) return null;
                    if (len == 4) return new DateTime(1900, 1, 1).AddDays(r.ReadUInt16()).AddMinutes(r.ReadUInt16());
                    int days = r.ReadInt32();
                    int ticks = r.ReadInt32();
                    return new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks / 0.3));
                }
                case 0x2A: // DATETIME2N
                {
                    int scale = r.ReadByte();
                    int len = r.ReadByte();
                    if (len == 0) return null;
                    byte[] b = r.ReadBytes(len);
                    ulong time = 0;
                    for (int i = len - 4; i >= 0; i--) time = (time << 8) | b[i];
                    int day = b[len - 3] | (b[len - 2] << 8) | (b[len - 1] << 16);
                    return new DateTime(1, 1, 1).AddDays(day).AddTicks((long)(time * Math.Pow(10, 7 - scale)));
                }
                case 0xE7: case 0xEF: // NVARCHAR, NCHAR
                {
                    ushort max = r.ReadUInt16();
                    r.ReadBytes(5);
                    byte[] data = max == 0xFFFF ? ReadPlp(r) : ReadShort(r);
                    return data == null ? null : Encoding.Unicode.GetString(data);
                }
                case 0xA7: case 0xAF: // VARCHAR, CHAR
                {
                    ushort max = r.ReadUInt16();
                    r.ReadBytes(5);
                    byte[] data = max == 0xFFFF ? ReadPlp(r) : ReadShort(r);
                    return data == null ? null : Encoding.Latin1.GetString(data);
                }
                case 0xA5: case 0xAD: // VARBINARY, BINARY
                {
                    ushort max = r.ReadUInt16();
                    return max == 0xFFFF ? ReadPlp(r) : ReadShort(r);
                }
                case 0x63: // NTEXT
                {
                    r.ReadInt32();
                    r.ReadBytes(5);
                    r.ReadBytes(r.ReadByte() == 0 ? 0 : 0);
                    int len = r.ReadInt32();
                    return len < 0 ? null : Encoding.Unicode.GetString(r.ReadBytes(len));
                }
                default:
                    throw new InvalidOperationException($"parameter type 0x{type:X2} is not supported");
            }
        }

        private static byte[] ReadShort(BinaryReader r)
        {
            ushort len = r.ReadUInt16();
            return len == 0xFFFF ? null : r.ReadBytes(len);
        }

        private static byte[] ReadPlp(BinaryReader r)
        {
            ulong total = r.ReadUInt64();
            if (total == ulong.MaxValue)
                return null;
            var ms = new MemoryStream();
            while (true)
            {
                uint chunk = r.ReadUInt32();
                if (chunk == 0)
                    break;
                ms.Write(r.ReadBytes((int)chunk));
            }
            return ms.ToArray();
        }
    }

    public class Executor
    {
        private const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        private readonly SqliteConnection connection;
        private readonly string database;
        private readonly Batch batch;
        private readonly Dictionary<string, object> parameters;
        private readonly Action<string> use;

        public Executor(SqliteConnection connection, string database, Batch batch, Dictionary<string, object> parameters, Action<string> use)
        {
            this.connection = connection;
            this.database = database;
            this.batch = batch;
            this.parameters = parameters;
            this.use = use;
        }

        public Result Run(string statement)
        {
            Match m;
            // the catalogue of databases
            if ((m = Regex.Match(statement, @"^SELECT\s+database_id\s+FROM\s+sys\.databases\s+WHERE\s+Name\s*=\s*(\S+)$", I)).Success)
            {
                string name = batch.Literal(m.Groups[1].Value);
                var result = Table(new[] { ("database_id", SqlType.Int) });
                // database_id is the name's place in DatabaseNames, with master first and then the
                // files in name order, so an id can shift when a database is created, unlike SQL
                // Server, which keeps each database's id.
                if (Program.DatabaseExists(name))
                    result.Rows.Add(new object[] { DatabaseNames().FindIndex(n => n.Equals(name, StringComparison.OrdinalIgnoreCase)) + 1 });
                result.Count = result.Rows.Count;
                return result;
            }
            if (Regex.IsMatch(statement, @"^SELECT\s+name\s+from\s+(sys\.databases|sysdatabases)$", I))
            {
                var result = Table(new[] { ("name", SqlType.NVarChar) });
                // Only master and the databases found in the data folder are listed, where SQL
                // Server also lists tempdb, model and msdb.
                foreach (string name in DatabaseNames())
                    result.Rows.Add(new object[] { name });
                result.Count = result.Rows.Count;
                return result;
            }
            if ((m = Regex.Match(statement, @"^CREATE\s+DATABASE\s+(""[^""]+""|\w+)$", I)).Success)
            {
                string name = m.Groups[1].Value.Trim('"');
                if (Program.DatabaseExists(name))
                    throw new InvalidOperationException($"Database '{name}' already exists. Choose a different database name.");
                using (var c = new SqliteConnection("Data Source=" + Program.DatabaseFile(name)))
                {
                    c.Open();
                    using var cmd = c.CreateCommand();
                    cmd.CommandText = "CREATE TABLE IF NOT EXISTS __identity (tbl TEXT COLLATE NOCASE PRIMARY KEY, col TEXT);";
                    cmd.ExecuteNonQuery();
                }
                return new Result();
            }
            if ((m = Regex.Match(statement, @"^USE\s+(""[^""]+""|\w+)$", I)).Success)
            {
                use(m.Groups[1].Value.Trim('"'));
                return new Result();
            }
            // the catalogue views
            if ((m = Regex.Match(statement, @"^SELECT\s+table_name\s+FROM\s+(?:(""[^""]+""|\w+)\.)?INFORMATION_SCHEMA\.TABLES$", I)).Success)
            {
                var result = Table(new[] { ("table_name", SqlType.NVarChar) });
                string db = m.Groups[1].Success ? m.Groups[1].Value.Trim('"') : database;
                // Only tables are listed, where SQL Server's INFORMATION_SCHEMA.TABLES also lists
                // views.
                using (var c = Open(db))
                    foreach (var row in Query(c, "SELECT name FROM sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite_%' AND name NOT LIKE '\\_\\_%' ESCAPE '\\' ORDER BY name"))
                        result.Rows.Add(row);
                result.Count = result.Rows.Count;
                return result;
            }
            if ((m = Regex.Match(statement, @"^select\s+g\.COLUMN_NAME\s*,\s*g\.DATA_TYPE\s*,\s*g\.CHARACTER_MAXIMUM_LENGTH\s+from\s+INFORMATION_SCHEMA\.COLUMNS\s+AS\s+g\s+WHERE\s+g\.TABLE_NAME\s*=\s*(\S+)$", I)).Success)
            {
                var result = Table(new[] { ("COLUMN_NAME", SqlType.NVarChar), ("DATA_TYPE", SqlType.NVarChar), ("CHARACTER_MAXIMUM_LENGTH", SqlType.Int) });
                foreach (var (name, type) in TableColumns(batch.Literal(m.Groups[1].Value)))
                {
                    var t = Regex.Match(type, @"^(\w+)\s*(?:\(\s*(\d+)\s*\))?");
                    object length = t.Groups[2].Success ? (t.Groups[2].Value == "2147483647" ? -1 : int.Parse(t.Groups[2].Value)) : null;
                    result.Rows.Add(new object[] { name, t.Groups[1].Value.ToLowerInvariant(), length });
                }
                result.Count = result.Rows.Count;
                return result;
            }
            // OBJECT_ID('dbo.T', 'U'): the table, or NULL
            statement = Regex.Replace(statement, @"OBJECT_ID\s*\(\s*(\u0001\d+\u0002)\s*,\s*\u0001\d+\u0002\s*\)", mm =>
                "(SELECT name FROM sqlite_master WHERE type='table' AND name='" + Regex.Replace(batch.Literal(mm.Groups[1].Value), @"^(\[?dbo\]?\.)", "", RegexOptions.IgnoreCase).Replace("'", "''") + "' COLLATE NOCASE)", I);
            // sp_rename 't.old', 'new', 'COLUMN'
            if ((m = Regex.Match(statement, @"^EXEC\s+sp_RENAME\s+(\u0001\d+\u0002)\s*,\s*(\u0001\d+\u0002)\s*,\s*\u0001\d+\u0002$", I)).Success)
            {
                // The third argument is not read, so the call always renames a column, where SQL
                // Server also renames tables and other objects depending on that argument.
                string[] parts = batch.Literal(m.Groups[1].Value).Split('.');
                return Execute($"ALTER TABLE {Batch.Quote(parts[0])} RENAME COLUMN {Batch.Quote(parts[1])} TO {Batch.Quote(batch.Literal(m.Groups[2].Value))}");
            }
            if ((m = Regex.Match(statement, @"^ALTER\s+TABLE\s+(""[^""]+""|\w+)\s+ALTER\s+COLUMN\s+(""[^""]+""|\w+)\s+(.+)$", I)).Success)
                return AlterColumn(m.Groups[1].Value.Trim('"'), m.Groups[2].Value.Trim('"'), TSql.Rewrite(m.Groups[3].Value));

            statement = TSql.Rewrite(statement);

            // CREATE TABLE with an IDENTITY column: the column is filled from a sequence of its own
            if (Regex.IsMatch(statement, @"^CREATE\s+TABLE\s", I))
            {
                var identity = TSql.Identity(statement);
                string table = Regex.Match(statement, @"^CREATE\s+TABLE\s+(""[^""]+""|\w+)", I).Groups[1].Value.Trim('"');
                // The IDENTITY column is also made the table's PRIMARY KEY in this stub, which SQL
                // Server does not do unless the statement asks for it.
                if (identity.Success)
                    statement = statement.Substring(0, identity.Index) + identity.Groups[1].Value + " " + identity.Groups[2].Value + " PRIMARY KEY" + statement.Substring(identity.Index + identity.Length);
                var result = Execute(statement);
                if (identity.Success)
                {
                    Execute($"DROP TABLE IF EXISTS {Batch.Quote("__seq_" + table)}");
                    CreateIdentity(table, identity.Groups[1].Value.Trim('"'));
                }
                return result;
            }

            // OUTPUT INSERTED.col: RETURNING; the identity, which a trigger sets, read after the insert
            if ((m = Regex.Match(statement, @"^(INSERT\s+INTO\s+(""[^""]+""|\w+)\s*(?:\(.*?\))?)\s*OUTPUT\s+INSERTED\.(""[^""]+""|\w+)\s+(VALUES\s*\(.*\)|DEFAULT\s+VALUES)$", I)).Success)
            {
                string table = m.Groups[2].Value.Trim('"'), column = m.Groups[3].Value.Trim('"');
                if (!column.Equals(IdentityColumn(table), StringComparison.OrdinalIgnoreCase))
                    return Execute($"{m.Groups[1].Value} {m.Groups[4].Value} RETURNING {Batch.Quote(column)}");
                Execute($"{m.Groups[1].Value} {m.Groups[4].Value}");
                return Execute($"SELECT {Batch.Quote(column)} FROM {Batch.Quote(table)} WHERE rowid = last_insert_rowid()");
            }
            return Execute(statement);
        }

        private static Result Table((string name, SqlType type)[] columns) =>
            new Result { Columns = columns.Select(c => new Column { Name = c.name, Type = c.type }).ToList() };

        private static List<string> DatabaseNames() =>
            new[] { "master" }.Concat(Directory.GetFiles(Program.DataDir, "*.db").Select(f => Path.GetFileNameWithoutExtension(f)).OrderBy(n => n)).ToList();

        private SqliteConnection Open(string db)
        {
            var c = new SqliteConnection(db.Equals(database, StringComparison.OrdinalIgnoreCase) || db.Equals("master", StringComparison.OrdinalIgnoreCase)
                ? connection.ConnectionString : "Data Source=" + Program.DatabaseFile(db) + ";Mode=ReadOnly");
            c.Open();
            return c;
        }

        private static List<object[]> Query(SqliteConnection c, string sql)
        {
            using var cmd = c.CreateCommand();
            cmd.CommandText = sql;
            using var reader = cmd.ExecuteReader();
            var rows = new List<object[]>();
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>
        /// The columns of a table with their declared T-SQL types, in order.
        /// </summary>
        private List<(string name, string type)> TableColumns(string table) =>
            Query(connection, $"PRAGMA table_info({Batch.Quote(table)})").Select(r => ((string)r[1], (string)r[2])).ToList();

        private string IdentityColumn(string table) =>
            Query(connection, $"SELECT col FROM __identity WHERE tbl='{table.Replace("'", "''")}'").Select(r => (string)r[0]).FirstOrDefault();

        /// <summary>
        /// The identity of a new row comes from the table's sequence (AUTOINCREMENT), which, as on SQL
        /// Server, gives no value twice, also after the highest row was deleted.
        /// </summary>
        private void CreateIdentity(string table, string column)
        {
            string sequence = Batch.Quote("__seq_" + table);
            Execute($"INSERT OR REPLACE INTO __identity (tbl, col) VALUES ('{table.Replace("'", "''")}', '{column.Replace("'", "''")}')");
            Execute($"CREATE TABLE IF NOT EXISTS {sequence} (id INTEGER PRIMARY KEY AUTOINCREMENT)");
            // The trigger fills the column only when the insert left it NULL, so an explicit value
            // is kept without SET IDENTITY_INSERT, where SQL Server would refuse the insert.
            Execute($"CREATE TRIGGER IF NOT EXISTS {Batch.Quote("__identity_" + table)} AFTER INSERT ON {Batch.Quote(table)} WHEN NEW.{Batch.Quote(column)} IS NULL " +
                    $"BEGIN INSERT INTO {sequence} (id) VALUES (NULL); UPDATE {Batch.Quote(table)} SET {Batch.Quote(column)} = last_insert_rowid() WHERE rowid = NEW.rowid; DELETE FROM {sequence}; END");
        }

        /// <summary>
        /// ALTER COLUMN: SQLite rebuilds the table with the new type.
        /// </summary>
        private Result AlterColumn(string table, string column, string newType)
        {
            var columns = Query(connection, $"PRAGMA table_info({Batch.Quote(table)})");
            string identity = IdentityColumn(table);
            var defs = columns.Select(c =>
            {
                string name = (string)c[1];
                string type = name.Equals(column, StringComparison.OrdinalIgnoreCase) ? newType : (string)c[2];
                string def = Batch.Quote(name) + " " + TSql.TextNoCase(type);
                if (Convert.ToInt64(c[5]) > 0) def += " PRIMARY KEY";
                else if (Convert.ToInt64(c[3]) != 0) def += " NOT NULL";
                if (c[4] != null && !(c[4] is DBNull)) def += " DEFAULT " + c[4];
                return def;
            });
            string names = string.Join(",", columns.Select(c => Batch.Quote((string)c[1])));
            string tmp = Batch.Quote("__rebuild_" + table);
            Execute($"CREATE TABLE {tmp} ({string.Join(", ", defs)})");
            Execute($"INSERT INTO {tmp} (rowid, {names}) SELECT rowid, {names} FROM {Batch.Quote(table)}");
            Execute($"DROP TABLE {Batch.Quote(table)}");
            Execute($"ALTER TABLE {tmp} RENAME TO {Batch.Quote(table)}");
            if (identity != null)
            {
                Execute($"DROP TRIGGER IF EXISTS {Batch.Quote("__identity_" + table)}");
                CreateIdentity(table, identity);
            }
            return new Result();
        }

        /// <summary>
        /// Runs the statement with the literals put back and the parameters bound; rows are typed by the
        /// columns' declared types.
        /// </summary>
        private Result Execute(string statement)
        {
            using var cmd = connection.CreateCommand();
            cmd.CommandText = batch.Restore(statement);
            foreach (var p in parameters)
            {
                if (!Regex.IsMatch(statement, Regex.Escape(p.Key) + @"\b", RegexOptions.IgnoreCase))
                    continue;
                object value = p.Value switch
                {
                    null => DBNull.Value,
                    DateTime d => d.ToString(DateFormat, CultureInfo.InvariantCulture),
                    bool b => b ? 1 : 0,
                    _ => p.Value
                };
                cmd.Parameters.AddWithValue(p.Key, value);
            }
            using var reader = cmd.ExecuteReader();
            var result = new Result();
            if (reader.FieldCount == 0)
            {
                result.Count = reader.RecordsAffected >= 0 && Regex.IsMatch(statement, @"^(INSERT|UPDATE|DELETE)\b", I) ? reader.RecordsAffected : -1;
                return result;
            }
            result.Columns = new List<Column>();
            for (int i = 0; i < reader.FieldCount; i++)
                result.Columns.Add(new Column { Name = reader.GetName(i), Type = DeclaredType(reader, i) });
            bool first = true;
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                reader.GetValues(row);
                if (first)
                {
                    // A result column without a declared T-SQL type, such as an expression, takes
                    // its type from the first row's value: long is sent as INT, double as FLOAT
                    // and bytes as VARBINARY. It stays NVARCHAR when that value is NULL or text,
                    // whereas SQL Server types an expression from its operands.
                    for (int i = 0; i < row.Length; i++)
                        if (result.Columns[i].Type == SqlType.NVarChar && TypeOfValue(reader, i) is SqlType t)
                            result.Columns[i].Type = t;
                    first = false;
                }
                result.Rows.Add(row);
            }
            foreach (var c in result.Columns.Where(c => c.Type == SqlType.Int))
            {
                int i = result.Columns.IndexOf(c);
                // A column declared INT is sent as BIGINT when any value does not fit 32 bits, so
                // its reported type can vary from one result to the next, unlike SQL Server, where
                // the declared type fixes it.
                if (result.Rows.Any(r => r[i] is long l && (l > int.MaxValue || l < int.MinValue)))
                    c.Type = SqlType.BigInt;
            }
            result.Count = result.Rows.Count;
            return result;
        }

        /// <summary>
        /// The type of a result column: the declared type of a table column, the column's type for
        /// MAX/MIN of a column, INT for COUNT; NVARCHAR until a row shows otherwise.
        /// </summary>
        private SqlType DeclaredType(SqliteDataReader reader, int i)
        {
            string declared = null;
            try
            {
                declared = reader.GetDataTypeName(i);
            }
            catch (Exception)
            {
            }
            string name = reader.GetName(i);
            var aggregate = Regex.Match(name, @"^(MAX|MIN)\s*\(\s*(?:""?\w+""?\.)?""?(\w+)""?\s*\)$", RegexOptions.IgnoreCase);
            if (aggregate.Success)
            {
                foreach (var row in Query(connection, "SELECT name FROM sqlite_master WHERE type='table'"))
                {
                    var col = TableColumns((string)row[0]).FirstOrDefault(c => c.name.Equals(aggregate.Groups[2].Value, StringComparison.OrdinalIgnoreCase));
                    if (col.name != null)
                        return MapType(col.type) ?? SqlType.NVarChar;
                }
            }
            if (Regex.IsMatch(name, @"^COUNT\s*\(", RegexOptions.IgnoreCase))
                return SqlType.Int;
            return MapType(declared) ?? SqlType.NVarChar;
        }

        private static SqlType? TypeOfValue(SqliteDataReader reader, int i)
        {
            if (reader.IsDBNull(i))
                return null;
            object v = reader.GetValue(i);
            return v is long ? SqlType.Int : v is double ? SqlType.Float : v is byte[] ? SqlType.VarBinary : (SqlType?)null;
        }

        /// <summary>
        /// A declared T-SQL type as a TDS type; null for SQLite's own names of expression values
        /// (INTEGER, REAL, TEXT, BLOB), which the rows decide.
        /// </summary>
        public static SqlType? MapType(string declared)
        {
            if (string.IsNullOrEmpty(declared))
                return null;
            string t = declared.ToUpperInvariant();
            if (t == "INTEGER" || t == "REAL" || t == "TEXT" || t == "BLOB") return null;
            if (t.StartsWith("BIGINT")) return SqlType.BigInt;
            if (t.StartsWith("TINYINT")) return SqlType.TinyInt;
            if (t.StartsWith("SMALLINT")) return SqlType.SmallInt;
            if (t.StartsWith("INT") || t == "COUNTER") return SqlType.Int;
            if (t.StartsWith("BIT")) return SqlType.Bit;
            // DATE and SMALLDATETIME are sent as DATETIME, and DECIMAL, NUMERIC and MONEY as
            // FLOAT, unlike SQL Server, which keeps each of these types apart in its results.
            if (t.StartsWith("DATE") || t.StartsWith("SMALLDATETIME")) return SqlType.DateTime;
            if (t.StartsWith("FLOAT") || t.StartsWith("DECIMAL") || t.StartsWith("NUMERIC") || t.StartsWith("MONEY")) return SqlType.Float;
            if (t.Contains("BINARY") || t.StartsWith("IMAGE")) return SqlType.VarBinary;
            return SqlType.NVarChar;
        }
    }
}
