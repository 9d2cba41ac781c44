namespace KonsultApp
{
    partial class frmRawData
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gData = new System.Windows.Forms.DataGridView();
            this.btnGetUsers = new System.Windows.Forms.Button();
            this.btnListAllProjects = new System.Windows.Forms.Button();
            this.btnListAllInstruments = new System.Windows.Forms.Button();
            this.btnListAllTemplates = new System.Windows.Forms.Button();
            this.btnListAllSurveys = new System.Windows.Forms.Button();
            this.txt1 = new System.Windows.Forms.TextBox();
            this.btnListProjectInstruments = new System.Windows.Forms.Button();
            this.btnListTemplateItems = new System.Windows.Forms.Button();
            this.txt2 = new System.Windows.Forms.TextBox();
            this.btnListProjectConsultants = new System.Windows.Forms.Button();
            this.txt3 = new System.Windows.Forms.TextBox();
            this.btnListSurveyConsultants = new System.Windows.Forms.Button();
            this.txt5 = new System.Windows.Forms.TextBox();
            this.btnListProjectSurveys = new System.Windows.Forms.Button();
            this.txt4 = new System.Windows.Forms.TextBox();
            this.btnListSurveyItems = new System.Windows.Forms.Button();
            this.txt6 = new System.Windows.Forms.TextBox();
            this.btnUpdatePassword = new System.Windows.Forms.Button();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gData)).BeginInit();
            this.SuspendLayout();
            // 
            // gData
            // 
            this.gData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gData.Location = new System.Drawing.Point(12, 262);
            this.gData.Name = "gData";
            this.gData.Size = new System.Drawing.Size(883, 331);
            this.gData.TabIndex = 32;
            // 
            // btnGetUsers
            // 
            this.btnGetUsers.Location = new System.Drawing.Point(12, 12);
            this.btnGetUsers.Name = "btnGetUsers";
            this.btnGetUsers.Size = new System.Drawing.Size(96, 23);
            this.btnGetUsers.TabIndex = 33;
            this.btnGetUsers.Text = "List all users";
            this.btnGetUsers.UseVisualStyleBackColor = true;
            this.btnGetUsers.Click += new System.EventHandler(this.btnGetUsers_Click);
            // 
            // btnListAllProjects
            // 
            this.btnListAllProjects.Location = new System.Drawing.Point(126, 12);
            this.btnListAllProjects.Name = "btnListAllProjects";
            this.btnListAllProjects.Size = new System.Drawing.Size(118, 23);
            this.btnListAllProjects.TabIndex = 34;
            this.btnListAllProjects.Text = "List all projects";
            this.btnListAllProjects.UseVisualStyleBackColor = true;
            this.btnListAllProjects.Click += new System.EventHandler(this.btnListAllProjects_Click);
            // 
            // btnListAllInstruments
            // 
            this.btnListAllInstruments.Location = new System.Drawing.Point(250, 12);
            this.btnListAllInstruments.Name = "btnListAllInstruments";
            this.btnListAllInstruments.Size = new System.Drawing.Size(162, 23);
            this.btnListAllInstruments.TabIndex = 35;
            this.btnListAllInstruments.Text = "List all instrumentation";
            this.btnListAllInstruments.UseVisualStyleBackColor = true;
            this.btnListAllInstruments.Click += new System.EventHandler(this.btnListAllInstruments_Click);
            // 
            // btnListAllTemplates
            // 
            this.btnListAllTemplates.Location = new System.Drawing.Point(418, 12);
            this.btnListAllTemplates.Name = "btnListAllTemplates";
            this.btnListAllTemplates.Size = new System.Drawing.Size(103, 23);
            this.btnListAllTemplates.TabIndex = 36;
            this.btnListAllTemplates.Text = "List all templates";
            this.btnListAllTemplates.UseVisualStyleBackColor = true;
            this.btnListAllTemplates.Click += new System.EventHandler(this.btnListAllTemplates_Click);
            // 
            // btnListAllSurveys
            // 
            this.btnListAllSurveys.Location = new System.Drawing.Point(527, 12);
            this.btnListAllSurveys.Name = "btnListAllSurveys";
            this.btnListAllSurveys.Size = new System.Drawing.Size(113, 23);
            this.btnListAllSurveys.TabIndex = 37;
            this.btnListAllSurveys.Text = "List all surveys";
            this.btnListAllSurveys.UseVisualStyleBackColor = true;
            this.btnListAllSurveys.Click += new System.EventHandler(this.btnListAllSurveys_Click);
            // 
            // txt1
            // 
            this.txt1.Location = new System.Drawing.Point(12, 41);
            this.txt1.Name = "txt1";
            this.txt1.Size = new System.Drawing.Size(100, 20);
            this.txt1.TabIndex = 38;
            this.txt1.Text = "0";
            this.txt1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnListProjectInstruments
            // 
            this.btnListProjectInstruments.Location = new System.Drawing.Point(126, 41);
            this.btnListProjectInstruments.Name = "btnListProjectInstruments";
            this.btnListProjectInstruments.Size = new System.Drawing.Size(162, 23);
            this.btnListProjectInstruments.TabIndex = 39;
            this.btnListProjectInstruments.Text = "List Survey Instruments";
            this.btnListProjectInstruments.UseVisualStyleBackColor = true;
            this.btnListProjectInstruments.Click += new System.EventHandler(this.btnListProjectInstruments_Click);
            // 
            // btnListTemplateItems
            // 
            this.btnListTemplateItems.Location = new System.Drawing.Point(126, 70);
            this.btnListTemplateItems.Name = "btnListTemplateItems";
            this.btnListTemplateItems.Size = new System.Drawing.Size(162, 23);
            this.btnListTemplateItems.TabIndex = 41;
            this.btnListTemplateItems.Text = "List template items";
            this.btnListTemplateItems.UseVisualStyleBackColor = true;
            this.btnListTemplateItems.Click += new System.EventHandler(this.btnListTemplateItems_Click);
            // 
            // txt2
            // 
            this.txt2.Location = new System.Drawing.Point(12, 70);
            this.txt2.Name = "txt2";
            this.txt2.Size = new System.Drawing.Size(100, 20);
            this.txt2.TabIndex = 40;
            this.txt2.Text = "0";
            this.txt2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnListProjectConsultants
            // 
            this.btnListProjectConsultants.Location = new System.Drawing.Point(126, 99);
            this.btnListProjectConsultants.Name = "btnListProjectConsultants";
            this.btnListProjectConsultants.Size = new System.Drawing.Size(162, 23);
            this.btnListProjectConsultants.TabIndex = 44;
            this.btnListProjectConsultants.Text = "List project team";
            this.btnListProjectConsultants.UseVisualStyleBackColor = true;
            this.btnListProjectConsultants.Click += new System.EventHandler(this.btnListProjectConsultants_Click);
            // 
            // txt3
            // 
            this.txt3.Location = new System.Drawing.Point(12, 99);
            this.txt3.Name = "txt3";
            this.txt3.Size = new System.Drawing.Size(100, 20);
            this.txt3.TabIndex = 43;
            this.txt3.Text = "0";
            this.txt3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnListSurveyConsultants
            // 
            this.btnListSurveyConsultants.Location = new System.Drawing.Point(126, 157);
            this.btnListSurveyConsultants.Name = "btnListSurveyConsultants";
            this.btnListSurveyConsultants.Size = new System.Drawing.Size(162, 23);
            this.btnListSurveyConsultants.TabIndex = 46;
            this.btnListSurveyConsultants.Text = "List survey consultants";
            this.btnListSurveyConsultants.UseVisualStyleBackColor = true;
            this.btnListSurveyConsultants.Click += new System.EventHandler(this.btnListSurveyConsultants_Click);
            // 
            // txt5
            // 
            this.txt5.Location = new System.Drawing.Point(12, 157);
            this.txt5.Name = "txt5";
            this.txt5.Size = new System.Drawing.Size(100, 20);
            this.txt5.TabIndex = 45;
            this.txt5.Text = "0";
            this.txt5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnListProjectSurveys
            // 
            this.btnListProjectSurveys.Location = new System.Drawing.Point(126, 128);
            this.btnListProjectSurveys.Name = "btnListProjectSurveys";
            this.btnListProjectSurveys.Size = new System.Drawing.Size(162, 23);
            this.btnListProjectSurveys.TabIndex = 48;
            this.btnListProjectSurveys.Text = "List project surveys";
            this.btnListProjectSurveys.UseVisualStyleBackColor = true;
            this.btnListProjectSurveys.Click += new System.EventHandler(this.btnListProjectSurveys_Click);
            // 
            // txt4
            // 
            this.txt4.Location = new System.Drawing.Point(12, 128);
            this.txt4.Name = "txt4";
            this.txt4.Size = new System.Drawing.Size(100, 20);
            this.txt4.TabIndex = 47;
            this.txt4.Text = "0";
            this.txt4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnListSurveyItems
            // 
            this.btnListSurveyItems.Location = new System.Drawing.Point(126, 186);
            this.btnListSurveyItems.Name = "btnListSurveyItems";
            this.btnListSurveyItems.Size = new System.Drawing.Size(162, 23);
            this.btnListSurveyItems.TabIndex = 50;
            this.btnListSurveyItems.Text = "List survey items";
            this.btnListSurveyItems.UseVisualStyleBackColor = true;
            this.btnListSurveyItems.Click += new System.EventHandler(this.btnListSurveyItems_Click);
            // 
            // txt6
            // 
            this.txt6.Location = new System.Drawing.Point(12, 186);
            this.txt6.Name = "txt6";
            this.txt6.Size = new System.Drawing.Size(100, 20);
            this.txt6.TabIndex = 49;
            this.txt6.Text = "0";
            this.txt6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnUpdatePassword
            // 
            this.btnUpdatePassword.Location = new System.Drawing.Point(126, 215);
            this.btnUpdatePassword.Name = "btnUpdatePassword";
            this.btnUpdatePassword.Size = new System.Drawing.Size(162, 23);
            this.btnUpdatePassword.TabIndex = 52;
            this.btnUpdatePassword.Text = "Reset password";
            this.btnUpdatePassword.UseVisualStyleBackColor = true;
            this.btnUpdatePassword.Click += new System.EventHandler(this.btnUpdatePassword_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(12, 215);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(100, 20);
            this.txtPassword.TabIndex = 51;
            this.txtPassword.Text = "0";
            this.txtPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtPassword, "New password");
            // 
            // frmRawData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(907, 605);
            this.Controls.Add(this.btnUpdatePassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnListSurveyItems);
            this.Controls.Add(this.txt6);
            this.Controls.Add(this.btnListProjectSurveys);
            this.Controls.Add(this.txt4);
            this.Controls.Add(this.btnListSurveyConsultants);
            this.Controls.Add(this.txt5);
            this.Controls.Add(this.btnListProjectConsultants);
            this.Controls.Add(this.txt3);
            this.Controls.Add(this.btnListTemplateItems);
            this.Controls.Add(this.txt2);
            this.Controls.Add(this.btnListProjectInstruments);
            this.Controls.Add(this.txt1);
            this.Controls.Add(this.btnListAllSurveys);
            this.Controls.Add(this.btnListAllTemplates);
            this.Controls.Add(this.btnListAllInstruments);
            this.Controls.Add(this.btnListAllProjects);
            this.Controls.Add(this.btnGetUsers);
            this.Controls.Add(this.gData);
            this.Name = "frmRawData";
            this.Text = "frmRawData";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.gData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView gData;
        private System.Windows.Forms.Button btnGetUsers;
        private System.Windows.Forms.Button btnListAllProjects;
        private System.Windows.Forms.Button btnListAllInstruments;
        private System.Windows.Forms.Button btnListAllTemplates;
        private System.Windows.Forms.Button btnListAllSurveys;
        private System.Windows.Forms.TextBox txt1;
        private System.Windows.Forms.Button btnListProjectInstruments;
        private System.Windows.Forms.Button btnListTemplateItems;
        private System.Windows.Forms.TextBox txt2;
        private System.Windows.Forms.Button btnListProjectConsultants;
        private System.Windows.Forms.TextBox txt3;
        private System.Windows.Forms.Button btnListSurveyConsultants;
        private System.Windows.Forms.TextBox txt5;
        private System.Windows.Forms.Button btnListProjectSurveys;
        private System.Windows.Forms.TextBox txt4;
        private System.Windows.Forms.Button btnListSurveyItems;
        private System.Windows.Forms.TextBox txt6;
        private System.Windows.Forms.Button btnUpdatePassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
