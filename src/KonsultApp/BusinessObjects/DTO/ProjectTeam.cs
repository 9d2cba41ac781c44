/*
 * Persisted link row joining a Project, a Survey, a User and a UserRole through four nullable
 * foreign keys. Each key references a different type, so DataHelper.GetChild finds exactly one
 * field for any of these parents.
 */
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceInterface;

namespace KonsultApp.BusinessObjects.DTO
{
    [Authenticate]
    public class ProjectTeam
    {
        [PrimaryKey]
        [AutoIncrement]
        public int? Id { get; set; }
        [References(typeof(Project))]
        public int? ProjectId { get; set; }
        [References(typeof(Survey))]
        public int? SurveyId { get; set; }
        [References(typeof(User))]
        public int? UserId { get; set; }
        [References(typeof(UserRole))]
        public int? UserRoleId { get; set; }
    }
}
