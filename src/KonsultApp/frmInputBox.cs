/*
 * Prompt used by MainForm.jInputBox (and, as frmInput, by jInput). OK sets result and
 * DialogResult.OK and copies the text to InputText; Cancel leaves result false, so the caller
 * keeps its default. With showlarge the text box is a
 * multi-line box where Enter starts a new line.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KonsultApp
{
    public class frmInputBox : Form
    {
        /// <summary>
        /// InputText holds lDefault until OK is pressed, so reading it after Cancel gives back the
        /// default.
        /// </summary>
        public string InputText = "";
        /// <summary>
        /// The flag turns true only in btnOK_Click.
        /// </summary>
        public bool result = false;

        public frmInputBox(string lPrompt, string lCaption, string lDefault, bool showlarge)
        {
            InitializeComponent();
            this.Text = lCaption;
            lblPrompt.Text = lPrompt;
            InputText = lDefault;

            if (showlarge)
            {
                // The box grows by 150 pixels and the buttons and form follow it down.
                txtInput.Multiline = true;
                // AcceptsReturn, together with clearing AcceptButton, makes Enter type a new line
                // instead of pressing OK, so the user must click OK.
                txtInput.AcceptsReturn = true;
                txtInput.ScrollBars = ScrollBars.Vertical;
                txtInput.Height += 150;
                btnOK.Top += 150;
                btnCancel.Top += 150;
                // The client height grows from 136 to 286 so the moved buttons stay inside the
                // form.
                this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + 150);
                this.AcceptButton = null;
            }
            txtInput.Text = lDefault;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            InputText = txtInput.Text;
            result = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            result = false;
            // DialogResult is not set here; Close on a modal form returns Cancel, and Esc also
            // lands here through CancelButton.
            this.Close();
        }

        #region DESIGNER
        private Label lblPrompt;
        private TextBox txtInput;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.lblPrompt = new Label();
            this.txtInput = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.Location = new Point(12, 12);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new Size(496, 40);
            this.lblPrompt.Text = "Prompt";
            // 
            // txtInput
            // 
            this.txtInput.Location = new Point(12, 58);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new Size(496, 23);
            this.txtInput.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(332, 94);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(423, 94);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmInputBox
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(520, 136);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInputBox";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
