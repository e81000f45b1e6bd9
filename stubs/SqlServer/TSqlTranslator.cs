// Stand-in for SQL Server: turns the T-SQL forms that the project's generated and hand-written SQL uses
// (AB_InterpreterForMSSQL, the DALs, a plain CREATE TABLE script) into SQLite SQL, one statement at a time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    internal enum TokKind { Word, Ident, String, Number, Var, Sym }

    internal class Tok
    {
        public TokKind Kind;
        public string Text;
        public bool NewLine;
        public Tok(TokKind kind, string text, bool newLine = false) { Kind = kind; Text = text; NewLine = newLine; }
        public bool Is(string word) => (Kind == TokKind.Word || Kind == TokKind.Ident) && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
        public bool IsSym(string s) => Kind == TokKind.Sym && Text == s;
        public override string ToString() => Kind == TokKind.Ident ? "\"" + Text.Replace("\"", "\"\"") + "\"" : Text;
    }

    /// <summary>One translated statement: what the engine runs and how it reports it.</summary>
    internal class Stmt
    {
        public string Kind = "SQL";      // SQL, SELECTINTO, SET, NOOP, BEGIN, COMMIT, ROLLBACK, EXEC
        public string Sql;               // SQLite text
        public List<string> After = new List<string>();   // extra SQLite statements (identity triggers)
        public string Target;            // SELECT ... INTO target / OUTPUT ... INTO target
        public string Option;            // SET option name
        public bool On;                  // SET option value
        public int CurCmd;               // TDS DONE CurCmd: 0xC1 select, 0xC3 insert, 0xC4 delete, 0xC5 update
    }

    internal static class TSqlTranslator
    {
        private static readonly HashSet<string> Hints = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "NOLOCK", "READUNCOMMITTED", "READCOMMITTED", "ROWLOCK", "PAGLOCK", "TABLOCK", "TABLOCKX", "UPDLOCK", "HOLDLOCK", "NOWAIT", "READPAST", "XLOCK", "SERIALIZABLE", "REPEATABLEREAD" };
        private static readonly HashSet<string> StringTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "char", "varchar", "nchar", "nvarchar", "text", "ntext", "sysname", "uniqueidentifier", "xml" };
        private const string Now = "(strftime('%Y-%m-%d %H:%M:%f','now','localtime'))";
        private const string UtcNow = "(strftime('%Y-%m-%d %H:%M:%f','now'))";

        public static List<Stmt> Translate(string batch)
        {
            var result = new List<Stmt>();
            foreach (List<Tok> part in Split(Lex(batch)))
            {
                if (part.Count > 0) result.Add(Build(Catalogue(Normalize(part))));
            }
            return result;
        }

        // ---------- lexing and splitting ----------
        private static List<Tok> Lex(string s)
        {
            var list = new List<Tok>();
            int i = 0;
            bool nl = true;
            while (i < s.Length)
            {
                char c = s[i];
                char n = i + 1 < s.Length ? s[i + 1] : '\0';
                int st = i;
                if (char.IsWhiteSpace(c)) { if (c == '\n') nl = true; i++; continue; }
                if (c == '-' && n == '-') { while (i < s.Length && s[i] != '\n') i++; continue; }
                if (c == '/' && n == '*') { int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? s.Length : e + 2; continue; }
                Tok t;
                if (c == '\'' || ((c == 'N' || c == 'n') && n == '\''))
                {
                    if (c != '\'') i++;
                    var sb = new StringBuilder("'");
                    for (i++; i < s.Length; i++)
                    {
                        if (s[i] == '\'') { if (i + 1 < s.Length && s[i + 1] == '\'') { sb.Append("''"); i++; } else { i++; break; } }
                        else sb.Append(s[i]);
                    }
                    t = new Tok(TokKind.String, sb.Append('\'').ToString());
                }
                else if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    var sb = new StringBuilder();
                    for (i++; i < s.Length; i++)
                    {
                        if (s[i] == close) { if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i++; } else { i++; break; } }
                        else sb.Append(s[i]);
                    }
                    t = new Tok(TokKind.Ident, sb.ToString());
                }
                else if (c == '#' || c == '@')
                {
                    i++;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '@' || s[i] == '$')) i++;
                    t = c == '#' ? new Tok(TokKind.Ident, s.Substring(st, i - st)) : new Tok(TokKind.Var, s.Substring(st, i - st));
                }
                else if (c == '0' && (n == 'x' || n == 'X'))
                {
                    i += 2;
                    while (i < s.Length && Uri.IsHexDigit(s[i])) i++;
                    t = new Tok(TokKind.Number, "X'" + s.Substring(st + 2, i - st - 2) + "'");
                }
                else if (char.IsDigit(c) || (c == '.' && char.IsDigit(n)))
                {
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < s.Length && (s[i] == 'e' || s[i] == 'E')) { i++; if (i < s.Length && (s[i] == '+' || s[i] == '-')) i++; while (i < s.Length && char.IsDigit(s[i])) i++; }
                    t = new Tok(TokKind.Number, s.Substring(st, i - st));
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '$')) i++;
                    t = new Tok(TokKind.Word, s.Substring(st, i - st));
                }
                else
                {
                    string two = s.Substring(i, Math.Min(2, s.Length - i));
                    bool pair = two == "<>" || two == "!=" || two == "<=" || two == ">=" || two == "||";
                    i += pair ? 2 : 1;
                    t = new Tok(TokKind.Sym, pair ? two : c.ToString());
                }
                t.NewLine = nl;
                nl = false;
                list.Add(t);
            }
            return list;
        }

        private static IEnumerable<List<Tok>> Split(List<Tok> toks)
        {
            var cur = new List<Tok>();
            int depth = 0;
            for (int i = 0; i < toks.Count; i++)
            {
                Tok t = toks[i];
                if (t.IsSym("(")) depth++;
                if (t.IsSym(")")) depth--;
                bool go = t.Is("GO") && t.Kind == TokKind.Word && t.NewLine && (i + 1 == toks.Count || toks[i + 1].NewLine);
                // " SET FMTONLY OFF;" etc. are appended by SqlClient without a ';' before them
                bool setOption = depth == 0 && cur.Count > 0 && t.Is("SET") && i + 1 < toks.Count && (toks[i + 1].Is("FMTONLY") || toks[i + 1].Is("NO_BROWSETABLE"));
                // "INSERT ... VALUES (...) SELECT SCOPE_IDENTITY()" without a ';'
                bool afterValues = depth == 0 && t.Is("SELECT") && cur.Count > 0 && cur[0].Is("INSERT") && cur.Last().IsSym(")") && cur.Any(x => x.Is("VALUES"));
                if ((t.IsSym(";") && depth == 0) || go || setOption || afterValues)
                {
                    if (cur.Count > 0) yield return cur;
                    cur = new List<Tok>();
                    if (!setOption && !afterValues) continue;
                }
                cur.Add(t);
            }
            if (cur.Count > 0) yield return cur;
        }

        private static int Close(List<Tok> t, int open)
        {
            int depth = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].IsSym("(")) depth++;
                else if (t[i].IsSym(")") && --depth == 0) return i;
            }
            return t.Count - 1;
        }

        private static List<List<Tok>> Args(List<Tok> t, int open, int close)
        {
            var args = new List<List<Tok>> { new List<Tok>() };
            int depth = 0;
            for (int i = open + 1; i < close; i++)
            {
                if (t[i].IsSym("(")) depth++;
                if (t[i].IsSym(")")) depth--;
                if (depth == 0 && t[i].IsSym(",")) args.Add(new List<Tok>());
                else args.Last().Add(t[i]);
            }
            return args;
        }

        private static int Find(List<Tok> t, int from, params string[] words)
        {
            int depth = 0;
            for (int i = from; i < t.Count; i++)
            {
                if (t[i].IsSym("(")) depth++;
                if (t[i].IsSym(")")) depth--;
                if (depth == 0 && t[i].Kind == TokKind.Word && words.Any(w => t[i].Is(w))) return i;
            }
            return -1;
        }

        private static Tok W(string text) => new Tok(TokKind.Word, text);
        private static bool At(List<Tok> t, int i, string s) => i < t.Count && (t[i].IsSym(s) || (t[i].Kind == TokKind.Word && t[i].Is(s)));
        private static string Render(IEnumerable<Tok> t) => string.Join(" ", t.Select(x => x.ToString()));

        // ---------- token rewrites that hold in any statement ----------
        private static List<Tok> Normalize(List<Tok> t)
        {
            var o = new List<Tok>();
            var scopes = new List<KeyValuePair<int, List<Tok>>>(); // SELECT depth -> TOP count
            int depth = 0;
            for (int i = 0; i < t.Count; i++)
            {
                Tok k = t[i];
                if (k.Is("dbo") && At(t, i + 1, ".")) { i++; continue; }
                if (k.Kind == TokKind.Var && k.Text.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase)) { o.Add(W("scope_identity()")); continue; }
                if (k.Kind == TokKind.Var && k.Text.Equals("@@ROWCOUNT", StringComparison.OrdinalIgnoreCase)) { o.Add(W("changes()")); continue; }
                if (k.Kind == TokKind.Word)
                {
                    string u = k.Text.ToUpperInvariant();
                    bool call = At(t, i + 1, "(");
                    bool empty = call && At(t, i + 2, ")");
                    if (u == "CURRENT_TIMESTAMP" || ((u == "GETDATE" || u == "SYSDATETIME") && empty)) { o.Add(W(Now)); i += empty ? 2 : 0; continue; }
                    if ((u == "GETUTCDATE" || u == "SYSUTCDATETIME") && empty) { o.Add(W(UtcNow)); i += 2; continue; }
                    if (u == "SCOPE_IDENTITY" && empty) { o.Add(W("scope_identity()")); i += 2; continue; }
                    if (u == "ISNULL" && call) { o.Add(W("ifnull")); continue; }
                    if (u == "LEN" && call) { o.Add(W("length")); continue; }
                    if (u == "RIGHT" && call) { o.Add(W("tsql_right")); continue; }
                    if (u == "WITH" && call)
                    {
                        int c = Close(t, i + 1);
                        if (c > i + 2 && t.Skip(i + 2).Take(c - i - 2).All(x => x.IsSym(",") || Hints.Contains(x.Text))) { i = c; continue; }
                    }
                    if ((u == "CONVERT" || u == "CAST") && call)
                    {
                        int c = Close(t, i + 1);
                        List<Tok> type, expr;
                        if (u == "CONVERT") { var a = Args(t, i + 1, c); type = a[0]; expr = a.Count > 1 ? a[1] : new List<Tok>(); }
                        else { var inner = t.Skip(i + 2).Take(c - i - 2).ToList(); int asAt = Find(inner, 0, "AS"); expr = inner.Take(asAt).ToList(); type = inner.Skip(asAt + 1).ToList(); }
                        o.Add(W("CAST")); o.Add(new Tok(TokKind.Sym, "(")); o.AddRange(Normalize(expr)); o.Add(W("AS")); o.Add(W(CastType(type))); o.Add(new Tok(TokKind.Sym, ")"));
                        i = c;
                        continue;
                    }
                    if (u == "SELECT")
                    {
                        o.Add(k);
                        var limit = new List<Tok>();
                        int j = i + 1;
                        if (At(t, j, "DISTINCT") || At(t, j, "ALL")) o.Add(t[j++]);
                        if (At(t, j, "TOP"))
                        {
                            if (At(t, j + 1, "(")) { int c = Close(t, j + 1); limit = Normalize(t.Skip(j + 2).Take(c - j - 2).ToList()); j = c + 1; }
                            else { limit.Add(t[j + 1]); j += 2; }
                            if (At(t, j, "PERCENT")) { j++; limit.Clear(); } // TOP 100 PERCENT (views): all rows
                            if (At(t, j, "WITH") && At(t, j + 1, "TIES")) j += 2;
                        }
                        scopes.Add(new KeyValuePair<int, List<Tok>>(depth, limit));
                        i = j - 1;
                        continue;
                    }
                    if (u == "OFFSET")
                    {
                        int rows = Find(t, i + 1, "ROWS", "ROW");
                        if (rows > 0)
                        {
                            var offset = Normalize(t.Skip(i + 1).Take(rows - i - 1).ToList());
                            var fetch = new List<Tok> { new Tok(TokKind.Number, "-1") };
                            i = rows;
                            if (At(t, i + 1, "FETCH"))
                            {
                                int only = Find(t, i + 3, "ROWS", "ROW");
                                fetch = Normalize(t.Skip(i + 3).Take(only - i - 3).ToList());
                                i = At(t, only + 1, "ONLY") ? only + 1 : only;
                            }
                            o.Add(W("LIMIT")); o.AddRange(fetch); o.Add(W("OFFSET")); o.AddRange(offset);
                            continue;
                        }
                    }
                }
                if (k.IsSym("(") && i + 2 < t.Count && Hints.Contains(t[i + 1].Text) && t[i + 2].IsSym(")")) { i += 2; continue; }
                if (k.IsSym("(")) depth++;
                if (k.IsSym(")")) { EndScopes(o, scopes, depth); depth--; }
                o.Add(k);
            }
            EndScopes(o, scopes, 0);
            return o;
        }

        private static void EndScopes(List<Tok> o, List<KeyValuePair<int, List<Tok>>> scopes, int depth)
        {
            for (int s = scopes.Count - 1; s >= 0 && scopes[s].Key >= depth; s--)
            {
                if (scopes[s].Value.Count > 0) { o.Add(W("LIMIT")); o.AddRange(scopes[s].Value); }
                scopes.RemoveAt(s);
            }
        }

        /// <summary>SQLite's CAST only knows affinities; dates and guids stay text.</summary>
        private static string CastType(List<Tok> type)
        {
            string n = type.Count > 0 ? type[0].Text.ToLowerInvariant() : "";
            if (n.Contains("int") || n == "bit") return "INTEGER";
            if (n == "float" || n == "real") return "REAL";
            if (n == "decimal" || n == "numeric" || n.Contains("money")) return "NUMERIC";
            if (n.Contains("binary") || n == "image") return "BLOB";
            return "TEXT";
        }

        // ---------- SQL Server's catalogue, answered from SQLite's (sqlite_master, pragma table_info) ----------
        // What a schema reader (AB_MSSQLSchemaReader) asks: INFORMATION_SCHEMA.TABLES, COLUMNS, TABLE_CONSTRAINTS and
        // KEY_COLUMN_USAGE (primary keys only), the sys views of foreign keys below, COLUMNPROPERTY(OBJECT_ID(...), column, property) and fn_listextendedproperty
        // (SQLite keeps no extended properties: no rows). Every table is in schema dbo; the declared types are SQL Server's.
        private const string UserTables = "FROM sqlite_master m WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite!_%' ESCAPE '!'";
        private static readonly Dictionary<string, string> CatalogueViews = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["TABLES"] = "(SELECT 'main' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name AS TABLE_NAME, 'BASE TABLE' AS TABLE_TYPE " + UserTables +
                         " UNION ALL SELECT 'main', 'dbo', name, 'VIEW' FROM sqlite_master WHERE type = 'view')",
            ["COLUMNS"] = "(SELECT 'main' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name AS TABLE_NAME, p.name AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, " +
                          "lower(substr(p.type, 1, instr(p.type || '(', '(') - 1)) AS DATA_TYPE, CASE WHEN p.\"notnull\" OR p.pk THEN 'NO' ELSE 'YES' END AS IS_NULLABLE " +
                          UserTables.Replace("FROM sqlite_master m", "FROM sqlite_master m JOIN pragma_table_info(m.name) p") + ")",
            ["TABLE_CONSTRAINTS"] = "(SELECT 'main' AS CONSTRAINT_CATALOG, 'dbo' AS CONSTRAINT_SCHEMA, 'PK_' || m.name AS CONSTRAINT_NAME, 'main' AS TABLE_CATALOG, " +
                                    "'dbo' AS TABLE_SCHEMA, m.name AS TABLE_NAME, 'PRIMARY KEY' AS CONSTRAINT_TYPE " + UserTables +
                                    " AND EXISTS (SELECT 1 FROM pragma_table_info(m.name) WHERE pk > 0))",
            ["KEY_COLUMN_USAGE"] = "(SELECT 'main' AS CONSTRAINT_CATALOG, 'dbo' AS CONSTRAINT_SCHEMA, 'PK_' || m.name AS CONSTRAINT_NAME, 'main' AS TABLE_CATALOG, " +
                                   "'dbo' AS TABLE_SCHEMA, m.name AS TABLE_NAME, p.name AS COLUMN_NAME, p.pk AS ORDINAL_POSITION " +
                                   UserTables.Replace("FROM sqlite_master m", "FROM sqlite_master m JOIN pragma_table_info(m.name) p") + " AND p.pk > 0)",
        };
        // sys.tables, columns, foreign_keys, foreign_key_columns, indexes and index_columns (what AB_MSSQLSchemaReader's relationship query joins),
        // from pragma table_info, foreign_key_list, index_list and index_info; an object's id is its row id in sqlite_master.
        private const string ForeignKeys = "FROM sqlite_master m JOIN pragma_foreign_key_list(m.name) f JOIN sqlite_master r ON r.type = 'table' AND r.name = f.\"table\" COLLATE NOCASE " +
                                           "WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite!_%' ESCAPE '!'";
        private static readonly Dictionary<string, string> SysViews = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["tables"] = "(SELECT m.rowid AS object_id, m.name AS name, 1 AS schema_id " + UserTables + ")",
            ["columns"] = "(SELECT m.rowid AS object_id, p.cid + 1 AS column_id, p.name AS name " +
                          UserTables.Replace("FROM sqlite_master m", "FROM sqlite_master m JOIN pragma_table_info(m.name) p") + ")",
            ["foreign_keys"] = "(SELECT -(m.rowid * 1000 + f.id + 1) AS object_id, 'FK_' || m.name || '_' || r.name || CASE f.id WHEN 0 THEN '' ELSE '_' || f.id END AS name, " +
                               "m.rowid AS parent_object_id, r.rowid AS referenced_object_id " + ForeignKeys + " AND f.seq = 0)",
            ["foreign_key_columns"] = "(SELECT -(m.rowid * 1000 + f.id + 1) AS constraint_object_id, f.seq + 1 AS constraint_column_id, m.rowid AS parent_object_id, " +
                                      "pc.cid + 1 AS parent_column_id, r.rowid AS referenced_object_id, rc.cid + 1 AS referenced_column_id " +
                                      ForeignKeys.Replace(" WHERE", " JOIN pragma_table_info(m.name) pc ON pc.name = f.\"from\" COLLATE NOCASE JOIN pragma_table_info(r.name) rc " +
                                                          "ON rc.name = f.\"to\" COLLATE NOCASE OR (f.\"to\" IS NULL AND rc.pk = f.seq + 1) WHERE") + ")",
            ["indexes"] = "(SELECT m.rowid AS object_id, l.seq + 1 AS index_id, l.name AS name, l.\"unique\" AS is_unique, l.origin = 'pk' AS is_primary_key " +
                          UserTables.Replace("FROM sqlite_master m", "FROM sqlite_master m JOIN pragma_index_list(m.name) l") + ")",
            ["index_columns"] = "(SELECT m.rowid AS object_id, l.seq + 1 AS index_id, i.seqno + 1 AS key_ordinal, i.cid + 1 AS column_id " +
                                UserTables.Replace("FROM sqlite_master m", "FROM sqlite_master m JOIN pragma_index_list(m.name) l JOIN pragma_index_info(l.name) i") + ")",
        };
        private static readonly Dictionary<string, string> ColumnProperties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["Precision"] = "CASE WHEN instr(x.type, '(') THEN CAST(substr(x.type, instr(x.type, '(') + 1) AS INTEGER) ELSE CASE lower(x.type) WHEN 'int' THEN 10 " +
                            "WHEN 'bigint' THEN 19 WHEN 'smallint' THEN 5 WHEN 'tinyint' THEN 3 WHEN 'bit' THEN 1 WHEN 'money' THEN 19 WHEN 'datetime' THEN 23 " +
                            "WHEN 'date' THEN 10 WHEN 'time' THEN 16 WHEN 'float' THEN 53 WHEN 'real' THEN 24 WHEN 'uniqueidentifier' THEN 36 END END",
            ["Scale"] = "CASE WHEN instr(x.type, ',') THEN CAST(substr(x.type, instr(x.type, ',') + 1) AS INTEGER) ELSE CASE lower(x.type) WHEN 'money' THEN 4 " +
                        "WHEN 'datetime' THEN 3 WHEN 'time' THEN 7 WHEN 'int' THEN 0 WHEN 'bigint' THEN 0 WHEN 'smallint' THEN 0 WHEN 'tinyint' THEN 0 WHEN 'bit' THEN 0 END END",
            ["AllowsNull"] = "CASE WHEN x.\"notnull\" OR x.pk THEN 0 ELSE 1 END",
            ["IsIdentity"] = "EXISTS (SELECT 1 FROM sqlite_master t WHERE t.type = 'trigger' AND t.name = {0} || '_' || x.name || '_identity')", // CreateTable's identity trigger
            ["IsComputed"] = "x.hidden IN (2, 3)",
        };

        private static List<Tok> Catalogue(List<Tok> t)
        {
            if (!t.Any(x => x.Is("INFORMATION_SCHEMA") || x.Is("fn_listextendedproperty") || x.Is("COLUMNPROPERTY") || x.Is("sys"))) return t;
            // SELECT alias = expression: expression AS alias
            for (int i = 1; i + 1 < t.Count; i++)
            {
                if (!(t[i - 1].Is("SELECT") || t[i - 1].IsSym(",")) || !(t[i].Kind == TokKind.Word || t[i].Kind == TokKind.Ident) || !t[i + 1].IsSym("=")) continue;
                int end = i + 2;
                for (int depth = 0; end < t.Count && (depth > 0 || !(t[end].IsSym(",") || t[end].IsSym(")") || t[end].Is("FROM"))); end++)
                    depth += t[end].IsSym("(") ? 1 : t[end].IsSym(")") ? -1 : 0;
                Tok alias = t[i];
                t.RemoveRange(i, 2);
                t.InsertRange(end - 2, new[] { W("AS"), alias });
            }
            var o = new List<Tok>();
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Is("sys") && At(t, i + 1, ".") && i + 2 < t.Count && SysViews.TryGetValue(t[i + 2].Text, out string sysView))
                {
                    o.Add(W(sysView.Insert(sysView.Length - 1, " LIMIT -1"))); // not flattened: SQLite (3.40) loses rows when it flattens these pragma joins into the query's joins
                    i += 2;
                    continue;
                }
                if ((t[i].Is("OBJECT_NAME") || t[i].Is("OBJECT_SCHEMA_NAME")) && At(t, i + 1, "("))
                {
                    int c = Close(t, i + 1);
                    o.Add(W(t[i].Is("OBJECT_NAME") ? $"(SELECT name FROM sqlite_master WHERE rowid = {Render(t.Skip(i + 2).Take(c - i - 2))})" : "'dbo'"));
                    i = c;
                    continue;
                }
                if (t[i].Is("INFORMATION_SCHEMA") && At(t, i + 1, ".") && i + 2 < t.Count && CatalogueViews.TryGetValue(t[i + 2].Text, out string view))
                {
                    o.Add(W(view));
                    i += 2;
                }
                else if (t[i].Is("fn_listextendedproperty") && At(t, i + 1, "("))
                {
                    o.Add(W("(SELECT NULL AS objtype, NULL AS objname, NULL AS name, NULL AS value WHERE 0)"));
                    i = Close(t, i + 1);
                }
                else if (t[i].Is("COLUMNPROPERTY") && At(t, i + 1, "(") && At(t, i + 2, "OBJECT_ID"))
                {
                    // COLUMNPROPERTY(OBJECT_ID(schema + '.' + table), column, 'Property'): the property of that column of that table
                    int c = Close(t, i + 1);
                    List<List<Tok>> a = Args(t, i + 1, c);
                    List<Tok> objectName = Args(a[0], 1, Close(a[0], 1))[0];
                    int plus = objectName.FindLastIndex(x => x.IsSym("+"));
                    string table = plus >= 0 ? Render(objectName.Skip(plus + 1)) : $"substr({Render(objectName)}, instr({Render(objectName)}, '.') + 1)";
                    string property = ColumnProperties[a[2][0].Text.Trim('\'')];
                    o.Add(W($"(SELECT {string.Format(property, table)} FROM pragma_table_xinfo({table}) x WHERE x.name = {Render(a[1])})"));
                    i = c;
                }
                else o.Add(t[i]);
            }
            // '%' + @name + '%': string concatenation
            for (int i = 0; i < o.Count; i++)
                if (o[i].IsSym("+") && (o[i - 1].Kind == TokKind.String || (i + 1 < o.Count && o[i + 1].Kind == TokKind.String))) o[i] = new Tok(TokKind.Sym, "||");
            return o;
        }

        // ---------- statement forms ----------
        private static Stmt Build(List<Tok> t)
        {
            var s = new Stmt();
            string first = t[0].Text.ToUpperInvariant();
            string second = t.Count > 1 ? t[1].Text.ToUpperInvariant() : "";
            if (first == "SET" && t.Count >= 3 && t[1].Kind == TokKind.Word)
            {
                s.Kind = "SET"; s.Option = second; s.On = t[t.Count - 1].Is("ON");
                return s;
            }
            if (first == "USE" || first == "PRINT" || first == "REVERT" || first == "DISABLE" || first == "ENABLE" || first == "GO"
                || ((first == "EXEC" || first == "EXECUTE") && second == "AS"))
            {
                s.Kind = "NOOP";
                return s;
            }
            if (first == "BEGIN" && (second == "TRAN" || second == "TRANSACTION")) { s.Kind = "BEGIN"; return s; }
            if (first == "SAVE" && (second == "TRAN" || second == "TRANSACTION")) { s.Sql = "SAVEPOINT " + t[2]; return s; }
            if ((first == "COMMIT" || first == "ROLLBACK") && second != "TO") { s.Kind = first; return s; }
            if (first == "EXEC" || first == "EXECUTE") { s.Kind = "EXEC"; s.Target = t[1].Text; return s; }
            if (first == "CREATE" && second == "TABLE") return CreateTable(t, s);
            if (first == "CREATE" && t.Skip(1).TakeWhile(x => !x.Is("ON")).Any(x => x.Is("INDEX")))
            {
                t.RemoveAll(x => x.Is("CLUSTERED") || x.Is("NONCLUSTERED"));
                int c = Close(t, Enumerable.Range(0, t.Count).First(x => t[x].IsSym("(")));
                s.Sql = Render(t.Take(c + 1));
                return s;
            }
            if (first == "SELECT")
            {
                s.CurCmd = 0xC1;
                int into = Find(t, 1, "INTO");
                if (into > 0)
                {
                    s.Kind = "SELECTINTO";
                    s.Target = t[into + 1].Text;
                    t.RemoveRange(into, 2);
                }
            }
            if (first == "INSERT")
            {
                s.CurCmd = 0xC3;
                if (second != "INTO") t.Insert(1, W("INTO")); // INSERT [dbo].[X] (...) as SSMS scripts it
                int open = t.FindIndex(x => x.IsSym("("));
                int values = Find(t, 1, "VALUES", "SELECT", "DEFAULT", "OUTPUT");
                if (open > 0 && (values < 0 || open < values)) StripQualifiers(t, open, Close(t, open));
                int output = Find(t, 1, "OUTPUT");
                if (output > 0)
                {
                    int end = Find(t, output + 1, "VALUES", "SELECT", "DEFAULT");
                    int into = Find(t, output + 1, "INTO");
                    var cols = t.Skip(output + 1).Take((into > 0 && into < end ? into : end) - output - 1).ToList();
                    if (into > 0 && into < end) s.Target = t[into + 1].Text;
                    cols.RemoveAll(x => x.Is("inserted"));
                    cols.RemoveAll(x => x.IsSym("."));
                    var rest = t.Skip(end).ToList();
                    t = t.Take(output).Concat(rest).ToList();
                    t.Add(W("RETURNING"));
                    t.AddRange(cols);
                }
            }
            if (first == "UPDATE")
            {
                s.CurCmd = 0xC5;
                int set = Find(t, 1, "SET");
                int end = Find(t, set + 1, "WHERE", "FROM", "OUTPUT");
                for (int i = set; i + 4 < (end < 0 ? t.Count : end); i++)
                {
                    // SET T.A = ..., T.B = ...  ->  SET A = ..., B = ...
                    if ((t[i].Is("SET") || t[i].IsSym(",")) && t[i + 2].IsSym(".") && t[i + 4].IsSym("=")) { t.RemoveRange(i + 1, 2); end -= 2; }
                }
            }
            if (first == "DELETE")
            {
                s.CurCmd = 0xC4;
                if (second != "FROM") t.Insert(1, W("FROM"));
            }
            s.Sql = Render(t);
            return s;
        }

        private static void StripQualifiers(List<Tok> t, int open, int close)
        {
            for (int i = close - 2; i > open; i--)
            {
                if (t[i].IsSym(".") && (t[i - 1].Kind == TokKind.Word || t[i - 1].Kind == TokKind.Ident)) { t.RemoveRange(i - 1, 2); i--; }
            }
        }

        /// <summary>CREATE TABLE with SQL Server types: the declared types stay as written (they give the TDS types back),
        /// IDENTITY becomes a trigger that gives the column its row id (or the row id the value given) and notes the value for
        /// SCOPE_IDENTITY(), string columns compare case-insensitively.</summary>
        private static Stmt CreateTable(List<Tok> t, Stmt s)
        {
            Tok name = t[2];
            int open = t.FindIndex(x => x.IsSym("("));
            int close = Close(t, open);
            var defs = new List<string>();
            foreach (List<Tok> def in Args(t, open, close))
            {
                if (def.Count == 0) continue;
                if (def[0].Is("CONSTRAINT") || def[0].Is("PRIMARY") || def[0].Is("UNIQUE") || def[0].Is("FOREIGN") || def[0].Is("CHECK"))
                {
                    defs.Add(Render(CleanConstraint(def)));
                    continue;
                }
                var col = new List<Tok> { new Tok(TokKind.Ident, def[0].Text) };
                int i = 2;
                string type = def.Count > 1 ? def[1].Text : "";
                if (At(def, 2, "("))
                {
                    int c = Close(def, 2);
                    type += "(" + string.Join(",", Args(def, 2, c).Select(a => a.Count == 1 && a[0].Is("max") ? "-1" : Render(a))) + ")";
                    i = c + 1;
                }
                col.Add(W(type));
                bool identity = def.Any(x => x.Is("IDENTITY"));
                for (; i < def.Count; i++)
                {
                    if (def[i].Is("IDENTITY")) { if (At(def, i + 1, "(")) i = Close(def, i + 1); }
                    else if (def[i].Is("COLLATE")) i++;
                    else if (def[i].Is("ROWGUIDCOL") || def[i].Is("CLUSTERED") || def[i].Is("NONCLUSTERED") || def[i].Is("SPARSE")) { }
                    else if (identity && def[i].Is("NOT") && At(def, i + 1, "NULL")) i++;
                    else col.Add(def[i]);
                }
                if (StringTypes.Contains(def.Count > 1 ? def[1].Text : "")) { col.Add(W("COLLATE")); col.Add(W("NOCASE")); }
                defs.Add(Render(col));
                if (identity)
                {
                    string tn = new Tok(TokKind.Ident, name.Text).ToString(), cn = col[0].ToString();
                    string trig = new Tok(TokKind.Ident, name.Text + "_" + def[0].Text + "_identity").ToString();
                    s.After.Add($"CREATE {(name.Text.StartsWith("#") ? "TEMP " : "")}TRIGGER {trig} AFTER INSERT ON {tn} FOR EACH ROW BEGIN " +
                                $"UPDATE {tn} SET rowid = ifnull(NEW.{cn}, NEW.rowid), {cn} = ifnull(NEW.{cn}, NEW.rowid) WHERE rowid = NEW.rowid; " +
                                $"SELECT set_scope_identity(ifnull(NEW.{cn}, NEW.rowid)); END");
                }
            }
            s.Sql = $"CREATE {(name.Text.StartsWith("#") ? "TEMP " : "")}TABLE {new Tok(TokKind.Ident, name.Text)} ({string.Join(", ", defs)})";
            return s;
        }

        private static List<Tok> CleanConstraint(List<Tok> def)
        {
            var o = new List<Tok>();
            for (int i = 0; i < def.Count; i++)
            {
                if (def[i].Is("CLUSTERED") || def[i].Is("NONCLUSTERED")) continue;
                if (def[i].Is("WITH") && At(def, i + 1, "(")) { i = Close(def, i + 1); continue; }
                if (def[i].Is("ON") && i + 1 < def.Count && !def[i + 1].Is("DELETE") && !def[i + 1].Is("UPDATE")) { i++; continue; }
                o.Add(def[i]);
            }
            return o;
        }
    }
}
