// PLACEHOLDER: to be replaced by the real form
using System.Windows.Forms;

namespace KonsultApp
{
    public class frmU : Form
    {
        public KonsultApp.BusinessObjects.DTO.User newuser = new KonsultApp.BusinessObjects.DTO.User();
        public frmU(string id) { }
    }
}
