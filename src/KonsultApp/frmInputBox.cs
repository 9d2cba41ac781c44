// PLACEHOLDER: to be replaced by the real form
using System.Windows.Forms;

namespace KonsultApp
{
    public class frmInputBox : Form
    {
        public string InputText = ""; public bool result;
        public frmInputBox(string lPrompt, string lCaption, string lDefault, bool showlarge) { }
    }
}
