namespace java.util.regex {
    using System;
    /// <summary>
    /// Matcher implements this over a .NET Match. Group 0 is the whole match, and groupCount leaves
    /// it out.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterface] public interface MatchResult {
        // Method : int start
        int start();
        
        // Method : int start
        int start(int g);
        
        // Method : int end
        int end();
        
        // Method : int end
        int end(int g);
        
        // Method : String group
        String group();
        
        // Method : String group
        String group(int g);
        
        // Method : int groupCount
        int groupCount();
    }
    
}
