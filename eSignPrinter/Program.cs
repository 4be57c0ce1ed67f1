using System;
using System.Windows.Forms;

namespace eSignPrinter
{
    static class Program
    {
        /// <summary>
        /// Starts eSignPrinter on the print-job file named by its only argument.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain(args[0]));
        }
    }
}
