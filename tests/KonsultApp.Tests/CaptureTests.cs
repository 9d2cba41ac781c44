/*
 * Drives the project data input form through its handlers and answers every input dialog it opens
 * from a queue, then checks the answers in the grid, in the cells' saved data and in the stored
 * records. NewProject builds a client, a project and a survey named "Lighting" with five plain
 * questions and one table whose columns are serialized myobject definitions. The "Defects" linked
 * list and its two items are made only once and kept in static fields for every test of the class.
 * Each test opens the form with Open, clicks cells through Cell, and then closes and reopens the
 * form to prove the answers were saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KonsultApp.BusinessObjects.DTO;
using Newtonsoft.Json;
using Xunit;

namespace KonsultApp.Tests
{
    /// <summary>
    /// The shared collection name keeps these tests from running at the same time as DialogsTests,
    /// which also sets the static Ui.OnDialog.
    /// </summary>
    [Collection("Konsult")]
    public class CaptureTests
    {
        // The capture form's input dialogs are answered in the order they open.
        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        // The choices each choice dialog showed checked when it opened.
        readonly List<string> preselected = new List<string>();
        /// <summary>
        /// Static fields outlive the per-test instances xUnit creates, so listId stays nonzero
        /// after the first NewProject call and the list is never added twice.
        /// </summary>
        static int listId, a1, b1;

        /// <summary>
        /// Runs before each test, so each test starts with an empty queue and its own handler.
        /// </summary>
        public CaptureTests()
        {
            // A dialog with no queued answer is cancelled, so an unplanned dialog cannot block the
            // test.
            Ui.OnDialog = d => { if (answers.Count > 0) answers.Dequeue()(d); else d.DialogResult = DialogResult.Cancel; };
        }

        /// <summary>
        /// A null text leaves the box as the dialog filled it before OK is clicked.
        /// </summary>
        void AnswerText(string text)
        {
            answers.Enqueue(d =>
            {
                if (text != null) Ui.Get<TextBox>(d, "txtInput").Text = text;
                Ui.Click(d, "btnOK_Click");
            });
        }

        /// <summary>
        /// Records the checked indices joined with commas, such as "0,1", before it checks exactly
        /// the given indices and clears all the others.
        /// </summary>
        void AnswerChoices(string list, params int[] choices)
        {
            answers.Enqueue(d =>
            {
                var l = Ui.Get<CheckedListBox>(d, list);
                preselected.Add(string.Join(",", l.CheckedIndices.Cast<int>()));
                for (int i = 0; i < l.Items.Count; i++) l.SetItemChecked(i, choices.Contains(i));
                Ui.Click(d, "btnOK_Click");
            });
        }

        /// <summary>A project with survey "Lighting": rows 0-4 value, text, options, check, linked;
        /// row 5 the table "Luminaires", row 6 its header, row 7 its first data row.</summary>
        static int NewProject(string number, bool teamLeader)
        {
            if (listId == 0)
            {
                listId = (int)WebserviceHelper.AddItem(new LinkedList { LinkedListName = "Defects" }).Id;
                b1 = (int)WebserviceHelper.AddItem(new LinkedListItem { LinkedListId = listId, Abbreviation = "B1", Finding = "Broken lamp", Recommendation = "Replace" }).Id;
                a1 = (int)WebserviceHelper.AddItem(new LinkedListItem { LinkedListId = listId, Abbreviation = "A1", Finding = "Dirty lens", Recommendation = "Clean" }).Id;
            }
            Client client = WebserviceHelper.AddItem(new Client { ClientName = "Capture client", CompanyId = 1, Active = true });
            Project p = WebserviceHelper.AddItem(new Project { ProjectNumber = number, ClientId = client.Id, StartDate = DateTime.Today, Completed = false });
            int sid = NewSurvey((int)p.Id, "Lighting", teamLeader);
            // A linked column takes the list id and the list name as its two options.
            string columns = JsonConvert.SerializeObject(new[] {
                new myobject { header = "Area", itype = "text", ioptions = new string[0] },
                new myobject { header = "Lux", itype = "value", ioptions = new string[0] },
                new myobject { header = "Type", itype = "options", ioptions = new[] { "LED", "CFL" } },
                new myobject { header = "Faults", itype = "check", ioptions = new[] { "Dirty", "Broken", "Loose" } },
                new myobject { header = "Defect", itype = "linked", ioptions = new[] { listId.ToString(), "Defects" } } });
            // Each row holds a type, its comma-separated options and a question. The table item
            // "Luminaires" takes the serialized column definitions as its option.
            string[,] items = { { "value", "", "Lux level" }, { "text", "", "Remarks" }, { "options", "Good,Fair,Poor", "Condition" },
                { "check", "Glare,Flicker,Dust", "Hazards" }, { "linked", listId + ",Defects", "Defect" }, { "object", columns, "Luminaires" } };
            // IX runs from 1 to 6, which puts the six items on grid rows 0 to 5 in this order.
            for (int i = 0; i < items.GetLength(0); i++)
                WebserviceHelper.AddItem(new SurveyItem { SurveyId = sid, Type = items[i, 0], ItemOption = items[i, 1], Question = items[i, 2], IX = i + 1 });
            return (int)p.Id;
        }

        /// <summary>
        /// With teamLeader false, only the role 1 team row exists. The open test expects such a
        /// project to be refused.
        /// </summary>
        static int NewSurvey(int pid, string name, bool teamLeader)
        {
            Survey s = WebserviceHelper.AddItem(new Survey { ProjectId = pid, SurveyName = name, Type = name, StartDate = new DateTime(1961, 1, 1) });
            WebserviceHelper.AddItem(new ProjectTeam { ProjectId = pid, SurveyId = s.Id, UserId = 1, UserRoleId = 1 });
            if (teamLeader) WebserviceHelper.AddItem(new ProjectTeam { ProjectId = pid, SurveyId = s.Id, UserId = 1, UserRoleId = 2 });
            return (int)s.Id;
        }

        /// <summary>
        /// The projects passed in here have only the "Lighting" survey, so selecting index 0 shows
        /// its grid.
        /// </summary>
        static frmProjectDataInput Open(int pid, out DataGridView g)
        {
            var f = new frmProjectDataInput(pid);
            f.Show();
            Ui.Get<ListBox>(f, "lSurveys").SelectedIndex = 0;
            g = Ui.Get<Dictionary<string, DataGridView>>(f, "surveyGrids")["Lighting"];
            return f;
        }

        /// <summary>
        /// CellClick answers a cell. The double-click handler is passed where a table row is to be
        /// added.
        /// </summary>
        static void Cell(frmProjectDataInput f, DataGridView g, int col, int row, string handler = "Grid_CellClick")
        {
            Ui.Call(f, handler, g, new DataGridViewCellEventArgs(col, row));
        }

        /// <summary>
        /// The saved answer is kept in the cell's Tag, apart from the shown Value. For example,
        /// "Glare,Dust" is saved but "Glare +" is shown.
        /// </summary>
        static string Data(DataGridView g, int col, int row) { return ((mydatacell)g[col, row].Tag).data; }

        static string[] TableRows(DataGridView g)
        {
            // Table data rows start at row 7. Each row is given as its number in column 3, then
            // the Area and Lux answers, such as "6.2 Store " when Lux is still empty.
            return Enumerable.Range(7, g.RowCount - 7).Select(r => g[3, r].Value + " " + Data(g, 4, r) + " " + Data(g, 5, r)).ToArray();
        }

        [Fact]
        public void Site_data_opens_from_the_main_window_with_a_grid_per_survey_only_when_each_survey_has_its_team()
        {
            int pid = NewProject("P-CAP-OPEN", true);
            // The Noise survey has a single value question and no table, which shows that a grid
            // is built for each survey.
            int noise = NewSurvey(pid, "Noise", true); // a survey without a table
            WebserviceHelper.AddItem(new SurveyItem { SurveyId = noise, Type = "value", Question = "dB(A)", IX = 1 });
            int lacking = NewProject("P-CAP-NOLEAD", false);

            MainForm main = Ui.OpenMain();
            DataGridView projects = Ui.Get<DataGridView>(main, "gProjects");
            Dictionary<string, DataGridView> grids = null;
            // Records the grids of a data input form and closes every dialog, including the
            // refusal message for the second project.
            Ui.OnDialog = d => { if (d is frmProjectDataInput) grids = Ui.Get<Dictionary<string, DataGridView>>(d, "surveyGrids"); d.Close(); };

            foreach (int p in new[] { pid, lacking })
            {
                // Column 0 of the projects grid holds the project id.
                int row = Enumerable.Range(0, projects.RowCount).First(r => projects[0, r].Value.ToString() == p.ToString());
                projects.CurrentCell = projects[1, row];
                Ui.Click(main, "btnUpdateSiteData_Click");
                if (p == pid)
                {
                    Assert.Equal(new[] { "Lighting", "Noise" }, grids.Keys.OrderBy(k => k));
                    Assert.Equal("dB(A)", grids["Noise"][4, 0].Value);
                    Assert.Equal(System.Drawing.Color.LightGreen, grids["Noise"][5, 0].Style.BackColor); // ready for its answer
                    Assert.Equal("Luminaires", grids["Lighting"][4, 5].Value);
                    grids = null;
                }
            }
            Assert.Null(grids);
            Assert.Equal("Rectify in Projectr view: Not each survey has a Consultant and Team Leader linked?", Ui.Last);
            main.Hide();
        }

        [Fact]
        public void Answers_are_captured_saved_and_shown_again_after_reopening()
        {
            int pid = NewProject("P-CAP-ANSWERS", true);
            var f = Open(pid, out DataGridView g);
            AnswerText("abc");
            Cell(f, g, 5, 0);
            Assert.Equal("Invalid: Your input: 'abc' is not a valid value?", Ui.Last);
            // After the invalid input, the same cell is clicked again and given a valid number.
            AnswerText("12.5");
            Cell(f, g, 5, 0);
            AnswerText("Hall lights flicker near the door");
            Cell(f, g, 5, 1);
            // Index 1 of "Good,Fair,Poor" is saved as "Fair". Indices 0 and 2 of the check options
            // give "Glare,Dust".
            AnswerChoices("lOptions", 1);
            Cell(f, g, 5, 2);
            AnswerChoices("lOptions", 0, 2);
            Cell(f, g, 5, 3);
            // Indices 0 and 1 in A1, B1 order save the ids as "a1,b1".
            AnswerChoices("lItems", 0, 1); // shown in abbreviation order: A1, B1
            Cell(f, g, 5, 4);
            f.Close();

            f = Open(pid, out g);
            Assert.Equal(new[] { "12.5", "Hall lights flicker near the door", "Fair", "Glare,Dust", a1 + "," + b1 },
                Enumerable.Range(0, 5).Select(r => Data(g, 5, r)));
            // A cell with more than one check choice shows the first choice followed by " +". Its
            // tooltip numbers each choice on its own line.
            Assert.Equal("Glare +", g[5, 3].Value);
            Assert.Equal("1. Glare" + Environment.NewLine + "2. Dust", g[5, 3].ToolTipText);

            AnswerText(null); // OK on the text as it stands keeps all of it
            Cell(f, g, 5, 1);
            // an option takes one choice: picking a second one replaces the first
            AnswerChoices("lOptions", 0, 2);
            Cell(f, g, 5, 2);
            // This cancel is not recorded in preselected, and the saved "Glare,Dust" stays
            // unchanged.
            answers.Enqueue(d => Ui.Click(d, "btnCancel_Click"));
            Cell(f, g, 5, 3);
            AnswerChoices("lItems", 1);
            Cell(f, g, 5, 4);
            // The first three entries come from the first session. The remaining entries show that
            // "Fair" (index 1) and both linked items (0,1) were checked when the dialogs reopened.
            Assert.Equal(new[] { "1", "0,1" }, preselected.Skip(3));
            // Column 1 of each row holds the id of its stored answer, so these values are read
            // back from the store and not from the grid.
            Assert.Equal(new[] { "Hall lights flicker near the door", "Poor", "Glare,Dust", b1.ToString() }, Enumerable.Range(1, 4).Select(r =>
                WebserviceHelper.GetItem(new SurveyDataItem { Id = ncSystem.StrInt(g[1, r].Value.ToString()) })[0].Data));
            f.Close();
        }

        [Fact]
        public void Table_rows_are_filled_added_moved_deleted_and_kept_in_their_saved_order()
        {
            int pid = NewProject("P-CAP-ROWS", true);
            var f = Open(pid, out DataGridView g);
            AnswerText("Hall");
            // Columns 4 to 8 of row 7 are the table's Area, Lux, Type, Faults and Defect columns.
            Cell(f, g, 4, 7);
            AnswerText("300");
            Cell(f, g, 5, 7);
            AnswerChoices("lOptions", 0);
            Cell(f, g, 6, 7);
            AnswerChoices("lOptions", 0, 1);
            Cell(f, g, 7, 7);
            AnswerChoices("lItems", 1);
            Cell(f, g, 8, 7);
            Cell(f, g, 2, 7, "Grid_CellDoubleClick"); // adds a row below
            // Double-clicking column 2 of row 7 adds row 8, and then double-clicking row 8 adds
            // row 9.
            Cell(f, g, 2, 8, "Grid_CellDoubleClick");
            AnswerText("Office");
            Cell(f, g, 4, 8);
            AnswerText("Store");
            Cell(f, g, 4, 9);

            g.CurrentCell = g[2, 9];
            // Moving Store above Office gives the order Hall, Store, Office before it is saved.
            Ui.Click(f, "btnMoveUp_Click");
            Ui.Click(f, "btnSaveNewOrder_Click");
            Assert.Equal("Success: New order saved", Ui.Last);
            AnswerText("75"); // an answer given after the move stays with its row
            // Row 9 is now Office, so "75" goes to Office and reads back as "6.3 Office 75".
            Cell(f, g, 5, 9);
            f.Close();

            f = Open(pid, out g);
            Assert.Equal(new[] { "6.1 Hall 300", "6.2 Store ", "6.3 Office 75" }, TableRows(g));
            // Type index 0 is "LED", Faults 0 and 1 give "Dirty,Broken", and Defect index 1 is B1
            // in abbreviation order.
            Assert.Equal(new[] { "LED", "Dirty,Broken", b1.ToString() }, new[] { Data(g, 6, 7), Data(g, 7, 7), Data(g, 8, 7) });
            Assert.Equal("Dirty +", g[7, 7].Value);
            // Column 0 of row 7 holds the table item's id. Every stored row of the table must have
            // the "object" type.
            Assert.All(WebserviceHelper.GetItem(new SurveyDataItem { SurveyItemId = ncSystem.StrInt(g[0, 7].Value.ToString()) }), d => Assert.Equal("object", d.ObjectType));

            g.CurrentCell = g[2, 8];
            // Deletes row 8, "Store", after the confirmation. The remaining rows are renumbered,
            // and the reopened form shows the same numbering.
            Ui.Click(f, "btnDeleteRow_Click_1");
            Assert.Equal("DELETE ROW: Sure to delete selected data row: 6.2?", Ui.Last);
            Assert.Equal(new[] { "6.1 Hall 300", "6.2 Office 75" }, TableRows(g));
            f.Close();
            f = Open(pid, out g);
            Assert.Equal(new[] { "6.1 Hall 300", "6.2 Office 75" }, TableRows(g));
            f.Close();
        }

        [Fact]
        public void Excel_button_writes_the_grid_to_a_csv_file()
        {
            int pid = NewProject("P-CAP-EXCEL", true);
            var f = Open(pid, out DataGridView g);
            AnswerText("12.5");
            Cell(f, g, 5, 0);
            // Deleting the file first keeps an old export from passing the test.
            File.Delete("C:/temp/Lighting.csv");
            Ui.ClickThenOpen(f, "btnExcel_Click");

            string[] lines = File.ReadAllLines("C:/temp/Lighting.csv");
            // The file has one line more than the grid has rows, and lines[1] holds grid row 0, so
            // the extra line comes first.
            Assert.Equal(g.RowCount + 1, lines.Length);
            Assert.Equal("value,1,Lux level,12.5,,,", lines[1]);
            // lines[8] is grid row 7, the first table row, numbered 6.1.
            Assert.StartsWith("sub,6.1,", lines[8]);
            f.Close();
        }
    }
}
