// Stand-in for the J# runtime (vjslib), which no registry serves: only the members that
// src/options/regex/ uses, StringBuffer handing its work on to System.Text.StringBuilder.
namespace com.ms.vjsharp.cor {
    using System;
    public class JavaInterfaceAttribute: Attribute {}

    public class JavaInterfacesAttribute: Attribute {
        public JavaInterfacesAttribute(String s) {}
    }

    public class JavaFlagsAttribute: Attribute {
        public JavaFlagsAttribute(int flags) {}
    }

    public class JavaThrownExceptionsAttribute: Attribute {
        public JavaThrownExceptionsAttribute(String s) {}
    }
}

namespace com.ms.vjsharp.lang {
    using System;
    public class ObjectImpl {
        // The runtime's check before a memberwise copy: no type of this library is refused.
        public static void clone(Object o) {}
    }
}

namespace java.lang {
    using System;
    public class StringBuffer {
        [com.ms.vjsharp.cor.JavaFlags(0)] public System.Text.StringBuilder the_buf;

        public StringBuffer() {
            this.the_buf = new System.Text.StringBuilder();
        }

        public StringBuffer(int capacity) {
            this.the_buf = new System.Text.StringBuilder(capacity);
        }

        public virtual StringBuffer append(char c) {
            this.the_buf.Append(c);
            return this;
        }

        /// <summary>
        /// A null string adds nothing here, unlike Java's StringBuffer, which appends "null".
        /// </summary>
        public virtual StringBuffer append(String s) {
            this.the_buf.Append(s);
            return this;
        }

        public override String ToString() {
            String graph = this.the_buf.ToString();
            return graph;
        }
    }
}

namespace java.io {
    public interface Serializable {}
}
