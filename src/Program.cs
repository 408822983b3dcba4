/*
 * Runs the main window only when no other process already holds the named mutex. Otherwise it
 * shows a warning and exits.
 */
namespace Doom3Scripter
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            bool createdNew;
            // createdNew is false if another process already created this mutex name.
            Mutex mutex = new Mutex(true, "YourAppName", out createdNew);
            if (!createdNew)
            {
                MessageBox.Show("Doom3 Scripter Is Already Running...\n", "Doom3 Scripter 2.0", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new window());
                // Keeps the mutex reachable until Run returns, so it cannot be collected and free
                // the name early.
                GC.KeepAlive(mutex);
            }
        }
    }
}
