/*
 * Wraps a .NET Regex match so that a string can be searched with Java-style matcher calls. The
 * constructor runs the pattern's regex once and stores that first match in both the_first_match
 * and the_match. find() returns that stored match first and then steps forward with NextMatch,
 * while matches() and lookingAt() build anchored regexes from the pattern text. The group, start
 * and end queries all read whatever the_match currently holds. appendReplacement and appendTail
 * share append_pos, so they are called in order after each successful find(), and reset() rewinds
 * both the search and append_pos.
 */
namespace java.util.regex {
    using System;
    [com.ms.vjsharp.cor.JavaInterfaces("1;java/util/regex/MatchResult;")] public class Matcher: MatchResult  {
        [com.ms.vjsharp.cor.JavaFlags(0)] public Pattern the_pattern;
        [com.ms.vjsharp.cor.JavaFlags(0)] public System.Text.RegularExpressions.Match the_first_match;
        [com.ms.vjsharp.cor.JavaFlags(0)] public System.Text.RegularExpressions.Match the_match;
        [com.ms.vjsharp.cor.JavaFlags(0)] public String the_seq;
        /// <summary>
        /// Tells find() whether the stored first match has already been handed out; while false,
        /// find() returns it without advancing.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)] public bool in_find = false;
        /// <summary>
        /// Index in the_seq just past the last match copied by appendReplacement; appendTail copies
        /// from here to the end.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)] public int append_pos = 0;
        
        public virtual Pattern pattern() {
            Pattern graph = this.the_pattern;
            return graph;
        }
        
        public virtual Matcher usePattern(Pattern pat) {
            this.the_pattern = pat;
            // Reruns the new regex on the current text and restarts find(), but leaves append_pos
            // where it was.
            this.the_match = this.the_first_match = pat.the_regex.Match(this.the_seq);
            this.in_find = false;
            return this;
        }
        
        public virtual MatchResult toMatchResult() {
            MatchResult result = this;
            return result;
        }
        
        public virtual Matcher reset() {
            // The regex is rerun only when the_match has moved away from the first match;
            // otherwise the stored first match is reused as is.
            if (this.the_match != this.the_first_match) {
                this.the_match = this.the_first_match = this.the_pattern.the_regex.Match(this.the_seq);
            }
            this.in_find = false;
            this.append_pos = 0;
            return this;
        }
        
        public virtual Matcher reset(java.lang.CharSequence newseq) {
            // the_seq is replaced before matching, so the reset() call that follows finds
            // the_match equal to the_first_match and only clears in_find and append_pos.
            this.the_match = this.the_first_match = this.the_pattern.the_regex.Match(this.the_seq = newseq.ToString());
            return this.reset();
        }
        
        public virtual string group() {
            String graph = this.the_match.Value;
            return graph;
        }
        
        public virtual string group(int i) {
            String graph = this.the_match.Groups[i].Value;
            return graph;
        }
        
        public virtual int start() {
            int graph = this.the_match.Index;
            return graph;
        }
        
        public virtual int start(int i) {
            int graph = this.the_match.Groups[i].Index;
            return graph;
        }
        
        public virtual int end() {
            int graph = this.the_match.Index+this.the_match.Length;
            return graph;
        }
        
        public virtual int end(int i) {
            System.Text.RegularExpressions.Group g = this.the_match.Groups[i];
            int graph = g.Index+g.Length;
            return graph;
        }
        
        public virtual int groupCount() {
            // GetGroupNumbers includes group 0 for the whole match, so one is subtracted; for
            // "(a)(b)" the numbers are {0,1,2} and the result is 2.
            int graph = this.the_pattern.the_regex.GetGroupNumbers().Length-1;
            return graph;
        }
        
        /// <summary>
        /// Wrapping the pattern in \A(?:...)\z forces it to cover the whole text, so "ab" fails on
        /// "abc" even though find() succeeds there.
        /// </summary>
        public virtual bool matches() {
            // (?x) and the line break end a COMMENTS pattern's trailing comment before the closing parenthesis
            System.Text.RegularExpressions.Match m = new System.Text.RegularExpressions.Regex("\\A(?:"+this.the_pattern.pattern()+"(?x)\n)\\z", this.the_pattern.the_regex.Options).Match(this.the_seq);
            // On failure the_match keeps its earlier value, so later group queries still see the
            // previous match.
            if (m.Success) { this.the_match = m; }
            bool graph = m.Success;
            return graph;
        }
        
        public virtual bool find() {
            // For pattern "a" on "aa", the first call returns true at index 0, the second returns
            // true at index 1 after NextMatch, and the third returns false.
            if (this.in_find) {
                return (this.the_match = this.the_match.NextMatch()).Success;
            }
            else {
                this.in_find = true;
                return this.the_match.Success;
            }
        }
        
        public virtual bool find(int idx) {
            // Resets first, then starts a fresh search at idx; in_find is set so that the next
            // find() continues after this match.
            this.reset();
            this.in_find = true;
            return (this.the_match = this.the_pattern.the_regex.Match(this.the_seq, idx)).Success;
        }
        
        public virtual bool lookingAt() {
            String expr = this.the_pattern.pattern();
            // When the pattern text starts with ^ and ends with $, the stored first match is
            // checked for a start at index 0, and the_match is left unchanged.
            if (expr.StartsWith("^") && expr.EndsWith("$")) {
                return this.the_first_match.Success && this.the_first_match.Index == 0;
            }
            // (?x) and the line break close the group as in matches()
            expr = new System.Text.StringBuilder("\\A(?:").Append(expr).Append("(?x)\n)").ToString();
            // Only \A anchors this regex, with no \z, so a match of a prefix is enough; the_match
            // is overwritten even when the match fails.
            return (this.the_match = new System.Text.RegularExpressions.Regex(expr, this.the_pattern.the_regex.Options).Match(this.the_seq)).Success;
        }
        
        /// <summary>
        /// Doubles every '$' so that Match.Result treats it as a literal character; "a$1" becomes
        /// "a$$1".
        /// </summary>
        public static String quoteReplacement(String r) {
            var buf = new java.lang.StringBuffer(r.Length*2);
            for (int i = 0; i<r.Length; i++) {
                char c = r[i];
                switch (c) {
                    case '$': {
                        buf.append('$');
                        break;
                    }
                }
                buf.append(c);
            }
            return buf.ToString();
        }
        
        /// <summary>
        /// Copies the gap before each match and then the match's Result(r), so r uses .NET
        /// substitution syntax. For "x" on "axbx" with r "-", the gaps "a" and "b" and an empty
        /// tail give "a-b-".
        /// </summary>
        public virtual string replaceAll(string r) {
            this.reset();
            int lastend = 0;
            // start is set to the text length before the loop and again after each match, so the
            // final copy takes everything after the last match.
            int start = this.the_seq.Length;
            var buf = new java.lang.StringBuffer();
            while (this.the_match.Success) {
                start = this.the_match.Index;
                buf.append(this.the_seq.Substring(lastend, start-lastend));
                lastend = start+this.the_match.Length;
                start = this.the_seq.Length;
                buf.append(this.the_match.Result(r));
                this.the_match = this.the_match.NextMatch();
            }
            buf.append(this.the_seq.Substring(lastend, start-lastend));
            return buf.ToString();
        }
        
        /// <summary>
        /// Splices the replacement in place of the first match only; without a match the text is
        /// returned unchanged.
        /// </summary>
        public virtual string replaceFirst(string r) {
            int idx;
            this.reset();
            if (this.the_match.Success) {
                var buf = new java.lang.StringBuffer();
                buf.append(this.the_seq.Substring(0, idx = this.the_match.Index));
                buf.append(this.the_match.Result(r));
                buf.append(this.the_seq.Substring(idx+this.the_match.Length));
                return buf.ToString();
            }
            else {
                return this.the_seq;
            }
        }
        
        public virtual Matcher appendReplacement(java.lang.StringBuffer sb, String r) {
            // Assumes the_match is a successful match at or after append_pos; the text between
            // them is copied before the replacement.
            sb.append(this.the_seq.Substring(this.append_pos, this.the_match.Index-this.append_pos));
            sb.append(this.the_match.Result(r));
            this.append_pos = this.the_match.Index+this.the_match.Length;
            return this;
        }
        
        public virtual java.lang.StringBuffer appendTail(java.lang.StringBuffer sb) {
            sb.append(this.the_seq.Substring(this.append_pos));
            return sb;
        }
        
        public override string ToString() {
            String seq = this.the_seq;
            // Text longer than 35 characters is cut to 32 characters plus "...", so the shown part
            // is never longer than 35.
            if (seq.Length>35) { seq = new System.Text.StringBuilder(seq.Substring(0, 32)).Append("...").ToString(); }
            String expr = this.the_pattern.pattern();
            if (expr.Length>35) { expr = new System.Text.StringBuilder(expr.Substring(0, 32)).Append("...").ToString(); }
            return new System.Text.StringBuilder().Append("'").Append(seq).Append("'=~/").Append(expr).Append("/").ToString();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        public Matcher(Pattern pat, String s) {
            this.in_find = false;
            this.the_pattern = pat;
            this.the_seq = s;
            // The first match is computed eagerly, so find(), group() and the replace methods can
            // rely on the_match from the start.
            this.the_first_match = this.the_match = pat.the_regex.Match(s);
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
