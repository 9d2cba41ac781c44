/*
 * Plain data classes holding a report's header details, all as strings except the integer pid,
 * plus a list of survey entries that carry only a nullable integer id; the classes contain no
 * logic or validation.
 */
using ServiceStack.DataAnnotations;
using System.Collections.Generic;

namespace KonsultApp
{
    class report
    {
        public int pid { get; set; }
        public string client { get; set; }
        public string location { get; set; }
        /// <summary>
        /// The date is kept as free text, so nothing here checks or parses its format.
        /// </summary>
        public string reportdate { get; set; }
        public string address { get; set; }
        public string companycontact { get; set; }
        public string town { get; set; }
        public string reportnumber { get; set; }
        public string ponumber { get; set; }
        public string reportpreparepersondegree { get; set; }
        public string reportpreparepersonfullname { get; set; }
        public string reportpreparepersondesignation { get; set; }
        public string reportresponsiblepersonfullname { get; set; }
        public string reportresponsiblepersondegree { get; set; }
        public string reportresponsiblepersondesignation { get; set; }
        /// <summary>
        /// This list is never initialized, so it stays null until a caller assigns it.
        /// </summary>
        public List<reportsurveys> surveys { get; set; }
    }
    class reportsurveys
    {
        /// <summary>
        /// Nullable, so an entry may exist without an id; readers should check HasValue.
        /// </summary>
        public int? Id { get; set; }
    }
}
