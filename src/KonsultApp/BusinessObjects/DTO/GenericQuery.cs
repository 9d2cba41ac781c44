/*
 * Authenticated request carrying one query statement as a plain string.
 */
using ServiceStack.ServiceInterface;

namespace KonsultApp.BusinessObjects.DTO
{
    [Authenticate]
    public class GenericQuery
    {
        public string QueryStatement { get; set; }

    }
}
