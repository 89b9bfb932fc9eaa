using System;
using System.Windows.Forms;
using ServoMonitor.FreeMonitor;
using Utility;

namespace ServoMonitor
{
    static class Program
    {
        /// <summary>
        /// Opens the port named by the first argument and shows the Free Monitor.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            DrivePort.Open(args[0]);
            Application.EnableVisualStyles();
            Application.Run(FreeMonitorManager.FreeMonitor.Instance);
        }
    }
}
