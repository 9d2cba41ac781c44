/*
 * Picks one or more entries of a linked list (LinkedListItem) for a 'linked' survey item. The
 * entries show in abbreviation order; the ids already chosen arrive joined by commas and start
 * checked. OK leaves the checked ids joined by commas in result; Cancel leaves it blank.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using KonsultApp.BusinessObjects.DTO;

namespace KonsultApp
{
    /// <summary>
    /// Trimmed ids from `existing` are later matched as text against each entry's Id.ToString(), so
    /// " 7, 12" starts the entries with ids 7 and 12 checked; a null `existing` counts as an empty
    /// string.
    /// </summary>
    public class frmListDataSelection : Form
    {
        public string result = "";

        public frmListDataSelection(int listId, string existing)
        {
            InitializeComponent();

            List<string> lexisting = new List<string>();
            foreach (string s in (existing ?? "").Split(',')) lexisting.Add(s.Trim());

            List<LinkedListItem> outlist = WebserviceHelper.GetItem<LinkedListItem>(new LinkedListItem { LinkedListId = listId });
            // With no reply the constructor stops here and the list stays empty; OK then leaves an
            // empty string in result.
            if (outlist == null) return;
            outlist.Sort(new SortListByAbreviation());

            foreach (LinkedListItem x in outlist)
            {
                // Each line shows abbreviation and finding and carries the id in itemData; the
                // second argument of Add sets whether the entry starts checked.
                lItems.Items.Add(new itemData(x.Abbreviation + ": " + x.Finding, (Int32)x.Id), lexisting.Contains(x.Id.ToString()));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> lchosen = new List<string>();
            // CheckedItems come in the displayed, sorted order, so the ids are returned in that
            // order, not in the order they were passed in.
            foreach (object o in lItems.CheckedItems) lchosen.Add(((itemData)o)._itemData.ToString());
            // With nothing checked the result is empty, the same as after Cancel; only
            // DialogResult tells the two apart.
            result = string.Join(",", lchosen);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            result = "";
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region DESIGNER

        private CheckedListBox lItems;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.lItems = new CheckedListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lItems
            // 
            this.lItems.CheckOnClick = true;
            this.lItems.Font = new Font("Arial", 12F);
            this.lItems.HorizontalScrollbar = true;
            this.lItems.Location = new Point(12, 12);
            this.lItems.Name = "lItems";
            this.lItems.Size = new Size(560, 310);
            this.lItems.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(416, 332);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(497, 332);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmListDataSelection
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(584, 374);
            this.Controls.Add(this.lItems);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmListDataSelection";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SELECT FROM LIST";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
