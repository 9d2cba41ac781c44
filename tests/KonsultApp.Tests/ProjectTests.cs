/*
 * Walks the template window and the project window through their handlers, then checks what
 * reached the shared web service. Templates and projects are set up directly through
 * WebserviceHelper when a test only needs them to exist, and through the forms when their
 * behaviour is under test. Dialog opens a modal form through the program and runs a test's steps
 * on it, Pick chooses a combo entry by its exact text, and Template makes a two-item template
 * whose items are stored out of IX order.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KonsultApp.BusinessObjects.DTO;
using Xunit;

namespace KonsultApp.Tests
{
    [Collection("Konsult")]
    public class ProjectTests
    {
        [Fact]
        public void A_template_gets_one_item_of_each_type_that_are_edited_and_deleted_with_it()
        {
            // The linked item's option names this list by its id and name, so the list must exist
            // first.
            int listId = (int)WebserviceHelper.AddItem(new LinkedList { LinkedListName = "Defects" }).Id;
            string[,] six = {
                { "Room temperature", "value", "" },
                { "Remarks", "text", "" },
                { "Lighting", "options", "Good,Fair,Poor" },
                { "Hazards", "check", "Dust,Noise" },
                { "Defects found", "linked", listId + ",Defects" },
                { "Rooms", "object", "[{\"header\":\"Room\",\"itype\":\"text\",\"ioptions\":[]},{\"header\":\"Finish\",\"itype\":\"options\",\"ioptions\":[\"Good\",\"Poor\"]}]" } };
            // tid is set inside the dialog callback and read after the dialog has closed.
            int tid = 0;

            MainForm main = Ui.OpenMain();
            // btnTemplates_Click_1 opens the template window modally, so every step on it runs in
            // the callback.
            Dialog<frmSurvey>(() => Ui.Click(main, "btnTemplates_Click_1"), f =>
            {
                Ui.Get<TextBox>(f, "txtTitle").Text = "Office audit";
                Ui.Get<TextBox>(f, "txtType").Text = "Building";
                Ui.Click(f, "btnAddTemplate_Click");
                // Adding a template leaves it selected in the list, and its id is read from that
                // selection.
                tid = ((itemData)Ui.Get<ListBox>(f, "lTemplates").SelectedItem)._itemData;
                // The six items are saved in table order, so they must get IX 1 to 6 in that
                // order.
                for (int i = 0; i < 6; i++)
                {
                    Ui.Get<TextBox>(f, "txtQuestion").Text = six[i, 0];
                    Ui.Get<ComboBox>(f, "cItemType").SelectedItem = six[i, 1];
                    Ui.Get<TextBox>(f, "txtOption").Text = six[i, 2];
                    Ui.Click(f, "btnSaveItem_Click");
                }

                // edit the check item, then rename the template
                Ui.Call(f, "gItems_CellDoubleClick", null, new DataGridViewCellEventArgs(2, 3));
                Ui.Get<TextBox>(f, "txtOption").Text = "Dust,Noise,Heat";
                Ui.Click(f, "btnSaveItem_Click");
                Ui.Get<TextBox>(f, "txtTitle").Text = "Office audit 2";
                Ui.Click(f, "btnRenameTemplate_Click");
            });
            main.Hide();

            // Assert.Single also proves the rename changed the template rather than adding
            // another.
            Assert.Equal("Office audit 2", Assert.Single(WebserviceHelper.GetItem(new SurveyTemplate { Id = tid })).SurveyTitle);
            var items = WebserviceHelper.GetItem(new SurveyTemplateItem { SurveyTemplateId = tid }).OrderBy(x => x.IX).ToList();
            Assert.Equal(new int?[] { 1, 2, 3, 4, 5, 6 }, items.Select(x => x.IX));
            Assert.Equal(Enumerable.Range(0, 6).Select(i => six[i, 1]), items.Select(x => x.ItemType));
            Assert.Equal("Dust,Noise,Heat", items[3].ItemOption);
            // The object item's column JSON must be stored exactly as typed.
            Assert.Equal(six[5, 2], items[5].ItemOption);

            // A fresh template window, shown without the main window, loads the template again
            // from the service.
            var form = new frmSurvey();
            form.Show();
            ListBox lt = Ui.Get<ListBox>(form, "lTemplates");
            lt.SelectedIndex = lt.Items.Cast<itemData>().ToList().FindIndex(x => x._itemData == tid);
            DataGridView g = Ui.Get<DataGridView>(form, "gItems");
            // Making row 0 the current cell chooses the first item for deletion.
            g.CurrentCell = g[2, 0];
            Ui.Click(form, "btnDeleteItem_Click");
            Assert.Equal(5, WebserviceHelper.GetItem(new SurveyTemplateItem { SurveyTemplateId = tid }).Count);
            // Deleting the template must also delete its five remaining items.
            Ui.Click(form, "btnDeleteTemplate_Click");
            Assert.Empty(WebserviceHelper.GetItem(new SurveyTemplate { Id = tid }));
            Assert.Empty(WebserviceHelper.GetItem(new SurveyTemplateItem { SurveyTemplateId = tid }));
            form.Dispose();
        }

        [Fact]
        public void A_new_project_is_made_edited_staffed_and_reported_from_the_main_window()
        {
            Client client = WebserviceHelper.AddItem(new Client { ClientName = "Delta Foods", CompanyId = 1, Active = true });
            // The template's options item is stored at IX 2 before its value item at IX 1.
            SurveyTemplate t = Template("Cold room survey");
            WebserviceHelper.AddItem(new Instrument { InstrumentName = "Thermometer", InstrumentType = "Digital", SerialNumber = "TH-7" });

            MainForm main = Ui.OpenMain();
            ToolStripComboBox clients = Ui.Get<ToolStripComboBox>(main, "cClientList");
            // The new project gets the client chosen in the toolbar list, and that client's name
            // shows in the project grid's third column.
            clients.SelectedIndex = clients.Items.Cast<itemData>().ToList().FindIndex(x => x._itemData == client.Id);
            Dialog<frmProject>(() => Ui.Click(main, "btnNewProject_Click"), f =>
            {
                Ui.Get<TextBox>(f, "txtProjectNumber").Text = "DF-001";
                Ui.Get<TextBox>(f, "txtPONumber").Text = "PO-1";
                Ui.Click(f, "btnSave_Click");
            });
            Assert.Equal("Success: New project created", Ui.Last);
            DataGridView gp = Ui.Get<DataGridView>(main, "gProjects");
            // Single fails if the project number appears in more than one row.
            int r = Enumerable.Range(0, gp.RowCount).Single(i => (string)gp[1, i].Value == "DF-001");
            Assert.Equal("Delta Foods", gp[2, r].Value);

            // Double-clicking the project number cell opens the same project form for editing.
            Dialog<frmProject>(() => Ui.Call(main, "gProjects_CellDoubleClick", null, new DataGridViewCellEventArgs(1, r)), f =>
            {
                Ui.Get<TextBox>(f, "txtPONumber").Text = "PO-2";
                Ui.Click(f, "btnSave_Click");
                Pick(Ui.Get<ComboBox>(f, "cTemplates"), "Cold room survey");
                Ui.Click(f, "btnAddSurvey_Click");
                Pick(Ui.Get<ComboBox>(f, "cUsers"), "System Administrator");
                foreach (string role in new[] { "Consultant", "Team Leader" })
                {
                    Pick(Ui.Get<ComboBox>(f, "cRoles"), role);
                    Ui.Click(f, "btnAddMember_Click");
                }
                // Instruments are listed as their name followed by the serial number in
                // parentheses.
                Pick(Ui.Get<ComboBox>(f, "cInstruments"), "Thermometer (TH-7)");
                Ui.Click(f, "btnAddInstrument_Click");
            });
            Assert.Equal("Finish: Updated successfully", Ui.Last);
            Assert.Equal("PO-2", gp[3, r].Value);

            DataGridView gs = Ui.Get<DataGridView>(main, "gLinkedSurveys");
            Assert.Equal("Cold room survey", gs[1, 0].Value);
            // A survey that has just been added shows nothing in the fifth column.
            Assert.Equal("", gs[4, 0].Value);
            var copied = WebserviceHelper.GetItem(new SurveyItem { SurveyId = (int)gs[0, 0].Value }).OrderBy(x => x.IX);
            // Copied items are ordered by IX, so the value item comes first even though the
            // template stored it second.
            Assert.Equal(new[] { "value:", "options:Ok,Too warm" }, copied.Select(x => x.Type + ":" + x.ItemOption));

            gp.CurrentCell = gp[1, r];
            // The report is written to C:/temp/temp.txt; ClickThenOpen swallows the failure of
            // opening it afterwards.
            Ui.ClickThenOpen(main, "btnProjectReport_Click");
            string report = File.ReadAllText("C:/temp/temp.txt");
            foreach (string line in new[] { "Cold room survey", "Instrument: Thermometer", "System (Consultant)", "System (Team Leader)" })
                Assert.Contains(line, report);
            // a member whose user was deleted since
            User gone = WebserviceHelper.AddItem(new User { Name = "Gone", Username = "gone", Active = true });
            // The project id is read as text from the grid's first column; this member has no
            // survey and the Consultant role.
            WebserviceHelper.AddItem(new ProjectTeam { ProjectId = int.Parse((string)gp[0, r].Value), UserId = gone.Id, UserRoleId = WebserviceHelper.GetItem(new UserRole { Role = "Consultant" })[0].Id });
            // Once its user is deleted, the member's name can no longer be looked up, yet the
            // report must still list a line with its role.
            WebserviceHelper.DeleteItem(new User { Id = gone.Id });
            Ui.ClickThenOpen(main, "btnProjectReport_Click");
            Assert.Contains("3   (Consultant)", File.ReadAllText("C:/temp/temp.txt"));

            Form opened = null;
            // Double-clicking the client cell opens a different form, and the callback only
            // records which one.
            Dialog<Form>(() => Ui.Call(main, "gProjects_CellDoubleClick", null, new DataGridViewCellEventArgs(2, r)), f => opened = f);
            Assert.IsType<frmClient>(opened);
            main.Hide();
        }

        [Fact]
        public void A_project_without_number_is_refused_and_takes_no_survey_before_it_is_saved()
        {
            Template("Lift survey");
            // Project id 0 makes the form a new, unsaved project for client 1.
            var f = new frmProject(0, "Delta Foods", 1);
            f.Show();
            Ui.Click(f, "btnSave_Click");
            Assert.Equal("Invalid: Project number required", Ui.Last);
            Pick(Ui.Get<ComboBox>(f, "cTemplates"), "Lift survey");
            Ui.Click(f, "btnAddSurvey_Click");
            Assert.Equal("Invalid: Save the project first", Ui.Last);
            // result.Id stays 0, so neither click saved anything.
            Assert.Equal(0, f.result.Id);
            f.Dispose();
        }

        [Fact]
        public void Removing_a_member_leaves_the_others_and_removing_a_survey_takes_its_items_team_and_instruments()
        {
            Template("Boiler survey");
            WebserviceHelper.AddItem(new Instrument { InstrumentName = "Gas meter", SerialNumber = "GM-1" });
            // The project is stored directly, so the form opens on a saved project, which adding a
            // survey requires.
            Project p = WebserviceHelper.AddItem(new Project { ProjectNumber = "RM-1", ClientId = 1, StartDate = DateTime.Today });
            var f = new frmProject((int)p.Id, "RM-1", 1);
            f.Show();
            Pick(Ui.Get<ComboBox>(f, "cTemplates"), "Boiler survey");
            Ui.Click(f, "btnAddSurvey_Click");
            int sid = (int)Assert.Single(WebserviceHelper.GetItem(new Survey { ProjectId = p.Id })).Id;
            Pick(Ui.Get<ComboBox>(f, "cUsers"), "System Administrator");
            foreach (string role in new[] { "Consultant", "Team Leader" })
            {
                Pick(Ui.Get<ComboBox>(f, "cRoles"), role);
                Ui.Click(f, "btnAddMember_Click");
            }
            Pick(Ui.Get<ComboBox>(f, "cInstruments"), "Gas meter (GM-1)");
            Ui.Click(f, "btnAddInstrument_Click");

            DataGridView team = Ui.Get<DataGridView>(f, "gTeam");
            // Row 0 holds the Consultant member, the one added first.
            team.CurrentCell = team[1, 0];
            Ui.Click(f, "btnRemoveMember_Click");
            // The remaining row shows its role in the third column.
            Assert.Equal("Team Leader", team[2, 0].Value);
            Assert.Single(WebserviceHelper.GetItem(new ProjectTeam { SurveyId = sid }));

            // Removing the project's only survey must also remove its items, team and instruments,
            // each of which is checked below.
            Ui.Click(f, "btnRemoveSurvey_Click");
            Assert.Empty(WebserviceHelper.GetItem(new Survey { ProjectId = p.Id }));
            Assert.Empty(WebserviceHelper.GetItem(new SurveyItem { SurveyId = sid }));
            Assert.Empty(WebserviceHelper.GetItem(new ProjectTeam { SurveyId = sid }));
            Assert.Empty(WebserviceHelper.GetItem(new SurveyInstrument { SurveyId = sid }));
            f.Dispose();
        }

        static SurveyTemplate Template(string title)
        {
            // IX 2 is added before IX 1, so tests reading items by IX see the stored order rather
            // than the insert order.
            SurveyTemplate t = WebserviceHelper.AddItem(new SurveyTemplate { SurveyTitle = title, SurveyType = "Climate" });
            WebserviceHelper.AddItem(new SurveyTemplateItem { SurveyTemplateId = t.Id, IX = 2, ItemType = "options", ItemOption = "Ok,Too warm", Question = "Door seal" });
            WebserviceHelper.AddItem(new SurveyTemplateItem { SurveyTemplateId = t.Id, IX = 1, ItemType = "value", ItemOption = "", Question = "Temperature" });
            return t;
        }

        // Opens a modal form through the program, lets act work on it, then closes it.
        static void Dialog<T>(Action open, Action<T> act) where T : Form
        {
            // The callback runs inside the program's modal loop, so an exception there is kept and
            // rethrown after open returns, with the original as its inner exception.
            Exception failure = null;
            Ui.OnDialog = f =>
            {
                try { act((T)f); } catch (Exception ex) { failure = ex; }
                // The form is closed even after a failure, so the modal call inside open can
                // return.
                f.Close();
            };
            // Clearing OnDialog makes Ui cancel later modal forms again instead of running act on
            // them.
            try { open(); } finally { Ui.OnDialog = null; }
            if (failure != null) throw new Exception("In the dialog", failure);
        }

        static void Pick(ComboBox c, string text)
        {
            // FindStringExact gives -1 for a text that is missing, and that index clears the
            // selection.
            c.SelectedIndex = c.FindStringExact(text);
        }
    }
}
