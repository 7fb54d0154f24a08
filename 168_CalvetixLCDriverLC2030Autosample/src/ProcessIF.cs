using System;
using System.Resources;
using System.Linq;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
    /// <summary>This UC process interface to be implemented in a class in a UC DLL.
    /// </summary>
    public class ProcessIF : UCProcessIFBase<ConfigData, MethodData, ConfigPropertyManager, MethodPropertyManager, MethodReportManager>
                                , IUCProcessIFInjector, IUCProcessIFAutosampler, IUCProcessIFOverlap
                                , IUCProcessMethodVolume
    {
        /// <summary>the constructor of <see cref="Autosampler.ProcessIF"/>
        /// </summary>
        public ProcessIF() : base()
        {
            // The resource objects must share the same property managers as the base class, so
            // config and method descriptions loaded later reach them.
            _configResources = new ConfigResources();
            _configResources.PropertyManager = _configManager;

            _methodResources = new MethodResources();
            _methodResources.PropertyManager = _propManager;

            // Trace info starts with no config; OnConfigDataChanged supplies it before any aux
            // trace is read.
            _traceInfo = new TraceRunInfo();

            // インジェクション
            _injectionHelper = new InjectionHelper();
        }

        #region IUCProcessIFInjector メンバ
        /// <summary>Implements IUCProcessIFInjector.GetInjectorInfo
        /// </summary>
        /// <param name="injectorInfo"></param>
        public void GetInjectorInfo(out IUCInjectorInfo injectorInfo)
        {
            // A single inject location with a single injector description is reported, both named
            // by InjectorID. Multi-inject stays off, so each injection is controlled alone.
            injectorInfo = GetInjectorInfo();
        }

        /// <summary>Takes injector information from a device driver
        /// </summary>
        private IUCInjectorInfo GetInjectorInfo()
        {
            InjectorInfoHelper injectorInfo = new InjectorInfoHelper()
            {
                InjectLocation = new IUCInjectLocationType[1]
            };

            injectorInfo.InjectLocation[0] = new InjectLocationTypeHelper()
            {
                #region Modified to allow different control for individual injections
                MultiInjectSupport = false,
                #endregion
                Name = Properties.Resources.InjectorID,
                LocationID = string.Empty,
            };
            injectorInfo.InjectLocation[0].InjectorDescriptions = new IUCInjectorDescription[1];
            injectorInfo.InjectLocation[0].InjectorDescriptions[0] = new InjectorDescriptionHelper()
            {
                ID = Properties.Resources.InjectorID,
                Name = Properties.Resources.InjectorID,
            };

            return injectorInfo;
        }

        /// <summary>Implements IUCProcessIFInjector.GetDefaultVial
        /// </summary>
        /// <param name="injectorID"></param>
        /// <param name="vial"></param>
        public void GetDefaultVial(string injectorID, out string vial)
        {
            // The injector ID is ignored because this module exposes only one injector.
            _injectionHelper.GetDefaultVial(out vial);
        }

        /// <summary>Implements IUCProcessIFInjector.GetDefaultVolume
        /// </summary>
        /// <param name="injectorID"></param>
        /// <param name="volume"></param>
        /// <param name="volumeUnits"></param>
        public void GetDefaultVolume(string injectorID, out double volume, out string volumeUnits)
        {
            // Default is 1.0 µL, whatever injector ID is passed in.
            volume = 1.0;
            volumeUnits = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_uL;
        }

        /// <summary>Implements IUCProcessIFInjector.GetValidVialDescription
        /// </summary>
        /// <param name="injectorID"></param>
        /// <param name="shortLabel"></param>
        /// <param name="completeMessage"></param>
        public void GetValidVialDescription(string injectorID, out string shortLabel, out string completeMessage)
        {
            // The shared helper gets the current config and method before each call, because
            // either may have been replaced since the last call.
            _injectionHelper.Config = _configData;
            _injectionHelper.Method = _methodData;
            string vialRange = _injectionHelper.ValidVialRange;
            shortLabel = vialRange;
            completeMessage = vialRange;
        }

        /// <summary>Implements IUCProcessIFInjector.GetValidVolumeDescription
        /// </summary>
        /// <param name="injectorID"></param>
        /// <param name="completeMessage"></param>
        /// <param name="shortLabel"></param>
        public void GetValidVolumeDescription(string injectorID, out string shortLabel, out string completeMessage)
        {
            shortLabel = string.Empty;
            completeMessage = string.Empty;

            // With no config or method loaded, both texts stay empty rather than giving a range
            // for no rack.
            if (_configData == null || _methodData == null)
            {
                return;
            }

            // A fresh helper is used here, so the shared _injectionHelper keeps its own state.
            InjectionHelper injectionHelper = new InjectionHelper();
            injectionHelper.Config = this._configData;
            injectionHelper.Method = this._methodData;
            // The label is built from ValidVolumeRange with a µL unit, as "range (µL)".
            shortLabel = String.Format ("{0} ({1})", injectionHelper.ValidVolumeRange, Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_uL);
            completeMessage = shortLabel;
        }

        /// <summary>Implements IUCProcessIFInjector.IncrementVial
        /// </summary>
        /// <param name="injectorID"></param>
        /// <param name="currentVial"></param>
        /// <param name="incrementBy"></param>
        /// <param name="nextVial"></param>
        /// <returns></returns>
        public bool IncrementVial(string injectorID, string currentVial, int incrementBy, out string nextVial)
        {
            _injectionHelper.Config = _configData;
            _injectionHelper.Method = _methodData;
            return _injectionHelper.IncrementVial(currentVial, incrementBy, out nextVial);
        }

        /// <summary>Implements IUCProcessIFInjector.ValidateInjectionVolume
        /// </summary>
        /// <param name="injectorID"></param>
        /// <param name="vialVolume"></param>
        /// <param name="vial"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public bool ValidateInjectionVolume(string injectorID, double vialVolume, string vial, out string error)
        {
            // A fresh helper is used; the vial argument plays no part, so volume is checked only
            // against config and method.
            InjectionHelper helper = new InjectionHelper();
            helper.Config = _configData;
            helper.Method = _methodData;

            return helper.ValidateInjectionVolume(vialVolume, out error);
        }

        /// <summary>Implements IUCProcessIFInjector.ValidateVial
        /// </summary>
        /// <param name="injectorID"></param>
        /// <param name="vial"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public bool ValidateVial(string injectorID, string vial, out string error)
        {
            // The error stays empty on success, so callers can show it without a null check.
            error = String.Empty;

            _injectionHelper.Config = _configData;
            _injectionHelper.Method = _methodData;
            bool valid = _injectionHelper.ValidateVial(vial);
            if (!valid)
            {
                // The failure message embeds the current valid range, so it follows the rack the
                // method selects.
                error = String.Format(Properties.Resources.ErrorMessage_ValidateVial, _injectionHelper.ValidVialRange);
            }

            return valid;
        }
        #endregion

        #region IUCProcessIFOverlap メンバ
        ///<summary>IUCProcessIFOverlap.CurrentSettingsSupportOverlap の実装。
        /// 現在の設定[PretreatmentOverlap]の内容に従い、擬似的なオーバーラップ機能動作中かどうか返答する。
        /// </summary>
        /// <returns>引数 out values 
        /// <para>true：・PretreatmentOverlap＝PretreatmentOverlap または NextAnalysisOverlap　のとき。
        ///             分析毎にIUCProcessIF.Start() が呼ばれたり、自分でGetStartData()で取る等の方法をとる必要がある状態。</para>
        /// <para>false ：・上記以外</para></returns>
        public bool CurrentSettingsSupportOverlap()
        {
            // With no method loaded, overlap is reported as inactive.
            bool ret = false;
            if (_methodData != null)
            {
                switch (_methodData.PretreatmentOverlap)
                {
                    // Both modes that overlap with the next analysis count as active; any other
                    // mode, and any value added later, falls to false.
                    case MethodData.EnumPretreatmentOverlapMode.Automatic:
                    case MethodData.EnumPretreatmentOverlapMode.Manual:
                        ret = true;
                        break;
                    default:
                        ret = false;
                        break;
                }
            }
            return ret;
        }
        #endregion

        #region Class overrides

        /// <summary>Implements method to use when setting a new ConfigData.
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            // Trace info gets the new config first, so its aux trace count is current before the
            // managers reload.
            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();

            // Both property managers take the model from the new config and reload, so their
            // property lists match it; _configData must not be null here.
            _configManager.Model = _configData.Model;
            _configManager.LoadPropertyDescription();

            _configResources.DataSource = _configData;

            _propManager.Model = _configData.Model;
            _propManager.LoadPropertyDescription();

        }

        /// <summary>Implements method to use when setting a new MethodData.
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            _methodResources.DataSource = this._methodData;
        }
       
        /// <summary>Implements property to read the number of auxiliary traces.
        /// </summary>
        protected override int NumAuxTraces
        {
            get
            {
                return _traceInfo.NumAuxTraces;
            }
        }

        /// <summary>Implements method to read auxiliary trace information.
        /// </summary>
        /// <param name="traceNumber"></param>
        protected override IUCAuxTraceRunInfo GetAuxTraceRunInfo(int traceNumber)
        {
            // When the method stop time is turned off, the stop time is worked out again on every
            // request; otherwise the value set through OnSystemStopTimeChanged is kept.
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                UpdateTraceInfoStopTime();
            }
            return _traceInfo.GetAuxTraceRunInfo(traceNumber);
        }

        /// <summary>
        /// Updates stop time of trace info.
        /// This overwrites stop time settings of method settings used by derived classes.
        /// (Same as each class need to provide comments about 'Update stop time'.)
        /// </summary>
        void UpdateTraceInfoStopTime()
        {
            // A nonzero system stop time wins over the time program.
            if (Math.Abs(this.SystemStopTime - 0) > LC_Constant.DoubleEpsilon)
            {
                _traceInfo.StopTime = this.SystemStopTime;
            }
            else if (this._methodData.TimeProgram.Count == 0)
            {
                // An empty time program falls back to the default stop time.
                _traceInfo.StopTime = LC_Constant.DEFAULT_SYSTEMSTOPTIME;
            }
            else if
            (
                System.Linq.Enumerable.Count
                    (
                        System.Linq.Enumerable.Where<Calvetix.LCDriver.CommonData.TimeProgramData>
                        (
                            this._methodData.TimeProgram,
                            item => item != null
                        )
                    )
                > 0
            )
            {
                // The stop time is the time of the last non-null time program row plus the
                // default. For example, with a last row at 10 and a default of 5 it gives 15. If
                // every row is null, StopTime is left unchanged.
                _traceInfo.StopTime = System.Linq.Enumerable.Last<Calvetix.LCDriver.CommonData.TimeProgramData>
                    (
                        System.Linq.Enumerable.Where<Calvetix.LCDriver.CommonData.TimeProgramData>
                        (
                            _methodData.TimeProgram,
                            item => item != null
                        )
                    ).Time + LC_Constant.DEFAULT_SYSTEMSTOPTIME;
            }
            return;
        }

        /// <summary>Implements method to use when setting System Stop Time.
        /// </summary>
        protected override void OnSystemStopTimeChanged()
        {
            _traceInfo.StopTime = this.SystemStopTime;
        }

        /// <summary>Implements property to read config resources.
        /// </summary>
        protected override IUCResources ConfigResources
        {
            get
            {
                return _configResources;
            }
        }

        /// <summary>Implements property to read method resources.
        /// </summary>
        protected override IUCResources MethodResources
        {
            get
            {
                return _methodResources;
            }
        }

        /*----ここからAudit Trail用のメソッドを定義--------*/
        /// <summary>
        /// メソッドの監査ログを示す文字列が、EnableAdutiTrailが有効の場合、
        /// ProcessIFがGetStartData()で返す文字列としてClient側の送ってくる。
        /// </summary>
        /// <param name="settingXML"></param>
        /// <returns></returns>
        private ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
        {
            // A separate ProcessIF parses the XML, so this instance's loaded config and method are
            // not overwritten. It uses the current method's configuration XML, or with no method
            // loaded the configuration XML carried by the settings.
            ProcessIF processIF = new ProcessIF();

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
        /// ユーザが保守機能を実行した際、アプリケーションよりClient側に渡され、
        /// 埋め込んだるものです。
        /// 実装しない場合は、AuditTrailApplication("モジュール名");でメッセージが表示される。
        /// </summary>
        /// <param name="oldSettings"></param>
        /// <param name="newSettings"></param>
        /// <returns></returns>
        public override string GetMethodSettingsAuditTrail(
                string oldSettings,
                string newSettings)
        {
            ReportData oldData, newData;

            // With a method loaded, old and new settings are both parsed against the current
            // configuration, so the two reports differ only in method settings.
            oldData = ConvertSettitngToReprotForAuditTrail(oldSettings);
            newData = ConvertSettitngToReprotForAuditTrail(newSettings);

            Calvetix.LCDriver.DataHelper.AuditTrail.AuditTrailApplication auditTrailApp =
                    new Calvetix.LCDriver.DataHelper.AuditTrail.AuditTrailApplication(
                             new AuditTrail.MethodAuditCreatorFactory()
                            );
            // The text form of the comparison; the XML form below uses the same parsing and the
            // same factory.
            return auditTrailApp.GetAuditTrailString(oldData, newData);
        }

        /// <summary>
        /// 実装しない場合は、AuditTrailApplication("モジュール名");でメッセージが表示される。
        /// </summary>
        /// <param name="xmlOldSettings"></param>
        /// <param name="xmlNewSettings"></param>
        /// <returns></returns>
        public override string GetMethodSettingsAuditTrailXML(
                string xmlOldSettings,
                string xmlNewSettings)
        {
            ReportData oldData, newData;

            oldData = ConvertSettitngToReprotForAuditTrail(xmlOldSettings);
            newData = ConvertSettitngToReprotForAuditTrail(xmlNewSettings);

            Calvetix.LCDriver.DataHelper.AuditTrail.AuditTrailApplication auditTrailApp =
                    new Calvetix.LCDriver.DataHelper.AuditTrail.AuditTrailApplication(
                            new AuditTrail.MethodAuditCreatorFactory()
                            );
            return auditTrailApp.GetAuditTrailXML(oldData, newData);
        }


        #endregion

        #region Serializer

        protected override System.Xml.Serialization.XmlSerializer GetConfigDataSerializer()
        {
            // The shared static serializers are used, so one instance is not built for every call.
            return ConfigData.Serializer;
        }

        protected override System.Xml.Serialization.XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }

        #endregion Serializer

        #region Fields

        private ConfigResources _configResources = null;
        private MethodResources _methodResources = null;

        private TraceRunInfo _traceInfo;

        // インジェクション
        private InjectionHelper _injectionHelper;

        #endregion Fields
        #region IUCProcessMethodVolume メンバ

        public void GetMethodVolume(string injectorID, out double volume)
        {
            // Injector ID is ignored; _methodData must be loaded, or this throws.
            volume = _methodData.InjectionVolume;
        }

        #endregion
    }
}
