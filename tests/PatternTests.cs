/*
 * Checks Pattern on its own: flags and pattern text after compile, whole-input matching, split
 * with limits, quoting, and a memberwise copy. Every fact builds fresh Patterns, so no state
 * carries from one fact to the next.
 */
namespace tests {
    using System;
    using java.util.regex;
    using Xunit;
    public class PatternTests {
        [Fact]
        public void CompileWithFlags() {
            // flags() returns the ORed value as given; DOTALL lets '.' match the newline, and
            // CASE_INSENSITIVE lets it match "A" and "B".
            Pattern p = Pattern.compile("a.b", Pattern.CASE_INSENSITIVE | Pattern.DOTALL);
            Assert.Equal(Pattern.CASE_INSENSITIVE | Pattern.DOTALL, p.flags());
            Assert.Equal("a.b", p.pattern());
            Assert.True(p.matcher("xA\nB").find());
            Assert.False(Pattern.compile("a.b").matcher("xA\nB").find());
            Assert.False(Pattern.compile("a.b", Pattern.LITERAL).matcher("axb").find());
            Assert.True(Pattern.compile("a.b", Pattern.LITERAL).matcher("xa.b").find());
            // With MULTILINE, ^ also matches just after a newline, which is index 2 in "a\nb".
            Matcher m = Pattern.compile("^b", Pattern.MULTILINE).matcher("a\nb");
            Assert.True(m.find());
            Assert.Equal(2, m.start());
            Assert.False(Pattern.compile("^b").matcher("a\nb").find());
            Assert.True(Pattern.compile("a b # comment", Pattern.COMMENTS).matcher("ab").find());
        }

        [Fact]
        public void Matches() {
            Assert.True(Pattern.matches("a+b", "aab"));
            Assert.False(Pattern.matches("a+b", "ba"));
            Assert.True(Pattern.compile("\\d+").matcher("42").matches());
            Assert.False(Pattern.compile("\\d+").matcher("x").matches());
            Assert.False(Pattern.matches("a+b", "xaab"));
            // matches needs the whole input, so the lazy group has to stretch to "a.txt" for the
            // final ".txt" to end the text.
            Matcher m = Pattern.compile("(.*?)\\.txt").matcher("a.txt.txt");
            Assert.True(m.matches());
            Assert.Equal("a.txt", m.group(1));
            Assert.True(Pattern.compile("a b # comment", Pattern.COMMENTS).matcher("ab").matches());
        }

        [Fact]
        public void Split() {
            Pattern p = Pattern.compile(",\\s*");
            Assert.Equal(new String[] { "a", "b", "c" }, p.split("a, b,c"));
            Assert.Equal(new String[] { "a", "b,c" }, p.split("a, b,c", 2));
            // Trailing empty pieces are dropped unless the limit is negative. A limit of 2 leaves
            // the rest unsplit. Captured separators are not returned, and the zero-width split
            // before H gives no leading empty piece.
            Assert.Equal(new String[] { "a", "b" }, p.split("a, b, ,"));
            Assert.Equal(new String[] { "a", "b", "", "" }, p.split("a, b, ,", -1));
            Assert.Equal(new String[] { "a", "b" }, Pattern.compile("(,)").split("a,b"));
            Assert.Equal(new String[] { "Hello", "World" }, Pattern.compile("(?=[A-Z])").split("HelloWorld"));
        }

        [Fact]
        public void Quote() {
            Assert.True(Pattern.compile(Pattern.quote("1+1=2?")).matcher("is 1+1=2?").find());
            Assert.False(Pattern.compile(Pattern.quote("a.c")).matcher("abc").find());
            // quoteReplacement escapes $ and the backslash, so the replacement text is inserted
            // exactly as written.
            Assert.Equal("x a$1\\b", Pattern.compile("y").matcher("x y").replaceAll(Matcher.quoteReplacement("a$1\\b")));
        }

        [Fact]
        public void MemberwiseCloneCopies() {
            Pattern p = Pattern.compile("a(b)", Pattern.MULTILINE);
            // The copy is a separate object with the same pattern text and flags, and a copied
            // Matcher prints the same summary.
            Pattern c = (Pattern)p.MemberwiseClone();
            Assert.NotSame(p, c);
            Assert.Equal("a(b)", c.pattern());
            Assert.Equal(Pattern.MULTILINE, c.flags());
            Matcher m = p.matcher("xab");
            Matcher mc = (Matcher)m.MemberwiseClone();
            Assert.NotSame(m, mc);
            Assert.Equal("'xab'=~/a(b)/", mc.ToString());
        }
    }
}
