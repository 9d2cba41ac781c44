/*
 * Persisted company record requiring an authenticated session, with CompanyName stored in the
 * column "Company" by its alias; Client rows point here through CompanyId.
 */
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceInterface;

namespace KonsultApp.BusinessObjects.DTO
{
    [Authenticate]
    public class Company
    {
        [PrimaryKey]
        [AutoIncrement]
        public int? Id { get; set; }
        [Alias("Company")]
        public string CompanyName { get; set; }
        public string PhysicalAddress { get; set; }
        public string PostalAddress { get; set; }
        public string Tel { get; set; }
        public string RegNo { get; set; }
        public string Aux1 { get; set; }
        public string Aux2 { get; set; }
        public string Aux3 { get; set; }
    }
}
