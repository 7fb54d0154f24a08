/*
 * Connects the UV detector's configuration and method data to the hosting framework. The base
 * class supplies the data objects and property managers, and this class keeps resources, property
 * descriptions and trace information in step with them. The config and method change callbacks
 * push model, port, lamp and wavelength mode into the property manager and refresh the trace info,
 * so later trace queries see the current settings. Stop time comes either from the method's
 * acquisition stop time or from the system stop time and time program, depending on
 * OptionalSettings. The audit trail methods turn two settings strings into reports through
 * temporary ProcessIF instances and then compare those reports.
 */
using System;
using System.Linq;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// プロセスIFクラス
    /// </summary>
    public class ProcessIF : UCProcessIFBase<ConfigData, MethodData, ConfigPropertyManager, MethodPropertyManager, MethodReportManager>
    {
        private ConfigResources _configResources;
        private MethodResources _methodResources;
        private TraceRunInfo _traceInfo;

        /// <summary>ProcessIFクラスのコンストラクタ</summary>
        public ProcessIF()
            : base()
        {
            // The resources share the base class's property managers, so the descriptions loaded
            // on config or method change are the ones the resources expose.
            _configResources = new ConfigResources();
            _configResources.PropertyManager = _configManager;

            _methodResources = new MethodResources();
            _methodResources.PropertyManager = _propManager;

            _traceInfo = new TraceRunInfo();
        }


        /// <summary>
        /// 装置情報変更後の処理
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();

            _configManager.Model = _configData.Model;
            // Config changes do a full LoadPropertyDescription on both managers, while method
            // changes and single-property changes only call UpdatePropertyDescription.
            _configManager.LoadPropertyDescription();

            _configResources.DataSource = _configData;

            _propManager.Model = _configData.Model;
            _propManager.ModulePort = _configData.ModulePort;
            _propManager.UseRecycleValve = _configData.UseRecycleValve;// UVDは使用しない。
            // A configuration can arrive before any method; lamp and wavelength mode are copied
            // only when a method is already loaded, otherwise the manager keeps its earlier
            // values.
            if (_methodData != null)
            {
                _propManager.Lamp = _methodData.Lamp;
                _propManager.WavelengthMode = _methodData.WavelengthMode;
            }
            _propManager.LoadPropertyDescription();

        }

        /// <summary>
        /// 分析条件情報変更後の処理
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            _traceInfo.Method = _methodData;
            _traceInfo.NotifyMethodChange();

            _methodResources.DataSource = _methodData;

            // Lamp and wavelength mode are pushed again on every method change so the descriptions
            // follow the new method; this path reads _methodData without a null check.
            _propManager.Lamp = _methodData.Lamp;
            _propManager.WavelengthMode = _methodData.WavelengthMode;
            _propManager.UpdatePropertyDescription();
        }

        /// <summary>
        /// 分析条件情報PropertyChanged後の処理
        /// </summary>
        protected override void OnNotfyMethodPropertyChanged(string id)
        {
            _traceInfo.NotifyMethodChange();
            // Only the description tied to the changed id is refreshed, after the trace info has
            // been told about the change.
            _propManager.UpdatePropertyDescription(id);
        }

        /// <summary>
        /// クロマトトレース個数
        /// </summary>
        protected override int NumChromTraces
        {
            get { return _traceInfo.NumChromTraces; }
        }

        /// <summary>
        /// アキシーリトレース個数
        /// </summary>
        protected override int NumAuxTraces
        {
            get { return _traceInfo.NumAuxTraces; }
        }

        /// <summary>
        /// クロマトトレース情報への設定
        /// </summary>
        protected override IUCChromTraceRunInfo GetChromTraceRunInfo(int traceNumber)
        {
            // When method stop time is off, the stop time is recomputed on every trace query, so
            // the trace info follows the latest system stop time and time program.
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                UpdateTraceInfoStopTime();
            }
            return _traceInfo.GetChromTraceRunInfo(traceNumber);
        }

        /// <summary>
        /// アキシーリトレース情報への設定
        /// </summary>
        protected override IUCAuxTraceRunInfo GetAuxTraceRunInfo(int traceNumber)
        {
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                UpdateTraceInfoStopTime();
            }
            return _traceInfo.GetAuxTraceRunInfo(traceNumber);
        }

        /// <summary>
        /// トレース情報のストップタイムを更新
        /// </summary>
        private void UpdateTraceInfoStopTime()
        {
            // Example: a system stop time of 12.0 sets StopTime to 12.0; a stop time within
            // DoubleEpsilon of zero counts as unset and falls through to the time program.
            if (Math.Abs(base.SystemStopTime - 0.0) > LC_Constant.DoubleEpsilon)
            {
                _traceInfo.StopTime = base.SystemStopTime;
                return;
            }

            // An empty time program falls back to the default stop time.
            if (_methodData.TimeProgram.Count == 0)
            {
                _traceInfo.StopTime = LC_Constant.DEFAULT_SYSTEMSTOPTIME;
                return;
            }

            // Otherwise the time of the last non-null entry plus the default becomes the stop
            // time, so a last entry at 5.0 gives 5.0 plus DEFAULT_SYSTEMSTOPTIME; if every entry
            // is null, StopTime keeps its previous value.
            if (_methodData.TimeProgram.Where(item => item != null).Count() > 0)
            {
                _traceInfo.StopTime = _methodData.TimeProgram.Where(item => item != null).Last().Time + LC_Constant.DEFAULT_SYSTEMSTOPTIME;
            }
        }

        /// <summary>
        /// ストップタイムを取得します。
        /// </summary>
        protected override double GetStopTime()
        {
            // With method stop time disabled, 0.0 is returned and the trace stop time is derived
            // in UpdateTraceInfoStopTime instead; when it is enabled, 0.0 is still returned unless
            // the method turns on its acquisition stop time.
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                return 0.0;
            }

            if (_methodData.UseAcquisitionStopTime)
            {
                return _methodData.AcquisitionStopTime;
            }

            return 0.0;
        }

        /// <summary>
        /// このモジュールのsystem_stop_timeを更新した時の処理。
        /// </summary>
        /// <remarks>
        /// ここでは、クロマトグラムの更新を行う。
        /// </remarks>
        protected override void OnSystemStopTimeChanged()
        {
            // Copied without the zero check used in UpdateTraceInfoStopTime, so a zero system stop
            // time is stored as it is.
            _traceInfo.StopTime = base.SystemStopTime;
        }

        /// <summary>
        /// 装置情報のリソースを取得します。
        /// </summary>
        protected override IUCResources ConfigResources
        {
            get { return _configResources; }
        }

        /// <summary>
        /// 分析条件情報のリソースを取得します。
        /// </summary>
        protected override IUCResources  MethodResources
        {
            get { return _methodResources; }
        }

        /// <summary>
        /// 期待値トレースを作成する
        /// </summary>
        /// <param name="traceNumber">トレースの番号</param>
        /// <param name="scaleType">スケールのタイプ</param>
        /// <param name="minScaleRange">スケールの最小値</param>
        /// <param name="maxScaleRange">スケールの最大値</param>
        protected override void CreateExpectedTraceScaling(int traceNumber, out int scaleType, out double minScaleRange, out double maxScaleRange)
        {
            // Trace numbers are 1-based: valid values run from 1 to NumExpectedTraces, and any
            // other value throws before the base class builds the scaling.
            if (traceNumber < 1 || _traceInfo.NumExpectedTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException("trace number is out of range.", true);
            }
            base.CreateExpectedTraceScaling(traceNumber, out scaleType, out minScaleRange, out maxScaleRange);
        }

        /// <summary>
        /// 期待値トレースを作成する
        /// </summary>
        protected override bool CreateExpectedTraceData(int traceNumber, out double[] time, out double[] data)
        {
            time = null;
            data = null;

            // Without a configuration no trace is built, false is returned, and time and data stay
            // null.
            if (_configData == null) { return false; }

            if (traceNumber < 1 || _traceInfo.NumExpectedTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException("trace number is out of range.", true);
            }

            // Converts the 1-based trace number to a list index, so trace 1 reads
            // ExpectedTraceInfo[0]; an entry of any other type becomes null here.
            ExpectedTraceInfoHelper infoHelper = _traceInfo.ExpectedTraceInfo[traceNumber - 1] as ExpectedTraceInfoHelper;

            return TraceDataCreator.CreateExpectedTraceData(_configData, _methodData, infoHelper, out time, out data);
        }

        #region 監査証跡

        /// <summary>
        /// Turns one settings string into the report data used for audit trail comparison.
        /// </summary>
        private ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
        {
            // A separate instance parses the settings, so this instance's config, method and trace
            // state are left untouched.
            ProcessIF processIF = new ProcessIF();

            // Both old and new settings are read against the current method's configuration XML,
            // so the two reports differ only in method values; with no method loaded, each is read
            // against the configuration XML it carries.
            object parsed = _methodData;
            if (parsed == null)
            {
                // Settings are parsed here only to reach their configuration XML when no method is
                // loaded; if this does not yield a MethodData, null config settings are passed.
                XmlUtil.TryParse(settingXML, MethodData.Serializer, out parsed);
            }
            processIF.SetConfigSettings(parsed is MethodData
                ? ((MethodData)parsed).ConfigurationXml : null);

            processIF.SetMethodSettings(settingXML);

            ReportData report = processIF.GetReportDataForAuditTrail();

            return report;
        }

        /// <summary>
        /// 監査証跡を取得
        /// </summary>
        public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
        {
            // Old and new settings are converted separately, each through its own temporary
            // ProcessIF, then compared as text with the audit text labelled Method.
            ReportData reportOld = ConvertSettitngToReprotForAuditTrail(oldSettings);

            ReportData reportNew = ConvertSettitngToReprotForAuditTrail(newSettings);

            return (new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method"), new ValueAndUnitComparatorFactory())).GetAuditTrailString(reportOld, reportNew);
        }

        /// <summary>
        /// 監査証跡のXML文字列を取得
        /// </summary>
        public override string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            // Same conversion and comparison as GetMethodSettingsAuditTrail; only the output form
            // differs, XML instead of plain text.
            ReportData reportOld = ConvertSettitngToReprotForAuditTrail(xmlOldSettings);

            ReportData reportNew = ConvertSettitngToReprotForAuditTrail(xmlNewSettings);

            return (new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method"), new ValueAndUnitComparatorFactory())).GetAuditTrailXML(reportOld, reportNew);
        }
        #endregion

        /// <summary>
        /// ConfigData.Serializerを返します。
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializer GetConfigDataSerializer()
        {
            // Supplies the base class with the serializer it uses for configuration XML;
            // GetMethodDataSerializer does the same for method XML.
            return ConfigData.Serializer;
        }

        /// <summary>
        /// MethodData.Serializerを返します。
        /// </summary>
        /// <returns></returns>
        protected override System.Xml.Serialization.XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }
    }
}
