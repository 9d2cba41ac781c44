// PLACEHOLDER: to be replaced by the real form
using System.Windows.Forms;

namespace KonsultApp
{
    public class frmProject : Form
    {
        public KonsultApp.BusinessObjects.DTO.Project result = new KonsultApp.BusinessObjects.DTO.Project { Id = 0 };
        public frmProject(int pid, string caption, int cid) { }
    }
}
