// PLACEHOLDER: to be replaced by the real form
using System.Windows.Forms;

namespace KonsultApp
{
    public class ExportProject : Form
    {
        
        public ExportProject(string header, string client, string projectNo, string details, int pid, string exportFile) { }
    }
}
