/*
 * Persisted project record requiring an authenticated session, linked to a Client through
 * ClientId, with nullable start, completion, creation and edit dates and a completion flag. The
 * comparer sorts projects by start date, newest first.
 */
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceInterface;
using System;
using System.Collections.Generic;

namespace KonsultApp.BusinessObjects.DTO
{
    [Authenticate]
    public class Project
    {
        [PrimaryKey]
        [AutoIncrement]
        public int? Id { get; set; }
        public string ProjectNumber { get; set; }
        public string Description { get; set; }
        public string Purpose { get; set; }
        public string PONumber { get; set; }
        public string Province { get; set; }
        public string Address { get; set; }
        [References(typeof(Client))]
        public int? ClientId { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? CompletedDate { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateEdited { get; set; }
        public Boolean? Completed { get; set; }

    }

    public class SortProjectByDateDesc : IComparer<Project>
    {
        public int Compare(Project x, Project y)
        {
            // The arguments are swapped to reverse the order, so a later StartDate sorts first;
            // Nullable.Compare ranks null below any value, which puts projects without a start
            // date last.
            return Nullable.Compare(y.StartDate, x.StartDate);
        }
    }
}
