/*
 * Persisted equipment record requiring an authenticated session, with EquipmentName stored in the
 * column "Equipment" and an auto-increment key.
 */
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceInterface;

namespace KonsultApp.BusinessObjects.DTO
{
    [Authenticate]
    public class Equipment
    {
        [PrimaryKey]
        [AutoIncrement]
        public int? Id { get; set; }
        [Alias("Equipment")]
        public string EquipmentName { get; set; }
        public string Description { get; set; }
        public string SerilaNumber { get; set; }
        public string Note { get; set; }
    }
}
