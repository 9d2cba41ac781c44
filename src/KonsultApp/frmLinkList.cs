/*
 * Lets users manage named lists and their three-field entries, with the web service as the store
 * and the form's controls as a view of it. The list box holds one entry per list, pairing a name
 * with the integer id read back from `_itemData`, and the selected list decides which entries the
 * grid shows. Every change goes through WebserviceHelper: AddItem creates a record when Id is null
 * and is also called with an Id to update one, DeleteItem removes one, and GetItem fetches records
 * matching a filter object. After a change the form either reloads from the service or patches the
 * list box or grid in place. A floating panel edits one entry and carries the list and entry ids
 * in two hidden labels from the moment it opens until submit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;


using KonsultApp.BusinessObjects.DTO;
using KonsultApp.DataAccess;

namespace KonsultApp
{
    public class frmLinkList : Form
    {
        /// <summary>
        /// Mouse position inside the panel's title label when the left button is pressed, used as
        /// the anchor while dragging the panel.
        /// </summary>
        private Point lastPoint;

        #region INITIALIZE ROUTINES (MAIN)
        //========================================================
        public frmLinkList(int ilid)
        {
            InitializeComponent();
            loadLists();
            // InitGrids must run before the preselection below, because loadItems and
            // spreadcolumns index the grid columns 0 to 3 that it sets up.
            InitGrids();

            // select item in list
            if (ilid > 0)
            {
                // A positive id selects the matching list, found by a linear scan; if no list has
                // that id, nothing is selected and the grid stays empty.
                for (int i = 0; i < lList.Items.Count; i++)
                {
                    if (((itemData)lList.Items[i])._itemData == ilid)
                    {
                        lList.SelectedIndex = i;
                        // The click handler ignores its arguments, so passing nulls loads the
                        // chosen list's entries just as a user click would.
                        lList_Click(null, null);
                        break;
                    }
                }
            }
        }
        //========================================================

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //========================================================

        private void btnNewList_Click(object sender, EventArgs e)
        {
            // An empty string from jInput is treated as cancel.
            string listname = MainForm.jInput("New list", "NEW", "");
            if (listname == "") return;

            // add to webservice
            LinkedList newitem,outitem;
            // A null Id asks the service to create a record; the returned object carries the id it
            // assigned.
            newitem = new LinkedList()
            {
                Id = null,
                LinkedListName = listname.Trim()
            };

            outitem = WebserviceHelper.AddItem<LinkedList>(newitem);
            // A null Id on the returned object is the only failure signal checked here.
            if (outitem.Id == null)
            {
                MessageBox.Show("Cannot add now", "Error");
                return;
            }

            // The new list is added in place instead of reloading; the sorted list box puts it in
            // name order.
            lList.Items.Add(new itemData(outitem.LinkedListName, (Int32)outitem.Id));

        }
        //========================================================

        private void btnDeleteList_Click(object sender, EventArgs e)
        {
            if (lList.SelectedIndex == -1) return;
            // The id and name are captured before the prompt, while the selection is still
            // current.
            int deleteId = ((itemData)lList.SelectedItem)._itemData;
            string listname = lList.Text;

            // ask question
            DialogResult dr = MessageBox.Show("Sure to delete '" + listname + "' and all linked items ?", "DELETE COMPLETE LIST", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.No) return;


            // delete children first
            if (!deleteListItems(deleteId))
            {
                MessageBox.Show("Cannot delete now", "Error");
                return;
            }

            // Reached only once every entry of the list is deleted; if one entry fails, the
            // entries deleted before it stay deleted and the list itself is kept.
            DeleteObject outitem = WebserviceHelper.DeleteItem<LinkedList>(
                new LinkedList
                {
                    Id = deleteId
                });

            if (outitem.DeleteStatus)
            {
                // A full reload refreshes the list box and clears the grid, so no entries of the
                // deleted list remain on screen.
                loadLists();
            }
            else
            {
                MessageBox.Show("Cannot delete now", "Error");
            }
        }
        //=========================================================

        private void btnImportCSV_Click(object sender, EventArgs e)
        {
            if (lList.SelectedIndex == -1) return;
            string ifn = common.browseforfile("CSV LIST (3 columns)", "CSV Files (.csv)|*.csv|All Files (*.*)|*.*");
            if (ifn == "") return;
            // Case-insensitive check that the path contains ".csv" somewhere.
            if (ifn.ToUpper().IndexOf(".CSV") == -1)
            {
                MessageBox.Show("Onloy CSV files accepted", "Not valid");
                return;
            }
            // The whole file is read at once; the count shown in the prompt leaves out the first
            // line, which the loop below skips as a header.
            string[] allLines = File.ReadAllLines(ifn);
            DialogResult dr = MessageBox.Show("Sure to import " + (allLines.Length - 1).ToString() + " items to selected " + lList.Text + " ?", "IMPORT ITEMS", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.No) return;

            int LID = ((itemData)lList.SelectedItem)._itemData;

            // Starting at 1 skips the header line. Each line is split on every comma, so "A1,Dry
            // skin,Moisturize" gives three fields and is added, while a line giving two or four
            // fields is skipped without a message.
            for (int n = 1; n < allLines.Length; n++)
            {
                string[] w = allLines[n].Split(',');
                if (w.Length != 3) continue;

                LinkedListItem newitem,outitem;
                newitem = new LinkedListItem()
                {
                    Id = null,
                    LinkedListId = LID,
                    Abbreviation = w[0],
                    Finding = w[1],
                    Recommendation = w[2]
                };

                outitem = WebserviceHelper.AddItem<LinkedListItem>(newitem);
                if (outitem.Id == null)
                {
                    // A failed row is reported by its 1-based line number in the file, counting
                    // the header, and the import goes on; the third line, n = 2, is reported as
                    // row 3.
                    MessageBox.Show("Cannot add row " + (n + 1).ToString(),"Error");
                }

            }

            // update display
            loadItems(LID);

        }
        #endregion

        #region DATA ROUTINES
        //========================================================
        private void loadLists()
        {
            // The grid is cleared too, since after a reload no list is selected.
            ncSystem.ClearGrid(gListItems);
            lList.Items.Clear();

            List<LinkedList> outlist;
            outlist = WebserviceHelper.GetItem<LinkedList>( new LinkedList() );
            // A null result leaves the list box empty.
            if (outlist == null) return;

            foreach (LinkedList x in outlist)
            {
                // The nullable Id is cast to int, so every list returned is expected to carry an
                // id.
                lList.Items.Add(new itemData(x.LinkedListName, (Int32)x.Id));
            }
        }
        //========================================================
        private void loadItems(int lLID)
        {
            // The filter object sets only LinkedListId, asking the service for the entries of that
            // one list.
            ncSystem.ClearGrid(gListItems);
            List<LinkedListItem> outlist;
            outlist = WebserviceHelper.GetItem<LinkedListItem>(
                new LinkedListItem()
                {
                    LinkedListId = lLID
                });

            if (outlist == null) return;

            // Entries are sorted by abbreviation through SortListByAbreviation before display.
            outlist.Sort(new SortListByAbreviation());

            // n is the zero-based row index; RowCount grows by one each pass and the row header
            // shows n + 1, so three entries fill rows 0 to 2 labelled 1 to 3. Column 0 holds the
            // id, which editing and deleting read back.
            int n = -1;
            foreach (LinkedListItem x in outlist)
            {
                n++;
                gListItems.RowCount = n + 1;
                gListItems[0, n].Value = x.Id;
                gListItems[1, n].Value = x.Abbreviation;
                gListItems[2, n].Value = x.Finding;
                gListItems[3, n].Value = x.Recommendation;
                gListItems.Rows[n].HeaderCell.Value = (n + 1).ToString();
            }
        }

        //========================================================

        #endregion



        private void lList_Click(object sender, EventArgs e)
        {
            // The grid is emptied before the selection check, so a click that selects nothing
            // still clears the entries of a previous list.
            ncSystem.ClearGrid(gListItems);
            gListItems.RowCount = 0;

            if (lList.SelectedIndex == -1) return;
            int lLID = ((itemData)lList.SelectedItem)._itemData;
            // The header label shows the chosen list's name, indented 30 pixels.
            lblStatus.Text = lList.Text;
            lblStatus.Padding = new Padding(30, 0, 0, 0);
            loadItems(lLID);
            spreadcolumns();
        }
        #region GRID ROUTINES
        private void spreadcolumns()
        {
            // Splits the grid width less 70 pixels among the visible columns as 10, 43 and 43
            // percent; at the designed width of 555 that gives 485, so 48, 208 and 208 pixels
            // after truncation to int.
            int ww = gListItems.Width - 70;
            gListItems.Columns[1].Width = (int)(ww * 0.1);
            gListItems.Columns[2].Width = (int)(ww * 0.43);
            gListItems.Columns[3].Width = (int)(ww * 0.43);
        }

        #endregion

        private void lList_DoubleClick(object sender, EventArgs e)
        {
            // A double-click renames the selected list; an empty or unchanged name does nothing.
            if (lList.SelectedIndex == -1) return;
            int listId = ((itemData)lList.SelectedItem)._itemData;
            string existingname = lList.Text;
            string newname = MainForm.jInput("Edit list", "EDIT", existingname);
            if (newname == "" || newname == existingname) return;

            LinkedList newitem,outitem;
            newitem = new LinkedList()
            {
                Id = listId,
                LinkedListName = newname
            };

            // AddItem is called with the existing Id, and the result counts as a successful update
            // only when it returns that same id.
            outitem = WebserviceHelper.AddItem<LinkedList>(newitem);
            if (outitem.Id != listId)
            {
                MessageBox.Show("Cannot update now", "Error");
                return;
            }

            // The list box entry is replaced using the name returned by the service, not the typed
            // one.
            lList.Items[lList.SelectedIndex] = new itemData(outitem.LinkedListName, (Int32)outitem.Id);
        }

        #region UTILS
        // init grids
        private void InitGrids()
        {
            ncSystem.setgridStyle(gListItems, "Arial", "Arial", 10, 70, "C", 4);
            ncSystem.setgridAlignments(gListItems, "CCLL");
            // Column 0 holds the record id for edits and deletes but is never shown.
            gListItems.Columns[0].Name = "Id";
            gListItems.Columns[0].Visible= false;

            gListItems.Columns[1].Name = "Abr";
            gListItems.Columns[2].Name = "Finding";
            gListItems.Columns[3].Name = "Recommendation";

            // These widths are starting values; spreadcolumns resets columns 1 to 3 from the grid
            // width when a list is clicked or the form is resized.
            gListItems.Columns[0].Width = 100;
            gListItems.Columns[1].Width = 100;
            gListItems.Columns[2].Width = 200;
            gListItems.Columns[3].Width = 200;
            gListItems.RowCount = 0;
            // Wrapping together with row auto-size lets long findings and recommendations show in
            // full as taller rows.
            gListItems.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            gListItems.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
        }
        //========================================================
        private bool deleteListItems(int lid)
        {
            // Empty 'item' list records


            List<LinkedListItem> outlist;
            // Fetches every entry of list lid and deletes them one by one.
            outlist = WebserviceHelper.GetItem<LinkedListItem>(
                new LinkedListItem
                {
                    LinkedListId = lid
                });
            if (outlist == null) return true; // no entries
            foreach (LinkedListItem l in outlist)
            {
                DeleteObject outitem = WebserviceHelper.DeleteItem<LinkedListItem>(
                    new LinkedListItem()
                    {
                        Id = l.Id
                    });
                // Stops at the first failed delete and returns false; entries deleted before it
                // are not restored.
                if (!outitem.DeleteStatus)
                {
                    return false; 
                }
            }
            // Also true when the list has no entries.
            return true;
        }

        //========================================================

        //========================================================

        private void lblStatus_Click(object sender, EventArgs e)
        {

        }

        private void gListItems_DoubleClick(object sender, EventArgs e)
        {
            
        }

        private void gListItems_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the header row.
            int n = e.RowIndex;
            if (n == -1) return;
            // A row without an id in column 0 is not opened.
            if (gListItems[0, n].Value == null) return;
            if (lList.SelectedIndex == -1) return;

            // The panel fields are filled from the grid, not fetched again, and lblIID gets the
            // entry id so that submit updates this entry instead of creating one.
            txtAbr.Text = gListItems[1, n].Value.ToString();
            txtFinding.Text = gListItems[2, n].Value.ToString();
            txtRecommendation.Text = gListItems[3, n].Value.ToString();
            lblIID.Text = gListItems[0, n].Value.ToString();
            // lblLID records the list selected when the panel opens; submit reads it back from
            // here.
            lblLID.Text = ((itemData)lList.SelectedItem)._itemData.ToString();
            lblItemTitle.Text = "Update: " + txtAbr.Text;
            pItem.Visible = true;
            txtAbr.Focus();
        }

        private void lblItemTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Coordinates are relative to the title label.
                lastPoint = new Point(e.X, e.Y);

            }
        }

        private void lblItemTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The label moves with the panel, so e is relative to its new position and adding
                // the change from the press point drags the panel; pressing at (10, 5) and moving
                // to (14, 8) shifts it 4 right and 3 down.
                pItem.Left += e.X - lastPoint.X;
                pItem.Top += e.Y - lastPoint.Y;
            }
        }

        private void frmLinkList_Resize(object sender, EventArgs e)
        {
            // Keeps the column proportions as the anchored grid changes width. Scaling the form
            // to the screen's font can resize it inside InitializeComponent, before InitGrids has
            // made the columns.
            if (gListItems.ColumnCount < 4) return;
            spreadcolumns();
        }

        #endregion

        #region NEW ITEM 

        private void btnSubmit_Click_1(object sender, EventArgs e)
        {
            // lblLID is set whenever the panel opens, by btnNew_Click or by a grid double-click; 0
            // is treated as no list.
            int LID = ncSystem.StrInt(lblLID.Text);
            if (LID == 0)
            {
                MessageBox.Show("No list selected?", "Invalid");
                return;
            }
            // All three fields must be non-empty.
            if (txtAbr.Text == "" || txtFinding.Text == "" || txtRecommendation.Text == "")
            {
                MessageBox.Show("Not all fields completed", "Incomplete");
                return;
            }

            // lblIID holds "0" for a new entry, which becomes a null Id so the service creates it;
            // any other value updates that entry.
            int? iID = null;
            if (lblIID.Text != "0")
            {
                iID = ncSystem.StrInt(lblIID.Text);
            }

            LinkedListItem newitem,outitem;
            newitem = new LinkedListItem()
            {
                Id = iID,
                LinkedListId = LID,
                Abbreviation = txtAbr.Text,
                Finding = txtFinding.Text,
                Recommendation = txtRecommendation.Text
            };

            outitem = WebserviceHelper.AddItem<LinkedListItem>(newitem);
            // On success the grid is reloaded from the service, so the entry appears in
            // abbreviation order.
            if (outitem.Id == null)
            {
                MessageBox.Show("Cannot update", "Error");
            }
            else
            {
                loadItems(LID);
            }

            // The panel closes whether or not the save worked.
            pItem.Visible = false;
        }

        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            pItem.Visible = false;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            if (lList.SelectedIndex == -1)
            {
                MessageBox.Show("Select list please", "Invalid selection");
                return;
            }

            // empty form
            txtAbr.Text = "";
            txtFinding.Text = "";
            txtRecommendation.Text = "";
            // "0" marks the entry as new for btnSubmit_Click_1.
            lblIID.Text = "0";
            lblLID.Text = ((itemData)lList.SelectedItem)._itemData.ToString();
            lblItemTitle.Text = "New item for: " + lList.Text;
            pItem.Visible = true;
            txtAbr.Focus();


        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The grid selects whole rows and only one at a time, so the first selected cell gives
            // the selected row.
            if (gListItems.SelectedRows.Count == 0) return;
            int n = gListItems.SelectedCells[0].RowIndex;
            if (n == -1) return;
            if (gListItems[0, n].Value == null) return;
            int id = ncSystem.StrInt(gListItems[0, n].Value.ToString());

            DeleteObject outitem = WebserviceHelper.DeleteItem<LinkedListItem>(
                new LinkedListItem()
                {
                    Id = id
                });
            if (!outitem.DeleteStatus)
            {
                MessageBox.Show("Cannot delete now", "Error");
                return;
            }

            // Only the grid row is removed, without a reload; the row headers are then renumbered,
            // so deleting the second of four rows leaves rows labelled 1 to 3.
            gListItems.Rows.RemoveAt(n);
            for (int i = 0; i < gListItems.RowCount; i++)
            {
                gListItems.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }

        }
        #endregion

        #region DESIGNER

        /// <summary>
        /// Holds components such as the tooltip and is disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ToolStrip AStstrip;
        private ToolStripButton btnNewList;
        private ToolStripButton btnDeleteList;
        private ToolStripButton btnImportCSV;
        private ToolStripLabel toolStripLabel19;
        private ToolStripButton btnExit;
        private DataGridView gListItems;
        private ListBox lList;
        private ToolStripLabel toolStripLabel1;
        private ToolTip toolTip1;
        private Label lblStatus;
        private Panel pItem;
        private TextBox txtRecommendation;
        private Label label3;
        private TextBox txtFinding;
        private Label label2;
        private Label lblItemTitle;
        private TextBox txtAbr;
        private Label label1;
        private Label lblLID;
        private Label lblIID;
        private Button btnCancel;
        private Button btnSubmit;
        private Button btnDelete;
        private Button btnNew;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The grid is read-only with single full-row selection, so edits go
        /// through the pItem panel. The panel starts hidden and is added before the grid, so it
        /// draws over it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLinkList));
            this.AStstrip = new ToolStrip();
            this.btnNewList = new ToolStripButton();
            this.btnDeleteList = new ToolStripButton();
            this.toolStripLabel1 = new ToolStripLabel();
            this.btnImportCSV = new ToolStripButton();
            this.toolStripLabel19 = new ToolStripLabel();
            this.btnExit = new ToolStripButton();
            this.gListItems = new DataGridView();
            this.lList = new ListBox();
            this.toolTip1 = new ToolTip(this.components);
            this.lblStatus = new Label();
            this.pItem = new Panel();
            this.btnCancel = new Button();
            this.btnSubmit = new Button();
            this.lblLID = new Label();
            this.lblIID = new Label();
            this.txtRecommendation = new TextBox();
            this.label3 = new Label();
            this.txtFinding = new TextBox();
            this.label2 = new Label();
            this.lblItemTitle = new Label();
            this.txtAbr = new TextBox();
            this.label1 = new Label();
            this.btnDelete = new Button();
            this.btnNew = new Button();
            this.AStstrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gListItems)).BeginInit();
            this.pItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // AStstrip
            // 
            this.AStstrip.ImageScalingSize = new Size(32, 32);
            this.AStstrip.Items.AddRange(new ToolStripItem[] {
            this.btnNewList,
            this.btnDeleteList,
            this.toolStripLabel1,
            this.btnImportCSV,
            this.toolStripLabel19,
            this.btnExit});
            this.AStstrip.Location = new Point(0, 0);
            this.AStstrip.Name = "AStstrip";
            this.AStstrip.Size = new Size(884, 39);
            this.AStstrip.TabIndex = 19;
            this.AStstrip.Text = "toolStrip1";
            // 
            // btnNewList
            // 
            this.btnNewList.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnNewList.Image = ((Image)(resources.GetObject("btnNewList.Image")));
            this.btnNewList.ImageTransparentColor = Color.Magenta;
            this.btnNewList.Name = "btnNewList";
            this.btnNewList.Size = new Size(36, 36);
            this.btnNewList.Text = "toolStripButton1";
            this.btnNewList.ToolTipText = "New list";
            this.btnNewList.Click += new EventHandler(this.btnNewList_Click);
            // 
            // btnDeleteList
            // 
            this.btnDeleteList.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnDeleteList.Image = ((Image)(resources.GetObject("btnDeleteList.Image")));
            this.btnDeleteList.ImageTransparentColor = Color.Magenta;
            this.btnDeleteList.Name = "btnDeleteList";
            this.btnDeleteList.Size = new Size(36, 36);
            this.btnDeleteList.Text = "toolStripButton1";
            this.btnDeleteList.ToolTipText = "Delete list";
            this.btnDeleteList.Click += new EventHandler(this.btnDeleteList_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(19, 36);
            this.toolStripLabel1.Text = "    ";
            // 
            // btnImportCSV
            // 
            this.btnImportCSV.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnImportCSV.Image = ((Image)(resources.GetObject("btnImportCSV.Image")));
            this.btnImportCSV.ImageTransparentColor = Color.Magenta;
            this.btnImportCSV.Name = "btnImportCSV";
            this.btnImportCSV.Size = new Size(36, 36);
            this.btnImportCSV.Text = "Options";
            this.btnImportCSV.ToolTipText = "Import list from CSV text file\r\n3 columns\r\nAbr,Finding,Recommendation";
            this.btnImportCSV.Click += new EventHandler(this.btnImportCSV_Click);
            // 
            // toolStripLabel19
            // 
            this.toolStripLabel19.Name = "toolStripLabel19";
            this.toolStripLabel19.Size = new Size(19, 36);
            this.toolStripLabel19.Text = "    ";
            // 
            // btnExit
            // 
            this.btnExit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnExit.Image = ((Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageTransparentColor = Color.Magenta;
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(36, 36);
            this.btnExit.ToolTipText = "Return to main page";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // gListItems
            // 
            this.gListItems.AllowUserToAddRows = false;
            this.gListItems.AllowUserToDeleteRows = false;
            this.gListItems.AllowUserToResizeRows = false;
            this.gListItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gListItems.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gListItems.Location = new Point(313, 162);
            this.gListItems.Margin = new Padding(4);
            this.gListItems.MultiSelect = false;
            this.gListItems.Name = "gListItems";
            this.gListItems.ReadOnly = true;
            this.gListItems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gListItems.Size = new Size(555, 364);
            this.gListItems.TabIndex = 37;
            this.toolTip1.SetToolTip(this.gListItems, "Double click to edit");
            this.gListItems.CellDoubleClick += new DataGridViewCellEventHandler(this.gListItems_CellDoubleClick);
            this.gListItems.DoubleClick += new EventHandler(this.gListItems_DoubleClick);
            // 
            // lList
            // 
            this.lList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lList.FormattingEnabled = true;
            this.lList.ItemHeight = 16;
            this.lList.Location = new Point(16, 70);
            this.lList.Margin = new Padding(4);
            this.lList.Name = "lList";
            this.lList.Size = new Size(288, 452);
            this.lList.Sorted = true;
            this.lList.TabIndex = 38;
            this.toolTip1.SetToolTip(this.lList, "Double click to edit");
            this.lList.Click += new EventHandler(this.lList_Click);
            this.lList.DoubleClick += new EventHandler(this.lList_DoubleClick);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblStatus.BackColor = Color.FromArgb(158, 208, 241);
            this.lblStatus.BorderStyle = BorderStyle.FixedSingle;
            this.lblStatus.Font = new Font("Calibri", 16F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new Point(313, 70);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(555, 38);
            this.lblStatus.TabIndex = 42;
            this.lblStatus.Text = "No list selected";
            this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            this.lblStatus.Click += new EventHandler(this.lblStatus_Click);
            // 
            // pItem
            // 
            this.pItem.BorderStyle = BorderStyle.FixedSingle;
            this.pItem.Controls.Add(this.btnCancel);
            this.pItem.Controls.Add(this.btnSubmit);
            this.pItem.Controls.Add(this.lblLID);
            this.pItem.Controls.Add(this.lblIID);
            this.pItem.Controls.Add(this.txtRecommendation);
            this.pItem.Controls.Add(this.label3);
            this.pItem.Controls.Add(this.txtFinding);
            this.pItem.Controls.Add(this.label2);
            this.pItem.Controls.Add(this.lblItemTitle);
            this.pItem.Controls.Add(this.txtAbr);
            this.pItem.Controls.Add(this.label1);
            this.pItem.Location = new Point(190, 178);
            this.pItem.Name = "pItem";
            this.pItem.Size = new Size(623, 318);
            this.pItem.TabIndex = 43;
            this.pItem.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Image = ((Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new Point(353, 268);
            this.btnCancel.Margin = new Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(43, 41);
            this.btnCancel.TabIndex = 64;
            this.toolTip1.SetToolTip(this.btnCancel, "Cancel");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click_1);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Image = ((Image)(resources.GetObject("btnSubmit.Image")));
            this.btnSubmit.Location = new Point(211, 268);
            this.btnSubmit.Margin = new Padding(4);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new Size(43, 41);
            this.btnSubmit.TabIndex = 63;
            this.toolTip1.SetToolTip(this.btnSubmit, "Submit");
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click_1);
            // 
            // lblLID
            // 
            this.lblLID.AutoSize = true;
            this.lblLID.Location = new Point(327, 59);
            this.lblLID.Name = "lblLID";
            this.lblLID.Size = new Size(43, 17);
            this.lblLID.TabIndex = 51;
            this.lblLID.Text = "lblLID";
            this.lblLID.Visible = false;
            // 
            // lblIID
            // 
            this.lblIID.AutoSize = true;
            this.lblIID.Location = new Point(330, 76);
            this.lblIID.Name = "lblIID";
            this.lblIID.Size = new Size(38, 17);
            this.lblIID.TabIndex = 50;
            this.lblIID.Text = "lblIID";
            this.lblIID.Visible = false;
            // 
            // txtRecommendation
            // 
            this.txtRecommendation.Location = new Point(33, 196);
            this.txtRecommendation.Multiline = true;
            this.txtRecommendation.Name = "txtRecommendation";
            this.txtRecommendation.Size = new Size(564, 65);
            this.txtRecommendation.TabIndex = 47;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(30, 176);
            this.label3.Name = "label3";
            this.label3.Size = new Size(132, 17);
            this.label3.TabIndex = 46;
            this.label3.Text = "Recommendation";
            // 
            // txtFinding
            // 
            this.txtFinding.Location = new Point(33, 108);
            this.txtFinding.Multiline = true;
            this.txtFinding.Name = "txtFinding";
            this.txtFinding.Size = new Size(564, 65);
            this.txtFinding.TabIndex = 45;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(30, 88);
            this.label2.Name = "label2";
            this.label2.Size = new Size(61, 17);
            this.label2.TabIndex = 44;
            this.label2.Text = "Finding";
            // 
            // lblItemTitle
            // 
            this.lblItemTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblItemTitle.BackColor = Color.FromArgb(158, 208, 241);
            this.lblItemTitle.BorderStyle = BorderStyle.FixedSingle;
            this.lblItemTitle.Font = new Font("Calibri", 12F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblItemTitle.Location = new Point(3, 3);
            this.lblItemTitle.Name = "lblItemTitle";
            this.lblItemTitle.Size = new Size(615, 38);
            this.lblItemTitle.TabIndex = 43;
            this.lblItemTitle.Text = "Nothing";
            this.lblItemTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblItemTitle.MouseDown += new MouseEventHandler(this.lblItemTitle_MouseDown);
            this.lblItemTitle.MouseMove += new MouseEventHandler(this.lblItemTitle_MouseMove);
            // 
            // txtAbr
            // 
            this.txtAbr.Location = new Point(126, 56);
            this.txtAbr.Name = "txtAbr";
            this.txtAbr.Size = new Size(195, 23);
            this.txtAbr.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(30, 59);
            this.label1.Name = "label1";
            this.label1.Size = new Size(90, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Abreviation";
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new Point(364, 114);
            this.btnDelete.Margin = new Padding(4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(43, 41);
            this.btnDelete.TabIndex = 65;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.Image = ((Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new Point(313, 114);
            this.btnNew.Margin = new Padding(4);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(43, 41);
            this.btnNew.TabIndex = 66;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            // 
            // frmLinkList
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(884, 542);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.pItem);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lList);
            this.Controls.Add(this.gListItems);
            this.Controls.Add(this.AStstrip);
            this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4);
            this.Name = "frmLinkList";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Linked lists";
            this.Resize += new EventHandler(this.frmLinkList_Resize);
            this.AStstrip.ResumeLayout(false);
            this.AStstrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gListItems)).EndInit();
            this.pItem.ResumeLayout(false);
            this.pItem.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
