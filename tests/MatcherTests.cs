/*
 * Runs xUnit facts against Matcher: find loops with group positions, group counts, replacing,
 * appendReplacement with appendTail, find from an index, lookingAt, reset and usePattern, and the
 * ToString summary. A Matcher keeps its state from one call to the next within a fact, so the
 * order of find, reset and replace calls in each fact is part of what is checked.
 */
namespace tests {
    using System;
    using java.util.regex;
    using Xunit;
    public class MatcherTests {
        /// <summary>
        /// Wraps a String as a CharSequence so that reset can be tested with input that is not a
        /// String; subSequence takes end-start characters, so (1,3) on "c3d4" gives "3d".
        /// </summary>
        class Chars: java.lang.CharSequence {
            String the_s;
            public Chars(String s) { this.the_s = s; }
            public int length() { return this.the_s.Length; }
            public char charAt(int i) { return this.the_s[i]; }
            public java.lang.CharSequence subSequence(int start, int end) { return new Chars(this.the_s.Substring(start, end-start)); }
            public override String ToString() { return this.the_s; }
        }

        [Fact]
        public void FindLoop() {
            // In "to ann@foo, bob@bar" the first match runs 3-10, group 1 ends at the @ at 6, and
            // group 2 starts at 7.
            Matcher m = Pattern.compile("(\\w+)@(\\w+)").matcher("to ann@foo, bob@bar");
            Assert.True(m.find());
            Assert.Equal("ann@foo", m.group());
            Assert.Equal("foo", m.group(2));
            Assert.Equal(3, m.start());
            Assert.Equal(10, m.end());
            Assert.Equal(7, m.start(2));
            Assert.Equal(6, m.end(1));
            // The second find resumes after index 10, and toMatchResult keeps bob@bar at 12; a
            // third find fails because no match is left.
            Assert.True(m.find());
            MatchResult r = m.toMatchResult();
            Assert.Equal("bob", r.group(1));
            Assert.Equal(12, r.start());
            Assert.False(m.find());
        }

        [Fact]
        public void GroupCountLoop() {
            Matcher m = Pattern.compile("(\\w+)@(\\w+)\\.com").matcher("ann@foo.com");
            Assert.Equal(2, m.groupCount());
            Assert.True(m.find());
            var groups = new System.Collections.Generic.List<String>();
            for (int i = 1; i <= m.groupCount(); i++) {
                groups.Add(m.group(i));
            }
            Assert.Equal(new String[] { "ann", "foo" }, groups);
            // groupCount comes from the pattern, so an optional group still counts and the input
            // need not match.
            Assert.Equal(3, Pattern.compile("(a)(b)?(c)").matcher("zz").groupCount());
        }

        [Fact]
        public void Replace() {
            Pattern p = Pattern.compile("(\\w+)@(\\w+)");
            // $2/$1 puts the captured groups in swapped order; input with no match comes back
            // unchanged.
            Assert.Equal("mail foo/ann, bar/bob", p.matcher("mail ann@foo, bob@bar").replaceAll("$2/$1"));
            Assert.Equal("mail foo/ann, bob@bar", p.matcher("mail ann@foo, bob@bar").replaceFirst("$2/$1"));
            Assert.Equal("no mail", p.matcher("no mail").replaceAll("$2/$1"));
            Assert.Equal("no mail", p.matcher("no mail").replaceFirst("$2/$1"));
            Matcher m = p.matcher("mail ann@foo, bob@bar");
            Assert.True(m.find());
            Assert.True(m.find());
            // replaceFirst starts again from the beginning, so the two earlier finds do not change
            // which match is replaced.
            Assert.Equal("mail foo/ann, bob@bar", m.replaceFirst("$2/$1"));
        }

