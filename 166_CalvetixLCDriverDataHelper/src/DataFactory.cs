/*
 * Builds the concrete helper objects behind the UniversalControl trace, data, key-identification,
 * key-value and resource-result interfaces, so callers work only with the interface types. Each
 * trace-info kind has a parameterless creator that returns a fresh helper, and most kinds also
 * have an overload that copies an existing instance property by property. Most copy overloads read
 * the extended identification fields (detector position, device short name, signal ID and index)
 * only when the source also implements IUCTraceInfoEx. Run-info creators can start from a trace
 * info or from another run info, and the run-info source also brings its run settings. All members
 * are static and there are no fields, so nothing is shared between calls.
 */
using System;
using System.Collections.Generic;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// Static factory: every creator calls new, so two calls never hand out the same instance.
    /// </summary>
    public class DataFactory
    {
        #region "<IF> IUCChromタスクデータ系"

        /// <summary>
        /// Chrom測定データ情報生成
        /// </summary>
        /// <returns></returns>
        public static IUCChromTraceInfo CreateChromTraceInfo()
        {
            // The helper starts with whatever its own constructor sets, and the caller fills in
            // the properties afterwards.
            return new ChromTraceInfoHelper();
        }

        /// <summary>
        /// Chrom測定データ情報生成
        /// </summary>
        /// <returns></returns>
        public static IUCChromTraceInfo CreateChromTraceInfo(IUCChromTraceInfo src)
        {
            // A null src throws NullReferenceException at the first property read, so nothing is
            // returned for it.
            var newTraceInfo = new ChromTraceInfoHelper();
            newTraceInfo.DetectorName = src.DetectorName;
            newTraceInfo.IsEquidistant = src.IsEquidistant;
            newTraceInfo.IsIntegrable = src.IsIntegrable;
            newTraceInfo.TraceName = src.TraceName;
            newTraceInfo.WantMultiChannnel = src.WantMultiChannnel;
            newTraceInfo.YAxisMult = src.YAxisMult;
            newTraceInfo.YAxisTitle = src.YAxisTitle;
            // The extended fields sit on a separate interface, so they are copied only when src
            // also implements IUCTraceInfoEx. A source that implements only IUCChromTraceInfo
            // gives a copy with names, flags and Y axis settings, while SignalID and the rest keep
            // the helper's defaults.
            var newTraceInfoEx = src as IUCTraceInfoEx;
            if (newTraceInfoEx != null)
            {
                newTraceInfo.DetectorPositionID = newTraceInfoEx.DetectorPositionID;
                newTraceInfo.DeviceShortName = newTraceInfoEx.DeviceShortName;
                newTraceInfo.SignalID = newTraceInfoEx.SignalID;
                newTraceInfo.SignalIndex = newTraceInfoEx.SignalIndex;
            }

            // The result is a distinct object even when src already is a ChromTraceInfoHelper, so
            // later property assignments on either one leave the other unchanged.
            return newTraceInfo;
        }

        /// <summary>
        /// UVSpectrum測定データ情報生成
        /// </summary>
        /// <returns></returns>
        public static IUCUVSpectrumTraceInfo CreateSpectrumTraceInfo()
        {
            // Parameterless spectrum creator; nothing is filled in.
            return new SpectrumTraceInfoHelper();
        }

        /// <summary>
        /// UVSpectrum測定データ情報のコピー生成
        /// </summary>
        /// <returns></returns>
        public static IUCUVSpectrumTraceInfo CreateSpectrumTraceInfo(IUCUVSpectrumTraceInfo src)
        {
            // The spectrum copy carries Type and both axes. It has no IsEquidistant or
            // IsIntegrable flags to copy, unlike the chrom copy.
            var newTraceInfo = new SpectrumTraceInfoHelper();
            newTraceInfo.DetectorName = src.DetectorName;
            newTraceInfo.TraceName = src.TraceName;
            newTraceInfo.Type = src.Type;
            newTraceInfo.XAxisMult = src.XAxisMult;
            newTraceInfo.XAxisTitle = src.XAxisTitle;
            newTraceInfo.YAxisMult = src.YAxisMult;
            newTraceInfo.YAxisTitle = src.YAxisTitle;
            var newTraceInfoEx = src as IUCTraceInfoEx;
            if (newTraceInfoEx != null)
            {
                newTraceInfo.DetectorPositionID = newTraceInfoEx.DetectorPositionID;
                newTraceInfo.DeviceShortName = newTraceInfoEx.DeviceShortName;
                newTraceInfo.SignalID = newTraceInfoEx.SignalID;
                newTraceInfo.SignalIndex = newTraceInfoEx.SignalIndex;
            }

            return newTraceInfo;
        }

        /// <summary>
        /// AUX測定データ情報生成
        /// </summary>
        /// <returns></returns>
        public static IUCAuxTraceInfo CreateAuxTraceInfo()
        {
            return new AuxTraceInfoHelper();
        }

        /// <summary>
        /// AUX測定データ情報生成
        /// </summary>
        /// <returns></returns>
        public static IUCAuxTraceInfo CreateAuxTraceInfo(IUCAuxTraceInfo src)
        {
            // The aux copy takes only the detector and trace names and the Y axis settings, then
            // the extended fields when src provides them.
            var newTraceInfo = new AuxTraceInfoHelper();
            newTraceInfo.DetectorName = src.DetectorName;
            newTraceInfo.TraceName = src.TraceName;
            newTraceInfo.YAxisMult = src.YAxisMult;
            newTraceInfo.YAxisTitle = src.YAxisTitle;
            var newTraceInfoEx = src as IUCTraceInfoEx;
            if (newTraceInfoEx != null)
            {
                newTraceInfo.DetectorPositionID = newTraceInfoEx.DetectorPositionID;
                newTraceInfo.DeviceShortName = newTraceInfoEx.DeviceShortName;
                newTraceInfo.SignalID = newTraceInfoEx.SignalID;
                newTraceInfo.SignalIndex = newTraceInfoEx.SignalIndex;
            }

            return newTraceInfo;
        }

        /// <summary>
        /// Monitor測定データ情報生成
        /// </summary>
        /// <returns></returns>
        public static IUCMonitorTraceInfo CreateMonitorTraceInfo()
        {
            return new MonitorTraceInfoHelper();
        }

        /// <summary>
        /// Monitor測定データ情報生成
        /// </summary>
        /// <returns></returns>
        public static IUCMonitorTraceInfo CreateMonitorTraceInfo(IUCMonitorTraceInfo src)
        {
            // The monitor copy mirrors the aux copy: names, Y axis settings, and the extended
            // fields only for IUCTraceInfoEx sources.
            var newTraceInfo = new MonitorTraceInfoHelper();
            newTraceInfo.DetectorName = src.DetectorName;
            newTraceInfo.TraceName = src.TraceName;
            newTraceInfo.YAxisMult = src.YAxisMult;
            newTraceInfo.YAxisTitle = src.YAxisTitle;
            var newTraceInfoEx = src as IUCTraceInfoEx;
            if (newTraceInfoEx != null)
            {
                newTraceInfo.DetectorPositionID = newTraceInfoEx.DetectorPositionID;
                newTraceInfo.DeviceShortName = newTraceInfoEx.DeviceShortName;
                newTraceInfo.SignalID = newTraceInfoEx.SignalID;
                newTraceInfo.SignalIndex = newTraceInfoEx.SignalIndex;
            }
            return newTraceInfo;
        }

        #endregion

        #region "<IF> IUCExist測定データ有無系"

        /// <summary>
        /// Monitoring UVSpectrum測定データ有無
        /// </summary>
        /// <returns></returns>
        public static IUCUVSpectra CreateUVSpectra()
        {
            // Returns an empty spectra helper; there is no copy overload for this type.
            return new UVSpectraHelper();
        }
        /// <summary>
        /// Monitoring UVSpectrum測定データ有無
        /// </summary>
        /// <returns></returns>
        public static IUCUVSpectrumTraceDataInfo CreateUVSpectrumTraceDataInfo()
        {
            // This creator returns UVSpectrumTraceDataInfo itself rather than a ...Helper type,
            // unlike the creators around it.
            return new UVSpectrumTraceDataInfo();
        }


        /// <summary>
        /// 測定データ有無
        /// </summary>
        /// <returns></returns>
        public static IUCMonitoringUVSpectra CreateMonitoringUVSpectra()
        {
            // Empty monitoring-spectra helper; callers populate it.
            return new MonitoringUVSpectraHelper();
        }
        #endregion


        /// <summary>
        /// UVSpectrum測定データ情報生成
        /// </summary>
        /// <returns></returns>
        public static IUCUVSpectrumMonitorTraceInfo CreateSpectrumMonitorTraceInfo()
        {
            // Parameterless spectrum-monitor creator; nothing is filled in.
            return new SpectrumMonitorTraceInfoHelper();
        }

        /// <summary>
        /// UVSpectrum測定データ情報のコピー生成
        /// </summary>
        /// <returns></returns>
        public static IUCUVSpectrumMonitorTraceInfo CreateSpectrumMonitorTraceInfo(IUCUVSpectrumMonitorTraceInfo src)
        {
            // The spectrum-monitor copy takes both axes like the spectrum copy, but it has no Type
            // property to carry over.
            var newTraceInfo = new SpectrumMonitorTraceInfoHelper();
            newTraceInfo.DetectorName = src.DetectorName;
            newTraceInfo.TraceName = src.TraceName;
            newTraceInfo.XAxisMult = src.XAxisMult;
            newTraceInfo.XAxisTitle = src.XAxisTitle;
            newTraceInfo.YAxisMult = src.YAxisMult;
            newTraceInfo.YAxisTitle = src.YAxisTitle;
            var newTraceInfoEx = src as IUCTraceInfoEx;
            if (newTraceInfoEx != null)
            {
                newTraceInfo.DetectorPositionID = newTraceInfoEx.DetectorPositionID;
                newTraceInfo.DeviceShortName = newTraceInfoEx.DeviceShortName;
                newTraceInfo.SignalID = newTraceInfoEx.SignalID;
                newTraceInfo.SignalIndex = newTraceInfoEx.SignalIndex;
            }

            return newTraceInfo;
        }

        #region "<IF> IUCExpectedUnit"

        /// <summary>
        /// Trace kinds that an expected-trace info can stand for. The enum is backed by int with
        /// implicit numbering from Unknown = 0 to UVD_Ch2Wavelength = 16. Inserting a member in the
        /// middle shifts every later value: a new entry after PumpFlow would move OvenTemperature
        /// from 6 to 7.
        /// </summary>
        public enum EnumExpectedTraceType : int
        {
            /// <summary>
            /// Because Unknown is 0, it is the value default(EnumExpectedTraceType) yields.
            /// </summary>
            Unknown,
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

        public static IUCExpectedTraceInfo CreateExpectedTraceInfo(string detectorName, string traceName, double yAxisMult, string yAxisTitle, EnumExpectedTraceType type)
        {
            // Builds and fills the helper in one object initializer. The five arguments are stored
            // as given, with no checks for null names or for any range on yAxisMult.
            return new ExpectedTraceInfoHelper() { DetectorName = detectorName, TraceName = traceName, YAxisMult = yAxisMult, YAxisTitle = yAxisTitle, TraceType = type };
        }

        public static IUCExpectedTraceInfo CreateExpectedTraceInfo()
        {
            return new ExpectedTraceInfoHelper();
        }

        public static IUCExpectedTraceInfo CreateExpectedTraceInfo(IUCExpectedTraceInfo src)
        {
            // The four shared properties are copied from any IUCExpectedTraceInfo implementation.
            var newTraceInfo = new ExpectedTraceInfoHelper();
            newTraceInfo.DetectorName = src.DetectorName;
            newTraceInfo.TraceName = src.TraceName;
            newTraceInfo.YAxisMult = src.YAxisMult;
            newTraceInfo.YAxisTitle = src.YAxisTitle;
            // TraceType is read through the concrete ExpectedTraceInfoHelper type rather than an
            // interface. It is copied only when src is that class or derives from it; any other
            // implementation leaves the copy's TraceType at the helper's default.
            var newTraceInfoEx = src as ExpectedTraceInfoHelper;
            if (newTraceInfoEx != null)
            {
                newTraceInfo.TraceType = newTraceInfoEx.TraceType;
            }

            return newTraceInfo;
        }
        #endregion

        /// <summary>
        /// Chrom測定データRun情報生成
        /// </summary>
        /// <returns></returns>
        public static IUCChromTraceRunInfo CreateChromTraceRunInfo()
        {
            // Empty chrom run info; run settings are left to the caller.
            return new ChromTraceRunInfoHelper();
        }

        /// <summary>
        /// Chrom測定データRun情報生成
        /// </summary>
        /// <param name="traceInfo">測定データ情報</param>
        /// <returns></returns>
        public static IUCChromTraceRunInfo CreateChromTraceRunInfo(IUCChromTraceInfo traceInfo)
        {
            // Seeds a run info from a trace info with the trace name, Y axis settings and the two
            // chrom flags. Run settings such as RunTime, SampleFreq and Acquire do not exist on a
            // trace info, so they keep the helper's defaults.
            var newRunInfo = new ChromTraceRunInfoHelper();
            newRunInfo.TraceName = traceInfo.TraceName;
            newRunInfo.YAxisMult = traceInfo.YAxisMult;
            newRunInfo.YAxisTitle = traceInfo.YAxisTitle;
            newRunInfo.IsEquidistant = traceInfo.IsEquidistant;
            newRunInfo.IsIntegrable = traceInfo.IsIntegrable;
            // Same IUCTraceInfoEx check as the trace-info copies, applied to the trace info being
            // converted.
            var newTraceInfoEx = traceInfo as IUCTraceInfoEx;
            if (newTraceInfoEx != null)
            {
                newRunInfo.DetectorPositionID = newTraceInfoEx.DetectorPositionID;
                newRunInfo.DeviceShortName = newTraceInfoEx.DeviceShortName;
                newRunInfo.SignalID = newTraceInfoEx.SignalID;
                newRunInfo.SignalIndex = newTraceInfoEx.SignalIndex;
            }
            return newRunInfo;
        }

        /// <summary>
        /// Chrom測定データRun情報生成
        /// </summary>
        /// <param name="src">測定データRun情報</param>
        /// <returns></returns>
        public static IUCChromTraceRunInfo CreateChromTraceRunInfo(IUCChromTraceRunInfo src)
        {
            // Full run-info copy: unlike the trace-info overload, it also carries the acquisition,
            // timing, sampling and signal-association settings.
            var newRunInfo = new ChromTraceRunInfoHelper();

            newRunInfo.Acquire = src.Acquire;
            newRunInfo.IsEquidistant = src.IsEquidistant;
            newRunInfo.IsIntegrable = src.IsIntegrable;
            newRunInfo.PostRunACQ = src.PostRunACQ;
            newRunInfo.RunDelayTime = src.RunDelayTime;
            newRunInfo.RunTime = src.RunTime;
            newRunInfo.SampleFreq = src.SampleFreq;
            newRunInfo.SignalAssociation = src.SignalAssociation;
            newRunInfo.TraceName = src.TraceName;
            newRunInfo.YAxisMult = src.YAxisMult;
            newRunInfo.YAxisTitle = src.YAxisTitle;

            var newTraceInfoEx = src as IUCTraceInfoEx;
            if (newTraceInfoEx != null)
            {
                newRunInfo.DetectorPositionID = newTraceInfoEx.DetectorPositionID;
                newRunInfo.DeviceShortName = newTraceInfoEx.DeviceShortName;
                newRunInfo.SignalID = newTraceInfoEx.SignalID;
                newRunInfo.SignalIndex = newTraceInfoEx.SignalIndex;
            }
            return newRunInfo;
        }

        /// <summary>
        /// UVSpectrum測定データRun情報生成
        /// </summary>
        /// <returns></returns>
        public static IUCUVSpectrumTraceRunInfo CreateSpectrumTraceRunInfo()
        {
            return new SpectrumTraceRunInfoHelper();
        }

        /// <summary>
        /// UVSpectrum測定データRun情報生成
        /// </summary>
        /// <param name="traceInfo">測定データ情報</param>
        /// <returns></returns>
        public static IUCUVSpectrumTraceRunInfo CreateSpectrumTraceRunInfo(IUCUVSpectrumTraceInfo traceInfo)
        {
            // A spectrum run info built from a trace info gets only the trace name and Y axis
            // settings. The wavelength range, step and timing keep the helper's defaults.
            var newRunInfo = new SpectrumTraceRunInfoHelper();
            newRunInfo.TraceName = traceInfo.TraceName;
            newRunInfo.YAxisMult = traceInfo.YAxisMult;
            newRunInfo.YAxisTitle = traceInfo.YAxisTitle;
            var newTraceInfoEx = traceInfo as IUCTraceInfoEx;
            if (newTraceInfoEx != null)
            {
                newRunInfo.DetectorPositionID = newTraceInfoEx.DetectorPositionID;
                newRunInfo.DeviceShortName = newTraceInfoEx.DeviceShortName;
                newRunInfo.SignalID = newTraceInfoEx.SignalID;
                newRunInfo.SignalIndex = newTraceInfoEx.SignalIndex;
            }
            return newRunInfo;
        }

        /// <summary>
        /// UVSpectrum測定データRun情報生成
        /// </summary>
        /// <param name="src">測定データRun情報</param>
        /// <returns></returns>
        public static IUCUVSpectrumTraceRunInfo CreateSpectrumTraceRunInfo(IUCUVSpectrumTraceRunInfo src)
        {
            // The spectrum run copy includes the wavelength range (FromWavelength, ToWavelength,
            // Step) and the background-spectrum switch, on top of the timing settings.
            var newRunInfo = new SpectrumTraceRunInfoHelper();

            newRunInfo.Acquire = src.Acquire;
            newRunInfo.EnabledBackgroundSpectrum = src.EnabledBackgroundSpectrum;
            newRunInfo.FromWavelength = src.FromWavelength;
            newRunInfo.PostRunACQ = src.PostRunACQ;
            newRunInfo.RunDelayTime = src.RunDelayTime;
            newRunInfo.RunTime = src.RunTime;
            newRunInfo.SampleFreq = src.SampleFreq;
            newRunInfo.SignalAssociation = src.SignalAssociation;
            newRunInfo.Step = src.Step;
            newRunInfo.ToWavelength = src.ToWavelength;
            newRunInfo.TraceName = src.TraceName;
            newRunInfo.YAxisMult = src.YAxisMult;
            newRunInfo.YAxisTitle = src.YAxisTitle;

            var newTraceInfoEx = src as IUCTraceInfoEx;
            if (newTraceInfoEx != null)
            {
                newRunInfo.DetectorPositionID = newTraceInfoEx.DetectorPositionID;
                newRunInfo.DeviceShortName = newTraceInfoEx.DeviceShortName;
                newRunInfo.SignalID = newTraceInfoEx.SignalID;
                newRunInfo.SignalIndex = newTraceInfoEx.SignalIndex;
            }
            return newRunInfo;
        }

        /// <summary>
        /// AUX測定データRun情報生成
        /// </summary>
        /// <returns></returns>
        public static IUCAuxTraceRunInfo CreateAuxTraceRunInfo()
        {
            return new AuxTraceRunInfoHelper();
        }

        /// <summary>
        /// AUX測定データRun情報生成
        /// </summary>
        /// <param name="traceInfo">測定データ情報</param>
        /// <returns></returns>
        public static IUCAuxTraceRunInfo CreateAuxTraceRunInfo(IUCAuxTraceInfo traceInfo)
        {
            // An aux run info built from a trace info takes only the trace name and Y axis
            // settings, plus the extended fields when present.
            var newRunInfo = new AuxTraceRunInfoHelper();
            newRunInfo.TraceName = traceInfo.TraceName;
            newRunInfo.YAxisMult = traceInfo.YAxisMult;
            newRunInfo.YAxisTitle = traceInfo.YAxisTitle;
            var newTraceInfoEx = traceInfo as IUCTraceInfoEx;
            if (newTraceInfoEx != null)
            {
                newRunInfo.DetectorPositionID = newTraceInfoEx.DetectorPositionID;
                newRunInfo.DeviceShortName = newTraceInfoEx.DeviceShortName;
                newRunInfo.SignalID = newTraceInfoEx.SignalID;
                newRunInfo.SignalIndex = newTraceInfoEx.SignalIndex;
            }
            return newRunInfo;
        }

        /// <summary>
        /// AUX測定データRun情報生成
        /// </summary>
        /// <param name="src">測定データRun情報</param>
        /// <returns></returns>
        public static IUCAuxTraceRunInfo CreateAuxTraceRunInfo(IUCAuxTraceRunInfo src)
        {
            // The aux run copy carries AdjustRunTime and Scaling, which the chrom and spectrum run
            // infos lack. It has no Acquire or RunDelayTime to copy.
            var newRunInfo = new AuxTraceRunInfoHelper();

            newRunInfo.AdjustRunTime = src.AdjustRunTime;
            newRunInfo.PostRunACQ = src.PostRunACQ;
            newRunInfo.RunTime = src.RunTime;
            newRunInfo.SampleFreq = src.SampleFreq;
            newRunInfo.Scaling = src.Scaling;
            newRunInfo.TraceName = src.TraceName;
            newRunInfo.YAxisMult = src.YAxisMult;
            newRunInfo.YAxisTitle = src.YAxisTitle;

            var newTraceInfoEx = src as IUCTraceInfoEx;
            if (newTraceInfoEx != null)
            {
                newRunInfo.DetectorPositionID = newTraceInfoEx.DetectorPositionID;
                newRunInfo.DeviceShortName = newTraceInfoEx.DeviceShortName;
                newRunInfo.SignalID = newTraceInfoEx.SignalID;
                newRunInfo.SignalIndex = newTraceInfoEx.SignalIndex;
            }
            return newRunInfo;
        }
        /// <summary>
        /// Monitor測定データRun情報生成
        /// </summary>
        /// <returns></returns>
        public static IUCMonitorTraceDataInfo CreateMonitorTraceDataInfo()
        {
            // Empty monitor trace data; nothing is copied in.
            return new MonitorTraceDataInfoHelper();
        }

        /// <summary>
        /// Monitor測定データRun情報生成
        /// </summary>
        /// <param name="traceInfo">測定データ情報</param>
        /// <returns></returns>
        public static IUCMonitorTraceDataInfo CreateMonitorTraceDataInfo(IUCMonitorTraceInfo traceInfo)
        {
            // Takes only the trace name and Y axis settings from the trace info. No IUCTraceInfoEx
            // check is made here, so the extended identification fields are not carried over.
            var newTraceData = new MonitorTraceDataInfoHelper();
            newTraceData.TraceName = traceInfo.TraceName;
            newTraceData.YAxisMult = traceInfo.YAxisMult;
            newTraceData.YAxisTitle = traceInfo.YAxisTitle;
            return newTraceData;
        }

        /// <summary>
        /// Monitor(UVSpectrum)測定データRun情報生成
        /// </summary>
        /// <returns></returns>
        public static IUCUVSpectraMonitorTraceDataInfo CreateSpectrumMonitorTraceDataInfo()
        {
            return new SpectrumMonitorTraceDataInfoHelper();
        }

        /// <summary>
        /// Monitor(UVSpectrum)測定データRun情報生成
        /// </summary>
        /// <param name="traceInfo">測定データ情報</param>
        /// <returns></returns>
        public static IUCUVSpectraMonitorTraceDataInfo CreateSpectrumMonitorTraceDataInfo(IUCUVSpectrumMonitorTraceInfo traceInfo)
        {
            // Same as the monitor variant plus the X axis settings; again, no extended fields are
            // read.
            var newTraceData = new SpectrumMonitorTraceDataInfoHelper();
            newTraceData.TraceName = traceInfo.TraceName;
            newTraceData.YAxisMult = traceInfo.YAxisMult;
            newTraceData.YAxisTitle = traceInfo.YAxisTitle;
            newTraceData.XAxisMult = traceInfo.XAxisMult;
            newTraceData.XAxisTitle = traceInfo.XAxisTitle;
            return newTraceData;
        }

        /// <summary>
        /// Chrom測定データ用生成
        /// </summary>
        /// <returns></returns>
        public static IUCChromTraceDataInfo CreateChromTraceDataInfo()
        {
            // The chrom and aux trace-data creators have no copy overload, so callers fill the
            // empty helper themselves.
            return new ChromTraceDataInfoHelper();
        }

        /// <summary>
        /// AUX測定データ用生成
        /// </summary>
        /// <returns></returns>
        public static IUCAuxTraceDataInfo CreateAuxTraceDataInfo()
        {
            return new AuxTraceDataInfoHelper();
        }

        #region "<IF> IUCKeyIdentification系"

        /// <summary>
        /// キーIDコレクション情報生成
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="entryList"></param>
        /// <returns></returns>
        public static IUCKeyIdentificationCollection CreateKeyIdentificationCollection(string id, string name, List<IUCKeyIdentification> entryList)
        {
            // Passes id, name and entryList unchanged to the helper's constructor; this method
            // adds no null or duplicate checks of its own.
            return new KeyIdentificationCollectionHelper(id, name, entryList);
        }
        #endregion

        #region "<IF> IUCKeyValue系"

        /// <summary>
        /// キーValueBool設定項目生成
        /// </summary>        
        /// <returns></returns>        
        public static IUCKeyValue CreateKeyValueBool()
        {
            // Returned as the IUCKeyValue base interface. The typed value is reached by casting to
            // the matching typed key-value interface, as NamedValueResoucreHelper.GetStringValue
            // does.
            return new KeyValueBoolHelper();
        }

        /// <summary>
        /// キーValueInt設定項目生成
        /// </summary>
        /// <returns></returns>
        public static IUCKeyValue CreateKeyValueInt()
        {
            return new KeyValueIntHelper();
        }

        /// <summary>
        /// キーValueDouble設定項目生成
        /// </summary>
        /// <returns></returns>
        public static IUCKeyValue CreateKeyValueDouble()
        {
            return new KeyValueDoubleHelper();
        }

        /// <summary>
        /// キーValueString設定項目生成
        /// </summary>
        /// <returns></returns>
        public static IUCKeyValue CreateKeyValueString()
        {
            return new KeyValueStringHelper();
        }
        #endregion

        #region "<IF> IUCResourceResult系"
        /// <summary>
        /// リソース取得結果
        /// </summary>
        public static IUCResourceResult CreateResourceResult(EResourceResult resourceResult, string resultString)
        {
            // Wraps a result code together with a message string. The overload below omits the
            // message and leaves it to the helper's single-argument constructor.
            return new ResourceResultHelper(resourceResult, resultString);
        }

        /// <summary>
        /// リソース取得結果
        /// </summary>
        public static IUCResourceResult CreateResourceResult(EResourceResult resourceResult)
        {
            return new ResourceResultHelper(resourceResult);
        }
        #endregion
    }
}
