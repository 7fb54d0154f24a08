/*
 * Joins the configuration, method data, property manager and report manager into one process
 * interface. When configuration or method data change, the trace run info is updated first, and
 * the property descriptions are then reloaded or updated. This way trace queries and property
 * checks both see the new data. Chromatogram and UV spectrum trace queries go straight to the
 * TraceRunInfo. Audit trail text comes from turning the old and the new settings each into report
 * data and comparing the two.
 */
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// PDAのプロセスI/F (メソッドの検証・レポート・トレース情報)
    /// </summary>
    public class ProcessIF : UCProcessIFBase<ConfigData, MethodData, ConfigPropertyManager, MethodPropertyManager, MethodReportManager>,
        IUCProcessIFUVSpectrumTrace
    {
        private MethodResources _methodResources;
        private TraceRunInfo _traceInfo;

        public ProcessIF()
        {
            _methodResources = new MethodResources();
            // The resources use this instance's property manager, so they see the descriptions
            // reloaded on each configuration change.
            _methodResources.PropertyManager = _propManager;
            _traceInfo = new TraceRunInfo();
        }

        /// <summary>
        /// 構成に合わせてプロパティ記述を読み直す (モデルとオプション装備を設定してから読む)。
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();
            // All four values are read while descriptions load, so they must be set before
            // LoadPropertyDescription. Loading first would build descriptions for the previous
            // configuration.
            _propManager.Model = _configData.Model;
            _propManager.IsStandAlone = _configData.IsStandAlone;
            _propManager.UVCutFilterInstalled = _configData.Attribute_UVCutFilterInstalled;
            _propManager.CellTemperatureControlInstalled = _configData.Attribute_CellTemperatureControlInstalled;
            _propManager.LoadPropertyDescription();
        }

        protected override void OnMethodDataChanged()
        {
            _traceInfo.Method = _methodData;
            _traceInfo.NotifyMethodChange();
            // The resource source switches to the new method before the descriptions update, so
            // both follow the same data.
            _methodResources.DataSource = _methodData;
            _propManager.UpdatePropertyDescription();
        }

        protected override void OnNotfyMethodPropertyChanged(string id)
        {
            _traceInfo.NotifyMethodChange();
            _propManager.UpdatePropertyDescription(id);
        }

        protected override int NumChromTraces
        {
            get { return _traceInfo.NumChromTraces; }
        }

        protected override IUCChromTraceRunInfo GetChromTraceRunInfo(int traceNumber)
        {
            return _traceInfo.GetChromTraceRunInfo(traceNumber);
        }

        /// <summary>
        /// 取り込み停止時間を使わないメソッドでは 0 (システム停止時間に従う)。
        /// </summary>
        protected override double GetStopTime()
        {
            return _methodData.UseAcquisitionStopTime ? _methodData.AcquisitionStopTime : 0;
        }

        protected override void OnSystemStopTimeChanged()
        {
            // The trace info keeps its own copy of the system stop time, so it must be pushed on
            // every change.
            _traceInfo.StopTime = SystemStopTime;
        }

        protected override IUCResources MethodResources
        {
            get { return _methodResources; }
        }

        /// <summary>
        /// 新旧それぞれの設定を別の ProcessIF で読んで比べるので、このインスタンスのデータは変わらない。
        /// </summary>
        public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
        {
            return new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method"))
                .GetAuditTrailString(ConvertSettingToReportForAuditTrail(oldSettings), ConvertSettingToReportForAuditTrail(newSettings));
        }

        public override string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            return new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method"))
                .GetAuditTrailXML(ConvertSettingToReportForAuditTrail(xmlOldSettings), ConvertSettingToReportForAuditTrail(xmlNewSettings));
        }

        private ReportData ConvertSettingToReportForAuditTrail(string settingXML)
        {
            // Each side gets its own ProcessIF, so the two settings never share state.
            ProcessIF proc = new ProcessIF();
            object parsed = this._methodData;
            if (parsed == null)
            {
                XmlUtil.TryParse(settingXML, MethodData.Serializer, out parsed);
            }
            // The configuration is passed in before the method settings, so the method is read
            // with the descriptions loaded for its own model and options. When no MethodData is
            // obtained, the configuration is passed as null.
            proc.SetConfigSettings(parsed is MethodData
                ? ((MethodData)parsed).ConfigurationXml : null);
            proc.SetMethodSettings(settingXML);
            return proc.GetReportDataForAuditTrail();
        }

        public void GetUVSpectrumTraceRunInfo(int traceNumber, out IUCUVSpectrumTraceRunInfo traceRunInfo)
        {
            traceRunInfo = _traceInfo.GetSpectrumTraceRunInfo(traceNumber);
        }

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
