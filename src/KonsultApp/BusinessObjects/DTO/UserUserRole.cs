/*
 * Join row assigning a UserRole to a User, one pair per row; nothing here stops the same pair
 * appearing twice.
 */
namespace KonsultApp.BusinessObjects.DTO
{
    using ServiceStack.DataAnnotations;
    
    using ServiceStack.ServiceInterface;

    [Authenticate]
    public class UserUserRole
    {
        public UserUserRole()
        {
        }

        [PrimaryKey]
        [AutoIncrement]
        public int? Id { get; set; }

        [References(typeof(User))]
        public int? UserId { get; set; }

        [References(typeof(UserRole))]
        public int? UserRoleId { get; set; }

    }
}
