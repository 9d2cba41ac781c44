/*
 * Persisted entry of a LinkedList holding an abbreviation with its finding and recommendation
 * text, plus a comparer that orders entries by abbreviation.
 */
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceHost;
using ServiceStack.ServiceInterface;
using System;
using System.Collections.Generic;

namespace KonsultApp.BusinessObjects.DTO
{
    [Authenticate]
    public class LinkedListItem
    {
        [PrimaryKey]
        [AutoIncrement]
        public int? Id { get; set; }
        [References(typeof(LinkedList))]
        public int? LinkedListId { get; set; }
        public string Abbreviation { get; set; }
        public string Finding { get; set; }
        public string Recommendation { get; set; }
    }

    public class SortListByAbreviation : IComparer<LinkedListItem>
    {
        public int Compare(LinkedListItem x, LinkedListItem y)
        {
            // Culture-sensitive comparison; a null abbreviation sorts first, and both entries must
            // be non-null.
            return string.Compare(x.Abbreviation, y.Abbreviation);
        }
    }
}
