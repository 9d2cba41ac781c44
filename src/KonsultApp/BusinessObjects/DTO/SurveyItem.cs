/*
 * Persisted question within a Survey with its type, option text, question text, note and an IX
 * position; its fields mirror SurveyTemplateItem, with ItemType named Type here.
 */
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceInterface;
using System;

namespace KonsultApp.BusinessObjects.DTO
{
    [Authenticate]
    public class SurveyItem
    {
        [PrimaryKey]
        [AutoIncrement]
        public int? Id { get; set; }
        [References(typeof(Survey))]
        public int? SurveyId { get; set; }
        public string Type { get; set; }
        public string ItemOption { get; set; }
        public string Question { get; set; }
        public int? IX { get; set; }
        public string Note { get; set; }
    }
}
