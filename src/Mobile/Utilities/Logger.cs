/*
 * Provides one shared Log2 instance whose Log overloads concatenate their arguments and write them
 * to Trace.
 */
using System.Diagnostics;

namespace VideoOS.Platform.Mobile.Utilities
{
    public class Logger
    {
        public static Log2 Instance = new Log2();
    }

    public class Log2
    {
        /// <summary>
        /// Arguments are joined with no separator, so callers must supply any spacing themselves.
        /// </summary>
        public void Log(string t1, string t2) { Trace.WriteLine(t1 + t2); }
        public void Log(string t1, string t2, string t3) { Trace.WriteLine(t1 + t2 + t3); }
    }
}
