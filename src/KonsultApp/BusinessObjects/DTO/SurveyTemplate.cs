/*
 * Persisted survey template with a title and type, requiring an authenticated session, plus a
 * comparer that orders templates by title.
 */
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceInterface;
using System;
using System.Collections.Generic;

namespace KonsultApp.BusinessObjects.DTO
{
    [Authenticate]
    public class SurveyTemplate
    {
        [PrimaryKey]
        [AutoIncrement]
        public int? Id { get; set; }
        public string SurveyTitle { get; set; }
        public string SurveyType { get; set; }
    }
    public class SortTemplateByName : IComparer<SurveyTemplate>
    {
        public int Compare(SurveyTemplate x, SurveyTemplate y)
        {
            // Culture-sensitive comparison; a null title sorts first, and both templates must be
            // non-null.
            return string.Compare(x.SurveyTitle, y.SurveyTitle);
        }
    }
}
