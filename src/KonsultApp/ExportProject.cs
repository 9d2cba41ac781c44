/*
 * Writes one project to an off-line data file (.dt) for the field program: the project details,
 * its surveys, their items and any results already captured in the cloud. frmImportData later
 * reads the same file back, so the table and column names here are the ones it queries. An older
 * file of the same name is deleted first, and opening the missing file creates it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;
using System.IO;

using KonsultApp.BusinessObjects.DTO;

namespace KonsultApp
{
    public class ExportProject : Form
    {
        private int xpid;
        private string xpno;
        private string xclient;
        private string xdetails;
        private string xfile;

        #region INITIALIZE ROUTINES (MAIN)
        //========================================================
        public ExportProject(string header, string client, string projectNo, string details, int pid, string exportFile)
        {
            // InitializeComponent has to run first because the lines below write to this.Text,
            // lblHeader and lblFN, which it creates. For project number P100 the title becomes
            // "Export project   Project: P100".
            InitializeComponent();
            // The project id is kept only to filter the survey fetch. The number, client and
            // details go into the single projectdetails row.
            xpid = pid;
            xpno = projectNo;
            xclient = client;
            xdetails = details;
            // the same file where the folder separator is '/' (Mono maps no Windows paths)
            xfile = exportFile.Replace('\\', Path.DirectorySeparatorChar);
            this.Text = this.Text + "   Project: " + projectNo;
            lblHeader.Text = header;
            // lblFN shows the path as it was passed in, before the separator change, and the
            // success message repeats that text.
            lblFN.Text = exportFile;
        }
        //========================================================

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //========================================================

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The folder must exist before File.Delete, which does not fail on a missing file in
            // an existing folder. Deleting first means the Create table statements never meet
            // tables left by an earlier export.
            Directory.CreateDirectory(Path.GetDirectoryName(xfile));
            File.Delete(xfile);

            OleDbConnection jcon = ncSystem.DBConn(xfile);
            // A null connection ends the click before the cursor changes or any table is created.
            if (jcon == null) return;
            this.Cursor = Cursors.WaitCursor;
            // The counters come back by ref and are shown only when every row was written.
            int ns = 0, ni = 0, nd = 0;
            bool ok = exportdata(jcon, ref ns, ref ni, ref nd);
            // The connection is closed before the ok check, so a failed export still releases the
            // file.
            jcon.Close();
            this.Cursor = Cursors.Default;
            if (!ok) return;

            MessageBox.Show(ns.ToString() + " Surveys, " + ni.ToString() + " items and " + nd.ToString() + " result items exported to " + lblFN.Text, "Success");
        }
        #endregion

        #region DATA ROUTINES
        //========================================================
        private bool exportdata(OleDbConnection jcon, ref int ns, ref int ni, ref int nd)
        {
            string[] tables = {
                "Create table projectdetails (ID integer, projectno longtext, client longtext, details longtext)",
                "Create table survey (id integer, surveyname longtext, type longtext, startdate datetime, note longtext)",
                "Create table surveyitem (id integer, surveyid integer, type longtext, itemoption longtext, question longtext, ix integer, note longtext)",
                "Create table surveydataitem (id integer primary key, surveyid integer, surveyitemid integer, question longtext, objecttype longtext, data longtext, rowindex integer)" };
            // Tables are created in order, and DBExec returns "" on success. The first error is
            // shown and stops the export, so the tables after it are never created.
            foreach (string t in tables)
            {
                string er = ncSystem.DBExec(jcon, t);
                if (er != "")
                {
                    MessageBox.Show(er, "Cannot create data file");
                    return false;
                }
            }

            // The three ? marks bind to xpno, xclient and xdetails in that order, under a fixed ID
            // of 1.
            if (!addrow(jcon, "Insert into projectdetails (ID, projectno, client, details) values (1, ?, ?, ?)", xpno, xclient, xdetails)) return false;

            List<Survey> surveys = WebserviceHelper.GetItem<Survey>(new Survey { ProjectId = xpid });
            // Each survey row is written before its items and results. For example, 2 surveys with
            // 3 items and 4 results each give ns 2, ni 6 and nd 8.
            foreach (Survey s in surveys)
            {
                if (!addrow(jcon, "Insert into survey (id, surveyname, type, startdate, note) values (?, ?, ?, ?, ?)",
                    s.Id, s.SurveyName, s.Type, s.StartDate, s.Note)) return false;
                // Counts rise only after a successful insert. Any failed row returns false at
                // once, leaving the rows already written in the file and showing no summary.
                ns++;

                List<SurveyItem> items = WebserviceHelper.GetItem<SurveyItem>(new SurveyItem { SurveyId = s.Id });
                foreach (SurveyItem i in items)
                {
                    if (!addrow(jcon, "Insert into surveyitem (id, surveyid, type, itemoption, question, ix, note) values (?, ?, ?, ?, ?, ?, ?)",
                        i.Id, i.SurveyId, i.Type, i.ItemOption, i.Question, i.IX, i.Note)) return false;
                    ni++;
                }

                // Results already captured go along, so the field program shows them for editing.
                List<SurveyDataItem> data = WebserviceHelper.GetItem<SurveyDataItem>(new SurveyDataItem { SurveyId = s.Id });
                foreach (SurveyDataItem d in data)
                {
                    if (!addrow(jcon, "Insert into surveydataitem (surveyid, surveyitemid, question, objecttype, data, rowindex) values (?, ?, ?, ?, ?, ?)",
                        d.SurveyId, d.SurveyItemId, d.Question, d.ObjectType, d.Data, d.RowIndex)) return false;
                    nd++;
                }
            }
            return true;
        }
        //========================================================
        private bool addrow(OleDbConnection jcon, string lSQL, params object[] values) //values go in as parameters, in the order of the ? marks
        {
            OleDbCommand jcmd = new OleDbCommand(lSQL, jcon);
            // An unset field is sent as DBNull.Value, so it is stored as a database NULL.
            foreach (object v in values) jcmd.Parameters.AddWithValue("?", v ?? DBNull.Value);
            // Any insert exception is shown and turned into false, which stops exportdata at that
            // row.
            try
            {
                jcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Cannot write data file");
                return false;
            }
            return true;
        }
        #endregion

        #region DESIGNER

        private System.ComponentModel.IContainer components = null;

        private Label lblHeader;
        private Label label1;
        private Label lblFN;
        private Button btnExport;
        private Button btnExit;

        /// <summary>
        /// components is disposed only on an explicit dispose, before the base form releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout builds the header, path labels and two buttons on a fixed dialog. The
        /// Click wiring here is the only link from the buttons to btnExport_Click and
        /// btnExit_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHeader = new Label();
            this.label1 = new Label();
            this.lblFN = new Label();
            this.btnExport = new Button();
            this.btnExit = new Button();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = Color.FromArgb(158, 208, 241);
            this.lblHeader.BorderStyle = BorderStyle.FixedSingle;
            this.lblHeader.Location = new Point(13, 13);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Padding = new Padding(10);
            this.lblHeader.Size = new Size(458, 130);
            this.lblHeader.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 158);
            this.label1.Name = "label1";
            this.label1.Size = new Size(60, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Data file";
            // 
            // lblFN
            // 
            this.lblFN.BorderStyle = BorderStyle.FixedSingle;
            this.lblFN.Location = new Point(90, 155);
            this.lblFN.Name = "lblFN";
            this.lblFN.Size = new Size(381, 24);
            this.lblFN.TabIndex = 2;
            this.lblFN.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnExport
            // 
            this.btnExport.Location = new Point(13, 195);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(310, 43);
            this.btnExport.TabIndex = 3;
            this.btnExport.Text = "Export project to data file";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new Point(361, 195);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(110, 43);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "Close";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // ExportProject
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 252);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.lblFN);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblHeader);
            this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportProject";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Export project";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
