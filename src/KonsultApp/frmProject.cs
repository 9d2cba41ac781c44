/*
 * One project of a client: its fields, its surveys (each made from a survey template) and, for the
 * selected survey, its team and its instruments. `result` keeps Id 0 until the project is saved,
 * which the callers read as "nothing saved". Surveys can only be added once the project is saved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using KonsultApp.BusinessObjects.DTO;

namespace KonsultApp
{
    /// <summary>
    /// Every change here is sent to the web service at once through WebserviceHelper, and after
    /// each change the affected grids are refilled from the service, not edited in place.
    /// </summary>
    public class frmProject : Form
    {
        /// <summary>
        /// Replaced by the service's copy after each successful save, so callers see the last saved
        /// state; edits made after that save are not in it.
        /// </summary>
        public Project result = new Project { Id = 0 };
        /// <summary>
        /// The project being edited; a new one has a null Id until its first successful save.
        /// </summary>
        private Project project;
        /// <summary>
        /// 0 while the project is unsaved; it blocks adding surveys and keeps loadSurveys from
        /// querying.
        /// </summary>
        private int projectId;
        /// <summary>
        /// Kept so btnAddInstrument_Click can look up the full Instrument behind the chosen combo
        /// entry by its id.
        /// </summary>
        private List<Instrument> instruments = new List<Instrument>();

        #region INITIALIZE ROUTINES (MAIN)
        //========================================================
        public frmProject(int pid, string caption, int cid)
        {
            // InitGrids must follow InitializeComponent, because the grids it styles are created
            // there.
            InitializeComponent();
            InitGrids();
            this.Text = "Project: " + caption;

            project = new Project { Id = null, DateCreated = DateTime.Now };
            if (pid > 0)
            {
                List<Project> lp = WebserviceHelper.GetItem(new Project { Id = pid });
                // The loaded project is used only when exactly one record comes back; with none or
                // several, the new blank project stays, projectId becomes 0 and a later save sends
                // a record with a null Id.
                if (lp.Count == 1) project = lp[0];
            }
            // ClientId is set from cid even for a loaded project.
            project.ClientId = cid;
            projectId = project.Id ?? 0;

            txtProjectNumber.Text = project.ProjectNumber;
            txtDescription.Text = project.Description;
            txtPurpose.Text = project.Purpose;
            txtPONumber.Text = project.PONumber;
            txtProvince.Text = project.Province;
            txtAddress.Text = project.Address;
            dtStart.Value = project.StartDate ?? DateTime.Today;
            dtCompleted.Value = project.CompletedDate ?? DateTime.Today;
            // A missing completed date shows today's date but leaves the picker's box unchecked,
            // and btnSave_Click reads an unchecked box back as null.
            dtCompleted.Checked = project.CompletedDate != null;
            chkCompleted.Checked = project.Completed == true;

            // loadLists runs first because loadSurveys ends in loadSurveyLinks, which turns user
            // and role ids into names by searching cUsers and cRoles.
            loadLists();
            loadSurveys(0);
        }
        //========================================================

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //========================================================

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtProjectNumber.Text.Trim() == "")
            {
                MessageBox.Show("Project number required", "Invalid");
                return;
            }

            project.ProjectNumber = txtProjectNumber.Text.Trim();
            project.Description = txtDescription.Text;
            project.Purpose = txtPurpose.Text;
            project.PONumber = txtPONumber.Text;
            project.Province = txtProvince.Text;
            project.Address = txtAddress.Text;
            project.StartDate = dtStart.Value.Date;
            // An unchecked completed-date picker saves as null, whatever date it shows.
            project.CompletedDate = dtCompleted.Checked ? dtCompleted.Value.Date : (DateTime?)null;
            project.Completed = chkCompleted.Checked;
            project.DateEdited = DateTime.Now;

            Project outitem = WebserviceHelper.AddItem(project);
            // A null Id in the reply means the save failed; the edits then stay only in `project`,
            // and result keeps its earlier value.
            if (outitem.Id == null)
            {
                MessageBox.Show("Cannot save now", "Error");
                return;
            }

            // Keeping the returned copy makes the next save carry its Id, and the new projectId
            // unlocks adding surveys.
            project = outitem;
            result = outitem;
            projectId = (int)outitem.Id;
            lblStatus.Text = "Saved";
        }
        #endregion

        #region SURVEYS
        //========================================================
        private void btnAddSurvey_Click(object sender, EventArgs e)
        {
            // projectId is 0 until the project has been saved once.
            if (projectId == 0)
            {
                MessageBox.Show("Save the project first", "Invalid");
                return;
            }
            if (cTemplates.SelectedIndex == -1)
            {
                MessageBox.Show("Select template please", "Invalid");
                return;
            }
            // From loadLists: _item is the template title, _itemData its id and _itemString its
            // survey type, which becomes the survey's Type.
            itemData t = (itemData)cTemplates.SelectedItem;

            // A start date in 1961 marks a survey without captured data.
            Survey outitem = WebserviceHelper.AddItem(new Survey
            {
                Id = null,
                ProjectId = projectId,
                SurveyName = t._item,
                Type = t._itemString,
                StartDate = new DateTime(1961, 1, 1)
            });
            // When the survey itself cannot be added, no template items are copied.
            if (outitem.Id == null)
            {
                MessageBox.Show("Cannot add now", "Error");
                return;
            }

            // The survey gets its own copy of the template's items.
            foreach (SurveyTemplateItem x in WebserviceHelper.GetItem(new SurveyTemplateItem { SurveyTemplateId = t._itemData }))
            {
                // Each template item becomes a new SurveyItem of the new survey; a failed item
                // only shows a message and the loop goes on, so the survey can end up with fewer
                // items than its template.
                SurveyItem si = WebserviceHelper.AddItem(new SurveyItem
                {
                    Id = null,
                    SurveyId = outitem.Id,
                    Type = x.ItemType,
                    ItemOption = x.ItemOption,
                    Question = x.Question,
                    IX = x.IX,
                    Note = x.Note
                });
                if (si.Id == null) MessageBox.Show("Cannot add item " + x.Question, "Error");
            }

            // Reloads the grid and selects the new survey by its id.
            loadSurveys((int)outitem.Id);
        }
        //========================================================

        private void btnRemoveSurvey_Click(object sender, EventArgs e)
        {
            int sid = selectedId(gSurveys);
            // 0 means no survey row is selected.
            if (sid == 0) return;

            DialogResult dr = MessageBox.Show("Sure to remove the selected survey with its items, team and instruments ?",
                "REMOVE SURVEY", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.No) return;

            // children first; the survey stays when one of them cannot be deleted
            bool ok = true;
            foreach (SurveyItem x in WebserviceHelper.GetItem(new SurveyItem { SurveyId = sid }))
                ok &= WebserviceHelper.DeleteItem(new SurveyItem { Id = x.Id }).DeleteStatus;
            foreach (ProjectTeam x in WebserviceHelper.GetItem(new ProjectTeam { SurveyId = sid }))
                ok &= WebserviceHelper.DeleteItem(new ProjectTeam { Id = x.Id }).DeleteStatus;
            foreach (SurveyInstrument x in WebserviceHelper.GetItem(new SurveyInstrument { SurveyId = sid }))
                ok &= WebserviceHelper.DeleteItem(new SurveyInstrument { Id = x.Id }).DeleteStatus;
            // The survey row is deleted only when every child deletion succeeded, so a failure
            // leaves the survey with whatever children remain.
            if (ok) ok = WebserviceHelper.DeleteItem(new Survey { Id = sid }).DeleteStatus;

            if (!ok) MessageBox.Show("Cannot delete now", "Error");
            // Reloads with no survey chosen for selection.
            loadSurveys(0);
        }
        //========================================================

        private void gSurveys_SelectionChanged(object sender, EventArgs e)
        {
            // Each new selection refills the team and instrument grids for that survey.
            loadSurveyLinks();
        }
        #endregion

        #region TEAM AND INSTRUMENTS
        //========================================================
        private void btnAddMember_Click(object sender, EventArgs e)
        {
            int sid = selectedId(gSurveys);
            if (sid == 0 || cUsers.SelectedIndex == -1 || cRoles.SelectedIndex == -1)
            {
                MessageBox.Show("Select survey, user and role please", "Invalid");
                return;
            }

            // A team record stores both the project id and the survey id.
            ProjectTeam outitem = WebserviceHelper.AddItem(new ProjectTeam
            {
                Id = null,
                ProjectId = projectId,
                SurveyId = sid,
                UserId = ((itemData)cUsers.SelectedItem)._itemData,
                UserRoleId = ((itemData)cRoles.SelectedItem)._itemData
            });
            if (outitem.Id == null)
            {
                MessageBox.Show("Cannot add now", "Error");
                return;
            }
            loadSurveyLinks();
        }
        //========================================================

        private void btnRemoveMember_Click(object sender, EventArgs e)
        {
            int id = selectedId(gTeam);
            if (id == 0) return;
            if (!WebserviceHelper.DeleteItem(new ProjectTeam { Id = id }).DeleteStatus)
                MessageBox.Show("Cannot delete now", "Error");
            loadSurveyLinks();
        }
        //========================================================

        private void btnAddInstrument_Click(object sender, EventArgs e)
        {
            int sid = selectedId(gSurveys);
            if (sid == 0 || cInstruments.SelectedIndex == -1)
            {
                MessageBox.Show("Select survey and instrument please", "Invalid");
                return;
            }
            // Both cInstruments and `instruments` are filled from the same list in loadLists, so a
            // selected entry always has a match here.
            Instrument i = instruments.Find(p => p.Id == ((itemData)cInstruments.SelectedItem)._itemData);

            // The instrument's current name, type, numbers and calibration date are copied into
            // the survey record; no instrument id is set on it.
            SurveyInstrument outitem = WebserviceHelper.AddItem(new SurveyInstrument
            {
                Id = null,
                ProjectId = projectId,
                SurveyId = sid,
                Instrument = i.InstrumentName,
                Type = i.InstrumentType,
                SerialNumber = i.SerialNumber,
                ModelNumber = i.ModelNumber,
                DateCalibrated = i.DateCalibrated
            });
            if (outitem.Id == null)
            {
                MessageBox.Show("Cannot add now", "Error");
                return;
            }
            loadSurveyLinks();
        }
        //========================================================

        private void btnRemoveInstrument_Click(object sender, EventArgs e)
        {
            int id = selectedId(gInstruments);
            if (id == 0) return;
            if (!WebserviceHelper.DeleteItem(new SurveyInstrument { Id = id }).DeleteStatus)
                MessageBox.Show("Cannot delete now", "Error");
            loadSurveyLinks();
        }
        #endregion

        #region DATA ROUTINES
        //========================================================
        private void loadLists()
        {
            // Each combo entry carries the record's id as _itemData; because the combos are
            // Sorted, entries show alphabetically whatever order the service returns.
            foreach (SurveyTemplate x in WebserviceHelper.GetItem(new SurveyTemplate()))
                cTemplates.Items.Add(new itemData(x.SurveyTitle, (Int32)x.Id, x.SurveyType));
            foreach (User x in WebserviceHelper.GetItem(new User()))
                cUsers.Items.Add(new itemData(x.Name + " " + x.Surname, (Int32)x.Id));
            foreach (UserRole x in WebserviceHelper.GetItem(new UserRole()))
                cRoles.Items.Add(new itemData(x.Role, (Int32)x.Id));

            // The list is kept in the field as well as shown in cInstruments.
            instruments = WebserviceHelper.GetItem(new Instrument());
            foreach (Instrument x in instruments)
                cInstruments.Items.Add(new itemData(x.InstrumentName + " (" + x.SerialNumber + ")", (Int32)x.Id));
        }
        //========================================================
        private void loadSurveys(int selectSid)
        {
            ncSystem.ClearGrid(gSurveys);
            // For an unsaved project the grid stays empty, but loadSurveyLinks still runs below to
            // clear the team and instrument grids.
            if (projectId > 0)
            {
                List<Survey> surveys = WebserviceHelper.GetItem(new Survey { ProjectId = projectId });
                surveys.Sort(new SortSurveyByName());

                int n = -1;
                foreach (Survey x in surveys)
                {
                    n++;
                    // The grid grows by one row for each survey: after the first survey RowCount
                    // is 1, after the third it is 3.
                    gSurveys.RowCount = n + 1;
                    gSurveys[0, n].Value = x.Id;
                    gSurveys[1, n].Value = x.SurveyName;
                    gSurveys[2, n].Value = x.Type;
                    // The 1961 marker date shows as a blank Captured cell; any other start date
                    // shows in dd MMM yyyy form.
                    gSurveys[3, n].Value = x.StartDate.Value.Year == 1961 ? "" : x.StartDate.Value.ToString("dd MMM yyyy");
                    gSurveys.Rows[n].HeaderCell.Value = (n + 1).ToString();
                    // Setting CurrentCell selects the new survey's row and fires SelectionChanged,
                    // which already loads its links.
                    if (x.Id == selectSid) gSurveys.CurrentCell = gSurveys[1, n];
                }
            }
            // Called again here so the team and instrument grids match the selection even when no
            // row was chosen above.
            loadSurveyLinks();
        }
        //========================================================
        private void loadSurveyLinks()
        {
            ncSystem.ClearGrid(gTeam);
            ncSystem.ClearGrid(gInstruments);
            int sid = selectedId(gSurveys);
            // With no survey selected both grids stay empty.
            if (sid == 0) return;

            int n = -1;
            foreach (ProjectTeam x in WebserviceHelper.GetItem(new ProjectTeam { SurveyId = sid }))
            {
                n++;
                gTeam.RowCount = n + 1;
                gTeam[0, n].Value = x.Id;
                // Names come from the combo entries, so a user or role that is not in those lists
                // shows as a blank cell.
                gTeam[1, n].Value = comboText(cUsers, x.UserId);
                gTeam[2, n].Value = comboText(cRoles, x.UserRoleId);
            }

            n = -1;
            foreach (SurveyInstrument x in WebserviceHelper.GetItem(new SurveyInstrument { SurveyId = sid }))
            {
                n++;
                gInstruments.RowCount = n + 1;
                gInstruments[0, n].Value = x.Id;
                gInstruments[1, n].Value = x.Instrument;
                gInstruments[2, n].Value = x.SerialNumber;
                // A missing calibration date shows as an empty cell.
                gInstruments[3, n].Value = x.DateCalibrated == null ? "" : x.DateCalibrated.Value.ToString("dd MMM yyyy");
            }
            ncSystem.renumgrid(gTeam);
            ncSystem.renumgrid(gInstruments);
        }
        #endregion

        #region UTILS
        //========================================================
        private void InitGrids()
        {
            // The alignment strings have one letter per column, matching the column counts 4, 3
            // and 4 passed just above.
            ncSystem.setgridStyle(gSurveys, "Arial", "Arial", 10, 50, "C", 4);
            ncSystem.setgridAlignments(gSurveys, "CLLC");
            ncSystem.setgridStyle(gTeam, "Arial", "Arial", 10, 50, "C", 3);
            ncSystem.setgridAlignments(gTeam, "CLL");
            ncSystem.setgridStyle(gInstruments, "Arial", "Arial", 10, 50, "C", 4);
            ncSystem.setgridAlignments(gInstruments, "CLLC");

            // column 0 holds the record id, never shown
            string[] names = { "Id", "Survey", "Type", "Captured", "Id", "Member", "Role", "Id", "Instrument", "Serial no", "Calibrated" };
            int[] widths = { 50, 220, 120, 110, 50, 250, 200, 50, 160, 110, 100 };
            // names and widths are one flat list for all three grids, and k keeps counting across
            // them (4 + 3 + 4 = 11 entries), so adding a column to one grid means adding entries
            // at the matching place in both arrays.
            int k = 0;
            foreach (DataGridView g in new[] { gSurveys, gTeam, gInstruments })
            {
                for (int i = 0; i < g.ColumnCount; i++, k++)
                {
                    g.Columns[i].Name = names[k];
                    g.Columns[i].Width = widths[k];
                }
                // Column 0 still holds the record id, which selectedId reads.
                g.Columns[0].Visible = false;
            }
        }
        //========================================================
        private static int selectedId(DataGridView g)
        {
            // Grids allow only one full-row selection, so the first selected cell gives the
            // selected row; its hidden column 0 holds the record id.
            if (g.SelectedCells.Count == 0) return 0;
            return ncSystem.StrInt(g[0, g.SelectedCells[0].RowIndex].Value?.ToString());
        }
        //========================================================
        private static string comboText(ComboBox c, int? id)
        {
            // A linear scan over the combo entries; a null id matches no entry, so the result is
            // then an empty string.
            foreach (itemData x in c.Items)
                if (x._itemData == id) return x._item;
            return "";
        }
        #endregion

        #region DESIGNER

        private System.ComponentModel.IContainer components = null;

        private TextBox txtProjectNumber, txtDescription, txtPurpose, txtPONumber, txtProvince, txtAddress;
        private DateTimePicker dtStart, dtCompleted;
        private CheckBox chkCompleted;
        private Label lblStatus;
        private DataGridView gSurveys, gTeam, gInstruments;
        private ComboBox cTemplates, cUsers, cRoles, cInstruments;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are built in code through the helper methods below, each of which adds its
        /// control to the form; labels start at y 15 in 30-pixel steps and newTextBox lifts each
        /// box by 3, so row 6 (15 + 180 = 195) matches the start-date picker at 192.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // project fields, left
            string[] captions = { "Project no", "Description", "Purpose", "PO number", "Province", "Address", "Start date", "Completed on" };
            for (int i = 0; i < captions.Length; i++) newLabel(captions[i], 12, 15 + 30 * i);
            this.txtProjectNumber = newTextBox(15);
            this.txtDescription = newTextBox(45);
            this.txtPurpose = newTextBox(75);
            this.txtPONumber = newTextBox(105);
            this.txtProvince = newTextBox(135);
            this.txtAddress = newTextBox(165);
            this.dtStart = new DateTimePicker { Location = new Point(130, 192), Size = new Size(200, 23), Name = "dtStart" };
            this.dtCompleted = new DateTimePicker { Location = new Point(130, 222), Size = new Size(200, 23), Name = "dtCompleted", ShowCheckBox = true };
            this.chkCompleted = new CheckBox { Text = "Completed", Location = new Point(130, 252), AutoSize = true, Name = "chkCompleted" };
            this.lblStatus = newLabel("", 220, 290);
            this.Controls.AddRange(new Control[] { this.dtStart, this.dtCompleted, this.chkCompleted });
            newButton("Save", 130, 285, this.btnSave_Click);

            // instruments of the selected survey, left below
            newLabel("Instruments of the selected survey", 12, 330);
            this.gInstruments = newGrid("gInstruments", 12, 352, 430, 150);
            this.cInstruments = newCombo("cInstruments", 12, 510, 220);
            newButton("Add", 240, 509, this.btnAddInstrument_Click);
            newButton("Remove", 335, 509, this.btnRemoveInstrument_Click);

            // surveys, right
            newLabel("Surveys", 460, 12);
            this.gSurveys = newGrid("gSurveys", 460, 35, 520, 180);
            this.gSurveys.SelectionChanged += new EventHandler(this.gSurveys_SelectionChanged);
            this.cTemplates = newCombo("cTemplates", 460, 222, 300);
            newButton("Add survey", 770, 221, this.btnAddSurvey_Click);
            newButton("Remove", 870, 221, this.btnRemoveSurvey_Click);

            // team of the selected survey, right below
            newLabel("Team of the selected survey", 460, 262);
            this.gTeam = newGrid("gTeam", 460, 285, 520, 150);
            this.cUsers = newCombo("cUsers", 460, 442, 180);
            this.cRoles = newCombo("cRoles", 650, 442, 110);
            newButton("Add", 770, 441, this.btnAddMember_Click);
            newButton("Remove", 870, 441, this.btnRemoveMember_Click);

            newButton("Close", 870, 509, this.btnExit_Click);

            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(994, 550);
            this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmProject";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Project";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Returned so a caller can keep the label, as lblStatus does.
        /// </summary>
        private Label newLabel(string text, int x, int y)
        {
            Label l = new Label { Text = text, Location = new Point(x, y), AutoSize = true };
            this.Controls.Add(l);
            return l;
        }

        /// <summary>
        /// Every text box sits at x 130, 3 pixels above the y passed, to line up with its label.
        /// </summary>
        private TextBox newTextBox(int y)
        {
            TextBox t = new TextBox { Location = new Point(130, y - 3), Size = new Size(310, 23) };
            this.Controls.Add(t);
            return t;
        }

        /// <summary>
        /// DropDownList lets the user pick only listed entries, so SelectedItem is always an
        /// itemData or null.
        /// </summary>
        private ComboBox newCombo(string name, int x, int y, int w)
        {
            ComboBox c = new ComboBox { Name = name, Location = new Point(x, y), Size = new Size(w, 24), DropDownStyle = ComboBoxStyle.DropDownList, Sorted = true };
            this.Controls.Add(c);
            return c;
        }

        /// <summary>
        /// No reference to the button is kept; it is reached only through its click handler.
        /// </summary>
        private void newButton(string text, int x, int y, EventHandler click)
        {
            Button b = new Button { Text = text, Location = new Point(x, y), Size = new Size(90, 27), UseVisualStyleBackColor = true };
            b.Click += click;
            this.Controls.Add(b);
        }

        /// <summary>
        /// Read-only grids with single full-row selection, which selectedId relies on to read a
        /// record id.
        /// </summary>
        private DataGridView newGrid(string name, int x, int y, int w, int h)
        {
            DataGridView g = new DataGridView
            {
                Name = name,
                Location = new Point(x, y),
                Size = new Size(w, h),
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                ReadOnly = true,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize
            };
            this.Controls.Add(g);
            return g;
        }

        #endregion
    }
}
