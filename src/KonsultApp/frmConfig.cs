/*
 * Shows the user-scoped settings the program reads (web service address and the SMS gateway's
 * address, key and password) and saves them to the user's settings file. WebserviceHelper reads
 * the web service address when it first connects, so changes apply from the next start.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using KonsultApp.Properties;

namespace KonsultApp
{
    public class frmConfig : Form
    {
        public frmConfig()
        {
            InitializeComponent();
            // The boxes open with the values currently held in Settings.Default, so Cancel or Esc
            // leaves them as they were.
            txtWebSrvURL.Text = Settings.Default.webSrvURL;
            txtSmsURL.Text = Settings.Default.smsURL;
            txtSmsKey.Text = Settings.Default.smskey;
            txtSmsPwd.Text = Settings.Default.smspwd;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Values are trimmed, so spaces pasted around an address or key are not kept; blanks
            // are accepted without a check.
            Settings.Default.webSrvURL = txtWebSrvURL.Text.Trim();
            Settings.Default.smsURL = txtSmsURL.Text.Trim();
            Settings.Default.smskey = txtSmsKey.Text.Trim();
            Settings.Default.smspwd = txtSmsPwd.Text.Trim();
            // Without Save the new values would last only until the program exits; Save writes
            // them to the user's settings file.
            Settings.Default.Save();

            MessageBox.Show("Settings saved; they apply from the next start", "Config settings");
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing here leaves Settings.Default untouched.
            this.Close();
        }

        #region DESIGNER
        private TextBox txtWebSrvURL;
        private TextBox txtSmsURL;
        private TextBox txtSmsKey;
        private TextBox txtSmsPwd;
        private Button btnSave;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            this.txtWebSrvURL = frmClient.addField(this, "Web service URL", 16, 16, 400, 23);
            this.txtSmsURL = frmClient.addField(this, "SMS URL", 16, 46, 400, 23);
            this.txtSmsKey = frmClient.addField(this, "SMS key", 16, 76, 400, 23);
            this.txtSmsPwd = frmClient.addField(this, "SMS password", 16, 106, 400, 23);
            // 
            // btnSave
            // 
            this.btnSave = new Button();
            this.btnSave.Location = new Point(364, 146);
            this.btnSave.Size = new Size(85, 30);
            this.btnSave.Text = "Save";
            this.btnSave.TabIndex = this.Controls.Count;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.Controls.Add(this.btnSave);
            // 
            // btnCancel
            // 
            this.btnCancel = new Button();
            this.btnCancel.Location = new Point(455, 146);
            this.btnCancel.Size = new Size(85, 30);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TabIndex = this.Controls.Count;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.btnCancel);
            // 
            // frmConfig
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(560, 190);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfig";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Config settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
