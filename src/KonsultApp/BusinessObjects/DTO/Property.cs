/*
 * Persisted property record requiring an authenticated session, with PropertyName stored in the
 * column "Property" beside description and note strings.
 */
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceInterface;

namespace KonsultApp.BusinessObjects.DTO
{
    [Authenticate]
    public class Property
    {
        [PrimaryKey]
        [AutoIncrement]
        public int? Id { get; set; }
        [Alias("Property")]
        public string PropertyName { get; set; }
        public string Description { get; set; }
        public string Note { get; set; }
    }
}
