/*
 * Static factory that builds the helper objects behind the framework's trace, run, data, key and
 * resource interfaces and returns them typed as those interfaces. Each parameterless overload
 * returns a new helper as its own constructor leaves it. Each copy overload builds a new helper
 * and reads the fields its interface exposes from the source. If the source also implements
 * IUCTraceInfoEx, it then copies the detector position and signal identifiers. No state is kept
 * between calls, so every call yields a separate object that the caller owns.
 */
using System;
using System.Collections.Generic;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.RunningDataInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// Holds only static members, so callers never create an instance. Each method picks the
    /// concrete helper class for the interface it returns.
    /// </summary>
    public class DataFactory
    {
        /// <summary>
        /// Returns a new, independent chromatogram trace-info helper with whatever values its
        /// constructor gives.
        /// </summary>
        public static IUCChromTraceInfo CreateChromTraceInfo()
        {
            return new ChromTraceInfoHelper();
        }

        /// <summary>
        /// Copies the fields IUCChromTraceInfo exposes, including the equidistant, integrable and
        /// multi-channel flags, into a new helper. A null src throws NullReferenceException on the
        /// first property read. Changing the new object does not rebind it to src.
        /// </summary>
        public static IUCChromTraceInfo CreateChromTraceInfo(IUCChromTraceInfo src)
        {
            ChromTraceInfoHelper chromTraceInfo = new ChromTraceInfoHelper();
            chromTraceInfo.DetectorName = src.DetectorName;
            chromTraceInfo.IsEquidistant = src.IsEquidistant;
            chromTraceInfo.IsIntegrable = src.IsIntegrable;
            chromTraceInfo.TraceName = src.TraceName;
            chromTraceInfo.WantMultiChannnel = src.WantMultiChannnel;
            chromTraceInfo.YAxisMult = src.YAxisMult;
            chromTraceInfo.YAxisTitle = src.YAxisTitle;

            // The `as` cast yields null instead of throwing when src lacks the extended interface.
            // Those sources give a copy whose position and signal fields stay at the helper's
            // defaults. Without the null check, plain implementations would throw on tie access.
            IUCTraceInfoEx tie = src as IUCTraceInfoEx;
            if (tie != null)
            {
                chromTraceInfo.DetectorPositionID = tie.DetectorPositionID;
                chromTraceInfo.DeviceShortName = tie.DetectorPositionID;//装置略称の修正
                chromTraceInfo.SignalID = tie.SignalID;
                chromTraceInfo.SignalIndex = tie.SignalIndex;
            }

            return chromTraceInfo;
        }

        /// <summary>
        /// Returns a new UV spectrum trace-info helper with default values.
        /// </summary>
        public static IUCUVSpectrumTraceInfo CreateSpectrumTraceInfo()
        {
            return new SpectrumTraceInfoHelper();
        }

        /// <summary>
        /// Besides the names and Y axis, this copies the spectrum Type and the X-axis multiplier
        /// and title, which chromatogram trace info does not have. The extended fields are then
        /// copied only when src implements IUCTraceInfoEx.
        /// </summary>
        public static IUCUVSpectrumTraceInfo CreateSpectrumTraceInfo(IUCUVSpectrumTraceInfo src)
        {
            SpectrumTraceInfoHelper spectrumTraceInfo = new SpectrumTraceInfoHelper();
            spectrumTraceInfo.DetectorName = src.DetectorName;
            spectrumTraceInfo.TraceName = src.TraceName;
            spectrumTraceInfo.Type = src.Type;
            spectrumTraceInfo.XAxisMult = src.XAxisMult;
            spectrumTraceInfo.XAxisTitle = src.XAxisTitle;
            spectrumTraceInfo.YAxisMult = src.YAxisMult;
            spectrumTraceInfo.YAxisTitle = src.YAxisTitle;

            IUCTraceInfoEx tie = src as IUCTraceInfoEx;
            if (tie != null)
            {
                spectrumTraceInfo.DetectorPositionID = tie.DetectorPositionID;
                spectrumTraceInfo.DeviceShortName = tie.DetectorPositionID;//装置略称の修正
                spectrumTraceInfo.SignalID = tie.SignalID;
                spectrumTraceInfo.SignalIndex = tie.SignalIndex;
            }

            return spectrumTraceInfo;
        }

        /// <summary>
        /// Returns a new auxiliary trace-info helper with default values.
        /// </summary>
        public static IUCAuxTraceInfo CreateAuxTraceInfo()
        {
            return new AuxTraceInfoHelper();
        }

        /// <summary>
        /// Auxiliary trace info carries only the detector name, trace name and Y-axis settings,
        /// plus the optional extended identifiers. A null src throws on the first read.
        /// </summary>
        public static IUCAuxTraceInfo CreateAuxTraceInfo(IUCAuxTraceInfo src)
        {
            AuxTraceInfoHelper auxTraceInfo = new AuxTraceInfoHelper();
            auxTraceInfo.DetectorName = src.DetectorName;
            auxTraceInfo.TraceName = src.TraceName;
            auxTraceInfo.YAxisMult = src.YAxisMult;
            auxTraceInfo.YAxisTitle = src.YAxisTitle;

            IUCTraceInfoEx tie = src as IUCTraceInfoEx;
            if (tie != null)
            {
                auxTraceInfo.DetectorPositionID = tie.DetectorPositionID;
                auxTraceInfo.DeviceShortName = tie.DetectorPositionID;//装置略称の修正
                auxTraceInfo.SignalID = tie.SignalID;
                auxTraceInfo.SignalIndex = tie.SignalIndex;
            }

            return auxTraceInfo;
        }

        /// <summary>
        /// Returns a new monitor trace-info helper with default values.
        /// </summary>
        public static IUCMonitorTraceInfo CreateMonitorTraceInfo()
        {
            return new MonitorTraceInfoHelper();
        }

        /// <summary>
        /// Copies the same four base fields as the auxiliary overload, then the extended
        /// identifiers when src supports IUCTraceInfoEx.
        /// </summary>
        public static IUCMonitorTraceInfo CreateMonitorTraceInfo(IUCMonitorTraceInfo src)
        {
            MonitorTraceInfoHelper monitorTraceInfo = new MonitorTraceInfoHelper();
            monitorTraceInfo.DetectorName = src.DetectorName;
            monitorTraceInfo.TraceName = src.TraceName;
            monitorTraceInfo.YAxisMult = src.YAxisMult;
            monitorTraceInfo.YAxisTitle = src.YAxisTitle;

            IUCTraceInfoEx tie = src as IUCTraceInfoEx;
            if (tie != null)
            {
                monitorTraceInfo.DetectorPositionID = tie.DetectorPositionID;
                monitorTraceInfo.DeviceShortName = tie.DetectorPositionID;//装置略称の修正
                monitorTraceInfo.SignalID = tie.SignalID;
                monitorTraceInfo.SignalIndex = tie.SignalIndex;
            }

            return monitorTraceInfo;
        }

        /// <summary>
        /// Returns a new UV spectra helper, and the next method a new spectrum trace data-info
        /// object. Neither has a copy overload here.
        /// </summary>
        public static IUCUVSpectra CreateUVSpectra()
        {
            return new UVSpectraHelper();
        }

        public static IUCUVSpectrumTraceDataInfo CreateUVSpectrumTraceDataInfo()
        {
            return new UVSpectrumTraceDataInfo();
        }

        /// <summary>
        /// Returns a new spectrum monitor trace-info helper with default values.
        /// </summary>
        public static IUCUVSpectrumMonitorTraceInfo CreateSpectrumMonitorTraceInfo()
        {
            return new SpectrumMonitorTraceInfoHelper();
        }

        /// <summary>
        /// Copies both X-axis and Y-axis settings, as the spectrum overload does, but not the
        /// spectrum Type. The extended identifiers follow only for IUCTraceInfoEx sources.
        /// </summary>
        public static IUCUVSpectrumMonitorTraceInfo CreateSpectrumMonitorTraceInfo(IUCUVSpectrumMonitorTraceInfo src)
        {
            SpectrumMonitorTraceInfoHelper spectrumMonitorTraceInfo = new SpectrumMonitorTraceInfoHelper();
            spectrumMonitorTraceInfo.DetectorName = src.DetectorName;
            spectrumMonitorTraceInfo.TraceName = src.TraceName;
            spectrumMonitorTraceInfo.XAxisMult = src.XAxisMult;
            spectrumMonitorTraceInfo.XAxisTitle = src.XAxisTitle;
            spectrumMonitorTraceInfo.YAxisMult = src.YAxisMult;
            spectrumMonitorTraceInfo.YAxisTitle = src.YAxisTitle;

            IUCTraceInfoEx tie = src as IUCTraceInfoEx;
            if (tie != null)
            {
                spectrumMonitorTraceInfo.DetectorPositionID = tie.DetectorPositionID;
                spectrumMonitorTraceInfo.DeviceShortName = tie.DetectorPositionID;//装置略称の修正
                spectrumMonitorTraceInfo.SignalID = tie.SignalID;
                spectrumMonitorTraceInfo.SignalIndex = tie.SignalIndex;
            }

            return spectrumMonitorTraceInfo;
        }

        /// <summary>
        /// Unknown is fixed at 0, and the rest number upward by one in declaration order: PumpConcA
        /// is 1, PumpFlow is 5, FLD_Ch1ExWavelength is 7 and UVD_Ch2Wavelength is 16. Inserting or
        /// reordering members shifts every later value. That matters wherever these values are
        /// stored or compared as integers.
        /// </summary>
        public enum EnumExpectedTraceType
        {
            Unknown = 0,
            PumpConcA,
            PumpConcB,
            PumpConcC,
            PumpConcD,
            PumpFlow,
            OvenTemperature,
            FLD_Ch1ExWavelength,
            FLD_Ch1EmWavelength,
            FLD_Ch2ExWavelength,
            FLD_Ch2EmWavelength,
            FLD_Ch3ExWavelength,
            FLD_Ch3EmWavelength,
            FLD_Ch4ExWavelength,
            FLD_Ch4EmWavelength,
            UVD_Ch1Wavelength,
            UVD_Ch2Wavelength,
        }

        /// <summary>
        /// Builds an expected trace in one call from the given values. Its TraceType can only be
        /// set through this overload or by copying from an ExpectedTraceInfoHelper.
        /// </summary>
        public static IUCExpectedTraceInfo CreateExpectedTraceInfo(string detectorName, string traceName, double yAxisMult, string yAxisTitle, EnumExpectedTraceType type)
        {
            // The object initializer runs after the parameterless constructor, so these values
            // replace whatever that constructor set.
            return new ExpectedTraceInfoHelper()
                       {
                           DetectorName = detectorName,
                           TraceName = traceName,
                           YAxisMult = yAxisMult,
                           YAxisTitle = yAxisTitle,
                           TraceType = type
                       };
        }

        public static IUCExpectedTraceInfo CreateExpectedTraceInfo()
        {
            return new ExpectedTraceInfoHelper();
        }

        /// <summary>
        /// Copies the four base fields from any IUCExpectedTraceInfo.
        /// </summary>
        public static IUCExpectedTraceInfo CreateExpectedTraceInfo(IUCExpectedTraceInfo src)
        {
            ExpectedTraceInfoHelper expectedTraceInfo = new ExpectedTraceInfoHelper();
            expectedTraceInfo.DetectorName = src.DetectorName;
            expectedTraceInfo.TraceName = src.TraceName;
            expectedTraceInfo.YAxisMult = src.YAxisMult;
            expectedTraceInfo.YAxisTitle = src.YAxisTitle;

            // TraceType is not on the interface, so it is copied only when src is this concrete
            // helper class. Otherwise the copy keeps the TraceType the new helper's constructor
            // gave it.
            ExpectedTraceInfoHelper eIniTraceInfo = src as ExpectedTraceInfoHelper;
            if (eIniTraceInfo != null)
                expectedTraceInfo.TraceType = eIniTraceInfo.TraceType;

            return expectedTraceInfo;
        }

        /// <summary>
        /// Returns a new chromatogram run-info helper with default values.
        /// </summary>
        public static IUCChromTraceRunInfo CreateChromTraceRunInfo()
        {
            return new ChromTraceRunInfoHelper();
        }

        /// <summary>
        /// Copies the acquisition switches, post-run acquisition, run delay, run time, sampling
        /// frequency and signal association along with the display fields. The extended identifiers
        /// are copied afterwards when src implements IUCTraceInfoEx.
        /// </summary>
        public static IUCChromTraceRunInfo CreateChromTraceRunInfo(IUCChromTraceRunInfo src)
        {
            ChromTraceRunInfoHelper chromTraceRunInfo = new ChromTraceRunInfoHelper();
            chromTraceRunInfo.Acquire = src.Acquire;
            chromTraceRunInfo.IsEquidistant = src.IsEquidistant;
            chromTraceRunInfo.IsIntegrable = src.IsIntegrable;
            chromTraceRunInfo.PostRunACQ = src.PostRunACQ;
            chromTraceRunInfo.RunDelayTime = src.RunDelayTime;
            chromTraceRunInfo.RunTime = src.RunTime;
            chromTraceRunInfo.SampleFreq = src.SampleFreq;
            chromTraceRunInfo.SignalAssociation = src.SignalAssociation;
            chromTraceRunInfo.TraceName = src.TraceName;
            chromTraceRunInfo.YAxisMult = src.YAxisMult;
            chromTraceRunInfo.YAxisTitle = src.YAxisTitle;

            IUCTraceInfoEx tie = src as IUCTraceInfoEx;
            if (tie != null)
            {
                chromTraceRunInfo.DetectorPositionID = tie.DetectorPositionID;
                chromTraceRunInfo.DeviceShortName = tie.DetectorPositionID;//装置略称の修正
                chromTraceRunInfo.SignalID = tie.SignalID;
                chromTraceRunInfo.SignalIndex = tie.SignalIndex;
            }

            return chromTraceRunInfo;
        }

        /// <summary>
        /// Returns a new spectrum run-info helper with default values.
        /// </summary>
        public static IUCUVSpectrumTraceRunInfo CreateSpectrumTraceRunInfo()
        {
            return new SpectrumTraceRunInfoHelper();
        }

        /// <summary>
        /// Adds the wavelength range (FromWavelength, ToWavelength, Step) and the
        /// background-spectrum switch to the run timing fields. These are plain property copies, so
        /// ranges are copied as they are without checking.
        /// </summary>
        public static IUCUVSpectrumTraceRunInfo CreateSpectrumTraceRunInfo(IUCUVSpectrumTraceRunInfo src)
        {
            SpectrumTraceRunInfoHelper spectrumTraceRunInfo = new SpectrumTraceRunInfoHelper();
            spectrumTraceRunInfo.Acquire = src.Acquire;
            spectrumTraceRunInfo.EnabledBackgroundSpectrum = src.EnabledBackgroundSpectrum;
            spectrumTraceRunInfo.FromWavelength = src.FromWavelength;
            spectrumTraceRunInfo.PostRunACQ = src.PostRunACQ;
            spectrumTraceRunInfo.RunDelayTime = src.RunDelayTime;
            spectrumTraceRunInfo.RunTime = src.RunTime;
            spectrumTraceRunInfo.SampleFreq = src.SampleFreq;
            spectrumTraceRunInfo.SignalAssociation = src.SignalAssociation;
            spectrumTraceRunInfo.Step = src.Step;
            spectrumTraceRunInfo.ToWavelength = src.ToWavelength;
            spectrumTraceRunInfo.TraceName = src.TraceName;
            spectrumTraceRunInfo.YAxisMult = src.YAxisMult;
            spectrumTraceRunInfo.YAxisTitle = src.YAxisTitle;

            IUCTraceInfoEx tie = src as IUCTraceInfoEx;
            if (tie != null)
            {
                spectrumTraceRunInfo.DetectorPositionID = tie.DetectorPositionID;
                spectrumTraceRunInfo.DeviceShortName = tie.DetectorPositionID;//装置略称の修正
                spectrumTraceRunInfo.SignalID = tie.SignalID;
                spectrumTraceRunInfo.SignalIndex = tie.SignalIndex;
            }

            return spectrumTraceRunInfo;
        }

        /// <summary>
        /// Returns a new auxiliary run-info helper with default values.
        /// </summary>
        public static IUCAuxTraceRunInfo CreateAuxTraceRunInfo()
        {
            return new AuxTraceRunInfoHelper();
        }

        /// <summary>
        /// Auxiliary run info copies AdjustRunTime and Scaling but has no acquire flag or run delay
        /// to copy.
        /// </summary>
        public static IUCAuxTraceRunInfo CreateAuxTraceRunInfo(IUCAuxTraceRunInfo src)
        {
            AuxTraceRunInfoHelper auxTraceRunInfo = new AuxTraceRunInfoHelper();
            auxTraceRunInfo.AdjustRunTime = src.AdjustRunTime;
            auxTraceRunInfo.PostRunACQ = src.PostRunACQ;
            auxTraceRunInfo.RunTime = src.RunTime;
            auxTraceRunInfo.SampleFreq = src.SampleFreq;
            auxTraceRunInfo.Scaling = src.Scaling;
            auxTraceRunInfo.TraceName = src.TraceName;
            auxTraceRunInfo.YAxisMult = src.YAxisMult;
            auxTraceRunInfo.YAxisTitle = src.YAxisTitle;

            IUCTraceInfoEx tie = src as IUCTraceInfoEx;
            if (tie != null)
            {
                auxTraceRunInfo.DetectorPositionID = tie.DetectorPositionID;
                auxTraceRunInfo.DeviceShortName = tie.DetectorPositionID;//装置略称の修正
                auxTraceRunInfo.SignalID = tie.SignalID;
                auxTraceRunInfo.SignalIndex = tie.SignalIndex;
            }

            return auxTraceRunInfo;
        }

        /// <summary>
        /// The four data-info factories below each return a new helper and have no copy overloads
        /// here.
        /// </summary>
        public static IUCMonitorTraceDataInfo CreateMonitorTraceDataInfo()
        {
            return new MonitorTraceDataInfoHelper();
        }

        public static IUCUVSpectraMonitorTraceDataInfo CreateSpectrumMonitorTraceDataInfo()
        {
            return new SpectrumMonitorTraceDataInfoHelper();
        }

        public static IUCChromTraceDataInfo CreateChromTraceDataInfo()
        {
            return new ChromTraceDataInfoHelper();
        }

        public static IUCAuxTraceDataInfo CreateAuxTraceDataInfo()
        {
            return new AuxTraceDataInfoHelper();
        }

        /// <summary>
        /// Passes id and name straight to the helper constructor without checking them.
        /// </summary>
        public static IUCKeyIdentification CreateKeyIdentification(string id, string name)
        {
            return new KeyIdentificationHelper(id, name);
        }

        /// <summary>
        /// The entry list is handed to the collection helper as given. Whether it is copied depends
        /// on that constructor.
        /// </summary>
        public static IUCKeyIdentificationCollection CreateKeyIdentificationCollection(string id, string name, List<IUCKeyIdentification> entryList)
        {
            return new KeyIdentificationCollectionHelper(id, name, entryList);
        }

        /// <summary>
        /// All four key-value factories return the same interface type, so the caller chooses the
        /// value kind (bool, int, double, string) by which method it calls.
        /// </summary>
        public static IUCKeyValue CreateKeyValueBool()
        {
            return new KeyValueBoolHelper();
        }

        public static IUCKeyValue CreateKeyValueInt()
        {
            return new KeyValueIntHelper();
        }

        public static IUCKeyValue CreateKeyValueDouble()
        {
            return new KeyValueDoubleHelper();
        }

        public static IUCKeyValue CreateKeyValueString()
        {
            return new KeyValueStringHelper();
        }

        /// <summary>
        /// Uses resultString as given for the text, even when it does not match the code.
        /// </summary>
        public static IUCResourceResult CreateResourceResult(EResourceResult resourceResult, string resultString)
        {
            return new ResourceResultHelper(resourceResult, resultString);
        }

        /// <summary>
        /// Lets the helper choose the text from the code. For example, ResourceResult_AccessDenied
        /// gives "Access denied".
        /// </summary>
        public static IUCResourceResult CreateResourceResult(EResourceResult resourceResult)
        {
            return new ResourceResultHelper(resourceResult);
        }
    }
}
