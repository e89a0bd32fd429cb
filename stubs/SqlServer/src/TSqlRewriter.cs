// Stand-in for Microsoft SQL Server: turns the T-SQL the store server sends into PostgreSQL.
// Only what PostgreSQL cannot take through the set-up in 003_MARTPDASERVER/db/tsql.sql is
// rewritten here (CONVERT, DATEADD's date part, CHAR(), TOP, N'', DELETE alias FROM, ORDER BY a
// qualified column over a UNION); each @parameter becomes its own untyped PostgreSQL parameter,
// so PostgreSQL converts it to whatever the statement compares or stores it with, as T-SQL does.
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServer
{
    public class TSqlRewriter
    {
        enum Kind { Space, Word, Str, Num, Punct }

        class Tok
        {
            public Kind Kind;
            public string Text;
            public string Upper { get { return Text.ToUpperInvariant(); } }
        }

        List<Tok> toks;
        IDictionary<string, object> values;

        /// <summary>The statement for PostgreSQL.</summary>
        public string Sql;
        /// <summary>One value per placeholder @tdsN, in order.</summary>
        public List<object> Parameters = new List<object>();
        /// <summary>Spelling of each identifier in the T-SQL, by its lower-case form (for result column names).</summary>
        public Dictionary<string, string> Names = new Dictionary<string, string>();

        public TSqlRewriter(string tsql, IDictionary<string, object> parameterValues)
        {
            values = parameterValues;
            toks = Tokenize(tsql);
            for (int i = 0; i < toks.Count; i++)
            {
                Tok t = toks[i];
                if (t.Kind != Kind.Word || t.Text.StartsWith("@")) continue;
                int n = Next(i + 1, toks.Count);
                if (n < toks.Count && toks[n].Text == "(") continue;
                string name = t.Text.Substring(t.Text.LastIndexOf('.') + 1);
                if (!Names.ContainsKey(name.ToLowerInvariant())) Names[name.ToLowerInvariant()] = name;
            }
            int s = Next(0, toks.Count);
            // DELETE T1 FROM TABLE T1 WHERE ... -> DELETE FROM TABLE T1 WHERE ...
            if (s < toks.Count && toks[s].Upper == "DELETE")
            {
                int a = Next(s + 1, toks.Count), f = Next(a + 1, toks.Count);
                if (f < toks.Count && toks[a].Kind == Kind.Word && toks[a].Upper != "FROM" && toks[f].Upper == "FROM")
                    toks[a].Text = "";
            }
            Sql = Rewrite(0, toks.Count);
        }

        int Next(int i, int end)
        {
            while (i < end && toks[i].Kind == Kind.Space) i++;
            return i;
        }

        int Match(int open, int end)
        {
            int depth = 0;
            for (int i = open; i < end; i++)
            {
                if (toks[i].Text == "(") depth++;
                else if (toks[i].Text == ")" && --depth == 0) return i;
            }
            throw new Exception("Incorrect syntax: missing ')'.");
        }

        /// <summary>Top-level comma-separated parts of (lo..hi).</summary>
        List<int[]> Args(int lo, int hi)
        {
            var parts = new List<int[]>();
            int depth = 0, start = lo;
            for (int i = lo; i < hi; i++)
            {
                if (toks[i].Text == "(") depth++;
                else if (toks[i].Text == ")") depth--;
                else if (toks[i].Text == "," && depth == 0) { parts.Add(new[] { start, i }); start = i + 1; }
            }
            parts.Add(new[] { start, hi });
            return parts;
        }

        string Raw(int[] r)
        {
            var sb = new StringBuilder();
            for (int i = r[0]; i < r[1]; i++) sb.Append(toks[i].Text);
            return sb.ToString().Trim();
        }

        string Rewrite(int lo, int hi)
        {
            var sb = new StringBuilder();
            string limit = null;
            bool union = false, orderBy = false;
            for (int i = lo; i < hi; i++)
            {
                Tok t = toks[i];
                string u = t.Upper;
                int n = Next(i + 1, hi);
                bool call = t.Kind == Kind.Word && n < hi && toks[n].Text == "(";
                if (call && (u == "CONVERT" || u == "DATEADD" || u == "CHAR"))
                {
                    int close = Match(n, hi);
                    List<int[]> a = Args(n + 1, close);
                    if (u == "CHAR")
                        sb.Append("chr(").Append(Rewrite(n + 1, close)).Append(")");
                    else if (u == "DATEADD")
                        sb.Append("dateadd('").Append(Raw(a[0]).ToUpperInvariant()).Append("', ")
                          .Append(Rewrite(a[1][0], a[1][1])).Append(", ").Append(Rewrite(a[2][0], a[2][1])).Append(")");
                    else
                        sb.Append(Convert(Raw(a[0]), Rewrite(a[1][0], a[1][1]), a.Count > 2 ? Rewrite(a[2][0], a[2][1]).Trim() : "0"));
                    i = close;
                }
                else if (t.Text == "(")
                {
                    int close = Match(i, hi);
                    sb.Append("(").Append(Rewrite(i + 1, close)).Append(")");
                    i = close;
                }
                else if (u == "TOP" && LastWord(sb) == "SELECT")
                {
                    int c = Next(i + 1, hi);
                    if (toks[c].Text == "(") { int close = Match(c, hi); limit = Rewrite(c + 1, close); i = close; }
                    else { limit = toks[c].Text; i = c; }
                }
                else if (t.Kind == Kind.Word && t.Text.StartsWith("@") && !t.Text.StartsWith("@@"))
                {
                    object v;
                    if (!values.TryGetValue(t.Text.Substring(1).ToLowerInvariant(), out v))
                        throw new Exception("Must declare the scalar variable \"" + t.Text + "\".");
                    Parameters.Add(v);
                    sb.Append("@tds").Append(Parameters.Count);
                }
                else
                {
                    if (u == "UNION") union = true;
                    if (u == "BY" && LastWord(sb) == "ORDER") orderBy = true;
                    // Over a UNION, PostgreSQL orders only by output column names.
                    if (union && orderBy && t.Kind == Kind.Word && t.Text.Contains(".") && !t.Text.EndsWith("*"))
                        sb.Append(t.Text.Substring(t.Text.LastIndexOf('.') + 1));
                    else
                        sb.Append(t.Text);
                }
            }
            if (limit != null) sb.Append(" LIMIT ").Append(limit).Append(" ");
            return sb.ToString();
        }

        static string LastWord(StringBuilder sb)
        {
            int e = sb.Length - 1;
            while (e >= 0 && char.IsWhiteSpace(sb[e])) e--;
            int b = e;
            while (b >= 0 && (char.IsLetterOrDigit(sb[b]) || sb[b] == '_')) b--;
            return sb.ToString(b + 1, e - b).ToUpperInvariant();
        }

        /// <summary>CONVERT(type, expr[, style]) as a call of the set-up's functions or a CAST.</summary>
        static string Convert(string type, string expr, string style)
        {
            string t = type.ToUpperInvariant().Replace(" ", "");
            string name = t.IndexOf('(') >= 0 ? t.Substring(0, t.IndexOf('(')) : t;
            string len = t.IndexOf('(') >= 0 ? t.Substring(t.IndexOf('(') + 1).TrimEnd(')') : "30";
            switch (name)
            {
                case "VARCHAR":
                case "NVARCHAR":
                case "CHAR":
                case "NCHAR":
                    return "left(tsql_varchar(" + expr + ", " + style + "), " + (len == "MAX" ? "2147483647" : len) + ")";
                case "INT":
                case "INTEGER":
                case "BIGINT":
                case "SMALLINT":
                case "TINYINT":
                    return "tsql_int(" + expr + ")";
                default:
                    return "CAST(" + expr + " AS " + type + ")";
            }
        }

        static List<Tok> Tokenize(string s)
        {
            var list = new List<Tok>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                int start = i;
                Kind k;
                if (char.IsWhiteSpace(c)) { while (i < s.Length && char.IsWhiteSpace(s[i])) i++; k = Kind.Space; }
                else if (c == '-' && i + 1 < s.Length && s[i + 1] == '-') { while (i < s.Length && s[i] != '\n') i++; k = Kind.Space; }
                else if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
                {
                    int e = s.IndexOf("*/", i + 2);
                    i = e < 0 ? s.Length : e + 2; k = Kind.Space;
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\''))
                {
                    if (c != '\'') { i++; start = i; }
                    i++;
                    while (i < s.Length) { if (s[i] == '\'') { if (i + 1 < s.Length && s[i + 1] == '\'') i += 2; else break; } else i++; }
                    i++; k = Kind.Str;
                }
                else if (c == '[')
                {
                    int e = s.IndexOf(']', i);
                    // A bracketed name is lower-cased into a double-quoted PostgreSQL identifier,
                    // so it matches only lower-case names there; SQL Server keeps the bracketed
                    // text as written and compares it under its collation.
                    list.Add(new Tok { Kind = Kind.Word, Text = "\"" + s.Substring(i + 1, e - i - 1).ToLowerInvariant() + "\"" });
                    i = e + 1; continue;
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
                {
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    // Only digits and dots are taken, so an exponent literal such as 1E5, valid in
                    // SQL Server, splits here into the number 1 and the word E5.
                    k = Kind.Num;
                }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$'
                        || (s[i] == '.' && i + 1 < s.Length && (char.IsLetter(s[i + 1]) || s[i + 1] == '_' || s[i + 1] == '*'))
                        || (s[i] == '*' && s[i - 1] == '.'))) i++;
                    k = Kind.Word;
                }
                else
                {
                    i++;
                    if (i < s.Length && "<>!=".IndexOf(c) >= 0 && "<>=".IndexOf(s[i]) >= 0) i++;
                    k = Kind.Punct;
                }
                list.Add(new Tok { Kind = k, Text = s.Substring(start, Math.Min(i, s.Length) - start) });
            }
            return list;
        }
    }
}
