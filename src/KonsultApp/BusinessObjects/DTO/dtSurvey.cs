/*
 * Survey row mapped by OrmLite and linked to a Project by ProjectId, plus a comparer that orders
 * surveys by SurveyName for List.Sort.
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
	public class Survey
	{
		#region FIELDS
		[PrimaryKey]
		[AutoIncrement]
        public int? Id {get; set;}
		[References(typeof(Project))]
        public int? ProjectId {get; set;}
		/// <summary>
		/// Alias maps this property to a database column named Survey instead of SurveyName.
		/// </summary>
		[Alias("Survey")]
        public string SurveyName {get; set;}
        public string Type {get; set;}
        public string Note {get; set;}
        public DateTime? StartDate {get; set;}
		#endregion
		#region CONSTRUCTORS
		public Survey() {}
		#endregion
	}
	/// <summary>
	/// List Sort: Sort list by Survey Name
	/// </summary>
	public class SortSurveyByName : IComparer<Survey>
	{
		public int Compare(Survey x, Survey y)
		{
			// Culture-sensitive comparison: a null SurveyName sorts before any name, but a null
			// Survey in the list throws NullReferenceException.
			return string.Compare(x.SurveyName, y.SurveyName);
		}
	}
}
