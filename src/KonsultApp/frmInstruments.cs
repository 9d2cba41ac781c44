/*
 * The company's instrument list: a grid of every Instrument, sorted by name, and the fields of one
 * instrument below it. A double-click on a row puts that instrument in the fields for editing; New
 * empties them for a new one. Save sends the fields through WebserviceHelper.AddItem (m_editId 0
 * inserts, otherwise that instrument is replaced) and Delete removes the selected row's instrument;
 * both reload the grid from the service.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using KonsultApp.BusinessObjects.DTO;
using KonsultApp.DataAccess;

namespace KonsultApp
{
    public class frmInstruments : Form
    {
        /// <summary>
        /// The instruments shown in the grid, in grid order.
        /// </summary>
        private List<Instrument> m_instruments = new List<Instrument>();
        /// <summary>
        /// Id of the instrument in the fields, 0 for a new one.
        /// </summary>
        private int m_editId = 0;

        public frmInstruments()
        {
            InitializeComponent();
            // Columns must be set up before loadInstruments writes cells into them.
            InitGrids();
            loadInstruments();
        }

        private void loadInstruments()
        {
            ncSystem.ClearGrid(gInstruments);
            // An empty Instrument serves as the query, and a null reply is treated as an empty
            // list so the grid just shows no rows.
            m_instruments = WebserviceHelper.GetItem(new Instrument());
            if (m_instruments == null) m_instruments = new List<Instrument>();
            // The list is sorted before filling, so grid row n holds m_instruments[n].
            m_instruments.Sort(new SortInstrumentsByName());

            int n = -1;
            foreach (Instrument x in m_instruments)
            {
                n++;
                // RowCount grows by one for each instrument, so row n exists before its cells are
                // set.
                gInstruments.RowCount = n + 1;
                gInstruments[0, n].Value = x.Id;
                gInstruments[1, n].Value = x.InstrumentName;
                gInstruments[2, n].Value = x.InstrumentType;
                gInstruments[3, n].Value = x.SerialNumber;
                gInstruments[4, n].Value = x.ModelNumber;
                // A missing calibration date shows blank; others appear as day, short month name
                // and four-digit year, as in the picker.
                gInstruments[5, n].Value = x.DateCalibrated == null ? "" : x.DateCalibrated.Value.ToString("dd MMM yyyy");
                gInstruments[6, n].Value = x.Note;
                // The row header shows a 1-based row number.
                gInstruments.Rows[n].HeaderCell.Value = (n + 1).ToString();
            }

            // Ending each load with btnNew_Click empties the fields, so after Save or Delete the
            // form is back to adding a new instrument.
            btnNew_Click(null, null);
        }

        private void InitGrids()
        {
            ncSystem.setgridStyle(gInstruments, "Arial", "Arial", 10, 70, "C", 7);
            ncSystem.setgridAlignments(gInstruments, "CLLCCCL");
            gInstruments.Columns[0].Name = "Id";
            // The hidden Id column holds the key that the double-click and Delete handlers read.
            gInstruments.Columns[0].Visible = false;
            gInstruments.Columns[1].Name = "Instrument";
            gInstruments.Columns[2].Name = "Type";
            gInstruments.Columns[3].Name = "Serial no";
            gInstruments.Columns[4].Name = "Model no";
            gInstruments.Columns[5].Name = "Calibrated";
            gInstruments.Columns[6].Name = "Note";

            gInstruments.Columns[1].Width = 180;
            gInstruments.Columns[2].Width = 120;
            gInstruments.Columns[3].Width = 110;
            gInstruments.Columns[4].Width = 110;
            gInstruments.Columns[5].Width = 110;
            gInstruments.Columns[6].Width = 200;
        }

        private void gInstruments_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int n = e.RowIndex;
            if (n == -1) return;
            // A null Id cell gives 0, and the lookup then returns no instrument, since new ones
            // are saved with a null Id.
            int id = gInstruments[0, n].Value == null ? 0 : ncSystem.StrInt(gInstruments[0, n].Value.ToString());
            Instrument x = m_instruments.Find(i => i.Id == id);
            // With no match, the fields and m_editId stay as they were.
            if (x == null) return;

            m_editId = id;
            txtName.Text = x.InstrumentName;
            txtType.Text = x.InstrumentType;
            txtSerial.Text = x.SerialNumber;
            txtModel.Text = x.ModelNumber;
            // A missing calibration date shows today's date, and because the picker always holds a
            // value, a save then stores today.
            dtCalibrated.Value = x.DateCalibrated ?? DateTime.Today;
            txtNote.Text = x.Note;
            lblMode.Text = "Update: " + x.InstrumentName;
            txtName.Focus();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            m_editId = 0;
            txtName.Text = "";
            txtType.Text = "";
            txtSerial.Text = "";
            txtModel.Text = "";
            dtCalibrated.Value = DateTime.Today;
            txtNote.Text = "";
            lblMode.Text = "New instrument";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A null Id asks the service to insert, and any other Id replaces that instrument;
            // .Date drops the time of day so only the calendar date is stored.
            Instrument outitem = WebserviceHelper.AddItem<Instrument>(new Instrument()
            {
                Id = m_editId == 0 ? (int?)null : m_editId,
                InstrumentName = txtName.Text.Trim(),
                InstrumentType = txtType.Text,
                SerialNumber = txtSerial.Text,
                ModelNumber = txtModel.Text,
                DateCalibrated = dtCalibrated.Value.Date,
                Note = txtNote.Text
            });
            // On failure the fields are kept, so the user can press Save again.
            if (outitem == null || outitem.Id == null)
            {
                MessageBox.Show("Cannot save now", "Error");
                return;
            }

            loadInstruments();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // With FullRowSelect and MultiSelect off, the first selected cell identifies the
            // single selected row.
            if (gInstruments.SelectedCells.Count == 0) return;
            int n = gInstruments.SelectedCells[0].RowIndex;
            if (n == -1 || gInstruments[0, n].Value == null) return;
            int id = ncSystem.StrInt(gInstruments[0, n].Value.ToString());
            // Row 0 values that StrInt turns into 0 are ignored.
            if (id == 0) return;

            DialogResult dr = MessageBox.Show("Sure to delete '" + gInstruments[1, n].Value + "' ?", "DELETE INSTRUMENT", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // With YesNo buttons, any answer other than No is Yes.
            if (dr == DialogResult.No) return;

            DeleteObject outitem = WebserviceHelper.DeleteItem<Instrument>(new Instrument() { Id = id });
            if (!outitem.DeleteStatus)
            {
                MessageBox.Show("Cannot delete now", "Error");
                return;
            }

            // Reloading also clears the fields through btnNew_Click, so a deleted instrument
            // cannot stay loaded for editing.
            loadInstruments();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region DESIGNER
        private DataGridView gInstruments;
        private Label lblMode;
        private TextBox txtName;
        private TextBox txtType;
        private TextBox txtSerial;
        private TextBox txtModel;
        private DateTimePicker dtCalibrated;
        private TextBox txtNote;
        private Button btnNew;
        private Button btnSave;
        private Button btnDelete;
        private Button btnExit;

        /// <summary>
        /// Buttons get the same 85 by 30 size as the other forms, and TabIndex is the control count
        /// before adding, so tab order follows creation order.
        /// </summary>
        private Button addButton(string caption, int x, int y, EventHandler click)
        {
            Button b = new Button();
            b.Location = new Point(x, y);
            b.Size = new Size(85, 30);
            b.Text = caption;
            b.TabIndex = this.Controls.Count;
            b.UseVisualStyleBackColor = true;
            b.Click += click;
            this.Controls.Add(b);
            return b;
        }

        /// <summary>
        /// After every control is built, all but the grid are anchored bottom-left and Close
        /// bottom-right, so resizing the form stretches only the grid while the fields and buttons
        /// stay below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.gInstruments = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gInstruments)).BeginInit();
            this.SuspendLayout();
            this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // 
            // gInstruments
            // 
            this.gInstruments.AllowUserToAddRows = false;
            this.gInstruments.AllowUserToDeleteRows = false;
            this.gInstruments.AllowUserToResizeRows = false;
            this.gInstruments.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gInstruments.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gInstruments.Location = new Point(12, 12);
            this.gInstruments.MultiSelect = false;
            this.gInstruments.Name = "gInstruments";
            this.gInstruments.ReadOnly = true;
            this.gInstruments.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gInstruments.Size = new Size(906, 300);
            this.gInstruments.TabIndex = 0;
            this.gInstruments.CellDoubleClick += new DataGridViewCellEventHandler(this.gInstruments_CellDoubleClick);
            this.Controls.Add(this.gInstruments);
            // 
            // lblMode
            // 
            this.lblMode = new Label();
            this.lblMode.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblMode.BackColor = Color.FromArgb(158, 208, 241);
            this.lblMode.BorderStyle = BorderStyle.FixedSingle;
            this.lblMode.Font = new Font("Calibri", 12F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.Location = new Point(12, 322);
            this.lblMode.Size = new Size(906, 30);
            this.lblMode.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(this.lblMode);

            this.txtName = frmClient.addField(this, "Instrument", 16, 362, 300, 23);
            this.txtType = frmClient.addField(this, "Type", 16, 392, 300, 23);
            this.txtSerial = frmClient.addField(this, "Serial no", 16, 422, 300, 23);
            this.txtModel = frmClient.addField(this, "Model no", 16, 452, 300, 23);
            this.txtNote = frmClient.addField(this, "Note", 470, 392, 324, 83);
            // 
            // dtCalibrated
            // 
            Label l = new Label();
            l.Location = new Point(470, 365);
            l.Size = new Size(120, 20);
            l.Text = "Calibrated";
            this.Controls.Add(l);
            this.dtCalibrated = new DateTimePicker();
            this.dtCalibrated.Format = DateTimePickerFormat.Custom;
            this.dtCalibrated.CustomFormat = "dd MMM yyyy";
            this.dtCalibrated.Location = new Point(594, 362);
            this.dtCalibrated.Size = new Size(160, 23);
            this.dtCalibrated.TabIndex = this.Controls.Count;
            this.Controls.Add(this.dtCalibrated);

            this.btnNew = addButton("New", 12, 494, new EventHandler(this.btnNew_Click));
            this.btnSave = addButton("Save", 103, 494, new EventHandler(this.btnSave_Click));
            this.btnDelete = addButton("Delete", 194, 494, new EventHandler(this.btnDelete_Click));
            this.btnExit = addButton("Close", 833, 494, new EventHandler(this.btnExit_Click));
            foreach (Control c in this.Controls)
            {
                if (c != this.gInstruments) c.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            }
            this.btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // 
            // frmInstruments
            // 
            this.ClientSize = new Size(930, 536);
            this.Name = "frmInstruments";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Company instrument list";
            ((System.ComponentModel.ISupportInitialize)(this.gInstruments)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
