// Stand-in for Microsoft SQL Server: splits T-SQL text into tokens and statements (with IF, ELSE,
// WHILE and BEGIN ... END blocks) for the interpreter in Session.cs.
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServerStandIn {
    public enum Tk { Word, Quoted, Str, Num, Var, SysVar, Temp, Op, Semi, Hex }

    public class Token {
        public Tk Kind;
        public string Text;     // identifier or literal value, operator text
        public bool Space;      // whitespace or a comment stood before it
        public string Up { get { return Text.ToUpperInvariant(); } }
        public bool Is(string word) { return (Kind == Tk.Word || Kind == Tk.Op) && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase); }
        public bool IsName { get { return Kind == Tk.Word || Kind == Tk.Quoted; } }
        public override string ToString() { return Text; }
    }

    public abstract class Node { }
    public class Simple : Node { public List<Token> T; }
    public class Block : Node { public List<Node> Body = new List<Node>(); }
    public class IfNode : Node { public List<Token> Cond; public Node Then; public Node Else; }
    public class WhileNode : Node { public List<Token> Cond; public Node Body; }

    public class SqlError : Exception {
        public int Number;
        public SqlError(string msg, int number = 50000) : base(msg) { Number = number; }
    }

    public static class TSqlParser {
        public static List<Token> Tokenize(string s) {
            List<Token> r = new List<Token>();
            int i = 0, n = s.Length;
            bool space = false;
            while (i < n) {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { space = true; i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') {
                    while (i < n && s[i] != '\n') i++;
                    space = true; continue;
                }
                if (c == '/' && i + 1 < n && s[i + 1] == '*') {
                    int depth = 0;
                    do {
                        if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { depth++; i += 2; }
                        else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { depth--; i += 2; }
                        else i++;
                    } while (i < n && depth > 0);
                    // A comment left open swallows the rest of the text without complaint here,
                    // whereas SQL Server rejects the batch with a missing end comment mark.
                    space = true; continue;
                }
                Token t = new Token { Space = space };
                space = false;
                // The N prefix is dropped, so N'abc' and 'abc' become the same Str token, while
                // SQL Server makes the first an NVARCHAR literal and the second a VARCHAR one.
                if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; c = '\''; }
                if (c == '\'' || c == '[' || c == '"') {
                    // Double-quoted text always becomes a quoted identifier, as in SQL Server only
                    // with QUOTED_IDENTIFIER ON; with it OFF, SQL Server reads such text as a
                    // string.
                    char close = c == '[' ? ']' : c;
                    StringBuilder sb = new StringBuilder();
                    i++;
                    while (true) {
                        if (i >= n) throw new SqlError("Unclosed quotation mark after the character string '" + sb + "'.", 105);
                        if (s[i] == close) {
                            if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; }
                            i++; break;
                        }
                        sb.Append(s[i++]);
                    }
                    t.Kind = c == '\'' ? Tk.Str : Tk.Quoted;
                    t.Text = sb.ToString();
                }
                else if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X')) {
                    int st = i + 2;
                    i = st;
                    while (i < n && Uri.IsHexDigit(s[i])) i++;
                    t.Kind = Tk.Hex; t.Text = s.Substring(st, i - st);
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1]))) {
                    int st = i;
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+')) {
                        i += 2;
                        while (i < n && char.IsDigit(s[i])) i++;
                    }
                    t.Kind = Tk.Num; t.Text = s.Substring(st, i - st);
                }
                else if (c == '@' || c == '#' || char.IsLetter(c) || c == '_') {
                    int st = i;
                    if (c == '@' && i + 1 < n && s[i + 1] == '@') { t.Kind = Tk.SysVar; i += 2; }
                    else if (c == '@') { t.Kind = Tk.Var; i++; }
                    else if (c == '#') { t.Kind = Tk.Temp; i++; while (i < n && s[i] == '#') i++; }
                    else t.Kind = Tk.Word;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '$' || s[i] == '#' || s[i] == '@')) i++;
                    t.Text = s.Substring(st, i - st);
                }
                else if (c == ';') { t.Kind = Tk.Semi; t.Text = ";"; i++; }
                else {
                    t.Kind = Tk.Op;
                    string two = i + 1 < n ? s.Substring(i, 2) : "";
                    // Of the compound assignment operators, %=, &=, |= and ^= are not joined here,
                    // so SET @a %= 2 yields the separate operators % and =, though SQL Server
                    // accepts all four.
                    if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>" || two == "||"
                        || two == "+=" || two == "-=" || two == "*=" || two == "/=") { t.Text = two; i += 2; }
                    else { t.Text = c.ToString(); i++; }
                }
                r.Add(t);
            }
            return r;
        }

        /// <summary>Splits a script into batches at lines holding only GO.</summary>
        public static List<string> SplitGo(string script) {
            List<string> r = new List<string>();
            StringBuilder sb = new StringBuilder();
            foreach (string line in script.Replace("\r\n", "\n").Split('\n')) {
                // Only a line that is exactly GO splits the script; a line such as GO 3 stays
                // inside the batch text, whereas sqlcmd and SSMS take it as a separator that runs
                // the batch three times.
                if (line.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase)) {
                    if (sb.ToString().Trim().Length > 0) r.Add(sb.ToString());
                    sb.Clear();
                }
                else sb.Append(line).Append('\n');
            }
            if (sb.ToString().Trim().Length > 0) r.Add(sb.ToString());
            return r;
        }

        static readonly HashSet<string> StartWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "SELECT", "INSERT", "UPDATE", "DELETE", "SET", "DECLARE", "IF", "ELSE", "BEGIN", "END", "EXEC", "EXECUTE",
            "WHILE", "RETURN", "PRINT", "CREATE", "DROP", "ALTER", "TRUNCATE", "COMMIT", "ROLLBACK", "WITH", "USE",
            "RAISERROR", "THROW", "MERGE", "BREAK", "CONTINUE"
        };

        public static List<Node> Parse(List<Token> t) {
            int pos = 0;
            List<Node> r = new List<Node>();
            while (true) {
                while (pos < t.Count && t[pos].Kind == Tk.Semi) pos++;
                if (pos >= t.Count) break;
                r.Add(ParseStatement(t, ref pos));
            }
            return r;
        }

        static Node ParseStatement(List<Token> t, ref int pos) {
            while (pos < t.Count && t[pos].Kind == Tk.Semi) pos++;
            if (pos >= t.Count) return new Block();
            Token head = t[pos];
            Token next = pos + 1 < t.Count ? t[pos + 1] : null;
            if (head.Is("BEGIN") && (next == null || !(next.Is("TRAN") || next.Is("TRANSACTION") || next.Is("DISTRIBUTED")))) {
                pos++;
                bool tryBlock = next != null && next.Is("TRY");
                if (tryBlock) pos++;
                Block b = new Block();
                while (true) {
                    while (pos < t.Count && t[pos].Kind == Tk.Semi) pos++;
                    if (pos >= t.Count) throw new SqlError("Incorrect syntax near the end of the batch: BEGIN without END.", 102);
                    if (t[pos].Is("END")) { pos++; break; }
                    b.Body.Add(ParseStatement(t, ref pos));
                }
                if (tryBlock) {
                    // BEGIN TRY ... END TRY BEGIN CATCH ... END CATCH: the catch part is kept out.
                    if (pos < t.Count && t[pos].Is("TRY")) pos++;
                    // No statement between BEGIN CATCH and END CATCH reaches the tree, so a CATCH
                    // block never runs here, whereas SQL Server runs it when the TRY part raises
                    // an error.
                    if (pos + 1 < t.Count && t[pos].Is("BEGIN") && t[pos + 1].Is("CATCH")) {
                        pos += 2;
                        int depth = 1;
                        while (pos < t.Count && depth > 0) {
                            if (t[pos].Is("BEGIN")) depth++;
                            else if (t[pos].Is("END")) depth--;
                            pos++;
                        }
                        if (pos < t.Count && t[pos].Is("CATCH")) pos++;
                    }
                }
                return b;
            }
            if (head.Is("IF") || head.Is("WHILE")) {
                pos++;
                List<Token> cond = ReadStatement(t, ref pos, head.Up);
                Node body = ParseStatement(t, ref pos);
                if (head.Is("WHILE"))
                    return new WhileNode { Cond = cond, Body = body };
                IfNode n = new IfNode { Cond = cond, Then = body };
                int save = pos;
                while (pos < t.Count && t[pos].Kind == Tk.Semi) pos++;
                if (pos < t.Count && t[pos].Is("ELSE")) {
                    pos++;
                    n.Else = ParseStatement(t, ref pos);
                }
                else pos = save;
                return n;
            }
            List<Token> s = new List<Token> { t[pos++] };
            s.AddRange(ReadStatement(t, ref pos, head.Up, s));
            return new Simple { T = s };
        }

        /// <summary>Reads tokens up to the start of the next statement.</summary>
        static List<Token> ReadStatement(List<Token> t, ref int pos, string head, List<Token> sofar = null) {
            List<Token> r = new List<Token>();
            int depth = 0, caseDepth = 0;
            bool seenSelect = false, seenSet = false, seenValues = false;
            if (sofar != null && sofar.Count > 0 && sofar[0].Is("SELECT")) seenSelect = true;
            string second = null;
            while (pos < t.Count) {
                Token k = t[pos];
                if (k.Is("(")) depth++;
                else if (k.Is(")")) depth--;
                if (depth == 0 && k.Kind == Tk.Semi) { pos++; break; }
                if (depth == 0 && k.Kind == Tk.Word && StartWords.Contains(k.Text)) {
                    Token prev = r.Count > 0 ? r[r.Count - 1] : (sofar != null && sofar.Count > 0 ? sofar[sofar.Count - 1] : null);
                    string u = k.Up;
                    bool belongs = caseDepth > 0 && (u == "END" || u == "ELSE");
                    if (!belongs && sofar != null) {
                        if (u == "SELECT")
                            belongs = prev != null && (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT"))
                                || head == "INSERT" && !seenSelect && !seenValues
                                || head == "WITH" && !seenSelect
                                || (head == "CREATE" || head == "ALTER") && second == "VIEW" && !seenSelect
                                || head == "DECLARE" && second == "CURSOR";
                        else if (u == "SET") belongs = head == "UPDATE" && !seenSet;
                        else if (u == "WITH") belongs = pos + 1 < t.Count && t[pos + 1].Is("(") || prev != null && prev.Is("TOP");
                        else if (u == "EXEC" || u == "EXECUTE") belongs = head == "INSERT" && !seenSelect && !seenValues;
                        else if (u == "INSERT" || u == "UPDATE" || u == "DELETE") belongs = head == "WITH" && !seenSelect
                                || prev != null && (prev.Is(",") || prev.Is("ON"));
                        else if (u == "DROP") belongs = head == "ALTER";
                    }
                    if (!belongs) break;
                    if (u == "SET") seenSet = true;
                }
                if (k.Is("CASE")) caseDepth++;
                else if (k.Is("END") && caseDepth > 0) caseDepth--;
                if (depth == 0 && k.Is("VALUES")) seenValues = true;
                if (depth == 0 && k.Is("SELECT")) seenSelect = true;
                if (second == null && r.Count == 1 && head == "DECLARE") second = k.Up;
                if (second == null && r.Count == 0 && (head == "CREATE" || head == "ALTER")) second = k.Up;
                r.Add(k);
                pos++;
            }
            return r;
        }

        /// <summary>Splits tokens at commas outside parentheses.</summary>
        public static List<List<Token>> SplitCommas(List<Token> t, int start, int end) {
            List<List<Token>> r = new List<List<Token>>();
            List<Token> cur = new List<Token>();
            int depth = 0;
            for (int i = start; i < end; i++) {
                if (t[i].Is("(")) depth++;
                else if (t[i].Is(")")) depth--;
                if (depth == 0 && t[i].Is(",")) { r.Add(cur); cur = new List<Token>(); continue; }
                cur.Add(t[i]);
            }
            if (cur.Count > 0 || r.Count > 0) r.Add(cur);
            return r;
        }

        /// <summary>Index of the parenthesis closing the one at open.</summary>
        public static int Close(List<Token> t, int open) {
            int depth = 0;
            for (int i = open; i < t.Count; i++) {
                if (t[i].Is("(")) depth++;
                else if (t[i].Is(")")) { depth--; if (depth == 0) return i; }
            }
            throw new SqlError("Incorrect syntax: missing ')'.", 102);
        }

        /// <summary>A type written as tokens, e.g. NVARCHAR ( 256 ), as text.</summary>
        public static string TypeText(List<Token> t, ref int i) {
            StringBuilder sb = new StringBuilder(t[i].Text);
            i++;
            // VARYING is skipped, so CHAR VARYING (10) comes out as CHAR(10), while SQL Server
            // takes that type as VARCHAR(10).
            if (i < t.Count && t[i].Is("VARYING")) i++;
            if (i < t.Count && t[i].Is("(")) {
                int c = Close(t, i);
                sb.Append('(');
                for (int j = i + 1; j < c; j++) sb.Append(t[j].Text);
                sb.Append(')');
                i = c + 1;
            }
            return sb.ToString();
        }
    }
}
