/*
 * Read-model joining a project, survey, survey type and one survey data item, carrying the raw
 * Data string and, for object-type items, a parsed list of SurveyData.
 */
#region USING
using ServiceStack.OrmLite;
using Newtonsoft.Json;
using System.Collections.Generic;
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceInterface;
#endregion

namespace KonsultApp.BusinessObjects.DTO
{
    [Authenticate]
    public class vProjectSurveyData
    {
        #region FIELDS
        [References(typeof(Project))]
        public int? ProjectID { get; set; }
        [References(typeof(Survey))]
        public int? SurveyID { get; set; }
        [References(typeof(SurveyType))]
        public int? SurveyTypeID { get; set; }
        public string SurveyType { get; set; }
        [References(typeof(SurveyDataItem))]
        public int? SurveyDataItemID { get; set; }
        public string Question { get; set; }
        public string ObjectType { get; set; }
        public string VariableName { get; set; }
        public int? DataIndex { get; set; }
        public string Data { get; set; }
        #endregion
        #region PROPERTIES
        /// <summary>
        /// Ignore keeps this computed list out of OrmLite's mapping. Data is parsed only when
        /// ObjectType is exactly "object" (case-sensitive); if ObjectType differs or Data is null
        /// the result is null. Each get deserializes Data again, so every call returns a new list
        /// and edits to it are not kept.
        /// </summary>
        [Ignore]
        public List<SurveyData> surveyDatas
        {
            get 
            {
                if (this.Data != null && this.ObjectType == "object")
                {
                    return JsonConvert.DeserializeObject<List<SurveyData>>(this.Data);
                }
                else
                     return null;
            }
        }
        #endregion
    }
}
