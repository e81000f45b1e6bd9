// Stand-in for SQL Server: runs the translated statements of one session on SQLite (Microsoft.Data.Sqlite's connection,
// SQLitePCL statements so that each statement's declared column types give the TDS types back), maps SQLite's errors to
// SQL Server's error numbers, and converts values between SQL Server types and SQLite's storage.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn
{
    /// <summary>A SQL Server type as TDS describes it.</summary>
    internal class SqlType
    {
        public const byte IntN = 0x26, BitN = 0x68, FltN = 0x6D, DecimalN = 0x6A, NumericN = 0x6C, MoneyN = 0x6E, DateTimeN = 0x6F,
            DateN = 0x28, TimeN = 0x29, DateTime2N = 0x2A, DateTimeOffsetN = 0x2B, Guid = 0x24,
            NVarChar = 0xE7, NChar = 0xEF, VarChar = 0xA7, Char = 0xAF, VarBinary = 0xA5, Binary = 0xAD, Text = 0x23, NText = 0x63, Image = 0x22, Xml = 0xF1;

        public byte Tds;
        public int Size;        // bytes (fixed types) or max bytes (strings); -1 = max (PLP)
        public byte Prec, Scale;

        public SqlType(byte tds, int size, byte prec = 0, byte scale = 0) { Tds = tds; Size = size; Prec = prec; Scale = scale; }

        public bool IsString => Tds == NVarChar || Tds == NChar || Tds == VarChar || Tds == Char || Tds == Text || Tds == NText || Tds == Xml;
        public bool IsUnicode => Tds == NVarChar || Tds == NChar || Tds == NText || Tds == Xml;

        /// <summary>The SQL Server type of a declared column type ("nvarchar(50)", "decimal(18,2)"); null when unknown.</summary>
        public static SqlType FromDecl(string decl)
        {
            if (string.IsNullOrWhiteSpace(decl)) return null;
            var m = Regex.Match(decl.Trim().Trim('"'), @"^(\w+)\s*(?:\(\s*(-?\d+|max)\s*(?:,\s*(\d+)\s*)?\))?", RegexOptions.IgnoreCase);
            string n = m.Groups[1].Value.ToLowerInvariant();
            string lengthText = m.Groups[2].Value.ToLowerInvariant();
            int len = lengthText == "" ? 0 : lengthText == "max" ? -1 : int.Parse(lengthText);
            byte scale = m.Groups[3].Success ? byte.Parse(m.Groups[3].Value) : (byte)0;
            switch (n)
            {
                case "int": case "integer": return new SqlType(IntN, 4);
                case "bigint": return new SqlType(IntN, 8);
                case "smallint": return new SqlType(IntN, 2);
                case "tinyint": return new SqlType(IntN, 1);
                case "bit": return new SqlType(BitN, 1);
                case "float": case "double": return new SqlType(FltN, 8);
                case "real": return new SqlType(FltN, 4);
                case "decimal": case "numeric": case "dec":
                    byte p = len > 0 ? (byte)len : (byte)18;
                    return new SqlType(DecimalN, p <= 9 ? 5 : p <= 19 ? 9 : p <= 28 ? 13 : 17, p, scale);
                case "money": return new SqlType(MoneyN, 8);
                case "smallmoney": return new SqlType(MoneyN, 4);
                case "datetime": case "smalldatetime": return new SqlType(DateTimeN, 8);
                case "date": return new SqlType(DateN, 3);
                case "datetime2": return new SqlType(DateTime2N, 8, 0, 7);
                case "time": return new SqlType(TimeN, 5, 0, 7);
                case "uniqueidentifier": return new SqlType(Guid, 16);
                case "nvarchar": case "nchar": case "sysname": case "datetimeoffset":
                    int nl = n == "sysname" ? 128 : n.StartsWith("date") ? 64 : len == 0 ? 1 : len;
                    return new SqlType(NVarChar, nl < 0 || nl > 4000 ? -1 : nl * 2);
                case "ntext": case "xml": return new SqlType(NVarChar, -1);
                case "varchar": case "char": return new SqlType(VarChar, len < 0 || len > 8000 ? -1 : Math.Max(len, 1));
                case "text": return new SqlType(VarChar, -1);
                case "varbinary": case "binary": return new SqlType(VarBinary, len < 0 || len > 8000 ? -1 : Math.Max(len, 1));
                case "image": return new SqlType(VarBinary, -1);
                case "timestamp": case "rowversion": return new SqlType(VarBinary, 8);
                default: return null;
            }
        }

        /// <summary>The CLR value of a SQLite value for this type (DBNull for null); FormatException when it does not convert.</summary>
        public object FromSqlite(object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            var inv = CultureInfo.InvariantCulture;
            switch (Tds)
            {
                case IntN:
                    long l = v is string s ? (long)decimal.Parse(s, NumberStyles.Float, inv) : Convert.ToInt64(v is double d ? Math.Truncate(d) : v);
                    if (Size == 4 && (l < int.MinValue || l > int.MaxValue) || Size == 2 && (l < short.MinValue || l > short.MaxValue) || Size == 1 && (l < 0 || l > 255))
                        throw new OverflowException();
                    return l;
                case BitN: return v is string b ? (b == "1" || b.Equals("true", StringComparison.OrdinalIgnoreCase)) : Convert.ToDouble(v) != 0;
                case FltN: return v is string f ? double.Parse(f, inv) : Convert.ToDouble(v);
                case DecimalN: case MoneyN: return v is string m ? decimal.Parse(m, NumberStyles.Float, inv) : Convert.ToDecimal(v);
                case DateTimeN: case DateN: case DateTime2N:
                    if (!(v is string ds)) throw new FormatException();
                    return DateTime.Parse(ds, inv, DateTimeStyles.AllowWhiteSpaces);
                case TimeN: return TimeSpan.Parse((string)v, inv);
                case Guid: return v is byte[] g ? new Guid(g) : System.Guid.Parse((string)v);
                case VarBinary: return v is byte[] ? v : v is string bs ? System.Text.Encoding.UTF8.GetBytes(bs) : BitConverter.GetBytes(Convert.ToInt64(v));
                default:
                    return v is double dv ? dv.ToString("R", inv) : v is byte[] by ? BitConverter.ToString(by).Replace("-", "") : Convert.ToString(v, inv);
            }
        }

        /// <summary>The SQLite value of a parameter value: integers, doubles, text (dates as "yyyy-MM-dd HH:mm:ss.fff", guids in capitals) and blobs.</summary>
        public static object ToSqlite(object v)
        {
            switch (v)
            {
                case null: case DBNull _: return null;
                case bool b: return b ? 1L : 0L;
                case byte _: case short _: case int _: case long _: return Convert.ToInt64(v);
                case float _: case double _: case decimal _: return Convert.ToDouble(v);
                case DateTime dt: return dt.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
                case DateTimeOffset dto: return dto.ToString("yyyy-MM-dd HH:mm:ss.fffffff zzz", CultureInfo.InvariantCulture);
                case TimeSpan ts: return ts.ToString("c");
                case Guid g: return g.ToString().ToUpperInvariant();
                case byte[] bytes: return bytes;
                default: return Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }
    }

    internal class Column
    {
        public string Name;
        public SqlType Type;
        public string Decl;
    }

    /// <summary>An error that goes back to the client as a TDS ERROR token (and so as SqlException).</summary>
    internal class SqlError : Exception
    {
        public int Number;
        public byte Class;
        public SqlError(int number, byte cls, string message) : base(message) { Number = number; Class = cls; }
    }

    /// <summary>One session's SQLite connection: runs batches and writes their results as TDS tokens.</summary>
    internal class SqliteEngine : IDisposable
    {
        public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        private static readonly Regex DateText = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d(\.\d+)?$");

        private readonly SqliteConnection _connection;
        private readonly sqlite3 _db;
        public bool NoCount, FmtOnly;
        private long? _ScopeIdentity;
        public static bool Trace;

        static SqliteEngine()
        {
            // Debian's libsqlite3 (libsqlite3-0) through SQLitePCLRaw.provider.sqlite3: Mono maps "sqlite3" to libsqlite3.so.0.
            raw.SetProvider(new SQLite3Provider_sqlite3());
        }

        public SqliteEngine(string path)
        {
            _connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString());
            _connection.Open();
            _connection.CreateFunction("newid", () => System.Guid.NewGuid().ToString().ToUpperInvariant());
            _connection.CreateFunction("concat", (object[] values) => string.Concat(values)); // NULL as '', as SQL Server's CONCAT
            _connection.CreateFunction("tsql_right", (string text, long count) => text == null || text.Length <= count ? text : text.Substring(text.Length - (int)count));
            // the last identity value an insert of this session gave (the tables' identity triggers set it)
            _connection.CreateFunction("set_scope_identity", (long value) => (_ScopeIdentity = value).Value);
            _connection.CreateFunction("scope_identity", () => _ScopeIdentity);
            _db = _connection.Handle;
            raw.sqlite3_busy_timeout(_db, 30000);
            Run("PRAGMA foreign_keys = ON", null, null);
        }

        public bool InTransaction => raw.sqlite3_get_autocommit(_db) == 0;

        public void Dispose() => _connection.Dispose();

        /// <summary>Resets the session as SQL Server does for a pooled connection: no transaction, no temporary tables, default options.</summary>
        public void Reset()
        {
            if (InTransaction) Run("ROLLBACK", null, null);
            var temps = new List<object[]>();
            Run("SELECT name FROM temp.sqlite_master WHERE type = 'table'", null, temps);
            foreach (object[] t in temps) Run("DROP TABLE temp." + new Tok(TokKind.Ident, (string)t[0]), null, null);
            NoCount = FmtOnly = false;
        }

        /// <summary>Runs a T-SQL batch; writes result sets, DONE (or DONEINPROC inside an RPC) and, on the first error, ERROR and stops.</summary>
        public bool Execute(string batch, Dictionary<string, object> parameters, TdsWriter w, bool inProc)
        {
            byte done = inProc ? TdsWriter.DoneInProc : TdsWriter.Done;
            if (Trace) Console.WriteLine("-- " + batch + (parameters == null ? "" : " -- " + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value))));
            bool noCount = NoCount, fmtOnly = FmtOnly;
            try
            {
                foreach (Stmt s in TSqlTranslator.Translate(batch))
                {
                    long count = ExecuteOne(s, parameters, w, out bool counted);
                    w.WriteDone(done, (ushort)(DoneMore | (counted && !NoCount ? DoneCount : 0)), (ushort)s.CurCmd, count);
                }
                return true;
            }
            catch (SqlError e)
            {
                w.WriteError(e.Number, e.Class, e.Message);
                w.WriteDone(done, DoneError | DoneMore, 0, 0);
                return false;
            }
            finally
            {
                if (inProc) { NoCount = noCount; FmtOnly = fmtOnly; } // SET inside sp_executesql ends with it
            }
        }

        private long ExecuteOne(Stmt s, Dictionary<string, object> parameters, TdsWriter w, out bool counted)
        {
            counted = false;
            switch (s.Kind)
            {
                case "SET":
                    if (s.Option == "NOCOUNT") NoCount = s.On;
                    if (s.Option == "FMTONLY") FmtOnly = s.On;
                    return 0;
                case "NOOP": return 0;
                case "BEGIN": Run("BEGIN IMMEDIATE", null, null); return 0; // writers wait for each other, as under SQL Server locks
                case "COMMIT": Run("COMMIT", null, null); return 0;
                case "ROLLBACK": Run("ROLLBACK", null, null); return 0;
                case "EXEC": throw new SqlError(2812, 16, $"Could not find stored procedure '{s.Target}'.");
            }
            if (FmtOnly)
            {
                if (s.Kind == "SQL" && s.CurCmd == 0xC1)
                {
                    List<Column> cols = Run(s.Sql, parameters, null, true);
                    InferTypes(cols, new List<object[]>());
                    w.WriteColMetadata(cols);
                }
                return 0;
            }
            if (s.Kind == "SELECTINTO")
            {
                List<Column> cols = Run(s.Sql, parameters, new List<object[]>(), true);
                string target = new Tok(TokKind.Ident, s.Target).ToString();
                Run($"CREATE {(s.Target.StartsWith("#") ? "TEMP " : "")}TABLE {target} ({string.Join(", ", cols.Select(c => new Tok(TokKind.Ident, c.Name) + " " + c.Decl))})", null, null);
                Run($"INSERT INTO {target} {s.Sql}", parameters, null);
                counted = true;
                return raw.sqlite3_changes(_db);
            }
            var rows = new List<object[]>();
            List<Column> columns = Run(s.Sql, parameters, rows);
            foreach (string after in s.After) Run(after, null, null);
            counted = s.CurCmd != 0;
            if (s.Target != null)
            {
                string insert = $"INSERT INTO {new Tok(TokKind.Ident, s.Target)} VALUES ({string.Join(", ", columns.Select((c, i) => "@p" + i))})";
                foreach (object[] row in rows)
                    Run(insert, Enumerable.Range(0, row.Length).ToDictionary(i => "@p" + i, i => row[i]), null);
                return rows.Count;
            }
            if (columns.Count > 0)
            {
                InferTypes(columns, rows);
                w.WriteColMetadata(columns);
                foreach (object[] row in rows) w.WriteRow(columns, row.Select((v, i) => Convert(columns[i], v)).ToArray());
                return rows.Count;
            }
            return s.CurCmd == 0xC1 || s.CurCmd == 0 ? 0 : raw.sqlite3_changes(_db);
        }

        /// <summary>Prepares and runs one SQLite statement; returns its columns (name and declared type), adds its rows to rows.</summary>
        private List<Column> Run(string sql, Dictionary<string, object> parameters, List<object[]> rows, bool prepareOnly = false)
        {
            int rc = raw.sqlite3_prepare_v2(_db, sql, out sqlite3_stmt stmt, out string _);
            if (rc != raw.SQLITE_OK) throw Error(rc);
            if (stmt == null) return new List<Column>();
            using (stmt)
            {
                for (int i = 1; i <= raw.sqlite3_bind_parameter_count(stmt); i++)
                {
                    string name = raw.sqlite3_bind_parameter_name(stmt, i).utf8_to_string();
                    object value = null;
                    if (name != null && (parameters == null || !parameters.TryGetValue(name, out value)))
                        throw new SqlError(137, 15, $"Must declare the scalar variable \"{name}\".");
                    Bind(stmt, i, SqlType.ToSqlite(value));
                }
                int n = raw.sqlite3_column_count(stmt);
                var columns = new List<Column>();
                for (int i = 0; i < n; i++)
                {
                    string decl = raw.sqlite3_column_decltype(stmt, i).utf8_to_string();
                    string name = raw.sqlite3_column_name(stmt, i).utf8_to_string();
                    if (decl == null && (name.Contains(" ") || name.Contains("("))) name = ""; // an expression without alias has no name in SQL Server
                    columns.Add(new Column { Name = name, Type = SqlType.FromDecl(decl), Decl = decl });
                }
                if (prepareOnly) return columns;
                while ((rc = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW)
                {
                    var row = new object[n];
                    for (int i = 0; i < n; i++) row[i] = Read(stmt, i);
                    rows?.Add(row);
                }
                if (rc != raw.SQLITE_DONE) throw Error(rc);
                return columns;
            }
        }

        private static void Bind(sqlite3_stmt stmt, int i, object v)
        {
            switch (v)
            {
                case null: raw.sqlite3_bind_null(stmt, i); break;
                case long l: raw.sqlite3_bind_int64(stmt, i, l); break;
                case double d: raw.sqlite3_bind_double(stmt, i, d); break;
                case byte[] b: raw.sqlite3_bind_blob(stmt, i, b); break;
                default: raw.sqlite3_bind_text(stmt, i, v.ToString()); break;
            }
        }

        private static object Read(sqlite3_stmt stmt, int i)
        {
            switch (raw.sqlite3_column_type(stmt, i))
            {
                case raw.SQLITE_INTEGER: return raw.sqlite3_column_int64(stmt, i);
                case raw.SQLITE_FLOAT: return raw.sqlite3_column_double(stmt, i);
                case raw.SQLITE_TEXT: return raw.sqlite3_column_text(stmt, i).utf8_to_string();
                case raw.SQLITE_BLOB: return raw.sqlite3_column_blob(stmt, i).ToArray();
                default: return null;
            }
        }

        /// <summary>Columns without a declared type (expressions) take theirs from the values.</summary>
        private static void InferTypes(List<Column> columns, List<object[]> rows)
        {
            for (int i = 0; i < columns.Count; i++)
            {
                if (columns[i].Type != null) continue;
                var values = rows.Select(r => r[i]).Where(v => v != null).ToList();
                SqlType t;
                if (values.Count == 0 || values.All(v => v is long)) t = new SqlType(SqlType.IntN, values.All(v => v == null || (long)v >= int.MinValue && (long)v <= int.MaxValue) ? 4 : 8);
                else if (values.All(v => v is long || v is double)) t = new SqlType(SqlType.FltN, 8);
                else if (values.All(v => v is string s && DateText.IsMatch(s))) t = new SqlType(SqlType.DateTimeN, 8);
                else if (values.All(v => v is byte[])) t = new SqlType(SqlType.VarBinary, -1);
                else t = new SqlType(SqlType.NVarChar, values.Any(v => v.ToString().Length > 4000) ? -1 : 8000);
                columns[i].Type = t;
            }
        }

        private static object Convert(Column c, object v)
        {
            try
            {
                return c.Type.FromSqlite(v);
            }
            catch (Exception)
            {
                throw new SqlError(245, 16, $"Conversion failed when converting the value '{v}' of column '{c.Name}' to {c.Decl ?? "its data type"}.");
            }
        }

        private SqlError Error(int rc)
        {
            string msg = raw.sqlite3_errmsg(_db).utf8_to_string();
            int ext = raw.sqlite3_extended_errcode(_db);
            Match m;
            if ((m = Regex.Match(msg, @"^no such table: (?:\w+\.)?(.+)$")).Success) return new SqlError(208, 16, $"Invalid object name '{m.Groups[1].Value}'.");
            if ((m = Regex.Match(msg, @"^no such column: (.+)$")).Success) return new SqlError(207, 16, $"Invalid column name '{m.Groups[1].Value}'.");
            if ((m = Regex.Match(msg, @"^table (.+) already exists$")).Success) return new SqlError(2714, 16, $"There is already an object named '{m.Groups[1].Value.Trim('"')}' in the database.");
            if ((m = Regex.Match(msg, @"near ""(.*)"": syntax error")).Success) return new SqlError(102, 15, $"Incorrect syntax near '{m.Groups[1].Value}'.");
            m = Regex.Match(msg, @"constraint failed: (\w+)\.(\w+)");
            string table = m.Success ? m.Groups[1].Value : "", column = m.Success ? m.Groups[2].Value : "";
            switch (ext)
            {
                case 1555: return new SqlError(2627, 14, $"Violation of PRIMARY KEY constraint 'PK_{table}'. Cannot insert duplicate key in object 'dbo.{table}'.");
                case 2067: return new SqlError(2627, 14, $"Violation of UNIQUE KEY constraint on '{column}'. Cannot insert duplicate key in object 'dbo.{table}'.");
                case 1299: return new SqlError(515, 16, $"Cannot insert the value NULL into column '{column}', table 'dbo.{table}'; column does not allow nulls.");
                case 787: return new SqlError(547, 16, "The statement conflicted with a FOREIGN KEY constraint. The statement has been terminated.");
                case 275: return new SqlError(547, 16, "The statement conflicted with a CHECK constraint. The statement has been terminated.");
            }
            if (rc == raw.SQLITE_BUSY || rc == raw.SQLITE_LOCKED) return new SqlError(1222, 16, "Lock request time out period exceeded.");
            return new SqlError(50000, 16, msg);
        }
    }
}
