using System;
using System.Diagnostics;

namespace ZALTALIO.SecureAssamblies
{
    public class RunApp
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        private static void Main(string[] args)
        {
            // Resolved beside the launcher, not the working directory; never waits for exit.
            Process.Start(AppDomain.CurrentDomain.BaseDirectory + "shipper.exe");
        }
    }
}
