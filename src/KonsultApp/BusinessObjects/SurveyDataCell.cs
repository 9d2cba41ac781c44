/*
 * One cell of a SurveyData grid: a header, a type string and the cell's data as text.
 */
namespace KonsultApp.BusinessObjects
{
    public class SurveyDataCell
    {
        public string header { get; set; }
        public string type { get; set; }
        public string data { get; set; }
    }
}
