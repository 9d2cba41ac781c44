/*
 * Join row that links one AppFunction to one UserRole, so a role can be given access to functions
 * through these pairs.
 */
namespace KonsultApp.BusinessObjects.DTO
{
    using ServiceStack.DataAnnotations;
    
    using ServiceStack.ServiceInterface;

    [Authenticate]
    public class AppFunctionUserRole
    {
        public AppFunctionUserRole()
        {
        }

        /// <summary>
        /// The database generates this key on insert.
        /// </summary>
        [PrimaryKey]
        [AutoIncrement]
        public int? Id { get; set; }

        [References(typeof(AppFunction))]
        public int? AppFunctionId { get; set; }

        [References(typeof(UserRole))]
        public int? UserRoleId { get; set; }

    }
}
