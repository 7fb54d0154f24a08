using System;
using System.Xml.Serialization;

using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;

using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// LC2030 PDA Interface Class
    /// </summary>
    public class ProcessIF : UCProcessIFBase<
        ConfigData, MethodData, ConfigPropertyManager, MethodPropertyManager, MethodReportManager>,
        IUCProcessIFUVSpectrumTrace
    {
        //=================================================================================================
        //  ENTITY DATA
        //=================================================================================================

        private ConfigResources _configResources;
        private MethodResources _methodResources;

        private TraceRunInfo _traceInfo;

        //=================================================================================================
        //  CONSTRUCTOR
        //=================================================================================================

        #region [ Constructor ]

        /// <summary>Default Constructor
        /// </summary>
        public ProcessIF()
        {
            _configResources = new ConfigResources();
            _configResources.PropertyManager = this._configManager;

            _methodResources = new MethodResources();
            _methodResources.PropertyManager = this._propManager;

            _traceInfo = new TraceRunInfo();
        }

        #endregion [ Constructor ]

        //=================================================================================================
        //  OVERRIDE METHODS
        //=================================================================================================

        #region [ Caches the update flags(UC) ]

        /// <summary>Executes when Configuration setting is changed.
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            // The trace info is updated before the managers. The model and lamp settings must then
            // be set before the property descriptions are reloaded.
            this._traceInfo.Config = this._configData;
            this._traceInfo.NotifyConfigChange();

            this._configManager.Model = this._configData.Model;
            this._configManager.LoadPropertyDescription();

            _configResources.DataSource = _configData;

            // The method property manager depends on the configuration's model and lamp, so it is
            // reloaded after every configuration change.
            this._propManager.Model = this._configData.Model;
            this._propManager.WLampInstalled = this._configData.WLampInstalled;
            this._propManager.LoadPropertyDescription();
        }

        /// <summary>Executes when Method setting is changed.
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            // The trace info sees the new method before the resources and property descriptions
            // are refreshed.
            this._traceInfo.Method = this._methodData;
            this._traceInfo.NotifyMethodChange();

            _methodResources.DataSource = _methodData;

            this._propManager.UpdatePropertyDescription();
        }

        #endregion [ Caches the update flags(UC) ]

        //-----------------------------------------------------------

        #region [ Abstract Methods ]

        /// <summary>Gets the number of trace information.
        /// </summary>
        protected override int NumChromTraces
        {
            get { return this._traceInfo.NumChromTraces; }
        }

        /// <summary>Gets the trace information.
        /// </summary>
        /// <param name="traceNumber">0-master ch-1,2-...</param>
        /// <returns>The trace information.</returns>
        protected override IUCChromTraceRunInfo GetChromTraceRunInfo(int traceNumber)
        {
            return this._traceInfo.GetChromTraceRunInfo(traceNumber);
        }

        //-----------------------------------------------------------

        /// <summary>Gets the number of analog trace information.
        /// </summary>
        protected override int NumAuxTraces
        {
            get { return this._traceInfo.NumAuxTraces; }
        }

        /// <summary>Gets the analog trace information.
        /// </summary>
        /// <param name="traceNumber">0-master ch-1,2-...</param>
        /// <returns>The analog trace information.</returns>
        protected override IUCAuxTraceRunInfo GetAuxTraceRunInfo(int traceNumber)
        {
            // When the method stop time is disabled, no SetStopTime call sets the stop time. The
            // trace stop time is therefore refreshed from the system stop time on each request.
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                //ワークフローの場合に通る。SetStopTimeが呼ばれないので、ここでKit側の設定を使う
                UpdateTraceInfoStopTime();
            }

            return this._traceInfo.GetAuxTraceRunInfo(traceNumber);
        }

        private void UpdateTraceInfoStopTime()
        {
            // A system stop time of zero, within the epsilon, counts as unset and falls back to
            // the default.
            if (Math.Abs(this.SystemStopTime - 0.0) > LC_Constant.DoubleEpsilon)
            {
                this._traceInfo.StopTime = this.SystemStopTime;
            }
            else
            {
                this._traceInfo.StopTime = LC_Constant.DEFAULT_SYSTEMSTOPTIME;
            }
        }


        /// <summary>Gets the stop time.
        /// </summary>
        /// <returns>The stop time.</returns>
        protected override double GetStopTime()
        {
            // When the method stop time is disabled, this returns 0.0 whatever the method data
            // says.
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {//ワークフローの場合に通る
                return 0.0;
            }

            //Method Stop Time enabled.
            if (_methodData.UseAcquisitionStopTime)
            {
                return _methodData.AcquisitionStopTime;
            }
            else
            {
                return 0.0;
            }
        }

        /// <summary>Executes when System Stop Time is changed.
        /// </summary>
        protected override void OnSystemStopTimeChanged()
        {
            //Update Trace Run Info's StopTime
            this._traceInfo.StopTime = this.SystemStopTime;
        }

        //-----------------------------------------------------------

        /// <summary>Gets the resource data for configuration data.
        /// </summary>
        protected override IUCResources ConfigResources
        {
            get { return this._configResources; }
        }

        /// <summary>Gets the resource data for method data.
        /// </summary>
        protected override IUCResources MethodResources
        {
            get { return this._methodResources; }
        }

        private ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
        {
            // A separate instance parses the XML, so this instance's configuration and method data
            // stay untouched. The configuration comes from the XML stored in the current method,
            // or with no method loaded from the settings' own.
            var temp = new ProcessIF();
            object parsed = this._methodData;
            if (parsed == null)
            {
                XmlUtil.TryParse(settingXML, MethodData.Serializer, out parsed);
            }
            temp.SetConfigSettings(parsed is MethodData
                ? ((MethodData)parsed).ConfigurationXml : null);
            temp.SetMethodSettings(settingXML);
            return temp.GetReportDataForAuditTrail();
        }

        /// <summary>Gets the text of audit trail from the given old and new data settings.
        /// </summary>
        /// <param name="oldSettings">The XML text of old data.</param>
        /// <param name="newSettings">The XML text of new data setting.</param>
        /// <returns>The text of the audit trail.</returns>
        public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
        {
            // With a method loaded, both sides go through the same configuration, so only method
            // differences appear in the audit trail.
            var oldData = ConvertSettitngToReprotForAuditTrail(oldSettings);
            var newData = ConvertSettitngToReprotForAuditTrail(newSettings);

            return new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method"),
                                             new ValueAndUnitComparatorFactory()).GetAuditTrailString(oldData, newData);
        }

        /// <summary>Gets the XML text for the audit trail.
        /// </summary>
        /// <param name="xmlOldSettings">The XML text of old data.</param>
        /// <param name="xmlNewSettings">The XML text of new data setting.</param>
        /// <returns>The XML text of the audit trail.</returns>
        public override string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            var oldData = ConvertSettitngToReprotForAuditTrail(xmlOldSettings);
            var newData = ConvertSettitngToReprotForAuditTrail(xmlNewSettings);

            return new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method"),
                                             new ValueAndUnitComparatorFactory()).GetAuditTrailXML(oldData, newData);
        }

        /// <summary>Gets the serializer of system setting xml data.
        /// </summary>
        /// <returns>XmlSerializer.</returns>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        /// <summary>Gets the serializer of method xml data.
        /// </summary>
        /// <returns>XmlSerializer.</returns>
        protected override XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }

        /// <summary>UVスペクトルトレース用
        /// </summary>
        /// <param name="traceNumber">トレース番号</param>
        /// <param name="traceRunInfo">UVスペクトルトレース情報</param>
        public void GetUVSpectrumTraceRunInfo(int traceNumber, out IUCUVSpectrumTraceRunInfo traceRunInfo)
        {
            traceRunInfo = this._traceInfo.GetSpectrumTraceRunInfo(traceNumber);
        }

        #endregion [ Abstract Methods ]
    }
}
