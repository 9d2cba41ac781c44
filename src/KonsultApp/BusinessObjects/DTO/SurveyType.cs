/*
 * Persisted survey type record requiring an authenticated session, whose SurveyTypeName is stored
 * in the column "SurveyType".
 */
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceInterface;

namespace KonsultApp.BusinessObjects.DTO
{
    [Authenticate]
    public class SurveyType
    {
        [PrimaryKey]
        [AutoIncrement]
        public int? Id { get; set; }
        [Alias("SurveyType")]
        public string SurveyTypeName { get; set; }
        public string Description { get; set; }
    }
}
