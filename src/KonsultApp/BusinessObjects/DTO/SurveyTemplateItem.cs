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
            if (x.IX > y.IX) return 1;
            if (x.IX == y.IX) return 0;
            else return -1;
        }
    }
}
