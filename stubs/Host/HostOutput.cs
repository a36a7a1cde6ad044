// Stand-in for the Krug host: everything the scripts make the host do is printed here, one line each, and kept for tests.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Krug.Host
{
    public static class HostOutput
    {
        private static readonly Stopwatch clock = Stopwatch.StartNew();
        private static readonly List<string> lines = new List<string>();

        /// <summary>The lines printed since the last <see cref="Clear"/>, without their time stamps.</summary>
        public static string[] Lines { get { lock (lines) return lines.ToArray(); } }

        public static void Clear()
        {
            lock (lines) { lines.Clear(); clock.Restart(); }
        }

        public static void Print(string line)
        {
            lock (lines)
            {
                lines.Add(line);
                Console.WriteLine("[{0,6:0.00}] {1}", clock.Elapsed.TotalSeconds, line);
            }
        }
    }
}
