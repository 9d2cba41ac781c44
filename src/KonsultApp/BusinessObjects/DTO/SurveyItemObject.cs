/*
 * Persisted object definition attached to a Survey through SurveyId, holding a title and the
 * strings NOC and OTitles as given.
 */
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceInterface;

namespace KonsultApp.BusinessObjects.DTO
{
    [Authenticate]
    public class SurveyItemObject
    {
        [PrimaryKey]
        [AutoIncrement]
        public int? Id { get; set; }
        [References(typeof(Survey))]
        public int? SurveyId { get; set; }
        public string ObjectTitle { get; set; }
        public string NOC { get; set; }
        public string OTitles { get; set; }
    }
}
