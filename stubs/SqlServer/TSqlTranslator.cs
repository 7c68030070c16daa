// Part of the plain stand-in for SQL Server (see Program.cs): turns the T-SQL that TRANSPORTER sends
// into MariaDB statements. Only what the project's SQL uses is translated:
//   [brackets]                           -> `backticks`
//   'text' literals                      -> kept whole, so nothing inside them is rewritten
//   @Param names                         -> lower case, so @RRNO and @RRNo are one parameter
//   a + chain holding a string literal   -> CONCAT(...)      (ChallanNo+','+Status, '%' + @SearchTerm + '%')
//   ISNULL(a,b)                          -> IFNULL(a,b)
//   CONVERT(DECIMAL(18, 2), x)           -> CAST(x AS DECIMAL(18, 2))
//   CREATE DATABASE [x] ON PRIMARY (...) LOG ON (...)  -> CREATE DATABASE `x`
// A batch is split into statements at semicolons outside BEGIN ... END.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// Turns one T-SQL batch into a list of MariaDB statements in stages. Tokenize cuts the text
    /// into typed tokens and unquotes strings and bracketed names. SplitStatements cuts the token
    /// list at semicolons outside BEGIN ... END. BuildTree nests each parenthesised run into a
    /// Group, and Rewrite reworks that tree from the inside out before Write prints it back with
    /// MariaDB quoting. Whitespace stays as Space tokens, so untouched text keeps its layout, and
    /// the rewrites step over it with NextSig and PrevSig. A CREATE DATABASE with a bracketed name
    /// skips the tree entirely.
    /// </summary>
    public static class TSqlTranslator
    {
        enum K { Word, QuotedIdent, String, Param, Op, Space }

        abstract class Node { }

        sealed class Tok : Node
        {
            public K Kind;
            public string Text; // String: the value; QuotedIdent: the name; others: the text as written (Op: any other single character, digits too)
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

        /// <summary>Translates a T-SQL batch into MariaDB statements (empty ones left out).</summary>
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

        /// <summary>Translates one statement (a batch that is one statement); null when it is empty.</summary>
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
                else if (c == '\'')
                    toks.Add(new Tok(K.String, ReadQuoted(s, ref i, '\'', '\'')));
                else if (c == '[')
                    toks.Add(new Tok(K.QuotedIdent, ReadQuoted(s, ref i, '[', ']')));
                else if (c == '@')
                {
                    int st = i; i++;
                    while (i < n && IsNameChar(s[i])) i++;
                    toks.Add(new Tok(K.Param, s.Substring(st, i - st).ToLowerInvariant()));
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    int st = i;
                    while (i < n && IsNameChar(s[i])) i++;
                    toks.Add(new Tok(K.Word, s.Substring(st, i - st)));
                }
                else
                {
                    toks.Add(new Tok(K.Op, c.ToString()));
                    i++;
                }
            }
            return toks;
        }

        static bool IsNameChar(char c) => char.IsLetterOrDigit(c) || c == '_';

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

        /// <summary>
        /// SQL Server parses a batch as one unit, where a semicolon only ends a statement. Here the
        /// semicolon is where the batch is cut, except inside BEGIN ... END. Any BEGIN word counts
        /// toward that nesting, BEGIN TRAN included.
        /// </summary>
        static IEnumerable<List<Tok>> SplitStatements(List<Tok> toks)
        {
            var cur = new List<Tok>();
            int block = 0; // BEGIN ... END (a procedure body stays one statement)
            foreach (Tok t in toks)
            {
                if (t.IsWord("BEGIN")) block++;
                else if (t.IsWord("END")) block = Math.Max(0, block - 1);
                if (t.IsOp(";") && block == 0)
                {
                    yield return cur;
                    cur = new List<Tok>();
                    continue;
                }
                cur.Add(t);
            }
            yield return cur;
        }

        // ------------------------------------------------------------------ statements

        static string TranslateStatement(List<Tok> toks)
        {
            var sig = toks.Where(t => t.Kind != K.Space).ToList();
            if (sig.Count == 0) return null;

            // CREATE DATABASE [x] ON PRIMARY (...) LOG ON (...): file placement has no meaning for MariaDB.
            if (sig.Count >= 3 && sig[0].IsWord("CREATE") && sig[1].IsWord("DATABASE") && sig[2].Kind == K.QuotedIdent)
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
                    case K.String: sb.Append('\'').Append(t.Text.Replace("'", "''")).Append('\''); break;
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

            items = RewriteFunctions(items);
            items = RewriteConcat(items);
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

        static List<Node> RewriteFunctions(List<Node> items)
        {
            var outp = new List<Node>();
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i] is Tok t && t.Kind == K.Word)
                {
                    int j = NextSig(items, i + 1);
                    bool call = j < items.Count && items[j] is Group;
                    if (call)
                    {
                        var g = (Group)items[j];
                        if (t.IsWord("ISNULL")) { outp.Add(new Tok(K.Word, "IFNULL")); outp.Add(g); i = j; continue; }
                        if (t.IsWord("CONVERT"))
                        {
                            List<List<Node>> args = SplitArgs(g.Items);
                            if (args.Count == 2)
                            {
                                var inner = new List<Node>();
                                inner.AddRange(Trim(args[1]));
                                inner.Add(new Tok(K.Space, " "));
                                inner.Add(new Tok(K.Word, "AS"));
                                inner.Add(new Tok(K.Space, " "));
                                inner.AddRange(Trim(args[0]));
                                outp.Add(new Tok(K.Word, "CAST"));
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

        /// <summary>End (exclusive) of the operand starting at items[i] (a name, a literal or a parameter), or -1.</summary>
        static int OperandEnd(List<Node> items, int i)
        {
            return items[i] is Tok t && (t.Kind == K.Word || t.Kind == K.String || t.Kind == K.Param) ? i + 1 : -1;
        }

        // a + b + 'x' -> CONCAT(a, b, 'x') when any operand is a string literal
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
                // A + chain without a string literal is left as +, for example FirstName +
                // LastName over two columns. SQL Server concatenates strings there, while
                // MariaDB's + is arithmetic.
                if (operands.Count > 1 && operands.Any(o => items[o.Item1] is Tok str && str.Kind == K.String))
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
    }
}
