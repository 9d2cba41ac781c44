/*
 * The application's first form. It checks the user name and password against the web service
 * through WebserviceHelper.GetClient, leaves the SMS account for the main window in momentum.dat
 * (encrypted, read and deleted by MainForm.loadSettings), then opens the main window and hides
 * itself; MainForm_FormClosing ends the application.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace KonsultApp
{
    public class frmLogin : Form
    {
        public frmLogin()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The user name is checked after trimming but the password as typed, so a password
            // made only of spaces passes this check.
            if (txtUser.Text.Trim() == "" || txtPassword.Text == "")
            {
                MessageBox.Show("Enter user name and password please", "Invalid");
                return;
            }

            // These stay set even when the login below fails.
            MainForm.xuser = txtUser.Text.Trim();
            MainForm.xpwd = txtPassword.Text;

            // a new session, so that another user's login is checked too
            WebserviceHelper.DisconnectClient();
            // On failure the form stays open for another try, and no settings file is written.
            if (!WebserviceHelper.GetClient())
            {
                MessageBox.Show("Login failed, check user name and password", "LOGIN FAILED");
                return;
            }

            string sms = Properties.Settings.Default.smskey + "#" + Properties.Settings.Default.smspwd;
            // WriteAllText replaces any earlier file, so each successful login leaves exactly one
            // fresh copy.
            File.WriteAllText(ncSystem.GetCurrDir() + "momentum.dat", ncSystem.EncryptString(sms, true));

            MainForm f = new MainForm();
            f.Show();
            this.Hide();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region DESIGNER

        private System.ComponentModel.IContainer components = null;

        private Label lblTitle;
        private Label label1;
        private Label label2;
        private TextBox txtUser;
        private TextBox txtPassword;
        private Button btnLogin;
        private Button btnExit;

        /// <summary>
        /// Disposes the components container only when called from code, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton makes Enter in either text box run btnLogin_Click; no CancelButton is set,
        /// so Escape does nothing on this form.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtUser = new TextBox();
            this.txtPassword = new TextBox();
            this.btnLogin = new Button();
            this.btnExit = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.FromArgb(158, 208, 241);
            this.lblTitle.BorderStyle = BorderStyle.FixedSingle;
            this.lblTitle.Font = new Font("Calibri", 16F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(356, 38);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "KONSULT LOGIN";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(20, 73);
            this.label1.Name = "label1";
            this.label1.Size = new Size(86, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "User name";
            // 
            // txtUser
            // 
            this.txtUser.Location = new Point(130, 70);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new Size(230, 23);
            this.txtUser.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(20, 108);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(130, 105);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(230, 23);
            this.txtPassword.TabIndex = 4;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new Point(130, 145);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(110, 32);
            this.btnLogin.TabIndex = 5;
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new Point(250, 145);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(110, 32);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // frmLogin
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(380, 192);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTitle);
            this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "KONSULT";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
