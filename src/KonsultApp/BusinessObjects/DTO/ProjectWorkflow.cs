/*
 * Row for one step of a project's workflow, tying a project and a user to a step with its approval
 * state and dates.
 */
namespace KonsultApp.BusinessObjects.DTO
{
    using System;
    using ServiceStack.DataAnnotations;
    
    using ServiceStack.ServiceInterface;

    [Authenticate]
    public class ProjectWorkflow
    {
        public ProjectWorkflow()
        {
        }

        [PrimaryKey]
        [AutoIncrement]
        public int? Id { get; set; }

        [References(typeof(Project))]
        public int? ProjectId { get; set; }

        [References(typeof(User))]
        public int? UserId { get; set; }

        /// <summary>
        /// Orders the steps of a project; nothing here makes an index unique.
        /// </summary>
        public int? StepIndex { get; set; }

        public string StepText { get; set; }

        /// <summary>
        /// Nullable, so a missing decision stays distinct from an explicit false.
        /// </summary>
        public bool? Approved { get; set; }

        public DateTime? ApprovedDate { get; set; }

        public DateTime? StartDate { get; set; }

        public string Note { get; set; }

    }
}
