/*
 * Picks answers for an 'options' (one choice) or 'check' (several choices) survey item. The
 * choices arrive joined by commas, as do the answers already given, which start checked.
 * OK leaves the checked choices joined by commas in dataresult; Cancel leaves it blank.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace KonsultApp
{
    public class frmDataInput : Form
    {
        public string dataresult = "";
        private string xtype;

        public frmDataInput(string caption, string type, string options, string existing)
        {
            InitializeComponent();
            xtype = type;
            lblCaption.Text = caption;
            // Any type other than "check" behaves as one-choice.
            this.Text = (type == "check") ? "SELECT ONE OR MORE" : "SELECT ONE";

            List<string> lexisting = new List<string>();
            // Existing answers are trimmed, so "a, b" checks both "a" and "b".
            foreach (string s in (existing ?? "").Split(',')) lexisting.Add(s.Trim());

            foreach (string s in (options ?? "").Split(','))
            {
                // Blank or space-only choices are skipped, and each added choice is trimmed, to
                // match the trimmed existing answers.
                if (s.Trim() == "") continue;
                lOptions.Items.Add(s.Trim(), lexisting.Contains(s.Trim()));
            }
        }

        /// <summary>
        /// ItemCheck fires before the new state is applied, so e.NewValue is read; the unchecks
        /// made below raise ItemCheck again with Unchecked, which returns at once.
        /// </summary>
        private void lOptions_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // one choice only for 'options': checking an item clears the others
            if (xtype == "check" || e.NewValue != CheckState.Checked) return;
            for (int i = 0; i < lOptions.Items.Count; i++)
            {
                if (i != e.Index && lOptions.GetItemChecked(i)) lOptions.SetItemChecked(i, false);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> lchosen = new List<string>();
            // CheckedItems follow list order, not click order: with choices "a,b,c", checking c
            // and then a gives "a,c".
            foreach (object o in lOptions.CheckedItems) lchosen.Add(o.ToString());
            dataresult = string.Join(",", lchosen);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Esc reaches this handler too, through CancelButton.
            dataresult = "";
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region DESIGNER

        private Label lblCaption;
        private CheckedListBox lOptions;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.lblCaption = new Label();
            this.lOptions = new CheckedListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.lblCaption.Location = new Point(12, 9);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(360, 45);
            this.lblCaption.TabIndex = 0;
            // 
            // lOptions
            // 
            this.lOptions.CheckOnClick = true;
            this.lOptions.Font = new Font("Arial", 12F);
            this.lOptions.Location = new Point(12, 57);
            this.lOptions.Name = "lOptions";
            this.lOptions.Size = new Size(360, 220);
            this.lOptions.TabIndex = 1;
            this.lOptions.ItemCheck += new ItemCheckEventHandler(this.lOptions_ItemCheck);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(216, 287);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 30);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(297, 287);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmDataInput
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(384, 329);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.lOptions);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDataInput";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
