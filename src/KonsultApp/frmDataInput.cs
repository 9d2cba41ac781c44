// PLACEHOLDER: to be replaced by the real form
using System.Windows.Forms;

namespace KonsultApp
{
    public class frmDataInput : Form
    {
        public string dataresult = "";
        public frmDataInput(string caption, string type, string options, string existing) { }
    }
}
