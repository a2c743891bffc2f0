using System;
using System.Windows.Forms;

namespace DV1_Control
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Styles must be set before the first window is created; closing Form1 exits.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Mono ends Application.Run on an exception in a handler; .NET shows this dialog and
            // goes on unless the user chooses Abort, whose button calls Application.Exit itself.
            if (Form1.booMono)
            {
                Application.ThreadException += (sender, e) => new ThreadExceptionDialog(e.Exception).ShowDialog();
            }
            Application.Run(new Form1());
        }
    }
}
