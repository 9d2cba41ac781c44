/*
 * Role row mapped by OrmLite, with an auto-incremented Id, and a comparer that sorts roles
 * alphabetically by Role text.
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
	public class UserRole
	{
		#region FIELDS
		[PrimaryKey]
		[AutoIncrement]
		public int? Id {get; set;}
        public string Role {get; set;}
		#endregion
		#region CONSTRUCTORS
		public UserRole(){}
		#endregion
	}
	/// <summary>
	/// List Sort: Sort list by Role
	/// </summary>
	public class SortRolesByRole: IComparer<UserRole>
	{
		public int Compare(UserRole x, UserRole y)
		{
			// Culture-sensitive; a null Role sorts before any other role.
			return string.Compare(x.Role, y.Role);
		}
	}
}
