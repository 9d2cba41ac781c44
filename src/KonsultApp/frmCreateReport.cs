// PLACEHOLDER: to be replaced by the real form
using System.Windows.Forms;

namespace KonsultApp
{
    public class frmCreateReport : Form
    {
        
        public frmCreateReport(int pid, string projectdata, string title, string sids) { }
    }
}
