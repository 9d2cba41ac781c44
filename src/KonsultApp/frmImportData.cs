/*
 * Lets a consultant pick a local data file and compare its project, surveys and questions with
 * what the cloud web service holds for the same project. If they match, the file's results
 * overwrite the cloud's. Browsing opens the OLE DB connection kept in jconn, and every later query
 * reuses it, so importing needs a prior successful browse. The import button is enabled only when
 * every file survey and item id also exists in the cloud and the counts agree on both sides.
 * Importing first deletes the cloud results for the chosen scope, then adds each file result row,
 * then flags the survey as updated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using KonsultApp.BusinessObjects.DTO;

namespace KonsultApp
{
    public partial class frmImportData : Form
    {
        /// <summary>
        /// xpid is the cloud project id used to fetch surveys, and xpno is the project number the
        /// file must carry; j_dr is one shared reader that every query closes and replaces before
        /// reuse.
        /// </summary>
        private int xpid;
        private OleDbDataReader j_dr = null;
        private OleDbConnection jconn;
        private string MySQL;
        private string xpno;

        /// <summary>
        /// lpid keys the cloud lookups, while lpno is only shown in the title and compared with the
        /// file's projectdetails row.
        /// </summary>
        public frmImportData(int lpid, string lpno)
        {
            InitializeComponent();
            xpid = lpid;
            xpno = lpno;
            this.Text = this.Text + "   Project: " + lpno;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            lSurveys.Items.Clear();
            btnImportNow.Enabled = false;
            string af = common.browseforfile("Field data file", "Data Files (.dt)|*.dt|All Files (*.*)|*.*");
            lblFN.Text = af;
            // Long paths are shortened for the label only; a 60-character path shows its first 20
            // characters, "...", and its last 20, giving 43 characters, while af keeps the full
            // path for the connection.
            if (af.Length > 50)
            {
                lblFN.Text = af.Substring(0, 20) + "..." + af.Substring(af.Length - 20);
            }
            // Only checks that ".dt" occurs somewhere in the returned path.
            if (af.IndexOf(".dt") == -1)
            {
                MessageBox.Show("Not valid data file selected", "Invalid");
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            pStatus.Visible = true;
            // Refresh paints the status panel now, because the synchronous work below keeps the UI
            // thread busy until it ends.
            lblStatus.Refresh();
            if (jconn != null) jconn.Close();
            jconn = ncSystem.DBConn(af);
            // The file's project number comes from the projectdetails row with ID 1; a file
            // without that row is rejected as having the wrong structure.
            MySQL = "Select * from projectdetails where ID = 1";
            if (j_dr != null) j_dr.Close();
            j_dr = ncSystem.DBView(jconn, MySQL);
            if (!j_dr.Read())
            {
                pStatus.Visible = false;
                this.Cursor = Cursors.Default;
                MessageBox.Show("Data file opened, but structure incorrect", "Invalid");
                return;
            }
            string li = j_dr["projectno"].ToString();
            if (li != xpno)
            {
                pStatus.Visible = false;
                this.Cursor = Cursors.Default;
                MessageBox.Show("Selected project (" + xpno + ") and selected data file (" + li + ") does not match?", "Invalid");
                return;
            }
            if (!File.Exists(af))
            {
                pStatus.Visible = false;
                this.Cursor = Cursors.Default;
                return;
            }
            // ye and le count cloud surveys and items, be and ue count file surveys and items; the
            // totals are compared after both listings.
            int re, de;
            int ye = 0;
            int le = 0;
            int be = 0;
            int ue = 0;
            lResults.Items.Clear();
            lResults.Items.Add(new itemData("CLOUD DATABASE STRUCTURE:", 0, ""));
            // Load cloud structure
            List<Survey> newSurveys = WebserviceHelper.GetItem<Survey>(new Survey {ProjectId = xpid });
            // One web call fetches the project's surveys, then one call per survey fetches its
            // items, so the call count is one plus the number of surveys.
            ye = newSurveys.Count;
            for (re = 0; re < newSurveys.Count; re++)
            {
                lResults.Items.Add(new itemData((re + 1).ToString() + "  " + newSurveys[re].Id.ToString().PadLeft(5, ' ') + " " + newSurveys[re].SurveyName, newSurveys[re].Id.Value, "cloudsurvey"));
                List<SurveyItem> newitems = WebserviceHelper.GetItem<SurveyItem>(new SurveyItem { SurveyId = newSurveys[re].Id });
                le += newitems.Count;
                for (de = 0; de < newitems.Count; de++)
                {
                    lResults.Items.Add(new itemData("  * " + (de + 1).ToString() + "  " + newitems[de].Id.ToString().PadLeft(5, ' ') + " " + newitems[de].Question, newitems[de].Id.Value, "clouditem"));
                }
            }
            bool fe = true;
            OleDbDataReader drS = null;
            // lb is an off-screen list that collects the file's survey ids for the result-count
            // pass below.
            ListBox lb = new ListBox();

            // Load opened file structure
            lResults.Items.Add(new itemData("", 0, ""));
            lResults.Items.Add(new itemData("DATA FILE STRUCTURE:", 0, ""));
            MySQL = "Select * from survey where id > 0";
            if (j_dr != null) j_dr.Close();
            j_dr = ncSystem.DBView(jconn, MySQL);
            // Starting at -1 makes the first row number 1 in the listing.
            re = -1;
            while (j_dr.Read())
            {
                re++;
                be++;
                lResults.Items.Add(new itemData((re + 1).ToString() + "  " + j_dr["id"].ToString().PadLeft(5, ' ') + " " + j_dr["SurveyName"].ToString(), ncSystem.StrInt(j_dr["id"].ToString()), "filesurvey"));
                lb.Items.Add(j_dr["id"].ToString());
                bool fo = false;
                int _SidCloud = ncSystem.StrInt(j_dr["id"].ToString());
                // Scans every entry added so far for a cloud survey whose _itemData equals this
                // file survey id; a single unmatched id makes fe false.
                for (int le1 = 0; le1 < lResults.Items.Count; le1++)
                {
                    if (((itemData)lResults.Items[le1])._itemString == "cloudsurvey" && _SidCloud == ((itemData)lResults.Items[le1])._itemData) { fo = true; }
                }
                if (!fo) fe = false;
                // The survey id is an integer from StrInt, so concatenating it into the SQL yields
                // a plain number.
                MySQL = "Select * from surveyitem where surveyid = " + _SidCloud.ToString();
                if (drS != null) drS.Close();
                drS = ncSystem.DBView(jconn, MySQL);
                de = -1;
                while (drS.Read())
                {
                    de++;
                    ue++;
                    lResults.Items.Add(new itemData("   * " + (de + 1).ToString() + "  " + drS["id"].ToString().PadLeft(5, ' ') + " " + drS["Question"].ToString(), ncSystem.StrInt(drS["id"].ToString()), "fileitem"));
                    fo = false;
                    int _SiidCloud = ncSystem.StrInt(drS["id"].ToString());
                    for (int le1 = 0; le1 < lResults.Items.Count; le1++)
                    {
                        if (((itemData)lResults.Items[le1])._itemString == "clouditem" && _SiidCloud == ((itemData)lResults.Items[le1])._itemData) { fo = true; }
                    }
                    if (!fo) fe = false;
                }
            }
            if (drS != null) drS.Close();
            // Count number of results in data
            int ne = 0;
            // Counts result rows only for surveys with positive ids; backup versions with negative
            // ids are not included in the total.
            for (re = 0; re < lb.Items.Count; re++)
            {
                MySQL = "Select count(*) as mycount from surveydataitem where surveyid = " + lb.Items[re].ToString();
                if (j_dr != null) j_dr.Close();
                j_dr = ncSystem.DBView(jconn, MySQL);
                if (j_dr.Read())
                {
                    ne += ncSystem.StrInt(j_dr["mycount"].ToString());
                }
            }
            lResults.Items.Add("");
            lResults.Items.Add("Total result records: " + ne.ToString());
            lResults.Items.Add("");
            lResults.Items.Add("Cloud surveys = " + ye.ToString() + "\tData file surveys = " + be.ToString());
            lResults.Items.Add("Cloud items = " + le.ToString() + "\tData file items = " + ue.ToString());
            // The id checks above only look from file to cloud, so this count check catches cloud
            // surveys or items that are missing from the file; for example, cloud 3/40 and file
            // 3/41 fails even if every file id matched.
            if (ye != be || le != ue) fe = false;

            if (fe)
                btnImportNow.Enabled = true;
            else
                MessageBox.Show("The structures are not matching?", "Error");

            // The version list is filled whether or not the structures matched, but importing
            // stays disabled unless they did.
            loadbackupsurveys();

            pStatus.Visible = false;
            this.Cursor = Cursors.Default;
            MessageBox.Show("Data loaded", "Finish");

        }//F

        private void frmImportData_FormClosed(object sender, FormClosedEventArgs e)
        {
            // releases the data file
            if (j_dr != null) j_dr.Close();
            if (jconn != null) jconn.Close();
        }

        /// <summary>
        /// Deletes first and then inserts; if a later step fails, the deleted cloud results stay
        /// deleted, and only the rows saved before the failure are present.
        /// </summary>
        private void btnImportNow_Click(object sender, EventArgs e)
        {
            if (!radComplete.Checked && lSurveys.SelectedItem == null) { MessageBox.Show("Select a survey please", "Invalid"); return; }
            DialogResult de;
            de = MessageBox.Show("Sure to delete any field data and import new field data?", "IMPORT FIELD DATA", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (de == DialogResult.No) return;

            pStatus.Visible = true;
            this.Cursor = Cursors.WaitCursor;
            lblStatus.Refresh();

            //Delete all existing survey data
            int ue = 0; 
            // Complete mode clears cloud results for every main survey in the file and stops at
            // the first survey whose delete fails.
            if (radComplete.Checked) {
                MySQL = "Select * from survey where id > 0";
                if (j_dr != null) j_dr.Close();
                j_dr = ncSystem.DBView(jconn, MySQL);
                while (j_dr.Read())
                {
                    bool ge = deletesurveydata(j_dr["id"].ToString());
                    if (!ge)
                    {
                        pStatus.Visible = false;
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("Cannot delete result for survey: " + j_dr["surveyname"].ToString(), "Error");
                        return;
                    }
                }//W
            } else {
                ue = ((itemData)lSurveys.SelectedItem)._itemData;
                // A negative id marks a backup version; its _itemString, filled from the note
                // column, is parsed as the cloud survey id, so an entry with id -7 and note "12"
                // clears the results of survey 12.
                if (ue < 0) {
                    ue = ncSystem.StrInt(((itemData)lSurveys.SelectedItem)._itemString);
                }
                bool ge = deletesurveydata(ue.ToString());
                if (!ge)
                {
                    pStatus.Visible = false;
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Cannot delete result for survey: " + lSurveys.Text, "Error");
                    return;
                }
            }

            // Fill in new data
            int le = 0;
            mydata _mD;
            if (radComplete.Checked) {
                // Reads only main-data rows (surveyid > 0), so backup versions are never imported
                // in complete mode.
                MySQL = "Select * from surveydataitem where surveyid > 0";
                if (j_dr != null) j_dr.Close();
                j_dr = ncSystem.DBView(jconn, MySQL);
                while (j_dr.Read()) {
                    _mD = new mydata();
                    _mD.sid = j_dr["surveyid"].ToString();
                    _mD.siid = j_dr["surveyitemid"].ToString();
                    _mD.question = j_dr["question"].ToString();
                    _mD.itype = j_dr["objecttype"].ToString();
                    _mD.answer = j_dr["data"].ToString();
                    bool ie = savedata(_mD);
                    if (!ie)
                    {
                        pStatus.Visible = false;
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("Cannot save data for item: " + j_dr["question"].ToString(), "Error");
                        return;
                    }
                    le++;
                    // save as finished to cloud project
                    flagsurvey(_mD.sid.ToLower());

                }//W
            } else {
                // Rows are read by the selected entry's own id, which is negative for backups, but
                // they are saved under its _itemString; for main entries both hold the same id.
                MySQL = "Select * from surveydataitem where surveyid = " + ((itemData)lSurveys.SelectedItem)._itemData.ToString();
                if (j_dr != null) j_dr.Close();
                j_dr = ncSystem.DBView(jconn, MySQL);
                // The survey is flagged once after the loop, also when it has no rows.
                string sid = ((itemData)lSurveys.SelectedItem)._itemString;
                while (j_dr.Read()) {
                    _mD = new mydata();
                    _mD.sid = ((itemData)lSurveys.SelectedItem)._itemString;
                    _mD.siid = j_dr["surveyitemid"].ToString();
                    _mD.question = j_dr["question"].ToString();
                    _mD.itype = j_dr["objecttype"].ToString();
                    _mD.answer = j_dr["data"].ToString();
                    bool ie = savedata(_mD);
                    if (!ie)
                    {
                        pStatus.Visible = false;
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("Cannot save data for item: " + j_dr["question"].ToString(), "Error");
                        return;
                    }
                    le++;

                }//W
                // save as finished to cloud project
                flagsurvey(sid);
            }

            pStatus.Visible = false;
            this.Cursor = Cursors.Default;
            MessageBox.Show(le.ToString() + " Result items imported to cloud database", "Success");

        }

        /// <summary>
        /// Fetches all cloud result records of the survey and deletes them one at a time; an empty
        /// list returns true, and the first failed delete returns false with the earlier deletes
        /// already done.
        /// </summary>
        private bool deletesurveydata(string lsid)
        {
            int sid = ncSystem.StrInt(lsid);


            List<SurveyDataItem> newobjects = WebserviceHelper.GetItem<SurveyDataItem>(new SurveyDataItem { SurveyId = sid });
            foreach (SurveyDataItem asrv in newobjects)
            {
                KonsultApp.DataAccess.DeleteObject s = WebserviceHelper.DeleteItem<SurveyDataItem>(new SurveyDataItem { Id = asrv.Id });
                if (!s.DeleteStatus)
                {
                    MessageBox.Show("Cannot delete item", "Error");
                    return false;
                }
            }//F
            return true;

        }

        /// <summary>
        /// Builds the cloud record from the row's text fields, with the ids converted by StrInt;
        /// success means the service returned a record with a nonzero Id.
        /// </summary>
        private bool savedata(mydata md)
        {

            SurveyDataItem amysdi = new SurveyDataItem { SurveyId = ncSystem.StrInt(md.sid),
                                                                SurveyItemId = ncSystem.StrInt(md.siid),
                                                                Question = md.question,
                                                                ObjectType = md.itype,
                                                                Data = md.answer };
            SurveyDataItem arsrv = WebserviceHelper.AddItem<SurveyDataItem>(amysdi);
            if (arsrv == null || arsrv.Id == 0)
            {
                MessageBox.Show("Cannot add data?", "Error");
                return false;
            }
            return true;

        }//F

        /// <summary>
        /// Main surveys carry their id as _itemString, and backups carry their note text, which the
        /// single-survey import relies on; since lSurveys is Sorted, entries appear in display-text
        /// order, not id order.
        /// </summary>
        private void loadbackupsurveys()
        {
            MySQL = "Select * from survey where id > 0";
            if (j_dr != null) j_dr.Close();
            j_dr = ncSystem.DBView(jconn, MySQL);
            while (j_dr.Read())
            {
                lSurveys.Items.Add(new itemData(j_dr["surveyname"].ToString() + "  [ Main data]", ncSystem.StrInt(j_dr["id"].ToString()), j_dr["id"].ToString()));
            }//W
            MySQL = "Select * from survey where id < 0";
            if (j_dr != null) j_dr.Close();
            j_dr = ncSystem.DBView(jconn, MySQL);
            while (j_dr.Read())
            {
                DateTime lysp;
                string laysp;
                // Backup labels show the start date in 24-hour form; an unparseable value shows
                // "Date error" but the entry is still listed.
                if (DateTime.TryParse(j_dr["startdate"].ToString(), out lysp))
                {
                    laysp = lysp.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    laysp = "Date error";
                }
                lSurveys.Items.Add(new itemData(j_dr["surveyname"].ToString() + "  [" + laysp + "]", ncSystem.StrInt(j_dr["id"].ToString()), j_dr["note"].ToString()));
            }//W
        }

        /// <summary>
        /// Takes two web steps: it stores a SurveyUpdate for the survey, then fetches the survey by
        /// id and sends it back with StartDate set to now. It returns false if either save fails or
        /// the survey is not found, and it shows no message when the survey is not found.
        /// </summary>
        private bool flagsurvey(string lsid)
        {
            int sid = ncSystem.StrInt(lsid);

            SurveyUpdate surveyupdate = new SurveyUpdate {
                SurveyId = sid, 
                Username = "Consultant", 
                DateUpdated = DateTime.Now,
                Note = ""};
            SurveyUpdate surveyupdateResult = WebserviceHelper.AddItem<SurveyUpdate>(surveyupdate);
            if (surveyupdateResult == null || surveyupdateResult.Id == 0)
            {
                MessageBox.Show("Cannot flag the survey as data saved?", "Error");
                return false;
            }

            List<Survey> newSurveys = WebserviceHelper.GetItem<Survey>(new Survey { Id = sid });
            if (newSurveys == null || newSurveys.Count == 0) return false;
            newSurveys[0].StartDate = DateTime.Now;
            // The fetched survey still holds its Id when it is passed to AddItem, so the result is
            // checked only for a nonzero Id.
            Survey outsurvey = WebserviceHelper.AddItem<Survey>(newSurveys[0]);
            if (outsurvey == null || outsurvey.Id == 0)
            {
                MessageBox.Show("Cannot flag the survey as data saved?", "Error");
                return false;
            }
            return true;


        }

    }//X
}
