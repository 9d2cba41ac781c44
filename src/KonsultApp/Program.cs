using System;
using System.Windows.Forms;

namespace KonsultApp
{
    static class Program
    {
        /// <summary>
        /// The login form is the application's form: it hides itself once the main window opens,
        /// and MainForm_FormClosing ends the application. An error in a window's handler is shown
        /// and the program goes on, as the .NET Framework does (Mono would end the program).
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message, "Error");
            Application.Run(new frmLogin());
        }
    }
}
