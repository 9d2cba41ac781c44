// Stand-in for the web service's two report views, computed from the stored records of one project:
//   vProjectData        a row per field of the project and of its client, and per plain answer of
//                       its surveys: {ProjectID, TTable, TTableID, VVariable, VValue}
//   vProjectSurveyData  a row per object item of each of its surveys, Data holding the answer rows
//                       in RowIndex order as [{"grid": [cells]}, ...]
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace KonsultService
{
    public static class Views
    {
        public static JArray Compute(string type, Service store, int projectId)
        {
            var rows = new JArray();
            JObject project = store.Records("Project").FirstOrDefault(p => Id(p) == projectId.ToString());
            if (project == null) return rows;
            var surveys = store.Records("Survey").Where(s => Service.Text(Service.Field(s, "ProjectId")) == projectId.ToString()).ToList();
            var items = store.Records("SurveyItem");
            var answers = store.Records("SurveyDataItem");

            if (type == "vProjectData")
            {
                JObject client = store.Records("Client").FirstOrDefault(c => Id(c) == Service.Text(Service.Field(project, "ClientId")));
                foreach (JObject record in new[] { project, client })
                {
                    if (record == null) continue;
                    foreach (JProperty field in record.Properties())
                        rows.Add(DataRow(projectId, record == project ? "Project" : "Client", Id(record), field.Name, Value(field.Value)));
                }
                foreach (JObject answer in answers.Where(a => surveys.Any(s => Id(s) == Service.Text(Service.Field(a, "SurveyId")))
                    && Service.Text(Service.Field(a, "ObjectType")) != "object"))
                {
                    JObject item = items.FirstOrDefault(i => Id(i) == Service.Text(Service.Field(answer, "SurveyItemId")));
                    string question = Service.Text(Service.Field(item ?? answer, "Question"));
                    rows.Add(DataRow(projectId, "SurveyDataItem", Id(answer), question, Service.Text(Service.Field(answer, "Data"))));
                }
                return rows;
            }

            foreach (JObject survey in surveys)
            {
                var objectItems = items.Where(i => Service.Text(Service.Field(i, "SurveyId")) == Id(survey) && Service.Text(Service.Field(i, "Type")) == "object")
                    .OrderBy(i => (int?)Service.Field(i, "IX") ?? 0).ThenBy(i => (int)Service.Field(i, "Id")).ToList();
                for (int n = 0; n < objectItems.Count; n++)
                {
                    var grids = answers.Where(a => Service.Text(Service.Field(a, "SurveyItemId")) == Id(objectItems[n]))
                        .OrderBy(a => (int?)Service.Field(a, "RowIndex") ?? 0)
                        .Select(a => new JObject { ["grid"] = JArray.Parse(Service.Text(Service.Field(a, "Data"))) });
                    rows.Add(new JObject
                    {
                        ["ProjectID"] = projectId,
                        ["SurveyID"] = Service.Field(survey, "Id"),
                        ["SurveyType"] = Service.Field(survey, "Type"),
                        ["VariableName"] = Service.Field(survey, "SurveyName"),
                        ["Question"] = Service.Field(objectItems[n], "Question"),
                        ["ObjectType"] = "object",
                        ["DataIndex"] = n,
                        ["Data"] = new JArray(grids).ToString(Newtonsoft.Json.Formatting.None)
                    });
                }
            }
            return rows;
        }

        static string Id(JObject record)
        {
            return Service.Text(Service.Field(record, "Id"));
        }

        static JObject DataRow(int projectId, string table, string id, string variable, string value)
        {
            return new JObject { ["ProjectID"] = projectId, ["TTable"] = table, ["TTableID"] = int.Parse(id), ["VVariable"] = variable, ["VValue"] = value };
        }

        /// <summary>A field as text; dates the client sent as \/Date(ms)\/ as "dd MMM yyyy".</summary>
        static string Value(JToken value)
        {
            Match date = Regex.Match(Service.Text(value), @"^\\?/Date\((-?\d+)");
            if (!date.Success) return Service.Text(value);
            return new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc).AddMilliseconds(double.Parse(date.Groups[1].Value)).ToLocalTime().ToString("dd MMM yyyy", CultureInfo.InvariantCulture);
        }
    }
}
