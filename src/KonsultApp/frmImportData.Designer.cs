namespace KonsultApp
{
    partial class frmImportData
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportData));
            this.btnImportNow = new System.Windows.Forms.Button();
            this.lResults = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblFN = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lSurveys = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.radComplete = new System.Windows.Forms.RadioButton();
            this.radSurvey = new System.Windows.Forms.RadioButton();
            this.pStatus = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnImportNow
            // 
            this.btnImportNow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportNow.Enabled = false;
            this.btnImportNow.Location = new System.Drawing.Point(278, 487);
            this.btnImportNow.Margin = new System.Windows.Forms.Padding(4);
            this.btnImportNow.Name = "btnImportNow";
            this.btnImportNow.Size = new System.Drawing.Size(310, 43);
            this.btnImportNow.TabIndex = 0;
            this.btnImportNow.Text = "Import results (cloud results will be replaced)";
            this.btnImportNow.UseVisualStyleBackColor = true;
            this.btnImportNow.Click += new System.EventHandler(this.btnImportNow_Click);
            // 
            // lResults
            // 
            this.lResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lResults.FormattingEnabled = true;
            this.lResults.ItemHeight = 16;
            this.lResults.Location = new System.Drawing.Point(13, 63);
            this.lResults.Margin = new System.Windows.Forms.Padding(4);
            this.lResults.Name = "lResults";
            this.lResults.Size = new System.Drawing.Size(575, 212);
            this.lResults.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 11);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "Data file";
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(13, 538);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(575, 18);
            this.progressBar1.TabIndex = 4;
            // 
            // lblFN
            // 
            this.lblFN.BackColor = System.Drawing.Color.White;
            this.lblFN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFN.Location = new System.Drawing.Point(16, 28);
            this.lblFN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFN.Name = "lblFN";
            this.lblFN.Size = new System.Drawing.Size(380, 27);
            this.lblFN.TabIndex = 5;
            this.lblFN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(404, 28);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(4);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(44, 28);
            this.btnBrowse.TabIndex = 8;
            this.btnBrowse.Text = "...";
            this.toolTip1.SetToolTip(this.btnBrowse, "Browse for data file to import");
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lSurveys
            // 
            this.lSurveys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lSurveys.FormattingEnabled = true;
            this.lSurveys.ItemHeight = 16;
            this.lSurveys.Location = new System.Drawing.Point(13, 299);
            this.lSurveys.Margin = new System.Windows.Forms.Padding(4);
            this.lSurveys.Name = "lSurveys";
            this.lSurveys.Size = new System.Drawing.Size(575, 180);
            this.lSurveys.Sorted = true;
            this.lSurveys.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 279);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(168, 17);
            this.label2.TabIndex = 10;
            this.label2.Text = "Available survey versions";
            // 
            // radComplete
            // 
            this.radComplete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radComplete.Checked = true;
            this.radComplete.Location = new System.Drawing.Point(16, 487);
            this.radComplete.Name = "radComplete";
            this.radComplete.Size = new System.Drawing.Size(134, 44);
            this.radComplete.TabIndex = 11;
            this.radComplete.TabStop = true;
            this.radComplete.Text = "Import complete project";
            this.radComplete.UseVisualStyleBackColor = true;
            // 
            // radSurvey
            // 
            this.radSurvey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radSurvey.Location = new System.Drawing.Point(142, 486);
            this.radSurvey.Name = "radSurvey";
            this.radSurvey.Size = new System.Drawing.Size(129, 43);
            this.radSurvey.TabIndex = 12;
            this.radSurvey.Text = "Selected survey only";
            this.radSurvey.UseVisualStyleBackColor = true;
            // 
            // pStatus
            // 
            this.pStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pStatus.Controls.Add(this.lblStatus);
            this.pStatus.Location = new System.Drawing.Point(117, 128);
            this.pStatus.Name = "pStatus";
            this.pStatus.Size = new System.Drawing.Size(350, 51);
            this.pStatus.TabIndex = 13;
            this.pStatus.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(63, 17);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(166, 17);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Stand by, loading data ...";
            // 
            // frmImportData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 569);
            this.Controls.Add(this.pStatus);
            this.Controls.Add(this.radSurvey);
            this.Controls.Add(this.radComplete);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lSurveys);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblFN);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lResults);
            this.Controls.Add(this.btnImportNow);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmImportData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import field data and overwrite any existing results";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmImportData_FormClosed);
            this.pStatus.ResumeLayout(false);
            this.pStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnImportNow;
        private System.Windows.Forms.ListBox lResults;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblFN;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.ListBox lSurveys;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radComplete;
        private System.Windows.Forms.RadioButton radSurvey;
        private System.Windows.Forms.Panel pStatus;
        private System.Windows.Forms.Label lblStatus;
    }
}
