/*
 * Provides logging methods marked Conditional("NEVER"). The compiler removes every call to them,
 * including evaluation of the arguments, unless the NEVER symbol is defined where the call is
 * compiled. Their bodies are empty either way.
 */
using System.Diagnostics;

namespace dranotia.Songr.Engines.Grooveshark
{
    internal class Logger
    {
        [Conditional("NEVER")]
        public void logInfo(string p1, string p2)
        {
        }

        [Conditional("NEVER")]
        public void logWarning(string p1, string p2)
        {
        }

        [Conditional("NEVER")]
        public void logDebug(string p1, string p2)
        {
        }
    }
}
