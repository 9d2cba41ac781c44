/*
 * Fills placeholders in a Word template with project values and writes the result to a destination
 * file. GenerateWordDoc first turns the template into a document at the destination, or copies it
 * if that fails. It then opens the copy and runs ProcessTables, which grows marked table rows from
 * survey data. Next it replaces «Var» and <Var> placeholders in the body, including ones split
 * over several Text runs, then in headers and footers. Last, it splits texts at MS_Doc_New_Line
 * into breaks. The constructor's three lists are shared by all of these steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using static KonsultApp.Helpers;
using KonsultApp.BusinessObjects;
using KonsultApp.BusinessObjects.DTO;

namespace KonsultApp
{
    public class MergeDocument
    {
        /// <summary>
        /// Every linked list item, fetched once in the constructor; LL table cells filter it by Id
        /// and read one member by name.
        /// </summary>
        List<LinkedListItem> m_linkedListItems;
        /// <summary>
        /// ProcessTables uses only rows whose VariableName equals a table's survey name, whose
        /// DataIndex is 0 and whose surveyDatas is not empty.
        /// </summary>
        List<vProjectSurveyData> m_projectSurveyDataList;
        /// <summary>
        /// Variable/value pairs for placeholders. VValue is always concatenated with "" so a null
        /// value becomes an empty string.
        /// </summary>
        List<vProjectData> m_projectData;

        public MergeDocument(List<vProjectData> projectData, List<vProjectSurveyData> projectSurveyDataList)
        {
            
            // Each new instance makes this web service call, so the list is fetched again per
            // merge.
            m_linkedListItems = WebserviceHelper.GetItem(new LinkedListItem());
            m_projectData = projectData;
            m_projectSurveyDataList = projectSurveyDataList;
        }

        public void GenerateWordDoc(string templatePath, string DestinationPath)
        { 
            try
            {
                // If conversion throws, for example because Uri rejects a relative template path,
                // the template is copied as is with overwrite. Either way a file exists at
                // DestinationPath before it is opened; the exception itself is dropped.
                dotx2docx(templatePath, DestinationPath);
            }
            catch (Exception exc)
            {
                File.Copy(templatePath, DestinationPath, true);
            }


            // Opened for editing; the edits reach the file through the Save at the end and
            // disposal.
            using (WordprocessingDocument doc = WordprocessingDocument.Open(DestinationPath, true))
            {
                //Reading Documnent Paragraphs 

                IEnumerable<Text> listOfTexts = doc.MainDocumentPart.Document.Descendants<Text>();

                // lastWP and lastText carry the previous run into the next iteration, after its
                // replacements, so a placeholder opened in one run can be finished in the next.
                Text lastWP = null; // Previous text
                string lastText = null; // Previous Text variable


                // Must run before the loop below: Descendants is enumerated lazily, so the loop
                // also sees the rows ProcessTables inserted and the values it wrote.
                ProcessTables(doc);

                // found means a marker was opened and its closing marker is still due.
                // foundExtended means runs are being collected in concatenatedTextList to find a
                // placeholder spread over three or more runs.
                bool found = false;
                bool foundExtended = false;
                List<Text> concatenatedTextList = new List<Text>();

                foreach (Text text in listOfTexts)
                {
                    foreach (vProjectData compare in m_projectData)
                    {
                        // Case 1, the whole placeholder is in one run; every occurrence is
                        // replaced, e.g. "Dear «Name»," with Name=Ann becomes "Dear Ann,".
                        // Tracking is reset.
                        if (text.Text.Contains("«" + compare.VVariable + "»") || text.Text.Contains("<" + compare.VVariable + ">"))
                        {
                            text.Text = text.Text.Replace("<" + compare.VVariable + ">", compare.VValue + "").Replace("«" + compare.VVariable + "»", compare.VValue + "");
                            found = false;
                            foundExtended = false;
                            concatenatedTextList.Clear();
                        }
                        else if (text.Text != null && ((text.Text.Contains("<") && !text.Text.Contains(">")) || (text.Text.Contains("«") && !text.Text.Contains("»"))) && text.Text.Contains(compare.VVariable))
                        {
                            // Case 2, the run opens a marker, does not close it, and holds the
                            // name. "<Name" is replaced only when no word character follows, e.g.
                            // "Hi <Name" becomes "Hi Ann". The closing marker is left for case 4.
                            found = true;
                            text.Text = Regex.Replace(text.Text, "\\<" + compare.VVariable + "(?!\\w)", compare.VValue + "");
                            text.Text = Regex.Replace(text.Text, "\\«" + compare.VVariable + "(?!\\w)", compare.VValue + "");
                        }
                        else if (lastText != null && ((lastText.Contains("<") && !lastText.Contains(">")) || (lastText.Contains("«") && !lastText.Contains("»"))) && text.Text.Contains(compare.VVariable))
                        {


                            // Case 3, the previous run opened a marker and this run holds the
                            // name; if this run also closes it, the placeholder is complete.
                            if (text.Text.Contains(">") || text.Text.Contains("»"))
                            {
                                found = false;
                                foundExtended = false;
                                concatenatedTextList.Clear();
                            }
                            else
                            {
                                found = true;
                            }



                            // A previous run that was only the opening marker is emptied.
                            // Otherwise its "<Var" is replaced, and then every remaining '<' and
                            // '«' in it is stripped.
                            if (lastText == "<" || lastText == "«")
                            {
                                lastWP.Text = "";
                            }
                            else
                            {
                                lastWP.Text = Regex.Replace(lastText, "\\<" + compare.VVariable + "(?!\\w)", compare.VValue + "");
                                lastWP.Text = Regex.Replace(lastWP.Text, "\\«" + compare.VVariable + "(?!\\w)", compare.VValue + "");
                            }

                            if (lastText.Contains("<") || lastText.Contains("«"))
                            {
                                lastWP.Text = lastWP.Text.Replace("<", "");
                                lastWP.Text = lastWP.Text.Replace("«", "");
                            }


                            // The name plus closing marker is replaced together when adjacent.
                            // Otherwise only the whole-word name is replaced and the marker is
                            // left for case 4. E.g. previous "<" and this "Name>" become "" and
                            // "Ann".
                            if (text.Text.Contains(compare.VVariable + ">") || text.Text.Contains(compare.VVariable + "»"))
                            {
                                text.Text = Regex.Replace(text.Text, "(?<!\\w)" + compare.VVariable + "\\>", compare.VValue + "");
                                text.Text = Regex.Replace(text.Text, "(?<!\\w)" + compare.VVariable + "\\»", compare.VValue + "");
                            }
                            else
                            {
                                text.Text = Regex.Replace(text.Text, "(?<!\\w)" + compare.VVariable + "(?!\\w)", compare.VValue + "");
                            }

                        }
                        else if (found && (text.Text.Contains("»") || text.Text.Contains(">")))
                        {
                            // Case 4, the closing run. "Var>" is replaced if present, then one
                            // leading closing marker with optional spaces is removed, e.g. ">,
                            // thanks" becomes ", thanks". found is shared across the variable
                            // loop, so once it is reset, later variables skip this branch for the
                            // same run.
                            text.Text = Regex.Replace(text.Text, "(?<!\\w)" + compare.VVariable + "\\>", compare.VValue + "");
                            text.Text = Regex.Replace(text.Text, "(?<!\\w)" + compare.VVariable + "\\»", compare.VValue + "");
                            text.Text = Regex.Replace(text.Text, @"^\s*\>", "");
                            text.Text = Regex.Replace(text.Text, @"^\s*\»", "");
                            found = false;
                            foundExtended = false;
                            concatenatedTextList.Clear();

                        }
                        else if (text.Text.Contains("<") || text.Text.Contains("«"))
                        {

                        }
                    }



                    // Set only after every variable has been tried on this run, so lastText holds
                    // its replaced text.
                    lastWP = text;
                    lastText = text.Text;

                    // Starts collecting when a run opens a marker not followed by a space and not
                    // closed, so "a < b" does not start it. Once started, every later run is
                    // appended until a placeholder matches.
                    if (foundExtended || (text.Text.Contains("<") && !text.Text.Contains("< ") && !text.Text.Contains(">")) || (text.Text.Contains("«") && !text.Text.Contains("« ") && !text.Text.Contains("»")))
                    {
                        foundExtended = true;
                        concatenatedTextList.Add(text);


                        // Joins the collected runs so a placeholder split as "<", "Na", "me", ">"
                        // can be matched as one string.
                        string concatenatedText = "";
                        foreach (Text concatenatedTextItem in concatenatedTextList)
                        {
                            concatenatedText += concatenatedTextItem.Text;
                        }

                        foreach (vProjectData compare in m_projectData)
                        {
                            // Trace for "Hi <", "Na", "me", "> there" with Name=Ann: "<\w*$" trims
                            // the first run to "Hi ". Each run left without a marker, the first
                            // included, is emptied. The current run's leading ">" becomes the
                            // value, giving "", "", "", "Ann there".
                            if (concatenatedText.Contains("«" + compare.VVariable + "»") || concatenatedText.Contains("<" + compare.VVariable + ">"))
                            {
                                concatenatedTextList[0].Text = Regex.Replace(concatenatedTextList[0].Text, "<\\w*$", "");
                                concatenatedTextList[0].Text = Regex.Replace(concatenatedTextList[0].Text, "«\\w*$", "");

                                foreach (Text concatenatedTextItem in concatenatedTextList)
                                {
                                    if (!concatenatedTextItem.Text.Contains("<") &&
                                        !concatenatedTextItem.Text.Contains("«") &&
                                        !concatenatedTextItem.Text.Contains(">") &&
                                        !concatenatedTextItem.Text.Contains("»")) { concatenatedTextItem.Text = ""; }

                                }

                                text.Text = Regex.Replace(text.Text, @"^\s*\>", compare.VValue + "");
                                text.Text = Regex.Replace(text.Text, @"^\s*\»", compare.VValue + "");
                                found = false;
                                foundExtended = false;
                                concatenatedTextList.Clear();
                                // Only the first matching variable is applied per collection.
                                break;
                            }
                        }

                    }
                }

                //Reading Header and Footer 
                MainDocumentPart mainPart = doc.MainDocumentPart;
                // Headers are handled more simply. A run holding a whole placeholder has its
                // entire text replaced by the value, e.g. "Page «No»" becomes just the value. A
                // split placeholder is handled only when the previous run is exactly "<" or "«"
                // and this run's trimmed text is the name. lastWP starts with the body's last run.
                foreach (HeaderPart header in mainPart.HeaderParts)
                {
                    Header head1 = header.Header;
                    IEnumerable<Text> texts = head1.Descendants<Text>();
                    foreach (Text text in texts)
                    {
                        foreach (vProjectData compare in m_projectData)
                        {
                            if (text.Text.Contains("«" + compare.VVariable + "»") || text.Text.Contains("<" + compare.VVariable + ">"))
                            {

                                // An empty value becomes a single space rather than "".
                                text.Text = string.IsNullOrEmpty(compare.VValue + "") ? " " : compare.VValue + "";

                                found = false;

                            }
                            else if (lastWP != null && (lastWP.Text == "<" || lastWP.Text == "«") && text.Text.Trim() == compare.VVariable)
                            {
                                found = true;
                                lastWP.Text = "";
                                text.Text = string.IsNullOrEmpty(compare.VValue + "") ? " " : compare.VValue + "";

                            }
                            else if (found && (text.Text == "»" || text.Text == ">"))
                            {
                                // The lone closing marker run of a split placeholder is emptied.
                                text.Text = "";
                                found = false;
                            }
                        }

                        lastWP = text;


                    }
                }

                //Reading Footer
                mainPart = doc.MainDocumentPart;
                // Footers follow the same rules as headers, with found and lastWP carried over
                // from them.
                foreach (FooterPart footer in mainPart.FooterParts)
                {
                    Footer foot1 = footer.Footer;
                    IEnumerable<Text> texts = foot1.Descendants<Text>();
                    foreach (Text text in texts)
                    {
                        foreach (vProjectData compare in m_projectData)
                        {
                            if (text.Text.Contains("«" + compare.VVariable + "»") || text.Text.Contains("<" + compare.VVariable + ">"))
                            {

                                text.Text = string.IsNullOrEmpty(compare.VValue + "") ? " " : compare.VValue + "";

                                found = false;

                            }
                            else if (lastWP != null && (lastWP.Text == "<" || lastWP.Text == "«") && text.Text.Trim() == compare.VVariable)
                            {
                                found = true;
                                lastWP.Text = "";
                                text.Text = string.IsNullOrEmpty(compare.VValue + "") ? " " : compare.VValue + "";

                            }
                            else if (found && (text.Text == "»" || text.Text == ">"))
                            {
                                text.Text = "";
                                found = false;
                            }
                        }

                        lastWP = text;


                    }
                }

                //New lines
                var body = doc.MainDocumentPart.Document.Body;
                // Elements visits only direct children of the body, so paragraphs inside tables
                // are not split here.
                IEnumerable<Paragraph> paragraphs = body.Elements<Paragraph>();
                foreach (var paragraph in paragraphs)
                {
                    foreach (var run in paragraph.Elements<Run>())
                    {
                        foreach (Text text in run.Elements<Text>())
                        {
                            // E.g. "A MS_Doc_New_Line B" empties this Text and appends Text "A ",
                            // a Break, and Text " B" at the end of the run. No Break follows the
                            // last piece.
                            if (text.Text.Contains("MS_Doc_New_Line"))
                            {
                                string[] stringSeparators = new string[] { "MS_Doc_New_Line" };
                                string[] texts = text.Text.Split(stringSeparators, StringSplitOptions.None);
                                text.Text = text.Text = "";
                                int i = 0;
                                foreach (var item in texts)
                                {
                                    i++;
                                    run.AppendChild(new Text(item));
                                    if (i != texts.Length)
                                        run.AppendChild(new Break());
                                }
                            }
                        }
                    }
                }

                doc.MainDocumentPart.Document.Save();
            }


        }

        /// <summary>
        /// Returns the first element whose runtime type equals that of the object passed in (an
        /// instance, not a Type). Failing that, it searches only the first element that has
        /// children and returns whatever that search finds, null included.
        /// </summary>
        OpenXmlElement GetOpenXmlElement(List<OpenXmlElement> openXmlElements, object type)
        {
            foreach (var openXmlElement in openXmlElements)
            {
                if (openXmlElement.GetType() == type.GetType()) return openXmlElement;
            }

            foreach (var openXmlElement in openXmlElements)
            {
                if (openXmlElement.HasChildren)
                {
                    return GetOpenXmlElement(openXmlElement.ChildElements.ToList(), type);
                }
            }
            return null;

        }

        /// <summary>
        /// A row is reduced to its first cell. For any other element a new empty TableCell is used;
        /// it has no paragraph, so First() then throws InvalidOperationException.
        /// </summary>
        void ReplaceCellValue(OpenXmlElement element, string value = "")
        {

            TableCell cell = new TableCell();

            if (element.GetType() == typeof(TableRow))
            {
                cell = element.Elements<TableCell>().First();
            }
            else if (element.GetType() == typeof(TableCell))
            {
                cell = (TableCell)element;
            }

            // Drops all runs but the first in the first paragraph, so text split across runs
            // collapses into one run that keeps the first run's formatting. The run must contain a
            // Text or First() throws.
            while (cell.Elements<Paragraph>().First().Elements<Run>().Count() > 1)
            {

                cell.Elements<Paragraph>().First().Elements<Run>().Last().Remove();
            }

            Text text = cell.Elements<Paragraph>().First().Elements<Run>().First().Elements<Text>().First();
            text.Text = value;


        }

        /// <summary>
        /// Expands tables driven by marker rows. A tablestart row names the survey and optional
        /// group column and becomes a heading. Each linestart row is a template cloned once per
        /// survey data row, with IX, LL and colvalue cells filled in. A lineend row ends the
        /// expansion.
        /// </summary>
        void ProcessTables(WordprocessingDocument doc)
        {

            List<Table> tables = doc.MainDocumentPart.Document.Descendants<Table>().ToList();
            // Declared outside the table loop, so a table without a tablestart row keeps the
            // previous table's group variable.
            string groupvar = null;
            foreach (Table table in tables)
            {
                int lineno = 0;
                string surveyName = "";

                var firstHeaderValue = "";

                bool includeRows = false;
                OpenXmlElement firstRowHeader = null;
                OpenXmlElement firstRowData = null;
                OpenXmlElement addInRowRef = null;

                // Only direct children whose text starts with "<", materialized, so inserting and
                // removing rows does not disturb the loop below.
                var tableRows = table.ChildElements.Where(p => p.InnerText.StartsWith("<")).ToList();

                List<vProjectSurveyData> variableSurveyDatas = null;

                foreach (OpenXmlElement element in tableRows)
                {

                    if (element.InnerText.Contains("tablestart"))
                    {

                        // The survey name is the text after the first 12 characters up to the
                        // first '>'. The group variable is everything after that '>' with angle
                        // brackets removed, and is empty when nothing follows.
                        surveyName = element.InnerText.Substring(12, element.InnerText.IndexOf(">") - 12);
                        
                        groupvar = element.InnerText.Substring(element.InnerText.IndexOf(">") + 1).Replace("<","").Replace(">","");

                        variableSurveyDatas =
                        m_projectSurveyDataList
                        .Where(p => p.VariableName == surveyName && p.DataIndex == 0 && p.surveyDatas?.Count > 0).ToList();

                        if (variableSurveyDatas.Count > 0)
                        {

                            // A group column whose header is "GROUP" supplies the first row's data
                            // as the heading; otherwise the question text is used.
                            if(groupvar != "" && variableSurveyDatas[0].surveyDatas[0].grid[TextHelpers.ColValue_GetIndex(groupvar)].header == "GROUP")
                                firstHeaderValue = variableSurveyDatas[0].surveyDatas[0].grid[TextHelpers.ColValue_GetIndex(groupvar)].data;
                            else
                                firstHeaderValue = variableSurveyDatas[0].Question;

                            // Cloned before the overwrite below so the unchanged row can serve as
                            // the template for later group heading rows.
                            firstRowData = element.CloneNode(true);

                            ReplaceCellValue(element, firstHeaderValue);


                        }

                    }





                    else if (element.InnerText.Contains("<linestart>") == true)
                    {
                        // From here on, this row and each following listed row are removed once
                        // processed, since the filled clones replace them.
                        includeRows = true;
                        lineno = 0;





                        if (firstRowHeader == null)
                        {
                            firstRowHeader = element.CloneNode(true);
                        }

                        // A tablestart row must come earlier in the same table so
                        // variableSurveyDatas is set.
                        foreach (vProjectSurveyData projectSurveyData in variableSurveyDatas)
                        {
                            //Line
                            foreach (SurveyData rowVariable in projectSurveyData.surveyDatas)
                            {
                                // A heading row is inserted whenever the group value changes. E.g.
                                // values "A", "A", "B" under heading "A" insert one "B" heading
                                // before the third line.
                                if (firstRowData != null && groupvar != "")
                                {
                                    string AddToRowPrev = rowVariable.grid[TextHelpers.ColValue_GetIndex(groupvar)].data;
                                    if (AddToRowPrev != firstHeaderValue)
                                    {
                                        var DataRow = firstRowData.CloneNode(true);
                                        ReplaceCellValue(DataRow, AddToRowPrev);

                                        // addInRowRef is the last inserted row, so new rows follow
                                        // the linestart row in order.
                                        addInRowRef =  element.Parent.InsertAfter(DataRow, addInRowRef ?? element);

                                        firstHeaderValue = AddToRowPrev;
                                    }
                                }


                                foreach (TableCell tableCell in firstRowHeader.Elements<TableCell>())
                                {

                                    // IX cells get the 1-based line number, counted across all
                                    // survey rows of this table section.
                                    if ( tableCell.InnerText.Contains("IX") == true)
                                    {
                                        ReplaceCellValue(tableCell, (lineno + 1).ToString());
                                    }
                                    else if(tableCell.InnerText.Contains("LL") == true)
                                    {

                                        // The cell text is read as column, then ":LL:", then type
                                        // "." member: the column is before the first ':', the type
                                        // before the first '.', and the member is what remains.
                                        string colvar = tableCell.InnerText.Substring(0, tableCell.InnerText.IndexOf(":"));
                                        string colllistreffull = TextHelpers.RemoveKnownTags(tableCell.InnerText.Substring(tableCell.InnerText.IndexOf(":LL:")+4));
                                        string colllistreftype = colllistreffull.Substring(0,colllistreffull.IndexOf("."));
                                        colllistreffull = colllistreffull.Replace(colllistreftype + ".", string.Empty);

                                        if (rowVariable.grid[TextHelpers.ColValue_GetIndex(colvar)].data.Length > 0)
                                        {
                                            // The cell data must be comma-separated integers;
                                            // int.Parse throws on anything else.
                                            List<int> listIDs = rowVariable.grid[TextHelpers.ColValue_GetIndex(colvar)].data.Split(',').Select(int.Parse).ToList();
                                            if (listIDs.Count > 0)
                                            {
                                                // Matching items keep m_linkedListItems order. The
                                                // named member is read through a built lambda;
                                                // Expression.PropertyOrField throws if
                                                // LinkedListItem has no such member, and Lambda
                                                // throws if it is not string-typed.
                                                List<LinkedListItem> listItems = m_linkedListItems.Where(x => listIDs.Contains(x.Id.Value)).ToList();
                                                var propExp = Expression.Parameter(typeof(LinkedListItem), "exp");
                                                var propGet = Expression.PropertyOrField(propExp, colllistreffull);
                                                Expression<Func<LinkedListItem, string>> propRef = Expression.Lambda<Func<LinkedListItem, string>>(propGet, propExp);
                                                string tableVal = string.Join(" ", listItems.Select(propRef.Compile()));
                                                ReplaceCellValue(tableCell, tableVal);
                                            }
                                            else
                                                ReplaceCellValue(tableCell, string.Empty);
                                        }
                                        else
                                            ReplaceCellValue(tableCell, string.Empty);
                                    }
                                    else if (tableCell.InnerText.Contains("colvalue") && tableCell.InnerText.Contains("><colvalue"))
                                    {

                                        string tableVal = "";

                                        // Each '>'-separated piece is mapped to a column index;
                                        // pieces whose index is outside the grid, negative
                                        // included, are skipped.
                                        List<string> tableValues = tableCell.InnerText.Split('>').ToList();

                                        int iCol = 0;

                                        foreach (var tableValue in tableValues)

                                        {

                                            iCol = TextHelpers.ColValue_GetIndex(tableValue);


                                            if (iCol >= 0 && iCol < rowVariable.grid.Count())

                                                tableVal += rowVariable.grid[iCol].data + ", ";

                                        }

                                    // Removes the trailing ", " that the loop appended after the
                                    // last value.
                                    ReplaceCellValue(tableCell, tableVal.Length < 2 ? tableVal : tableVal.Substring(0, tableVal.Length - 2));

                                }
                                else if (tableCell.InnerText.Contains("colvalue"))
                                {
                                    int iCol = TextHelpers.ColValue_GetIndex(tableCell.InnerText);

                                    // Only the upper bound is checked here; a negative index is
                                    // passed to the grid indexer.
                                    if (iCol < rowVariable.grid.Count())
                                        ReplaceCellValue(tableCell, rowVariable.grid[TextHelpers.ColValue_GetIndex(tableCell.InnerText)].data);
                                }


                            }


                            // The filled template goes after the last inserted row. A fresh clone
                            // of the linestart row, whose placeholders are still intact, is then
                            // taken as the template for the next line.
                            addInRowRef = element.Parent.InsertAfter(firstRowHeader, addInRowRef ?? element);
                            lineno++;

                            firstRowHeader = element.CloneNode(true);



                        }
                        }
                    }
                    else if (element.InnerText.Contains("<lineend>") == true)
                    {
                        // break skips every row after lineend, so those rows are left as they are.
                        if (includeRows) { element.Remove(); }
                        break;
                    }

                    // The tablestart row stays because includeRows is still false when it is
                    // handled.
                    if (includeRows) { element.Remove(); }
                }


            }
        }

        /// <summary>
        /// Loads the template fully into memory and changes the package type to a document. It adds
        /// an attachedTemplate relationship pointing to the source path, which Uri requires to be
        /// absolute. The bytes are written only after the package is disposed, so its changes are
        /// in mStream.
        /// </summary>
        private void dotx2docx(string sourceFile, string targetFile)
        {
            MemoryStream mStream;
            using (Stream fStream = File.OpenRead(sourceFile))
            {
                // The capacity comes from the file length cast to int.
                mStream = new MemoryStream((int)fStream.Length);
                CopyStream(fStream, mStream);
                // Rewound so the package is read from the start.
                mStream.Position = 0;
            }
            using (WordprocessingDocument wordDoc = WordprocessingDocument.Open(mStream, true))
            {
                wordDoc.ChangeDocumentType(WordprocessingDocumentType.Document);
                MainDocumentPart mainPart = wordDoc.MainDocumentPart;

                mainPart.DocumentSettingsPart
                    .AddExternalRelationship("http://schemas.openxmlformats.org/"
                    + "officeDocument/2006/relationships/attachedTemplate",
                    new Uri(sourceFile, UriKind.Absolute));

                mainPart.Document.Save();
            }
            File.WriteAllBytes(targetFile, mStream.ToArray());
        }

        /// <summary>
        /// A null source copies nothing. A MemoryStream source is written whole through WriteTo,
        /// whatever its position; other streams are copied in 2048-byte chunks until Read returns
        /// 0.
        /// </summary>
        private void CopyStream(Stream source, Stream target)
        {
            if (source != null)
            {
                var memStream = source as MemoryStream;
                if (memStream != null)
                    memStream.WriteTo(target);
                else
                {
                    var buffer = new byte[2048];
                    int bufferSize = buffer.Length;
                    int bytesRead;
                    while ((bytesRead = source.Read(buffer, 0, bufferSize)) != 0)
                        target.Write(buffer, 0, bytesRead);
                }
            }
        }
    }

}
