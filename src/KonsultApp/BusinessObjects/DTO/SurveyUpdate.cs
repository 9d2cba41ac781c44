/*
 * Stores one note against a survey row: a username, a time and the note text, linked to Survey by
 * SurveyId, with Id assigned by OrmLite on insert.
 */
#region USING
using System;
using ServiceStack.OrmLite;
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceInterface;
#endregion

namespace KonsultApp.BusinessObjects.DTO
{
	[Authenticate]
	public class SurveyUpdate
	{

		#region FIELDS
		[PrimaryKey]
		[AutoIncrement]
        public int? Id {get; set;}
		[References(typeof(Survey))]
        public int? SurveyId {get; set;}
        public string Username {get; set;}
        /// <summary>
        /// Not nullable, so a row saved without a time holds DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DateUpdated {get; set;}
        public string Note {get; set;}
		#endregion
		#region CONSTRUCTORS
		public SurveyUpdate() {}
		#endregion
	}
}
