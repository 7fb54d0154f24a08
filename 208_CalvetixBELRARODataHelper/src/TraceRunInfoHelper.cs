namespace Calvetix.BELRARO.DataHelper
{
    using System;
    using Calvetix.UniversalControl.DataInterfaces;

    // An helper class of trace running information.
    /// <summary>
    /// Trace running information base class.
    /// </summary>
    internal class TraceRunInfoBaseHelper : IUCTraceRunInfoBase
    {
        /// <summary>
        /// Gets or sets an acquisition time.
        /// </summary>
        public double RunTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets an acquisition sampling frequency in Hz.
        /// </summary>
        /// <remarks>
        /// The maximum frequency available is 1000.0Hz at present. The resolution is 1 digit. The minimum sampling frequency is 0.01Hz.
        /// </remarks>
        public double SampleFreq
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

    /// <summary>
    /// Chromatogram trace running information.
    /// </summary>
    internal class ChromTraceRunInfoHelper : TraceRunInfoBaseHelper, IUCChromTraceRunInfo, IUCTraceInfoEx
    {
        /// <summary>
        /// Gets or sets a value indicating whether a data is acquired or not.
        /// </summary>
        public bool Acquire
        {
            get;
            set;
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
        /// Gets or sets a post running data acquisition information.
        /// </summary>
        public IUCTraceRunInfoPostRunACQ PostRunACQ
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets an acquisition delay time.
        /// </summary>
        /// <remarks>
        /// This property is interlocking to the <see cref="Agilent.RapidControlIF.Compat.IUCModuleAcquireTimeRangeSetComm"/>.SetDelayTime().
        /// </remarks>
        public double RunDelayTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets spectrum trace running and association informatio.
        /// </summary>
        public IUCChromTraceRunInfoSignalAssociation SignalAssociation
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
    /// UV-Vis spectrum trace running information.
    /// </summary>
    internal class SpectrumTraceRunInfoHelper : TraceRunInfoBaseHelper, IUCUVSpectrumTraceRunInfo, IUCTraceInfoEx
    {
        /// <summary>
        /// Gets or sets a value indicating whether a data is acquired or not.
        /// </summary>
        public bool Acquire
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not to use background subtraction correction.
        /// </summary>
        public bool EnabledBackgroundSpectrum
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a mum acquisition wavelength value.
        /// </summary>
        public double FromWavelength
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a post running data acquisition information.
        /// </summary>
        public IUCTraceRunInfoPostRunACQ PostRunACQ
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets an acquisition delay time in min.
        /// </summary>
        /// <remarks>
        /// This property is interlocking to the <see cref="Agilent.RapidControlIF.Compat.IUCModuleAcquireTimeRangeSetComm"/>.SetDelayTime().
        /// </remarks>
        public double RunDelayTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets spectrum trace running and association informatio.
        /// </summary>
        public IUCChromTraceRunInfoSignalAssociation SignalAssociation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a space wavelength of the acquisition in nm.
        /// </summary>
        /// <remarks>
        /// The acquisition wavelength step depends on the module specifikation, it is not able to chage this value.
        /// </remarks>
        public double Step
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a maxmum acquisition wavelength value.
        /// </summary>
        public double ToWavelength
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
    /// Auxiliary trace run and association information.
    /// </summary>
    internal class AuxTraceRunInfoHelper : TraceRunInfoBaseHelper, IUCAuxTraceRunInfo, IUCTraceInfoEx
    {
        /// <summary>
        /// Gets or sets a value indicating whether a data is acquired or not.
        /// </summary>
        public bool AdjustRunTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a post running data acquisition information.
        /// </summary>
        public IUCTraceRunInfoPostRunACQ PostRunACQ
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the scale factor values.
        /// </summary>
        public IUCTraceRunInfoScaling Scaling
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
}
