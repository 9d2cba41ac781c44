using System;
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceInterface;

namespace NormeNix.DataAccess
{
    /// <summary>
    /// Measurement data class used to get list of measurement data
    /// </summary>
    [Authenticate]
    [RequiredPermission("SYSADMIN_READ")]
    public class MeasurementData
    {
        /// <summary>
        /// Recorder Id parameter from API
        /// </summary>
        public Guid Recorder_Id
        {
            get;
            set;
        }
    }

    /// <summary>
    /// The measurement data item.
    /// </summary>
    [Alias("Measurement_Data")]
    public class MeasurementDataItem
    {
        #region Properties

        /// <summary>
        /// Gets or sets the measurement identifier.
        /// </summary>
        [Alias("Measurement_Id")]
        public Guid? MeasurementId { get; set; }

        /// <summary>
        /// Gets or sets the measument name.
        /// </summary>
        [Alias("Measument_Name")]
        public string MeasumentName { get; set; }

        /// <summary>
        /// Gets or sets the measurement decription.
        /// </summary>
        [Alias("Measurement_Decription")]
        public string MeasurementDecription { get; set; }

        /// <summary>
        /// Gets or sets the measurement tag.
        /// </summary>
        [Alias("Measurement_Tag")]
        public string MeasurementTag { get; set; }

        /// <summary>
        /// Gets or sets the measurement calculation.
        /// </summary>
        [Alias("Measurement_Calc")]
        public Boolean? MeasurementCalc { get; set; }

        /// <summary>
        /// Gets or sets the data log identifier.
        /// </summary>
        [Alias("DataLog_Id")]
        public Guid DataLogId { get; set; }

        /// <summary>
        /// Gets or sets the data date time.
        /// </summary>
        [Alias("Data_DateTime")]
        public DateTime DataDateTime { get; set; }

        /// <summary>
        /// Gets or sets the data value.
        /// </summary>
        [Alias("Data_Value")]
        public float DataValue { get; set; }

        #endregion
    }
}
