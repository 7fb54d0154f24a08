namespace Calvetix.BELRARO.DataHelper
{
    using System;
    using Calvetix.UniversalControl.DataInterfaces;

    // A helper class of trace information.
    /// <summary>
    /// Provides a trace infomation base class.
    /// </summary>
    /// <remarks>
    /// This class is base of <see cref="IUCChromTraceInfo"/>, <see cref="IUCUVSpectrumTraceInfo"/>, <see cref="IUCAuxTraceInfo"/>,
    /// <see cref="IUCMonitorTraceInfo"/> and <see cref="IUCUVSpectrumMonitorTraceInfo"/>.
    /// </remarks>
    public class TraceInfoBaseHelper : IUCTraceInfoBase
    {
        /// <summary>
        /// Gets or sets detector name.
        /// </summary>
        /// <value>
        /// Detector name.
        /// </value>
        public string DetectorName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a trace name.
        /// </summary>
        /// <remarks>
        /// This propery is not used no longer.
        /// </remarks>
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

    // A trace information helper class of chromatogram.
    /// <summary>
    /// Chromatogram trace information.
    /// </summary>
    internal class ChromTraceInfoHelper : TraceInfoBaseHelper, IUCChromTraceInfo, IUCTraceInfoEx
    {
        /// <summary>
        /// Gets or sets of the data information that is required by the <see cref="Agilent.RapidControlIF.Compat.IUCMethodChemStationPortComm"/>.
        /// </summary>
        /// <remarks>
        /// This property is only contains the detector information not including the signal information.
        /// </remarks>
        public IUCChemStationTraceInfo ChemStationTraceInfo
        {
            // Always null; assignments are dropped.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not it is equal interval of time.
        /// </summary>
        /// <remarks>
        /// This property is used by the functions of possible unconfirmed signal of <see cref="Agilent.RapidControl.DataObjects.ModuleTraceInfo"/>.
        /// </remarks>
        public bool IsEquidistant
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not a data task is acquired time by time.
        /// </summary>
        public bool IsIntegrable
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not it is multiple channels data.
        /// </summary>
        /// <remarks>
        /// It is future value. Must be false.
        /// </remarks>
        public bool WantMultiChannnel
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a familra to IR.C 2.x and 3.x detector position ID.
        /// </summary>
        public string DetectorPositionID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a short name of the data acquired from IR.C 2.x and 3.x.
        /// </summary>
        public string DeviceShortName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a data signal ID that is acquired from IR.C 2.x and 3.x.
        /// </summary>
        public string SignalID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets familiar to IUCTraceRunMinMaxInfoBase"/> and IR.C 2.x and 3.x signal index.
        /// In v2.x, signal index is the channel number.
        /// In v3.x, signal index is the position number of the data acquired by processing board.
        /// </summary>
        /// <remarks>
        /// Index of the sub device of the IR.C 2.5 module. The number of measurement detectors\signals
        /// of the device can be detmined  
        /// using the <see cref="Agilent.RapidControl.DataObjects.IUCModuleDevice"/>.GetSupportedDeviceArguments(). 
        /// The element Number() represents the Signal Index. The values start by 0.
        /// 
        /// Index of the music module channel in the sub device.
        /// </remarks>
        public int SignalIndex
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Provide spectrum trace information information.
    /// </summary>
    internal class SpectrumTraceInfoHelper : TraceInfoBaseHelper, IUCUVSpectrumTraceInfo, IUCTraceInfoEx
    {
        /// <summary>
        /// Gets or sets of the data information that is required by the <see cref="Agilent.RapidControlIF.Compat.IUCMethodChemStationPortComm"/>.
        /// </summary>
        /// <remarks>
        /// This property is only contains the detector information not including the signal information.
        /// </remarks>
        public IUCChemStationTraceInfo ChemStationTraceInfo
        {
            // Always null; assignments are dropped.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Gets or sets data kind of a spectrum trace.
        /// </summary>
        /// <remarks>
        /// Setup this property using <see cref="Agilent.RapidControlIF.Compat.EnumSpectrumTraceType"/> value.
        /// </remarks>
        /// <value>
        ///  It is represented a trace type. Must be 0.
        /// </value>
        public int Type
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

        /// <summary>
        /// Gets or sets a familra to IR.C 2.x and 3.x detector position ID.
        /// </summary>
        public string DetectorPositionID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a short name of the data acquired from IR.C 2.x and 3.x.
        /// </summary>
        public string DeviceShortName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a data signal ID that is acquired from IR.C 2.x and 3.x.
        /// </summary>
        public string SignalID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets familiar to IUCTraceRunMinMaxInfoBase"/> and IR.C 2.x and 3.x signal index.
        /// In v2.x, signal index is the channel number.
        /// In v3.x, signal index is the position number of the data acquired by processing board.
        /// </summary>
        /// <remarks>
        /// Index of the sub device of the IR.C 2.5 module. The number of measurement detectors\signals
        /// of the device can be detmined  
        /// using the <see cref="Agilent.RapidControl.DataObjects.IUCModuleDevice"/>.GetSupportedDeviceArguments(). 
        /// The element Number() represents the Signal Index. The values start by 0.
        /// 
        /// Index of the music module channel in the sub device.
        /// </remarks>
        public int SignalIndex
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Auxiliary trace information.
    /// </summary>
    internal class AuxTraceInfoHelper : TraceInfoBaseHelper, IUCAuxTraceInfo, IUCTraceInfoEx
    {
        /// <summary>
        /// Gets or sets of the data information that is required by the <see cref="Agilent.RapidControlIF.Compat.IUCMethodChemStationPortComm"/>.
        /// </summary>
        /// <remarks>
        /// This property is only contains the detector information not including the signal information.
        /// </remarks>
        public IUCChemStationTraceInfo ChemStationTraceInfo
        {
            // Always null; assignments are dropped.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Gets or sets a familra to IR.C 2.x and 3.x detector position ID.
        /// </summary>
        public string DetectorPositionID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a short name of the data acquired from IR.C 2.x and 3.x.
        /// </summary>
        public string DeviceShortName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a data signal ID that is acquired from IR.C 2.x and 3.x.
        /// </summary>
        public string SignalID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets familiar to IUCTraceRunMinMaxInfoBase"/> and IR.C 2.x and 3.x signal index.
        /// In v2.x, signal index is the channel number.
        /// In v3.x, signal index is the position number of the data acquired by processing board.
        /// </summary>
        /// <remarks>
        /// Index of the sub device of the IR.C 2.5 module. The number of measurement detectors\signals
        /// of the device can be detmined  
        /// using the <see cref="Agilent.RapidControl.DataObjects.IUCModuleDevice"/>.GetSupportedDeviceArguments(). 
        /// The element Number() represents the Signal Index. The values start by 0.
        /// 
        /// Index of the music module channel in the sub device.
        /// </remarks>
        public int SignalIndex
        {
            get;
            set;
        }
    }

    // A helper class of monitor trace informartion. 
    /// <summary>
    /// Monitor trace information.
    /// </summary>
    /// <remarks>
    /// New instance of this class to use for <see cref="Agilent.RapidControlIF.Compat.IUCMethodMonitorPortComm"/> and
    /// <see cref="Agilent.RapidControlIF.Compat.IUCMethodMonitorFilePortComm"/>.
    /// </remarks>
    internal class MonitorTraceInfoHelper : TraceInfoBaseHelper, IUCMonitorTraceInfo, IUCTraceInfoEx
    {
        /// <summary>
        /// Gets or sets a familra to IR.C 2.x and 3.x detector position ID.
        /// </summary>
        public string DetectorPositionID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a short name of the data acquired from IR.C 2.x and 3.x.
        /// </summary>
        public string DeviceShortName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a data signal ID that is acquired from IR.C 2.x and 3.x.
        /// </summary>
        public string SignalID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets familiar to IUCTraceRunMinMaxInfoBase"/> and IR.C 2.x and 3.x signal index.
        /// In v2.x, signal index is the channel number.
        /// In v3.x, signal index is the position number of the data acquired by processing board.
        /// </summary>
        /// <remarks>
        /// Index of the sub device of the IR.C 2.5 module. The number of measurement detectors\signals
        /// of the device can be detmined  
        /// using the <see cref="Agilent.RapidControl.DataObjects.IUCModuleDevice"/>.GetSupportedDeviceArguments(). 
        /// The element Number() represents the Signal Index. The values start by 0.
        /// 
        /// Index of the music module channel in the sub device.
        /// </remarks>
        public int SignalIndex
        {
            get;
            set;
        }
    }

    // A helper class of spectrum monitor trace informartion. 
    /// <summary>
    /// UV-vis spectrum monitor information.
    /// </summary>
    /// <remarks>
    /// New instance of this class to use for <see cref="Agilent.RapidControlIF.Compat.IUCMethodMonitorPortComm"/> and
    /// <see cref="Agilent.RapidControlIF.Compat.IUCMethodMonitorFilePortComm"/>.
    /// </remarks>
    internal class SpectrumMonitorTraceInfoHelper : TraceInfoBaseHelper, IUCUVSpectrumMonitorTraceInfo, IUCTraceInfoEx
    {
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

        /// <summary>
        /// Gets or sets a familra to IR.C 2.x and 3.x detector position ID.
        /// </summary>
        public string DetectorPositionID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a short name of the data acquired from IR.C 2.x and 3.x.
        /// </summary>
        public string DeviceShortName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a data signal ID that is acquired from IR.C 2.x and 3.x.
        /// </summary>
        public string SignalID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets familiar to IUCTraceRunMinMaxInfoBase"/> and IR.C 2.x and 3.x signal index.
        /// In v2.x, signal index is the channel number.
        /// In v3.x, signal index is the position number of the data acquired by processing board.
        /// </summary>
        /// <remarks>
        /// Index of the sub device of the IR.C 2.5 module. The number of measurement detectors\signals
        /// of the device can be detmined  
        /// using the <see cref="Agilent.RapidControl.DataObjects.IUCModuleDevice"/>.GetSupportedDeviceArguments(). 
        /// The element Number() represents the Signal Index. The values start by 0.
        /// 
        /// Index of the music module channel in the sub device.
        /// </remarks>
        public int SignalIndex
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Expected trace informartion.
    /// </summary>
    /// <remarks>
    /// New instance of this class to use for <see cref="Agilent.RapidControlIF.Compat.IUCMethodExpectedTracePortComm"/>.
    /// </remarks>
    public class ExpectedTraceInfoHelper : TraceInfoBaseHelper, IUCExpectedTraceInfo
    {
        /// <summary>
        /// Gets or sets a trace type.
        /// </summary>
        public DataFactory.EnumExpectedTraceType TraceType
        {
            get;
            set;
        }
    }
}
