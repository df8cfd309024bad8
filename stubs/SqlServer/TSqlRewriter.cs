// SQL Server replacement on PostgreSQL: rewrites the T-SQL that the program sends into
// PostgreSQL's, by general rules over tokens (not by whole statements): [names], N'..', dbo.,
// TOP n, OUTPUT INSERTED.x, CONVERT/CAST types and styles, ISNULL, DATEDIFF/DATEADD/DATEPART,
// IIF, LIKE (case-insensitive, with [..] classes), FOR XML PATH(''), numbers in CASE branches,
// UPDATE .. FROM with the target joined, IDENTITY and the other
// CREATE/ALTER TABLE and INDEX forms, GO, IF .. BEGIN .. END, SET options, TRUNCATE, USE,
// CREATE/ALTER/DROP/RESTORE DATABASE. What PostgreSQL can define itself (GETDATE, LEN, string +,
// the sys views, ...) is in TSqlDefinitions.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Turns T-SQL text into a list of Statement objects that the caller runs on PostgreSQL, and
    /// caches each distinct text so a repeated command is parsed only once. Rewrite splits the text
    /// at GO lines. Each batch is tokenized, its parentheses are nested into Group tokens, and
    /// Normalize applies the expression rules to every group, inner ones first. StatementEnd then
    /// cuts the tokens into statements, and Convert maps each one by its first word. The result is
    /// either SQL text or a Statement carrying a database action such as USE, DROP or RESTORE. IF
    /// statements become DO blocks through Procedural and Block, which call StatementEnd and
    /// Convert again.
    /// </summary>
    internal static class TSqlRewriter
    {
        internal enum K { Space, Comment, Str, Ident, Num, Param, Op, Comma, Semi, Dot, Group }

        internal sealed class Tok
        {
            public K Kind;
            public string Text;
            public string Name;          // identifiers: the bare name (brackets/quotes taken off)
            public bool Quoted;          // identifiers written [..] or ".."
            public List<Tok> Items;      // groups: what stands between the parentheses

            public Tok(K kind, string text)
            {
                Kind = kind;
                Text = text;
            }

            public bool Is(string word)
            {
                return Kind == K.Ident && !Quoted && string.Equals(Name, word, StringComparison.OrdinalIgnoreCase);
            }

            public bool IsName(string word)
            {
                return Kind == K.Ident && string.Equals(Name, word, StringComparison.OrdinalIgnoreCase);
            }

            public override string ToString()
            {
                if (Kind == K.Group)
                {
                    var sb = new StringBuilder("(");
                    foreach (Tok t in Items)
                    {
                        sb.Append(t.ToString());
                    }
                    return sb.Append(")").ToString();
                }
                if (Kind == K.Ident)
                {
                    return Ident(Name, Quoted);
                }
                return Text;
            }
        }

        /// <summary>What the command runs: a statement for PostgreSQL, or an action of its own.</summary>
        internal sealed class Statement
        {
            public string Sql;
            public bool Alone;           // must run by itself, outside a transaction
            public string UseDatabase;   // USE db
            public string DropDatabase;  // the database a DROP/ALTER/RESTORE DATABASE needs free
            public string RestoreDatabase, RestoreFile;
            public bool RestoreReplace;
            public string Condition;     // IF cond before a statement that can't run in a block
            public Dictionary<string, string> Names; // column aliases as written, by PostgreSQL's folded name
        }

        private static readonly ConcurrentDictionary<string, List<Statement>> cache = new ConcurrentDictionary<string, List<Statement>>();

        // PostgreSQL words that can't stand as a plain column or table name.
        private static readonly HashSet<string> reserved = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "ALL", "ANALYSE", "ANALYZE", "AND", "ANY", "ARRAY", "AS", "ASC", "ASYMMETRIC", "BOTH", "CASE", "CAST", "CHECK",
            "COLLATE", "COLUMN", "CONSTRAINT", "CREATE", "CURRENT_CATALOG", "CURRENT_DATE", "CURRENT_ROLE", "CURRENT_TIME",
            "CURRENT_TIMESTAMP", "CURRENT_USER", "DEFAULT", "DEFERRABLE", "DESC", "DISTINCT", "DO", "ELSE", "END", "EXCEPT",
            "FALSE", "FETCH", "FOR", "FOREIGN", "FROM", "GRANT", "GROUP", "HAVING", "IN", "INITIALLY", "INTERSECT", "INTO",
            "LATERAL", "LEADING", "LIMIT", "LOCALTIME", "LOCALTIMESTAMP", "NOT", "NULL", "OFFSET", "ON", "ONLY", "OR", "ORDER",
            "PLACING", "PRIMARY", "REFERENCES", "RETURNING", "SELECT", "SESSION_USER", "SOME", "SYMMETRIC", "TABLE", "THEN",
            "TO", "TRAILING", "TRUE", "UNION", "UNIQUE", "USER", "USING", "VARIADIC", "WHEN", "WHERE", "WINDOW", "WITH",
            "AUTHORIZATION", "BINARY", "COLLATION", "CONCURRENTLY", "CROSS", "CURRENT_SCHEMA", "FREEZE", "FULL", "ILIKE",
            "INNER", "IS", "ISNULL", "JOIN", "LEFT", "LIKE", "NATURAL", "NOTNULL", "OUTER", "OVERLAPS", "RIGHT", "SIMILAR",
            "TABLESAMPLE", "VERBOSE"
        };

        private static readonly Regex simpleName = new Regex("^[A-Za-z_][A-Za-z0-9_]*$");

        /// <summary>A name as PostgreSQL takes it: plain names fold to lower case as usual.</summary>
        internal static string Ident(string name, bool quoted)
        {
            if (!quoted || (simpleName.IsMatch(name) && !reserved.Contains(name)))
            {
                return name;
            }
            if (simpleName.IsMatch(name))
            {
                return "\"" + name.ToLowerInvariant() + "\"";
            }
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>A database name in PostgreSQL (see SqlConnection.PgName).</summary>
        internal static string QuoteDb(string name)
        {
            return "\"" + SqlConnection.PgName(name).Replace("\"", "\"\"") + "\"";
        }

        internal static List<Statement> Rewrite(string tsql)
        {
            return cache.GetOrAdd(tsql ?? "", s => new List<Statement>(RewriteBatches(s)));
        }

        private static IEnumerable<Statement> RewriteBatches(string text)
        {
            foreach (string batch in Regex.Split(text, @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                List<Tok> toks = Nest(Tokenize(batch));
                Normalize(toks);
                int i = 0;
                while (i < toks.Count)
                {
                    int start = i;
                    i = StatementEnd(toks, i);
                    List<Tok> stmt = toks.GetRange(start, i - start);
                    if (i < toks.Count && toks[i].Kind == K.Semi)
                    {
                        i++;
                    }
                    foreach (Statement st in Convert(stmt))
                    {
                        yield return st;
                    }
                }
            }
        }

        // ---------------------------------------------------------------- tokens

        internal static List<Tok> Tokenize(string s)
        {
            var list = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                int j = i + 1;
                if (char.IsWhiteSpace(c))
                {
                    while (j < n && char.IsWhiteSpace(s[j])) j++;
                    list.Add(new Tok(K.Space, s.Substring(i, j - i)));
                }
                else if (c == '-' && j < n && s[j] == '-')
                {
                    while (j < n && s[j] != '\n') j++;
                    list.Add(new Tok(K.Comment, ""));
                }
                else if (c == '/' && j < n && s[j] == '*')
                {
                    int e = s.IndexOf("*/", j + 1, StringComparison.Ordinal);
                    j = e < 0 ? n : e + 2;
                    list.Add(new Tok(K.Space, " "));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && j < n && s[j] == '\''))
                {
                    int k = c == '\'' ? i + 1 : i + 2;
                    var sb = new StringBuilder("'");
                    while (k < n)
                    {
                        if (s[k] == '\'')
                        {
                            if (k + 1 < n && s[k + 1] == '\'')
                            {
                                sb.Append("''");
                                k += 2;
                                continue;
                            }
                            break;
                        }
                        sb.Append(s[k]);
                        k++;
                    }
                    j = Math.Min(k + 1, n);
                    list.Add(new Tok(K.Str, sb.Append("'").ToString()));
                }
                else if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    var sb = new StringBuilder();
                    int k = i + 1;
                    while (k < n)
                    {
                        if (s[k] == close)
                        {
                            if (k + 1 < n && s[k + 1] == close)
                            {
                                sb.Append(close);
                                k += 2;
                                continue;
                            }
                            break;
                        }
                        sb.Append(s[k]);
                        k++;
                    }
                    j = Math.Min(k + 1, n);
                    list.Add(new Tok(K.Ident, s.Substring(i, j - i)) { Name = sb.ToString(), Quoted = true });
                }
                else if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    while (j < n && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '$' || s[j] == '#')) j++;
                    string w = s.Substring(i, j - i);
                    list.Add(new Tok(K.Ident, w) { Name = w });
                }
                else if (c == '@')
                {
                    while (j < n && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '@' || s[j] == '#' || s[j] == '$')) j++;
                    list.Add(new Tok(K.Param, s.Substring(i, j - i)));
                }
                else if (char.IsDigit(c) || (c == '.' && j < n && char.IsDigit(s[j])))
                {
                    while (j < n && (char.IsDigit(s[j]) || s[j] == '.')) j++;
                    if (j < n && (s[j] == 'e' || s[j] == 'E') && j + 1 < n && (char.IsDigit(s[j + 1]) || s[j + 1] == '-' || s[j + 1] == '+'))
                    {
                        j += 2;
                        while (j < n && char.IsDigit(s[j])) j++;
                    }
                    list.Add(new Tok(K.Num, s.Substring(i, j - i)));
                }
                else if (c == ',') list.Add(new Tok(K.Comma, ","));
                else if (c == ';') list.Add(new Tok(K.Semi, ";"));
                else if (c == '.') list.Add(new Tok(K.Dot, "."));
                else if (c == '(' || c == ')') list.Add(new Tok(K.Op, c.ToString()));
                else
                {
                    string two = j < n ? s.Substring(i, 2) : "";
                    if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>" || two == "::"
                        || two == "+=" || two == "-=" || two == "*=" || two == "/=")
                    {
                        j = i + 2;
                        list.Add(new Tok(K.Op, two == "!<" ? ">=" : two == "!>" ? "<=" : two));
                    }
                    else
                    {
                        list.Add(new Tok(K.Op, c.ToString()));
                    }
                }
                i = j;
            }
            return list;
        }

        /// <summary>Puts what stands between parentheses into groups.</summary>
        private static List<Tok> Nest(List<Tok> flat)
        {
            var stack = new Stack<List<Tok>>();
            var cur = new List<Tok>();
            foreach (Tok t in flat)
            {
                if (t.Kind == K.Op && t.Text == "(")
                {
                    var g = new Tok(K.Group, "") { Items = new List<Tok>() };
                    cur.Add(g);
                    stack.Push(cur);
                    cur = g.Items;
                }
                else if (t.Kind == K.Op && t.Text == ")" && stack.Count > 0)
                {
                    cur = stack.Pop();
                }
                else
                {
                    cur.Add(t);
                }
            }
            while (stack.Count > 0)
            {
                cur = stack.Pop();
            }
            return cur;
        }

        private static Tok Word(string w)
        {
            return new Tok(K.Ident, w) { Name = w };
        }

        private static Tok Sp()
        {
            return new Tok(K.Space, " ");
        }

        private static Tok Raw(string text)
        {
            return new Tok(K.Op, text);
        }

        private static Tok Group(List<Tok> items)
        {
            return new Tok(K.Group, "") { Items = items };
        }

        private static int Next(List<Tok> t, int i)
        {
            i++;
            while (i < t.Count && (t[i].Kind == K.Space || t[i].Kind == K.Comment)) i++;
            return i;
        }

        private static int Prev(List<Tok> t, int i)
        {
            i--;
            while (i >= 0 && (t[i].Kind == K.Space || t[i].Kind == K.Comment)) i--;
            return i;
        }

        private static bool At(List<Tok> t, int i, string word)
        {
            return i >= 0 && i < t.Count && t[i].Is(word);
        }

        private static string Text(IEnumerable<Tok> toks)
        {
            var sb = new StringBuilder();
            foreach (Tok t in toks)
            {
                sb.Append(t.ToString());
            }
            return sb.ToString();
        }

        private static List<List<Tok>> SplitCommas(List<Tok> items)
        {
            var parts = new List<List<Tok>> { new List<Tok>() };
            foreach (Tok t in items)
            {
                if (t.Kind == K.Comma) parts.Add(new List<Tok>());
                else parts[parts.Count - 1].Add(t);
            }
            return parts;
        }

        private static List<Tok> Trim(List<Tok> t)
        {
            int a = 0, b = t.Count;
            while (a < b && (t[a].Kind == K.Space || t[a].Kind == K.Comment)) a++;
            while (b > a && (t[b - 1].Kind == K.Space || t[b - 1].Kind == K.Comment)) b--;
            return t.GetRange(a, b - a);
        }

        private static List<Tok> JoinCommas(List<List<Tok>> parts)
        {
            var r = new List<Tok>();
            for (int i = 0; i < parts.Count; i++)
            {
                if (i > 0) r.Add(new Tok(K.Comma, ","));
                r.AddRange(parts[i]);
            }
            return r;
        }

        // ---------------------------------------------------------------- expressions

        /// <summary>Rules that hold anywhere: names, functions, TOP, LIKE, FOR XML; inner groups first.</summary>
        private static void Normalize(List<Tok> t)
        {
            foreach (Tok g in t.Where(x => x.Kind == K.Group))
            {
                Normalize(g.Items);
            }
            for (int i = 0; i < t.Count; i++)
            {
                Tok x = t[i];
                // dbo.NAME and DB.dbo.NAME: the schema (and database) part goes.
                if (x.Kind == K.Ident && x.IsName("dbo") && i + 1 < t.Count && t[i + 1].Kind == K.Dot)
                {
                    int s = i;
                    if (s >= 2 && t[s - 1].Kind == K.Dot && t[s - 2].Kind == K.Ident)
                    {
                        s -= 2;
                    }
                    t.RemoveRange(s, i + 2 - s);
                    i = s - 1;
                    continue;
                }
                // col <> '': the empty string is text, so that a number column compared with it
                // reads it as 0 (sys.text_num_cmp), as SQL Server converts it.
                if (x.Kind == K.Str && x.Text == "''" && Prev(t, i) >= 0 && (t[Prev(t, i)].Text == "<>" || t[Prev(t, i)].Text == "!="))
                {
                    t[i] = Raw("''::text");
                    continue;
                }
                if (x.Kind == K.Ident && !x.Quoted)
                {
                    int n = Next(t, i);
                    bool call = n < t.Count && t[n].Kind == K.Group && (Prev(t, i) < 0 || t[Prev(t, i)].Kind != K.Dot);
                    if (call)
                    {
                        Function(t, i, n);
                    }
                    else if (x.Is("LIKE"))
                    {
                        Like(t, i, n);
                    }
                }
            }
            Top(t);
            ForXml(t);
            CaseNumbers(t);
        }

        // A number in a CASE branch takes the type of the other branches, as SQL Server converts the
        // branches to one type (CASE WHEN .. THEN CONVERT(VARCHAR, x) ELSE 0 END).
        private static void CaseNumbers(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("CASE"))
                {
                    continue;
                }
                var numbers = new List<int>();
                bool other = false;
                int depth = 0;
                for (int k = i; k < t.Count; k++)
                {
                    if (t[k].Is("CASE")) depth++;
                    if (t[k].Is("END") && --depth == 0) break;
                    if (depth == 1 && (t[k].Is("THEN") || t[k].Is("ELSE")))
                    {
                        int v = Next(t, k);
                        int after = Next(t, v);
                        if (v < t.Count && t[v].Kind == K.Num && (At(t, after, "WHEN") || At(t, after, "ELSE") || At(t, after, "END")))
                        {
                            numbers.Add(v);
                        }
                        else if (v < t.Count && t[v].Kind != K.Str && t[v].Kind != K.Param && !t[v].Is("NULL"))
                        {
                            other = true;
                        }
                    }
                }
                if (other)
                {
                    foreach (int v in numbers)
                    {
                        // The number becomes text here. SQL Server instead gives CASE the type of
                        // highest precedence, so there the result would be numeric and the text
                        // branches would be converted to numbers.
                        t[v] = new Tok(K.Str, "'" + t[v].Text + "'");
                    }
                }
            }
        }

        private static void Function(List<Tok> t, int i, int g)
        {
            string name = t[i].Name.ToUpperInvariant();
            List<Tok> args = t[g].Items;
            List<List<Tok>> parts;
            switch (name)
            {
                case "ISNULL":
                    // COALESCE takes the type of highest precedence among its arguments. SQL
                    // Server's ISNULL takes the type of its first argument, so a replacement
                    // longer than a varchar(3) column is not cut to three characters here.
                    t[i] = Word("COALESCE");
                    break;
                case "GETDATE":
                case "SYSDATETIME":
                case "CURRENT_TIMESTAMP":
                    // SYSDATETIME becomes getdate, which keeps only milliseconds, unlike SQL
                    // Server's SYSDATETIME with its finer precision.
                    t[i] = Word("getdate");
                    break;
                case "SUM":
                    // The SUM of an INT stays an INT on SQL Server; PostgreSQL's is bigint, and a
                    // SUM of that numeric.
                    if (Regex.IsMatch(Text(Trim(args)), @"^CAST\s*\(.*\sAS\s+int(eger)?\s*\)$", RegexOptions.IgnoreCase | RegexOptions.Singleline))
                    {
                        // Only a SUM of an explicit CAST to int is cast back. A SUM over a plain
                        // int column still gives bigint here, where SQL Server returns int.
                        t[g] = Group(new List<Tok> { Word("SUM"), t[g], Sp(), Word("AS"), Sp(), Word("int") });
                        t[i] = Word("CAST");
                    }
                    break;
                case "NEWID":
                    t[i] = Word("gen_random_uuid");
                    break;
                case "SCOPE_IDENTITY":
                    // lastval gives the value last taken from any sequence in the session, not
                    // only an identity of the current scope. It raises an error when no value has
                    // been taken yet, where SCOPE_IDENTITY gives NULL.
                    t[i] = Word("lastval");
                    break;
                case "CONVERT":
                    parts = SplitCommas(args);
                    if (parts.Count >= 2)
                    {
                        List<Tok> type = MapType(Trim(parts[0]));
                        List<Tok> value = parts[1];
                        string typeText = Text(type).ToLowerInvariant();
                        bool toText = typeText.StartsWith("varchar") || typeText.StartsWith("char") || typeText.StartsWith("text");
                        var r = new List<Tok>();
                        if (parts.Count >= 3 && toText)
                        {
                            r.Add(Word("sys.convert_style"));
                            r.Add(Group(JoinCommas(new List<List<Tok>> { value, parts[2] })));
                        }
                        else if (parts.Count >= 3 && typeText.StartsWith("timestamp"))
                        {
                            r.Add(Word("sys.parse_style"));
                            r.Add(Group(JoinCommas(new List<List<Tok>> { value, parts[2] })));
                        }
                        else
                        {
                            r.AddRange(value);
                        }
                        r.Add(Sp());
                        r.Add(Word("AS"));
                        r.Add(Sp());
                        r.AddRange(type);
                        t[i] = Word("CAST");
                        t[g] = Group(r);
                    }
                    break;
                case "CAST":
                case "TRY_CAST":
                    for (int k = args.Count - 1; k >= 0; k--)
                    {
                        if (args[k].Is("AS"))
                        {
                            List<Tok> type = MapType(Trim(args.GetRange(k + 1, args.Count - k - 1)));
                            args.RemoveRange(k + 1, args.Count - k - 1);
                            args.Add(Sp());
                            args.AddRange(type);
                            break;
                        }
                    }
                    t[i] = Word("CAST");
                    break;
                case "DATEDIFF":
                case "DATEADD":
                case "DATEPART":
                case "DATENAME":
                    parts = SplitCommas(args);
                    List<Tok> part = Trim(parts[0]);
                    if (part.Count == 1 && part[0].Kind == K.Ident)
                    {
                        parts[0] = new List<Tok> { new Tok(K.Str, "'" + part[0].Name.ToLowerInvariant() + "'") };
                        t[g] = Group(JoinCommas(parts));
                    }
                    if (name == "DATENAME")
                    {
                        // DATENAME gives the part as a number here (3 for March), unlike SQL
                        // Server, which returns the name for month and weekday.
                        t[i] = Word("datepart");
                    }
                    break;
                case "IIF":
                    parts = SplitCommas(args);
                    if (parts.Count == 3)
                    {
                        var r = new List<Tok> { Word("CASE"), Sp(), Word("WHEN"), Sp() };
                        r.AddRange(parts[0]);
                        r.Add(Sp());
                        r.Add(Word("THEN"));
                        r.Add(Sp());
                        r.AddRange(parts[1]);
                        r.Add(Sp());
                        r.Add(Word("ELSE"));
                        r.Add(Sp());
                        r.AddRange(parts[2]);
                        r.Add(Sp());
                        r.Add(Word("END"));
                        t[i] = Group(r);
                        t.RemoveRange(i + 1, g - i);
                    }
                    break;
            }
        }

        // T-SQL types and the PostgreSQL types that hold the same values.
        private static List<Tok> MapType(List<Tok> type)
        {
            if (type.Count == 0 || type[0].Kind != K.Ident)
            {
                return type;
            }
            string n = type[0].Name.ToUpperInvariant();
            int gi = Next(type, 0);
            Tok size = gi < type.Count && type[gi].Kind == K.Group ? type[gi] : null;
            bool max = size != null && Text(size.Items).Trim().Equals("MAX", StringComparison.OrdinalIgnoreCase);
            string mapped = null;
            switch (n)
            {
                case "NVARCHAR":
                case "VARCHAR":
                    // VARCHAR without a length is unlimited here, while SQL Server takes 30 in
                    // CAST and CONVERT and 1 in a declaration.
                    mapped = max ? "text" : "varchar";
                    break;
                case "NCHAR":
                    mapped = "char";
                    break;
                case "NTEXT":
                case "SQL_VARIANT":
                    mapped = "text";
                    break;
                case "DATETIME":
                    // Times are kept to exact milliseconds. SQL Server's DATETIME rounds to .000,
                    // .003 or .007 seconds, and SMALLDATETIME rounds to the minute, while
                    // timestamp(0) keeps seconds.
                    mapped = "timestamp(3)";
                    size = null;
                    break;
                case "SMALLDATETIME":
                    mapped = "timestamp(0)";
                    size = null;
                    break;
                case "DATETIME2":
                    mapped = "timestamp";
                    break;
                case "DATETIMEOFFSET":
                    // timestamptz stores the instant only, so the offset written with a
                    // DATETIMEOFFSET value is not kept as SQL Server keeps it.
                    mapped = "timestamptz";
                    break;
                case "MONEY":
                    mapped = "numeric(19,4)";
                    break;
                case "SMALLMONEY":
                    mapped = "numeric(10,4)";
                    break;
                case "BIT":
                    mapped = "boolean";
                    break;
                case "TINYINT":
                    // smallint also takes negative numbers and values up to 32767, which SQL
                    // Server's TINYINT (0 to 255) refuses.
                    mapped = "smallint";
                    break;
                case "FLOAT":
                    mapped = "double precision";
                    // FLOAT(n) is always double precision here, even where SQL Server would store
                    // a 4-byte real for small n.
                    size = null;
                    break;
                case "IMAGE":
                case "VARBINARY":
                case "BINARY":
                case "ROWVERSION":
                    // ROWVERSION becomes a plain bytea column that nothing fills, unlike SQL
                    // Server, which sets it on every insert and update.
                    mapped = "bytea";
                    size = null;
                    break;
                case "UNIQUEIDENTIFIER":
                    mapped = "uuid";
                    break;
                case "SYSNAME":
                    mapped = "varchar(128)";
                    break;
            }
            if (mapped == null)
            {
                return type;
            }
            var r = new List<Tok> { Raw(mapped) };
            int rest = gi;
            if (gi < type.Count && type[gi].Kind == K.Group)
            {
                if (size != null && !max)
                {
                    r.Add(type[gi]);
                }
                rest = gi + 1;
            }
            else
            {
                rest = 1;
            }
            r.AddRange(type.GetRange(rest, type.Count - rest));
            return r;
        }

        // LIKE is case-insensitive on SQL Server; a pattern with [..] classes becomes a regular expression.
        private static void Like(List<Tok> t, int i, int n)
        {
            int p = Prev(t, i);
            bool not = At(t, p, "NOT");
            if (n < t.Count && t[n].Kind == K.Str && t[n].Text.Contains("["))
            {
                string pat = t[n].Text.Substring(1, t[n].Text.Length - 2).Replace("''", "'");
                var sb = new StringBuilder("^");
                for (int k = 0; k < pat.Length; k++)
                {
                    char c = pat[k];
                    if (c == '%') sb.Append(".*");
                    else if (c == '_') sb.Append('.');
                    else if (c == '[')
                    {
                        int e = pat.IndexOf(']', k + 1);
                        if (e < 0) e = pat.Length - 1;
                        sb.Append(pat, k, e - k + 1);
                        k = e;
                    }
                    else if ("\\.^$|?*+(){}".IndexOf(c) >= 0) sb.Append('\\').Append(c);
                    else sb.Append(c);
                }
                sb.Append('$');
                t[n] = new Tok(K.Str, "'" + sb.ToString().Replace("'", "''") + "'");
                t[i] = Raw(not ? "!~*" : "~*");
                if (not)
                {
                    t[p] = Sp();
                }
            }
            else
            {
                t[i] = Word("ILIKE");
            }
        }

        // SELECT [DISTINCT] TOP n / TOP (n) [PERCENT] ... gives ... LIMIT n at the end of that query.
        private static void Top(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("SELECT"))
                {
                    continue;
                }
                int k = Next(t, i);
                if (At(t, k, "DISTINCT") || At(t, k, "ALL"))
                {
                    k = Next(t, k);
                }
                if (!At(t, k, "TOP"))
                {
                    continue;
                }
                int v = Next(t, k);
                if (v >= t.Count)
                {
                    continue;
                }
                Tok count = t[v];
                int end = Next(t, v);
                bool percent = At(t, end, "PERCENT");
                if (percent)
                {
                    end = Next(t, end);
                }
                if (At(t, end, "WITH") && At(t, Next(t, end), "TIES"))
                {
                    end = Next(t, Next(t, end));
                }
                // TOP n PERCENT is removed with no LIMIT, so every row comes back. WITH TIES is
                // dropped, so LIMIT n cuts rows that tie with the last one, unlike SQL Server.
                t.RemoveRange(k, end - k);
                if (percent)
                {
                    continue;
                }
                int stop = k;
                while (stop < t.Count && t[stop].Kind != K.Semi && !t[stop].Is("UNION") && !t[stop].Is("EXCEPT")
                    && !t[stop].Is("INTERSECT") && !(t[stop].Is("FOR") && (At(t, Next(t, stop), "XML") || At(t, Next(t, stop), "BROWSE"))))
                {
                    stop++;
                }
                t.InsertRange(stop, new[] { Sp(), Word("LIMIT"), Sp(), count });
            }
        }

        // (SELECT x FROM .. FOR XML PATH('')) joins the rows' x into one string.
        private static void ForXml(List<Tok> t)
        {
            int f = -1;
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Is("FOR") && At(t, Next(t, i), "XML"))
                {
                    f = i;
                    break;
                }
            }
            if (f < 0)
            {
                return;
            }
            int s = 0;
            while (s < t.Count && (t[s].Kind == K.Space || t[s].Kind == K.Comment)) s++;
            if (!At(t, s, "SELECT"))
            {
                return;
            }
            // Every FOR XML form becomes plain string concatenation. Values are not escaped as
            // XML, so & stays &. A column alias, which SQL Server's PATH mode turns into an
            // element around each value, is dropped.
            t.RemoveRange(f, t.Count - f);
            int from = -1, order = -1;
            for (int i = s; i < t.Count; i++)
            {
                if (from < 0 && t[i].Is("FROM")) from = i;
                if (t[i].Is("ORDER") && At(t, Next(t, i), "BY")) order = i;
            }
            if (from < 0)
            {
                return;
            }
            int ls = Next(t, s);
            List<Tok> list = t.GetRange(ls, from - ls);
            for (int k = list.Count - 1; k >= 0; k--)
            {
                if (list[k].Is("AS"))
                {
                    list = list.GetRange(0, k);
                    break;
                }
            }
            var agg = new List<Tok> { Group(new List<Tok>(list)), Raw("::text"), new Tok(K.Comma, ","), new Tok(K.Str, "''") };
            int cut = t.Count;
            if (order > 0)
            {
                agg.Add(Sp());
                agg.AddRange(t.GetRange(order, t.Count - order));
                cut = order;
            }
            var r = new List<Tok> { t[s], Sp(), Word("string_agg"), Group(agg), Sp() };
            r.AddRange(t.GetRange(from, cut - from));
            t.Clear();
            t.AddRange(r);
        }

        // ---------------------------------------------------------------- statements

        private static readonly HashSet<string> starts = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP", "TRUNCATE", "IF", "BEGIN", "END", "ELSE",
            "SET", "USE", "EXEC", "EXECUTE", "DECLARE", "PRINT", "DBCC", "MERGE", "RESTORE", "BACKUP", "WITH"
        };

        /// <summary>Where the statement that begins at i ends (a ; or the next statement's first word).</summary>
        private static int StatementEnd(List<Tok> t, int i)
        {
            int first = i;
            while (first < t.Count && (t[first].Kind == K.Space || t[first].Kind == K.Comment)) first++;
            if (first >= t.Count)
            {
                return t.Count;
            }
            if (t[first].Kind == K.Semi)
            {
                return first;
            }
            string head = t[first].Kind == K.Ident && !t[first].Quoted ? t[first].Name.ToUpperInvariant() : "";
            if (head == "IF")
            {
                int k = Next(t, first);
                while (k < t.Count && !(t[k].Kind == K.Ident && !t[k].Quoted && starts.Contains(t[k].Name) && !t[k].Is("SELECT"))) k = Next(t, k);
                k = Body(t, k);
                int e = Next(t, k - 1);
                if (At(t, e, "ELSE"))
                {
                    k = Body(t, Next(t, e));
                }
                return k;
            }
            if (head == "BEGIN" || head == "END" || head == "ELSE")
            {
                return first + 1;
            }
            int caseDepth = 0;
            bool valuesSeen = false;
            for (int k = Next(t, first); k < t.Count; k = Next(t, k))
            {
                Tok x = t[k];
                if (x.Kind == K.Semi)
                {
                    return k;
                }
                if (x.Kind != K.Ident || x.Quoted)
                {
                    continue;
                }
                if (x.Is("CASE")) caseDepth++;
                if (x.Is("VALUES")) valuesSeen = true;
                if (!starts.Contains(x.Name))
                {
                    continue;
                }
                if (x.Is("END") && caseDepth > 0)
                {
                    caseDepth--;
                    continue;
                }
                if ((x.Is("ELSE") && caseDepth > 0) || x.Is("WITH") || x.Is("BEGIN"))
                {
                    continue;
                }
                int p = Prev(t, k);
                Tok prev = p >= 0 ? t[p] : null;
                if (x.Is("IF") && prev != null && prev.Kind == K.Ident && !prev.Quoted && (prev.Is("DATABASE") || prev.Is("TABLE") || prev.Is("VIEW") || prev.Is("INDEX")))
                {
                    continue;
                }
                if (prev != null && (prev.Is("ON") || prev.Is("FOR") || prev.Is("THEN") || prev.Is("NOT") || prev.Is("UNION")
                    || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || prev.Is("AS") || prev.Kind == K.Dot))
                {
                    continue;
                }
                if (x.Is("SELECT") && (head == "INSERT" && !valuesSeen || head == "WITH" || head == "CREATE"))
                {
                    continue;
                }
                if (x.Is("SET") && (head == "UPDATE" || head == "ALTER"))
                {
                    continue;
                }
                if ((x.Is("ALTER") || x.Is("DROP")) && head == "ALTER")
                {
                    continue;
                }
                return k;
            }
            return t.Count;
        }

        // The statement or BEGIN .. END block of an IF or ELSE.
        private static int Body(List<Tok> t, int k)
        {
            if (At(t, k, "BEGIN"))
            {
                int depth = 0;
                for (; k < t.Count; k++)
                {
                    if (t[k].Is("BEGIN")) depth++;
                    if (t[k].Is("CASE")) depth++;
                    if (t[k].Is("END") && --depth == 0) return k + 1;
                }
                return t.Count;
            }
            int e = StatementEnd(t, k);
            return e < t.Count && t[e].Kind == K.Semi ? e + 1 : e;
        }

        private static IEnumerable<Statement> Convert(List<Tok> stmt)
        {
            List<Tok> s = Trim(stmt);
            if (s.Count == 0)
            {
                yield break;
            }
            Tok h = s[0];
            string head = h.Kind == K.Ident && !h.Quoted ? h.Name.ToUpperInvariant() : "";
            int n1 = Next(s, 0);
            string second = n1 < s.Count && s[n1].Kind == K.Ident ? s[n1].Name.ToUpperInvariant() : "";
            switch (head)
            {
                case "GO":
                case "PRINT":
                case "DECLARE":
                case "BEGIN":
                case "END":
                case "COMMIT":
                case "ROLLBACK":
                    // COMMIT and ROLLBACK produce nothing, so they end no transaction here, unlike
                    // SQL Server. PRINT sends no message.
                    yield break;
                case "USE":
                    yield return new Statement { UseDatabase = s[n1].Name };
                    yield break;
                case "DBCC":
                    // Every DBCC command, whatever its name and arguments, runs a VACUUM here.
                    yield return new Statement { Sql = "VACUUM", Alone = true };
                    yield break;
                case "SET":
                    if (second == "IDENTITY_INSERT")
                    {
                        int tn = Next(s, n1);
                        int onoff = Next(s, tn);
                        if (At(s, onoff, "OFF"))
                        {
                            // ON produces nothing. Identity columns made by Column are GENERATED
                            // BY DEFAULT, so explicit values are accepted whether or not
                            // IDENTITY_INSERT is ON, unlike SQL Server, which refuses them while
                            // it is OFF.
                            yield return new Statement { Sql = "SELECT sys.identity_reset('" + s[tn].Name.ToLowerInvariant() + "')" };
                        }
                        yield break;
                    }
                    if (second == "DATEFORMAT")
                    {
                        string f = s[Next(s, n1)].Name.ToUpperInvariant();
                        // Only the first letter is read, so ydm is taken as YMD and dym as DMY,
                        // orders that SQL Server keeps apart.
                        yield return new Statement { Sql = "SET datestyle = 'ISO, " + (f.StartsWith("D") ? "DMY" : f.StartsWith("Y") ? "YMD" : "MDY") + "'" };
                    }
                    // other SET options (NOCOUNT, ANSI_NULLS, QUOTED_IDENTIFIER, ...) have no counterpart
                    yield break;
                case "TRUNCATE":
                    yield return new Statement { Sql = Text(s) + " RESTART IDENTITY" };
                    yield break;
                case "IF":
                    foreach (Statement x in If(s))
                    {
                        yield return x;
                    }
                    yield break;
                case "UPDATE":
                    yield return new Statement { Sql = Text(Output(UpdateFrom(s))) };
                    yield break;
                case "INSERT":
                case "DELETE":
                    yield return new Statement { Sql = Text(Output(s)) };
                    yield break;
                case "RESTORE":
                    yield return Restore(s);
                    yield break;
                case "CREATE":
                case "ALTER":
                case "DROP":
                    if (second == "DATABASE")
                    {
                        yield return Database(s, head, n1);
                        yield break;
                    }
                    yield return new Statement { Sql = Ddl(s, head, second) };
                    yield break;
            }
            yield return new Statement { Sql = Text(s), Names = head == "SELECT" ? Aliases(s) : null };
        }

        // The names the select list gives its columns (AS Name), which PostgreSQL folds to lower case.
        private static Dictionary<string, string> Aliases(List<Tok> s)
        {
            var names = new Dictionary<string, string>();
            for (int i = 1; i < s.Count && !s[i].Is("FROM"); i++)
            {
                if (s[i].Is("AS") && Next(s, i) < s.Count && s[Next(s, i)].Kind == K.Ident)
                {
                    string n = s[Next(s, i)].Name;
                    names[n.ToLowerInvariant()] = n;
                }
            }
            return names;
        }

        private static int Find(List<Tok> s, int from, params string[] words)
        {
            for (int i = from; i < s.Count; i++)
            {
                if (words.Any(w => s[i].Is(w)))
                {
                    return i;
                }
            }
            return -1;
        }

        // UPDATE t SET t.a = x.b FROM t JOIN x ON c WHERE w: PostgreSQL names the target once, so t
        // leaves the FROM list and its join condition joins the WHERE; SET names no table.
        private static List<Tok> UpdateFrom(List<Tok> s)
        {
            int ti = Next(s, 0);
            int set = Find(s, ti, "SET");
            if (ti >= s.Count || set < 0)
            {
                return s;
            }
            string target = s[ti].Name;
            int from = Find(s, set, "FROM");
            int where = Find(s, set, "WHERE");
            int setEnd = from >= 0 ? from : where >= 0 ? where : s.Count;
            var head = new List<Tok>(s.GetRange(0, set + 1));
            var assigns = SplitCommas(s.GetRange(set + 1, setEnd - set - 1));
            foreach (List<Tok> a in assigns)
            {
                int k = 0;
                while (k < a.Count && (a[k].Kind == K.Space || a[k].Kind == K.Comment)) k++;
                if (k + 2 < a.Count && a[k].Kind == K.Ident && a[k + 1].Kind == K.Dot && a[k + 2].Kind == K.Ident)
                {
                    a.RemoveRange(k, 2);
                }
            }
            var r = head;
            r.AddRange(JoinCommas(assigns));
            if (from < 0)
            {
                r.AddRange(s.GetRange(setEnd, s.Count - setEnd));
                return r;
            }
            int fromEnd = where >= 0 ? where : s.Count;
            List<Tok> f = Trim(s.GetRange(from + 1, fromEnd - from - 1));
            var cond = new List<Tok>();
            int k0 = Next(f, 0);
            if (At(f, k0, "AS")) k0 = Next(f, k0);
            bool aliased = k0 < f.Count && f[k0].Kind == K.Ident && !f[k0].Is("INNER") && !f[k0].Is("JOIN") && !f[k0].Is("LEFT") && !f[k0].Is("CROSS");
            if (f.Count > 0 && f[0].Kind == K.Ident && (f[0].IsName(target) || aliased && f[k0].IsName(target)))
            {
                int k = aliased ? Next(f, k0) : k0;
                r[ti] = Raw(f[0] + (aliased ? " " + f[k0] : ""));
                if (At(f, k, "INNER")) k = Next(f, k);
                if (k >= f.Count)
                {
                    f = new List<Tok>();
                }
                else if (At(f, k, "JOIN"))
                {
                    int on = Find(f, k, "ON");
                    int next = Find(f, on + 1, "INNER", "JOIN", "LEFT", "RIGHT", "CROSS", "FULL");
                    if (on < 0)
                    {
                        return s;
                    }
                    int ce = next < 0 ? f.Count : next;
                    cond = f.GetRange(on + 1, ce - on - 1);
                    var nf = new List<Tok>(f.GetRange(k + 1, on - k - 1));
                    nf.AddRange(f.GetRange(ce, f.Count - ce));
                    f = nf;
                }
                else
                {
                    return s;
                }
            }
            if (f.Count > 0)
            {
                r.Add(Sp());
                r.Add(Word("FROM"));
                r.Add(Sp());
                r.AddRange(f);
            }
            if (cond.Count > 0 || where >= 0)
            {
                r.Add(Sp());
                r.Add(Word("WHERE"));
                r.Add(Sp());
                if (cond.Count > 0)
                {
                    r.Add(Group(cond));
                }
                if (cond.Count > 0 && where >= 0)
                {
                    r.Add(Raw(" AND "));
                }
                if (where >= 0)
                {
                    r.Add(Group(s.GetRange(where + 1, s.Count - where - 1)));
                }
            }
            return r;
        }

        // OUTPUT INSERTED.x, .. of INSERT/UPDATE/DELETE becomes RETURNING x, .. at the end.
        private static List<Tok> Output(List<Tok> s)
        {
            int o = -1;
            for (int i = 0; i < s.Count; i++)
            {
                if (s[i].Is("OUTPUT"))
                {
                    o = i;
                    break;
                }
            }
            if (o < 0)
            {
                return s;
            }
            int e = o + 1;
            while (e < s.Count && !(s[e].Is("VALUES") || s[e].Is("SELECT") || s[e].Is("DEFAULT") || s[e].Is("FROM") || s[e].Is("WHERE")))
            {
                e++;
            }
            var cols = new List<Tok>();
            for (int i = o + 1; i < e; i++)
            {
                // INSERTED.x and DELETED.x both become plain x. RETURNING of an UPDATE gives the
                // new row, so DELETED.x yields the new value here, where SQL Server gives the old
                // one.
                if ((s[i].IsName("INSERTED") || s[i].IsName("DELETED")) && i + 1 < e && s[i + 1].Kind == K.Dot)
                {
                    i++;
                    continue;
                }
                cols.Add(s[i]);
            }
            var r = new List<Tok>(s.GetRange(0, o));
            r.AddRange(s.GetRange(e, s.Count - e));
            r.Add(Sp());
            r.Add(Word("RETURNING"));
            r.Add(Sp());
            r.AddRange(Trim(cols));
            return r;
        }

        // IF cond stmt [ELSE stmt] runs as a PL/pgSQL block; IF cond CREATE/DROP DATABASE .. runs the
        // statement by itself once the condition holds.
        private static IEnumerable<Statement> If(List<Tok> s)
        {
            int k = Next(s, 0);
            int c = k;
            while (k < s.Count && !(s[k].Kind == K.Ident && !s[k].Quoted && starts.Contains(s[k].Name) && !s[k].Is("SELECT"))) k = Next(s, k);
            if (k < s.Count && !s[k].Is("BEGIN") && Body(s, k) >= s.Count)
            {
                List<Statement> inner = Convert(Trim(s.GetRange(k, s.Count - k))).ToList();
                if (inner.Any(x => x.Alone || x.Sql == null))
                {
                    string cond = "SELECT CASE WHEN " + Text(s.GetRange(c, k - c)) + " THEN 1 ELSE 0 END";
                    foreach (Statement x in inner)
                    {
                        x.Condition = cond;
                        yield return x;
                    }
                    yield break;
                }
            }
            yield return new Statement { Sql = DoBlock(s) };
        }

        private static string DoBlock(List<Tok> s)
        {
            return "DO $tsql$ BEGIN " + Procedural(s) + " END $tsql$";
        }

        private static string Procedural(List<Tok> s)
        {
            var sb = new StringBuilder();
            int i = 0;
            while (i < s.Count)
            {
                int e = StatementEnd(s, i);
                List<Tok> st = Trim(s.GetRange(i, e - i));
                i = e < s.Count && s[e].Kind == K.Semi ? e + 1 : e;
                if (st.Count == 0)
                {
                    continue;
                }
                if (st[0].Is("IF"))
                {
                    int k = Next(st, 0);
                    int c = k;
                    while (k < st.Count && !(st[k].Kind == K.Ident && !st[k].Quoted && starts.Contains(st[k].Name) && !st[k].Is("SELECT"))) k = Next(st, k);
                    sb.Append("IF ").Append(Text(st.GetRange(c, k - c))).Append(" THEN ");
                    int b = Body(st, k);
                    sb.Append(Block(st.GetRange(k, b - k)));
                    int el = Next(st, b - 1);
                    if (At(st, el, "ELSE"))
                    {
                        int be = Body(st, Next(st, el));
                        int bs = Next(st, el);
                        sb.Append(" ELSE ").Append(Block(st.GetRange(bs, be - bs)));
                    }
                    sb.Append(" END IF; ");
                    continue;
                }
                foreach (Statement x in Convert(st))
                {
                    if (x.Sql != null)
                    {
                        // A SELECT inside an IF block runs as PERFORM, so its rows are discarded,
                        // where SQL Server returns them to the client.
                        sb.Append(x.Sql.StartsWith("SELECT", StringComparison.OrdinalIgnoreCase) ? "PERFORM" + x.Sql.Substring(6) : x.Sql).Append("; ");
                    }
                }
            }
            return sb.ToString();
        }

        private static string Block(List<Tok> b)
        {
            List<Tok> x = Trim(b);
            if (x.Count > 0 && x[0].Is("BEGIN"))
            {
                int last = x.Count - 1;
                while (last > 0 && !x[last].Is("END")) last--;
                x = x.GetRange(1, Math.Max(0, last - 1));
            }
            string r = Procedural(x);
            return r.Trim().Length == 0 ? "NULL; " : r;
        }

        // CREATE/ALTER/DROP DATABASE.
        private static Statement Database(List<Tok> s, string head, int n1)
        {
            int ni = Next(s, n1);
            bool ifExists = At(s, ni, "IF") && At(s, Next(s, ni), "EXISTS");
            if (ifExists)
            {
                ni = Next(s, Next(s, ni));
            }
            string db = s[ni].Name ?? s[ni].Text;
            if (head == "CREATE")
            {
                // Only the name is used; file, size and collation clauses of CREATE DATABASE are
                // ignored.
                return new Statement { Sql = "CREATE DATABASE " + QuoteDb(db), Alone = true };
            }
            if (head == "DROP")
            {
                // WITH (FORCE) ends other connections to the database, whereas SQL Server's DROP
                // DATABASE fails while the database is in use.
                return new Statement { Sql = "DROP DATABASE " + (ifExists ? "IF EXISTS " : "") + QuoteDb(db) + " WITH (FORCE)", Alone = true, DropDatabase = db };
            }
            int k = Next(s, ni);
            if (At(s, k, "MODIFY") && At(s, Next(s, k), "NAME"))
            {
                int v = Next(s, Next(s, k));
                if (v < s.Count && s[v].Text == "=") v = Next(s, v);
                return new Statement { Sql = "ALTER DATABASE " + QuoteDb(db) + " RENAME TO " + QuoteDb(s[v].Name ?? s[v].Text), Alone = true, DropDatabase = db };
            }
            // MODIFY FILE, SET SINGLE_USER, ...: files and access modes have no counterpart.
            return new Statement { Sql = "SELECT NULL WHERE false" };
        }

        // RESTORE DATABASE x FROM DISK = 'file' [WITH ...]: pg_restore of the file (see SqlCommand).
        private static Statement Restore(List<Tok> s)
        {
            int ni = Next(s, Next(s, 0));
            string file = null;
            for (int i = 0; i < s.Count; i++)
            {
                if (s[i].Is("DISK"))
                {
                    int v = Next(s, Next(s, i));
                    file = s[v].Text.Substring(1, s[v].Text.Length - 2).Replace("''", "'");
                    break;
                }
            }
            // Of the WITH options only REPLACE is read; MOVE and the others are ignored.
            return new Statement { RestoreDatabase = s[ni].Name, RestoreFile = file, RestoreReplace = s.Any(x => x.Is("REPLACE")), Alone = true, DropDatabase = s[ni].Name };
        }

        // CREATE TABLE / ALTER TABLE / CREATE INDEX / DROP INDEX and what else comes as DDL.
        private static string Ddl(List<Tok> s, string head, string second)
        {
            s = new List<Tok>(s);
            // Storage options: CLUSTERED, WITH (PAD_INDEX = ..), ON [PRIMARY], TEXTIMAGE_ON .., COLLATE x.
            Clean(s);
            if (head == "CREATE" && second == "TABLE")
            {
                for (int i = 0; i < s.Count; i++)
                {
                    if (s[i].Kind == K.Group)
                    {
                        s[i] = Group(JoinCommas(SplitCommas(s[i].Items).Select(Column).ToList()));
                        break;
                    }
                }
                return Text(s);
            }
            if (head == "ALTER" && second == "TABLE")
            {
                return AlterTable(s);
            }
            if (head == "DROP" && second == "INDEX")
            {
                // DROP INDEX name ON table / DROP INDEX table.name
                int ni = Next(s, Next(s, 0));
                if (ni + 2 < s.Count && s[ni + 1].Kind == K.Dot)
                {
                    return "DROP INDEX " + s[ni + 2];
                }
                return "DROP INDEX " + s[ni];
            }
            return Text(s);
        }

        private static void Clean(List<Tok> s)
        {
            for (int i = 0; i < s.Count; i++)
            {
                Tok x = s[i];
                if (x.Kind == K.Group)
                {
                    Clean(x.Items);
                    continue;
                }
                if (x.Is("CLUSTERED") || x.Is("NONCLUSTERED"))
                {
                    s[i] = Sp();
                }
                else if (x.Is("WITH") && Next(s, i) < s.Count && s[Next(s, i)].Kind == K.Group && s[Next(s, i)].Items.Any(y => y.Text == "="))
                {
                    int g = Next(s, i);
                    s.RemoveRange(i, g - i + 1);
                    i--;
                }
                else if ((x.Is("ON") && Next(s, i) < s.Count && s[Next(s, i)].IsName("PRIMARY") && !At(s, Next(s, Next(s, i)), "KEY"))
                    || x.Is("TEXTIMAGE_ON") || x.Is("FILESTREAM_ON") || x.Is("COLLATE"))
                {
                    int g = Next(s, i);
                    s.RemoveRange(i, Math.Min(g, s.Count - 1) - i + 1);
                    i--;
                }
                else if (x.Is("ROWGUIDCOL") || x.Is("SPARSE"))
                {
                    s[i] = Sp();
                }
            }
        }

        private static List<Tok> Column(List<Tok> item)
        {
            List<Tok> c = Trim(item);
            if (c.Count == 0 || c[0].Kind != K.Ident)
            {
                return item;
            }
            if (!c[0].Quoted && (c[0].Is("CONSTRAINT") || c[0].Is("PRIMARY") || c[0].Is("UNIQUE") || c[0].Is("FOREIGN") || c[0].Is("CHECK") || c[0].Is("INDEX")))
            {
                return Constraint(c);
            }
            int ti = Next(c, 0);
            if (ti >= c.Count)
            {
                return item;
            }
            int te = Next(c, ti);
            if (te < c.Count && c[te].Kind == K.Group) te++;
            List<Tok> type = MapType(c.GetRange(ti, te - ti).Where(x => x.Kind != K.Space).ToList());
            var r = new List<Tok> { Sp(), c[0], Sp() };
            r.AddRange(type);
            r.Add(Sp());
            for (int i = te; i < c.Count; i++)
            {
                if (c[i].Is("IDENTITY"))
                {
                    int g = Next(c, i);
                    string seed = "1", step = "1";
                    if (g < c.Count && c[g].Kind == K.Group)
                    {
                        List<List<Tok>> p = SplitCommas(c[g].Items);
                        seed = Text(p[0]).Trim();
                        if (p.Count > 1) step = Text(p[1]).Trim();
                        i = g;
                    }
                    r.Add(Raw(" GENERATED BY DEFAULT AS IDENTITY (START WITH " + seed + " INCREMENT BY " + step + ")"));
                    continue;
                }
                if (c[i].Is("PRIMARY") || c[i].Is("UNIQUE"))
                {
                    r.AddRange(Constraint(c.GetRange(i, c.Count - i)));
                    break;
                }
                r.Add(c[i]);
            }
            return r;
        }

        private static List<Tok> Constraint(List<Tok> c)
        {
            var r = new List<Tok>(c);
            foreach (Tok g in r.Where(x => x.Kind == K.Group))
            {
                for (int k = 0; k < g.Items.Count; k++)
                {
                    if (g.Items[k].Is("ASC") || g.Items[k].Is("DESC"))
                    {
                        // ASC and DESC are dropped from key columns, so a descending key keeps
                        // PostgreSQL's ascending order.
                        g.Items[k] = Sp();
                    }
                }
            }
            r.Insert(0, Sp());
            return r;
        }

        // ALTER TABLE t ADD/ALTER COLUMN/DROP COLUMN in PostgreSQL's forms.
        private static string AlterTable(List<Tok> s)
        {
            int ti = Next(s, Next(s, 0));
            string table = s[ti].ToString();
            int a = Next(s, ti);
            if (a >= s.Count)
            {
                return Text(s);
            }
            List<Tok> rest = s.GetRange(Next(s, a), Math.Max(0, s.Count - Next(s, a)));
            string prefix = "ALTER TABLE " + table + " ";
            if (s[a].Is("ADD"))
            {
                List<Tok> r0 = Trim(rest);
                if (r0.Count > 0 && r0[0].Is("CONSTRAINT"))
                {
                    // ADD CONSTRAINT DF_x DEFAULT (v) FOR col
                    int d = Next(r0, Next(r0, 0));
                    if (At(r0, d, "DEFAULT"))
                    {
                        int f = d;
                        while (f < r0.Count && !r0[f].Is("FOR")) f++;
                        if (f < r0.Count)
                        {
                            return prefix + "ALTER COLUMN " + r0[Next(r0, f)] + " SET " + Text(r0.GetRange(d, f - d));
                        }
                    }
                    return prefix + "ADD " + Text(Constraint(r0));
                }
                if (r0.Count > 0 && (r0[0].Is("PRIMARY") || r0[0].Is("UNIQUE") || r0[0].Is("FOREIGN") || r0[0].Is("CHECK")))
                {
                    return prefix + "ADD " + Text(Constraint(r0));
                }
                if (r0.Count > 0 && r0[0].Is("COLUMN"))
                {
                    r0 = Trim(r0.GetRange(1, r0.Count - 1));
                }
                return prefix + string.Join(", ", SplitCommas(r0).Select(c => "ADD COLUMN" + Text(Column(c))));
            }
            if (s[a].Is("ALTER") && At(s, Next(s, a), "COLUMN"))
            {
                int ca = Next(s, Next(s, a));
                List<Tok> c = Trim(s.GetRange(ca, s.Count - ca));
                int ti2 = Next(c, 0);
                int te = Next(c, ti2);
                if (te < c.Count && c[te].Kind == K.Group) te++;
                string col = c[0].ToString();
                string type = Text(MapType(c.GetRange(ti2, te - ti2).Where(x => x.Kind != K.Space).ToList()));
                string tail = Text(c.GetRange(te, c.Count - te)).Trim().ToUpperInvariant();
                string r = prefix + "ALTER COLUMN " + col + " TYPE " + type + " USING " + col + "::" + type;
                if (tail.StartsWith("NOT NULL")) r += ", ALTER COLUMN " + col + " SET NOT NULL";
                else if (tail.StartsWith("NULL")) r += ", ALTER COLUMN " + col + " DROP NOT NULL";
                return r;
            }
            if (s[a].Is("DROP"))
            {
                List<Tok> r0 = Trim(rest);
                if (r0.Count > 0 && r0[0].Is("COLUMN"))
                {
                    r0 = Trim(r0.GetRange(1, r0.Count - 1));
                    return prefix + string.Join(", ", SplitCommas(r0).Select(c => "DROP COLUMN " + Text(Trim(c))));
                }
                if (r0.Count > 0 && r0[0].Is("CONSTRAINT"))
                {
                    // A DEFAULT constraint is the column's default here (see ADD CONSTRAINT .. DEFAULT),
                    // so there may be no constraint of that name to drop.
                    r0 = Trim(r0.GetRange(1, r0.Count - 1));
                    return prefix + string.Join(", ", SplitCommas(r0).Select(c => "DROP CONSTRAINT IF EXISTS " + Text(Trim(c))));
                }
            }
            return Text(s);
        }
    }
}
