/*
 * Persisted site record requiring an authenticated session, storing SiteName in the column "Site"
 * alongside contact, cell number, address, description and note strings.
 */
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceInterface;

namespace KonsultApp.BusinessObjects.DTO
{
    [Authenticate]
    public class Site
    {
        [PrimaryKey]
        [AutoIncrement]
        public int? Id { get; set; }
        [Alias("Site")]
        public string SiteName { get; set; }
        public string Description { get; set; }
        public string Contact { get; set; }
        public string Cell { get; set; }
        public string Address { get; set; }
        public string Note { get; set; }
    }
}
