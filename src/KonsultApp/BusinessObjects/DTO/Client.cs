/*
 * Persisted client record, marked [Authenticate] so ServiceStack requires an authenticated session
 * for it, plus a comparer that orders clients by name. ClientName is stored in the column "Client"
 * through its alias, and CompanyId is a foreign key to Company.
 */
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceInterface;
using System;
using System.Collections.Generic;

namespace KonsultApp.BusinessObjects.DTO
{
    [Authenticate]
    public class Client
    {
        [PrimaryKey]
        [AutoIncrement]
        public int? Id { get; set; }
        [References(typeof(Company))]
        public int? CompanyId { get; set; }
        [Alias("Client")]
        public string ClientName { get; set; }
        public string Address { get; set; }
        public string Tel { get; set; }
        public string RegNo { get; set; }
        public string Contact { get; set; }
        public string Cell { get; set; }
        public string Email { get; set; }
        public Boolean? Active { get; set; }

        public DateTime? DateCreated { get; set; }
        public DateTime? DateEdited { get; set; }
    }

    public class SortClientByName : IComparer<Client>
    {
        public int Compare(Client x, Client y)
        {
            // Culture-sensitive comparison in which a null name sorts before any other; both
            // clients themselves must be non-null.
            return string.Compare(x.ClientName, y.ClientName);
        }
    }
}
