/*
 * Maps rows of numbered application functions for ServiceStack OrmLite; the Authenticate attribute
 * asks ServiceStack for a signed-in session.
 */
namespace KonsultApp.BusinessObjects.DTO
{
    using ServiceStack.DataAnnotations;
    
    using ServiceStack.ServiceInterface;

    [Authenticate]
    public class AppFunction
    {
        public AppFunction()
        {
        }

        /// <summary>
        /// With no AutoIncrement attribute, the caller must assign this key before insert.
        /// </summary>
        [PrimaryKey]
        public int? Id { get; set; }

        public int? FunctionNo { get; set; }

        public string FunctionName { get; set; }

    }
}
