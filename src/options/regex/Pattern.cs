/*
 * Holds a compiled .NET Regex together with the Java-style flag bits it was built from. compile
 * maps those flags onto RegexOptions, and matcher() hands this object to a Matcher, which reads
 * the_regex and its Options directly. split walks successive matches itself rather than using
 * Regex.Split.
 */
namespace java.util.regex {
    using System;
    [com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")] public class Pattern: java.io.Serializable  {
        [com.ms.vjsharp.cor.JavaFlags(0)]
        public Pattern() {}
        
        /// <summary>
        /// Only CASE_INSENSITIVE, COMMENTS, MULTILINE, LITERAL and DOTALL change anything in
        /// compile; the other bits are only stored in the_flags.
        /// </summary>
        public const int UNIX_LINES = 1;
        public const int CASE_INSENSITIVE = 2;
        public const int COMMENTS = 4;
        public const int MULTILINE = 8;
        public const int LITERAL = 16;
        public const int DOTALL = 32;
        public const int UNICODE_CASE = 64;
        public const int CANON_EQ = 128;
        [com.ms.vjsharp.cor.JavaFlags(0)] public System.Text.RegularExpressions.Regex the_regex;
        /// <summary>
        /// Returned unchanged by flags(), including bits that had no effect on the_regex.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)] public int the_flags;
        
        public static Pattern compile(String s) {
            Pattern graph = new Pattern();
            graph.the_regex = new System.Text.RegularExpressions.Regex(s);
            graph.the_flags = 0;
            return graph;
        }
        
        public static Pattern compile(String s, int flags) {
            System.Text.RegularExpressions.RegexOptions options = System.Text.RegularExpressions.RegexOptions.None;
            if ((flags & CASE_INSENSITIVE) != 0) { options |= System.Text.RegularExpressions.RegexOptions.IgnoreCase; }
            if ((flags & COMMENTS) != 0) { options |= System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace; }
            if ((flags & MULTILINE) != 0) { options |= System.Text.RegularExpressions.RegexOptions.Multiline; }
            // LITERAL escapes the whole text so that metacharacters match themselves; pattern()
            // then returns the escaped text.
            if ((flags & LITERAL) != 0) { s = System.Text.RegularExpressions.Regex.Escape(s); }
            if ((flags & DOTALL) != 0) { options |= System.Text.RegularExpressions.RegexOptions.Singleline; }
            Pattern graph = new Pattern();
            graph.the_regex = new System.Text.RegularExpressions.Regex(s, options);
            graph.the_flags = flags;
            return graph;
        }
        
        /// <summary>
        /// Returns the regex source text; Matcher.matches and lookingAt wrap this text and reuse
        /// the_regex's options.
        /// </summary>
        public virtual String pattern() {
            String graph = this.ToString();
            return graph;
        }
        
        public override String ToString() {
            String graph = this.the_regex.ToString();
            return graph;
        }
        
        public virtual Matcher matcher(String seq) {
            var graph = new Matcher(this, seq);
            return graph;
        }
        
        public virtual int flags() {
            int graph = this.the_flags;
            return graph;
        }
        
        /// <summary>
        /// Compiles without flags and requires the whole of seq to match.
        /// </summary>
        public static bool matches(String pat, String seq) {
            Pattern p = Pattern.compile(pat);
            Matcher m = new Matcher(p, seq);
            bool result = m.matches();
            return result;
        }
        
        /// <summary>
        /// A positive count limits the result to count pieces, with the last piece holding the
        /// rest, so "a,b,c" split on "," with count 2 gives "a" and "b,c". Zero or a negative count
        /// never reaches the limit.
        /// </summary>
        public virtual String[] split(String seq, int count) {
            var list = new System.Collections.Generic.List<String>();
            int lastend = 0;
            for (System.Text.RegularExpressions.Match m = this.the_regex.Match(seq); m.Success && list.Count != count-1; m = m.NextMatch()) {
                // A match ending at index 0 is an empty match at the start, and it is skipped so
                // that it does not produce a leading empty piece.
                if (m.Index+m.Length == 0) { continue; }
                list.Add(seq.Substring(lastend, m.Index-lastend));
                lastend = m.Index+m.Length;
            }
            list.Add(seq.Substring(lastend));
            // With count 0, trailing empty pieces are dropped only if some match used text;
            // "a,b,," gives "a","b", while count -1 keeps "a","b","","".
            while (count == 0 && lastend > 0 && list.Count > 0 && list[list.Count-1].Length == 0) { list.RemoveAt(list.Count-1); }
            String[] graph = list.ToArray();
            return graph;
        }
        
        public virtual String[] split(String seq) {
            String[] graph = this.split(seq, 0);
            return graph;
        }
        
        /// <summary>
        /// Uses Regex.Escape, so the result is backslash-escaped text rather than a \Q...\E block.
        /// </summary>
        public static String quote(String s) {
            String graph = System.Text.RegularExpressions.Regex.Escape(s);
            return graph;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] 
        [com.ms.vjsharp.cor.JavaFlags(4227077)] 
        public virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
    
}
