/*
 * Read-model of one variable and value for a project table, keyed by ProjectID and TTableID, with
 * an extra IX used only in memory.
 */
#region USING
using ServiceStack.OrmLite;
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceInterface;
#endregion

namespace KonsultApp.BusinessObjects.DTO
{
	[Authenticate]
	public class vProjectData
	{
		#region FIELDS
        [References(typeof(Project))]
        public int? ProjectID { get; set; }
        public int? TTableID { get; set; }
        public string TTable { get; set; }
        public string VVariable { get; set; }
        public string VValue { get; set; }
        /// <summary>
        /// Ignore keeps IX out of OrmLite's column mapping, so it is never read from or written to
        /// the database.
        /// </summary>
        [Ignore]
        public int? IX { get; set; }
		#endregion
		#region CONSTRUCTORS
		public vProjectData() { }
		#endregion
	}
}
