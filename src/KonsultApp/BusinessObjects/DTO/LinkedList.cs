/*
 * Persisted named list requiring an authenticated session; LinkedListItem rows point to it through
 * LinkedListId.
 */
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceInterface;
using System.Collections.Generic;

namespace KonsultApp.BusinessObjects.DTO
{
    [Authenticate]
    public class LinkedList
    {
        [PrimaryKey]
        [AutoIncrement]
        public int? Id { get; set; }
        [Alias("LinkedList")]
        public string LinkedListName { get; set; }
    }

   

    }
