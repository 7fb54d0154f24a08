/*
 * Connects this module's configuration and method data to the base run-process class. When
 * configuration or method data change, it passes them to a TraceRunInfo and to the property
 * manager. Trace counts and per-trace run info are then answered from the TraceRunInfo. Expected
 * traces are built by TraceDataCreator from the current configuration and method. Audit-trail text
 * is produced by rendering old and new settings through separate, short-lived ProcessIF instances
 * and comparing the two reports.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.AuditTrail;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    public class ProcessIF : RCProcessIFBase<ConfigData, MethodData, MethodPropertyManager, MethodReportManager>
    {
        /// <summary>
        /// Given the method data as its DataSource in OnMethodDataChanged, and returned from the
        /// MethodResources property.
        /// </summary>
        private MethodResources _methodResources;
        private TraceRunInfo _traceInfo;

        public ProcessIF()
        {
            this._methodResources = new MethodResources();
            // The resources object and this class share the base's property manager, so
            // description updates made here are seen through the resources.
            this._methodResources.PropertyManager = this._propManager;
            this._traceInfo = new TraceRunInfo();
        }

        #region Implement Abstract Method
        
        #region Setter
        /// <summary>
        /// Model, port and cell-temperature flag are set before LoadPropertyDescription so the
        /// loaded descriptions reflect them. The wavelength mode is copied only when method data is
        /// already present.
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            this._traceInfo.Config = this._configData;
            this._traceInfo.NotifyConfigChange();

            this._propManager.Model = this._configData.Model;
            this._propManager.ModulePort = this._configData.ModulePort;
            this._propManager.CellTemperatureControlInstalled 
                = this._configData.Attribute_CellTemperatureControlInstalled;
            if (null != this._methodData)
            {
                this._propManager.WavelengthMode = this._methodData.WavelengthMode;
            }
            this._propManager.LoadPropertyDescription();
        }
        /// <summary>
        /// Dereferences _methodData without a null check, so it relies on the base calling it only
        /// with method data set. It refreshes descriptions with UpdatePropertyDescription instead
        /// of reloading them.
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            this._traceInfo.Method = this._methodData;
            this._traceInfo.NotifyMethodChange();

            this._methodResources.DataSource = this._methodData;
            this._propManager.WavelengthMode = this._methodData.WavelengthMode;
            this._propManager.UpdatePropertyDescription();
        }
        /// <summary>
        /// Only the description for the changed property id is refreshed, while the trace info is
        /// told the method changed as a whole.
        /// </summary>
        protected override void OnNotfyMethodPropertyChanged(string id)
        {
            this._traceInfo.NotifyMethodChange();
            this._propManager.UpdatePropertyDescription(id);
        }
        #endregion

        #region Getter
        protected override int NumChromTraces
        {
            get { return this._traceInfo.NumChromTraces; }
        }
        protected override int NumAuxTraces
        {
            get { return this._traceInfo.NumAuxTraces; }
        }
        protected override IUCChromTraceRunInfo GetChromTraceRunInfo(int traceNumber)
        {
            return this._traceInfo.GetChromTraceRunInfo(traceNumber);
        }
        protected override IUCAuxTraceRunInfo GetAuxTraceRunInfo(int traceNumber)
        {
            return this._traceInfo.GetAuxTraceRunInfo(traceNumber);
        }
        /// <summary>
        /// Returns 0.0 when the method does not use an acquisition stop time, and the method's own
        /// stop time otherwise.
        /// </summary>
        protected override double GetStopTime()
        {
            if (this._methodData.UseAcquisitionStopTime)
            {
                return this._methodData.AcquisitionStopTime;
            } 
            return 0.0d;
        }

        protected override void OnSystemStopTimeChanged()
        {
            this._traceInfo.StopTime = this.SystemStopTime;
        }
        #endregion

        #region Resource
        protected override IUCResources MethodResources
        {
            get 
            {
                return this._methodResources;
            }
        }
        #endregion

        #region Expected 
        /// <summary>
        /// Expected に適用する最大値、最小値、データタイプ等を作成する。
        /// </summary>
        /// <param name="traceNumber">Trace の Number(1 numbering)。</param>
        /// <param name="scaleType">Expected Trace に対する、UI 表記モード。</param>
        /// <param name="minScaleRange">Expected Trace に対する、Y 軸最小値。</param>
        /// <param name="maxScaleRange">Expected Trace に対する、Y 軸最大値。</param>
        protected override void CreateExpectedTraceScaling(int traceNumber, out int scaleType, out double minScaleRange, out double maxScaleRange)
        {
            #region argument check
            // Trace numbers count from 1. With two expected traces, 1 and 2 pass while 0 or 3
            // throws.
            if (traceNumber < 1 || this._traceInfo.NumExpectedTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException("trace number is out of range.", true);
            }
            #endregion
            base.CreateExpectedTraceScaling(traceNumber, out scaleType, out minScaleRange, out maxScaleRange);
        }

        /// <summary>
        /// Expected Trace のデータを作成する。
        /// </summary>
        /// <param name="traceNumber">Trace の Number(1 numbering)。</param>
        /// <param name="time">作成された Expected Trace の時間配列。</param>
        /// <param name="data">作成された Expected Trace のデータ配列。</param>
        protected override bool CreateExpectedTraceData(int traceNumber, out double[] time, out double[] data)
        {
            #region argument check
            // Both outputs are set to null first, so a false return below leaves them null.
            time = null;
            data = null;

            // A missing configuration returns false before the range check, so an out-of-range
            // number does not throw in that case.
            if (null == this._configData)
            {
                return false;
            }
            if (traceNumber < 1 || this._traceInfo.NumExpectedTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException("trace number is out of range.", true);
            }
            #endregion
            // The 1-based trace number is turned into a 0-based index. A non-matching element
            // becomes null through the as cast and is passed on as null.
            ExpectedTraceInfoHelper infoHelper
                = this._traceInfo.ExpectedTraceInfo[traceNumber - 1] as ExpectedTraceInfoHelper;
            return TraceDataCreator.CreateExpectedTraceData(this._configData,
                this._methodData,
                infoHelper,
                out time,
                out data);
        }

        #endregion
       
        #region AuditTrail
        /// <summary>
        /// Uses a separate ProcessIF so parsing old or new settings does not disturb this
        /// instance's configuration and method. It uses the current method's configuration XML, so
        /// old and new settings are reported against the same one, or with no method loaded the
        /// configuration XML carried by the given settings.
        /// </summary>
        private ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
        {
            ProcessIF processIF = new ProcessIF();
            // When this instance has method data, its configuration XML is used for both old and
            // new settings. Otherwise the given XML is parsed, and a failed parse leaves no
            // configuration.
            object parsed = _methodData;
            if (parsed == null)
            {
                XmlUtil.TryParse(settingXML, MethodData.Serializer, out parsed);
            }
            // Configuration is set before method settings so the method is read against that
            // configuration.
            processIF.SetConfigSettings(parsed is MethodData
                ? ((MethodData)parsed).ConfigurationXml : null);
            processIF.SetMethodSettings(settingXML);
            return processIF.GetReportDataForAuditTrail();
        }


        /// <summary>
        /// Old and new settings are each rendered independently into report data, then compared as
        /// plain text.
        /// </summary>
        public override string GetMethodSettingsAuditTrail(
            string oldSettings, string newSettings)
        {
            ReportData oldReportData = ConvertSettitngToReprotForAuditTrail(oldSettings);
            ReportData newReportData = ConvertSettitngToReprotForAuditTrail(newSettings);
            AuditTrailApplication application
                = new AuditTrailApplication(new AuditTrail.MethodAuditCreatorFactory());
            return application.GetAuditTrailString(oldReportData, newReportData);
        }

        /// <summary>
        /// Same conversion as the plain-text version, but the comparison result is returned as XML.
        /// </summary>
        public override string GetMethodSettingsAuditTrailXML(
            string xmlOldSettings, string xmlNewSettings)
        {
            ReportData oldReportData = ConvertSettitngToReprotForAuditTrail(xmlOldSettings);
            ReportData newReportData = ConvertSettitngToReprotForAuditTrail(xmlNewSettings);
            AuditTrailApplication application
                = new AuditTrailApplication(new AuditTrail.MethodAuditCreatorFactory());
            return application.GetAuditTrailXML(oldReportData, newReportData);
        }


        #endregion

        #region for Test

        protected override System.Xml.Serialization.XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }
        protected override System.Xml.Serialization.XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }

        #endregion

        #endregion
    }
}
