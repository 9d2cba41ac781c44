/*
 * Persisted instrument record with a calibration date, requiring an authenticated session and
 * storing InstrumentName in the column "Instrument", plus a comparer that sorts instruments by
 * that name.
 */
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceInterface;
using System;
using System.Collections.Generic;

namespace KonsultApp.BusinessObjects.DTO
{
    [Authenticate]
    public class Instrument
    {
        [PrimaryKey]
        [AutoIncrement]
        public int? Id { get; set; }
        [Alias("Instrument")]
        public string InstrumentName { get; set; }
        public string InstrumentType { get; set; }
        public string SerialNumber { get; set; }
        public string ModelNumber { get; set; }
        public DateTime? DateCalibrated { get; set; }
        public string Note { get; set; }
    }

    public class SortInstrumentsByName : IComparer<Instrument>
    {
        public int Compare(Instrument x, Instrument y)
        {
            // Culture-sensitive comparison in which a null name sorts first; both instruments must
            // be non-null.
            return string.Compare(x.InstrumentName, y.InstrumentName);
        }
    }

}
