namespace KonsultApp
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.AStstrip = new System.Windows.Forms.ToolStrip();
            this.btnShowConfigSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel15 = new System.Windows.Forms.ToolStripLabel();
            this.btnInstruments = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel14 = new System.Windows.Forms.ToolStripLabel();
            this.btnLists = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel13 = new System.Windows.Forms.ToolStripLabel();
            this.btnTemplates = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel12 = new System.Windows.Forms.ToolStripLabel();
            this.ExitBtn = new System.Windows.Forms.ToolStripButton();
            this.btnShowUsers = new System.Windows.Forms.Button();
            this.btnShowClients = new System.Windows.Forms.Button();
            this.btnShowProjects = new System.Windows.Forms.Button();
            this.btnShowReports = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.SL1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.SL2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.SL3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.SL4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.SL5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.SL6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.SL7 = new System.Windows.Forms.ToolStripStatusLabel();
            this.SPB = new System.Windows.Forms.ToolStripProgressBar();
            this.pusers = new System.Windows.Forms.Panel();
            this.gUsers = new System.Windows.Forms.DataGridView();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnNewUser = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteUser = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.btnLoadUsers = new System.Windows.Forms.ToolStripButton();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pClients = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnNewClient = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.btnRefreshClients = new System.Windows.Forms.ToolStripButton();
            this.gLinkedProjects = new System.Windows.Forms.DataGridView();
            this.gClients = new System.Windows.Forms.DataGridView();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pProjects = new System.Windows.Forms.Panel();
            this.chkIncCompleted = new System.Windows.Forms.CheckBox();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel30 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel28 = new System.Windows.Forms.ToolStripLabel();
            this.gLinkedSurveys = new System.Windows.Forms.DataGridView();
            this.gProjects = new System.Windows.Forms.DataGridView();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.btnNewProject = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel8 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel9 = new System.Windows.Forms.ToolStripLabel();
            this.cClientList = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel16 = new System.Windows.Forms.ToolStripLabel();
            this.btnRefreshClientList = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel11 = new System.Windows.Forms.ToolStripLabel();
            this.btnLoadAllProjects = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.btnProjectReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel10 = new System.Windows.Forms.ToolStripLabel();
            this.btnUpdateSiteData = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.btnCreateReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.btnExportProjects = new System.Windows.Forms.ToolStripButton();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.btnImport = new System.Windows.Forms.ToolStripButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pReports = new System.Windows.Forms.Panel();
            this.gReport = new System.Windows.Forms.DataGridView();
            this.toolStrip5 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.cUsersList = new System.Windows.Forms.ToolStripComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.REPORTS = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblStatus = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.AStstrip.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.pusers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gUsers)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.pClients.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gLinkedProjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gClients)).BeginInit();
            this.pProjects.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gLinkedSurveys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gProjects)).BeginInit();
            this.toolStrip3.SuspendLayout();
            this.pReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gReport)).BeginInit();
            this.toolStrip5.SuspendLayout();
            this.SuspendLayout();
            // 
            // AStstrip
            // 
            this.AStstrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.AStstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnShowConfigSettings,
            this.toolStripLabel15,
            this.btnInstruments,
            this.toolStripLabel14,
            this.btnLists,
            this.toolStripLabel13,
            this.btnTemplates,
            this.toolStripLabel12,
            this.ExitBtn});
            this.AStstrip.Location = new System.Drawing.Point(0, 0);
            this.AStstrip.Name = "AStstrip";
            this.AStstrip.Size = new System.Drawing.Size(1285, 39);
            this.AStstrip.TabIndex = 18;
            this.AStstrip.Text = "toolStrip1";
            // 
            // btnShowConfigSettings
            // 
            this.btnShowConfigSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowConfigSettings.Image = ((System.Drawing.Image)(resources.GetObject("btnShowConfigSettings.Image")));
            this.btnShowConfigSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowConfigSettings.Name = "btnShowConfigSettings";
            this.btnShowConfigSettings.Size = new System.Drawing.Size(36, 36);
            this.btnShowConfigSettings.Text = "toolStripButton1";
            this.btnShowConfigSettings.ToolTipText = "Config settings";
            this.btnShowConfigSettings.Click += new System.EventHandler(this.btnShowConfigSettings_Click);
            // 
            // toolStripLabel15
            // 
            this.toolStripLabel15.Name = "toolStripLabel15";
            this.toolStripLabel15.Size = new System.Drawing.Size(10, 36);
            this.toolStripLabel15.Text = " ";
            // 
            // btnInstruments
            // 
            this.btnInstruments.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnInstruments.Image = ((System.Drawing.Image)(resources.GetObject("btnInstruments.Image")));
            this.btnInstruments.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnInstruments.Name = "btnInstruments";
            this.btnInstruments.Size = new System.Drawing.Size(36, 36);
            this.btnInstruments.Text = "toolStripButton1";
            this.btnInstruments.ToolTipText = "View company instrument list";
            this.btnInstruments.Click += new System.EventHandler(this.btnInstruments_Click);
            // 
            // toolStripLabel14
            // 
            this.toolStripLabel14.Name = "toolStripLabel14";
            this.toolStripLabel14.Size = new System.Drawing.Size(10, 36);
            this.toolStripLabel14.Text = " ";
            // 
            // btnLists
            // 
            this.btnLists.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLists.Image = ((System.Drawing.Image)(resources.GetObject("btnLists.Image")));
            this.btnLists.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLists.Name = "btnLists";
            this.btnLists.Size = new System.Drawing.Size(36, 36);
            this.btnLists.Text = "toolStripButton1";
            this.btnLists.ToolTipText = "View available linked lists";
            this.btnLists.Click += new System.EventHandler(this.btnLists_Click);
            // 
            // toolStripLabel13
            // 
            this.toolStripLabel13.Name = "toolStripLabel13";
            this.toolStripLabel13.Size = new System.Drawing.Size(10, 36);
            this.toolStripLabel13.Text = " ";
            // 
            // btnTemplates
            // 
            this.btnTemplates.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTemplates.Image = ((System.Drawing.Image)(resources.GetObject("btnTemplates.Image")));
            this.btnTemplates.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTemplates.Name = "btnTemplates";
            this.btnTemplates.Size = new System.Drawing.Size(36, 36);
            this.btnTemplates.Text = "toolStripButton1";
            this.btnTemplates.ToolTipText = "View survey templates";
            this.btnTemplates.Click += new System.EventHandler(this.btnTemplates_Click_1);
            // 
            // toolStripLabel12
            // 
            this.toolStripLabel12.Name = "toolStripLabel12";
            this.toolStripLabel12.Size = new System.Drawing.Size(10, 36);
            this.toolStripLabel12.Text = " ";
            // 
            // ExitBtn
            // 
            this.ExitBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ExitBtn.Image = ((System.Drawing.Image)(resources.GetObject("ExitBtn.Image")));
            this.ExitBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExitBtn.Name = "ExitBtn";
            this.ExitBtn.Size = new System.Drawing.Size(36, 36);
            this.ExitBtn.ToolTipText = "Exit this fine program";
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // btnShowUsers
            // 
            this.btnShowUsers.Image = ((System.Drawing.Image)(resources.GetObject("btnShowUsers.Image")));
            this.btnShowUsers.Location = new System.Drawing.Point(16, 281);
            this.btnShowUsers.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnShowUsers.Name = "btnShowUsers";
            this.btnShowUsers.Size = new System.Drawing.Size(196, 63);
            this.btnShowUsers.TabIndex = 3;
            this.btnShowUsers.Text = "     Users";
            this.btnShowUsers.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnShowUsers.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnShowUsers, "Show users in the system");
            this.btnShowUsers.UseVisualStyleBackColor = true;
            this.btnShowUsers.Click += new System.EventHandler(this.btnShowUsers_Click);
            // 
            // btnShowClients
            // 
            this.btnShowClients.Image = ((System.Drawing.Image)(resources.GetObject("btnShowClients.Image")));
            this.btnShowClients.Location = new System.Drawing.Point(16, 139);
            this.btnShowClients.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnShowClients.Name = "btnShowClients";
            this.btnShowClients.Size = new System.Drawing.Size(196, 63);
            this.btnShowClients.TabIndex = 0;
            this.btnShowClients.Text = "     Clients";
            this.btnShowClients.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnShowClients.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnShowClients.UseVisualStyleBackColor = true;
            this.btnShowClients.Click += new System.EventHandler(this.btnShowClients_Click);
            // 
            // btnShowProjects
            // 
            this.btnShowProjects.Image = ((System.Drawing.Image)(resources.GetObject("btnShowProjects.Image")));
            this.btnShowProjects.Location = new System.Drawing.Point(16, 210);
            this.btnShowProjects.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnShowProjects.Name = "btnShowProjects";
            this.btnShowProjects.Size = new System.Drawing.Size(196, 63);
            this.btnShowProjects.TabIndex = 1;
            this.btnShowProjects.Text = "     Projects";
            this.btnShowProjects.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnShowProjects.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnShowProjects, "Show projects in the system");
            this.btnShowProjects.UseVisualStyleBackColor = true;
            this.btnShowProjects.Click += new System.EventHandler(this.btnShowProjects_Click);
            // 
            // btnShowReports
            // 
            this.btnShowReports.Image = ((System.Drawing.Image)(resources.GetObject("btnShowReports.Image")));
            this.btnShowReports.Location = new System.Drawing.Point(16, 457);
            this.btnShowReports.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnShowReports.Name = "btnShowReports";
            this.btnShowReports.Size = new System.Drawing.Size(196, 63);
            this.btnShowReports.TabIndex = 2;
            this.btnShowReports.Text = "     Reports";
            this.btnShowReports.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnShowReports.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnShowReports.UseVisualStyleBackColor = true;
            this.btnShowReports.Visible = false;
            this.btnShowReports.Click += new System.EventHandler(this.btnShowReports_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SL1,
            this.SL2,
            this.SL3,
            this.SL4,
            this.SL5,
            this.SL6,
            this.SL7,
            this.SPB});
            this.statusStrip1.Location = new System.Drawing.Point(0, 672);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1285, 26);
            this.statusStrip1.TabIndex = 25;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // SL1
            // 
            this.SL1.AutoSize = false;
            this.SL1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.SL1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.SL1.Name = "SL1";
            this.SL1.Size = new System.Drawing.Size(150, 21);
            this.SL1.Text = "SL1";
            // 
            // SL2
            // 
            this.SL2.AutoSize = false;
            this.SL2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.SL2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.SL2.Name = "SL2";
            this.SL2.Size = new System.Drawing.Size(150, 21);
            this.SL2.Text = "SL2";
            // 
            // SL3
            // 
            this.SL3.AutoSize = false;
            this.SL3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.SL3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.SL3.Name = "SL3";
            this.SL3.Size = new System.Drawing.Size(150, 21);
            this.SL3.Text = "SL3";
            // 
            // SL4
            // 
            this.SL4.AutoSize = false;
            this.SL4.AutoToolTip = true;
            this.SL4.BackColor = System.Drawing.SystemColors.ControlLight;
            this.SL4.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.SL4.Name = "SL4";
            this.SL4.Size = new System.Drawing.Size(150, 21);
            this.SL4.Text = "SL4";
            // 
            // SL5
            // 
            this.SL5.AutoSize = false;
            this.SL5.AutoToolTip = true;
            this.SL5.BackColor = System.Drawing.SystemColors.ControlLight;
            this.SL5.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.SL5.Name = "SL5";
            this.SL5.Size = new System.Drawing.Size(150, 21);
            this.SL5.Text = "SL5";
            // 
            // SL6
            // 
            this.SL6.AutoSize = false;
            this.SL6.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.SL6.Name = "SL6";
            this.SL6.Size = new System.Drawing.Size(150, 21);
            this.SL6.Text = "Internet Connection";
            // 
            // SL7
            // 
            this.SL7.AutoSize = false;
            this.SL7.AutoToolTip = true;
            this.SL7.BackColor = System.Drawing.SystemColors.ControlLight;
            this.SL7.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.SL7.Name = "SL7";
            this.SL7.Size = new System.Drawing.Size(150, 21);
            this.SL7.Text = "SMS";
            // 
            // SPB
            // 
            this.SPB.Name = "SPB";
            this.SPB.Size = new System.Drawing.Size(300, 20);
            // 
            // pusers
            // 
            this.pusers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pusers.Controls.Add(this.gUsers);
            this.pusers.Controls.Add(this.toolStrip2);
            this.pusers.Controls.Add(this.label8);
            this.pusers.Controls.Add(this.label1);
            this.pusers.Location = new System.Drawing.Point(231, 77);
            this.pusers.Name = "pusers";
            this.pusers.Size = new System.Drawing.Size(767, 570);
            this.pusers.TabIndex = 25;
            this.pusers.Visible = false;
            // 
            // gUsers
            // 
            this.gUsers.AllowUserToAddRows = false;
            this.gUsers.AllowUserToDeleteRows = false;
            this.gUsers.AllowUserToResizeRows = false;
            this.gUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gUsers.Location = new System.Drawing.Point(12, 81);
            this.gUsers.MultiSelect = false;
            this.gUsers.Name = "gUsers";
            this.gUsers.ReadOnly = true;
            this.gUsers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gUsers.Size = new System.Drawing.Size(742, 472);
            this.gUsers.TabIndex = 36;
            this.gUsers.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gUsers_CellDoubleClick);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewUser,
            this.btnDeleteUser,
            this.toolStripLabel2,
            this.btnLoadUsers});
            this.toolStrip2.Location = new System.Drawing.Point(12, 39);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(170, 39);
            this.toolStrip2.TabIndex = 35;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnNewUser
            // 
            this.btnNewUser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNewUser.Image = ((System.Drawing.Image)(resources.GetObject("btnNewUser.Image")));
            this.btnNewUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewUser.Name = "btnNewUser";
            this.btnNewUser.Size = new System.Drawing.Size(36, 36);
            this.btnNewUser.Text = "Options";
            this.btnNewUser.ToolTipText = "New user";
            this.btnNewUser.Click += new System.EventHandler(this.btnNewUser_Click);
            // 
            // btnDeleteUser
            // 
            this.btnDeleteUser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDeleteUser.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteUser.Image")));
            this.btnDeleteUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteUser.Name = "btnDeleteUser";
            this.btnDeleteUser.Size = new System.Drawing.Size(36, 36);
            this.btnDeleteUser.Text = "Options";
            this.btnDeleteUser.ToolTipText = "Delete user";
            this.btnDeleteUser.Click += new System.EventHandler(this.btnDeleteUser_Click);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(19, 36);
            this.toolStripLabel2.Text = "    ";
            // 
            // btnLoadUsers
            // 
            this.btnLoadUsers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLoadUsers.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadUsers.Image")));
            this.btnLoadUsers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLoadUsers.Name = "btnLoadUsers";
            this.btnLoadUsers.Size = new System.Drawing.Size(36, 36);
            this.btnLoadUsers.Text = "toolStripButton1";
            this.btnLoadUsers.ToolTipText = "Refresh users";
            this.btnLoadUsers.Click += new System.EventHandler(this.btnLoadUsers_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 17);
            this.label8.TabIndex = 30;
            this.label8.Text = "users";
            this.label8.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(208)))), ((int)(((byte)(241)))));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("Calibri", 16F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(742, 27);
            this.label1.TabIndex = 8;
            this.label1.Text = "SYSTEM USERS";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pClients
            // 
            this.pClients.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pClients.Controls.Add(this.label10);
            this.pClients.Controls.Add(this.toolStrip1);
            this.pClients.Controls.Add(this.gLinkedProjects);
            this.pClients.Controls.Add(this.gClients);
            this.pClients.Controls.Add(this.label9);
            this.pClients.Controls.Add(this.label2);
            this.pClients.Location = new System.Drawing.Point(1108, 650);
            this.pClients.Name = "pClients";
            this.pClients.Size = new System.Drawing.Size(767, 570);
            this.pClients.TabIndex = 25;
            this.pClients.Visible = false;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 399);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(104, 17);
            this.label10.TabIndex = 35;
            this.label10.Text = "Linked projects";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewClient,
            this.toolStripLabel1,
            this.btnRefreshClients});
            this.toolStrip1.Location = new System.Drawing.Point(12, 39);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(103, 39);
            this.toolStrip1.TabIndex = 34;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnNewClient
            // 
            this.btnNewClient.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNewClient.Image = ((System.Drawing.Image)(resources.GetObject("btnNewClient.Image")));
            this.btnNewClient.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewClient.Name = "btnNewClient";
            this.btnNewClient.Size = new System.Drawing.Size(36, 36);
            this.btnNewClient.Text = "Options";
            this.btnNewClient.ToolTipText = "New client";
            this.btnNewClient.Click += new System.EventHandler(this.btnNewClient_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(19, 36);
            this.toolStripLabel1.Text = "    ";
            // 
            // btnRefreshClients
            // 
            this.btnRefreshClients.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRefreshClients.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshClients.Image")));
            this.btnRefreshClients.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefreshClients.Name = "btnRefreshClients";
            this.btnRefreshClients.Size = new System.Drawing.Size(36, 36);
            this.btnRefreshClients.Text = "toolStripButton1";
            this.btnRefreshClients.ToolTipText = "Refresh client list";
            this.btnRefreshClients.Click += new System.EventHandler(this.btnRefreshClients_Click);
            // 
            // gLinkedProjects
            // 
            this.gLinkedProjects.AllowUserToAddRows = false;
            this.gLinkedProjects.AllowUserToDeleteRows = false;
            this.gLinkedProjects.AllowUserToResizeRows = false;
            this.gLinkedProjects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gLinkedProjects.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gLinkedProjects.Location = new System.Drawing.Point(12, 419);
            this.gLinkedProjects.MultiSelect = false;
            this.gLinkedProjects.Name = "gLinkedProjects";
            this.gLinkedProjects.ReadOnly = true;
            this.gLinkedProjects.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gLinkedProjects.Size = new System.Drawing.Size(742, 137);
            this.gLinkedProjects.TabIndex = 33;
            // 
            // gClients
            // 
            this.gClients.AllowUserToAddRows = false;
            this.gClients.AllowUserToDeleteRows = false;
            this.gClients.AllowUserToResizeRows = false;
            this.gClients.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gClients.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gClients.Location = new System.Drawing.Point(12, 81);
            this.gClients.MultiSelect = false;
            this.gClients.Name = "gClients";
            this.gClients.ReadOnly = true;
            this.gClients.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gClients.Size = new System.Drawing.Size(742, 311);
            this.gClients.TabIndex = 32;
            this.gClients.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gClients_CellClick);
            this.gClients.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gClients_CellDoubleClick);
            this.gClients.SelectionChanged += new System.EventHandler(this.gClients_SelectionChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, -1);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 17);
            this.label9.TabIndex = 31;
            this.label9.Text = "clients";
            this.label9.Visible = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(208)))), ((int)(((byte)(241)))));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("Calibri", 16F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(742, 27);
            this.label2.TabIndex = 8;
            this.label2.Text = "CLIENTS";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pProjects
            // 
            this.pProjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pProjects.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pProjects.Controls.Add(this.chkIncCompleted);
            this.pProjects.Controls.Add(this.toolStrip4);
            this.pProjects.Controls.Add(this.gLinkedSurveys);
            this.pProjects.Controls.Add(this.gProjects);
            this.pProjects.Controls.Add(this.toolStrip3);
            this.pProjects.Controls.Add(this.label3);
            this.pProjects.Controls.Add(this.label5);
            this.pProjects.Location = new System.Drawing.Point(248, 57);
            this.pProjects.Name = "pProjects";
            this.pProjects.Size = new System.Drawing.Size(887, 570);
            this.pProjects.TabIndex = 26;
            this.pProjects.Visible = false;
            // 
            // chkIncCompleted
            // 
            this.chkIncCompleted.AutoSize = true;
            this.chkIncCompleted.Location = new System.Drawing.Point(755, 54);
            this.chkIncCompleted.Name = "chkIncCompleted";
            this.chkIncCompleted.Size = new System.Drawing.Size(119, 21);
            this.chkIncCompleted.TabIndex = 73;
            this.chkIncCompleted.Text = "Incl Completed";
            this.chkIncCompleted.UseVisualStyleBackColor = true;
            this.chkIncCompleted.Visible = false;
            // 
            // toolStrip4
            // 
            this.toolStrip4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip4.AutoSize = false;
            this.toolStrip4.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip4.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel30,
            this.toolStripLabel28});
            this.toolStrip4.Location = new System.Drawing.Point(12, 399);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(862, 25);
            this.toolStrip4.TabIndex = 72;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // toolStripLabel30
            // 
            this.toolStripLabel30.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripLabel30.Name = "toolStripLabel30";
            this.toolStripLabel30.Size = new System.Drawing.Size(284, 22);
            this.toolStripLabel30.Text = "Linked surveys to be done on the selected project";
            // 
            // toolStripLabel28
            // 
            this.toolStripLabel28.Name = "toolStripLabel28";
            this.toolStripLabel28.Size = new System.Drawing.Size(16, 22);
            this.toolStripLabel28.Text = "   ";
            // 
            // gLinkedSurveys
            // 
            this.gLinkedSurveys.AllowUserToAddRows = false;
            this.gLinkedSurveys.AllowUserToDeleteRows = false;
            this.gLinkedSurveys.AllowUserToResizeRows = false;
            this.gLinkedSurveys.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gLinkedSurveys.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gLinkedSurveys.Location = new System.Drawing.Point(12, 425);
            this.gLinkedSurveys.MultiSelect = false;
            this.gLinkedSurveys.Name = "gLinkedSurveys";
            this.gLinkedSurveys.ReadOnly = true;
            this.gLinkedSurveys.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gLinkedSurveys.Size = new System.Drawing.Size(862, 137);
            this.gLinkedSurveys.TabIndex = 37;
            // 
            // gProjects
            // 
            this.gProjects.AllowUserToAddRows = false;
            this.gProjects.AllowUserToDeleteRows = false;
            this.gProjects.AllowUserToResizeRows = false;
            this.gProjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gProjects.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gProjects.Location = new System.Drawing.Point(12, 81);
            this.gProjects.MultiSelect = false;
            this.gProjects.Name = "gProjects";
            this.gProjects.ReadOnly = true;
            this.gProjects.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gProjects.Size = new System.Drawing.Size(862, 315);
            this.gProjects.TabIndex = 36;
            this.gProjects.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gProjects_CellDoubleClick);
            this.gProjects.SelectionChanged += new System.EventHandler(this.gProjects_SelectionChanged);
            // 
            // toolStrip3
            // 
            this.toolStrip3.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip3.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewProject,
            this.toolStripLabel8,
            this.toolStripLabel9,
            this.cClientList,
            this.toolStripLabel16,
            this.btnRefreshClientList,
            this.toolStripLabel11,
            this.btnLoadAllProjects,
            this.toolStripLabel3,
            this.btnProjectReport,
            this.toolStripLabel10,
            this.btnUpdateSiteData,
            this.toolStripLabel5,
            this.btnCreateReport,
            this.toolStripLabel4,
            this.btnExportProjects,
            this.btnExport,
            this.btnImport});
            this.toolStrip3.Location = new System.Drawing.Point(12, 39);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(727, 39);
            this.toolStrip3.TabIndex = 35;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // btnNewProject
            // 
            this.btnNewProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNewProject.Image = ((System.Drawing.Image)(resources.GetObject("btnNewProject.Image")));
            this.btnNewProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewProject.Name = "btnNewProject";
            this.btnNewProject.Size = new System.Drawing.Size(36, 36);
            this.btnNewProject.Text = "Options";
            this.btnNewProject.ToolTipText = "New project for selected client";
            this.btnNewProject.Click += new System.EventHandler(this.btnNewProject_Click);
            // 
            // toolStripLabel8
            // 
            this.toolStripLabel8.Name = "toolStripLabel8";
            this.toolStripLabel8.Size = new System.Drawing.Size(19, 36);
            this.toolStripLabel8.Text = "    ";
            // 
            // toolStripLabel9
            // 
            this.toolStripLabel9.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel9.Name = "toolStripLabel9";
            this.toolStripLabel9.Size = new System.Drawing.Size(60, 36);
            this.toolStripLabel9.Text = "Client list";
            // 
            // cClientList
            // 
            this.cClientList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cClientList.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cClientList.Name = "cClientList";
            this.cClientList.Size = new System.Drawing.Size(250, 39);
            this.cClientList.ToolTipText = "Show projects linked to this client";
            this.cClientList.SelectedIndexChanged += new System.EventHandler(this.cClientList_SelectedIndexChanged);
            this.cClientList.Click += new System.EventHandler(this.cClientList_Click);
            // 
            // toolStripLabel16
            // 
            this.toolStripLabel16.Name = "toolStripLabel16";
            this.toolStripLabel16.Size = new System.Drawing.Size(10, 36);
            this.toolStripLabel16.Text = " ";
            // 
            // btnRefreshClientList
            // 
            this.btnRefreshClientList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRefreshClientList.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshClientList.Image")));
            this.btnRefreshClientList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefreshClientList.Name = "btnRefreshClientList";
            this.btnRefreshClientList.Size = new System.Drawing.Size(36, 36);
            this.btnRefreshClientList.Text = "Options";
            this.btnRefreshClientList.ToolTipText = "Refresh client list";
            this.btnRefreshClientList.Click += new System.EventHandler(this.btnRefreshClientList_Click);
            // 
            // toolStripLabel11
            // 
            this.toolStripLabel11.Name = "toolStripLabel11";
            this.toolStripLabel11.Size = new System.Drawing.Size(10, 36);
            this.toolStripLabel11.Text = " ";
            // 
            // btnLoadAllProjects
            // 
            this.btnLoadAllProjects.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLoadAllProjects.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadAllProjects.Image")));
            this.btnLoadAllProjects.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLoadAllProjects.Name = "btnLoadAllProjects";
            this.btnLoadAllProjects.Size = new System.Drawing.Size(36, 36);
            this.btnLoadAllProjects.Text = "Options";
            this.btnLoadAllProjects.ToolTipText = "Load all projects";
            this.btnLoadAllProjects.Click += new System.EventHandler(this.btnLoadAllProjects_Click);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(10, 36);
            this.toolStripLabel3.Text = " ";
            // 
            // btnProjectReport
            // 
            this.btnProjectReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnProjectReport.Image = ((System.Drawing.Image)(resources.GetObject("btnProjectReport.Image")));
            this.btnProjectReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnProjectReport.Name = "btnProjectReport";
            this.btnProjectReport.Size = new System.Drawing.Size(36, 36);
            this.btnProjectReport.ToolTipText = "Show project details";
            this.btnProjectReport.Click += new System.EventHandler(this.btnProjectReport_Click);
            // 
            // toolStripLabel10
            // 
            this.toolStripLabel10.Name = "toolStripLabel10";
            this.toolStripLabel10.Size = new System.Drawing.Size(10, 36);
            this.toolStripLabel10.Text = " ";
            // 
            // btnUpdateSiteData
            // 
            this.btnUpdateSiteData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUpdateSiteData.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateSiteData.Image")));
            this.btnUpdateSiteData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpdateSiteData.Name = "btnUpdateSiteData";
            this.btnUpdateSiteData.Size = new System.Drawing.Size(36, 36);
            this.btnUpdateSiteData.Text = "Options";
            this.btnUpdateSiteData.ToolTipText = "Capture site survey data";
            this.btnUpdateSiteData.Click += new System.EventHandler(this.btnUpdateSiteData_Click);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(10, 36);
            this.toolStripLabel5.Text = " ";
            // 
            // btnCreateReport
            // 
            this.btnCreateReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCreateReport.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateReport.Image")));
            this.btnCreateReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCreateReport.Name = "btnCreateReport";
            this.btnCreateReport.Size = new System.Drawing.Size(36, 36);
            this.btnCreateReport.Text = "Options";
            this.btnCreateReport.ToolTipText = "Create final report";
            this.btnCreateReport.Click += new System.EventHandler(this.btnCreateReport_Click);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(10, 36);
            this.toolStripLabel4.Text = " ";
            // 
            // btnExportProjects
            // 
            this.btnExportProjects.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExportProjects.Image = ((System.Drawing.Image)(resources.GetObject("btnExportProjects.Image")));
            this.btnExportProjects.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExportProjects.Name = "btnExportProjects";
            this.btnExportProjects.Size = new System.Drawing.Size(36, 36);
            this.btnExportProjects.Text = "Options";
            this.btnExportProjects.ToolTipText = "Excel";
            this.btnExportProjects.Click += new System.EventHandler(this.btnExportProjects_Click);
            // 
            // btnExport
            // 
            this.btnExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(36, 36);
            this.btnExport.Text = "toolStripButton1";
            this.btnExport.ToolTipText = "Export project for off-line data capture";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            this.btnImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(36, 36);
            this.btnImport.Text = "toolStripButton1";
            this.btnImport.ToolTipText = "Import field data - overwrite existing results!";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(208)))), ((int)(((byte)(241)))));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Font = new System.Drawing.Font("Calibri", 16F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(12, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(862, 27);
            this.label3.TabIndex = 8;
            this.label3.Text = "PROJECTS";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, -1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 17);
            this.label5.TabIndex = 10;
            this.label5.Text = "projects";
            this.label5.Visible = false;
            // 
            // pReports
            // 
            this.pReports.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pReports.Controls.Add(this.gReport);
            this.pReports.Controls.Add(this.toolStrip5);
            this.pReports.Controls.Add(this.label4);
            this.pReports.Controls.Add(this.REPORTS);
            this.pReports.Location = new System.Drawing.Point(1215, 596);
            this.pReports.Name = "pReports";
            this.pReports.Size = new System.Drawing.Size(767, 570);
            this.pReports.TabIndex = 27;
            this.pReports.Visible = false;
            // 
            // gReport
            // 
            this.gReport.AllowUserToAddRows = false;
            this.gReport.AllowUserToDeleteRows = false;
            this.gReport.AllowUserToResizeRows = false;
            this.gReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gReport.Location = new System.Drawing.Point(12, 81);
            this.gReport.MultiSelect = false;
            this.gReport.Name = "gReport";
            this.gReport.ReadOnly = true;
            this.gReport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gReport.Size = new System.Drawing.Size(742, 469);
            this.gReport.TabIndex = 37;
            // 
            // toolStrip5
            // 
            this.toolStrip5.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip5.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton2,
            this.toolStripLabel6,
            this.toolStripLabel7,
            this.cUsersList});
            this.toolStrip5.Location = new System.Drawing.Point(12, 39);
            this.toolStrip5.Name = "toolStrip5";
            this.toolStrip5.Size = new System.Drawing.Size(414, 39);
            this.toolStrip5.TabIndex = 36;
            this.toolStrip5.Text = "toolStrip5";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton2.Text = "Options";
            this.toolStripButton2.ToolTipText = "New client";
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(19, 36);
            this.toolStripLabel6.Text = "    ";
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(95, 36);
            this.toolStripLabel7.Text = "Available users";
            // 
            // cUsersList
            // 
            this.cUsersList.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cUsersList.Name = "cUsersList";
            this.cUsersList.Size = new System.Drawing.Size(250, 39);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 17);
            this.label4.TabIndex = 9;
            this.label4.Text = "reports";
            this.label4.Visible = false;
            // 
            // REPORTS
            // 
            this.REPORTS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.REPORTS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(208)))), ((int)(((byte)(241)))));
            this.REPORTS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.REPORTS.Font = new System.Drawing.Font("Calibri", 16F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.REPORTS.Location = new System.Drawing.Point(12, 12);
            this.REPORTS.Name = "REPORTS";
            this.REPORTS.Size = new System.Drawing.Size(742, 27);
            this.REPORTS.TabIndex = 8;
            this.REPORTS.Text = "REPORTS";
            this.REPORTS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(208)))), ((int)(((byte)(241)))));
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Font = new System.Drawing.Font("Calibri", 16F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(448, 253);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(464, 51);
            this.lblStatus.TabIndex = 28;
            this.lblStatus.Text = "Stand by ... loading data ...";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(456, 195);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(148, 24);
            this.label6.TabIndex = 29;
            this.label6.Text = "Loading data...";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1285, 698);
            this.Controls.Add(this.pusers);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pProjects);
            this.Controls.Add(this.pClients);
            this.Controls.Add(this.pReports);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnShowReports);
            this.Controls.Add(this.btnShowProjects);
            this.Controls.Add(this.btnShowClients);
            this.Controls.Add(this.btnShowUsers);
            this.Controls.Add(this.AStstrip);
            this.Controls.Add(this.label6);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "MainForm";
            this.Text = "KONSULT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.main_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.main_Load);
            this.AStstrip.ResumeLayout(false);
            this.AStstrip.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pusers.ResumeLayout(false);
            this.pusers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gUsers)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.pClients.ResumeLayout(false);
            this.pClients.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gLinkedProjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gClients)).EndInit();
            this.pProjects.ResumeLayout(false);
            this.pProjects.PerformLayout();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gLinkedSurveys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gProjects)).EndInit();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.pReports.ResumeLayout(false);
            this.pReports.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gReport)).EndInit();
            this.toolStrip5.ResumeLayout(false);
            this.toolStrip5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip AStstrip;
        private System.Windows.Forms.ToolStripButton ExitBtn;
        private System.Windows.Forms.Button btnShowUsers;
        private System.Windows.Forms.Button btnShowClients;
        private System.Windows.Forms.Button btnShowProjects;
        private System.Windows.Forms.Button btnShowReports;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel SL2;
        private System.Windows.Forms.ToolStripStatusLabel SL3;
        private System.Windows.Forms.ToolStripStatusLabel SL4;
        private System.Windows.Forms.ToolStripStatusLabel SL5;
        private System.Windows.Forms.ToolStripStatusLabel SL7;
        private System.Windows.Forms.ToolStripStatusLabel SL6;
        private System.Windows.Forms.Panel pusers;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pClients;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pProjects;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pReports;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label REPORTS;
        private System.Windows.Forms.DataGridView gUsers;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnNewUser;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnNewClient;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.DataGridView gLinkedProjects;
        private System.Windows.Forms.DataGridView gClients;
        private System.Windows.Forms.DataGridView gLinkedSurveys;
        private System.Windows.Forms.DataGridView gProjects;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton btnNewProject;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel30;
        private System.Windows.Forms.ToolStripLabel toolStripLabel28;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridView gReport;
        private System.Windows.Forms.ToolStrip toolStrip5;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.ToolStripLabel toolStripLabel7;
        private System.Windows.Forms.ToolStripComboBox cUsersList;
        private System.Windows.Forms.ToolStripLabel toolStripLabel8;
        private System.Windows.Forms.ToolStripLabel toolStripLabel9;
        private System.Windows.Forms.ToolStripComboBox cClientList;
        private System.Windows.Forms.ToolStripButton btnRefreshClientList;
        private System.Windows.Forms.ToolStripButton btnLoadAllProjects;
        private System.Windows.Forms.ToolStripButton btnLoadUsers;
        private System.Windows.Forms.ToolStripButton btnRefreshClients;
        private System.Windows.Forms.ToolStripButton btnUpdateSiteData;
        private System.Windows.Forms.CheckBox chkIncCompleted;
        private System.Windows.Forms.ToolStripButton btnShowConfigSettings;
        private System.Windows.Forms.ToolStripButton btnExportProjects;
        private System.Windows.Forms.ToolStripButton btnInstruments;
        private System.Windows.Forms.ToolStripButton btnProjectReport;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ToolStripButton btnLists;
        private System.Windows.Forms.ToolStripButton btnTemplates;
        private System.Windows.Forms.ToolStripButton btnCreateReport;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ToolStripLabel toolStripLabel15;
        private System.Windows.Forms.ToolStripLabel toolStripLabel14;
        private System.Windows.Forms.ToolStripLabel toolStripLabel13;
        private System.Windows.Forms.ToolStripLabel toolStripLabel12;
        private System.Windows.Forms.ToolStripLabel toolStripLabel16;
        private System.Windows.Forms.ToolStripLabel toolStripLabel11;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel10;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripButton btnExport;
        private System.Windows.Forms.ToolStripButton btnImport;
        private System.Windows.Forms.ToolStripProgressBar SPB;
        private System.Windows.Forms.ToolStripStatusLabel SL1;
        private System.Windows.Forms.ToolStripButton btnDeleteUser;
    }
}
