/*
 * Hands log messages to System.Diagnostics.Trace through one shared instance: errors and
 * information go out as trace events of that type, and verbose messages as plain lines.
 */
using System.Diagnostics;

namespace Draderel.Common.Logging
{
    /// <summary>The log of the libraries (System.Diagnostics.Trace, which the program's listeners receive).</summary>
    public partial class LogCreator
    {
        public static LogCreator Instance { get; } = new LogCreator();

        public void Error(string message)
        {
            Trace.TraceError(message);
        }

        public void Info(string message)
        {
            Trace.TraceInformation(message);
        }

        public void Verbose(string message)
        {
            // Unlike the two methods above, this writes a plain trace line with no event type
            // attached.
            Trace.WriteLine(message);
        }
    }
}
