// Shared by every test class ([Collection("Konsult")], so they run one after another):
// - a working folder laid out as the program runs (scripts/start.sh: C:/temp and its links),
// - the web service stand-in on a free port, the settings pointed at it, logged in as admin,
// - Ui: answers every modal MessageBox (recording caption and text) and hands other modal
//   forms to Ui.OnDialog, so handlers run as the program runs them without a person.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using KonsultApp;
using Xunit;

namespace KonsultApp.Tests
{
    [CollectionDefinition("Konsult")]
    public class KonsultCollection : ICollectionFixture<ServiceFixture> { }

    public class ServiceFixture : IDisposable
    {
        public readonly KonsultService.Service Service;
        public readonly string Folder;
        public readonly int Port;

        public ServiceFixture()
        {
            Folder = Path.Combine(Path.GetTempPath(), "konsult-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Folder, "C:", "temp"));
            // Mono's file dialog opens in the folder it last used, else on the desktop, and complains when that is missing
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            foreach (var link in new[] { "c:=C:", "c:\\temp=C:/temp", "C:\\temp=C:/temp", "C:\\temp\\temp.txt=C:/temp/temp.txt" })
                symlink(link.Split('=')[1], Path.Combine(Folder, link.Split('=')[0]));
            Directory.SetCurrentDirectory(Folder);

            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Service = new KonsultService.Service(Port, Path.Combine(Folder, "konsult-data.json"));
            Service.Start();

            Properties.Settings.Default.webSrvURL = "http://127.0.0.1:" + Port + "/";
            Properties.Settings.Default.smsURL = "http://127.0.0.1:" + Port + "/sms/";
            Login("admin", "admin");
            Ui.Start();
        }

        [DllImport("libc")]
        static extern int symlink(string target, string link);

        public static bool Login(string user, string password)
        {
            MainForm.xuser = user;
            MainForm.xpwd = password;
            WebserviceHelper.DisconnectClient();
            return WebserviceHelper.GetClient();
        }

        public void Dispose()
        {
            Ui.Stop();
            Service.Stop();
            // let the forms' finalizers run while the display is still there
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                try { f.Dispose(); } catch (Exception) { } // a grid raises SelectionChanged while it is torn down
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Process.Start("rm", "-rf \"" + Folder + "\"").WaitForExit();
        }
    }

    public static class Ui
    {
        /// <summary>"caption: text" of every message box shown, oldest first.</summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>The answer given to message boxes (Yes also closes an OK box).</summary>
        public static DialogResult Answer = DialogResult.Yes;
        /// <summary>Called on the form's own thread for a modal form that is not a message box.</summary>
        public static Action<Form> OnDialog;
        static System.Threading.Timer timer;
        static readonly FieldInfo msgText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
            .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        public static void Start()
        {
            timer = new System.Threading.Timer(_ => Scan(), null, 100, 100);
        }

        public static void Stop()
        {
            timer.Dispose();
        }

        /// <summary>The last message shown, or "" when none.</summary>
        public static string Last => Messages.Count == 0 ? "" : Messages[Messages.Count - 1];

        static readonly HashSet<Form> handled = new HashSet<Form>();

        static void Scan()
        {
            Form[] forms;
            try { forms = Application.OpenForms.Cast<Form>().ToArray(); } catch (InvalidOperationException) { return; }
            lock (handled) handled.RemoveWhere(f => !f.Visible); // a dialog form may be shown again
            foreach (Form f in forms)
            {
                if (!f.Modal || !f.Visible || !f.IsHandleCreated) continue;
                lock (handled) if (!handled.Add(f)) continue;
                f.BeginInvoke((Action)(() =>
                {
                    if (msgText.DeclaringType.IsInstanceOfType(f))
                    {
                        lock (Messages) Messages.Add(f.Text + ": " + msgText.GetValue(f));
                        f.DialogResult = Answer;
                    }
                    else if (OnDialog != null) OnDialog(f);
                    else f.DialogResult = DialogResult.Cancel;
                }));
            }
        }

        /// <summary>Calls a form's private handler, e.g. Click(form, "btnSave_Click").</summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        const BindingFlags All = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;

        /// <summary>The member of the form's class or of the class it derives from.</summary>
        static T Member<T>(object form, Func<Type, T> find) where T : class
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
                if (find(t) != null) return find(t);
            return null;
        }

        /// <summary>Calls a form's private handler with its arguments, e.g. a grid cell's.</summary>
        public static void Call(object form, string handler, params object[] args)
        {
            Member(form, t => t.GetMethod(handler, All)).Invoke(form, args);
        }

        /// <summary>Logs in through the login form and gives the main window, with the project row selected.</summary>
        public static MainForm OpenMain(string projectNumber = null)
        {
            var login = new frmLogin();
            login.Show();
            Get<TextBox>(login, "txtUser").Text = "admin";
            Get<TextBox>(login, "txtPassword").Text = "admin";
            Click(login, "btnLogin_Click");
            login.Dispose();
            MainForm main = Application.OpenForms.OfType<MainForm>().Last();
            if (projectNumber != null) SelectProject(main, projectNumber);
            return main;
        }

        public static void SelectProject(MainForm main, string projectNumber)
        {
            DataGridView g = Get<DataGridView>(main, "gProjects");
            g.CurrentCell = g[1, Array.IndexOf(Column(g, 1), projectNumber)];
        }

        /// <summary>Answers an open-file dialog with the file.</summary>
        public static void PickFile(Form dialog, string file)
        {
            dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
        }

        public static string[] Column(DataGridView g, int column)
        {
            return Enumerable.Range(0, g.RowCount).Select(r => g[column, r].Value?.ToString()).ToArray();
        }

        /// <summary>
        /// Click for a handler that ends by opening the file it wrote: Mono 6.8's Process.Start
        /// cannot hand a document to its application, so that last step fails here.
        /// </summary>
        public static void ClickThenOpen(object form, string handler)
        {
            try { Click(form, handler); }
            catch (TargetInvocationException e) when (e.InnerException is System.ComponentModel.Win32Exception) { }
        }

        /// <summary>A private field of a form, e.g. Get&lt;TextBox&gt;(form, "txtName").</summary>
        public static T Get<T>(object form, string field)
        {
            return (T)Member(form, t => t.GetField(field, All)).GetValue(form);
        }
    }
}
