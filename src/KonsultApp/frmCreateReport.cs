/*
 * Makes the Word report of one project: the user picks a template (.dotx or .docx) and Create
 * fetches the project's data views from the web service, keeps the survey rows of the surveys
 * chosen on the main window, merges them into the template with MergeDocument and saves the
 * result in c:\temp under the project number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using KonsultApp.BusinessObjects.DTO;

namespace KonsultApp
{
    public class frmCreateReport : Form
    {
        /// <summary>
        /// The project id is used for both service queries and as the file name when the project
        /// has no number.
        /// </summary>
        private int pid;
        private string sids;

        #region INITIALIZE ROUTINES (MAIN)
        //========================================================
        public frmCreateReport(int pid, string projectdata, string title, string sids)
        {
            InitializeComponent();
            this.pid = pid;
            // survey ids joined by commas, as gathered from the linked surveys grid
            this.sids = sids;
            lblTitle.Text = title;
            txtProject.Text = projectdata;
        }
        //========================================================

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //========================================================

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            string ifn = common.browseforfile("Word template", "Word Files (*.dotx;*.docx)|*.dotx;*.docx|All Files (*.*)|*.*");
            // An empty return leaves any template chosen earlier in place.
            if (ifn == "") return;
            txtTemplate.Text = ifn;
        }
        //========================================================

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // File.Exists also catches a template that was moved or deleted after it was picked.
            if (txtTemplate.Text == "" || !File.Exists(txtTemplate.Text))
            {
                MessageBox.Show("Select a template please", "Invalid");
                return;
            }

            List<vProjectData> projectData = WebserviceHelper.GetItem(new vProjectData { ProjectID = pid });
            List<vProjectSurveyData> surveyData = WebserviceHelper.GetItem(new vProjectSurveyData { ProjectID = pid });

            // only the surveys passed in
            List<string> ids = new List<string>(sids.Split(','));
            // Ids are compared as text, so each comma-separated part must equal
            // SurveyID.ToString() exactly; for example, "12,15" keeps surveys 12 and 15.
            surveyData = surveyData.FindAll(x => ids.Contains(x.SurveyID.ToString()));

            // file named after the project number
            vProjectData pno = projectData.Find(x => x.TTable == "Project" && x.VVariable == "ProjectNumber");
            // The number comes from the row whose TTable is "Project" and whose VVariable is
            // "ProjectNumber"; with no such row, or an empty value, the pid is used instead.
            string name = (pno == null || string.IsNullOrEmpty(pno.VValue)) ? pid.ToString() : pno.VValue;
            // Splitting on invalid file-name characters and joining with "_" replaces each of
            // them, so "AB/12:7" becomes c:\temp\AB_12_7.docx.
            string reportfile = Path.GetFullPath("c:\\temp\\" + string.Join("_", name.Split(Path.GetInvalidFileNameChars())) + ".docx");
            // CreateDirectory makes c:\temp when it is missing and does nothing when it already
            // exists.
            Directory.CreateDirectory(Path.GetDirectoryName(reportfile));

            // The wait cursor is reset on both paths, in the catch before its return and after
            // success.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                new MergeDocument(projectData, surveyData).GenerateWordDoc(txtTemplate.Text, reportfile);
            }
            catch (Exception ex)
            {
                // On failure only the exception message is shown; the success message with the
                // file path is skipped.
                this.Cursor = Cursors.Default;
                MessageBox.Show("Cannot create report: " + ex.Message, "Error");
                return;
            }
            this.Cursor = Cursors.Default;

            MessageBox.Show("Report saved as " + reportfile, "Finish");
        }
        #endregion

        #region DESIGNER

        private System.ComponentModel.IContainer components = null;

        private Label lblTitle;
        private TextBox txtProject;
        private Label label1;
        private TextBox txtTemplate;
        private Button btnBrowse;
        private Button btnCreate;
        private Button btnExit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.txtProject = new TextBox();
            this.label1 = new Label();
            this.txtTemplate = new TextBox();
            this.btnBrowse = new Button();
            this.btnCreate = new Button();
            this.btnExit = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.FromArgb(158, 208, 241);
            this.lblTitle.BorderStyle = BorderStyle.FixedSingle;
            this.lblTitle.Font = new Font("Calibri", 16F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new Point(16, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(560, 38);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtProject
            // 
            this.txtProject.Location = new Point(16, 60);
            this.txtProject.Multiline = true;
            this.txtProject.Name = "txtProject";
            this.txtProject.ReadOnly = true;
            this.txtProject.Size = new Size(560, 100);
            this.txtProject.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(13, 175);
            this.label1.Name = "label1";
            this.label1.Size = new Size(75, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "Template";
            // 
            // txtTemplate
            // 
            this.txtTemplate.Location = new Point(96, 172);
            this.txtTemplate.Name = "txtTemplate";
            this.txtTemplate.ReadOnly = true;
            this.txtTemplate.Size = new Size(430, 23);
            this.txtTemplate.TabIndex = 3;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new Point(532, 170);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(44, 27);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new Point(370, 215);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new Size(100, 32);
            this.btnCreate.TabIndex = 5;
            this.btnCreate.Text = "Create";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new EventHandler(this.btnCreate_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new Point(476, 215);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(100, 32);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "Close";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // frmCreateReport
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(592, 262);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtTemplate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtProject);
            this.Controls.Add(this.lblTitle);
            this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmCreateReport";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Create report";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
