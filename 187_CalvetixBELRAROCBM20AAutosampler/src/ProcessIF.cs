/*
 * Connects the autosampler's configuration and method data to the Universal Control process
 * interfaces for injector, overlap and autosampler handling, on top of the shared base class. When
 * the configuration changes, its model and injection settings are pushed into the trace info and
 * the property manager. When the method changes, it is handed to the method resources. Most
 * injector queries first copy the current config and method into one shared InjectionHelper, then
 * delegate to it. Volume checks and the volume range text follow the same loop-or-not and
 * model-family rules. Audit trail output comes from loading old and new settings into separate
 * instances and comparing their report data.
 */
using System.Collections.Generic;
using Calvetix.BELRARO.CBM20A.CommonData;
using static Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData;
using static Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.Autosampler;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// Process interface class
    /// </summary>
    public class ProcessIF : DataHelper.RCProcessIFBase<ConfigData, MethodData, MethodPropertyManager, MethodReportManager>, Calvetix.UniversalControl.ProcessInterfaces.IUCProcessIFInjector, Calvetix.UniversalControl.ProcessInterfaces.IUCProcessIFOverlap, Calvetix.UniversalControl.ProcessInterfaces.IUCProcessIFAutosampler
    {
        #region DataMembers

        /// <summary>
        /// Resources
        /// </summary>
        private MethodResources _methodResources;

        /// <summary>
        /// Trace Management
        /// </summary>
        private TraceRunInfo _traceInfo;

        /// <summary>
        /// Injection
        /// </summary>
        private InjectionHelper _injectionHelper;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ProcessIF()
        {
            _methodResources = new MethodResources();
            // The resources object shares the base class's property manager, so property settings
            // made in OnConfigDataChanged also reach the resources.
            _methodResources.PropertyManager = _propManager;

            // Trace info starts with no configuration; it gets one only when OnConfigDataChanged
            // runs.
            _traceInfo = new TraceRunInfo();
            _injectionHelper = new InjectionHelper();
        }

        #endregion

        #region OnConfigDataChanged

        /// <summary>
        /// Here we updated all the information related to configuration data
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            // The trace info receives the new configuration before it is notified, so the
            // notification sees the current data.
            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();
            _propManager.Model = _configData.Model;
            _propManager.InjectionType = _configData.InjectionType;
            _propManager.UseRackChanger = _configData.UseRackChanger;
            _propManager.RinsePumpOption = _configData.RinsePumpOption;
            _propManager.MaximumInjectionVolume = _configData.MaximumInjectionVolume;
            _propManager.NeedleLoopVolume = _configData.NeedleLoopVolume;
            // Loading property descriptions comes last because it depends on the model, injection
            // type, rack changer, rinse pump and volume values set just above.
            _propManager.LoadPropertyDescription();
        }

        #endregion

        #region OnGetDefaultMethodData

        /// <summary>
        /// Implements the GetDefaultMethodData
        /// </summary>
        /// <param name="data"></param>
        protected override void OnGetDefaultMethodData(MethodData data)
        {
            // Only the three listed models get defaults here; any other model leaves the supplied
            // method data untouched.
            switch (_configData.Model)
            {
                case EnumSamplerType.SIL30AC:
                case EnumSamplerType.SIL20A:
                case EnumSamplerType.SIL20AC:
                    #region Standard Mode
                    // Each row is rebuilt as a new object with only RackCode and NeedleStroke
                    // copied, so later edits to the method's table do not touch the
                    // configuration's rows.
                    List<RackNeedleStroke> rackNeedle = new List<RackNeedleStroke>();
                    foreach (RackNeedleStroke org in _configData.NeedleStrokeTable.NeedleStrokeData)
                    {
                        RackNeedleStroke tmp = new RackNeedleStroke();
                        tmp.RackCode = org.RackCode;
                        tmp.NeedleStroke = org.NeedleStroke;
                        rackNeedle.Add(tmp);
                    }
                    data.NeedleStrokeTable.NeedleStrokeData = rackNeedle;

                    // The four stack tables (A to D) are filled only when a rack changer is used;
                    // otherwise the method keeps whatever stack tables it already had.
                    if (_configData.UseRackChanger == true)
                    {
                        List<StackNeedleStroke> stackNeedle;
                        stackNeedle = new List<StackNeedleStroke>();
                        foreach (StackNeedleStroke org in _configData.StackA_NeedleStrokeTable.NeedleStrokeData)
                        {
                            StackNeedleStroke tmp = new StackNeedleStroke();
                            tmp.RackCode = org.RackCode;
                            tmp.NeedleStroke = org.NeedleStroke;
                            stackNeedle.Add(tmp);
                        }
                        data.StackA_NeedleStrokeTable.NeedleStrokeData = stackNeedle;

                        stackNeedle = new List<StackNeedleStroke>();
                        foreach (StackNeedleStroke org in _configData.StackB_NeedleStrokeTable.NeedleStrokeData)
                        {
                            StackNeedleStroke tmp = new StackNeedleStroke();
                            tmp.RackCode = org.RackCode;
                            tmp.NeedleStroke = org.NeedleStroke;
                            stackNeedle.Add(tmp);
                        }
                        data.StackB_NeedleStrokeTable.NeedleStrokeData = stackNeedle;

                        stackNeedle = new List<StackNeedleStroke>();
                        foreach (StackNeedleStroke org in _configData.StackC_NeedleStrokeTable.NeedleStrokeData)
                        {
                            StackNeedleStroke tmp = new StackNeedleStroke();
                            tmp.RackCode = org.RackCode;
                            tmp.NeedleStroke = org.NeedleStroke;
                            stackNeedle.Add(tmp);
                        }
                        data.StackC_NeedleStrokeTable.NeedleStrokeData = stackNeedle;

                        stackNeedle = new List<StackNeedleStroke>();
                        foreach (StackNeedleStroke org in _configData.StackD_NeedleStrokeTable.NeedleStrokeData)
                        {
                            StackNeedleStroke tmp = new StackNeedleStroke();
                            tmp.RackCode = org.RackCode;
                            tmp.NeedleStroke = org.NeedleStroke;
                            stackNeedle.Add(tmp);
                        }
                        data.StackD_NeedleStrokeTable.NeedleStrokeData = stackNeedle;
                    }

                    // Loop injection turns on the air gap volume by default; for other injection
                    // types the flag is left as it was.
                    if (_configData.InjectionType == ConfigData.EnumInjectionType.Loop)
                    {
                        data.UseAirGapVolume = true;
                    }
                    break;
                    #endregion
                default:
                    break;
            }
        }

        #endregion

        #region OnMethodDataChanged

        /// <summary>
        /// Implements the OnMethodDataChanged
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            // Set the method data for the resources to examine
            _methodResources.DataSource = _methodData;
        }

        #endregion

        #region NumAuxTraces

        /// <summary>
        /// Implements the NumAuxTrace 
        /// </summary>
        protected override int NumAuxTraces
        {
            get
            {
                // The auxiliary trace count and trace info come from the trace manager, which
                // reflects the last configuration and stop time given to it.
                return _traceInfo.NumAuxTraces;
            }
        }

        #endregion

        #region GetAuxTraceRunInfo

        /// <summary>
        /// Implements the GetAuxTraceRunInfo
        /// </summary>
        /// <param name="traceNumber"></param>
        /// <returns></returns>
        protected override Calvetix.UniversalControl.DataInterfaces.IUCAuxTraceRunInfo GetAuxTraceRunInfo(int traceNumber)
        {
            return _traceInfo.GetAuxTraceRunInfo(traceNumber);
        }

        #endregion

        #region StopTimeChanged
        /// <summary>
        /// Implements the StopTimeChanged
        /// </summary>
        protected override void OnSystemStopTimeChanged()
        {
            // Set the stop time for the trace management
            _traceInfo.StopTime = this.SystemStopTime;
        }

        #endregion

        #region MethodResources

        /// <summary>
        /// Implements the Method Resources
        /// </summary>
        protected override Calvetix.UniversalControl.ResourceInterfaces.IUCResources MethodResources
        {
            get
            {
                return _methodResources;
            }
        }

        #endregion

        #region IUCProcessIFInjector Implementation
        public void GetInjectorInfo(out Calvetix.UniversalControl.DataInterfaces.IUCInjectorInfo injectorInfo)
        {
            // Describes a single inject location with a single injector whose ID and name both
            // come from the InjectorID resource, and multi-injection is marked as unsupported.
            injectorInfo = new DataHelper.InjectorInfoHelper();
            injectorInfo.InjectLocation = new Calvetix.UniversalControl.DataInterfaces.IUCInjectLocationType[1];
            injectorInfo.InjectLocation[0] = new DataHelper.InjectLocationTypeHelper();
            injectorInfo.InjectLocation[0].MultiInjectSupport = false;
            injectorInfo.InjectLocation[0].Name = Properties.Resources.InjectorID;
            injectorInfo.InjectLocation[0].LocationID = "";
            injectorInfo.InjectLocation[0].InjectorDescriptions = new Calvetix.UniversalControl.DataInterfaces.IUCInjectorDescription[1];
            injectorInfo.InjectLocation[0].InjectorDescriptions[0] = new DataHelper.InjectorDescriptionHelper();
            injectorInfo.InjectLocation[0].InjectorDescriptions[0].ID = Properties.Resources.InjectorID;
            injectorInfo.InjectLocation[0].InjectorDescriptions[0].Name = Properties.Resources.InjectorID;

        }

        public void GetDefaultVial(string injectorID, out string vial)
        {
            // The injector ID is ignored, and config and method are not set on the helper here, so
            // the helper uses whatever state it already holds.
            _injectionHelper.GetDefaultVial(out vial);
        }

        public void GetDefaultVolume(string injectorID, out double volume, out string volumeUnits)
        {
            // The default is 1.0 microliter for every injector ID.
            volume = 1.0;
            volumeUnits = CBM20A.CommonData.Resources.UnitString.Unit_uL;
        }

        public void GetValidVialDescription(string injectorID, out string shortLabel, out string completeMessage)
        {
            // Config and method are refreshed on the helper before it builds the vial range text,
            // and the same text is used for both the short and the full message.
            _injectionHelper.Config = _configData;
            _injectionHelper.Method = _methodData;
            string msg = _injectionHelper.ValidVialRange;
            shortLabel = msg;
            completeMessage = msg;
        }

        public void GetValidVolumeDescription(string injectorID, out string shortLabel, out string completeMessage)
        {
            // Both outputs stay empty when either the configuration or the method is missing,
            // matching what ValidVolumeRange returns in that case.
            shortLabel = string.Empty;
            completeMessage = string.Empty;

            if (!((_configData == null) || (_methodData == null)))
            {
                // The range text is followed by the microliter unit in parentheses, for example
                // the range "0.1 - 9.9, 10 - 50" with the unit after it.
                shortLabel = string.Format("{0} ({1})", ValidVolumeRange, CBM20A.CommonData.Resources.UnitString.Unit_uL);
                completeMessage = shortLabel;
            }
        }

        public bool IncrementVial(string injectorID, string currentVial, int incrementBy, out string nextVial)
        {
            // The helper gets the current config and method so that stepping the vial uses the
            // current tray layout.
            _injectionHelper.Config = _configData;
            _injectionHelper.Method = _methodData;

            return _injectionHelper.IncrementVial(currentVial, incrementBy, out nextVial);
        }

        public bool ValidateInjectionVolume(string injectorID, double vialVolume, string vial, out string error)
        {
            error = string.Empty;

            // Returns false with an empty error when config or method is missing, so callers get
            // no message in that case.
            if ((_configData == null) || (_methodData == null))
            {
                return false;
            }

            // Volumes are compared after rounding to one decimal, so 0.04 becomes 0.0 and is
            // rejected as below the 0.1 minimum.
            if (decimal.Round((decimal)vialVolume , 1)  < 0.1m )
            {
                error = string.Format(Properties.Resources.ErrorMessage_ValidateInjectionVolume, ValidVolumeRange);
                return false;
            }

            decimal Max_InjectionVolume;
            // For loop injection the upper limit is the valve loop volume; for other injection
            // types it is the configured maximum injection volume.
            if (_configData.InjectionType == ConfigData.EnumInjectionType.Loop)
            {

                Max_InjectionVolume =
                    decimal.Round((decimal)_configData.ValveLoopVolume, 1);

                // With loop injection type 1, only the full loop volume is accepted, and the step
                // checks below are skipped. For example, with a 20 µL loop, 20.0 passes and 10.0
                // fails.
                if (_methodData.LoopInjectionType == 1)
                {
                    if (decimal.Round((decimal)vialVolume, 1) != Max_InjectionVolume)
                    {
                        error = string.Format(Properties.Resources.ErrorMessage_ValidateInjectionVolume, ValidVolumeRange);
                        return false;
                    }

                    return true;
                }
            }
            else
            {
                Max_InjectionVolume = decimal.Round((decimal)_configData.MaximumInjectionVolume, 1);
            }

            // Anything above the maximum fails. For example, with a maximum of 50, a volume of
            // 50.04 rounds to 50.0 and passes, while 50.1 fails.
            if (decimal.Round((decimal)vialVolume, 1) > Max_InjectionVolume)
            {
                error = string.Format(Properties.Resources.ErrorMessage_ValidateInjectionVolume, ValidVolumeRange);
                return false;
            }

            // The border is the volume at and above which only whole numbers are allowed. It is
            // 1.0 for 20A models and 10.0 otherwise, and it matches the split shown in
            // ValidVolumeRange.
            decimal Chg_BorderValue = 10.0m;
            if (ConfigData.Is30A(_configData.Model))
            {
                Chg_BorderValue = 10.0m;
            }
            else if (ConfigData.Is20A(_configData.Model))
            {
                Chg_BorderValue = 1.0m;
            }
            else
            {
                Chg_BorderValue = 10.0m;
            }
            // Worked example: on a 20A model, 2.5 is at least 1.0 and has a fraction, so it fails.
            // On a 30A model, 2.5 is below 10.0 and passes, while 12.5 fails.
            if (decimal.Round((decimal)vialVolume, 1) >= Chg_BorderValue)
            {
                if (decimal.Round((decimal)vialVolume, 1) != decimal.Floor(decimal.Round((decimal)vialVolume, 1)))
                {
                    error = string.Format(Properties.Resources.ErrorMessage_ValidateInjectionVolume, ValidVolumeRange);
                    return false;
                }
            }

            return true;
        }

        public bool ValidateVial(string injectorID, string vial, out string error)
        {
            
            error = string.Empty;

            _injectionHelper.Config = _configData;
            _injectionHelper.Method = _methodData;

            // The vial string is checked by the helper against the current config and method. On
            // failure, the error message includes the valid vial range.
            bool retVal = _injectionHelper.ValidateVial(vial);
            if (!retVal)
                error = string.Format(Properties.Resources.ErrorMessage_ValidateVial, _injectionHelper.ValidVialRange);

            return retVal;
        }
        #endregion

        #region CurrentSettingsSupportOverlap
        public bool CurrentSettingsSupportOverlap()
        {
            // Overlap is allowed only when pretreatment optimization is switched on globally, a
            // method is loaded and its overlap mode is Automatic or Manual; every other case
            // returns false.
            bool retVal = false;

            if ((CommonData.OptionalSettings.Settings.PretreatmentOptimizationEnabled == true) &&
                (null != _methodData))
            {
                switch (_methodData.PretreatmentOverlapMode)
                {
                    case MethodData.EnumPretreatmentOverlapMode.Automatic:
                    case MethodData.EnumPretreatmentOverlapMode.Manual:
                        retVal = true;
                        break;
                }
            }
            return retVal;
        }
        #endregion

        #region GetMethodSettingsAuditTrail
        private DataHelper.ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
        {
            // A separate instance is loaded with the settings so that parsing old or new XML never
            // replaces the live config and method data of this instance. The configuration XML
            // comes from the current method data, or with no method loaded from the settings' own.
            ProcessIF process = new ProcessIF(); // Work on a copy of the data - thread safety
            // With a method loaded, the settings XML is not parsed here; it is parsed only to find
            // the configuration when no method is loaded.
            object parsed = _methodData;
            if (parsed == null)
            {
                DataHelper.XmlUtil.TryParse(settingXML, MethodData.Serializer, out parsed);
            }
            // If parsing fails or does not give a MethodData, the copy gets null configuration
            // settings before the method settings are applied.
            process.SetConfigSettings(parsed is MethodData
                ? ((MethodData)parsed).ConfigurationXml : null);
            // Config is set before method settings so the copy's OnConfigDataChanged has run
            // before its method data is loaded.
            process.SetMethodSettings(settingXML);

            return process.GetReportDataForAuditTrail();
        }
        public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
        {

            DataHelper.ReportData oldReport;
            DataHelper.ReportData newReport;

            // With a method loaded, both old and new settings are parsed against the same
            // configuration, so the audit trail only shows method differences.
            oldReport = ConvertSettitngToReprotForAuditTrail(oldSettings);
            // Each side is converted in its own fresh instance, so the old settings cannot affect
            // how the new ones are read.
            newReport = ConvertSettitngToReprotForAuditTrail(newSettings);

            Calvetix.BELRARO.DataHelper.AuditTrail.AuditTrailApplication audit =
                new DataHelper.AuditTrail.AuditTrailApplication(new Autosampler.AuditTrail.MethodAuditCreatorFactory());
            // The factory supplies this module's audit creators, and the application compares the
            // two reports and returns the result as a string.
            return audit.GetAuditTrailString(oldReport, newReport);
        }

        public override string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            DataHelper.ReportData oldReport;
            DataHelper.ReportData newReport;

            // Same conversion as GetMethodSettingsAuditTrail; only the output format differs.
            oldReport = ConvertSettitngToReprotForAuditTrail(xmlOldSettings);
            newReport = ConvertSettitngToReprotForAuditTrail(xmlNewSettings);

            Calvetix.BELRARO.DataHelper.AuditTrail.AuditTrailApplication audit =
                new DataHelper.AuditTrail.AuditTrailApplication(new Autosampler.AuditTrail.MethodAuditCreatorFactory());
            // Returns the old and new report comparison in XML form instead of plain text.
            return audit.GetAuditTrailXML(oldReport, newReport);
        }
        #endregion

        #region ValidVolumeRange
        /// <summary>
        /// Valid volume range
        /// </summary>
        private string ValidVolumeRange
        {
            get
            {
                // With no config or no method there is no range, and callers show empty text.
                if ((_configData == null) || (_methodData == null))
                {
                    return string.Empty;
                }
                double maxVolume ;
                string  injectionRange = string.Empty;

                if (_configData.InjectionType == ConfigData.EnumInjectionType.Loop)
                {
                    // Loop injection takes its upper limit from the valve loop volume, like
                    // ValidateInjectionVolume does.
                    maxVolume = _configData.ValveLoopVolume;
                    if (_methodData.LoopInjectionType == 1)
                    {
                        // A fixed loop shows the loop volume as both ends, for example a 20 µL
                        // loop gives "20 - 20" and a 5 µL loop gives "5.0 - 5.0".
                        injectionRange = "{0} - {0}";
                    }
                }
                else
                {
                    maxVolume = _configData.MaximumInjectionVolume;
                }

                if (string.Empty == injectionRange)
                {
                    // Below 10 the range is one continuous span. For example, a maximum of 5 gives
                    // "0.1 - 5.0".
                    if (maxVolume < 10.0)
                    {
                        injectionRange = "0.1 - {0}";
                    }
                    else
                    {
                        // At 10 or more the range is split where whole numbers become mandatory. A
                        // maximum of 50 gives "0.1 - 9.9, 10 - 50", or on a 20A model "0.1 - 0.9,
                        // 1 - 50".
                        injectionRange = "0.1 - 9.9, 10 - {0}";
                        if (ConfigData.Is20A(_configData.Model))
                        {
                            injectionRange = "0.1 - 0.9, 1 - {0}";
                        }
                    }
                }

                // Limits under 10 show one decimal and larger ones show none, so 50.0 is shown as
                // "50" and 5 as "5.0".
                string fmt = maxVolume<10.0? "F1" : "F0";
                return string.Format(injectionRange, maxVolume.ToString(fmt));
            }
        }
        #endregion

        #region Serialization
        /// <summary>
        /// Get the serializer for config data
        /// </summary>
        /// <returns>The config data serializer</returns>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            // The base class uses this serializer to read and write configuration XML, including
            // in SetConfigSettings during audit trail conversion.
            return ConfigData.Serializer;
        }

        /// <summary>
        /// Get the serializer for method data
        /// </summary>
        /// <returns>The method data serializer</returns>
        protected override XmlSerializer GetMethodDataSerializer()
        {
            // The base class uses this serializer for method XML, and it is the same serializer
            // used to parse settings in the audit trail conversion.
            return MethodData.Serializer;
        }
        #endregion

    }

}
