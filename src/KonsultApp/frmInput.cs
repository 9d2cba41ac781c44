// PLACEHOLDER: to be replaced by the real form
using System.Windows.Forms;

namespace KonsultApp
{
    public class frmInput : Form
    {
        public string InputText = "";
        public frmInput(string lPrompt, string lCaption, string lDefault) { }
    }
}
