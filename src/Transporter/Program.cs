using System;
using System.Windows.Forms;

namespace TRANSPORTER
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application: opens the main window, LOGIN.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LOGIN());
        }
    }
}
