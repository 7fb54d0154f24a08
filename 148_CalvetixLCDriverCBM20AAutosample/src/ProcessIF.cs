/*
 * Connects the autosampler's configuration and method data to the host's injector, autosampler,
 * overlap and method-volume interfaces. When the configuration changes, model and option values
 * are pushed into the trace info, both property managers and the configuration resources. When the
 * method changes, only the method resources are rebound. Injector queries load the current
 * configuration and method into an InjectionHelper before asking it for ranges, defaults or
 * validation. Audit-trail calls turn each settings string into report data through a fresh
 * instance, then compare the old and new reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.LCDriver.CommonData;
using static Calvetix.LCDriver.CommonData.OptionalSettings;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.CBM20A.CommonData;
using static Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeRackData;
using static Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.CBM20A.Autosampler.Properties;
using Calvetix.LCDriver.CBM20A.Autosampler.AuditTrail;
using static Calvetix.LCDriver.CommonData.Resources.UnitString;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// The generic base supplies _configData, _methodData, _configManager and _propManager, which
    /// are used throughout but not declared in this class.
    /// </summary>
    public class ProcessIF : UCProcessIFBase<ConfigData, MethodData,ConfigPropertyManager,MethodPropertyManager,MethodReportManager>,
        IUCProcessIFInjector,
        IUCProcessIFAutosampler,
        IUCProcessIFOverlap,
        IUCProcessMethodVolume//ここにプラグインのインターフェースを記述する。(マルチインターフェース)
    {
        /// <summary>
        /// Serves the configuration editor; its data source is replaced on every configuration
        /// change.
        /// </summary>
        private ConfigResources _configResources;
        /// <summary>
        /// Serves the method editor; its data source is replaced on every method change.
        /// </summary>
        private MethodResources _methodResources;
        /// <summary>
        /// Holds the configuration and stop time that the auxiliary trace run info is built from.
        /// </summary>
        private TraceRunInfo _traceInfo;
        /// <summary>
        /// Shared by several injector calls; each call except GetDefaultVial sets Config and Method
        /// on it first, so answers follow the latest data.
        /// </summary>
        private InjectionHelper _injectionHelper;
        #region Constructor
        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public ProcessIF()
        {
            // The resources are tied to the inherited property managers once here, and
            // OnConfigDataChanged later reconfigures those same managers.
            _configResources = new ConfigResources();
            _configResources.PropertyManager = _configManager;

            _methodResources = new MethodResources();
            _methodResources.PropertyManager = _propManager;

            _traceInfo = new TraceRunInfo();
            _injectionHelper = new InjectionHelper();
        }
        #endregion

        #region Event Handle
        /// <summary>
        /// Every option is set on a manager before its LoadPropertyDescription call, so the loaded
        /// descriptions match the new model, injection type, rack changer, rinse pump and volume
        /// settings.
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            //機器設定情報の変更に合わせてパラメータの状況を変更する。
            //生成する項目を選択する。

            //TraceInfoに反映
            _traceInfo.Config = _configData;
            // The configuration is assigned before the notification, so the trace info reacts to
            // the new values.
            _traceInfo.NotifyConfigChange();

            _configManager.Model = _configData.Model;
            _configManager.UseRackChanger = _configData.UseRackChanger;
            _configManager.LoadPropertyDescription();

            // Rebinds the configuration editor only after _configManager has reloaded its
            // descriptions.
            _configResources.DataSource = _configData;

            // The method property manager receives more configuration values than the
            // configuration manager, since method items depend on injection type, rinse pump and
            // volume limits.
            _propManager.Model = _configData.Model;
            _propManager.InjectionType = _configData.InjectionType;
            _propManager.UseRackChanger = _configData.UseRackChanger;
            _propManager.RinsePumpOption = _configData.RinsePumpOption;
            _propManager.MaximumInjectionVolume = _configData.MaximumInjectionVolume;
            _propManager.NeedleLoopVolume = _configData.NeedleLoopVolume;

            _propManager.LoadPropertyDescription();
        }

        /// <summary>
        /// Fills new method defaults from the configuration, but only for the SIL30AC, SIL40,
        /// SIL40XR and SIL40C models; other models leave the data as the base created it.
        /// </summary>
        protected override void OnGetDefaultMethodData(MethodData data)
        {
            #region バージョンアップアドバイザ で必要なデータへの対応
            var classType = _configData.Model;
            if (classType == EnumSamplerType.SIL30AC ||
                classType == EnumSamplerType.SIL40 ||
                classType == EnumSamplerType.SIL40XR ||
                classType == EnumSamplerType.SIL40C)
            {
                //ニードルストロークテーブルの作成
                var needleStrokeListRack = new List<RackNeedleStroke>();
                var needleData = new RackNeedleStroke();
                // Each row is copied into a new RackNeedleStroke, so the method's table holds its
                // own objects rather than the configuration's. An empty configuration table yields
                // an empty list.
                foreach (var needleStrokeRack in _configData.NeedleStrokeTable.NeedleStrokeData)
                {
                    needleData = new RackNeedleStroke();
                    needleData.RackCode = needleStrokeRack.RackCode;
                    needleData.NeedleStroke = needleStrokeRack.NeedleStroke;
                    needleStrokeListRack.Add(needleData);
                }
                data.NeedleStrokeTable.NeedleStrokeData = needleStrokeListRack;

                // The stack tables A to D are copied only when a rack changer is in use; otherwise
                // the method keeps its existing stack tables.
                if (_configData.UseRackChanger)
                {
                    //ニードルストロークテーブルの作成
                    var needleStrokeListStackA = new List<StackNeedleStroke>();
                    var needleDataA = new StackNeedleStroke();
                    foreach (var needleStrokeStack in _configData.StackA_NeedleStrokeTable.NeedleStrokeData)
                    {
                        needleDataA = new StackNeedleStroke();
                        needleDataA.RackCode = needleStrokeStack.RackCode;
                        needleDataA.NeedleStroke = needleStrokeStack.NeedleStroke;
                        needleStrokeListStackA.Add(needleDataA);
                    }
                    data.StackA_NeedleStrokeTable.NeedleStrokeData = needleStrokeListStackA;

                    //ニードルストロークテーブルの作成
                    var needleStrokeListStackB = new List<StackNeedleStroke>();
                    var needleDataB = new StackNeedleStroke();
                    foreach (var needleStrokeStack in _configData.StackB_NeedleStrokeTable.NeedleStrokeData)
                    {
                        needleDataB = new StackNeedleStroke();
                        needleDataB.RackCode = needleStrokeStack.RackCode;
                        needleDataB.NeedleStroke = needleStrokeStack.NeedleStroke;
                        needleStrokeListStackB.Add(needleDataB);
                    }
                    data.StackB_NeedleStrokeTable.NeedleStrokeData = needleStrokeListStackB;

                    //ニードルストロークテーブルの作成
                    var needleStrokeListStackC = new List<StackNeedleStroke>();
                    var needleDataC = new StackNeedleStroke();
                    foreach (var needleStrokeStack in _configData.StackC_NeedleStrokeTable.NeedleStrokeData)
                    {
                        needleDataC = new StackNeedleStroke();
                        needleDataC.RackCode = needleStrokeStack.RackCode;
                        needleDataC.NeedleStroke = needleStrokeStack.NeedleStroke;
                        needleStrokeListStackC.Add(needleDataC);
                    }
                    data.StackC_NeedleStrokeTable.NeedleStrokeData = needleStrokeListStackC;

                    //ニードルストロークテーブルの作成
                    var needleStrokeListStackD = new List<StackNeedleStroke>();
                    var needleDataD = new StackNeedleStroke();
                    foreach (var needleStrokeStack in _configData.StackD_NeedleStrokeTable.NeedleStrokeData)
                    {
                        needleDataD = new StackNeedleStroke();
                        needleDataD.RackCode = needleStrokeStack.RackCode;
                        needleDataD.NeedleStroke = needleStrokeStack.NeedleStroke;
                        needleStrokeListStackD.Add(needleDataD);
                    }
                    data.StackD_NeedleStrokeTable.NeedleStrokeData = needleStrokeListStackD;
                }
                // Loop injection turns on the air gap volume by default. Other injection types
                // leave UseAirGapVolume at its existing value.
                if (_configData.InjectionType == ConfigData.EnumInjectionType.Loop)
                {
                    data.UseAirGapVolume = true;
                }
            }
            #endregion
        }

        /// <summary>
        /// Only the editor source depends on the method here; stop times are recomputed when trace
        /// info is requested.
        /// </summary>
        protected override void OnMethodDataChanged() 
        {
            _methodResources.DataSource = _methodData;
        }

        protected override int NumAuxTraces { get { return _traceInfo.NumAuxTraces; } }
        /// <summary>
        /// When the method stop time option is off, the stop time is recomputed on each request so
        /// it follows the current time program.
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
        /// Chooses the trace stop time in priority order: a nonzero system stop time, then the
        /// default when the time program is empty, then the last non-null program entry's time plus
        /// the default. For example, if the last entry has Time 5 and the default is D, the stop
        /// time becomes 5 + D.
        /// </summary>
        private void UpdateTraceInfoStopTime()
        {
            // The epsilon comparison treats values within LC_Constant.DoubleEpsilon of zero as "no
            // system stop time set".
            if (Math.Abs(SystemStopTime - 0.0) > LC_Constant.DoubleEpsilon)
            {
                _traceInfo.StopTime = SystemStopTime;
                return;
            }

            if (_methodData.TimeProgram.Count == 0)
            {
                _traceInfo.StopTime = LC_Constant.DEFAULT_SYSTEMSTOPTIME;
                return;
            }

            // If every entry is null, no branch applies and the previous stop time stays in place.
            if (_methodData.TimeProgram.Where(item => item != null).Count() > 0)
            {
                _traceInfo.StopTime = _methodData.TimeProgram.Where(item => item != null).Last().Time + LC_Constant.DEFAULT_SYSTEMSTOPTIME;
            }
        }
        /// <summary>
        /// Copies the new system stop time directly, with no zero check and no time-program
        /// fallback.
        /// </summary>
        protected override void OnSystemStopTimeChanged()
        {
            _traceInfo.StopTime = SystemStopTime;
        }
        #endregion

        #region Properites
        /// <summary>
        /// Calvetix.LCDriver.BaseUIの機器設定ソース
        /// </summary>
        protected override IUCResources ConfigResources { get { return _configResources; } }
        /// <summary>
        /// Calvetix.LCDriver.BaseUIのメソッド編集ソース
        /// </summary>
        protected override IUCResources MethodResources { get { return _methodResources; } }
        #endregion

        #region IUCProcessIFInjector メンバ

        /// <summary>
        /// Out-parameter form of the interface call; the private overload builds the value.
        /// </summary>
        public void GetInjectorInfo(out Calvetix.UniversalControl.DataInterfaces.IUCInjectorInfo injectorInfo)
        {
            injectorInfo = GetInjectorInfo();
        }

        /// <summary>
        /// Describes one inject location with multi-injection off and an empty location ID. It
        /// holds a single injector whose ID and Name both come from the InjectorID resource.
        /// </summary>
        private IUCInjectorInfo GetInjectorInfo()
        {
            var helper = new InjectorInfoHelper();
            helper.InjectLocation = new IUCInjectLocationType[1];

            helper.InjectLocation[0] = new InjectLocationTypeHelper();
            helper.InjectLocation[0].MultiInjectSupport = false;
            helper.InjectLocation[0].Name = Properties.Resources.InjectorID;
            helper.InjectLocation[0].LocationID = string.Empty;
            helper.InjectLocation[0].InjectorDescriptions = new IUCInjectorDescription[1];
            helper.InjectLocation[0].InjectorDescriptions[0] = new InjectorDescriptionHelper();
            helper.InjectLocation[0].InjectorDescriptions[0].ID = Properties.Resources.InjectorID;
            helper.InjectLocation[0].InjectorDescriptions[0].Name = Properties.Resources.InjectorID;
            return helper;
        }

        /// <summary>
        /// The injector ID is ignored, and the shared helper is used without refreshing Config or
        /// Method.
        /// </summary>
        public void GetDefaultVial(string injectorID, out string vial)
        {
            _injectionHelper.GetDefaultVial(out vial);
        }

        /// <summary>
        /// A fixed default of 1 in Unit_uL, independent of the injector and of the configured
        /// volume limits.
        /// </summary>
        public void GetDefaultVolume(string injectorID, out double volume, out string volumeUnits)
        {
            volume = 1;
            volumeUnits = Unit_uL;
        }

        /// <summary>
        /// Both labels get the same range text from the helper.
        /// </summary>
        public void GetValidVialDescription(string injectorID, out string shortLabel, out string completeMessage)
        {
            _injectionHelper.Config = _configData;
            _injectionHelper.Method = _methodData;

            var result = _injectionHelper.ValidVialRange;
            shortLabel = result;
            completeMessage = result;

        }

        /// <summary>
        /// Returns empty labels when either configuration or method is missing. Uses a fresh
        /// helper, so the shared helper's state is untouched.
        /// </summary>
        public void GetValidVolumeDescription(string injectorID, out string shortLabel, out string completeMessage)
        {
            shortLabel = String.Empty;
            completeMessage = String.Empty;

            if (_configData == null || _methodData == null)
            {
                return;
            }

            //データから作成する
            var helper = new InjectionHelper();
            helper.Config = _configData;
            helper.Method = _methodData;

            //単位が変わる可能性がある
            shortLabel = string.Format("{0} ({1})",helper.ValidVolumeRange,Unit_uL);
            completeMessage = shortLabel;
        }

        /// <summary>
        /// Refreshes the helper's data first, because the valid vial range depends on configuration
        /// and method. The success flag and next vial come straight from the helper.
        /// </summary>
        public bool IncrementVial(string injectorID, string currentVial, int incrementBy, out string nextVial)
        {
            _injectionHelper.Config = _configData;
            _injectionHelper.Method = _methodData;

            return _injectionHelper.IncrementVial(currentVial,incrementBy, out nextVial);
        }

        /// <summary>
        /// Only the volume is checked; the vial and injector ID take no part in the result.
        /// </summary>
        public bool ValidateInjectionVolume(string injectorID, double vialVolume, string vial, out string error)
        {
            var helper = new InjectionHelper();
            helper.Config = this._configData;
            helper.Method = this._methodData;

            return helper.ValidateVolume(vialVolume,out error);
        }

        /// <summary>
        /// Failure gets a message that includes the valid vial range. Success returns an empty
        /// error string.
        /// </summary>
        public bool ValidateVial(string injectorID, string vial, out string error)
        {
            error = string.Empty;
            _injectionHelper.Config = _configData;
            _injectionHelper.Method = _methodData;

            var result = _injectionHelper.ValidateVial(vial);
            if (result == false)
            {
                error = String.Format(Properties.Resources.ErrorMessage_ValidateVial, _injectionHelper.ValidVialRange);
            }

            return result;
        }

        #endregion

        #region IUCProcessIFOverlap メンバ

        /// <summary>
        /// True only when the pretreatment optimization option is enabled, a method is loaded, and
        /// its overlap mode is Automatic or Manual. Any other mode, or a missing method, gives
        /// false.
        /// </summary>
        public bool CurrentSettingsSupportOverlap()
        {
            bool result = false;

            // オーバーラップオプションに無効状態でない場合にオーバーラップ可能と判定を行う。
            if (OptionalSettings.Settings.PretreatmentOptimizationEnabled && _methodData != null)
            {
                var overlap_mode = _methodData.PretreatmentOverlapMode;
                if (overlap_mode == MethodData.EnumPretreatmentOverlapMode.Automatic ||
                    overlap_mode == MethodData.EnumPretreatmentOverlapMode.Manual)
                {
                    result = true;
                }
            }

            return result;
        }
        #endregion

        #region AuditTrail対応

        /// <summary>
        /// This builds a separate ProcessIF so the old and new settings can be parsed without
        /// touching this instance's config or method. It pairs the current method's configuration
        /// XML with the given method XML, so both sides of an audit diff are read against the same
        /// configuration; with no method loaded, the configuration XML the settings carry.
        /// </summary>
        private ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
        {
            var processIF = new ProcessIF();

            //Configの取得する
            object parsed = _methodData;
            // If no method is loaded, the settings string itself is parsed. When that parse does
            // not produce a MethodData, the type check below passes a null configuration.
            if (parsed == null)
            {
                XmlUtil.TryParse(settingXML, MethodData.Serializer, out parsed);
            }
            processIF.SetConfigSettings(parsed is MethodData
                ? ((MethodData)parsed).ConfigurationXml : null);
            //Methodの取得する
            processIF.SetMethodSettings(settingXML);
            //ReportData取得する
            return processIF.GetReportDataForAuditTrail();
        }

        /// <summary>
        /// Each side is converted separately through its own temporary instance, then the
        /// factory-driven application produces text describing the differences.
        /// </summary>
        public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
        {
            var oldReportData = ConvertSettitngToReprotForAuditTrail(oldSettings);
            var newReportData = ConvertSettitngToReprotForAuditTrail(newSettings);

            var auditTrailApplication = new AuditTrailApplication(new MethodAuditCreatorFactory());
            return auditTrailApplication.GetAuditTrailString(oldReportData, newReportData);
        }

        /// <summary>
        /// Same conversion as the text form, but the differences are returned as XML.
        /// </summary>
        public override string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            var oldReportData = ConvertSettitngToReprotForAuditTrail(xmlOldSettings);
            var newReportData = ConvertSettitngToReprotForAuditTrail(xmlNewSettings);

            var auditTrailApplication = new AuditTrailApplication(new MethodAuditCreatorFactory());
            return auditTrailApplication.GetAuditTrailXML(oldReportData, newReportData);
        }
        #endregion

        #region データシリアライザ
        /// <summary>
        /// The base uses this serializer to read and write configuration XML.
        /// </summary>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        /// <summary>
        /// Also the serializer that ConvertSettitngToReprotForAuditTrail uses when it parses
        /// settings directly.
        /// </summary>
        protected override XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }
        #endregion
        #region IUCProcessIFMethodVolume　メンバー

        /// <summary>
        /// Reads the injection volume straight from the loaded method, so a method must be set
        /// before this call. The injector ID is not used.
        /// </summary>
        public void GetMethodVolume(string injectorID, out Double volume)
        {
            volume = _methodData.InjectionVolume;
        }

        #endregion
    }
}
