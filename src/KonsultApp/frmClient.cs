// PLACEHOLDER: to be replaced by the real form
using System.Windows.Forms;

namespace KonsultApp
{
    public class frmClient : Form
    {
        public KonsultApp.BusinessObjects.DTO.Client newclient = new KonsultApp.BusinessObjects.DTO.Client();
        public frmClient(string id) { }
    }
}
