/*
 * Fills one grid with records fetched through WebserviceHelper.GetItem, one button per record
 * type, and resets a user's password. Each list handler builds a request object of the wanted type
 * and sets at most one id field, parsed by ncSystem.StrInt from that handler's own text box. It
 * then binds the returned list to gData, replacing whatever was shown before. The password reset
 * reads a user id from a prompt and fetches that user. After the operator confirms, it writes a
 * copy with the new password back through WebserviceHelper.AddItem.
 */
using System;
using System.Windows.Forms;
using ServiceStack.ServiceClient.Web;
using KonsultApp.BusinessObjects;
using KonsultApp.BusinessObjects.DTO;

namespace KonsultApp
{
    public partial class frmRawData : Form
    {
        private static JsonServiceClient client = null;
        public frmRawData() { InitializeComponent(); }

        /// <summary>
        /// Each "list all" handler sends a new object with no field set by this form.
        /// </summary>
        private void btnGetUsers_Click(object sender, EventArgs e) { gData.DataSource = WebserviceHelper.GetItem<User>(new User()); }
        private void btnListAllProjects_Click(object sender, EventArgs e) { gData.DataSource = WebserviceHelper.GetItem<Project>(new Project()); }
        private void btnListAllInstruments_Click(object sender, EventArgs e) { gData.DataSource = WebserviceHelper.GetItem<Instrument>(new Instrument()); }
        private void btnListAllTemplates_Click(object sender, EventArgs e) { gData.DataSource = WebserviceHelper.GetItem<SurveyTemplate>(new SurveyTemplate()); }
        private void btnListAllSurveys_Click(object sender, EventArgs e) { gData.DataSource = WebserviceHelper.GetItem<Survey>(new Survey()); }
        private void btnListProjectInstruments_Click(object sender, EventArgs e)
        {
            // Reads txt1, whose designer default is "0"; the parsed value is the only filter this
            // request sets.
            var id = ncSystem.StrInt(txt1.Text);
            gData.DataSource = WebserviceHelper.GetItem<SurveyInstrument>(new SurveyInstrument() {SurveyId = id });
        }
        private void btnListTemplateItems_Click(object sender, EventArgs e)
        {
            var id = ncSystem.StrInt(txt2.Text);
            gData.DataSource = WebserviceHelper.GetItem<SurveyTemplateItem>(new SurveyTemplateItem() { SurveyTemplateId = id });
        }
        private void btnListProjectSurveys_Click(object sender, EventArgs e)
        {
            var id = ncSystem.StrInt(txt4.Text);
            gData.DataSource = WebserviceHelper.GetItem<Survey>(new Survey() { ProjectId = id });
        }

        private void btnListSurveyItems_Click(object sender, EventArgs e)
        {
            var id = ncSystem.StrInt(txt6.Text);
            gData.DataSource = WebserviceHelper.GetItem<SurveyItem>(new SurveyItem() { SurveyId = id });
        }

        private void btnListProjectConsultants_Click(object sender, EventArgs e)
        {
            var id = ncSystem.StrInt(txt3.Text);
            gData.DataSource = WebserviceHelper.GetItem<ProjectTeam>(new ProjectTeam() { ProjectId = id });
        }

        private void btnListSurveyConsultants_Click(object sender, EventArgs e)
        {
            // Uses the same ProjectTeam type as the project-team button, but filters by SurveyId
            // from txt5 instead of ProjectId.
            var id = ncSystem.StrInt(txt5.Text);
            gData.DataSource = WebserviceHelper.GetItem<ProjectTeam>(new ProjectTeam() { SurveyId = id });
        }

        private void btnUpdatePassword_Click(object sender, EventArgs e)
        {
            var uid = MainForm.jInput("User id", "Reset password", "");
            var u = ncSystem.StrInt(uid);
            // A zero id from the prompt ends the reset before any service call.
            if (u == 0) return;
            var list = WebserviceHelper.GetItem<User>(new User() { Id = u });
            // Zero matches and several matches both show "User not found", so only a single
            // matching user goes on.
            if (list.Count != 1)
            {
                MessageBox.Show("User not found");
                return;
            }
            // The record sent back is rebuilt field by field from the fetched user. Only Password,
            // taken from txtPassword, and DateEdited, set to today, differ. A User field not
            // copied here is not carried over.
            User d = new User();
            d.Id = u;
            d.Active = list[0].Active;
            d.Cell = list[0].Cell;
            d.CompanyId = list[0].CompanyId;
            d.DateCreated = list[0].DateCreated;
            d.DateEdited = DateTime.Today;
            d.Designation = list[0].Designation;
            d.Email = list[0].Email;
            d.IDNumber = list[0].IDNumber;
            d.Name = list[0].Name;
            d.Note = list[0].Note;
            d.Password = txtPassword.Text;
            d.Surname = list[0].Surname;
            d.Username = list[0].Username;

            var q = MessageBox.Show("Sure to update password for " + d.Username + "?", "UPDATE PASSWORD", MessageBoxButtons.YesNo,MessageBoxIcon.Question);
            // Answering No returns before anything is written.
            if (q == DialogResult.No) return;
            var outitem = WebserviceHelper.AddItem<User>(d);
            // A null result, or one whose Id is 0, counts as a failed write.
            if (outitem == null || outitem.Id == 0)
            {
                MessageBox.Show("Cannot write to cloud?", "Error");
                return;
            }
            MessageBox.Show("Updated password successfully");
        }
    }
}
