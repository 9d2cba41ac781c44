/*
 * Survey templates and their items. A project's survey is copied from a template, and the capture
 * screen reads each item's type and option: options/check take the choices joined by commas,
 * linked takes "listId,listName" of a linked list, object takes a JSON array of myobject
 * {header, itype, ioptions[]} (the table's columns). Double-clicking an item loads it into the
 * edit fields; "New item" empties them, and a new item's IX follows the last one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using KonsultApp.BusinessObjects.DTO;

namespace KonsultApp
{
    /// <summary>
    /// Form that keeps two views in step: the template list on the left and the grid of the
    /// selected template's items on the right. Every change is sent through WebserviceHelper and
    /// then reloaded from the service, not patched locally.
    /// </summary>
    public class frmSurvey : Form
    {
        /// <summary>
        /// Grid rows as last fetched, in the order SortSurveyItemByIX gives. Row n of gItems is
        /// items[n], and the save handler numbers a new item from the last element's IX.
        /// </summary>
        private List<SurveyTemplateItem> items = new List<SurveyTemplateItem>();
        /// <summary>
        /// Set only by the double-click handler; New item and every loadItems call put it back to
        /// 0.
        /// </summary>
        private int itemId; // item in the edit fields, 0 for a new one

        #region INITIALIZE ROUTINES (MAIN)
        //========================================================
        public frmSurvey()
        {
            // Controls must exist before InitGrids names the columns that loadItems fills by
            // index. loadTemplates(0) selects no template, so the item grid starts empty.
            InitializeComponent();
            InitGrids();
            // Save sends cItemType.Text, so these six strings are the stored ItemType values, and
            // double-click selects an entry by that stored string.
            cItemType.Items.AddRange(new object[] { "value", "text", "options", "check", "linked", "object" });
            loadTemplates(0);
        }
        //========================================================

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region TEMPLATES
        //========================================================
        private void btnAddTemplate_Click(object sender, EventArgs e)
        {
            if (txtTitle.Text.Trim() == "")
            {
                MessageBox.Show("Title required", "Invalid");
                return;
            }
            // A null Id asks the service to insert; the returned record carries the Id it was
            // given.
            SurveyTemplate outitem = WebserviceHelper.AddItem(new SurveyTemplate
            {
                Id = null,
                SurveyTitle = txtTitle.Text.Trim(),
                SurveyType = txtType.Text.Trim()
            });
            if (outitem.Id == null)
            {
                MessageBox.Show("Cannot add now", "Error");
                return;
            }
            // Reloading with the new Id selects it, which loads its items: an empty grid for a
            // fresh template.
            loadTemplates((int)outitem.Id);
        }
        //========================================================

        private void btnRenameTemplate_Click(object sender, EventArgs e)
        {
            int tid = selectedTemplate();
            if (tid == 0) return;
            if (txtTitle.Text.Trim() == "")
            {
                MessageBox.Show("Title required", "Invalid");
                return;
            }
            // The same AddItem call with an existing Id replaces that template with the edited
            // title and type.
            SurveyTemplate outitem = WebserviceHelper.AddItem(new SurveyTemplate
            {
                Id = tid,
                SurveyTitle = txtTitle.Text.Trim(),
                SurveyType = txtType.Text.Trim()
            });
            // Success is judged by the service echoing the same Id.
            if (outitem.Id != tid)
            {
                MessageBox.Show("Cannot update now", "Error");
                return;
            }
            loadTemplates(tid);
        }
        //========================================================

        private void btnDeleteTemplate_Click(object sender, EventArgs e)
        {
            int tid = selectedTemplate();
            if (tid == 0) return;
            DialogResult dr = MessageBox.Show("Sure to delete '" + lTemplates.Text + "' and all its items ?", "DELETE TEMPLATE",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // The box offers only Yes and No, so anything but No goes on to delete.
            if (dr == DialogResult.No) return;

            // items first; the template stays when one of them cannot be deleted
            bool ok = true;
            // Items are fetched by SurveyTemplateId and deleted one at a time by Id. &= still
            // evaluates each delete after a failure, so the remaining items are still tried while
            // ok stays false.
            foreach (SurveyTemplateItem x in WebserviceHelper.GetItem(new SurveyTemplateItem { SurveyTemplateId = tid }))
                ok &= WebserviceHelper.DeleteItem(new SurveyTemplateItem { Id = x.Id }).DeleteStatus;
            // The template itself is deleted only when every item went, so items are never left
            // without their template.
            if (ok) ok = WebserviceHelper.DeleteItem(new SurveyTemplate { Id = tid }).DeleteStatus;

            if (!ok) MessageBox.Show("Cannot delete now", "Error");
            // Reloading with 0 clears the selection in either case; after a partial failure the
            // template stays listed with the items that remain.
            loadTemplates(0);
        }
        //========================================================

        private void lTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection tid is 0: the title fields keep their text and loadItems(0)
            // empties the grid.
            int tid = selectedTemplate();
            if (tid > 0)
            {
                txtTitle.Text = lTemplates.Text;
                txtType.Text = ((itemData)lTemplates.SelectedItem)._itemString;
            }
            loadItems(tid);
        }
        #endregion

        #region ITEMS
        //========================================================
        private void btnNewItem_Click(object sender, EventArgs e)
        {
            // itemId 0 makes the next save an insert. loadItems also calls this handler with null
            // arguments, which it never reads, so each reload leaves an empty new item.
            itemId = 0;
            txtQuestion.Text = "";
            cItemType.SelectedIndex = -1;
            txtOption.Text = "";
            txtNote.Text = "";
            lblItem.Text = "New item";
        }
        //========================================================

        private void gItems_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            // Column 0 is the hidden Id column; the item is found in items by Id, not by row
            // position.
            SurveyTemplateItem x = items.Find(p => p.Id == ncSystem.StrInt(gItems[0, e.RowIndex].Value?.ToString()));
            if (x == null) return;

            itemId = (int)x.Id;
            txtQuestion.Text = x.Question;
            cItemType.SelectedItem = x.ItemType;
            txtOption.Text = x.ItemOption;
            txtNote.Text = x.Note;
            // The label shows the item's IX, the number seen in the grid, not its Id.
            lblItem.Text = "Edit item " + x.IX;
        }
        //========================================================

        private void btnSaveItem_Click(object sender, EventArgs e)
        {
            int tid = selectedTemplate();
            if (tid == 0)
            {
                MessageBox.Show("Select template please", "Invalid selection");
                return;
            }
            if (txtQuestion.Text.Trim() == "" || cItemType.SelectedIndex == -1)
            {
                MessageBox.Show("Question and type required", "Incomplete");
                return;
            }
            int? ix;
            // A new item gets the last listed IX plus one, or 1 for an empty template. Items
            // listed with IX 1, 2 and 5 give 6, and a last item with a null IX gives 1. An edited
            // item keeps its own IX.
            if (itemId == 0)
                ix = items.Count == 0 ? 1 : (items[items.Count - 1].IX ?? 0) + 1;
            else
                ix = items.Find(p => p.Id == itemId).IX;

            // A null Id inserts and an existing Id replaces. Note is sent untrimmed, unlike the
            // other text fields.
            SurveyTemplateItem outitem = WebserviceHelper.AddItem(new SurveyTemplateItem
            {
                Id = itemId == 0 ? (int?)null : itemId,
                SurveyTemplateId = tid,
                ItemType = cItemType.Text,
                ItemOption = txtOption.Text.Trim(),
                Question = txtQuestion.Text.Trim(),
                IX = ix,
                Note = txtNote.Text
            });
            if (outitem.Id == null)
            {
                MessageBox.Show("Cannot update", "Error");
                return;
            }
            loadItems(tid);
        }
        //========================================================

        private void btnDeleteItem_Click(object sender, EventArgs e)
        {
            if (gItems.SelectedCells.Count == 0) return;
            int id = ncSystem.StrInt(gItems[0, gItems.SelectedCells[0].RowIndex].Value?.ToString());
            // Gives 0 when the Id cell holds no usable number; nothing is deleted then.
            if (id == 0) return;
            // Deletes at once, without asking. The other items keep their IX, so numbering can
            // have gaps, for example 1 and 3 after deleting 2.
            if (!WebserviceHelper.DeleteItem(new SurveyTemplateItem { Id = id }).DeleteStatus)
            {
                MessageBox.Show("Cannot delete now", "Error");
                return;
            }
            loadItems(selectedTemplate());
        }
        //========================================================

        #endregion

        #region DATA ROUTINES
        //========================================================
        private void loadTemplates(int selectTid)
        {
            // Clearing the list and the grid first means that when selectTid matches nothing, no
            // template is selected and no items are shown.
            lTemplates.Items.Clear();
            loadItems(0);
            List<SurveyTemplate> templates = WebserviceHelper.GetItem(new SurveyTemplate());
            templates.Sort(new SortTemplateByName());
            foreach (SurveyTemplate x in templates)
            {
                lTemplates.Items.Add(new itemData(x.SurveyTitle, (Int32)x.Id, x.SurveyType));
                // Setting SelectedIndex raises SelectedIndexChanged, which fills the title fields
                // and loads that template's items.
                if (x.Id == selectTid) lTemplates.SelectedIndex = lTemplates.Items.Count - 1;
            }
        }
        //========================================================
        private void loadItems(int tid)
        {
            ncSystem.ClearGrid(gItems);
            // tid 0 gives an empty list without calling the service.
            items = tid == 0 ? new List<SurveyTemplateItem>() : WebserviceHelper.GetItem(new SurveyTemplateItem { SurveyTemplateId = tid });
            items.Sort(new SortSurveyItemByIX());

            // The row count grows by one before each item's cells are written, so the grid ends
            // with items.Count rows and row n shows items[n].
            int n = -1;
            foreach (SurveyTemplateItem x in items)
            {
                n++;
                gItems.RowCount = n + 1;
                gItems[0, n].Value = x.Id;
                gItems[1, n].Value = x.IX;
                gItems[2, n].Value = x.Question;
                gItems[3, n].Value = x.ItemType;
                gItems[4, n].Value = x.ItemOption;
                gItems[5, n].Value = x.Note;
            }
            btnNewItem_Click(null, null);
        }
        #endregion

        #region UTILS
        //========================================================
        private void InitGrids()
        {
            ncSystem.setgridStyle(gItems, "Arial", "Arial", 10, 4, "C", 6);
            ncSystem.setgridAlignments(gItems, "CCLCLL");
            // These names fix the column indexes the other methods use: 0 Id, 1 IX, 2 Question, 3
            // Type, 4 Option, 5 Note.
            string[] names = { "Id", "IX", "Question", "Type", "Option", "Note" };
            int[] widths = { 50, 40, 250, 70, 170, 100 };
            for (int i = 0; i < names.Length; i++)
            {
                gItems.Columns[i].Name = names[i];
                gItems.Columns[i].Width = widths[i];
            }
            // Id stays in the grid, hidden, because the double-click and delete handlers read it
            // from column 0.
            gItems.Columns[0].Visible = false;
        }
        //========================================================
        private int selectedTemplate()
        {
            if (lTemplates.SelectedIndex == -1) return 0;
            return ((itemData)lTemplates.SelectedItem)._itemData;
        }
        #endregion

        #region DESIGNER

        private System.ComponentModel.IContainer components = null;

        private ListBox lTemplates;
        private TextBox txtTitle, txtType, txtQuestion, txtOption, txtNote;
        private ComboBox cItemType;
        private DataGridView gItems;
        private Label lblItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are built in code. lTemplates gets its SelectedIndexChanged handler here,
        /// before the constructor's loadTemplates call selects anything.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // templates, left
            newLabel("Templates", 12, 12);
            this.lTemplates = new ListBox { Name = "lTemplates", Location = new Point(12, 35), Size = new Size(300, 324), IntegralHeight = false };
            this.lTemplates.SelectedIndexChanged += new EventHandler(this.lTemplates_SelectedIndexChanged);
            this.Controls.Add(this.lTemplates);
            newLabel("Title", 12, 375);
            this.txtTitle = newTextBox("txtTitle", 70, 372, 242, 23);
            newLabel("Type", 12, 405);
            this.txtType = newTextBox("txtType", 70, 402, 242, 23);
            newButton("Add", 12, 435, this.btnAddTemplate_Click);
            newButton("Rename", 117, 435, this.btnRenameTemplate_Click);
            newButton("Delete", 222, 435, this.btnDeleteTemplate_Click);

            // items of the selected template, right
            newLabel("Items (double click to edit)", 330, 12);
            this.gItems = new DataGridView
            {
                Name = "gItems",
                Location = new Point(330, 35),
                Size = new Size(640, 280),
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                ReadOnly = true,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize
            };
            this.gItems.CellDoubleClick += new DataGridViewCellEventHandler(this.gItems_CellDoubleClick);
            this.Controls.Add(this.gItems);
            this.lblItem = newLabel("New item", 330, 325);
            this.lblItem.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            newLabel("Question", 330, 352);
            this.txtQuestion = newTextBox("txtQuestion", 420, 349, 550, 23);
            newLabel("Type", 330, 382);
            this.cItemType = new ComboBox { Name = "cItemType", Location = new Point(420, 379), Size = new Size(150, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            this.Controls.Add(this.cItemType);
            newLabel("Option", 330, 412);
            this.txtOption = newTextBox("txtOption", 420, 409, 550, 60);
            newLabel("Note", 330, 480);
            this.txtNote = newTextBox("txtNote", 420, 477, 550, 23);
            newButton("New item", 420, 510, this.btnNewItem_Click);
            newButton("Save item", 525, 510, this.btnSaveItem_Click);
            newButton("Delete item", 630, 510, this.btnDeleteItem_Click);
            newButton("Close", 880, 510, this.btnExit_Click);

            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(984, 550);
            this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmSurvey";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Survey templates";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label newLabel(string text, int x, int y)
        {
            Label l = new Label { Text = text, Location = new Point(x, y), AutoSize = true };
            this.Controls.Add(l);
            return l;
        }

        private TextBox newTextBox(string name, int x, int y, int w, int h)
        {
            // Boxes taller than 30 become multiline: the 60-high Option box wraps, while the
            // 23-high boxes stay single line.
            TextBox t = new TextBox { Name = name, Multiline = h > 30, Location = new Point(x, y), Size = new Size(w, h) };
            this.Controls.Add(t);
            return t;
        }

        private void newButton(string text, int x, int y, EventHandler click)
        {
            Button b = new Button { Text = text, Location = new Point(x, y), Size = new Size(95, 27), UseVisualStyleBackColor = true };
            b.Click += click;
            this.Controls.Add(b);
        }

        #endregion
    }
}
