namespace java.lang {
    using System;
    /// <summary>
    /// Matcher.reset(CharSequence) reads only ToString(), so other members are never called there.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterface] public interface CharSequence {
        // Method : int length
        int length();
        
        // Method : char charAt
        char charAt(int i);
        
        // Method : CharSequence subSequence
        CharSequence subSequence(int start, int end);
        
        // Method : String toString
        String ToString();
    }
    
}
