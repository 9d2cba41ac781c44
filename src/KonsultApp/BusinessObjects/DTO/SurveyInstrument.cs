/*
 * Persisted instrument entry attached to a Project and a Survey, holding its own name, type,
 * serial, model and calibration date as separate fields rather than a foreign key to an Instrument
 * row.
 */
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceInterface;
using System;

namespace KonsultApp.BusinessObjects.DTO
{
    [Authenticate]
    public class SurveyInstrument
    {
        [PrimaryKey]
        [AutoIncrement]
        public int? Id { get; set; }

        [References(typeof(Project))]
        public int? ProjectId { get; set; }

        [References(typeof(Survey))]
        public int? SurveyId { get; set; }

        public string Instrument { get; set; }
        public string Type { get; set; }
        public string SerialNumber { get; set; }
        public string ModelNumber { get; set; }
        public DateTime? DateCalibrated { get; set; }
    }
}
