/*
 * Adds or edits one user of the company. Id "0" starts an empty, active user; any other id
 * fetches that user and fills the fields. Save copies the fields over the record and sends it
 * through WebserviceHelper.AddItem. newuser.Id stays 0 until a save succeeds, which is what
 * MainForm tests; after it newuser is the stored user.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using KonsultApp.BusinessObjects.DTO;

namespace KonsultApp
{
    public class frmUser : Form
    {
        public User newuser = new User() { Id = 0 };

        /// <summary>
        /// The record being edited, or a new one with a null Id when adding.
        /// </summary>
        private User m_user;

        public frmUser(string id)
        {
            InitializeComponent();

            int uid = ncSystem.StrInt(id);
            // An id that finds no record keeps this empty user, so Save inserts a new one and the
            // title stays "New user".
            m_user = new User() { Id = null, Active = true };
            this.Text = "New user";

            if (uid > 0)
            {
                List<User> list = WebserviceHelper.GetItem(new User() { Id = uid });
                if (list != null && list.Count > 0)
                {
                    m_user = list[0];
                    this.Text = "Edit user: " + m_user.Username;
                }
            }

            txtName.Text = m_user.Name;
            txtSurname.Text = m_user.Surname;
            txtIDNumber.Text = m_user.IDNumber;
            txtCell.Text = m_user.Cell;
            txtEmail.Text = m_user.Email;
            txtDesignation.Text = m_user.Designation;
            txtUsername.Text = m_user.Username;
            txtPassword.Text = m_user.Password;
            txtNote.Text = m_user.Note;
            // A null Active shows as checked, the same default a new user gets.
            chkActive.Checked = m_user.Active ?? true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtUsername.Text.Trim() == "")
            {
                MessageBox.Show("Username required", "Invalid");
                return;
            }

            // Every save sets CompanyId from MainForm.xCID, replacing an edited user's stored
            // value too.
            m_user.CompanyId = int.Parse(MainForm.xCID);
            m_user.Name = txtName.Text;
            m_user.Surname = txtSurname.Text;
            m_user.IDNumber = txtIDNumber.Text;
            m_user.Cell = txtCell.Text;
            m_user.Email = txtEmail.Text;
            m_user.Designation = txtDesignation.Text;
            // Only the username is trimmed; the other fields are stored as typed.
            m_user.Username = txtUsername.Text.Trim();
            m_user.Password = txtPassword.Text;
            m_user.Note = txtNote.Text;
            // loadUsers reads Active.Value, so it is always sent.
            m_user.Active = chkActive.Checked;
            // DateCreated is set only when inserting; DateEdited is set on every save.
            if (m_user.Id == null) m_user.DateCreated = DateTime.Now;
            m_user.DateEdited = DateTime.Now;

            // A null result, a missing Id or an Id of 0 or less counts as failure; the form then
            // stays open with the edits.
            User outitem = WebserviceHelper.AddItem<User>(m_user);
            if (outitem == null || outitem.Id == null || outitem.Id <= 0)
            {
                MessageBox.Show("Cannot save now", "Error");
                return;
            }

            // newuser takes the returned record, with the Id the service gave, rather than m_user.
            newuser = outitem;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing without saving leaves newuser with Id 0.
            this.Close();
        }

        #region DESIGNER
        private TextBox txtName;
        private TextBox txtSurname;
        private TextBox txtIDNumber;
        private TextBox txtCell;
        private TextBox txtEmail;
        private TextBox txtDesignation;
        private TextBox txtUsername;
        private TextBox txtPassword;
        private TextBox txtNote;
        private CheckBox chkActive;
        private Button btnSave;
        private Button btnCancel;

        /// <summary>
        /// The check box and buttons take the current control count as TabIndex, so tab order
        /// follows the order of creation.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            this.txtName = frmClient.addField(this, "Name", 16, 16, 330, 23);
            this.txtSurname = frmClient.addField(this, "Surname", 16, 46, 330, 23);
            this.txtIDNumber = frmClient.addField(this, "ID number", 16, 76, 330, 23);
            this.txtCell = frmClient.addField(this, "Cell", 16, 106, 330, 23);
            this.txtEmail = frmClient.addField(this, "Email", 16, 136, 330, 23);
            this.txtDesignation = frmClient.addField(this, "Designation", 16, 166, 330, 23);
            this.txtUsername = frmClient.addField(this, "Username", 16, 196, 330, 23);
            this.txtPassword = frmClient.addField(this, "Password", 16, 226, 330, 23);
            this.txtNote = frmClient.addField(this, "Note", 16, 256, 330, 60);
            // 
            // chkActive
            // 
            this.chkActive = new CheckBox();
            this.chkActive.Location = new Point(140, 323);
            this.chkActive.Size = new Size(120, 24);
            this.chkActive.Text = "Active";
            this.chkActive.TabIndex = this.Controls.Count;
            this.Controls.Add(this.chkActive);
            // 
            // btnSave
            // 
            this.btnSave = new Button();
            this.btnSave.Location = new Point(294, 360);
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
            this.btnCancel.Location = new Point(385, 360);
            this.btnCancel.Size = new Size(85, 30);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TabIndex = this.Controls.Count;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.btnCancel);
            // 
            // frmUser
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(490, 405);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUser";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
