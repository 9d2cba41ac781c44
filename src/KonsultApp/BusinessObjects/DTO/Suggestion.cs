/*
 * Stores one free-text suggestion under a database-generated key, with ServiceStack asked for an
 * authenticated session.
 */
namespace KonsultApp.BusinessObjects.DTO
{
    using ServiceStack.DataAnnotations;
    
    using ServiceStack.ServiceInterface;

    [Authenticate]
    public class Suggestion
    {
        public Suggestion()
        {
        }

        [PrimaryKey]
        [AutoIncrement]
        public int? Id { get; set; }

        public string SuggestionText { get; set; }

    }
}
