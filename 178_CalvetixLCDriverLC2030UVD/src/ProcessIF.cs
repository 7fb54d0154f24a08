/*
 * Connects this UV detector driver's configuration and method data to its resource objects,
 * property managers and a shared TraceRunInfo, and answers the base class's questions about
 * traces, stop time and expected trace data from that state. Each time config or method data
 * changes, the new data is pushed into the trace info and resources, so later trace queries see
 * current settings. Stop time can come from the system stop time, the method's time program or the
 * method's acquisition stop time, depending on a global option. Audit-trail text is built by
 * loading old and new settings into separate ProcessIF instances and comparing their report data.
 */
using System;
using System.Linq;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;


namespace Calvetix.LCDriver.LC2030.UVD
{
    public class ProcessIF : UCProcessIFBase<ConfigData, MethodData, ConfigPropertyManager, MethodPropertyManager, MethodReportManager>
    {
        /// <summary>
        /// Resource objects are created once and only get a new DataSource when data changes, while
        /// trace info is refreshed on every config and method change.
        /// </summary>
        private ConfigResources	            _configResources;
        private MethodResources             _methodResources;
        private TraceRunInfo                _traceInfo;


        public ProcessIF() : base()
        {
            // The resources are bound to the base class's property managers, so later model
            // changes on those managers also reach the resources.
            _configResources = new ConfigResources();
            _configResources.PropertyManager = this._configManager;
            _methodResources = new MethodResources();
            _methodResources.PropertyManager = this._propManager;

            _traceInfo = new TraceRunInfo();
        }


        protected override void OnConfigDataChanged()
        {
            // Trace info is updated before the property managers, so any query it handles
            // afterwards already sees the new config.
            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();

            this._configManager.Model = this._configData.Model;
            this._configManager.LoadPropertyDescription();
            this._configResources.DataSource = _configData;
            // Model and RecycleValveInstalled are set before LoadPropertyDescription, so the
            // loaded method descriptions match the current configuration.
            this._propManager.Model = this._configData.Model;
            this._propManager.RecycleValveInstalled = _configData.RecycleValveInstalled;
            this._propManager.LoadPropertyDescription();
        }


        protected override void OnMethodDataChanged()
        {
            _traceInfo.Method = _methodData;
            _traceInfo.NotifyMethodChange();

            this._methodResources.DataSource = this._methodData;
        }


        protected override Int32 NumChromTraces
        {
            get
            {
                return _traceInfo.NumChromTraces;
            }
        }


        protected override IUCChromTraceRunInfo GetChromTraceRunInfo(Int32 traceNumber)
        {
            return _traceInfo.GetChromTraceRunInfo( traceNumber);
        }


        protected override Int32 NumAuxTraces
        {
            get
            {
                return _traceInfo.NumAuxTraces;
            }
        }

        protected override IUCAuxTraceRunInfo GetAuxTraceRunInfo( Int32 traceNumber)
        {
            // The stop time is recomputed here only when the method stop-time option is off; when
            // it is on, GetStopTime supplies the stop time instead.
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                UpdateTraceInfoStopTime();
            }

            return  _traceInfo.GetAuxTraceRunInfo( traceNumber);
        }

        private void UpdateTraceInfoStopTime()
        {
            // Priority: a nonzero system stop time wins; with an empty time program the default is
            // used; otherwise the last non-null entry's time plus the default, so an entry at 10
            // gives 10 plus the default. If every entry is null, StopTime is left as it was.
            if (Math.Abs(this.SystemStopTime - 0) > LC_Constant.DoubleEpsilon)
            {
                _traceInfo.StopTime = this.SystemStopTime;
            }
            else if (_methodData.TimeProgram.Count == 0)
            {
                _traceInfo.StopTime = LC_Constant.DEFAULT_SYSTEMSTOPTIME;
            }
            else if (_methodData.TimeProgram.Where(item => item != null).Count() > 0)
            {
                _traceInfo.StopTime = _methodData.TimeProgram.Where(item => item != null).Last().Time + LC_Constant.DEFAULT_SYSTEMSTOPTIME;
            }
        }