        [Fact]
        public void AppendReplacementLoop() {
            Matcher m = Pattern.compile("cat").matcher("one cat two cats in the yard");
            var sb = new java.lang.StringBuffer();
            while (m.find()) {
                // Each call copies the text since the previous match and then the replacement;
                // "cats" becomes "dogs" because only "cat" matches.
                m.appendReplacement(sb, "dog");
            }
            Assert.Same(sb, m.appendTail(sb));
            Assert.Equal("one dog two dogs in the yard", sb.ToString());
            // reset moves the append position back to the start, so a new buffer gets the whole
            // text again.
            m.reset();
            sb = new java.lang.StringBuffer();
            while (m.find()) {
                m.appendReplacement(sb, "cow");
            }
            Assert.Equal("one cow two cows in the yard", m.appendTail(sb).ToString());
            sb = new java.lang.StringBuffer();
            sb.append("x: ");
            // With no find, appendTail copies the entire input after what the buffer already
            // holds.
            Assert.Equal("x: none", Pattern.compile("cat").matcher("none").appendTail(sb).ToString());
        }

        [Fact]
        public void FindFromIndex() {
            Matcher m = Pattern.compile("(\\w+)@(\\w+)\\.com").matcher("mail ann@foo.com and bob@bar.com now");
            Assert.True(m.find(10));
            Assert.Equal("bob@bar.com", m.group());
            Assert.Equal(21, m.start());
            Assert.Equal(32, m.end());
            Assert.Equal(25, m.start(2));
            Assert.False(m.find());
            m.reset();
            Assert.True(m.find());
            Assert.Equal(5, m.start());
            // find(int) resets before searching, so find(0) gives the match at 5 again and a plain
            // find then goes on to 21.
            Assert.True(m.find(0));
            Assert.Equal(5, m.start());
            Assert.True(m.find());
            Assert.Equal(21, m.start());
            Assert.False(m.find(33));
        }

        [Fact]
        public void LookingAt() {
            Assert.True(Pattern.compile("abc").matcher("abcdef").lookingAt());
            Assert.False(Pattern.compile("abc").matcher("xabc").lookingAt());
            Assert.True(Pattern.compile("^ab").matcher("abc").lookingAt());
            Assert.True(Pattern.compile("^abc$").matcher("abc").lookingAt());
            Assert.False(Pattern.compile("^abc$").matcher("abcd").lookingAt());
            Matcher m = Pattern.compile("a+b").matcher("aaab-ab");
            Assert.True(m.lookingAt());
            Assert.Equal("aaab", m.group());
            Assert.Equal(4, m.end());
            Assert.True(Pattern.compile("AB", Pattern.CASE_INSENSITIVE).matcher("abX").lookingAt());
            // A match must begin at index 0: "abc" later in "zzabc" and "c$" at the end of "abc"
            // do not count, and MULTILINE does not let the match begin after a newline.
            Assert.False(Pattern.compile("x|abc").matcher("zzabc").lookingAt());
            Assert.False(Pattern.compile("^x|c$").matcher("abc").lookingAt());
            Assert.False(Pattern.compile("b", Pattern.MULTILINE).matcher("a\nb").lookingAt());
            Assert.True(Pattern.compile("a # comment", Pattern.COMMENTS).matcher("ab").lookingAt());
        }

        [Fact]
        public void ResetAndUsePatternStartFindOver() {
            Matcher m = Pattern.compile("\\d").matcher("a1b2");
            Assert.True(m.find());
            Assert.Equal("1", m.group());
            m.reset(new Chars("c3d4"));
            Assert.True(m.find());
            Assert.Equal("3", m.group());
            Assert.Equal(1, m.start());
            Assert.True(m.find());
            Assert.Equal("4", m.group());
            Assert.False(m.find());
            m.reset();
            Assert.True(m.find());
            Assert.Equal("3", m.group());
            m = Pattern.compile("b").matcher("abcb");
            Assert.True(m.find());
            Assert.Equal(1, m.start());
            // usePattern keeps the position after the b at 1, so "c" is found at 2.
            Assert.Same(m, m.usePattern(Pattern.compile("c")));
            Assert.True(m.find());
            Assert.Equal(2, m.start());
            Assert.Equal("c", m.pattern().pattern());
        }

        [Fact]
        public void ToStringCutsLongInput() {
            Matcher m = Pattern.compile("a+").matcher(new String('x', 40));
            // Input longer than 32 characters is cut to its first 32, followed by "...".
            Assert.Equal("'" + new String('x', 32) + "...'=~/a+/", m.ToString());
        }
    }
}
