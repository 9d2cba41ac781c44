/*
 * Shows one project's surveys as a list and, per survey, a grid of questions and answers that the
 * user fills in and that are saved through WebserviceHelper as SurveyDataItem records. Load runs
 * in a fixed order: project and survey list, then one hidden ListBox and DataGridView per survey
 * keyed by survey name, then the question layout, then stored answers, so each step reads what the
 * step before it built. Every grid uses column 0 for the survey item id, 1 for the saved record
 * id, 2 for the row kind, 3 for the caption with the row index in its tooltip, and 4 onward for
 * question text and answers. Plain questions answer in column 5, while object questions get a
 * "head" row of column headers followed by "sub" data rows, each saved as one JSON list of
 * mydatacell. Only LightGreen cells open an input dialog, and selecting a survey shows only its
 * own list and grid, which the Save order and Excel buttons rely on to find the active grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using KonsultApp.BusinessObjects.DTO;
using ServiceStack;
using Newtonsoft.Json;

namespace KonsultApp
{
    public partial class frmProjectDataInput : Form
    {
        /// <summary>
        /// Length limit used by getabbreviation for answer cells: with 25, text longer than 23
        /// characters is cut to its first 23 and given "..", so a cell shows at most 25 characters.
        /// </summary>
        private int inochars = 25;

        /// <summary>
        /// Per-survey detail lists, keyed by the survey's display name; a repeated name replaces
        /// the earlier entry, so only the last survey with that name is reachable through the
        /// dictionaries.
        /// </summary>
        private Dictionary<string, ListBox> surveyListBoxes;
        /// <summary>
        /// Created at declaration so resizegrids finds an empty dictionary if a Resize arrives
        /// before Load; Load then replaces it with a fresh one.
        /// </summary>
        private Dictionary<string, DataGridView> surveyGrids = new Dictionary<string, DataGridView>();
        /// <summary>
        /// Project id from the constructor; loadGeneralInfo uses it to fetch both the project and
        /// its surveys.
        /// </summary>
        private int xpid;
        private string xclient;
        /// <summary>
        /// Created and placed by InitializeComponent along with the other designer controls.
        /// </summary>
        Button btnTestCellSplitting;        
        /// <summary>
        /// Only stores the project id; nothing is fetched until Load, so the id must be valid by
        /// the time the form is shown.
        /// </summary>
        public frmProjectDataInput(int lpid)
        {
            InitializeComponent();
            xpid = lpid;
        }

        /// <summary>
        /// The order matters: CreateSurveyControls walks lSurveys, which loadGeneralInfo fills;
        /// LoadSurveyDataStructures fills the grids those controls created; LoadSurveyDataResults
        /// reads the columns 0 and 2 that the layout step wrote. If loadGeneralInfo finds no
        /// project, lSurveys stays empty and the later steps loop over nothing.
        /// </summary>
        private void frmProjectDataInput_Load(object sender, EventArgs e)
        {
            loadGeneralInfo();
            surveyListBoxes = new Dictionary<string, ListBox>();
            surveyGrids = new Dictionary<string, DataGridView>();

            CreateSurveyControls();
            LoadSurveyDataStructures();
            LoadSurveyDataResults();
        }

        /// <summary>
        /// Fetches the project by id, shows its client name and project number, and adds one
        /// itemData per survey to lSurveys. Returns false without touching any control when no
        /// project comes back, true otherwise.
        /// </summary>
        private bool loadGeneralInfo()
        {
            string x;

            List<Project> projects = WebserviceHelper.GetItem<Project>(new Project { Id = xpid });
            if (projects == null || projects.Count == 0)
            {
                return false;
            }
            else
            {
                // Fetches the full client list and picks the one whose Id matches the project's
                // ClientId.
                List<Client> cl = WebserviceHelper.GetItem<Client>(new Client() ); //main client list
                xclient = cl.Where(p => p.Id == projects[0].ClientId).FirstOrDefault().ClientName;

                lblClient.Text = xclient;
                lblPNo.Text = projects[0].ProjectNumber;

                List<Survey> surveys1 = WebserviceHelper.GetItem<Survey>(new Survey { ProjectId = xpid });
                if (surveys1 != null && surveys1.Count > 0)
                {
                    for (int i = 0; i < surveys1.Count; i++)
                    {
                        // The flag becomes the item's third value: a survey whose StartDate falls
                        // in the year 1961 gets "0", any other year gets "1".
                        if (surveys1[i].StartDate.Value.Year == 1961) x = "0";
                        else x = "1";

                        // The survey name becomes the list text and the dictionary key used
                        // everywhere else, the survey id is read back through _itemData when
                        // saving, and the survey Type is kept as the fourth value.
                        lSurveys.Items.Add(new itemData(surveys1[i].SurveyName, (Int32)surveys1[i].Id, x,surveys1[i].Type));
                    }
                }

                return true;
            }

        }

        /// <summary>
        /// For each survey in lSurveys builds a hidden ListBox on the right and a hidden grid below
        /// the header labels, both keyed by the survey's text; lSurveys_SelectedIndexChanged later
        /// shows the pair that matches the selection.
        /// </summary>
        private void CreateSurveyControls()
        {
            int gridHeight = 300;

            for (int i = 0; i < lSurveys.Items.Count; i++)
            {
                string surveyName = lSurveys.Items[i].ToString();

                ListBox listBox = new ListBox()
                {
                    Name = "listBox_" + surveyName,
                    Location = new Point(773, 38),
                    Size = new Size(192, 184),
                    Visible = false,
                    Font = new Font("Arial", 12),
                    Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,

                };
                // Placeholder only; LoadSurveyDataStructures clears the list and refills it with
                // the survey's questions.
                listBox.Items.Add("Sample item for " + surveyName);
                listBox.DoubleClick += DetailListBox_DoubleClick;
                Controls.Add(listBox);
                surveyListBoxes[surveyName] = listBox;

                // The grid is read-only with programmatic editing, so no cell can be typed into;
                // every change goes through Grid_CellClick and the dialogs in servicedatainput.
                DataGridView grid = new DataGridView()
                {
                    Name = "grid_" + surveyName,
                    Location = new Point(14, 227),
                    Size = new Size(951, gridHeight),
                    Visible = false,
                    AllowUserToAddRows = false,
                    ReadOnly = true,
                    EditMode = DataGridViewEditMode.EditProgrammatically,
                    EnableHeadersVisualStyles = false,
                    Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
                };

                // Wrapping with rows auto-sized to all cells lets multi-line text grow the row
                // height, while column widths stay fixed so the equal widths set in
                // LoadSurveyDataStructures are kept.
                grid.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;       // Disable auto-size

                // Double-click on column 2 adds a data row, a single click on a green cell edits
                // it, and a right-click only shows the value.
                grid.CellDoubleClick += Grid_CellDoubleClick;
                grid.CellMouseClick += Grid_CellMouseClick;
                grid.DefaultCellStyle.Font = new Font("Arial", 12);
                grid.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 12, FontStyle.Bold);
                grid.ColumnHeadersDefaultCellStyle.BackColor = Color.LightGray;


                Controls.Add(grid);
                surveyGrids[surveyName] = grid;

                grid.CellClick += Grid_CellClick;
            }
            // Maximizing raises Resize, so resizegrids sets every grid's height from the new
            // client size, replacing the initial 300.
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Sets every survey grid to the client height minus 325, e.g. a client area 1000 high
        /// gives grids 675 high. Hidden grids are resized too, so switching survey needs no extra
        /// sizing.
        /// </summary>
        private void resizegrids()
        {
            int newh = this.ClientSize.Height - 325;
            foreach (DataGridView lGrid in surveyGrids.Values)
            {
                lGrid.Height = newh;
            }
        }

        /// <summary>
        /// Only double-clicks on the kind cell (column 2) of a "sub" row add a row; the new row
        /// goes directly below the clicked one.
        /// </summary>
        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 2) // Check if clicked on the '<sub>' link
            {
                DataGridView grd = sender as DataGridView;
                string ltype = grd[2, e.RowIndex].Value.ToString();
                if (ltype == "sub")
                    insertnewdatarow(grd, e.RowIndex);
            }
        }

        /// <summary>
        /// Adds an empty data row below lrow inside an object group, saves it at once as a new
        /// record, then renumbers the whole group so captions and row indexes stay sequential.
        /// Needs a survey selected in lSurveys and a "head" row above lrow.
        /// </summary>
        private void insertnewdatarow(DataGridView ldgv, int lrow)
        {
            string tsid = ((itemData)lSurveys.SelectedItem)._itemData.ToString();
            // Computed before the insert, while the group still has its old rows, as one more than
            // the highest row index in the group.
            int mynextrowid = getnextrowid(ldgv, lrow); 
            ldgv.Rows.Insert(lrow + 1, 1);
            lrow++;

            // The freshly inserted row has null values; clearing gives every cell an empty string
            // so later Value.ToString() calls work. Column 1 holds "-1" until the save returns the
            // new record's id.
            clearrow(ldgv, lrow);
            ldgv[0, lrow].Value = ldgv[0, lrow-1].Value;
            ldgv[1, lrow].Value = "-1";
            ldgv[2, lrow].Value = "sub";
            ldgv[3, lrow].Value = ldgv[3, lrow-1].Value;
            ldgv[3, lrow].ToolTipText = mynextrowid.ToString();

            // The header row defines the columns: only header cells carrying a Tag get a
            // mydatacell, with the header text as its header and the column type taken from the
            // header cell's tooltip.
            int headerRow = getheaderrow(ldgv, lrow);
            List<mydatacell> ml = new List<mydatacell>();
            mydatacell mydatacell;
            for (int i = 4; i < ldgv.ColumnCount; i++)
            {
                if (ldgv[i, headerRow].Tag == null) continue;
                mydatacell = new mydatacell() { header = ldgv[i, headerRow].Value.ToString(), type = ldgv[i, headerRow].ToolTipText, data = "" };
                ml.Add(mydatacell);
            }
            string tjs = JsonConvert.SerializeObject(ml);
            // Saved as an "object" record whose answer is the JSON list of empty cells and whose
            // survey item id comes from the header row's column 0.
            mydata wsmd = new mydata() { sid = tsid, siid= ldgv[0, headerRow].Value.ToString(), question = "", itype = "object", answer = tjs, row = mynextrowid };
            int sid = savedata(wsmd);

            // savedata returns 0 when the service fails, so column 1 then holds "0".
            ldgv[1, lrow].Value = sid.ToString();

            // Cell i of the list goes into column i + 4, which matches the header only while the
            // tagged header columns run without gaps from column 4, as LoadSurveyDataStructures
            // lays them out.
            for (int i = 0; i < ml.Count; i++)
            {
                ldgv[i + 4, lrow].Value = "";
                string itype = ml[i].type;
                ldgv[i + 4, lrow].ToolTipText = itype;
                // A linked cell shows the second element of the header's string array rather than
                // an empty value.
                if (itype == "linked")
                {
                    string[] psplit = (string[])ldgv[i + 4, headerRow].Tag;
                    ldgv[i + 4, lrow].Value = psplit[1];
                }
                ldgv[i + 4, lrow].Tag = ml[i];
                // LightGreen marks the cell as editable for Grid_CellClick.
                ldgv[i + 4, lrow].Style.BackColor = Color.LightGreen;

            }
            // Renumbering also re-saves every sub row of the group, so the new row's index can
            // change from mynextrowid to its position in the group.
            renumberobject(ldgv, lrow);
        }

        /// <summary>
        /// Rewrites one sub row's record: the JSON answer is built from the row's tags in the
        /// columns whose header cell has a Tag, and the record keeps the row's id from column 1 and
        /// row index from the column 3 tooltip. Those tags are cast to mydatacell, so a tag of
        /// another type there would throw.
        /// </summary>
        private void saveobjectrow(DataGridView ldgv, int lrow)
        {
            string tsid = ((itemData)lSurveys.SelectedItem)._itemData.ToString();
            mydata wsmd = new mydata() { id = ldgv[1, lrow].Value.ToString(), sid = tsid, 
                siid = ldgv[0,lrow].Value.ToString(), question = "", itype = "object", answer = "",row=ncSystem.StrInt(ldgv[3, lrow].ToolTipText) };

            int headerRow = getheaderrow(ldgv, lrow);
            List<mydatacell> ml = new List<mydatacell>();

            for (int i = 4; i < ldgv.ColumnCount; i++)
            {
                if (ldgv[i, headerRow].Tag == null) continue;
                ml.Add((mydatacell)ldgv[i, lrow].Tag);
            }
            wsmd.answer = JsonConvert.SerializeObject(ml);
            savedata(wsmd);
        }

        /// <summary>
        /// Converts the form's string-based mydata into a SurveyDataItem, posts it with AddItem and
        /// returns the Id the service sends back. A null result or a missing or zero Id shows an
        /// error and returns 0, which callers write straight into column 1.
        /// </summary>
        private int savedata(mydata md)
        {
            SurveyDataItem sd = new SurveyDataItem()
            {
                Id = ncSystem.StrInt(md.id),
                SurveyId=ncSystem.StrInt(md.sid),SurveyItemId=ncSystem.StrInt(md.siid),Question=md.question,ObjectType=md.itype,Data=md.answer,
                RowIndex=md.row
            };
            SurveyDataItem outitem = WebserviceHelper.AddItem<SurveyDataItem>(sd);
            if (outitem == null || outitem.Id == null || outitem.Id == 0)
            {
                MessageBox.Show("Cannot add data?", "Error");
                return 0;
            }
            return (int)outitem.Id;
        }
        
        /// <summary>
        /// Returns one more than the largest row index (column 3 tooltip) among the "sub" rows
        /// directly under lrow's header, scanning down until the grid ends or a non-sub row
        /// appears. Example: subs with indexes 1, 3 and 2 give 4; a group with no subs gives 1.
        /// </summary>
        private int getnextrowid(DataGridView ldgv, int lrow)
        {
            int nextrow,maxrowindex=0;
            int lcount = 0;
            int rowheader = getheaderrow(ldgv, lrow);
            bool ldone = false;
            while (!ldone)
            {
                lcount++;
                if (lcount + rowheader >= ldgv.RowCount) ldone = true;
                else if (ldgv[2,lcount+rowheader].Value.ToString()!= "sub") ldone= true;
                else
                {
                    nextrow = ncSystem.StrInt(ldgv[3, lcount + rowheader].ToolTipText);
                    if (nextrow > maxrowindex) maxrowindex = nextrow;
                }
            }
            return maxrowindex + 1;
        }

        /// <summary>
        /// Re-captions and re-saves every sub row of the group containing lrow: the k-th sub under
        /// a header captioned N gets caption "N.k" and row index k, so subs under header 3 become
        /// 3.1, 3.2, 3.3 with indexes 1, 2, 3. Does nothing when lrow is not a "sub" row.
        /// </summary>
        private void renumberobject(DataGridView ldgv, int lrow)
        {
            if (ldgv[2, lrow].Value.ToString() != "sub") return;
            this.Cursor = Cursors.WaitCursor;                
            int rowheader = getheaderrow(ldgv, lrow);
            int caption = ncSystem.StrInt(ldgv[3, rowheader].Value.ToString());
            int lcount = 0;
            // The progress bar maximum is the number of subs plus one because the loop steps it
            // once per sub and once more on the pass that finds the group's end; with two subs
            // that is three steps for a maximum of 3.
            int lnoof = getnumberofsubsingroup(ldgv, rowheader);
            PB.Value = 0;
            PB.Maximum = (lnoof + 1);

            string usid;
            string col2val= "sub";
            bool ldone = false;
            while (!ldone)
            {
                PB.Value++;

                lcount++;
                if (lcount + rowheader >= ldgv.RowCount) ldone = true;
                else
                {
                    col2val = ldgv[2, rowheader + lcount].Value.ToString();
                    if (col2val != "sub") { 
                        break; }
                    ldgv[3, rowheader + lcount].Value = caption.ToString()+"."+lcount.ToString();
                    ldgv[3, rowheader + lcount].ToolTipText = lcount.ToString();
                    usid = ldgv[1, rowheader + lcount].Value.ToString();
                    // Each row is saved after its new caption and index are set, so the stored
                    // RowIndex follows the on-screen order; LoadSurveyDataResults sorts by it on
                    // the next load.
                    saveobjectrow(ldgv, rowheader + lcount);
                }
            }
            PB.Value = PB.Maximum;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Only cells painted LightGreen are answer cells, so clicks on questions, headers,
        /// captions or the grid's own headers (negative indexes) are ignored.
        /// </summary>
        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = e.ColumnIndex;
            int row = e.RowIndex;
            if (row < 0 || col < 0) return;
            var grid = sender as DataGridView;

            if (grid[col,row].Style.BackColor != Color.LightGreen) return;

            servicedatainput(grid, col, row);

        }

        /// <summary>
        /// Opens the input suited to the row kind in column 2, writes the result into the cell's
        /// mydatacell Tag and display value, and saves it. Plain questions save the bare answer
        /// under the row's record id; "sub" rows take the column's type and options from the header
        /// row and save the whole row as JSON.
        /// </summary>
        private void servicedatainput(DataGridView ldgv, int lcol, int lrow)
        {
            int rowIndex = lrow;
            int clickedColIndex = lcol;
            mydatacell mydatacell = new mydatacell();
            mydata mydata = new mydata();
            string til = ldgv[2, rowIndex].Value.ToString();
            int siid = ncSystem.StrInt(ldgv[0, rowIndex].Value.ToString());
            int sdid = ncSystem.StrInt(ldgv[1, rowIndex].Value.ToString());

            mydata.id = sdid.ToString();
            mydata.sid = ((itemData)lSurveys.SelectedItem)._itemData.ToString();
            mydata.siid = siid.ToString();

            // For plain rows the question text sits in column 4; the sub branch later overwrites
            // this with the header text.
            mydata.question = ldgv[4, rowIndex].Value.ToString();
            mydata.itype = ldgv[2, rowIndex].Value.ToString();
            mydata.row = 0;

            if (til == "value")
            {
                // The prompt is the question, the default is the cell's current text, and the
                // result is kept only if ncSystem.IsValidNumericInput accepts it.
                string x1 = MainForm.jInputBox(ldgv[4, rowIndex].Value.ToString(), "VALUE INPUT", ldgv[clickedColIndex, rowIndex].Value.ToString(), false).Trim();
                if (!ncSystem.IsValidNumericInput(x1))
                {
                    MessageBox.Show("Your input: '" + x1 + "' is not a valid value?", "Invalid");
                    return;
                }
                ldgv[clickedColIndex, rowIndex].Value = x1;
                mydata.answer = x1;
                savedata(mydata);
                // The Tag is replaced with a new cell of type "value" holding the input.
                mydatacell = new mydatacell() { header = ldgv[4, rowIndex].Value.ToString(), type = "value", data = x1 };
                ldgv[clickedColIndex, rowIndex].Tag = mydatacell;
            }
            else if (til == "text")
            {
                string x1 = MainForm.jInputBox(ldgv[4, rowIndex].Value.ToString(), "TEXT INPUT", ((mydatacell)ldgv[clickedColIndex, rowIndex].Tag).data, true).Trim();
                // An empty result is treated as cancel, so a text answer cannot be cleared through
                // this dialog.
                if (x1 == "") return;
                ldgv[clickedColIndex, rowIndex].Value = x1;
                mydata.answer = x1;
                savedata(mydata);
                mydatacell = (mydatacell)ldgv[clickedColIndex, rowIndex].Tag;
                mydatacell.data = x1;
                ldgv[clickedColIndex, rowIndex].Tag = mydatacell;
            }
            else if (til == "options" || til == "check")
            {
                // For plain rows column 4's Tag holds the item's options string, passed to
                // frmDataInput along with the stored answer.
                string tto = (string)ldgv[4, rowIndex].Tag;
                mydatacell cell = (mydatacell)ldgv[clickedColIndex, rowIndex].Tag;
                string texisting = cell.data;
                frmDataInput fd1 = new frmDataInput(ldgv[2, rowIndex].Value.ToString(), til, tto, texisting);
                fd1.ShowDialog();
                string tx = fd1.dataresult.Trim();
                fd1.Dispose();
                // Nothing is saved when the dialog returns empty or the same text.
                if (tx == "" || tx == texisting) return;
                cell.data = tx;
                ldgv[clickedColIndex, rowIndex].Tag = cell;

                // The result is a comma-separated list. Example: "Red,Blue" gives the tooltip "1.
                // Red" and "2. Blue" on two lines and the cell text "Red +", the plus marking that
                // more than one choice was made; only the first choice is shortened to inochars.
                string[] sp = tx.Split(',');
                tx = "1. " + sp[0];
                for (int i = 1; i < sp.Length; i++) tx = tx + Environment.NewLine + (i + 1).ToString() + ". " + sp[i];
                ldgv[clickedColIndex, rowIndex].ToolTipText = tx;
                ldgv[clickedColIndex, rowIndex].Value = getabbreviation(sp[0], inochars);
                if (sp.Length > 1) ldgv[clickedColIndex, rowIndex].Value += " +";
                mydata.answer = cell.data;
                savedata(mydata);
            }
            else if (til == "linked")
            {
                string texisting;
                // Column 4's Tag is read as two comma parts, and the first part selects the list
                // shown by frmListDataSelection.
                string tto = (string)ldgv[4, rowIndex].Tag;
                string[] sp = tto.Split(',');
                int listitem = ncSystem.StrInt(sp[0]);
                string listtype = sp[1];

                mydatacell cell = (mydatacell)ldgv[clickedColIndex, rowIndex].Tag;
                texisting = cell.data;
                frmListDataSelection fd1 = new frmListDataSelection(listitem, texisting);
                fd1.ShowDialog();
                string tx = fd1.result.Trim();
                fd1.Dispose();
                // Nothing is saved for an empty or unchanged choice; a new choice goes only into
                // the Tag and tooltip, and the cell keeps showing the label set at load.
                if (tx == "" || tx == texisting) return;

                cell.data = tx;
                mydata.answer = tx;
                savedata(mydata);

                ldgv[clickedColIndex, rowIndex].Tag = cell;
                ldgv[clickedColIndex, rowIndex].ToolTipText = cell.data;

            }
            else if (til == "sub")
            {
                // For sub rows the header row supplies the column's type (tooltip), title (value)
                // and options (Tag), and the record is saved as an "object" under the row's index
                // from the column 3 tooltip.
                int rowheader = getheaderrow(ldgv, rowIndex);
                til = ldgv[clickedColIndex, rowheader].ToolTipText;
                mydata.itype = "object";
                mydata.row = ncSystem.StrInt(ldgv[3, rowIndex].ToolTipText);
                mydata.question = ldgv[clickedColIndex, rowheader].Value.ToString();
                string tto;
                // The header Tag may be null, a string or a string array depending on the column,
                // so it is turned into one comma-joined string.
                if (ldgv[clickedColIndex, rowheader].Tag == null) tto = string.Empty;
                else if (ldgv[clickedColIndex, rowheader].Tag is string) tto = ldgv[clickedColIndex, rowheader].Tag as string;
                else if (ldgv[clickedColIndex, rowheader].Tag is string[]) tto = string.Join(",", ldgv[clickedColIndex, rowheader].Tag as string[]);
                else tto = ldgv[clickedColIndex, rowheader].Tag.ToString();

                // The displayed text is the baseline for the unchanged-input check, except in the
                // text branch, which compares against the stored data.
                string texisting = ldgv[clickedColIndex, rowIndex].Value.ToString();
                mydatacell = (mydatacell)ldgv[clickedColIndex, rowIndex].Tag;

                if (til.ToLower() == "value")
                {
                    string x1 = MainForm.jInputBox("Value", ldgv[clickedColIndex, rowheader].Value.ToString(),texisting, false).Trim();
                    if (x1 == "" || x1 == texisting) return;

                    if (!ncSystem.IsValidNumericInput(x1))
                    {
                        MessageBox.Show("Your input: '" + x1+ "' is not a valid value?", "Invalid");
                        return;
                    }
                    mydatacell.data = x1;
                    ldgv[clickedColIndex, rowIndex].Tag = mydatacell;
                    // The Tag is updated before getrowjson runs, so the saved JSON already
                    // contains the new value.
                    mydata.answer = getrowjson(ldgv, rowIndex);
                    savedata(mydata);
                    ldgv[clickedColIndex, rowIndex].Value = x1;
                }

                if (til.ToLower() == "text")
                {
                    texisting = mydatacell.data;
                    string x1 = MainForm.jInputBox("Text", ldgv[clickedColIndex, rowheader].Value.ToString(),texisting, true).Trim();
                    if (x1 == "" || x1 == texisting) return;
                    mydatacell.data = x1;
                    ldgv[clickedColIndex, rowIndex].Tag = mydatacell;
                    mydata.answer = getrowjson(ldgv, rowIndex);
                    savedata(mydata);
                    ldgv[clickedColIndex, rowIndex].Value = x1;
                }
                else if (til == "options" || til == "check")
                {
                    // The dialog starts from the stored data rather than the shortened cell text.
                    frmDataInput fd1 = new frmDataInput(ldgv[clickedColIndex, rowheader].Value.ToString(), til, tto, mydatacell.data);
                    fd1.ShowDialog();
                    string tx = fd1.dataresult.Trim();
                    fd1.Dispose();
                    if (tx == "" || tx == texisting) return;
                    mydatacell.data = tx;
                    ldgv[clickedColIndex, rowIndex].Tag = mydatacell;

                    string[] sp = tx.Split(',');
                    tx = "1. " + sp[0];
                    for (int i = 1; i < sp.Length; i++) tx = tx + Environment.NewLine + (i + 1).ToString() + ". " + sp[i];

                    ldgv[clickedColIndex, rowIndex].Value = getabbreviation(sp[0], inochars);
                    ldgv[clickedColIndex, rowIndex].ToolTipText = tx;
                    if (sp.Length > 1) ldgv[clickedColIndex, rowIndex].Value += " +";
                    mydata.answer = getrowjson(ldgv, rowIndex);
                    savedata(mydata);

                }
                else if (til == "linked")
                {
                    // A linked header's Tag must be a string array whose first element picks the
                    // list.
                    string[] sp = (string[])ldgv[clickedColIndex, rowheader].Tag;
                    int listitem = ncSystem.StrInt(sp[0]);
                    string listtype = sp[1];

                    frmListDataSelection fd1 = new frmListDataSelection(listitem, mydatacell.data);
                    fd1.ShowDialog();
                    string tx = fd1.result.Trim();
                    fd1.Dispose();
                    if (tx == "" || tx == texisting) return;

                    mydatacell.data = tx;
                    ldgv[clickedColIndex, rowIndex].Tag = mydatacell;
                    mydata.answer = getrowjson(ldgv, rowIndex);
                    savedata(mydata);

                    ldgv[clickedColIndex, rowIndex].ToolTipText = tx;

                }

            }

        }
        /// <summary>
        /// Serializes the mydatacell tags of a row from column 4 onward in column order, skipping
        /// cells with no Tag. Example: tags in columns 4 and 6 but not 5 give a two-element list.
        /// </summary>
        private string getrowjson(DataGridView ldgv,int lrow)
        {
            List<mydatacell> ml = new List<mydatacell>();
            for (int i = 4; i < ldgv.ColumnCount; i++)
            {
                if (ldgv[i, lrow].Tag == null) continue;
                ml.Add((mydatacell)ldgv[i, lrow].Tag);
            }
            return JsonConvert.SerializeObject(ml);
        }

        /// <summary>
        /// Right-clicking any cell only shows its value; nothing is changed.
        /// </summary>
        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex>=0 )
            {
                var grid = sender as DataGridView;
                object cellValue = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                MessageBox.Show($"Right-clicked cell value: {cellValue}", "Cell Right Click");
            }
        }

        // Optional: Handle mouse clicks on the ListBox
        private void DetailListBox_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking an entry only shows its text.
            ListBox listBox = sender as ListBox;
            if (listBox != null && listBox.SelectedItem != null)
            {
                string selectedItem = listBox.SelectedItem.ToString();
                MessageBox.Show($"You double-clicked: {selectedItem}", "ListBox Item Clicked");
            }
        }

        /// <summary>
        /// Builds each survey's question layout: its ListBox gets the survey items sorted by IX,
        /// and its grid gets one row per item plus, for each "object" item, an extra "head" row
        /// holding the object's column headers. Columns are then trimmed to the last one used,
        /// widths shared equally and long object questions spread over several cells.
        /// </summary>
        private void LoadSurveyDataStructures()
        {
            string tsurveyname, ttype, tsiid, tioptions, tquestion;
            int id;
            for (int i = 0; i < lSurveys.Items.Count; i++)
            {
                tsurveyname = lSurveys.Items[i].ToString();
                id = ((itemData)lSurveys.Items[i])._itemData;
                if (surveyListBoxes.ContainsKey(tsurveyname))
                {
                    ListBox llb = surveyListBoxes[tsurveyname];
                    llb.Items.Clear();
                    List<SurveyItem> sy1 = WebserviceHelper.GetItem<SurveyItem>(new SurveyItem { SurveyId = id});
                    if (sy1 != null && sy1.Count > 0)
                    {
                        // Nullable.Compare places items with no IX before all numbered ones.
                        sy1.Sort((p1, p2) => Nullable.Compare(p1.IX, p2.IX));
                        for (int j = 0; j < sy1.Count; j++) {
                            tsiid = sy1[j].Id.ToString();
                            tquestion = sy1[j].Question;
                            ttype= sy1[j].Type;
                            tioptions = sy1[j].ItemOption;
                            // Item text is the question, the int is the item id, and the type and
                            // options ride along as _itemString and _itemString2 for the grid step
                            // below.
                            llb.Items.Add(new itemData(tquestion, ncSystem.StrInt(tsiid), ttype, tioptions));
                        }
                    }
                }
                if (surveyGrids.ContainsKey(tsurveyname))
                {
                    DataGridView llg = surveyGrids[tsurveyname];
                    // The grid needs a list entry of the same name, which CreateSurveyControls
                    // creates together with each grid.
                    ListBox llb = surveyListBoxes[tsurveyname];
                    llg.Rows.Clear();
                    llg.Columns.Clear();
                    // One row per item to start with; head rows are inserted as object items are
                    // met. 100 columns leave room for up to 96 header columns from column 4 before
                    // trimming.
                    llg.RowCount = llb.Items.Count;
                    llg.ColumnCount = 100;
                    llg.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    llg.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    llg.Columns[2].Width = 50;
                    llg.Columns[3].Width = 50;

                    // k is the grid row and j the item; they drift apart by one for each head row
                    // inserted. Example: items value, object, text give rows 0 value, 1 object, 2
                    // head, 3 text, with captions 1, 2, 2, 3.
                    int k = -1;
                    for (int j = 0; j < llb.Items.Count; j++)
                    {
                        k++;

                        id = ((itemData)llb.Items[j])._itemData;
                        tsiid = "-1";
                        ttype = ((itemData)llb.Items[j])._itemString;
                        tquestion = llb.Items[j].ToString();
                        tioptions = ((itemData)llb.Items[j])._itemString2;

                        llg[0, k].Value = id.ToString();
                        llg[1, k].Value = tsiid;
                        
                        llg[2, k].Value = ttype;
                        llg[3, k].Value = (j + 1).ToString();
                        // The column 3 tooltip holds the row index; it stays "0" for question rows
                        // and is set per sub row when answers are loaded or renumbered.
                        llg[3, k].ToolTipText = "0";
                        if (ttype != "object")
                        {

                            llg[4, k].Value = tquestion;
                            llg[4, k].Style.BackColor = Color.LightGray;
                            // Column 5 is the answer cell for plain items; LoadSurveyDataResults
                            // fills and colours it.
                            llg[5, k].Value = "";
                            llg[4, k].ToolTipText = ttype;
                            // The options string stays on the question cell so the input dialogs
                            // and the linked-label lookup can read it.
                            llg[4, k].Tag = tioptions;
                            continue;
                        }
                        llg[4, k].Value = tquestion;
                        llg[4, k].Style.BackColor = Color.LightGray;
                        // Inserting rather than writing into the next row keeps the pre-created
                        // rows free for the items still to come.
                        llg.Rows.Insert(k + 1, 1);
                        k++;
                        clearrow(llg, k);
                        llg[0, k].Value = id.ToString();
                        llg[1, k].Value = "-1";
                        


                        llg[2, k].Value = "head";
                        llg[3, k].Value = (j+1).ToString();
                        llg[3, k].ToolTipText = "0";
                        // The object's options are a JSON list of column definitions; each becomes
                        // one header cell with its title as the value, its type in the tooltip and
                        // its own options in the Tag.
                        List<myobject> myo = JsonConvert.DeserializeObject<List<myobject>>(tioptions);

                        for (int tvd = 0; tvd < myo.Count; tvd++)
                        {
                            llg[4 + tvd, k].Value = myo[tvd].header;
                            llg[4 + tvd, k].Style.BackColor = Color.LightGray ;
                            llg[4 + tvd, k].ToolTipText = myo[tvd].itype;
                            llg[4 + tvd, k].Tag = myo[tvd].ioptions;
                        }
                    }
                    // minx ends as the highest column that carries a Tag in any row; columns after
                    // it are dropped. Example: an object with three columns tags 4, 5 and 6, so
                    // seven columns remain.
                    int minx = 0;


                    for (int h = 4; h < llg.ColumnCount; h++) {
                        for (int j = 0; j < llg.RowCount; j++) {
                            if (llg[h,j].Tag != null) minx = h;
                        }

                    }

                    if (minx < 5) minx = 5; // plain items answer in column 5
                    llg.ColumnCount = minx + 1;

                    for (int i1 = 0; i1 < llg.RowCount; i1++)
                    {
                        if (llg[2, i1].Value.ToString() == "object")
                        {
                            for (int j1 = 4; j1 < llg.ColumnCount; j1++)
                            {
                                llg.Rows[i1].Cells[j1].Style.Font = new Font(llg.Font, FontStyle.Bold);
                            }
                        }
                    }



                    // Columns 0 and 1 hold ids; they stay visible only for the user named
                    // devadmin.
                    if (MainForm.xuser.ToLower() != "devadmin")
                    {
                        llg.Columns[0].Visible = false;
                        llg.Columns[1].Visible = false;
                    }
                    llg.RowHeadersVisible = false;
                    int wx1 = 0;
                    // Width left after the visible leading columns is shared equally by columns 4
                    // to minx. Example: width 951 with only columns 2 and 3 visible at 50 each
                    // leaves 851; three answer columns get 283 each, the remainder dropped by
                    // integer division.
                    for (int i1 = 0; i1 < 4; i1++) if (llg.Columns[i1].Visible) wx1 += llg.Columns[i1].Width;
                    int remainingWidth = llg.Width - wx1;
                    int visibleColumnCount = minx + 1 - 4;
                    float columnWidth = remainingWidth / visibleColumnCount;

                    // Set equal widths for remaining columns
                    for (int i1 = 4; i1 < llg.ColumnCount; i1++)
                    {
                        llg.Columns[i1].Width = (int)columnWidth;
                    }
                    // Each column's Name becomes its width as text.
                    for (int i1 = 0; i1 < llg.ColumnCount; i1++)  llg.Columns[i1].Name = llg.Columns[i1].Width.ToString();
                    for (int i1 = 0; i1 < llg.RowCount; i1++)
                    {
                        if (llg[2, i1].Value.ToString() == "object")
                        {
                            // Object question rows spread their text across columns 4 to 7 so the
                            // whole question stays readable in the narrower equal-width columns.
                            SplitTextByWordsAcrossCells(llg, i1, 4, 4);
                        }
                    }
                }
            }
        }

        // Method to split text across multiple cells based on words in a target column
        private void SplitTextByWordsAcrossCells(DataGridView dgv, int rowIndex, int startCol, int cellCount)
        {
            // Packs words greedily: each word is added to the current cell while TextRenderer
            // reports the text still fits the column width; otherwise the current cell is written
            // and the word starts the next one. Words left over after cellCount cells are dropped.
            string text = dgv.Rows[rowIndex].Cells[startCol].Value?.ToString() ?? "";

            // Get the font for the target column
            Font columnFont = dgv.Rows[rowIndex].Cells[startCol].InheritedStyle.Font;

            string[] words = text.Split(' ');

            int currentCol = startCol;
            string accumulatedText = "";
            Color mycellcolor = Color.LightGray;
            foreach (string word in words)
            {
                string testText = string.IsNullOrEmpty(accumulatedText) ? word : accumulatedText + " " + word;

                // Measure text width using the font from the target column
                int colWidth = dgv.Columns[currentCol].Width;
                int textWidth = TextRenderer.MeasureText(testText, columnFont).Width;
                // A first word wider than the column leaves the current cell empty and moves on,
                // since accumulatedText is still "".
                if (textWidth > colWidth)
                {
                    dgv.Rows[rowIndex].Cells[currentCol].Value = accumulatedText;
                    dgv[currentCol, rowIndex].Style.BackColor = mycellcolor;

                    // Move to next cell
                    currentCol++;
                    if(currentCol >= startCol + cellCount)
                    {
                        break; // Stop if we've reached the end of the specified range
                    }

                    // Start new cell with current word
                    accumulatedText = word;
                }
                else
                {
                    // Text fits in current cell
                    accumulatedText = testText;
                }
            }

            // Writes the last partial text unless the loop stopped because all cellCount cells
            // were used.
            if (currentCol < startCol + cellCount)
            {
                dgv.Rows[rowIndex].Cells[currentCol].Value = accumulatedText;
                dgv[currentCol, rowIndex].Style.BackColor = mycellcolor;
            }

        }

        /// <summary>
        /// Rows inserted into the grid start with null values; every cell gets an empty string, an
        /// empty tooltip and no Tag so later Value.ToString() calls and Tag checks behave as for a
        /// blank cell.
        /// </summary>
        private void clearrow(DataGridView dgv, int lrow)
        {
            for (int i = 0; i < dgv.ColumnCount; i++)
            {
                dgv[i, lrow].Value = "";
                dgv[i, lrow].ToolTipText = "";
                dgv[i, lrow].Tag = null;
            }
        }
        /// <summary>
        /// Fills each grid with stored answers: per row it fetches the SurveyDataItem records for
        /// the row's survey item id. Plain rows show the first record in column 5, and when none
        /// exists an empty record is saved so the row has an id. Head rows get one "sub" row per
        /// record, or one new empty sub row when there are none.
        /// </summary>
        private void LoadSurveyDataResults()
        {
            int idid = 0;
            string tsid, tsiid, ttyp, tq, tx, tq2;
            int id,siid;
            for (int i = 0; i < lSurveys.Items.Count; i++)
            {
                id = ((itemData)lSurveys.Items[i])._itemData;
                tsid = id.ToString();
                tq = lSurveys.Items[i].ToString();
                // Needs a grid for every survey name, which CreateSurveyControls adds for each
                // entry in lSurveys.
                DataGridView llg = surveyGrids[tq];
                // RowCount is re-read each pass, so sub rows inserted below a head row extend the
                // loop; j is advanced past them.
                for (int j = 0; j < llg.RowCount; j++)
                {
                    tsiid = llg[0, j].Value.ToString();
                    siid = ncSystem.StrInt(tsiid);

                    ttyp = llg[2, j].Value.ToString();
                    tq2 = llg[4, j].Value.ToString();
                    // Object rows fetch too but their result is not used; the same item's records
                    // are handled on the head row that follows.
                    List<SurveyDataItem> ldsi = WebserviceHelper.GetItem<SurveyDataItem>(new SurveyDataItem { SurveyItemId = siid });

                    if (ttyp != "object" && ttyp != "head")
                    {
                        if (ldsi!= null && ldsi.Count>0)
                        {
                            // Only the first record is used for a plain question.
                            mydatacell cell = new mydatacell() { header = ldsi[0].Question, type = ldsi[0].ObjectType, data = ldsi[0].Data };
                            llg[1, j].Value = ldsi[0].Id.ToString();
                            
                            llg[5, j].ToolTipText = cell.data;
                            llg[5, j].Tag = cell;
                            tx = cell.data;
                            llg[5, j].Value = getabbreviation(tx, inochars);
                            if (ttyp == "options" || ttyp == "check")
                            {
                                string[] sp = tx.Split(',');
                                tx = "1. " + sp[0];
                                for (int i1 = 1; i1 < sp.Length; i1++) tx = tx + Environment.NewLine + (i1 + 1).ToString() + ". " + sp[i1];
                                llg[5, j].ToolTipText = tx;
                                llg[5, j].Value = getabbreviation(sp[0], inochars);
                                if (sp.Length > 1) llg[5, j].Value += " +";
                            }
                        }
                        else
                        {
                            // With no stored answer an empty cell is written and an empty record
                            // saved at once, so column 1 holds the new id for later edits, or 0 if
                            // the save fails.
                            mydatacell mydatacell = new mydatacell() { header = llg[4, j].Value.ToString(), type = llg[2, j].Value.ToString(), data = "" };
                            llg[5, j].Value = mydatacell.data;
                            llg[1, j].Value = "0";
                            llg[5, j].ToolTipText = mydatacell.type;
                            llg[5, j].Tag = mydatacell;


                            mydata mydata = new mydata() { id = null, sid = tsid, siid = tsiid, question = tq2, itype = ttyp, answer="" };

                            idid = savedata(mydata);
                            llg[1, j].Value = idid.ToString();
                        }

                        // A linked answer shows the label part of the question's options; anything
                        // other than exactly two comma parts shows "?".
                        if (ttyp == "linked")
                        {
                            string[] sp = GetTagAsArray(llg[4, j]);
                            if (sp.Length != 2) llg[5, j].Value = "?";
                            else llg[5, j].Value = sp[1];
                        }

                        llg[5, j].Style.BackColor = Color.LightGreen;
                        continue;


                    }
                    if (ttyp == "head")
                    {
                        // An object with no records gets one empty sub row captioned "N.1", saved
                        // at once.
                        if (ldsi == null || ldsi.Count==0)
                        {
                            llg.Rows.Insert(j + 1, 1);
                            llg[0, j + 1].Value = tsiid;
                            llg[1, j + 1].Value = "0";
                            llg[2, j + 1].Value = "sub";
                            llg[3, j + 1].Value = llg[3, j].Value.ToString() + ".1";

                            List<mydatacell> ml = new List<mydatacell>();
                            mydatacell mydatacell;
                            for (int h = 4; h < llg.ColumnCount; h++)
                            {
                                if (llg[h, j].Tag == null) continue;
                                mydatacell = new mydatacell() { header = llg[h, j].Value.ToString(), type = llg[h, j].ToolTipText, data = "" };
                                ml.Add(mydatacell);
                                llg[h, j + 1].Value = mydatacell.data;
                                llg[h, j + 1].ToolTipText = mydatacell.type;
                                llg[h, j + 1].Tag = mydatacell;
                                llg[h, j + 1].Style.BackColor = Color.LightGreen;
                                if (mydatacell.type == "linked")
                                {
                                    string[] sp = GetTagAsArray(llg[h, j]);
                                    if (sp.Length == 2) llg[h, j + 1].Value = sp[1];
                                }

                            }

                            string tjs = getrowjson(llg, j + 1);
                            // Row j - 1 is the object's question row, which sits directly above
                            // its head row.
                            tq = llg[4, j - 1].Value.ToString();
                            mydata mydata = new mydata() { id = null, sid = tsid, siid = tsiid, question = tq, itype = "object", answer = tjs };

                            idid = savedata(mydata);
                            llg[1, j + 1].Value = idid.ToString();
                            // Skips the new sub row so the loop continues after the group.
                            j++;
                        } else {
                            int sx, boxx = 0;
                            // Records are ordered by RowIndex ascending, with records lacking one
                            // placed last.
                            ldsi.Sort((a, b) =>
                            {
                                if (!a.RowIndex.HasValue && !b.RowIndex.HasValue)
                                    return 0;
                                if (!a.RowIndex.HasValue)
                                    return 1;
                                if (!b.RowIndex.HasValue)
                                    return -1;
                                return a.RowIndex.Value.CompareTo(b.RowIndex.Value);
                            });
                            sx = j;
                            for (int i1 = 0; i1 < ldsi.Count; i1++)
                            {
                                boxx++;
                                // Each record is inserted directly below the previous one, so j
                                // ends on the group's last sub row and the outer loop resumes
                                // after it. Captions count from 1 in sorted order, while the
                                // tooltip keeps the stored RowIndex, which is empty when it has
                                // none.
                                llg.Rows.Insert(j + 1, 1);
                                j++;
                                clearrow(llg, j);
                                llg[0, j].Value = tsiid;
                                llg[1, j].Value = ldsi[i1].Id.ToString();
                                llg[2, j].Value = "sub";
                                llg[3, j].Value = llg[3, sx].Value.ToString() + "." + boxx.ToString();
                                llg[3, j].ToolTipText = ldsi[i1].RowIndex.ToString();
                                string lto = ldsi[i1].Data;
                                // The record's Data is the JSON list written by getrowjson, placed
                                // back into columns 4 onward in the same order.
                                List<mydatacell> lml = JsonConvert.DeserializeObject<List<mydatacell>>(lto);
                                for (int i2 = 0; i2 < lml.Count; i2++)
                                {
                                    llg[4 + i2, j].ToolTipText = lml[i2].type;
                                    llg[4 + i2, j].Tag = lml[i2];
                                    llg[4 + i2, j].Value = lml[i2].data;
                                    if (lml[i2].type == "linked")
                                    {
                                        llg[4 + i2, j].ToolTipText = lml[i2].data;
                                        // The label for a linked column comes from the header
                                        // row's Tag, while the stored data goes into the tooltip.
                                        string[] sp = GetTagAsArray(llg.Rows[sx].Cells[4 + i2]);
                                        if (sp.Length != 2) llg[4 + i2, j].Value = "?";
                                        else llg[4 + i2, j].Value = sp[1];
                                    }
                                    if (lml[i2].type == "check")
                                    {
                                        string[] sp = lml[i2].data.Split(',');
                                        tx = "1. " + sp[0];
                                        for (int i3 = 1; i3 < sp.Length; i3++) tx = tx + Environment.NewLine + (i3 + 1).ToString() + ". " + sp[i3];
                                        llg[4 + i2, j].ToolTipText = tx;
                                        llg[4 + i2, j].Value = getabbreviation(sp[0], inochars);
                                        if (sp.Length > 1) llg[4 + i2, j].Value += " +";
                                    }


                                    llg[4 + i2, j].Style.BackColor = Color.LightGreen;

                                }

                            }
                        }
                    }
                }



             }
        }

        /// <summary>
        /// Returns the text unchanged when it has at most lnoc - 2 characters, otherwise its first
        /// lnoc - 2 characters plus "..". Example with 25: a 30-character answer becomes 23
        /// characters and "..".
        /// </summary>
        private string getabbreviation(string ltext, int lnoc)
        {
            string ts = ltext;
            if (ts.Length > (lnoc - 2))
            {
                ts = ts.Substring(0, (lnoc - 2)) + "..";
            }

            return ts;
        }

        /// <summary>
        /// Turns a cell Tag into one comma-joined string and splits it; a null Tag yields one empty
        /// element, so callers check for exactly two parts.
        /// </summary>
        private string[] GetTagAsArray(DataGridViewCell cell)
        {
            string tag;
            if (cell.Tag == null) tag = string.Empty;
            else if (cell.Tag is String) tag = cell.Tag as string;
            else if (cell.Tag is string[]) tag = String.Join(",", cell.Tag as string[]);
            else tag = cell.Tag.ToString();
            return tag.Split(',');
        }

        /// <summary>
        /// Inserts a blank row below lrow and colours its answer cells green: the columns tagged in
        /// the nearest head row above, or column 5 when that row is a plain question.
        /// </summary>
        private void insertgridrow(DataGridView dgv,int lrow)
        {
            int previousheader = getpreviousheaderrow(dgv, lrow);
            dgv.Rows.Insert(lrow + 1, 1);
            lrow = lrow + 1;
            if (dgv[2, previousheader].Value.ToString() == "head")
            {
                for (int h = 4; h < dgv.ColumnCount; h++)
                {
                    if (dgv[h, previousheader].Tag != null)
                    {
                        dgv[h, lrow].Style.BackColor = Color.LightGreen;
                    }
                }

            } else
            {
                dgv[5, lrow].Style.BackColor = Color.LightGreen;
            }
        }
        /// <summary>
        /// Walks up from lrow and returns the first row that is not an "object" row, which is lrow
        /// itself unless lrow is an object question. Row 0 is never examined, so the result is -1
        /// when the walk reaches it.
        /// </summary>
        private int getpreviousheaderrow(DataGridView dgv,int lrow)
        {
            int previousheader = -1;
            string tstr;
            int j = lrow;
            while (j > 0)
            {
                tstr = dgv[2, j].Value.ToString();
                if (tstr == "head")
                {
                    previousheader = j;
                    break;
                }
                else if (tstr != "head" && tstr != "object") {
                    previousheader = j;
                    break;
                }
                j--;

            }
            return previousheader;
        }
        /// <summary>
        /// Walks up from lcurrentrow to the nearest "head" row, returning lcurrentrow itself if it
        /// is one. A head row must exist at or above lcurrentrow; callers pass sub rows, which lie
        /// below their head.
        /// </summary>
        private int getheaderrow(DataGridView dgv,int lcurrentrow)
        {
            int lr = lcurrentrow;
            while (dgv[2, lr].Value.ToString() != "head") lr--;
            return lr;
        }


        /// <summary>
        /// Shows and enables only the ListBox and grid whose key equals the selected survey's text;
        /// the others are hidden and disabled. The Save order and Excel buttons find the active
        /// grid as the one visible grid.
        /// </summary>
        private void lSurveys_SelectedIndexChanged(object sender, EventArgs e)
        {
            //get active survey name
            string selectedSurvey = lSurveys.SelectedItem.ToString();

            //make listBox and grids visible/invisible
            foreach (var lb in surveyListBoxes)
            {
                lb.Value.Visible = (lb.Key == selectedSurvey);
                lb.Value.Enabled = (lb.Key == selectedSurvey);
            }
            foreach (var grid in surveyGrids)
            {
                grid.Value.Visible = (grid.Key == selectedSurvey);
                grid.Value.Enabled = (grid.Key == selectedSurvey);

            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnDeleteRow_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Moves the selected sub row up one place within its group without saving; Save order
        /// writes the new order. The grid is looked up by lSurveys.Text, the selected survey's
        /// text, and the first selected cell gives the row.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            string tsid = ((itemData)lSurveys.SelectedItem)._itemData.ToString();
            string tname = lSurveys.Text;
            DataGridView llg = surveyGrids[tname];

            int lrow = llg.SelectedCells[0].RowIndex;
            if (llg[2, lrow].Value.ToString() != "sub")
            {
                MessageBox.Show("Only data rows ('sub') can be deleted", "Invalid"); return;
            }

            int headerrow = getheaderrow(llg, lrow);
            // The first sub row under a header cannot move up, which keeps sub rows inside their
            // group.
            if (headerrow + 1 == lrow) return;
            MoveRow(llg, lrow, true);
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            string tsid = ((itemData)lSurveys.SelectedItem)._itemData.ToString();
            string tname = lSurveys.Text;
            DataGridView llg = surveyGrids[tname];

            int lrow = llg.SelectedCells[0].RowIndex;
            if (llg[2, lrow].Value.ToString() != "sub")
            {
                MessageBox.Show("Only data rows ('sub') can be deleted", "Invalid"); return;
            }

            // A row moves down only when the next row is another sub of the same group.
            if (lrow == llg.RowCount - 1) return;
            if (llg[2, lrow + 1].Value.ToString() != "sub") return;
            MoveRow(llg, lrow, false);

        }

        /// <summary>
        /// Renumbers and saves the group of the first selected cell in the visible grid, so the row
        /// order set by the move buttons becomes the stored RowIndex values.
        /// </summary>
        private void btnSaveNewOrder_Click(object sender, EventArgs e)
        {
            DataGridView llg = surveyGrids.Values.FirstOrDefault(g => g.Visible);
            if (llg == null)
            {
                MessageBox.Show("Cannot determine which survey grid is active?", "Error");
                return;
            }
            int lrow = llg.SelectedCells[0].RowIndex;
            renumberobject(llg, lrow);
            MessageBox.Show("New order saved", "Success");
        }

        /// <summary>
        /// Counts the consecutive "sub" rows directly below lheader, stopping at the grid's end or
        /// the first other row. Example: a header at 10 and subs at 11 and 12 followed by a
        /// question give 2.
        /// </summary>
        private int getnumberofsubsingroup(DataGridView ldgv, int lheader)
        {
            string tstr;
            int j = 0;
            while (true)
            {
                j++;
                if (j + lheader == ldgv.RowCount) { j--; break; }
                tstr = ldgv[2, j + lheader].Value.ToString();
                if (tstr != "sub")
                {
                    j--;
                    break;
                }
            }
            return j;   //how many objects are in the group

        }


        /// <summary>
        /// Deletes the selected sub row's record on the service after confirmation, removes the row
        /// only when the service reports success, and renumbers what remains of the group.
        /// </summary>
        private void btnDeleteRow_Click_1(object sender, EventArgs e)
        {
            string tsid = ((itemData)lSurveys.SelectedItem)._itemData.ToString();
            string tname = lSurveys.Text;
            DataGridView llg = surveyGrids[tname];

            int lrow = llg.SelectedCells[0].RowIndex;
            if (llg[2, lrow].Value.ToString() != "sub")
            {
                MessageBox.Show("Only data rows ('sub') can be deleted", "Invalid"); return;
            }

            string tq = llg[3, lrow].Value.ToString();
            var tmb = MessageBox.Show("Sure to delete selected data row: "+tq+"?", "DELETE ROW", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (tmb == DialogResult.No) return;
            int ssid = ncSystem.StrInt(llg[1,lrow].Value.ToString());
             
            DataAccess.DeleteObject r = WebserviceHelper.DeleteItem<SurveyDataItem>(new SurveyDataItem {Id=ssid});
            if (!r.DeleteStatus)
            {
                MessageBox.Show("Cannot delete now??", "Error"); return;
            }
            llg.Rows.RemoveAt(lrow);
            // Picks a row still in the group for renumbering: the row above when the deleted row
            // was last in the grid or below another sub, otherwise the row that moved up into its
            // place. Example: header at 5 and subs 6 to 8; deleting 6 renumbers from 6, deleting 8
            // from 7. When the group is now empty the chosen row is not a sub and renumberobject
            // does nothing.
            if (lrow >= llg.RowCount || llg[2, lrow - 1].Value.ToString() == "sub") lrow--; // else the next row of the group
            renumberobject(llg, lrow);

        }

        /// <summary>
        /// Swaps value, Tag and tooltip of every cell between rowIndex and its neighbour above or
        /// below, so the saved record id, row index and cell data travel with the row while cell
        /// styles stay in place. Does nothing at either end of the grid.
        /// </summary>
        private void MoveRow(DataGridView dgv, int rowIndex, bool moveUp)
        {
            if (rowIndex < 0 || rowIndex >= dgv.Rows.Count)
                return;

            // Determine the target row index
            int targetIndex = moveUp ? rowIndex - 1 : rowIndex + 1;

            // Ensure the target index is within bounds
            if (moveUp && rowIndex == 0)
                return; // Already at the top

            if (!moveUp && rowIndex == dgv.Rows.Count - 1)
                return; // Already at the bottom

            // Swap the cell values
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                var temp = dgv.Rows[targetIndex].Cells[i].Value;
                dgv.Rows[targetIndex].Cells[i].Value = dgv.Rows[rowIndex].Cells[i].Value;
                dgv.Rows[rowIndex].Cells[i].Value = temp;
                // the cell's saved data and tooltip move with it
                temp = dgv.Rows[targetIndex].Cells[i].Tag;
                dgv.Rows[targetIndex].Cells[i].Tag = dgv.Rows[rowIndex].Cells[i].Tag;
                dgv.Rows[rowIndex].Cells[i].Tag = temp;
                string temptip = dgv.Rows[targetIndex].Cells[i].ToolTipText;
                dgv.Rows[targetIndex].Cells[i].ToolTipText = dgv.Rows[rowIndex].Cells[i].ToolTipText;
                dgv.Rows[rowIndex].Cells[i].ToolTipText = temptip;
            }

            // Select the moved row
            dgv.ClearSelection();
            // Selecting column 2 of the moved row makes the next button press act on the same row,
            // since the handlers read SelectedCells[0].
            dgv.Rows[targetIndex].Cells[2].Selected = true;
        }

        /// <summary>
        /// Keeps grid heights tied to the form's height on every resize.
        /// </summary>
        private void frmProjectDataInput_Resize(object sender, EventArgs e)
        {
            resizegrids();
        }

        /// <summary>
        /// Exports the visible survey grid through ncSystem.OpenInExcel, passing the survey's text
        /// and the progress bar.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            DataGridView llg = surveyGrids.Values.FirstOrDefault(g => g.Visible);
            if (llg == null)
            {
                MessageBox.Show("Cannot determine which survey grid is active?", "Error");
                return;
            }
            ncSystem.OpenInExcel(llg,true, lSurveys.Text,PB, null);

        }
    }
}
