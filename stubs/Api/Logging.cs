// Stand-in for the Krug host: the system log, which the host prints.
using System.Diagnostics;
using Krug.Host;

namespace Krug.Tools.Logging
{
    public static class Log
    {
        public static readonly LogSource System = new LogSource("System");
    }

    public class LogSource
    {
        private readonly string name;
        public LogSource(string name) { this.name = name; }

        public void TraceData(TraceEventType eventType, int id, object data)
        {
            HostOutput.Print("log " + name + " " + eventType + " " + id + ": " + data);
        }
    }
}
