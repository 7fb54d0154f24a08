/*
 * Connects the analog unit's configuration and method data to the generic process interface,
 * keeping a trace-info object and a method-resource object in step with whichever data the base
 * class currently holds. Config changes update the trace info and reload property descriptions for
 * the configured model. Method changes update the trace info and the resource data source. Trace
 * count, per-trace run info and system stop time are all taken from the trace info. For audit
 * trails, each settings XML is loaded into a separate ProcessIF so that its report data can be
 * compared, old against new, without touching this instance's state.
 */
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Xml.Serialization;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.AuditTrail;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.Analog.Serializers.ConfigData;
using Calvetix.BELRARO.CBM20A.Analog.Serializers.MethodData;

namespace Calvetix.BELRARO.CBM20A.Analog
{
	public class ProcessIF : RCProcessIFBase<ConfigData, MethodData, MethodPropertyManager, MethodReportManager>
	{
		/// <summary>
		/// Exposed through MethodResources; shares the base class's property manager, so
		/// descriptions reloaded on config change are the ones it sees.
		/// </summary>
		private MethodResources _methodResources;
		/// <summary>
		/// Holds the current config, method and system stop time, and answers every trace-count and
		/// trace run-info query.
		/// </summary>
		private TraceRunInfo _traceInfo;

		#region Constructor
		public ProcessIF()
		{
			_methodResources = new MethodResources();
			_methodResources.PropertyManager = _propManager;

			_traceInfo = new TraceRunInfo();
		}
		#endregion

		#region Methods
		/// <summary>
		/// The trace info is notified before the property manager reloads for the new model.
		/// </summary>
		protected override void OnConfigDataChanged()
		{
			_traceInfo.Config = _configData;
			_traceInfo.NotifyConfigChange();

			_propManager.Model = _configData.Model;
			_propManager.LoadPropertyDescription();
		}

		protected override void OnMethodDataChanged()
		{
			_traceInfo.Method = _methodData;
			_traceInfo.NotifyMethodChange();

			// Resources read from the newly loaded method from now on.
			_methodResources.DataSource = _methodData;
		}
		#endregion

		#region Properties
		protected override int NumChromTraces
		{
			get { return _traceInfo.NumChromTraces; }
		}
		#endregion

		#region Functions
		protected override IUCChromTraceRunInfo GetChromTraceRunInfo(int traceNumber)
		{
			return _traceInfo.GetChromTraceRunInfo(traceNumber);
		}

		/// <summary>
		/// Returns the method's own stop time only when it is enabled; for example, with
		/// UseAcquisitionStopTime false and AcquisitionStopTime 10.0, the result is 0.0.
		/// </summary>
		protected override double GetStopTime()
		{
			if (_methodData.UseAcquisitionStopTime)
				return _methodData.AcquisitionStopTime;
			return 0.0;
		}

		/// <summary>
		/// Passes the base class's SystemStopTime on to the trace info, which holds it.
		/// </summary>
		protected override void OnSystemStopTimeChanged()
		{
			_traceInfo.StopTime = SystemStopTime;
		}

		protected override IUCResources MethodResources
		{
			get { return _methodResources; }
		}

		/// <summary>
		/// 説明を作成するためにXMLを変換する
		/// </summary>
		private ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
		{
			// A separate instance takes the parsed settings, so this object's config, method and
			// trace state stay as they were.
			ProcessIF processIF = new ProcessIF();
			// Config goes in before method settings, since config change reloads the property
			// descriptions for the model that the method report depends on. It is the current
			// method's, or with no method loaded the one carried by the settings.
			object parsed = _methodData;
			// If the parse does not yield a MethodData, the config settings below are given null.
			if (parsed == null)
			{
				XmlUtil.TryParse(settingXML, MethodData.Serializer, out parsed);
			}
			processIF.SetConfigSettings(parsed is MethodData
				? ((MethodData)parsed).ConfigurationXml : null);
			processIF.SetMethodSettings(settingXML);
			return processIF.GetReportDataForAuditTrail();
		}

		/// <summary>
		/// Both settings strings are turned into report data by the same path, then diffed as text
		/// under the "Method" label.
		/// </summary>
		public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
		{
			ReportData oldReport = ConvertSettitngToReprotForAuditTrail(oldSettings);
			ReportData newReport = ConvertSettitngToReprotForAuditTrail(newSettings);

			AuditTrailApplication auditTrail = new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method"));
			return auditTrail.GetAuditTrailString(oldReport, newReport);
		}

		/// <summary>
		/// Same comparison as GetMethodSettingsAuditTrail, but the difference is returned as XML.
		/// </summary>
		public override string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
		{
			ReportData oldReport = ConvertSettitngToReprotForAuditTrail(xmlOldSettings);
			ReportData newReport = ConvertSettitngToReprotForAuditTrail(xmlNewSettings);

			AuditTrailApplication auditTrail = new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method"));
			return auditTrail.GetAuditTrailXML(oldReport, newReport);

		}
		#endregion

		#region Serializers
		protected override XmlSerializer GetConfigDataSerializer()
		{
			return ConfigData.Serializer;
		}

		protected override XmlSerializer GetMethodDataSerializer()
		{
			return MethodData.Serializer;
		}
		#endregion
	}
}
