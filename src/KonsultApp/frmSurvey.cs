// PLACEHOLDER: to be replaced by the real form
using System.Windows.Forms;

namespace KonsultApp
{
    public class frmSurvey : Form
    {
        
        public frmSurvey() { }
    }
}
