// Prints each match of a pattern in a text with its groups and positions,
// the text after replaceAll, and the pieces that split gives.
// Usage: dotnet run --project example -- PATTERN TEXT REPLACEMENT
namespace example {
    using System;
    using java.util.regex;
    public class Program {
        public static void Main(String[] args) {
            Pattern p = Pattern.compile(args[0]);
            Matcher m = p.matcher(args[1]);
            while (m.find()) {
                Console.WriteLine("match '" + m.group() + "' at " + m.start() + "-" + m.end());
                // Groups are numbered from 1 because group 0 is the whole match, and groupCount()
                // leaves group 0 out.
                for (int i = 1; i <= m.groupCount(); i++) {
                    Console.WriteLine("  group " + i + " '" + m.group(i) + "' at " + m.start(i) + "-" + m.end(i));
                }
            }
            // replaceAll restarts from the input's start, so it covers every match even though the
            // loop above has run out.
            Console.WriteLine("replaceAll: " + m.replaceAll(args[2]));
            foreach (String piece in p.split(args[1])) {
                Console.WriteLine("split: '" + piece + "'");
            }
        }
    }
}
