using System;
using System.Diagnostics;

namespace ZALTALIO.Common
{
    /// <summary>
    /// Writes errors to the trace listeners that the program's .config sets up.
    /// </summary>
    public class Logger
    {
        public static void Trace(Exception exception)
        {
            System.Diagnostics.Trace.TraceError(exception.ToString());
        }
    }
}
