namespace Calvetix.BELRARO.DataHelper
{
    using Calvetix.UniversalControl.DataInterfaces;

    // A monitor trace data information helper.
    /// <summary>
    /// Monitor trace data information.
    /// </summary>
    internal class MonitorTraceDataInfoHelper : IUCMonitorTraceDataInfo
    {
        /// <summary>
        /// Gets or sets a value indicating wheter a first data of monitor data is included or not.
        /// </summary>
        public bool ContainsStart
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating wheter a monitor display is reseted or not.
        /// </summary>
        public bool ResetData
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets an index of the first monitor data.
        /// </summary>
        public int StartIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a trace name.
        /// </summary>
        public string TraceName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Y-axis multiple value.
        /// </summary>
        public double YAxisMult
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Y-axis title.
        /// </summary>
        public string YAxisTitle
        {
            get;
            set;
        }
    }

    // An helper class of spectrum monitor data information.
    /// <summary>
    /// Spectrum  monitor data information.
    /// </summary>
    internal class SpectrumMonitorTraceDataInfoHelper : IUCUVSpectraMonitorTraceDataInfo
    {
        /// <summary>
        /// Gets or sets a value indicating wheter a first data of monitor data is included or not.
        /// </summary>
        public bool ContainsStart
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating wheter a monitor display is reseted or not.
        /// </summary>
        public bool ResetData
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets an index of the first monitor data.
        /// </summary>
        public int StartIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a trace name.
        /// </summary>
        public string TraceName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Y-axis multiple value.
        /// </summary>
        public double YAxisMult
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Y-axis title.
        /// </summary>
        public string YAxisTitle
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets X-axis multiple value.
        /// </summary>
        public double XAxisMult
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets X-axis title.
        /// </summary>
        public string XAxisTitle
        {
            get;
            set;
        }
    }

    // An helper class of trace data information.
    /// <summary>
    /// Chromatogram trace data information.
    /// </summary>
    internal class ChromTraceDataInfoHelper : IUCChromTraceDataInfo
    {
        /// <summary>
        /// Gets or sets a value indicating wheter a data is at end of task or not.
        /// </summary>
        public bool EndOfData
        {
            get;
            set;
        }
    }

    // An helper class of auxiliary trace information.
    /// <summary>
    /// Auxiliary trace data information.
    /// </summary>
    internal class AuxTraceDataInfoHelper : IUCAuxTraceDataInfo
    {
        /// <summary>
        /// Gets or sets a value indicating wheter a data is at end of task or not.
        /// </summary>
        public bool EndOfData
        {
            get;
            set;
        }

    }
}
