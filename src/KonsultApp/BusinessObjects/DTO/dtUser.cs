/*
 * User row mapped by OrmLite and linked to a Company by CompanyId, holding contact, login and
 * audit fields, plus a comparer that orders users by Name.
 */
#region USING
using System;
using ServiceStack.OrmLite;
using System.Collections.Generic;
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceInterface;
#endregion

namespace KonsultApp.BusinessObjects.DTO
{
	[Authenticate]
	public class User
	{
		#region FIELDS
		[PrimaryKey]
		[AutoIncrement]
		public int? Id { get; set;}
		[References(typeof(Company))]
		public int? CompanyId { get; set;}
		public string Name { get; set;}
		public string Surname { get; set;}
		public string IDNumber { get; set;}
		public string Cell { get; set;}
		public string Email { get; set;}
		public string Designation { get; set;}
		public string Username { get; set;}
		public string Password { get; set;}
		public string Note { get; set;}
		/// <summary>
		/// Nullable, so an unset flag stays null instead of becoming false, and callers must treat
		/// null separately.
		/// </summary>
		public bool? Active { get; set;}
		public DateTime? DateCreated { get; set;}
		public DateTime? DateEdited { get; set;}
		#endregion
		#region CONSTRUCTORS
		public User() {}
		#endregion
	}
	/// <summary>
	/// List Sort: Sort list by User Name
	/// </summary>
	public class SortUsersByName: IComparer<User>
	{
		public int Compare(User x, User y)
		{
			// Compares Name only, culture-sensitively, so users with the same Name but different
			// Surname compare equal; a null Name sorts first.
			return string.Compare(x.Name, y.Name);
		}
	}
}
