using System;
using System.Diagnostics;

namespace TeamCalendar
{
    /// <summary>
    /// Writes time-stamped lines through Trace. It is called from the UI, scheduler and nagger
    /// threads; Trace takes its own lock.
    /// </summary>
    static class Logger
    {
        public static void Log(string message)
        {
            Trace.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message);
        }
    }
}
