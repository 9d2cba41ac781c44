/*
 * One grid of cells, the element type Json.NET fills when SurveyDataItem.surveyDatas parses Data.
 */
using System.Collections.Generic;

namespace KonsultApp.BusinessObjects
{
    public class SurveyData
    {
        public List<SurveyDataCell> grid { get; set; }
    }
}
