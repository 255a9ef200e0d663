// Part of the SQL Server stand-in (see StandIn.cs): turns the T-SQL that ShopSys sends into SQLite statements.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    /// <summary>One statement of a batch, ready for SQLite, or an action of the server itself.</summary>
    public class Statement
    {
        public string Sql;
        public string Backup;      // backup database ... to disk=
        public string Restore;     // restore database ... from disk=
        public string Function;    // create / alter function NAME
        public string Body;
    }

    public static class TSql
    {
        static readonly Regex Token = new Regex(@"\G(?:(?<s>N?'(?:[^']|'')*')|(?<id>\[[^\]]*\])|(?<v>@@?\w+)|(?<w>[A-Za-z_\u0080-\uFFFF][\w\u0080-\uFFFF]*)|(?<n>\d+(?:\.\d+)?)|(?<sp>\s+)|(?<p>.))", RegexOptions.Singleline);

        static readonly string[] Starters = { "insert", "update", "delete", "declare", "set", "select", "alter", "create", "backup", "restore", "drop", "use" };

        static readonly Regex DateLiteral = new Regex(@"^\d{1,4}[-/.]\d{1,2}[-/.]\d{1,4}(\s+\d{1,2}:\d{2}(:\d{2}(\.\d+)?)?(\s*([AaPp][Mm]|上午|下午))?)?$");

        class Tok
        {
            public string Kind, Text;
            public Tok(string kind, string text) { Kind = kind; Text = text; }
            public string Lower { get { return Text.ToLowerInvariant(); } }
        }

        static List<Tok> Lex(string sql)
        {
            List<Tok> list = new List<Tok>();
            foreach (Match m in Token.Matches(sql))
            {
                foreach (string k in new[] { "s", "id", "v", "w", "n", "sp", "p" })
                    if (m.Groups[k].Success) { list.Add(new Tok(k, m.Value)); break; }
            }
            return list;
        }

        /// <summary>Splits a batch into statements and translates each.</summary>
        public static List<Statement> Translate(string batch)
        {
            List<Statement> result = new List<Statement>();
            // A create or alter function batch is stored, not run; only myGetPy has C# behind it,
            // so any other such function is listed in sysobjects but cannot be called, unlike on
            // SQL Server.
            Match fn = Regex.Match(batch, @"^\s*(create|alter)\s+function\s+(?:dbo\.)?\[?(\w+)\]?", RegexOptions.IgnoreCase);
            if (fn.Success)
            {
                result.Add(new Statement { Function = fn.Groups[2].Value, Body = batch });
                return result;
            }
            Dictionary<string, string> vars = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (List<Tok> st in Split(Lex(batch)))
            {
                string first = FirstWord(st);
                // use does not switch database here; the connection stays on the file named by its
                // connection string.
                if (first == "declare" || first == "use" || Regex.IsMatch(Join(st), @"^\s*alter\s+database\b", RegexOptions.IgnoreCase))
                    continue;
                if (first == "set")
                {
                    Match m = Regex.Match(Join(st), @"^\s*set\s+(@\w+)\s*=\s*(.*?)\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    if (m.Success)
                    {
                        // The value is kept as SQL text and pasted over each later @name, so it is
                        // evaluated at every use, not once as SQL Server's SET does; after set @n
                        // = (select max(id) from t), each @n reruns that query.
                        vars[m.Groups[1].Value] = Join(Convert(Lex(m.Groups[2].Value), vars));
                        continue;
                    }
                }
                string text = Join(Convert(st, vars)).Trim();
                Match bak = Regex.Match(text, @"^(backup|restore)\s+database\s+.*?(to|from)\s+disk\s*=\s*'((?:[^']|'')*)'", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (bak.Success)
                {
                    string path = bak.Groups[3].Value.Replace("''", "'");
                    result.Add(bak.Groups[1].Value.ToLowerInvariant() == "backup" ? new Statement { Backup = path } : new Statement { Restore = path });
                    continue;
                }
                if (first == "create" || first == "alter")
                    text = Ddl(text);
                if (text.Length > 0)
                    result.Add(new Statement { Sql = text });
            }
            return result;
        }

        static string FirstWord(List<Tok> st)
        {
            foreach (Tok t in st)
                if (t.Kind != "sp") return t.Lower;
            return "";
        }

        static string Join(IEnumerable<Tok> toks)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Tok t in toks) sb.Append(t.Text);
            return sb.ToString();
        }

        /// <summary>T-SQL needs no ';' between statements: a new one starts at a statement keyword outside brackets.</summary>
        static List<List<Tok>> Split(List<Tok> toks)
        {
            List<List<Tok>> list = new List<List<Tok>>();
            List<Tok> cur = new List<Tok>();
            int depth = 0;
            string prev = "";
            foreach (Tok t in toks)
            {
                if (t.Text == "(") depth++;
                if (t.Text == ")") depth--;
                bool start = false;
                if (depth == 0 && t.Kind == "w" && Array.IndexOf(Starters, t.Lower) >= 0 && cur.Count > 0)
                {
                    string head = FirstWord(cur);
                    string all = Join(cur).ToLowerInvariant();
                    start = true;
                    if (t.Lower == "set" && head == "update") start = false;
                    if (t.Lower == "select" && (prev == "union" || prev == "all" || (head == "insert" && !Regex.IsMatch(all, @"\bvalues\b"))
                        || (head == "create" && Regex.IsMatch(all, @"\bview\b")))) start = false;
                    if (head == "alter" && t.Lower == "set") start = false;
                }
                if (t.Text == ";" && depth == 0)
                {
                    list.Add(cur); cur = new List<Tok>(); prev = ""; continue;
                }
                if (start)
                {
                    list.Add(cur); cur = new List<Tok>();
                }
                cur.Add(t);
                if (t.Kind != "sp") prev = t.Lower;
            }
            list.Add(cur);
            list.RemoveAll(s => FirstWord(s) == "");
            return list;
        }

        /// <summary>Rewrites T-SQL words, variables, string '+' and date literals for SQLite.</summary>
        static List<Tok> Convert(List<Tok> toks, Dictionary<string, string> vars)
        {
            List<Tok> o = new List<Tok>();
            for (int i = 0; i < toks.Count; i++)
            {
                Tok t = toks[i];
                string v;
                // last_insert_rowid() changes on an insert into any table, while @@IDENTITY
                // follows only inserts that make an identity value.
                if (t.Kind == "v" && t.Lower == "@@identity") { o.Add(new Tok("w", "last_insert_rowid()")); continue; }
                if (t.Kind == "v" && vars.TryGetValue(t.Text, out v)) { o.Add(new Tok("w", v)); continue; }
                if (t.Kind == "s") { o.Add(new Tok("s", Literal(t.Text))); continue; }
                if (t.Kind == "w")
                {
                    string l = t.Lower;
                    int n = Next(toks, i);
                    bool call = n >= 0 && toks[n].Text == "(";
                    // This gives text to the whole second, where getdate() gives a datetime with
                    // milliseconds.
                    if (l == "getdate" && call) { o.Add(new Tok("w", "datetime('now','localtime')")); i = Close(toks, n); continue; }
                    if (l == "isnull" && call) { o.Add(new Tok("w", "ifnull")); continue; }
                    if (l == "dbo" && n >= 0 && toks[n].Text == ".") { i = n; continue; }
                    if (l == "object_id" && call)
                    {
                        int s = Next(toks, n);
                        o.Add(new Tok("w", "(select id from sysobjects where name=" + toks[s].Text + " COLLATE NOCASE)"));
                        i = Close(toks, n);
                        continue;
                    }
                }
                // Only a '+' beside a string literal or a cast as char becomes '||', and it then
                // always concatenates: '1' + 2 gives '12' here but 3 on SQL Server, and two text
                // columns are added as numbers.
                if (t.Text == "+" && (IsString(toks, Prev(toks, i), true) || IsString(toks, Next(toks, i), false))) { o.Add(new Tok("p", "||")); continue; }
                o.Add(t);
            }
            string sql = Join(o);
            sql = Regex.Replace(sql, @"from\s+syscolumns\s+where\s+name\s*=\s*('[^']*')\s+and\s+id\s*=\s*\(select id from sysobjects where name=('[^']*') COLLATE NOCASE\)",
                "from pragma_table_info($2) where name=$1 COLLATE NOCASE", RegexOptions.IgnoreCase);
            return Lex(sql);
        }

        static int Next(List<Tok> toks, int i)
        {
            for (int j = i + 1; j < toks.Count; j++) if (toks[j].Kind != "sp") return j;
            return -1;
        }

        static int Prev(List<Tok> toks, int i)
        {
            for (int j = i - 1; j >= 0; j--) if (toks[j].Kind != "sp") return j;
            return -1;
        }

        static int Close(List<Tok> toks, int open)
        {
            int depth = 0;
            for (int j = open; j < toks.Count; j++)
            {
                if (toks[j].Text == "(") depth++;
                if (toks[j].Text == ")" && --depth == 0) return j;
            }
            return toks.Count - 1;
        }

        /// <summary>A string literal, or a cast(... as varchar/char) beside the '+'.</summary>
        static bool IsString(List<Tok> toks, int i, bool left)
        {
            if (i < 0) return false;
            if (toks[i].Kind == "s") return true;
            int open = -1, close = -1;
            if (left && toks[i].Text == ")")
            {
                close = i;
                int depth = 0;
                for (int j = i; j >= 0; j--)
                {
                    if (toks[j].Text == ")") depth++;
                    if (toks[j].Text == "(" && --depth == 0) { open = j; break; }
                }
                if (open < 0 || Prev(toks, open) < 0 || toks[Prev(toks, open)].Lower != "cast") return false;
            }
            else if (!left && toks[i].Lower == "cast")
            {
                open = Next(toks, i);
                if (open < 0) return false;
                close = Close(toks, open);
            }
            else return false;
            return Regex.IsMatch(Join(toks.GetRange(open, close - open + 1)), @"\bas\s+n?(var)?char\b", RegexOptions.IgnoreCase);
        }

        /// <summary>N'x' becomes 'x'; a date in the current culture's format becomes 'yyyy-MM-dd HH:mm:ss'.</summary>
        static string Literal(string s)
        {
            if (s.StartsWith("N")) s = s.Substring(1);
            string inner = s.Substring(1, s.Length - 2);
            DateTime d;
            // Any literal that has the date pattern and parses is rewritten, even one meant as
            // plain text, so the stored string differs from what SQL Server keeps.
            if (DateLiteral.IsMatch(inner.Trim()) && DateTime.TryParse(inner.Trim(), CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
                return "'" + d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
            return s;
        }

        /// <summary>CREATE TABLE / ALTER TABLE: identity, bracketed types, SQL Server's storage options.</summary>
        static string Ddl(string sql)
        {
            sql = Regex.Replace(sql, @"\[(int|bigint|smallint|tinyint|bit|varchar|nvarchar|char|nchar|text|ntext|money|smallmoney|numeric|decimal|float|real|datetime|date|smalldatetime|image)\]", "$1", RegexOptions.IgnoreCase);
            bool identity = Regex.IsMatch(sql, @"\bIDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)", RegexOptions.IgnoreCase);
            // The seed and step are dropped, because SQLite numbers from one past the highest id,
            // so IDENTITY(100,1) gives 1 to the first row.
            sql = Regex.Replace(sql, @"\bint\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bWITH\s*\([^)]*\)", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bON\s+\[PRIMARY\]", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\b(NON)?CLUSTERED\b", "", RegexOptions.IgnoreCase);
            if (identity)
                sql = Regex.Replace(sql, @",?\s*CONSTRAINT\s+\[?\w+\]?\s+PRIMARY\s+KEY\s*\([^)]*\)", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @",\s*\)\s*$", ")");
            return sql.Trim();
        }
    }
}
