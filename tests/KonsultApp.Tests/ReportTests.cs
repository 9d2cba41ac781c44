/*
 * Runs the report feature end to end. It stores a linked list of findings, a project survey with
 * one plain answer and two table rows, and a Word template built in code, then clicks through the
 * main window and opens the saved document to check it. Project fields and answers are merge
 * fields in «» keyed by name or question text. Table rows are driven by tablestart, linestart,
 * colvalueN and lineend markers. The second test checks the refusals given before any template is
 * needed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using KonsultApp.BusinessObjects.DTO;
using Newtonsoft.Json;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace KonsultApp.Tests
{
    [Collection("Konsult")]
    public class ReportTests
    {
        [Fact]
        public void Create_report_merges_the_project_answers_and_table_rows_into_the_template()
        {
            // The table's linked column resolves item ids to text through this list, via the
            // LL:LinkedListItem.Finding marker.
            LinkedList list = WebserviceHelper.AddItem(new LinkedList { LinkedListName = "Report findings" });
            // Id is nullable and .Value expects the service to have assigned one. Both ids are
            // kept so they can be joined into a row's comma-separated findings.
            int damp = WebserviceHelper.AddItem(new LinkedListItem { LinkedListId = list.Id, Abbreviation = "D", Finding = "Damp" }).Id.Value;
            int cracks = WebserviceHelper.AddItem(new LinkedListItem { LinkedListId = list.Id, Abbreviation = "C", Finding = "Cracks" }).Id.Value;
            // Today's start date marks the survey as captured. A null would create no survey at
            // all.
            Survey survey = NewProjectSurvey("P-REP-1", DateTime.Today);
            // The plain question's text is also the merge field name, «Overall condition», in the
            // template.
            SurveyItem plain = WebserviceHelper.AddItem(new SurveyItem { SurveyId = survey.Id, Type = "text", Question = "Overall condition", IX = 1 });
            SurveyItem rooms = WebserviceHelper.AddItem(new SurveyItem { SurveyId = survey.Id, Type = "object", Question = "Room findings", IX = 2 });
            WebserviceHelper.AddItem(new SurveyDataItem { SurveyId = survey.Id, SurveyItemId = plain.Id, ObjectType = "text", Data = "Good" });
            // Row 2 is stored before row 1, so the expected order, Hall then Kitchen, shows the
            // rows are sorted by RowIndex. Kitchen's two ids come out as "Damp Cracks".
            AddRow(survey, rooms, 2, "Kitchen", damp + "," + cracks);
            AddRow(survey, rooms, 1, "Hall", cracks.ToString());

            // A relative path, made absolute with GetFullPath before it goes into the dialog.
            string template = "report-template.dotx";
            // Created as a template, so the test can check the output was turned into a plain
            // document.
            using (var doc = WordprocessingDocument.Create(template, WordprocessingDocumentType.Template))
            {
                MainDocumentPart part = doc.AddMainDocumentPart();
                part.AddNewPart<DocumentSettingsPart>().Settings = new W.Settings();
                HeaderPart header = part.AddNewPart<HeaderPart>();
                // The header's merge field sits in its own run. The header assertion below shows
                // headers are merged too.
                header.Header = new W.Header(Para("Project ", "«ProjectNumber»"));
                // After merging, the tablestart row reads "Room findings", the linestart row
                // repeats once per stored row, and the lineend row is gone. colvalue7 and
                // colvalue8 have no matching cell, so that column comes out empty.
                part.Document = new W.Document(new W.Body(
                    Para("Report «ProjectNumber» for «Contact»"),
                    Para("Condition: «Overall condition»"),
                    new W.Table(Row("<tablestart:Rooms>"), Row("No", "Room", "Finding"),
                        Row("<linestart><IX>", "<colvalue1>", "<colvalue2:LL:LinkedListItem.Finding>", "<colvalue7><colvalue8>"), Row("<lineend>")),
                    new W.SectionProperties(new W.HeaderReference { Type = W.HeaderFooterValues.Default, Id = part.GetIdOfPart(header) })));
            }

            MainForm main = Ui.OpenMain("P-REP-1");
            // Starts empty, so a dialog that never opened fails the first assertion.
            string refusal = "";
            Form dialog = null;
            // The dialog is modal, so these steps run inside the create-report click. The first
            // create has no template and is refused. The second runs after the path is set.
            Ui.OnDialog = f =>
            {
                dialog = f;
                Ui.Click(f, "btnCreate_Click");
                refusal = Ui.Last;
                Ui.Get<TextBox>(f, "txtTemplate").Text = System.IO.Path.GetFullPath(template);
                Ui.Click(f, "btnCreate_Click");
                f.Close();
            };
            // The hook is cleared so later tests in the collection don't reuse this callback.
            try { Ui.Click(main, "btnCreateReport_Click"); }
            finally { Ui.OnDialog = null; dialog?.Dispose(); main.Hide(); }

            Assert.Equal("Invalid: Select a template please", refusal);
            Assert.StartsWith("Finish: Report saved as ", Ui.Last);
            Assert.EndsWith("c:\\temp\\P-REP-1.docx", Ui.Last);
            // The saved path is read from the message, after its fixed prefix.
            using (var doc = WordprocessingDocument.Open(Ui.Last.Substring("Finish: Report saved as ".Length), false))
            {
                Assert.Equal(WordprocessingDocumentType.Document, doc.DocumentType);
                W.Body body = doc.MainDocumentPart.Document.Body;
                Assert.Equal(new[] { "Report P-REP-1 for Mrs Smith", "Condition: Good" }, body.Elements<W.Paragraph>().Take(2).Select(p => p.InnerText));
                // Cells are joined with "|". The trailing "|" on each data row is the empty cell
                // left by colvalue7 and colvalue8.
                Assert.Equal(new[] { "Room findings", "No|Room|Finding", "1|Hall|Cracks|", "2|Kitchen|Damp Cracks|" },
                    body.Descendants<W.TableRow>().Select(r => string.Join("|", r.Elements<W.TableCell>().Select(c => c.InnerText))));
                Assert.Equal("Project P-REP-1", doc.MainDocumentPart.HeaderParts.Single().Header.InnerText);
            }
        }

        [Fact]
        public void Create_report_refuses_a_project_without_surveys_or_with_a_survey_not_captured()
        {
            // P-REP-2 gets no survey. P-REP-3 gets a survey with no data items stored.
            NewProjectSurvey("P-REP-2", null);
            NewProjectSurvey("P-REP-3", new DateTime(1961, 1, 1));

            MainForm main = Ui.OpenMain("P-REP-2");
            Ui.Click(main, "btnCreateReport_Click");
            Assert.Equal("Invalid Selection: No surveys linked?", Ui.Last);

            Ui.SelectProject(main, "P-REP-3");
            Ui.Click(main, "btnCreateReport_Click");
            Assert.Equal("Invalid: Not all surveys have data?", Ui.Last);
            main.Hide();
        }

        /// <summary>A client and project, and a survey of it captured on the date given (none when null).</summary>
        static Survey NewProjectSurvey(string projectNumber, DateTime? captured)
        {
            Client client = WebserviceHelper.AddItem(new Client { ClientName = "Report Client", Contact = "Mrs Smith", CompanyId = 1, Active = true });
            Project project = WebserviceHelper.AddItem(new Project { ProjectNumber = projectNumber, Purpose = "Audit", ClientId = client.Id, StartDate = DateTime.Today, Completed = false });
            // The client and project are still created, so a project with no survey can be
            // selected.
            if (captured == null) return null;
            return WebserviceHelper.AddItem(new Survey { ProjectId = project.Id, SurveyName = "Rooms", Type = "Building", StartDate = captured });
        }

        static void AddRow(Survey survey, SurveyItem item, int rowIndex, string room, string findings)
        {
            // Serialised as a JSON array of header/type/data objects. A "linked" cell holds a
            // comma-separated list of item ids.
            var cells = new[] { new { header = "Room", type = "text", data = room }, new { header = "Finding", type = "linked", data = findings } };
            WebserviceHelper.AddItem(new SurveyDataItem { SurveyId = survey.Id, SurveyItemId = item.Id, ObjectType = "object", RowIndex = rowIndex, Data = JsonConvert.SerializeObject(cells) });
        }

        static W.Paragraph Para(params string[] runs)
        {
            // Preserve keeps the trailing space in runs such as "Project ", which would otherwise
            // be dropped.
            return new W.Paragraph(runs.Select(t => new W.Run(new W.Text(t) { Space = SpaceProcessingModeValues.Preserve })));
        }

        static W.TableRow Row(params string[] cells)
        {
            return new W.TableRow(cells.Select(c => new W.TableCell(Para(c))));
        }
    }
}
