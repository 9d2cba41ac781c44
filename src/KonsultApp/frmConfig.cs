// PLACEHOLDER: to be replaced by the real form
using System.Windows.Forms;

namespace KonsultApp
{
    public class frmConfig : Form
    {
        
        public frmConfig() { }
    }
}
