/*
 * Drives the export and import windows as a user would, against the shared web service, and checks
 * both the written data file and the cloud records. Seed builds one project in the cloud, Export
 * writes its data file through the export window, and Read and Answers look into the file and the
 * cloud afterwards. Each test seeds its own project number because the service's data stays in
 * place for every test in the collection. Modal windows are answered through Ui.OnDialog, which
 * each test clears in a finally block so a later test does not inherit it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KonsultApp.BusinessObjects.DTO;
using Xunit;

namespace KonsultApp.Tests
{
    [Collection("Konsult")]
    public class ExportImportTests
    {
        [Fact]
        public void Export_from_the_main_window_writes_the_projects_surveys_items_and_answers_over_an_older_file()
        {
            // Seeding gives 2 surveys, 4 items (three for Lighting, one for Noise) and 3 answers
            // (two for Lighting, one for Noise), which are the counts the success message must
            // report.
            Survey[] s = Seed("P-EXP1");
            string file = Path.GetFullPath("C:/temp/P-EXP1.dt");
            // A file already sits at the target path, so the reads below only pass if the export
            // replaced this text with its own database.
            File.WriteAllText(file, "older file");
            MainForm main = Ui.OpenMain("P-EXP1");
            string header = null;
            // The export window opens modally from the main window's handler, so its labels are
            // read and its own export button pressed inside the callback, which then closes it to
            // let the main handler return.
            Ui.OnDialog = f =>
            {
                header = Ui.Get<Label>(f, "lblHeader").Text + Ui.Get<Label>(f, "lblFN").Text;
                Ui.Click(f, "btnExport_Click");
                f.Close();
            };
            try { Ui.Click(main, "btnExport_Click"); } finally { Ui.OnDialog = null; main.Hide(); }

            Assert.Contains("Consultant: System Administrator", header);
            // The header ends with the file name label, which shows the path in the Windows form
            // the program uses, while the test reads the file through the working folder's
            // C:/temp.
            Assert.EndsWith("c:\\temp\\P-EXP1.dt", header);
            Assert.Equal("Success: 2 Surveys, 4 items and 3 result items exported to c:\\temp\\P-EXP1.dt", Ui.Last);
            Assert.Equal(new[] { "P-EXP1" }, Read(file, "Select * from projectdetails where ID = 1", "projectno"));
            // substr keeps the first four characters of the stored start date, so Seed's
            // 1961-01-01 must come out as 1961; ordering by id puts Lighting before Noise.
            Assert.Equal(new[] { s[0].Id + "|Lighting|1961", s[1].Id + "|Noise|1961" },
                Read(file, "Select id, surveyname, substr(startdate, 1, 4) as y from survey order by id", "id", "surveyname", "y"));
            // The value item has no option and reads as empty between the separators, while the
            // object item's column JSON must come out unchanged.
            Assert.Equal(new[] { "value||1", "options|LED,CFL|2", "object|" + Cols + "|3" },
                Read(file, "Select * from surveyitem where surveyid = " + s[0].Id + " order by ix", "type", "itemoption", "ix"));
            // The plain answer has no row index and reads as empty, while the object answer keeps
            // row 0 with its row JSON.
            Assert.Equal(new[] { "Lux at desk|value|450|", "Readings|object|" + Row("P1") + "|0" },
                Read(file, "Select * from surveydataitem where surveyid = " + s[0].Id + " order by id", "question", "objecttype", "data", "rowindex"));
        }

        [Fact]
        public void Import_from_the_main_window_replaces_the_cloud_answers_completely_or_by_survey_and_flags_the_surveys()
        {
            Survey[] s = Seed("P-IMP1");
            // Export drives the export window directly, without the main window, only to get a
            // file to edit.
            string file = Export(s[0].ProjectId.Value, "P-IMP1");
            // the field program: a new reading for Lighting, and a backup of Noise holding another answer
            var con = ncSystem.DBConn(file);
            ncSystem.DBExec(con, "Update surveydataitem set data = '520' where data = '450'");
            // The backup survey takes id -1 and carries the cloud id of Noise in its note; its one
            // answer copies the Noise answer's item and question but holds 75 instead of 60.
            ncSystem.DBExec(con, "Insert into survey (id, surveyname, startdate, note) values (-1, 'Noise', '2026-03-01 10:00:00', '" + s[1].Id + "')");
            ncSystem.DBExec(con, "Insert into surveydataitem (surveyid, surveyitemid, question, objecttype, data) select -1, surveyitemid, question, objecttype, '75' from surveydataitem where data = '60'");
            con.Close();

            MainForm main = Ui.OpenMain("P-IMP1");
            bool enabled = false;
            string listing = null, noiseAfterComplete = null;
            Ui.OnDialog = f =>
            {
                // The callback serves two modal windows: the file dialog opened by Browse is
                // answered with the edited file, and only the import window runs the steps below.
                if (!(f is frmImportData)) { Ui.PickFile(f, file); return; }
                Ui.Click(f, "btnBrowse_Click");
                enabled = Ui.Get<Button>(f, "btnImportNow").Enabled;
                listing = string.Join("\n", Ui.Get<ListBox>(f, "lResults").Items.Cast<object>());
                // This first import runs before radSurvey is checked; afterwards the Noise answer
                // must be 60, so the backup's 75 is not taken by this pass.
                Ui.Click(f, "btnImportNow_Click");
                noiseAfterComplete = Answers(s[1]);
                Ui.Get<RadioButton>(f, "radSurvey").Checked = true;
                ListBox surveys = Ui.Get<ListBox>(f, "lSurveys");
                // With no survey selected, the per-survey import must refuse with a message and
                // change nothing.
                surveys.SelectedItem = null;
                Ui.Click(f, "btnImportNow_Click");
                // Lighting is imported by its cloud id, then the backup by -1; afterwards the
                // Noise answers in the cloud must be the backup's 75, the survey its note names.
                foreach (int id in new[] { s[0].Id.Value, -1 })
                {
                    surveys.SelectedItem = surveys.Items.Cast<itemData>().First(i => i._itemData == id);
                    Ui.Click(f, "btnImportNow_Click");
                }
                f.Close();
            };
            try { Ui.Click(main, "btnImport_Click"); } finally { Ui.OnDialog = null; }

            Assert.True(enabled);
            Assert.Contains("DATA FILE STRUCTURE:", listing);
            Assert.Contains("Total result records: 3\n\nCloud surveys = 2\tData file surveys = 2\nCloud items = 4\tData file items = 4", listing);
            // Ui answers each confirmation with Yes; the three counts follow the three passes: 3
            // for the whole file, 2 for Lighting (520 and the row), 1 for the backup.
            Assert.Equal(new[] { "Finish: Data loaded", "IMPORT FIELD DATA: Sure to delete any field data and import new field data?",
                "Success: 3 Result items imported to cloud database", "Invalid: Select a survey please", "IMPORT FIELD DATA: Sure to delete any field data and import new field data?",
                "Success: 2 Result items imported to cloud database", "IMPORT FIELD DATA: Sure to delete any field data and import new field data?",
                "Success: 1 Result items imported to cloud database" }, Ui.Messages.Skip(Ui.Messages.Count - 8));
            Assert.Equal("60", noiseAfterComplete);
            Assert.Equal("520," + Row("P1"), Answers(s[0]));
            Assert.Equal("75", Answers(s[1]));
            // Raising the selection handler reloads the linked surveys grid, whose fifth column
            // must now show today's date for both surveys.
            Ui.Click(main, "gProjects_SelectionChanged");
            DataGridView linked = Ui.Get<DataGridView>(main, "gLinkedSurveys");
            Assert.Equal(new[] { DateTime.Today.ToString("dd MMM yyyy"), DateTime.Today.ToString("dd MMM yyyy") },
                Enumerable.Range(0, linked.RowCount).Select(r => linked[4, r].Value.ToString()));
            main.Hide();
        }

        [Fact]
        public void Import_refuses_a_file_of_another_project_and_a_file_whose_structure_differs()
        {
            Survey[] s = Seed("P-IMP2");
            string file = Export(s[0].ProjectId.Value, "P-IMP2");
            Ui.OnDialog = f => Ui.PickFile(f, file);
            try
            {
                // A second project with its own number is paired with the P-IMP2 file, so the
                // project numbers differ.
                var other = new frmImportData(Seed("P-IMP3")[0].ProjectId.Value, "P-IMP3");
                other.Show();
                Ui.Click(other, "btnBrowse_Click");
                Assert.Equal("Invalid: Selected project (P-IMP3) and selected data file (P-IMP2) does not match?", Ui.Last);
                Assert.False(Ui.Get<Button>(other, "btnImportNow").Enabled);
                other.Dispose();

                // A fifth item added to Noise in the cloud makes the cloud's item count differ
                // from the file's four.
                WebserviceHelper.AddItem(new SurveyItem { SurveyId = s[1].Id, Type = "text", Question = "Remarks", IX = 2 });
                var imp = new frmImportData(s[0].ProjectId.Value, "P-IMP2");
                imp.Show();
                Ui.Click(imp, "btnBrowse_Click");
                // The structure error is the second-to-last message, so another message box
                // follows it during the same Browse.
                Assert.Equal("Error: The structures are not matching?", Ui.Messages[Ui.Messages.Count - 2]);
                Assert.False(Ui.Get<Button>(imp, "btnImportNow").Enabled);
                imp.Dispose();
            }
            finally { Ui.OnDialog = null; }
        }

        /// <summary>
        /// Column definition of the object item: one text column headed Point with no options.
        /// </summary>
        const string Cols = "[{\"header\":\"Point\",\"itype\":\"text\",\"ioptions\":[]}]";
        /// <summary>
        /// Row answer for the object item: a single cell under the Point header holding the given
        /// point.
        /// </summary>
        static string Row(string point) => "[{\"header\":\"Point\",\"type\":\"text\",\"data\":\"" + point + "\"}]";

        /// <summary>A project with two surveys, each linked to a consultant and a team leader; both have items and answers.</summary>
        static Survey[] Seed(string pno)
        {
            Client client = WebserviceHelper.AddItem(new Client { ClientName = "Client " + pno, CompanyId = 1, Active = true });
            Project p = WebserviceHelper.AddItem(new Project { ProjectNumber = pno, PONumber = "PO-" + pno, ClientId = client.Id, StartDate = DateTime.Today, Completed = false });
            // Both surveys start on 1961-01-01, which the export test reads back as the year.
            Survey[] s = new[] { "Lighting", "Noise" }.Select(n => WebserviceHelper.AddItem(new Survey { ProjectId = p.Id, SurveyName = n, Type = "Hygiene", StartDate = new DateTime(1961, 1, 1) })).ToArray();
            // Each survey gets user 1 once for every role the service knows; the export header
            // expects this user's name under the Consultant role.
            foreach (Survey x in s)
                foreach (UserRole role in WebserviceHelper.GetItem(new UserRole()))
                    WebserviceHelper.AddItem(new ProjectTeam { ProjectId = p.Id, SurveyId = x.Id, UserId = 1, UserRoleId = role.Id });
            SurveyItem lux = WebserviceHelper.AddItem(new SurveyItem { SurveyId = s[0].Id, Type = "value", Question = "Lux at desk", IX = 1 });
            WebserviceHelper.AddItem(new SurveyItem { SurveyId = s[0].Id, Type = "options", ItemOption = "LED,CFL", Question = "Lamp type", IX = 2 });
            SurveyItem readings = WebserviceHelper.AddItem(new SurveyItem { SurveyId = s[0].Id, Type = "object", ItemOption = Cols, Question = "Readings", IX = 3 });
            SurveyItem db = WebserviceHelper.AddItem(new SurveyItem { SurveyId = s[1].Id, Type = "value", Question = "dB(A)", IX = 1 });
            WebserviceHelper.AddItem(new SurveyDataItem { SurveyId = s[0].Id, SurveyItemId = lux.Id, Question = "Lux at desk", ObjectType = "value", Data = "450" });
            WebserviceHelper.AddItem(new SurveyDataItem { SurveyId = s[0].Id, SurveyItemId = readings.Id, Question = "Readings", ObjectType = "object", Data = Row("P1"), RowIndex = 0 });
            WebserviceHelper.AddItem(new SurveyDataItem { SurveyId = s[1].Id, SurveyItemId = db.Id, Question = "dB(A)", ObjectType = "value", Data = "60" });
            return s;
        }

        static string Export(int pid, string pno)
        {
            // The export window is built without being shown, and CreateControl creates its
            // handles; the returned path reaches the same file through the working folder.
            var f = new ExportProject("Project No: " + pno, "Client " + pno, pno, "Project No: " + pno, pid, "c:\\temp\\" + pno + ".dt");
            f.CreateControl();
            Ui.Click(f, "btnExport_Click");
            f.Dispose();
            return Path.GetFullPath("C:/temp/" + pno + ".dt");
        }

        /// <summary>
        /// A survey's cloud answers, ordered by id and joined with commas, e.g. 520 and then the P1
        /// row for Lighting after import.
        /// </summary>
        static string Answers(Survey s) =>
            string.Join(",", WebserviceHelper.GetItem(new SurveyDataItem { SurveyId = s.Id }).OrderBy(d => d.Id).Select(d => d.Data));

        /// <summary>
        /// Each row becomes its chosen columns joined by | in query order; the reader is closed
        /// before its connection.
        /// </summary>
        static string[] Read(string file, string sql, params string[] cols)
        {
            var con = ncSystem.DBConn(file);
            var r = ncSystem.DBView(con, sql);
            var rows = new List<string>();
            while (r.Read()) rows.Add(string.Join("|", cols.Select(c => r[c].ToString())));
            r.Close();
            con.Close();
            return rows.ToArray();
        }
    }
}
