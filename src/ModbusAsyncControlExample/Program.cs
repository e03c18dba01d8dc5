/*
 * Starts the Windows Forms application and runs Form1 as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace ModbusAsyncControlExample {
    static class Program {

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            // Must run before any window is created, or the call throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
