/*
 * Compiles a small line-based script into an ordered chain of string transformations and applies
 * that chain to input strings. The constructor first copies variables and macros from compiled
 * environments, then Parse consumes the script from a queue. Parse stores defines in the shared
 * dictionaries and turns each other statement into an IFormatFunc. Braced blocks are cut out by
 * GetScope and parsed recursively into macros or conditional branches. Any parse exception becomes
 * ErrMsg and makes Compiled false. FormatString passes the input through each function in order,
 * each receiving the previous result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Brivevan.Cs.Lib.Data
{
    public class StringFormatter
    {
        /// <summary>
        /// Incremented by every Dequeue: a block line counts once when GetScope takes it and again
        /// when the block's own Parse reads it. After a failed parse it holds the count reached
        /// when the error was thrown.
        /// </summary>
        private int linenumber;
        public string ErrMsg
        {
            get
            {
                return errmsg;
            }
        }

        public int Linenumber
        {
            get
            {
                return linenumber;
            }
        }

        /// <summary>
        /// True exactly when errmsg is empty, that is, after a constructor run where scriptlines
        /// was non-empty and parsing threw nothing.
        /// </summary>
        public bool Compiled
        {
            get
            {
                return String.IsNullOrEmpty(errmsg);
            }
        }

        public bool RequireNumber
        {
            get
            {
                return requirenumber;
            }
            set
            {
                requirenumber = value;
            }
        }

        /// <summary>
        /// Top-level functions in script order; FormatString applies them only while Compiled is
        /// true.
        /// </summary>
        List<IFormatFunc> funcs = new List<IFormatFunc>();

        /// <summary>
        /// Environments are merged in the order given, so a later environment overrides an earlier
        /// one on the same name, and environments whose Compiled is false are skipped. Copying
        /// happens before parsing, so definitions in scriptlines override inherited ones.
        /// </summary>
        public StringFormatter(string[] scriptlines, params StringFormatter[] environments)
        {
            foreach (var enviroment in environments)
            {
                if (enviroment.Compiled)
                {
                    foreach (var intkey in enviroment.EnvIntVars.Keys)
                        EnvIntVars[intkey] = enviroment.EnvIntVars[intkey];
                    foreach (var stringkey in enviroment.EnvStringVars.Keys)
                        EnvStringVars[stringkey] = enviroment.EnvStringVars[stringkey];
                    foreach (var macrokey in enviroment.EnvMacros.Keys)
                        EnvMacros[macrokey] = enviroment.EnvMacros[macrokey];
                }
            }
            if (scriptlines.Length > 0)
            {
                try
                {
                    // Parse is lazy, so AddRange is what actually runs the parser; keeping it
                    // inside the try is what turns every parse exception into ErrMsg.
                    funcs.AddRange(Parse(new Queue<string>(scriptlines)));
                }
                catch (Exception e)
                {
                    errmsg = e.Message;
                }
            }
            else
            {
                // An empty line array counts as a failed compile, so Compiled is false and
                // FormatString returns inputs unchanged.
                errmsg = "input length is empty";
            }
        }

        string errmsg = "";
        bool requirenumber = true;

        public string FormatString(string input)
        {
            // Null or empty input always yields an empty string, whether or not the script
            // compiled.
            if (String.IsNullOrEmpty(input))
                return "";
            // When compilation failed, the input is returned unchanged.
            if (Compiled)
            {
                foreach (var func in funcs)
                {
                    input = func.Handle(input);
                }
            }
            return input;
        }

        /// <summary>
        /// Variable and macro tables shared by the top-level parse and every nested Parse call, so
        /// a define inside a block stays visible after the block.
        /// </summary>
        Dictionary<string, string> EnvStringVars = new Dictionary<string, string>();
        Dictionary<string, int> EnvIntVars = new Dictionary<string, int>();
        Dictionary<string, IFormatFunc[]> EnvMacros = new Dictionary<string, IFormatFunc[]>();

        /// <summary>
        /// Reads statements until only comments or blank lines remain, testing each trimmed line
        /// against the keywords in the order below; a line that matches none throws. Because this
        /// is an iterator, each define takes effect only when the caller's enumeration reaches it,
        /// which keeps it in script order relative to include lookups.
        /// </summary>
        private IEnumerable<IFormatFunc> Parse(Queue<string> lines)
        {

            while (CanRead(lines))
            {
                var line = Dequeue(lines);
                if (line.IndexOf("define int @") == 0)
                {
                    // A line such as define int @n = 3 splits into two parts and sets
                    // EnvIntVars["n"] to 3; a second '=' anywhere in the line fails the two-part
                    // check.
                    var split = line.Split(new string[] { "=" }, StringSplitOptions.None);
                    if (split.Length != 2)
                        throw new Exception("Parse error: expected two arguments splitted by '='");
                    var varName = this.GetVarArg(split[0]);
                    var value = this.GetIntArg(split[1].Trim());
                    EnvIntVars[varName] = value;
                    continue;
                }
                if (line.IndexOf("define string @") == 0)
                {
                    var split = line.Split(new string[] { "=" }, StringSplitOptions.None);
                    if (split.Length != 2)
                        throw new Exception("Parse error: expected two arguments splitted by '='");
                    var varName = this.GetVarArg(split[0]);
                    // The value may be a quoted literal, an @ reference to an existing string, or
                    // a concat expression. It is resolved now, so a later redefinition of a
                    // referenced variable does not change it.
                    var value = this.GetStringArg(split[1].Trim());
                    EnvStringVars[varName] = value;
                    continue;
                }
                if (line.IndexOf("define macro @") == 0)
                {
                    // The macro body is the braced block on the following lines. It is parsed once
                    // here into functions and stored under the name, and include yields those same
                    // function instances.
                    var varName = this.GetVarArg(line);
                    var scope = this.GetScope(lines);
                    var parsedscope = new List<IFormatFunc>(Parse(new Queue<string>(scope))).ToArray();
                    EnvMacros[varName] = parsedscope;
                    continue;
                }
                if (line.IndexOf("include @") == 0)
                {
                    var varName = this.GetVarArg(line);
                    // Only macros defined before this line, in this script or an inherited
                    // environment, can be included.
                    if (!EnvMacros.ContainsKey(varName))
                        throw new Exception("var not defined: " + varName);
                    foreach (var func in EnvMacros[varName])
                        yield return func;
                    continue;
                }
                if (line.IndexOf("remove all") == 0)
                {
                    yield return new RemoveAll(this.GetStringArg(line));
                    continue;
                }
                if (line.IndexOf("prefix") == 0)
                {
                    yield return new Prefix(this.GetStringArg(line));
                    continue;
                }
                if (line.IndexOf("substring index") == 0)
                {
                    // GetIntArg reads the whole line: an @ reference is looked up, otherwise the
                    // first run of digits is used, so substring index 3 gives 3.
                    yield return new SubstringIndex(this.GetIntArg(line));
                    continue;
                }
                if (line.IndexOf("replace begin") == 0)
                {
                    // Splitting on with means neither string may contain that word. Any occurrence
                    // of using in the line selects the wildcard form, which splits the part after
                    // with again on using and takes the first character of the third string as the
                    // wildcard.
                    var split = line.Split(new string[] { "with" }, StringSplitOptions.None);
                    if (line.IndexOf("using") > 0)
                    {
                        if (split.Length != 2)
                            throw new Exception("Parse error: expected three arguments splitted by 'with' and 'using'");
                        var later = split[1].Split(new string[] { "using" }, StringSplitOptions.None);
                        if (later.Length != 2)
                            throw new Exception("Parse error: expected three arguments splitted by 'with' and 'using'");
                        yield return new ReplaceBeginUsing(this.GetStringArg(split[0]), this.GetStringArg(later[0]), this.GetStringArg(later[1])[0]);
                    }
                    else
                    {
                        if (split.Length != 2)
                            throw new Exception("Parse error: expected two arguments splitted by 'with'");
                        yield return new ReplaceBegin(this.GetStringArg(split[0]), this.GetStringArg(split[1]));
                    }
                    continue;
                }
                if (line.IndexOf("format") == 0)
                {
                    var split = line.Split(new string[] { "using" }, StringSplitOptions.None);
                    if (split.Length != 2)
                        throw new Exception("Parse error: expected two arguments splitted by 'using'");
                    // The wildcard is the first character of the string after using; an empty
                    // string there throws IndexOutOfRangeException, which is reported as ErrMsg.
                    yield return new Format(this.GetStringArg(split[0]), this.GetStringArg(split[1])[0]);
                    continue;
                }
                // Unlike the other keywords, which only have to start the line, this one must
                // equal the whole trimmed line.
                if (line.Equals("if is number"))
                {
                    IFormatFunc[] ontrue, onfalse;
                    // The true block must follow on the next lines, optionally followed by else
                    // and a second block.
                    this.ParseThenElse(lines, out ontrue, out onfalse);
                    yield return new IsNumber(ontrue, onfalse);
                    continue;
                }
                if (line.IndexOf("if begins with ") == 0)
                {
                    IFormatFunc[] ontrue, onfalse;
                    this.ParseThenElse(lines, out ontrue, out onfalse);
                    yield return new BeginsWith(this.GetStringArg(line), ontrue, onfalse);
                    continue;
                }
                if (line.IndexOf("if begins not with ") == 0)
                {
                    IFormatFunc[] ontrue, onfalse;
                    this.ParseThenElse(lines, out ontrue, out onfalse);
                    yield return new BeginsNotWith(this.GetStringArg(line), ontrue, onfalse);
                    continue;
                }
                if (line.IndexOf("if length equals ") == 0)
                {
                    IFormatFunc[] ontrue, onfalse;
                    this.ParseThenElse(lines, out ontrue, out onfalse);
                    yield return new LengthEquals(this.GetIntArg(line), ontrue, onfalse);
                    continue;
                }
                if (line.IndexOf("if length not equals ") == 0)
                {
                    IFormatFunc[] ontrue, onfalse;
                    this.ParseThenElse(lines, out ontrue, out onfalse);
                    yield return new LengthNotEquals(this.GetIntArg(line), ontrue, onfalse);
                    continue;
                }
                if (line.IndexOf("if length greater than ") == 0)
                {
                    IFormatFunc[] ontrue, onfalse;
                    this.ParseThenElse(lines, out ontrue, out onfalse);
                    yield return new LengthGreaterThan(this.GetIntArg(line), ontrue, onfalse);
                    continue;
                }
                if (line.IndexOf("if length less than ") == 0)
                {
                    IFormatFunc[] ontrue, onfalse;
                    this.ParseThenElse(lines, out ontrue, out onfalse);
                    yield return new LengthLessThan(this.GetIntArg(line), ontrue, onfalse);
                    continue;
                }
                throw new Exception(string.Format("Parse error: unexpected {0}", line));

            }
        }

        /// <summary>
        /// Each block is copied into a new Queue before anything else is read from lines, because
        /// GetScope is lazy and consumes the shared queue as it yields. If the next line is not
        /// else, it is left for the caller and the false branch is empty.
        /// </summary>
        private void ParseThenElse(Queue<string> lines, out IFormatFunc[] ontrue, out IFormatFunc[] onfalse)
        {
            var ontrueList = new List<IFormatFunc>();
            ontrueList.AddRange(Parse(new Queue<string>(GetScope(lines))));
            var onfalseList = new List<IFormatFunc>();
            if (CanRead(lines))
            {
                if (Peek(lines).Equals("else"))
                {
                    Dequeue(lines);
                    onfalseList.AddRange(Parse(new Queue<string>(GetScope(lines))));
                }
            }
            ontrue = ontrueList.ToArray();
            onfalse = onfalseList.ToArray();
        }

        /// <summary>
        /// Comments and blank lines are skipped before each read and lines come back trimmed; an
        /// empty queue throws Unexpected end of read.
        /// </summary>
        private string Peek(Queue<string> lines)
        {
            RemoveComments(lines);
            ExpectCanRead(lines);
            return lines.Peek().Trim();
        }

        private string Dequeue(Queue<string> lines)
        {
            RemoveComments(lines);
            ExpectCanRead(lines);
            linenumber++;
            return lines.Dequeue().Trim();
        }

        /// <summary>
        /// A line counts as a comment only when it starts with // after trimming; a // later in a
        /// statement line is not stripped.
        /// </summary>
        private void RemoveComments(Queue<string> lines)
        {
            while (lines.Count > 0)
            {
                var line = lines.Peek().Trim();
                if (line.IndexOf("//") == 0 || String.IsNullOrEmpty(line))
                {
                    lines.Dequeue();
                }
                else
                {
                    return;
                }
            }
        }

        private bool CanRead(Queue<string> lines)
        {
            RemoveComments(lines);
            return lines.Count > 0;
        }

        /// <summary>
        /// The opening brace must be alone on its line. Nested braces raise and lower depth and are
        /// yielded as ordinary lines, so only the matching closing brace ends the scope: for {, a,
        /// {, b, }, } it yields a, {, b, }. Running out of lines before that brace throws from
        /// Dequeue.
        /// </summary>
        private IEnumerable<string> GetScope(Queue<string> lines)
        {
            Expect("{", lines);
            var depth = 0;
            var line = Dequeue(lines);
            while (!line.Equals("}") || depth > 0)
            {
                if (line.Equals("{"))
                {
                    depth++;
                }
                else if (line.Equals("}"))
                {
                    depth--;
                }
                yield return line;
                line = Dequeue(lines);
            }

        }

        /// <summary>
        /// Returns everything after the first @, trimmed; with no @, IndexOf gives -1 and the whole
        /// string is returned trimmed.
        /// </summary>
        private string GetVarArg(string s)
        {
            return s.Substring(s.IndexOf('@') + 1).Trim();
        }

        /// <summary>
        /// The order of checks decides the meaning: concat anywhere in the text wins, then any @
        /// makes it a variable reference, and otherwise the text between the first and last single
        /// quote is taken. So prefix 'ab' gives ab, '' gives an empty string, and a literal
        /// containing @ is read as a variable.
        /// </summary>
        private string GetStringArg(string s)
        {
            var line = s.Trim();
            if (line.IndexOf("concat") > -1)
            {
                // Parts are split on spaces and each is resolved recursively, so concat @a '-' @b
                // joins both variables around a dash, and a quoted part cannot contain a space.
                var split = line.Substring(line.IndexOf("concat") + 6).Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if (split.Length < 2)
                    throw new Exception("concat requires more than one argument");
                var builder = new StringBuilder();
                foreach (var part in split)
                {
                    builder.Append(this.GetStringArg(part));
                }
                return builder.ToString();
            }
            if (line.IndexOf('@') > -1)
            {
                var varName = this.GetVarArg(line);
                string output;
                if (EnvStringVars.TryGetValue(varName, out output))
                    return output;
                throw new Exception("Undefined string: " + varName);
            }
            else
            {
                int startindex = line.IndexOf("'") + 1;
                int endindex = line.LastIndexOf("'");
                // With no quote, startindex is 0 and endindex -1; with one quote, endindex is one
                // less than startindex; both cases throw.
                if (endindex >= startindex)
                    return line.Substring(startindex, endindex - startindex);
                throw new Exception("Parse error: expected string escape char");
            }
        }

        /// <summary>
        /// Without @, the first contiguous run of digits is taken and the rest ignored: if length
        /// greater than 12 gives 12. A minus sign is not a digit, so values are never negative, and
        /// too many digits for Int32 fail TryParse and throw.
        /// </summary>
        private int GetIntArg(string s)
        {
            if (s.IndexOf('@') > -1)
            {
                var varName = this.GetVarArg(s);
                int value;
                if (EnvIntVars.TryGetValue(varName, out value))
                    return value;
                throw new Exception("Undefined int: " + varName);
            }
            else
            {
                var builder = new StringBuilder();
                var hasdigits = false;
                for (int i = 0; i < s.Length; i++)
                {
                    if (Char.IsDigit(s[i]))
                    {
                        hasdigits = true;
                        builder.Append(s[i]);
                        continue;
                    }
                    if (hasdigits)
                        break;
                }
                if (builder.Length == 0)
                    throw new Exception("Parse error: no digits to parse");
                int output;
                if (!Int32.TryParse(builder.ToString(), out output))
                    throw new Exception("Parse error: could not parse int from " + builder.ToString());
                return output;
            }
        }

        /// <summary>
        /// Only the next non-comment line is compared, after trimming.
        /// </summary>
        private void Expect(string s, Queue<string> lines)
        {
            ExpectCanRead(lines);
            if (!this.Dequeue(lines).Equals(s))
                throw new Exception(String.Format("Parse error: expected {0}", s));
        }

        private void ExpectCanRead(Queue<string> lines)
        {
            if (lines.Count == 0)
                throw new Exception("Unexpected end of read");
        }

        interface IFormatFunc
        {
            string Handle(string input);
        }

        /// <summary>
        /// Each removal is followed by a fresh search from the start, so text joined by a removal
        /// is removed as well: needle ab on aabb gives ab and then an empty string. The
        /// empty-needle check is needed because IndexOf of an empty string always returns 0 and the
        /// loop would never end.
        /// </summary>
        private class RemoveAll : IFormatFunc
        {
            string needle;
            public RemoveAll(string needle)
            {
                this.needle = needle;
            }
            string IFormatFunc.Handle(string input)
            {
                if (needle.Length == 0)
                    return input;
                var index = input.IndexOf(needle);
                while (index > -1)
                {
                    input = input.Remove(index, needle.Length);
                    index = input.IndexOf(needle);
                }
                return input;
            }
        }

        private class ReplaceBegin : IFormatFunc
        {
            string needle;
            string replacement;

            public ReplaceBegin(string needle, string replacement)
            {
                this.needle = needle;
                this.replacement = replacement;
            }
            string IFormatFunc.Handle(string input)
            {
                // Only a match at the very start is replaced: needle 00 with replacement + turns
                // 0049 into +49.
                if (input.IndexOf(needle) == 0)
                    return replacement + input.Substring(needle.Length);
                return input;
            }
        }

        private class ReplaceBeginUsing : IFormatFunc
        {
            string needle;
            string replacement;
            char wildcard;
            public ReplaceBeginUsing(string needle, string replacement, char wildcard)
            {
                this.needle = needle;
                this.replacement = replacement;
                this.wildcard = wildcard;
                // The wildcard counts in needle and replacement must be equal, so every
                // replacement wildcard has an input position to copy; otherwise the constructor
                // throws and Parse reports it as ErrMsg.
                if (WildcardCount(needle, wildcard) != WildcardCount(replacement, wildcard))
                    throw new Exception("Wildcard count in needle must equal Wildcard count in replacement");
            }
            string IFormatFunc.Handle(string input)
            {
                // Input shorter than the needle cannot match; otherwise each non-wildcard needle
                // character must equal the input character at the same index.
                if (input.Length < needle.Length)
                    return input;
                for (int i = 0; i < needle.Length; i++)
                {
                    var n = needle[i];
                    if (n.Equals(wildcard))
                        continue;
                    if (!n.Equals(input[i]))
                        return input;
                }
                var builder = new StringBuilder();
                var wildcardcount = 0;
                // Each wildcard in the replacement takes the input character at the next wildcard
                // position of the needle, in order, and the input beyond the needle is appended.
                // With needle 0?1?, replacement x??, wildcard ? and input 0a1bZ the result is
                // xabZ.
                foreach (var r in replacement.ToCharArray())
                {
                    if (r.Equals(wildcard))
                    {
                        while (!needle[wildcardcount].Equals(wildcard))
                            wildcardcount++;
                        builder.Append(input[wildcardcount++]);
                        continue;
                    }
                    builder.Append(r);
                }
                builder.Append(input.Substring(needle.Length));
                return builder.ToString();
            }

            private int WildcardCount(string s, char wildcard)
            {
                var count = 0;
                foreach (var c in s.ToCharArray())
                {
                    if (c.Equals(wildcard))
                        count++;
                }
                return count;
            }
        }

        private class Format : IFormatFunc
        {
            char wildcard;
            string format;
            public Format(string format, char wildcard)
            {
                this.wildcard = wildcard;
                this.format = format;
            }
            /// <summary>
            /// Format characters are copied and each wildcard consumes the next input character.
            /// The walk stops as soon as the input is used up, so literals after the last consumed
            /// character are dropped, and leftover input is appended. With format ###-### and
            /// wildcard #, 12345678 gives 123-45678 and 1234 gives 123-4.
            /// </summary>
            string IFormatFunc.Handle(string input)
            {
                var builder = new StringBuilder();
                var charcount = 0;
                for (int i = 0; i < format.Length; i++)
                {
                    if (charcount == input.Length)
                        break;
                    var c = format[i];
                    if (c.Equals(wildcard))
                    {
                        builder.Append(input[charcount++]);
                        continue;
                    }
                    builder.Append(c);
                }
                if (charcount < input.Length)
                    builder.Append(input.Substring(charcount));
                return builder.ToString();
            }
        }

        private class Prefix : IFormatFunc
        {
            string prefix;
            public Prefix(string prefix)
            {
                this.prefix = prefix;
            }
            string IFormatFunc.Handle(string input)
            {
                return prefix + input;
            }
        }

        private class SubstringIndex : IFormatFunc
        {
            int index;
            public SubstringIndex(int index)
            {
                this.index = index;
            }
            string IFormatFunc.Handle(string input)
            {
                // Drops the first index characters when the input is at least that long: abcdef
                // with 2 gives cdef, a length equal to index gives an empty string, and a shorter
                // input is returned unchanged.
                if (input.Length >= index)
                    return input.Substring(index);
                return input;
            }
        }

        private class IsNumber : IfThenElse
        {
            public IsNumber(IFormatFunc[] ontrue, IFormatFunc[] onfalse)
                : base(ontrue, onfalse)
            {
            }

            /// <summary>
            /// Every character must pass Char.IsDigit, so an empty string counts as a number.
            /// </summary>
            protected override bool DoHandle(string input)
            {
                for (int i = 0; i < input.Length; i++)
                {
                    if (!Char.IsDigit(input[i]))
                        return false;
                }
                return true;
            }
        }

        private class BeginsWith : IfThenElse
        {
            string needle;
            public BeginsWith(string needle, IFormatFunc[] ontrue, IFormatFunc[] onfalse)
                : base(ontrue, onfalse)
            {
                this.needle = needle;
            }
            protected override bool DoHandle(string input)
            {
                return input.IndexOf(this.needle) == 0;
            }
        }

        private class BeginsWithUsing : IfThenElse
        {
            string needle;
            char wildcard;
            public BeginsWithUsing(string needle, char wildcard, IFormatFunc[] ontrue, IFormatFunc[] onfalse)
                : base(ontrue, onfalse)
            {
                this.needle = needle;
                this.wildcard = wildcard;
            }
            protected override bool DoHandle(string input)
            {
                for (int i = 0; i < needle.Length; i++)
                {
                    if (i >= input.Length)
                        return false;
                    if (!input[i].Equals(wildcard))
                    {
                        if (!input[i].Equals(needle[i]))
                            return false;
                    }
                }
                return true;
            }
        }

        private class BeginsNotWith : IfThenElse
        {
            string needle;
            public BeginsNotWith(string needle, IFormatFunc[] ontrue, IFormatFunc[] onfalse)
                : base(ontrue, onfalse)
            {
                this.needle = needle;
            }
            protected override bool DoHandle(string input)
            {
                return input.IndexOf(this.needle) != 0;
            }
        }

        private class LengthEquals : IfThenElse
        {
            int length;
            public LengthEquals(int length, IFormatFunc[] ontrue, IFormatFunc[] onfalse)
                : base(ontrue, onfalse)
            {
                this.length = length;
            }
            protected override bool DoHandle(string input)
            {
                return input.Length == length;
            }
        }

        private class LengthNotEquals : IfThenElse
        {
            int length;
            public LengthNotEquals(int length, IFormatFunc[] ontrue, IFormatFunc[] onfalse)
                : base(ontrue, onfalse)
            {
                this.length = length;
            }
            protected override bool DoHandle(string input)
            {
                return input.Length != length;
            }
        }

        private class LengthGreaterThan : IfThenElse
        {
            int length;
            public LengthGreaterThan(int length, IFormatFunc[] ontrue, IFormatFunc[] onfalse)
                : base(ontrue, onfalse)
            {
                this.length = length;
            }
            protected override bool DoHandle(string input)
            {
                return input.Length > length;
            }
        }

        private class LengthLessThan : IfThenElse
        {
            int length;
            public LengthLessThan(int length, IFormatFunc[] ontrue, IFormatFunc[] onfalse)
                : base(ontrue, onfalse)
            {
                this.length = length;
            }
            protected override bool DoHandle(string input)
            {
                return input.Length < length;
            }
        }

        /// <summary>
        /// Runs the true or the false function list, chosen by DoHandle, over the input in order;
        /// an empty list, as for a missing else, leaves the input unchanged.
        /// </summary>
        private abstract class IfThenElse : IFormatFunc
        {
            IFormatFunc[] ontrue, onfalse;
            public IfThenElse(IFormatFunc[] ontrue, IFormatFunc[] onfalse)
            {
                this.ontrue = ontrue;
                this.onfalse = onfalse;
            }

            protected abstract bool DoHandle(string input);

            string IFormatFunc.Handle(string input)
            {
                IFormatFunc[] funcs;
                if (DoHandle(input))
                    funcs = ontrue;
                else
                    funcs = onfalse;
                foreach (var func in funcs)
                {
                    input = func.Handle(input);
                }
                return input;
            }
        }
    }
}
