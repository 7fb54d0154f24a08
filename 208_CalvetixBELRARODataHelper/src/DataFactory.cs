/*
 * Builds the library's helper objects behind the UniversalControl interfaces: trace info, run info
 * and data info for chromatogram, spectrum, auxiliary, monitor and expected traces, plus key
 * identifications, key values and resource results. Most kinds have a parameterless method that
 * returns a new helper in its default state. The trace-info and run-info kinds also have an
 * overload that reads a source object property by property into a new helper. Those copy overloads
 * first read the properties of the source's own interface. They then read the IUCTraceInfoEx
 * properties through an as-cast, but only when the source implements that interface. Callers see
 * only interface types, and no method here keeps state between calls.
 */
using System;
using System.Collections.Generic;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// Has only static methods and a nested enum, with no fields, so calls may come in any order
    /// and each factory call returns a newly constructed object.
    /// </summary>
    public class DataFactory
    {
        #region CreateChromTraceInfo メソッド
        /// <remarks/>
        public static IUCChromTraceInfo CreateChromTraceInfo()
        {
            return new ChromTraceInfoHelper();
        }
        /// <summary>
        /// Reads seven chromatogram settings from src into a new ChromTraceInfoHelper. src must not
        /// be null, because the first property read would throw NullReferenceException before
        /// anything is returned.
        /// </summary>
        public static IUCChromTraceInfo CreateChromTraceInfo(IUCChromTraceInfo src)
        {
            ChromTraceInfoHelper ret = new ChromTraceInfoHelper();
            ret.DetectorName = src.DetectorName;
            ret.IsEquidistant = src.IsEquidistant;
            ret.IsIntegrable = src.IsIntegrable;
            ret.TraceName = src.TraceName;
            ret.WantMultiChannnel = src.WantMultiChannnel;
            ret.YAxisMult = src.YAxisMult;
            ret.YAxisTitle = src.YAxisTitle;
            // The extended fields are copied only when the source also implements IUCTraceInfoEx;
            // otherwise they keep the helper's defaults.
            IUCTraceInfoEx extendedSrc = src as IUCTraceInfoEx;
            // The as-cast yields null instead of throwing when src lacks IUCTraceInfoEx, so this
            // null check alone decides whether the second group of assignments runs.
            if (extendedSrc != null)
            {
                ret.DetectorPositionID = extendedSrc.DetectorPositionID;
                ret.DeviceShortName = extendedSrc.DetectorPositionID;
                ret.SignalID = extendedSrc.SignalID;
                ret.SignalIndex = extendedSrc.SignalIndex;
            }
            return ret;
        }
        /// <summary>
        /// Returns a fresh SpectrumTraceInfoHelper; nothing is read from any existing object.
        /// </summary>
        public static IUCUVSpectrumTraceInfo CreateSpectrumTraceInfo()
        {
            return new SpectrumTraceInfoHelper();
        }
        /// <summary>
        /// Same copy pattern as the chromatogram overload: base fields first, then extended fields
        /// only when the source implements IUCTraceInfoEx.
        /// </summary>
        public static IUCUVSpectrumTraceInfo CreateSpectrumTraceInfo(IUCUVSpectrumTraceInfo src)
        {
            // Unlike the chromatogram copy, this one carries Type and the X axis title and
            // multiplier. It does not read IsEquidistant, IsIntegrable or WantMultiChannnel, which
            // this interface is not used for here.
            SpectrumTraceInfoHelper ret = new SpectrumTraceInfoHelper();
            ret.DetectorName = src.DetectorName;
            ret.TraceName = src.TraceName;
            ret.Type = src.Type;
            ret.XAxisMult = src.XAxisMult;
            ret.XAxisTitle = src.XAxisTitle;
            ret.YAxisMult = src.YAxisMult;
            ret.YAxisTitle = src.YAxisTitle;
            IUCTraceInfoEx extendedSrc = src as IUCTraceInfoEx;
            if (extendedSrc != null)
            {
                ret.DetectorPositionID = extendedSrc.DetectorPositionID;
                ret.DeviceShortName = extendedSrc.DetectorPositionID;
                ret.SignalID = extendedSrc.SignalID;
                ret.SignalIndex = extendedSrc.SignalIndex;
            }
            return ret;
        }

        /// <summary>
        /// Returns a new auxiliary trace helper in its default state.
        /// </summary>
        public static IUCAuxTraceInfo CreateAuxTraceInfo()
        {
            return new AuxTraceInfoHelper();
        }
        /// <summary>
        /// The auxiliary copy reads only DetectorName, TraceName, YAxisMult and YAxisTitle, plus
        /// the IUCTraceInfoEx group when present. Anything else the helper holds stays as a fresh
        /// instance has it. A null src throws on the first read.
        /// </summary>
        public static IUCAuxTraceInfo CreateAuxTraceInfo(IUCAuxTraceInfo src)
        {
            AuxTraceInfoHelper ret = new AuxTraceInfoHelper();
            ret.DetectorName = src.DetectorName;
            ret.TraceName = src.TraceName;
            ret.YAxisMult = src.YAxisMult;
            ret.YAxisTitle = src.YAxisTitle;
            IUCTraceInfoEx extendedSrc = src as IUCTraceInfoEx;
            if (extendedSrc != null)
            {
                ret.DetectorPositionID = extendedSrc.DetectorPositionID;
                ret.DeviceShortName = extendedSrc.DetectorPositionID;
                ret.SignalID = extendedSrc.SignalID;
                ret.SignalIndex = extendedSrc.SignalIndex;
            }
            return ret;
        }   

        public static IUCMonitorTraceInfo CreateMonitorTraceInfo()
        {
            return new MonitorTraceInfoHelper();
        }
        /// <summary>
        /// Same four base properties as the auxiliary copy and the same conditional IUCTraceInfoEx
        /// step; the result is a MonitorTraceInfoHelper, not an AuxTraceInfoHelper.
        /// </summary>
        public static IUCMonitorTraceInfo CreateMonitorTraceInfo(IUCMonitorTraceInfo src)
        {
            MonitorTraceInfoHelper ret = new MonitorTraceInfoHelper();
            ret.DetectorName = src.DetectorName;
            ret.TraceName = src.TraceName;
            ret.YAxisMult = src.YAxisMult;
            ret.YAxisTitle = src.YAxisTitle;
            IUCTraceInfoEx extendedSrc = src as IUCTraceInfoEx;
            if (extendedSrc != null)
            {
                ret.DetectorPositionID = extendedSrc.DetectorPositionID;
                ret.DeviceShortName = extendedSrc.DetectorPositionID;
                ret.SignalID = extendedSrc.SignalID;
                ret.SignalIndex = extendedSrc.SignalIndex;
            }
            return ret;
        }      

        /// <summary>
        /// UV spectra and UV spectrum trace data info have only parameterless factories in this
        /// class, so there is no way here to build one from an existing object.
        /// </summary>
        public static IUCUVSpectra CreateUVSpectra()
        {
            return new UVSpectraHelper();
        }
        public static IUCUVSpectrumTraceDataInfo CreateUVSpectrumTraceDataInfo()
        {
            return new UVSpectrumTraceDataInfo();
        }

        public static IUCUVSpectrumMonitorTraceInfo CreateSpectrumMonitorTraceInfo()
        {
            return new SpectrumMonitorTraceInfoHelper();
        }
        /// <summary>
        /// The spectrum-monitor copy takes both axis titles and multipliers like
        /// CreateSpectrumTraceInfo, but not Type. A source's Type therefore does not reach the new
        /// object.
        /// </summary>
        public static IUCUVSpectrumMonitorTraceInfo CreateSpectrumMonitorTraceInfo(IUCUVSpectrumMonitorTraceInfo src)
        {
            SpectrumMonitorTraceInfoHelper ret = new SpectrumMonitorTraceInfoHelper();
            ret.DetectorName = src.DetectorName;
            ret.TraceName = src.TraceName;
            ret.XAxisMult = src.XAxisMult;
            ret.XAxisTitle = src.XAxisTitle;
            ret.YAxisMult = src.YAxisMult;
            ret.YAxisTitle = src.YAxisTitle;
            IUCTraceInfoEx extendedSrc = src as IUCTraceInfoEx;
            if (extendedSrc != null)
            {
                ret.DetectorPositionID = extendedSrc.DetectorPositionID;
                ret.DeviceShortName = extendedSrc.DetectorPositionID;
                ret.SignalID = extendedSrc.SignalID;
                ret.SignalIndex = extendedSrc.SignalIndex;
            }
            return ret;
        }


        /// <summary>
        /// The object initializer runs after the helper's constructor, so all five arguments
        /// overwrite whatever the constructor set. For example, passing "Pump", "Flow", 1.0,
        /// "mL/min" and EnumExpectedTraceType.PumpFlow gives an object whose TraceType is PumpFlow.
        /// </summary>
        public static IUCExpectedTraceInfo CreateExpectedTraceInfo(string detectorName, string traceName, double yAxisMult, string yAxisTitle, EnumExpectedTraceType type)
        {
            return new ExpectedTraceInfoHelper() { DetectorName = detectorName, TraceName = traceName, YAxisMult = yAxisMult, YAxisTitle = yAxisTitle, TraceType = type };
        }
        public static IUCExpectedTraceInfo CreateExpectedTraceInfo()
        {
            return new ExpectedTraceInfoHelper();
        }
        /// <summary>
        /// TraceType is carried over only when src is this library's ExpectedTraceInfoHelper,
        /// because the IUCExpectedTraceInfo interface as used here gives no TraceType to read; any
        /// other source leaves the new object at its default TraceType.
        /// </summary>
        public static IUCExpectedTraceInfo CreateExpectedTraceInfo(IUCExpectedTraceInfo src)
        {
            // A null src throws NullReferenceException on the first read, before the type test
            // further down is reached.
            ExpectedTraceInfoHelper ret = new ExpectedTraceInfoHelper();
            ret.DetectorName = src.DetectorName;
            ret.TraceName = src.TraceName;
            ret.YAxisMult = src.YAxisMult;
            ret.YAxisTitle = src.YAxisTitle;
            ExpectedTraceInfoHelper helper = src as ExpectedTraceInfoHelper;
            if(helper != null)
            {
                ret.TraceType = helper.TraceType;
            }
            return ret;
        }

        #endregion

        #region CreateChromTraceRunInfo メソッド

        /// <remarks/>
        public static IUCChromTraceRunInfo CreateChromTraceRunInfo()
        {
            return new ChromTraceRunInfoHelper();
        }

        /// <summary>
        /// Copies every run setting shown; src must not be null, and the extended fields are copied
        /// only when src implements IUCTraceInfoEx.
        /// </summary>
        public static IUCChromTraceRunInfo CreateChromTraceRunInfo(IUCChromTraceRunInfo src)
        {
            // Run info holds timing and acquisition settings such as RunTime, RunDelayTime,
            // SampleFreq and PostRunACQ. Unlike the trace-info copy, it reads no DetectorName.
            ChromTraceRunInfoHelper ret = new ChromTraceRunInfoHelper();
            ret.Acquire = src.Acquire;
            ret.IsEquidistant = src.IsEquidistant;
            ret.IsIntegrable = src.IsIntegrable;
            ret.PostRunACQ = src.PostRunACQ;
            ret.RunDelayTime = src.RunDelayTime;
            ret.RunTime = src.RunTime;
            ret.SampleFreq = src.SampleFreq;
            ret.SignalAssociation = src.SignalAssociation;
            ret.TraceName = src.TraceName;
            ret.YAxisMult = src.YAxisMult;
            ret.YAxisTitle = src.YAxisTitle;
            IUCTraceInfoEx extendedSrc = src as IUCTraceInfoEx;
            if (extendedSrc != null)
            {
                ret.DetectorPositionID = extendedSrc.DetectorPositionID;
                ret.DeviceShortName = extendedSrc.DetectorPositionID;
                ret.SignalID = extendedSrc.SignalID;
                ret.SignalIndex = extendedSrc.SignalIndex;
            }
            return ret;
        }
       
        public static IUCUVSpectrumTraceRunInfo CreateSpectrumTraceRunInfo()
        {
            return new SpectrumTraceRunInfoHelper();
        }
        /// <summary>
        /// Adds the wavelength scan settings FromWavelength, ToWavelength, Step and
        /// EnabledBackgroundSpectrum to the timing settings. It does not read IsEquidistant or
        /// IsIntegrable, which only the chromatogram run copy carries. A null src throws on the
        /// first read.
        /// </summary>
        public static IUCUVSpectrumTraceRunInfo CreateSpectrumTraceRunInfo(IUCUVSpectrumTraceRunInfo src)
        {
            SpectrumTraceRunInfoHelper ret = new SpectrumTraceRunInfoHelper();
            ret.Acquire = src.Acquire;
            ret.EnabledBackgroundSpectrum = src.EnabledBackgroundSpectrum;
            ret.FromWavelength = src.FromWavelength;
            ret.PostRunACQ = src.PostRunACQ;
            ret.RunDelayTime = src.RunDelayTime;
            ret.RunTime = src.RunTime;
            ret.SampleFreq = src.SampleFreq;
            ret.SignalAssociation = src.SignalAssociation;
            ret.Step = src.Step;
            ret.ToWavelength = src.ToWavelength;
            ret.TraceName = src.TraceName;
            ret.YAxisMult = src.YAxisMult;
            ret.YAxisTitle = src.YAxisTitle;

            IUCTraceInfoEx extendedSrc = src as IUCTraceInfoEx;
            if (extendedSrc != null)
            {
                ret.DetectorPositionID = extendedSrc.DetectorPositionID;
                ret.DeviceShortName = extendedSrc.DetectorPositionID;
                ret.SignalID = extendedSrc.SignalID;
                ret.SignalIndex = extendedSrc.SignalIndex;
            }
            return ret;
        }

        public static IUCAuxTraceRunInfo CreateAuxTraceRunInfo()
        {
            return new AuxTraceRunInfoHelper();
        }

        /// <summary>
        /// The auxiliary run copy reads AdjustRunTime and Scaling but neither RunDelayTime nor
        /// SignalAssociation, so those keep the helper's defaults.
        /// </summary>
        public static IUCAuxTraceRunInfo CreateAuxTraceRunInfo(IUCAuxTraceRunInfo src)
        {
            AuxTraceRunInfoHelper ret = new AuxTraceRunInfoHelper();
            ret.AdjustRunTime = src.AdjustRunTime;
            ret.PostRunACQ = src.PostRunACQ;
            ret.RunTime = src.RunTime;
            ret.SampleFreq = src.SampleFreq;
            ret.Scaling = src.Scaling;
            ret.TraceName = src.TraceName;
            ret.YAxisMult = src.YAxisMult;
            ret.YAxisTitle = src.YAxisTitle;
            IUCTraceInfoEx extendedSrc = src as IUCTraceInfoEx;
            if (extendedSrc != null)
            {
                ret.DetectorPositionID = extendedSrc.DetectorPositionID;
                ret.DeviceShortName = extendedSrc.DetectorPositionID;
                ret.SignalID = extendedSrc.SignalID;
                ret.SignalIndex = extendedSrc.SignalIndex;
            }
            return ret;
        }
        #endregion

        #region CreateChromTraceDataInfo メソッド
        /// <remarks/>
        public static IUCMonitorTraceDataInfo CreateMonitorTraceDataInfo()
        {
            // The data-info factories take no source and have no copying overload here; every call
            // returns a new helper in its default state.
            return new MonitorTraceDataInfoHelper();
        }
        public static IUCUVSpectraMonitorTraceDataInfo CreateSpectrumMonitorTraceDataInfo()
        {
            return new SpectrumMonitorTraceDataInfoHelper();
        }

        /// <remarks/>
        public static IUCChromTraceDataInfo CreateChromTraceDataInfo()
        {
            return new ChromTraceDataInfoHelper();
        }

        public static IUCAuxTraceDataInfo CreateAuxTraceDataInfo()
        {
            return new AuxTraceDataInfoHelper();
        }
        #endregion

        #region CreateKeyIdentification メソッド
        /// <summary>
        /// id and name are passed on unchecked, so null or empty values reach the
        /// KeyIdentificationHelper constructor as given.
        /// </summary>
        public static IUCKeyIdentification CreateKeyIdentification(string id, string name)
        {
            return new KeyIdentificationHelper(id, name);
        }

        #endregion

        #region CreateKeyIdentificationCollection メソッド
        /// <summary>
        /// entryList is passed on as the same List reference; nothing here copies or checks it,
        /// including for null or duplicate entries.
        /// </summary>
        public static IUCKeyIdentificationCollection CreateKeyIdentificationCollection(string id, string name,
            List<IUCKeyIdentification> entryList)
        {
            return new KeyIdentificationCollectionHelper(id, name, entryList);
        }
        #endregion

        #region IUCKeyValueHelper 
        #region CreateKeyValueBool メソッド
        /// <summary>
        /// All four key-value factories share the return type IUCKeyValue. Which kind of value the
        /// object holds is fixed only by which method was called.
        /// </summary>
        public static IUCKeyValue CreateKeyValueBool()
        {
            return new KeyValueBoolHelper();
        }

        #endregion

        #region CreateKeyValueInt メソッド
        public static IUCKeyValue CreateKeyValueInt()
        {
            return new KeyValueIntHelper();
        }
        #endregion

        #region CreateKeyValueDouble メソッド
        public static IUCKeyValue CreateKeyValueDouble()
        {
            return new KeyValueDoubleHelper();
        }
        #endregion

        #region CreateKeyValueString メソッド
        public static IUCKeyValue CreateKeyValueString()
        {
            return new KeyValueStringHelper();
        }
        #endregion
        #endregion

        #region CreateResourceResult メソッド
        /// <summary>
        /// The text is stored exactly as given, including null. A result string can therefore
        /// disagree with the code, for example OK paired with "failed".
        /// </summary>
        public static IUCResourceResult CreateResourceResult(EResourceResult resourceResult, string resultString)
        {
            return new ResourceResultHelper(resourceResult, resultString);
        }

        /// <summary>
        /// Lets ResourceResultHelper pick the standard text for the code. For a code it does not
        /// list, ResultString ends up null.
        /// </summary>
        public static IUCResourceResult CreateResourceResult(EResourceResult resourceResult)
        {
            return new ResourceResultHelper(resourceResult);
        }
        #endregion

        #region EnumExpectedTraceType 
        /// <summary>
        /// Unknown = 0 makes it the value of default(EnumExpectedTraceType). The other members
        /// count up from 1 in declaration order, so PumpConcA is 1, PumpFlow is 5 and
        /// UVD_Ch2Wavelength is 16. Inserting a member in the middle renumbers every later one,
        /// which affects any place that stores these values as integers.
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
        #endregion
    }
}