        protected override double GetStopTime()
        {
            // Returns 0 unless the stop-time option is on and the method uses its acquisition stop
            // time.
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                return 0;
            }

            if (_methodData.UseAcquisitionStopTime)
            {
                return _methodData.AcquisitionStopTime;
            }
            return 0;
        }

        protected override void OnSystemStopTimeChanged()
        {
            _traceInfo.StopTime = this.SystemStopTime;
        }


        protected override IUCResources ConfigResources
        {
            get
            {
                return this._configResources;
            }
        }

        protected override IUCResources MethodResources
        {
            get 
            { 
            	return this._methodResources; 
            }
        }



        protected override void CreateExpectedTraceScaling(Int32 traceNumber, out Int32 scaleType, out Double minScaleRange, out Double maxScaleRange)
        {
            // Trace numbers are 1-based and valid from 1 to NumExpectedTraces; with 2 expected
            // traces, 0 and 3 both throw.
            if (1 > traceNumber || _traceInfo.NumExpectedTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException("trace number is out of range.", true);
            }
            base.CreateExpectedTraceScaling( traceNumber, out scaleType, out minScaleRange, out maxScaleRange);
        }


        protected override Boolean CreateExpectedTraceData(Int32 traceNumber, out Double[] time, out Double[] data)
        {
            // The out arrays are nulled first, so a false return with no config leaves them null.
            time = null;
            data = null;
            if (null == _configData)
            {
                return false;
            }

            if (1 > traceNumber || _traceInfo.NumExpectedTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException("trace number is out of range.", true);
            }
            // The 1-based trace number is shifted to a 0-based index, so trace 1 reads element 0.
            var expectedTraceInfo = _traceInfo.ExpectedTraceInfo[traceNumber - 1] as ExpectedTraceInfoHelper;

            return TraceDataCreator.CreateExpectedTraceData(_configData, _methodData, expectedTraceInfo, out time, out data);
        }

        /// <summary>
        /// A separate ProcessIF is loaded with the current method's configuration (with no method
        /// loaded, the one the settings carry) and then the given settings, so the report reflects
        /// those settings without touching this instance's state.
        /// </summary>
        private ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
        {
            var targetMethod = new ProcessIF();
            // If the settings cannot be parsed into MethodData, a null configuration is passed,
            // and the method settings are applied without one.
            object parsed = _methodData;
            if (parsed == null)
            {
                XmlUtil.TryParse(settingXML, MethodData.Serializer, out parsed);
            }
            targetMethod.SetConfigSettings(parsed is MethodData
                ? ((MethodData)parsed).ConfigurationXml : null);
            targetMethod.SetMethodSettings(settingXML);
            ReportData report = targetMethod.GetReportDataForAuditTrail();
            return report;
        }

        public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
        {
            // Each side is built on its own fresh instance, so the old settings cannot leak into
            // the new report.
            ReportData oldMethod = ConvertSettitngToReprotForAuditTrail(oldSettings);
            ReportData newMethod = ConvertSettitngToReprotForAuditTrail(newSettings);

            var app = new DataHelper.AuditTrail.AuditTrailApplication(new DataHelper.AuditTrail.DefaultAuditTextCreatorFactory("Method"), new DataHelper.AuditTrail.ValueAndUnitComparatorFactory());
            var output = app.GetAuditTrailString(oldMethod, newMethod);
            return output;
        }

        public override string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            ReportData oldMethod = ConvertSettitngToReprotForAuditTrail(xmlOldSettings);
            ReportData newMethod = ConvertSettitngToReprotForAuditTrail(xmlNewSettings);

            // The same conversion and comparison as the text version, but the result is returned
            // as XML.
            var app = new DataHelper.AuditTrail.AuditTrailApplication(new DataHelper.AuditTrail.DefaultAuditTextCreatorFactory("Method"), new DataHelper.AuditTrail.ValueAndUnitComparatorFactory());
            var output = app.GetAuditTrailXML(oldMethod, newMethod);
            return output;
        }

        protected override System.Xml.Serialization.XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        protected override System.Xml.Serialization.XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }
    }
}
