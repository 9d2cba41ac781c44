/*
 * Adds or edits one client. Id "0" starts an empty client; any other id fetches that client and
 * fills the fields. Save copies the fields over the record (so fields not shown here are kept) and
 * sends it through WebserviceHelper.AddItem. newclient is the stored client after a save, with its
 * Id; until then it has no Id, which the callers read as "nothing saved".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using KonsultApp.BusinessObjects.DTO;

namespace KonsultApp
{
    public class frmClient : Form
    {
        public Client newclient = new Client();

        /// <summary>
        /// The record being edited, or a new one with a null Id when adding.
        /// </summary>
        private Client m_client;

        public frmClient(string id)
        {
            InitializeComponent();

            // Any id whose StrInt value is not above 0, "0" included, keeps the blank client and
            // the "New client" caption.
            int cid = ncSystem.StrInt(id);
            // A null Id marks the record as new, which btnSave_Click reads to stamp DateCreated,
            // and Active starts true so a new client opens checked.
            m_client = new Client() { Id = null, Active = true };
            this.Text = "New client";

            if (cid > 0)
            {
                // The query Client carries only the Id, and the first match is used; a null or
                // empty result leaves the blank record, so saving would add a client rather than
                // edit one.
                List<Client> list = WebserviceHelper.GetItem(new Client() { Id = cid });
                if (list != null && list.Count > 0)
                {
                    m_client = list[0];
                    this.Text = "Edit client: " + m_client.ClientName;
                }
            }

            txtName.Text = m_client.ClientName;
            txtAddress.Text = m_client.Address;
            txtTel.Text = m_client.Tel;
            txtRegNo.Text = m_client.RegNo;
            txtContact.Text = m_client.Contact;
            txtCell.Text = m_client.Cell;
            txtEmail.Text = m_client.Email;
            // Active is nullable, so a stored client with no value shows as active, and saving
            // then writes true back.
            chkActive.Checked = m_client.Active ?? true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the name is checked, and a name of spaces alone is refused; the other fields
            // are stored as typed, untrimmed and possibly empty.
            if (txtName.Text.Trim() == "")
            {
                MessageBox.Show("Client name required", "Invalid");
                return;
            }

            // int.Parse throws when MainForm.xCID does not hold a whole number, and nothing in
            // this method catches it.
            m_client.CompanyId = int.Parse(MainForm.xCID);
            m_client.ClientName = txtName.Text.Trim();
            m_client.Address = txtAddress.Text;
            m_client.Tel = txtTel.Text;
            m_client.RegNo = txtRegNo.Text;
            m_client.Contact = txtContact.Text;
            m_client.Cell = txtCell.Text;
            m_client.Email = txtEmail.Text;
            m_client.Active = chkActive.Checked;
            // The creation stamp is set only while Id is null, so edits keep the first creation
            // time while DateEdited changes on every save.
            if (m_client.Id == null) m_client.DateCreated = DateTime.Now;
            m_client.DateEdited = DateTime.Now;

            Client outitem = WebserviceHelper.AddItem<Client>(m_client);
            // A null reply, a missing Id or an Id of 0 or less counts as failure; the form stays
            // open with m_client already updated, so Save can simply be pressed again.
            if (outitem == null || outitem.Id == null || outitem.Id <= 0)
            {
                MessageBox.Show("Cannot save now", "Error");
                return;
            }

            newclient = outitem;
            // OK lets a ShowDialog caller tell a save from Cancel, whose Close on a modal form
            // returns DialogResult.Cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region DESIGNER
        private TextBox txtName;
        private TextBox txtAddress;
        private TextBox txtTel;
        private TextBox txtRegNo;
        private TextBox txtContact;
        private TextBox txtCell;
        private TextBox txtEmail;
        private CheckBox chkActive;
        private Button btnSave;
        private Button btnCancel;

        /// <summary>
        /// Adds a caption label at (x, y) of owner and the text box beside it, which it returns;
        /// a box taller than 30 pixels is multi-line. The other record forms lay out their fields
        /// with it too.
        /// </summary>
        internal static TextBox addField(Control owner, string caption, int x, int y, int width, int height)
        {
            Label l = new Label();
            // The label sits 3 pixels lower than its box to line up with the box text, and is 120
            // wide, so the box at x + 124 leaves a 4-pixel gap.
            l.Location = new Point(x, y + 3);
            l.Size = new Size(120, 20);
            l.Text = caption;
            owner.Controls.Add(l);

            TextBox t = new TextBox();
            t.Location = new Point(x + 124, y);
            t.Size = new Size(width, height);
            // For example, Address at height 60 becomes multi-line, while the 23-pixel boxes stay
            // single-line.
            t.Multiline = height > 30;
            // TabIndex is read before the box is added, so tab order follows the order of addField
            // calls; on an empty form the first box gets 1, after its label.
            t.TabIndex = owner.Controls.Count;
            owner.Controls.Add(t);
            return t;
        }

        /// <summary>
        /// Rows are 30 pixels apart, except that the 60-pixel Address box pushes the next row to
        /// 113.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            this.txtName = addField(this, "Name", 16, 16, 330, 23);
            this.txtAddress = addField(this, "Address", 16, 46, 330, 60);
            this.txtTel = addField(this, "Telephone", 16, 113, 330, 23);
            this.txtRegNo = addField(this, "Reg no", 16, 143, 330, 23);
            this.txtContact = addField(this, "Contact", 16, 173, 330, 23);
            this.txtCell = addField(this, "Cell", 16, 203, 330, 23);
            this.txtEmail = addField(this, "Email", 16, 233, 330, 23);
            // 
            // chkActive
            // 
            this.chkActive = new CheckBox();
            this.chkActive.Location = new Point(140, 263);
            this.chkActive.Size = new Size(120, 24);
            this.chkActive.Text = "Active";
            this.chkActive.TabIndex = this.Controls.Count;
            this.Controls.Add(this.chkActive);
            // 
            // btnSave
            // 
            this.btnSave = new Button();
            this.btnSave.Location = new Point(294, 300);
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
            this.btnCancel.Location = new Point(385, 300);
            this.btnCancel.Size = new Size(85, 30);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TabIndex = this.Controls.Count;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.btnCancel);
            // 
            // frmClient
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(490, 345);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClient";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
