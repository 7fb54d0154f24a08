/*
 * Supplies the system controller's configuration and method data through the base class. When
 * either kind of data changes, it updates the trace information, the property managers and the
 * resource sources. The trace information gives the chromatogram trace count and run info. Its
 * stop time comes from the system stop time, the time program or a default. Audit trail text and
 * XML are made by turning the old and new settings into report data, each through its own
 * ProcessIF, and comparing the two.
 */
namespace Calvetix.LCDriver.LC2030.SystemController
{
   using System;
   using System.Linq;
   using System.Xml.Serialization;
   using Calvetix.LCDriver.CommonData;
   using Calvetix.LCDriver.DataHelper;
   using Calvetix.LCDriver.DataHelper.AuditTrail;
   using Calvetix.UniversalControl.DataInterfaces;
   using Calvetix.UniversalControl.ResourceInterfaces;

   public class ProcessIF : UCProcessIFBase<ConfigData, MethodData, ConfigPropertyManager, MethodPropertyManager, MethodReportManager>
   {
      private ConfigResources _configResources;
      private MethodResources _methodResources;

      private TraceRunInfo _traceInfo;

      /// <summary>
      /// The resource objects share the base class's property managers, so descriptions loaded into
      /// those managers later are the ones the resources use.
      /// </summary>
      public ProcessIF()
      {
         _configResources = new ConfigResources();
         _configResources.PropertyManager = _configManager;
         _methodResources = new MethodResources();
         _methodResources.PropertyManager = _propManager;
         _traceInfo = new TraceRunInfo();
      }

      /// <summary>
      /// Model and AD option are pushed into the managers before LoadPropertyDescription, so the
      /// loaded descriptions match the new configuration.
      /// </summary>
      protected override void OnConfigDataChanged()
      {
         _traceInfo.Config = _configData;
         _traceInfo.NotifyConfigChange();
         
         _configManager.Model = _configData.Model;
         _configManager.LoadPropertyDescription();
         _configResources.DataSource = _configData;
         _propManager.Model = _configData.Model;
         _propManager.OptionalADInstalled = _configData.OptionalADInstalled;
         _propManager.LoadPropertyDescription();
      }

      protected override void OnMethodDataChanged()
      {
         _traceInfo.Method = _methodData;
         _traceInfo.NotifyMethodChange();
         _methodResources.DataSource = _methodData;
      }

      protected override int NumChromTraces
      {
         get
         {
            return _traceInfo.NumChromTraces;
         }
      }

      /// <summary>
      /// Unless the method stop time option is on, the stop time is computed again before each
      /// trace request, so it follows the current system stop time and time program.
      /// </summary>
      protected override IUCChromTraceRunInfo GetChromTraceRunInfo(int traceNumber)
      {
         if (!OptionalSettings.Settings.MethodStopTimeEnabled)
         {
            UpdateTraceInfoStopTime();
         }
         return _traceInfo.GetChromTraceRunInfo(traceNumber);
      }

      /// <summary>
      /// Chooses the trace stop time in this order: a nonzero system stop time first. An empty time
      /// program gives DEFAULT_SYSTEMSTOPTIME. Otherwise it is the time of the last non-null entry
      /// plus that default, so a last entry at 12.0 gives 12.0 plus the default. When every entry
      /// is null, the previous stop time is kept.
      /// </summary>
      private void UpdateTraceInfoStopTime()
      {
         // The comparison uses DoubleEpsilon rather than equality, so tiny values left by floating
         // point count as zero.
         if (Math.Abs(SystemStopTime - 0) > LC_Constant.DoubleEpsilon)
         {
            _traceInfo.StopTime = SystemStopTime;       // システム停止時間には、直接停止時間の取得先を使用する。
            return;
         }

         if (_methodData.TimeProgram.Count == 0)
         {
            _traceInfo.StopTime = LC_Constant.DEFAULT_SYSTEMSTOPTIME;
            return;
         }
         if (_methodData.TimeProgram.Where(item => item != null).Count() > 0)
         {
            _traceInfo.StopTime = _methodData.TimeProgram
            .Where(item => item != null)
                .Last().Time + LC_Constant.DEFAULT_SYSTEMSTOPTIME;
         }
      }

      /// <summary>
      /// Reports the acquisition stop time only when the method stop time option is on and the
      /// method uses it; every other case gives 0.
      /// </summary>
      protected override double GetStopTime()
      {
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
         _traceInfo.StopTime = SystemStopTime;
      }

      protected override IUCResources ConfigResources
      {
         get
         {
            return _configResources;
         }
      }

      protected override IUCResources MethodResources
      {
         get
         {
            return _methodResources;
         }
      }

      /// <summary>
      /// A separate ProcessIF is built so that parsing the old or new settings does not change this
      /// instance. It is paired with the current method's configuration, or with no method
      /// loaded with the configuration the settings carry.
      /// </summary>
      private ReportData ConvertSettitngToReprotForAuditTrail(string  settingXML)
      {
         var processIF = new ProcessIF();

         object parsed = _methodData;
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
      /// Both versions are converted by the same helper and compared with a value-and-unit
      /// comparator under the "Method" label. The XML variant below differs only in returning XML.
      /// </summary>
      public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
      {
         var report_old = ConvertSettitngToReprotForAuditTrail(oldSettings);

         var report_new = ConvertSettitngToReprotForAuditTrail(newSettings);

         return new AuditTrailApplication(
            new DefaultAuditTextCreatorFactory("Method"),
            new ValueAndUnitComparatorFactory()).
            GetAuditTrailString(report_old, report_new);
      }

      public override string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
      {
         var report_old = ConvertSettitngToReprotForAuditTrail(xmlOldSettings);

         var report_new = ConvertSettitngToReprotForAuditTrail(xmlNewSettings);

         return new AuditTrailApplication(
            new DefaultAuditTextCreatorFactory("Method"),
            new ValueAndUnitComparatorFactory()).
            GetAuditTrailXML(report_old, report_new);
      }

      protected override XmlSerializer GetConfigDataSerializer()
      {
         return Calvetix.LCDriver.LC2030.SystemController.ConfigData.Serializer;
      }

      protected override XmlSerializer GetMethodDataSerializer()
      {
         return MethodData.Serializer;
      }
   }
}
