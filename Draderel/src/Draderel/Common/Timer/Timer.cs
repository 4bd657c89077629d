/*
 * Times named steps with stopwatches kept in one concurrent map shared by all threads. SimpleStart
 * replaces any stopwatch of that name, and SimpleEnd removes it and logs the elapsed milliseconds
 * as verbose.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using Draderel.Common.Logging;

namespace Draderel.Common.Timer
{
    /// <summary>Measures named steps: SimpleEnd logs how long the step since SimpleStart took.</summary>
    public static partial class Timer
    {
        private static readonly ConcurrentDictionary<string, Stopwatch> Running = new ConcurrentDictionary<string, Stopwatch>();

        public static void SimpleStart(string name)
        {
            Running[name] = Stopwatch.StartNew();
        }

        public static void SimpleEnd(string name)
        {
            // An end without a matching start, or a second end for the same name, logs nothing.
            if (Running.TryRemove(name, out var stopwatch))
            {
                LogCreator.Instance.Verbose($"{name}: {stopwatch.ElapsedMilliseconds} ms");
            }
        }
    }
}
