/*
 * Connects the oven driver's config and method data to the universal-control process interface
 * provided by the base class. When the base reports a config change, the new config is pushed into
 * the trace info, the config property manager, the config resources and the method property
 * manager (model, port, valve settings), and both property descriptions are reloaded. A method
 * change only rebinds the method resources. Aux and expected traces are served from a shared
 * TraceRunInfo, whose stop time comes from the system stop time or the time program. Audit-trail
 * text and XML compare ReportData built by throwaway ProcessIF instances from the old and new
 * settings.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.CBM20A.Oven
{
    public class ProcessIF : UCProcessIFBase<ConfigData, MethodData, ConfigPropertyManager, MethodPropertyManager,MethodReportManager>
    {
        /// <summary>
        /// The resource objects are bound to the inherited property managers in the constructor and
        /// to the data in the change handlers.
        /// </summary>
        private ConfigResources _configResources = null;
        private MethodResources _methodResources = null;

        /// <summary>
        /// Receives the config, stop time and trace queries, and stays with this instance for its
        /// lifetime.
        /// </summary>
        private TraceRunInfo _traceInfo = null;

        public ProcessIF()
        {
            _configResources = new ConfigResources();
            // The managers inherited from the base are attached here, so resources and base share
            // the same manager instances.
            _configResources.PropertyManager = this._configManager;

            _methodResources = new MethodResources();
            _methodResources.PropertyManager = this._propManager;

            _traceInfo = new TraceRunInfo();
            // Default system type; the string overload runs this constructor first and then
            // replaces it.
            _systemType = "CalvetixLC";
        }

        public ProcessIF(string systemType) : this() 
        {
            _systemType = systemType;
        }
        protected override void OnConfigDataChanged()
        {
            // Property descriptions are loaded only after Model, port and valve settings are
            // assigned, so each manager loads against the new configuration.
            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();

            _configManager.Model = _configData.Model;
            _configManager.LoadPropertyDescription();

            _configResources.DataSource = _configData;

            _propManager.Model = _configData.Model;
            _propManager.ModulePort = _configData.ModulePort;

            _propManager.ValveL_Installed = _configData.ValveL_Installed;
            _propManager.ValveL_Model = _configData.ValveL_Model;
            _propManager.ValveR_Installed = _configData.ValveR_Installed;
            _propManager.ValveR_Model = _configData.ValveR_Model;

            _propManager.LoadPropertyDescription();
        }

        protected override void OnMethodDataChanged()
        {
            _methodResources.DataSource = _methodData;
        }

        protected override int NumAuxTraces { get { return _traceInfo.NumAuxTraces; }}
        protected override IUCAuxTraceRunInfo GetAuxTraceRunInfo(int traceNumber)
        {
            // With method stop time disabled, the stop time is recomputed from the method on every
            // request; otherwise the value set by OnSystemStopTimeChanged is kept.
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                UpdateTraceInfoStopTime();
            }

            return _traceInfo.GetAuxTraceRunInfo(traceNumber);
        }

        /// <summary>
        /// TraceInfoのStopTimeを更新する
        /// </summary>
        private void UpdateTraceInfoStopTime()
        {
            //メソッド設定の分析時間が明示されている場合は優先
            if (Math.Abs(this.SystemStopTime - 0.0) > LC_Constant.DoubleEpsilon)
            {
                // A nonzero SystemStopTime (beyond DoubleEpsilon) wins over anything derived from
                // the time program.
                _traceInfo.StopTime = this.SystemStopTime;
                return;
            }

            //プログラムの要素数がゼロかどうか？
            if (_methodData.TimeProgram.Count == 0)
            {
                // An empty time program falls back to the default stop time alone.
                _traceInfo.StopTime = LC_Constant.DEFAULT_SYSTEMSTOPTIME;
                return;
            }

            //最終タイム(＋余裕)を採用(NullをはじくためのLinq冗長)
            if (_methodData.TimeProgram.Where(item => item != null).Count() > 0)
            {
                // Takes the last non-null entry in list order. For example, a last Time of 10
                // gives 10 + DEFAULT_SYSTEMSTOPTIME. If every entry is null, StopTime is left as
                // it was.
                _traceInfo.StopTime = _methodData.TimeProgram.Where(item => item != null).Last().Time + LC_Constant.DEFAULT_SYSTEMSTOPTIME;
            }
        }

        protected override void OnSystemStopTimeChanged()
        {
            _traceInfo.StopTime = this.SystemStopTime;
        }

        protected override IUCResources ConfigResources { get { return _configResources; }}

        protected override IUCResources MethodResources { get { return _methodResources; }}

        protected override void CreateExpectedTraceScaling(int traceNumber, out int scaleType, out double minScaleRange, out double maxScaleRange)
        {
            //引数チェック
            if (traceNumber < 1 || _traceInfo.NumExpectedTraces < traceNumber)
                throw ExceptionHelper.CreateArgumentException("trace number is out of range.", true);
            base.CreateExpectedTraceScaling(traceNumber, out scaleType, out minScaleRange, out maxScaleRange);
        }

        protected override bool CreateExpectedTraceData(int traceNumber, out double[] time, out double[] data)
        {
            time = null;
            data = null;

            // Without a config the method reports false with null arrays before the range check,
            // so it does not throw.
            if (this._configData == null)
            {
                return false;
            }

            //引数チェック
            if (traceNumber < 1 || _traceInfo.NumExpectedTraces < traceNumber)
                throw ExceptionHelper.CreateArgumentException("trace number is out of range.", true);

            // The trace number is 1-based and the list index 0-based. The as-cast gives null if
            // the entry is not an ExpectedTraceInfoHelper.
            var expectedTrace = _traceInfo.ExpectedTraceInfo[traceNumber-1] as ExpectedTraceInfoHelper;
            return TraceDataCreator.CreateExpectedTraceData(this._configData, this._methodData, expectedTrace, out time, out data);
        }

        /// <summary>
        /// 設定XMLからReportDataを生成して返します
        /// </summary>
        private ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
        {
            // A separate instance builds the report, so this instance's loaded config and method
            // data are left untouched. The configuration comes from the current method's
            // ConfigurationXml, or with no method loaded from the settings' own.
            ProcessIF prococess = new ProcessIF();
            // When this instance has method data, its ConfigurationXml is used for both old and
            // new settings. If parsing fails or yields no MethodData, null is passed as the config
            // settings.
            object parsed = this._methodData;
            if (parsed == null)
            {
                XmlUtil.TryParse(settingXML, MethodData.Serializer, out parsed);
            }
            prococess.SetConfigSettings(parsed is MethodData
                ? ((MethodData)parsed).ConfigurationXml : null);
            prococess.SetMethodSettings(settingXML);
            return prococess.GetReportDataForAuditTrail();
        }

        /// <summary>
        /// メソッド設定の変更情報を取得する
        /// </summary>
        /// <param name="oldSettings">変更前メソッド設定</param>
        /// <param name="newSettings">変更後メソッド設定</param>
        /// <returns>メソッド変更情報</returns>
        public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
        {
            // Both sides go through the same conversion, so the compared reports share one
            // configuration source.
            ReportData oldData = this.ConvertSettitngToReprotForAuditTrail(oldSettings);
            ReportData newData = this.ConvertSettitngToReprotForAuditTrail(newSettings);

            var application = new DataHelper.AuditTrail.AuditTrailApplication(
                new DataHelper.AuditTrail.DefaultAuditTextCreatorFactory("Method"));
            return application.GetAuditTrailString(oldData, newData);

        }

        /// <summary>
        /// メソッド設定の変更情報を取得する(XML出力)
        /// </summary>
        public override string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            ReportData oldData = this.ConvertSettitngToReprotForAuditTrail(xmlOldSettings);
            ReportData newData = this.ConvertSettitngToReprotForAuditTrail(xmlNewSettings);

            var application = new DataHelper.AuditTrail.AuditTrailApplication(
                new DataHelper.AuditTrail.DefaultAuditTextCreatorFactory("Method"));
            // Same comparison as GetMethodSettingsAuditTrail, but the result is returned as XML
            // instead of text.
            return application.GetAuditTrailXML(oldData, newData);
        }


        /// <summary>
        /// The base uses these serializers to read and write the config and method settings.
        /// </summary>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        protected override XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }
    }
}
