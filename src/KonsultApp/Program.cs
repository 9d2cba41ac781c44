using System;
using System.Windows.Forms;

namespace KonsultApp
{
    static class Program
    {
        /// <summary>
        /// The login form is the application's form: it hides itself once the main window opens,
        /// and MainForm_FormClosing ends the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmLogin());
        }
    }
}
