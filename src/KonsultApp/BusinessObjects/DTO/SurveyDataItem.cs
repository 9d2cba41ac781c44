/*
 * Persisted answer row for one survey item and row index, whose Data string either holds a plain
 * value or, when ObjectType is "object", a JSON array that surveyDatas turns into SurveyData
 * grids.
 */
using Newtonsoft.Json;
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceInterface;
using System.Collections.Generic;

namespace KonsultApp.BusinessObjects.DTO
{
    [Authenticate]
    public class SurveyDataItem
    {
        [PrimaryKey]
        [AutoIncrement]
        public int? Id { get; set; }
        [References(typeof(Survey))]
        public int? SurveyId { get; set; }
        [References(typeof(SurveyItem))]
        public int? SurveyItemId { get; set; }

        public string Question { get; set; }
        public string ObjectType { get; set; }
        public string Data { get; set; }
        public int? RowIndex { get; set; }

        /// <summary>
        /// [Ignore] keeps this out of the table; each read parses Data afresh, so changes to the
        /// returned list never reach Data, and JSON that doesn't fit the shape throws from
        /// Json.NET.
        /// </summary>
        [Ignore]
        public List<SurveyData> surveyDatas
        {
            get
            {
                // The type match is exact and case-sensitive; any other ObjectType or a null Data
                // gives null.
                if (Data != null && ObjectType == "object")
                {
                    return JsonConvert.DeserializeObject<List<SurveyData>>(Data);
                }
                return null;
            }
        }
    }
}
