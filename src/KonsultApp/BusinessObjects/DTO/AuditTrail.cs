/*
 * Records one changed value: which user changed which column of which table, when, and the old and
 * new values as text.
 */
namespace KonsultApp.BusinessObjects.DTO
{
    using System;
    using ServiceStack.DataAnnotations;
    
    using ServiceStack.ServiceInterface;

    [Authenticate]
    public class AuditTrail
    {
        public AuditTrail()
        {
        }

        /// <summary>
        /// The Guid key has no AutoIncrement, so the caller must set it before insert.
        /// </summary>
        [PrimaryKey]

        public Guid? Id { get; set; }

        [References(typeof(User))]
        public int? UserId { get; set; }

        public DateTime? ChangeDate { get; set; }

        public string TTable { get; set; }

        public string CColumn { get; set; }

        public string OldValue { get; set; }

        public string NewValue { get; set; }

        /// <summary>
        /// A free-text name kept apart from the UserId foreign key.
        /// </summary>
        public string ChangeUser { get; set; }

    }
}
