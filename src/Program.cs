/*
 * Starts the desktop app as a single instance: a named system-wide mutex stops a second launch,
 * and a license check must pass before visual styles are set and the home form runs.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace QuaveNex
{
    static class Program
    {
        private static Mutex mutex = new Mutex(true, "8MEH-RYGA4-P8CR8-WQV7A-7ZMJ4-8EMBR");


        [STAThread]
        static void Main()
        {
            // A zero timeout returns at once, and false means another process already holds the
            // named mutex.
            if (!mutex.WaitOne(TimeSpan.Zero, true))
            {
                MessageBox.Show("VELRARO is already running", "SYSTEM ADMINISTRATOR");

            }
                    
            else
            {
                License newLic = new License();
                newLic.getSettings();
                bool result = newLic.ValidateLicense();

                if(result == false )
                {
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                Application.Run(new VelraRoHome());
            }
        }

    }
}
