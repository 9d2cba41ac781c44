// PLACEHOLDER: to be replaced by the real form
using System.Windows.Forms;

namespace KonsultApp
{
    public class frmListDataSelection : Form
    {
        public string result = "";
        public frmListDataSelection(int listId, string existing) { }
    }
}
