/*
 * Persisted question belonging to a SurveyTemplate and positioned by IX, plus a comparer that
 * sorts template items into IX order.
 */
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceInterface;
using System.Collections.Generic;

namespace KonsultApp.BusinessObjects.DTO
{
    [Authenticate]
    public class SurveyTemplateItem
    {
        [PrimaryKey]
        [AutoIncrement]
        public int? Id { get; set; }
        [References(typeof(SurveyTemplate))]
        public int? SurveyTemplateId { get; set; }
        public string ItemType { get; set; }
        public string ItemOption { get; set; }
        public string Question { get; set; }
        public int? IX { get; set; }
        public string Note { get; set; }
    }

    public class SortSurveyItemByIX : IComparer<SurveyTemplateItem>
    {
        public int Compare(SurveyTemplateItem x, SurveyTemplateItem y)
        {
            // Ascending IX order in which Nullable.Compare puts items without an IX before all
            // numbered ones; for IX 2 against 5 the result is negative.
            return System.Nullable.Compare(x.IX, y.IX);
        }
    }
}
