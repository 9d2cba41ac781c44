namespace KonsultApp
{
    partial class frmProjectDataInput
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjectDataInput));
            this.btnTestCellSplitting = new System.Windows.Forms.Button();
            this.lblPNo = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblClient = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lSurveys = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.PB = new System.Windows.Forms.ProgressBar();
            this.btnSaveNewOrder = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnDeleteRow = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnTestCellSplitting
            // 
            this.btnTestCellSplitting.Location = new System.Drawing.Point(206, 85);
            this.btnTestCellSplitting.Name = "btnTestCellSplitting";
            this.btnTestCellSplitting.Size = new System.Drawing.Size(172, 29);
            this.btnTestCellSplitting.TabIndex = 97;
            this.btnTestCellSplitting.Text = "Test cell splitting";
            this.btnTestCellSplitting.UseVisualStyleBackColor = true;
            // 
            // lblPNo
            // 
            this.lblPNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPNo.Location = new System.Drawing.Point(21, 115);
            this.lblPNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPNo.Name = "lblPNo";
            this.lblPNo.Size = new System.Drawing.Size(357, 25);
            this.lblPNo.TabIndex = 96;
            this.lblPNo.Text = "lblPNo";
            this.lblPNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(18, 98);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(154, 17);
            this.label3.TabIndex = 95;
            this.label3.Text = "PROJECT NUMBER:";
            // 
            // lblClient
            // 
            this.lblClient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblClient.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClient.Location = new System.Drawing.Point(21, 36);
            this.lblClient.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(357, 46);
            this.lblClient.TabIndex = 94;
            this.lblClient.Text = "lblClient";
            this.lblClient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(18, 19);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 17);
            this.label1.TabIndex = 93;
            this.label1.Text = "CLIENT:";
            // 
            // lSurveys
            // 
            this.lSurveys.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSurveys.FormattingEnabled = true;
            this.lSurveys.ItemHeight = 20;
            this.lSurveys.Location = new System.Drawing.Point(395, 14);
            this.lSurveys.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lSurveys.Name = "lSurveys";
            this.lSurveys.Size = new System.Drawing.Size(376, 144);
            this.lSurveys.TabIndex = 0;
            this.lSurveys.SelectedIndexChanged += new System.EventHandler(this.lSurveys_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.PB);
            this.groupBox2.Controls.Add(this.btnSaveNewOrder);
            this.groupBox2.Controls.Add(this.btnMoveDown);
            this.groupBox2.Controls.Add(this.btnMoveUp);
            this.groupBox2.Controls.Add(this.btnDeleteRow);
            this.groupBox2.Controls.Add(this.btnClose);
            this.groupBox2.Controls.Add(this.btnExcel);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(12, 353);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(959, 85);
            this.groupBox2.TabIndex = 98;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Data input options";
            // 
            // PB
            // 
            this.PB.Location = new System.Drawing.Point(199, 17);
            this.PB.Name = "PB";
            this.PB.Size = new System.Drawing.Size(144, 8);
            this.PB.TabIndex = 109;
            // 
            // btnSaveNewOrder
            // 
            this.btnSaveNewOrder.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveNewOrder.Image")));
            this.btnSaveNewOrder.Location = new System.Drawing.Point(197, 26);
            this.btnSaveNewOrder.Margin = new System.Windows.Forms.Padding(4);
            this.btnSaveNewOrder.Name = "btnSaveNewOrder";
            this.btnSaveNewOrder.Size = new System.Drawing.Size(147, 41);
            this.btnSaveNewOrder.TabIndex = 2;
            this.btnSaveNewOrder.Text = "Save order";
            this.btnSaveNewOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.btnSaveNewOrder, "Save the last row move");
            this.btnSaveNewOrder.UseVisualStyleBackColor = true;
            this.btnSaveNewOrder.Click += new System.EventHandler(this.btnSaveNewOrder_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.Image")));
            this.btnMoveDown.Location = new System.Drawing.Point(103, 26);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(87, 41);
            this.btnMoveDown.TabIndex = 1;
            this.btnMoveDown.Text = "Move";
            this.btnMoveDown.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.btnMoveDown, "Select a \'sub\' cell and move the row down");
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.Image")));
            this.btnMoveUp.Location = new System.Drawing.Point(9, 26);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(88, 41);
            this.btnMoveUp.TabIndex = 0;
            this.btnMoveUp.Text = "Move";
            this.btnMoveUp.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.btnMoveUp, "Select a \'sub\' cell and move the row up");
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnDeleteRow
            // 
            this.btnDeleteRow.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteRow.Image")));
            this.btnDeleteRow.Location = new System.Drawing.Point(352, 26);
            this.btnDeleteRow.Margin = new System.Windows.Forms.Padding(4);
            this.btnDeleteRow.Name = "btnDeleteRow";
            this.btnDeleteRow.Size = new System.Drawing.Size(123, 41);
            this.btnDeleteRow.TabIndex = 3;
            this.btnDeleteRow.Text = "Del row";
            this.btnDeleteRow.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.btnDeleteRow, "Select a \'sub\' cell to delete the row data record");
            this.btnDeleteRow.UseVisualStyleBackColor = true;
            this.btnDeleteRow.Click += new System.EventHandler(this.btnDeleteRow_Click_1);
            // 
            // btnClose
            // 
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(534, 26);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(43, 41);
            this.btnClose.TabIndex = 5;
            this.toolTip1.SetToolTip(this.btnClose, "Return to the main page");
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnExcel.Image")));
            this.btnExcel.Location = new System.Drawing.Point(483, 26);
            this.btnExcel.Margin = new System.Windows.Forms.Padding(4);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(43, 41);
            this.btnExcel.TabIndex = 4;
            this.toolTip1.SetToolTip(this.btnExcel, "Export this grid to excel");
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // frmProjectDataInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(983, 450);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnTestCellSplitting);
            this.Controls.Add(this.lblPNo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblClient);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lSurveys);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmProjectDataInput";
            this.Text = "Project Data";
            this.Load += new System.EventHandler(this.frmProjectDataInput_Load);
            this.Resize += new System.EventHandler(this.frmProjectDataInput_Resize);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblPNo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lSurveys;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.Button btnSaveNewOrder;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnDeleteRow;
        private System.Windows.Forms.ProgressBar PB;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
