// Part of the plain stand-in for SQL Server (see Program.cs): turns the T-SQL that TRANSPORTER sends
// into MariaDB statements. Only what the project's SQL uses is translated:
//   [brackets] and "quoted" names        -> `backticks`
//   'text' literals                      -> MariaDB literals (backslashes kept as typed)
//   @Param names                         -> lower case, so @RRNO and @RRNo are one parameter
//   a + chain holding a string literal   -> CONCAT(...)      (ChallanNo+','+Status, '%' + @SearchTerm + '%')
//   ISNULL(a,b)                          -> IFNULL(a,b)
//   CONVERT(type, x[, style])            -> CAST(x AS type)  (DECIMAL(18,2) stays, int -> SIGNED, nvarchar -> CHAR)
//   GETDATE()                            -> NOW()
//   nvarchar(max) / varbinary(max)       -> LONGTEXT / LONGBLOB
//   SELECT [DISTINCT] TOP n ...          -> SELECT ... LIMIT n
//   CREATE DATABASE [x] ON PRIMARY (...) LOG ON (...)  -> CREATE DATABASE `x`
//   SET NOCOUNT / ANSI_NULLS / ... ON|OFF (session options) -> dropped
// A batch is split into statements at top-level semicolons and GO lines.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    public static class TSqlTranslator
    {
        enum K { Word, QuotedIdent, String, Number, Param, Variable, Op, Space }

        abstract class Node { }

        sealed class Tok : Node
        {
            public K Kind;
            public string Text; // String: the value; QuotedIdent: the name; others: the text as written
            public Tok(K kind, string text) { Kind = kind; Text = text; }
            public bool Is(K kind, string text) => Kind == kind && string.Equals(Text, text, StringComparison.OrdinalIgnoreCase);
            public bool IsWord(string text) => Is(K.Word, text);
            public bool IsOp(string text) => Is(K.Op, text);
        }

        sealed class Group : Node
        {
            public List<Node> Items;
            public Group(List<Node> items) { Items = items; }
        }

        /// <summary>Translates a T-SQL batch into MariaDB statements (empty ones and dropped ones left out).</summary>
        public static List<string> Translate(string tsql)
        {
            var result = new List<string>();
            foreach (List<Tok> statement in SplitStatements(Tokenize(tsql ?? "")))
            {
                string s = TranslateStatement(statement);
                if (!string.IsNullOrWhiteSpace(s)) result.Add(s.Trim());
            }
            return result;
        }

        /// <summary>Translates one statement (a batch that is one statement); null when it is dropped.</summary>
        public static string TranslateOne(string tsql)
        {
            List<string> all = Translate(tsql);
            return all.Count == 0 ? null : string.Join(";\n", all);
        }

        // ------------------------------------------------------------------ tokens

        static List<Tok> Tokenize(string s)
        {
            var toks = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c))
                {
                    int st = i;
                    while (i < n && char.IsWhiteSpace(s[i])) i++;
                    toks.Add(new Tok(K.Space, s.Substring(st, i - st)));
                }
                else if (c == '-' && i + 1 < n && s[i + 1] == '-')
                {
                    while (i < n && s[i] != '\n') i++;
                    toks.Add(new Tok(K.Space, " "));
                }
                else if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int depth = 0;
                    while (i < n)
                    {
                        if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { depth++; i += 2; }
                        else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { depth--; i += 2; if (depth == 0) break; }
                        else i++;
                    }
                    toks.Add(new Tok(K.Space, " "));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    toks.Add(new Tok(K.String, ReadQuoted(s, ref i, '\'', '\'')));
                }
                else if (c == '[')
                    toks.Add(new Tok(K.QuotedIdent, ReadQuoted(s, ref i, '[', ']')));
                else if (c == '"')
                    toks.Add(new Tok(K.QuotedIdent, ReadQuoted(s, ref i, '"', '"')));
                else if (c == '`')
                    toks.Add(new Tok(K.QuotedIdent, ReadQuoted(s, ref i, '`', '`')));
                else if (c == '@' && i + 1 < n && s[i + 1] == '@')
                {
                    int st = i; i += 2;
                    while (i < n && IsNameChar(s[i])) i++;
                    toks.Add(new Tok(K.Variable, s.Substring(st, i - st)));
                }
                else if (c == '@')
                {
                    int st = i; i++;
                    while (i < n && IsNameChar(s[i])) i++;
                    toks.Add(new Tok(K.Param, s.Substring(st, i - st).ToLowerInvariant()));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int st = i;
                    if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                    {
                        i += 2;
                        while (i < n && Uri.IsHexDigit(s[i])) i++;
                    }
                    else
                    {
                        while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                        if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '+' || s[i + 1] == '-') && i + 2 < n && char.IsDigit(s[i + 2]))))
                        {
                            i += 2;
                            while (i < n && char.IsDigit(s[i])) i++;
                        }
                    }
                    toks.Add(new Tok(K.Number, s.Substring(st, i - st)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    int st = i;
                    while (i < n && IsNameChar(s[i])) i++;
                    toks.Add(new Tok(K.Word, s.Substring(st, i - st)));
                }
                else
                {
                    string two = i + 1 < n ? s.Substring(i, 2) : null;
                    if (two == "<>" || two == "<=" || two == ">=" || two == "!=" || two == "!<" || two == "!>")
                    {
                        toks.Add(new Tok(K.Op, two == "!<" ? ">=" : two == "!>" ? "<=" : two));
                        i += 2;
                    }
                    else
                    {
                        toks.Add(new Tok(K.Op, c.ToString()));
                        i++;
                    }
                }
            }
            return toks;
        }

        static bool IsNameChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$' || c == '@';

        static string ReadQuoted(string s, ref int i, char open, char close)
        {
            var sb = new StringBuilder();
            i++; // opening quote
            while (i < s.Length)
            {
                char c = s[i];
                if (c == close)
                {
                    if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; continue; }
                    i++;
                    return sb.ToString();
                }
                sb.Append(c);
                i++;
            }
            return sb.ToString(); // unterminated: MariaDB reports the error on what follows
        }

        static IEnumerable<List<Tok>> SplitStatements(List<Tok> toks)
        {
            var cur = new List<Tok>();
            int depth = 0, block = 0; // parentheses; BEGIN/CASE ... END (a procedure body stays one statement)
            for (int i = 0; i < toks.Count; i++)
            {
                Tok t = toks[i];
                if (t.IsOp("(")) depth++;
                else if (t.IsOp(")")) depth = Math.Max(0, depth - 1);
                else if (t.IsWord("CASE") || (t.IsWord("BEGIN") && !NextWordIs(toks, i, "TRAN", "TRANSACTION", "DISTRIBUTED"))) block++;
                else if (t.IsWord("END")) block = Math.Max(0, block - 1);
                bool go = t.IsWord("GO") && depth == 0 && AtLineStart(toks, i) && AtLineEnd(toks, i);
                if ((t.IsOp(";") && depth == 0 && block == 0) || go)
                {
                    yield return cur;
                    cur = new List<Tok>();
                    continue;
                }
                cur.Add(t);
            }
            yield return cur;
        }

        static bool NextWordIs(List<Tok> toks, int i, params string[] words)
        {
            for (int j = i + 1; j < toks.Count; j++)
            {
                if (toks[j].Kind == K.Space) continue;
                return toks[j].Kind == K.Word && words.Any(w => toks[j].IsWord(w));
            }
            return false;
        }

        static bool AtLineStart(List<Tok> toks, int i) => i == 0 || (toks[i - 1].Kind == K.Space && toks[i - 1].Text.Contains("\n"));
        static bool AtLineEnd(List<Tok> toks, int i) => i == toks.Count - 1 || (toks[i + 1].Kind == K.Space && toks[i + 1].Text.Contains("\n"));

        // ------------------------------------------------------------------ statements

        static readonly HashSet<string> SessionOptions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "NOCOUNT", "ANSI_NULLS", "ANSI_NULL_DFLT_ON", "ANSI_PADDING", "ANSI_WARNINGS", "ARITHABORT", "CONCAT_NULL_YIELDS_NULL",
            "QUOTED_IDENTIFIER", "NUMERIC_ROUNDABORT", "XACT_ABORT", "NO_BROWSETABLE", "FMTONLY", "TEXTSIZE", "DATEFORMAT",
            "DATEFIRST", "LANGUAGE", "LOCK_TIMEOUT", "DEADLOCK_PRIORITY", "IMPLICIT_TRANSACTIONS", "CURSOR_CLOSE_ON_COMMIT",
            "STATISTICS", "TRANSACTION", "ROWCOUNT",
        };

        static string TranslateStatement(List<Tok> toks)
        {
            var sig = toks.Where(t => t.Kind != K.Space).ToList();
            if (sig.Count == 0) return null;

            // SET <session option> ...: SQL Server session settings with no MariaDB counterpart needed here.
            if (sig[0].IsWord("SET") && sig.Count > 1 && sig[1].Kind == K.Word && SessionOptions.Contains(sig[1].Text))
                return null;

            // CREATE DATABASE [x] ON PRIMARY (...) LOG ON (...): file placement has no meaning for MariaDB.
            if (sig.Count >= 3 && sig[0].IsWord("CREATE") && sig[1].IsWord("DATABASE") && (sig[2].Kind == K.Word || sig[2].Kind == K.QuotedIdent))
                return "CREATE DATABASE " + Quote(sig[2].Text);

            List<Node> tree = BuildTree(toks, 0, out _);
            tree = Rewrite(tree);
            var sb = new StringBuilder();
            Write(sb, tree);
            return sb.ToString();
        }

        static List<Node> BuildTree(List<Tok> toks, int start, out int end)
        {
            var items = new List<Node>();
            int i = start;
            while (i < toks.Count)
            {
                Tok t = toks[i];
                if (t.IsOp("("))
                {
                    var inner = BuildTree(toks, i + 1, out int close);
                    items.Add(new Group(inner));
                    i = close + 1;
                    continue;
                }
                if (t.IsOp(")") && start > 0) { end = i; return items; }
                items.Add(t);
                i++;
            }
            end = toks.Count;
            return items;
        }

        static void Write(StringBuilder sb, List<Node> items)
        {
            foreach (Node node in items)
            {
                if (node is Group g)
                {
                    sb.Append('(');
                    Write(sb, g.Items);
                    sb.Append(')');
                    continue;
                }
                var t = (Tok)node;
                switch (t.Kind)
                {
                    case K.String: sb.Append('\'').Append(t.Text.Replace("\\", "\\\\").Replace("'", "''")).Append('\''); break;
                    case K.QuotedIdent: sb.Append(Quote(t.Text)); break;
                    default: sb.Append(t.Text); break;
                }
            }
        }

        static string Quote(string name) => "`" + name.Replace("`", "``") + "`";

        // ------------------------------------------------------------------ expression rewrites

        static List<Node> Rewrite(List<Node> items)
        {
            // Inner groups first, so an outer rewrite sees finished operands.
            for (int i = 0; i < items.Count; i++)
                if (items[i] is Group g) g.Items = Rewrite(g.Items);

            items = RewriteMaxTypes(items);
            items = RewriteFunctions(items);
            items = RewriteConcat(items);
            items = RewriteTop(items);
            return items;
        }

        static int NextSig(List<Node> items, int i)
        {
            while (i < items.Count && items[i] is Tok t && t.Kind == K.Space) i++;
            return i;
        }

        static int PrevSig(List<Node> items, int i)
        {
            while (i >= 0 && items[i] is Tok t && t.Kind == K.Space) i--;
            return i;
        }

        static List<Node> Sig(List<Node> items) => items.Where(n => !(n is Tok t && t.Kind == K.Space)).ToList();

        // nvarchar(max) -> LONGTEXT, varbinary(max) -> LONGBLOB
        static List<Node> RewriteMaxTypes(List<Node> items)
        {
            var outp = new List<Node>();
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i] is Tok t && t.Kind == K.Word && (t.IsWord("nvarchar") || t.IsWord("varchar") || t.IsWord("varbinary")))
                {
                    int j = NextSig(items, i + 1);
                    if (j < items.Count && items[j] is Group g)
                    {
                        var inner = Sig(g.Items);
                        if (inner.Count == 1 && inner[0] is Tok m && m.IsWord("max"))
                        {
                            outp.Add(new Tok(K.Word, t.IsWord("varbinary") ? "LONGBLOB" : "LONGTEXT"));
                            i = j;
                            continue;
                        }
                    }
                }
                outp.Add(items[i]);
            }
            return outp;
        }

        static List<Node> RewriteFunctions(List<Node> items)
        {
            var outp = new List<Node>();
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i] is Tok t && t.Kind == K.Word)
                {
                    int j = NextSig(items, i + 1);
                    bool call = j < items.Count && items[j] is Group && !IsQualifiedPart(items, i);
                    if (call)
                    {
                        var g = (Group)items[j];
                        if (t.IsWord("ISNULL")) { outp.Add(new Tok(K.Word, "IFNULL")); outp.Add(g); i = j; continue; }
                        if (t.IsWord("GETDATE") && Sig(g.Items).Count == 0) { outp.Add(new Tok(K.Word, "NOW")); outp.Add(g); i = j; continue; }
                        if (t.IsWord("CONVERT"))
                        {
                            List<List<Node>> args = SplitArgs(g.Items);
                            if (args.Count >= 2)
                            {
                                var inner = new List<Node>();
                                inner.AddRange(Trim(args[1]));
                                inner.Add(new Tok(K.Space, " "));
                                inner.Add(new Tok(K.Word, "AS"));
                                inner.Add(new Tok(K.Space, " "));
                                inner.AddRange(MapType(Trim(args[0])));
                                outp.Add(new Tok(K.Word, "CAST"));
                                outp.Add(new Group(inner));
                                i = j;
                                continue;
                            }
                        }
                        if (t.IsWord("CAST"))
                        {
                            int asAt = g.Items.FindLastIndex(n => n is Tok a && a.IsWord("AS"));
                            if (asAt > 0)
                            {
                                var inner = g.Items.Take(asAt + 1).ToList();
                                inner.Add(new Tok(K.Space, " "));
                                inner.AddRange(MapType(Trim(g.Items.Skip(asAt + 1).ToList())));
                                outp.Add(t);
                                outp.Add(new Group(inner));
                                i = j;
                                continue;
                            }
                        }
                    }
                }
                outp.Add(items[i]);
            }
            return outp;
        }

        static bool IsQualifiedPart(List<Node> items, int i)
        {
            int p = PrevSig(items, i - 1);
            return p >= 0 && items[p] is Tok t && t.IsOp(".");
        }

        static List<List<Node>> SplitArgs(List<Node> items)
        {
            var args = new List<List<Node>> { new List<Node>() };
            foreach (Node n in items)
            {
                if (n is Tok t && t.IsOp(",")) { args.Add(new List<Node>()); continue; }
                args[args.Count - 1].Add(n);
            }
            return args;
        }

        static List<Node> Trim(List<Node> items)
        {
            int a = NextSig(items, 0), b = PrevSig(items, items.Count - 1);
            return a > b ? new List<Node>() : items.GetRange(a, b - a + 1);
        }

        /// <summary>A SQL Server type name as a MariaDB CAST target.</summary>
        static List<Node> MapType(List<Node> type)
        {
            var sig = Sig(type);
            if (sig.Count == 0 || !(sig[0] is Tok name) || (name.Kind != K.Word && name.Kind != K.QuotedIdent)) return type;
            Group args = sig.Count > 1 ? sig[1] as Group : null;
            string n = name.Text.ToLowerInvariant();
            List<Node> W(string text) => new List<Node> { new Tok(K.Word, text) };
            switch (n)
            {
                case "decimal": case "numeric": case "dec":
                    return args != null ? new List<Node> { new Tok(K.Word, "DECIMAL"), args } : W("DECIMAL(18,0)");
                case "int": case "integer": case "smallint": case "tinyint": case "bigint":
                    return W("SIGNED");
                case "bit":
                    return W("UNSIGNED");
                case "float": case "real":
                    return W("DOUBLE");
                case "money": case "smallmoney":
                    return W("DECIMAL(19,4)");
                case "varchar": case "nvarchar": case "char": case "nchar": case "text": case "ntext": case "longtext": case "sysname":
                {
                    var len = args == null ? null : Sig(args.Items);
                    if (len != null && len.Count == 1 && len[0] is Tok num && num.Kind == K.Number)
                        return new List<Node> { new Tok(K.Word, "CHAR"), args };
                    return W(args == null && (n == "varchar" || n == "nvarchar" || n == "char" || n == "nchar") ? "CHAR(30)" : "CHAR");
                }
                case "date": return W("DATE");
                case "time": return W("TIME");
                case "datetime": case "smalldatetime": case "datetime2": case "datetimeoffset": return W("DATETIME");
                case "varbinary": case "binary": case "image": case "longblob": return W("BINARY");
            }
            return type;
        }

        static readonly HashSet<string> NotOperand = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "LIKE", "AS", "ON", "IN", "IS", "CASE", "WHEN", "THEN", "ELSE", "END",
            "BETWEEN", "JOIN", "INNER", "LEFT", "RIGHT", "OUTER", "FULL", "CROSS", "GROUP", "ORDER", "BY", "HAVING", "UNION",
            "ALL", "DISTINCT", "TOP", "INTO", "VALUES", "SET", "UPDATE", "INSERT", "DELETE", "EXISTS", "ESCAPE", "ASC", "DESC",
        };

        static readonly HashSet<string> StringFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "CONCAT", "SUBSTRING", "LTRIM", "RTRIM", "UPPER", "LOWER", "REPLACE", "LEFT", "RIGHT", "CHAR", "NCHAR",
        };

        /// <summary>End (exclusive) of the operand starting at items[i], or -1 when items[i] starts none.</summary>
        static int OperandEnd(List<Node> items, int i)
        {
            Node node = items[i];
            if (node is Group) return i + 1;
            var t = (Tok)node;
            switch (t.Kind)
            {
                case K.String: case K.Number: case K.Param: case K.Variable:
                    return i + 1;
                case K.Word: case K.QuotedIdent:
                    if (t.Kind == K.Word && NotOperand.Contains(t.Text)) return -1;
                    int end = i + 1;
                    while (true)
                    {
                        int j = NextSig(items, end);
                        if (j < items.Count && items[j] is Group && t.Kind == K.Word) return j + 1; // function call
                        if (j < items.Count && items[j] is Tok dot && dot.IsOp("."))
                        {
                            int k = NextSig(items, j + 1);
                            if (k < items.Count && items[k] is Tok part && (part.Kind == K.Word || part.Kind == K.QuotedIdent || part.IsOp("*")))
                            {
                                end = k + 1;
                                t = part;
                                continue;
                            }
                        }
                        return end;
                    }
            }
            return -1;
        }

        static bool IsStringOperand(List<Node> items, int start, int end)
        {
            var sig = Sig(items.GetRange(start, end - start));
            if (sig.Count == 1 && sig[0] is Tok t && t.Kind == K.String) return true;
            if (sig.Count == 2 && sig[0] is Tok f && f.Kind == K.Word && StringFunctions.Contains(f.Text) && sig[1] is Group) return true;
            if (sig.Count == 1 && sig[0] is Group g)
            {
                var inner = Sig(g.Items);
                return inner.Count > 0 && IsStringOperand(inner, 0, inner.Count);
            }
            return false;
        }

        // a + b + 'x' -> CONCAT(a, b, 'x') when any operand is text
        static List<Node> RewriteConcat(List<Node> items)
        {
            var outp = new List<Node>();
            int i = 0;
            while (i < items.Count)
            {
                if (items[i] is Tok sp && sp.Kind == K.Space) { outp.Add(items[i]); i++; continue; }
                int e = OperandEnd(items, i);
                if (e < 0) { outp.Add(items[i]); i++; continue; }
                var operands = new List<(int, int)> { (i, e) };
                int k = e;
                while (true)
                {
                    int s = NextSig(items, k);
                    if (s >= items.Count || !(items[s] is Tok plus) || !plus.IsOp("+")) break;
                    int t = NextSig(items, s + 1);
                    if (t >= items.Count) break;
                    int e2 = OperandEnd(items, t);
                    if (e2 < 0) break;
                    operands.Add((t, e2));
                    k = e2;
                }
                if (operands.Count > 1 && operands.Any(o => IsStringOperand(items, o.Item1, o.Item2)))
                {
                    var inner = new List<Node>();
                    foreach (var (a, b) in operands)
                    {
                        if (inner.Count > 0) { inner.Add(new Tok(K.Op, ",")); inner.Add(new Tok(K.Space, " ")); }
                        inner.AddRange(Trim(items.GetRange(a, b - a)));
                    }
                    outp.Add(new Tok(K.Word, "CONCAT"));
                    outp.Add(new Group(inner));
                }
                else
                {
                    outp.AddRange(items.GetRange(i, k - i));
                }
                i = k;
            }
            return outp;
        }

        // SELECT [DISTINCT|ALL] TOP n ... -> SELECT ... LIMIT n
        static List<Node> RewriteTop(List<Node> items)
        {
            int s = NextSig(items, 0);
            if (s >= items.Count || !(items[s] is Tok sel) || !sel.IsWord("SELECT")) return items;
            int t = NextSig(items, s + 1);
            if (t < items.Count && items[t] is Tok d && (d.IsWord("DISTINCT") || d.IsWord("ALL"))) t = NextSig(items, t + 1);
            if (t >= items.Count || !(items[t] is Tok top) || !top.IsWord("TOP")) return items;
            int nIdx = NextSig(items, t + 1);
            if (nIdx >= items.Count) return items;
            string count = null;
            if (items[nIdx] is Tok num && (num.Kind == K.Number || num.Kind == K.Param)) count = num.Text;
            else if (items[nIdx] is Group g && Sig(g.Items).Count == 1 && Sig(g.Items)[0] is Tok gn && (gn.Kind == K.Number || gn.Kind == K.Param)) count = gn.Text;
            if (count == null) return items;
            int after = NextSig(items, nIdx + 1);
            if (after < items.Count && items[after] is Tok pc && pc.IsWord("PERCENT")) return items;
            var outp = new List<Node>();
            outp.AddRange(items.GetRange(0, t));
            outp.AddRange(items.GetRange(after, items.Count - after));
            int last = PrevSig(outp, outp.Count - 1);
            outp.Insert(last + 1, new Tok(K.Word, " LIMIT " + count));
            return outp;
        }
    }
}
