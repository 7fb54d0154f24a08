/*
 * Connects the fluorescence detector's configuration and method data to the Universal Control
 * process interface. When configuration or method data change, the override handlers pass the new
 * data on to the trace info object, the resource wrappers and the property managers in a set
 * order. Trace queries can first refresh the stop time from the system stop time or the time
 * program. Expected traces are built from the current data. Audit trails compare two method
 * settings strings by loading each into its own temporary instance and comparing the resulting
 * report data.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    /// <summary>
    /// UC process interface component. 
    /// </summary>
    public class ProcessIF : UCProcessIFBase<ConfigData, MethodData, ConfigPropertyManager, MethodPropertyManager, MethodReportManager>
    {
        private ConfigResources _configResources;
        private MethodResources _methodResources;

        private TraceRunInfo _traceInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProcessIF()
        {
            // Each resource wrapper is given the matching property manager from the base class
            // before any data arrives.
            _configResources = new ConfigResources();
            _configResources.PropertyManager = _configManager;
            _methodResources = new MethodResources();
            _methodResources.PropertyManager = _propManager;

            // Created once per instance; the change handlers below update its Config and Method
            // rather than replacing it.
            _traceInfo = new TraceRunInfo();
        }
        /// <summary>
        /// Executed when ConfigData changes
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            // Trace情報クラスに通知
            _traceInfo.Config = _configData;
            // The trace info is told about the new configuration before the resources and property
            // managers are updated.
            _traceInfo.NotifyConfigChange();
            // モデル情報をプロパティマネージャーに設定
            _configManager.Model = _configData.Model;
            // Configに変更があったプロパティ情報を通知
            _configManager.LoadPropertyDescription();

            // Configデータをリソースに格納
            _configResources.DataSource = _configData;
            // プロパティマネージャーにConfigデータを格納
            _propManager.Model = _configData.Model;                                               // Model情報を通知
            // Model, port and the cell temperature option are all set on the method property
            // manager before the LoadPropertyDescription call at the end.
            _propManager.ModulePort = _configData.ModulePort;                                     // ModuleをPort情報を通知
            _propManager.CellTemperatureControlInstalled = _configData.Attribute_CellTemperatureControlInstalled;  // Opition情報を通知
            // Configuration can change while no method is loaded, so the wavelength mode is copied
            // only when method data exists.
            if (null != _methodData)
            {
                _propManager.WavelengthMode = _methodData.WavelengthMode;
            }
            // A full reload happens here, whereas the method change handlers below only call
            // UpdatePropertyDescription.
            _propManager.LoadPropertyDescription();
        }
        /// <summary>
        /// メソッドが変更されたときに実行されます。
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            // Trace情報クラスに通知
            _traceInfo.Method = _methodData;
            _traceInfo.NotifyMethodChange();            
            // メソッド情報リソースにデータを格納
            _methodResources.DataSource = _methodData;

            // プロパティマネージャーにメソッドデータを格納
            _propManager.WavelengthMode = _methodData.WavelengthMode;
            // Methodに変更があったプロパティ情報を通知
            _propManager.UpdatePropertyDescription();
        }
        /// <summary>
        /// （メソッド変更を知らせます）
        /// </summary>
        /// <param name="id"></param>
        protected override void OnNotfyMethodPropertyChanged(string id)
        {
            // Trace情報クラスに通知
            _traceInfo.NotifyMethodChange();
            // Methodに変更があったプロパティ情報を通知
            _propManager.UpdatePropertyDescription(id);
        }

        /// <summary>
        /// メソッド設定から取得できる Chromatogram トレースの数
        /// </summary>
        protected override int NumChromTraces
        {
            // Trace counts come from the trace info, which the change handlers keep supplied with
            // the current configuration and method.
            get { return _traceInfo.NumChromTraces; }
        }
        /// <summary>
        /// メソッド設定から取得できる Aux トレースの数
        /// </summary>
        protected override int NumAuxTraces
        {
            get { return _traceInfo.NumAuxTraces; }
        }
        /// <summary>
        /// 特定のトレースの情報を取得します
        /// Chromatogram Trace 1 の場合は、traceNumber=1
        /// </summary>
        /// <param name="traceNumber"></param>
        /// <returns></returns>
        protected override IUCChromTraceRunInfo GetChromTraceRunInfo(int traceNumber)
        {
            // When the method-level stop time option is off, the stop time is recomputed before
            // each trace query, so the returned info reflects the current system stop time or time
            // program.
            if(!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                //StopTime更新 
                UpdateTraceInfoStopTime();
            }
            return _traceInfo.GetChromTraceRunInfo(traceNumber);
        }
        /// <summary>
        /// 特定のAuxトレースの情報を取得します
        /// Aux Trace 1 の場合は、traceNumber=1
        /// 存在しない場合 (NumAuxTraces=0) null を返します
        /// </summary>
        /// <param name="traceNumber"></param>
        /// <returns></returns>
        protected override IUCAuxTraceRunInfo GetAuxTraceRunInfo(int traceNumber)
        {
            // The same stop time refresh as in GetChromTraceRunInfo.
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                //StopTime更新 
                UpdateTraceInfoStopTime();
            }
            return _traceInfo.GetAuxTraceRunInfo(traceNumber);
        }
        /// <summary>
        /// TraceデータのStopTimeを更新する
        /// </summary>
        private void UpdateTraceInfoStopTime()
        {
            // A system stop time that differs from zero by more than DoubleEpsilon is used
            // directly; otherwise the stop time is derived from the time program.
            if (Math.Abs(SystemStopTime - 0) > LC_Constant.DoubleEpsilon)
            {
                _traceInfo.StopTime = SystemStopTime;
            }
            else
            {
                // An empty time program gives the default stop time.
                if(0 == _methodData.TimeProgram.Count)
                {
                    _traceInfo.StopTime = LC_Constant.DEFAULT_SYSTEMSTOPTIME;
                    return;
                }
                // Otherwise the last non-null entry in list order, not the one with the largest
                // time, sets the end: an entry at 12.0 gives 12.0 plus DEFAULT_SYSTEMSTOPTIME. If
                // every entry is null, StopTime keeps its previous value.
                if(0 < _methodData.TimeProgram.Where(item => null != item).Count())
                {
                    _traceInfo.StopTime = 
                        _methodData.TimeProgram.Where(item => null != item).Last().Time + 
                        LC_Constant.DEFAULT_SYSTEMSTOPTIME;
                }
            }
        }
        /// <summary>
        /// メソッド用のストップタイムを取得する
        /// 取得した値は、UC側に通知される
        /// </summary>
        protected override double GetStopTime()
        {
            // With the option off, 0.0 is reported and the trace info gets its stop time from
            // UpdateTraceInfoStopTime instead.
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                return 0.0d;
            }

            // The method's acquisition stop time is reported only when the method itself enables
            // it.
            if (_methodData.UseAcquisitionStopTime)
            {
                return _methodData.AcquisitionStopTime;
            }

            return 0.0d;
        }
        /// <summary>
        /// SystemStopTimeの値が変更されたときに呼ばれる
        /// </summary>
        protected override void OnSystemStopTimeChanged()
        {
            //Traceデータにシステムタイムを通知
            _traceInfo.StopTime = base.SystemStopTime;
        }

        #region Resource
        /// <summary>Configuraiton Resource </summary>
        protected override IUCResources ConfigResources
        {
            get { return _configResources; }
        }
        /// <summary>Method Resource </summary>
        protected override IUCResources MethodResources
        {
            get { return _methodResources; }
        }
        #endregion

        #region ExpectedTrace
        /// <summary>
        /// 参考チャート波形のスケール情報を作ります(リアルタイムプロットで使用)
        /// </summary>
        /// <param name="traceNumber">トレース番号</param>
        /// <param name="scaleType">
        /// Enum Calvetix.LCDriver.CommonData.UC_TRACESCALETYPES値
        /// 0 : 絶対スケール (単位はトレースによって,Counts, mAU, uAU　など異なります)
        /// 1 : 相対スケール (最大値の%値 0.0 - 100.0)
        /// </param>
        /// <param name="minScaleRange">スケール最小値 (scaleType=1の場合は0を返します）</param>
        /// <param name="maxScaleRange">スケール最大値 (scaleType=1の場合は100.0を返します）</param>
        protected override void CreateExpectedTraceScaling(
            int traceNumber, out int scaleType, out Double minScaleRange, out Double maxScaleRange)
        {
            // Trace numbers are 1-origin, so the valid values run from 1 to NumExpectedTraces;
            // with 2 expected traces, 0 and 3 both throw.
            if (1 > traceNumber || _traceInfo.NumExpectedTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException("trace number is out of range.", true);
            }

            base.CreateExpectedTraceScaling(traceNumber, out scaleType, out minScaleRange, out maxScaleRange);
        }
        /// <summary>
        /// 参考チャート波形を生成します
        /// (メソッド編集で使用)
        /// </summary>
        /// <param name="traceNumber">トレース番号 (1-origin)</param>
        /// <param name="time">参考チャート波形の時間</param>
        /// <param name="data">参考チャート波形の信号値</param>
        /// <returns>正常に実行できましたら true</returns>
        protected override bool CreateExpectedTraceData(int traceNumber, out double[] time, out double[] data)
        {
            time = null;
            data = null;

            // Without configuration no expected trace can be built, so the method returns false
            // with both arrays null instead of throwing.
            if (null == _configData)
            {
                return (false);
            }
            // This range check comes after the configuration check, so an out-of-range number with
            // no configuration returns false rather than throwing.
            if (1 > traceNumber || _traceInfo.NumExpectedTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException("trace number is out of range.", true);
            }

            // The 1-origin trace number is shifted to the 0-based index into ExpectedTraceInfo.
            ExpectedTraceInfoHelper traceInfoHelper = _traceInfo.ExpectedTraceInfo[traceNumber - 1] as ExpectedTraceInfoHelper;
            return TraceDataCreator.CreateExpectedTraceData(_configData, _methodData, traceInfoHelper, out time, out data);
        }
        #endregion

        /// <summary>
        /// 設定文字列をデータ化する処理
        /// </summary>
        /// <param name="settingXML">設定文字列</param>
        /// <returns>データ構造体</returns>
        private ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
        {
            // A separate instance is used so that loading these settings leaves this instance's
            // configuration, method and trace info untouched.
            ProcessIF tmpProcessIF = new ProcessIF();

            // Both the old and the new settings are paired with the current method's configuration
            // XML, so any configuration change is not part of the comparison. With no method
            // loaded, each uses the configuration XML it carries.
            object parsed = _methodData;
            if (parsed == null)
            {
                // If the parse does not yield a MethodData, parsed is not one afterwards and null
                // is passed as the configuration settings.
                XmlUtil.TryParse(settingXML, MethodData.Serializer, out parsed);
            }
            tmpProcessIF.SetConfigSettings(parsed is MethodData
                ? ((MethodData)parsed).ConfigurationXml : null);
            // The configuration settings are applied before the method settings string.
            tmpProcessIF.SetMethodSettings(settingXML);

            // The temporary instance's report data is what the audit trail methods compare.
            return tmpProcessIF.GetReportDataForAuditTrail();
        }

        /// <summary>
        /// The old and new settings are converted independently, each through its own temporary
        /// instance, and the two reports are compared to produce the audit trail text.
        /// </summary>
        public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
        {
            ReportData oldReport = ConvertSettitngToReprotForAuditTrail(oldSettings);
            ReportData newReport = ConvertSettitngToReprotForAuditTrail(newSettings);

            //MethodAuditCreatorFactory 監査証跡処理のカスタマイズを行うにはここの処理を改造する（初期設定ではnewしているだけ）
            return new DataHelper.AuditTrail.AuditTrailApplication(
                new CBM20A.FLD.AuditTrail.MethodAuditCreatorFactory(),
                new DataHelper.AuditTrail.ValueAndUnitComparatorFactory()).GetAuditTrailString(oldReport, newReport);
        }


        /// <summary>
        /// The same comparison as GetMethodSettingsAuditTrail, returned as XML; from this namespace
        /// FLD.AuditTrail and CBM20A.FLD.AuditTrail resolve to the same namespace, so both methods
        /// use the same factory type.
        /// </summary>
        public override string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            ReportData oldReport = ConvertSettitngToReprotForAuditTrail(xmlOldSettings);
            ReportData newReport = ConvertSettitngToReprotForAuditTrail(xmlNewSettings);

            return new DataHelper.AuditTrail.AuditTrailApplication(
                new FLD.AuditTrail.MethodAuditCreatorFactory(),
                new DataHelper.AuditTrail.ValueAndUnitComparatorFactory()).GetAuditTrailXML(oldReport, newReport);
        }


        #region private
        /// <summary>
        /// ConfigDataのXml Serializer
        /// </summary>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            // The static serializers of the data classes are returned, so every call gets the same
            // instance.
            return (ConfigData.Serializer);
        }
        /// <summary>
        /// MethodDataのXml Serializer
        /// </summary>
        protected override XmlSerializer GetMethodDataSerializer()
        {
            return (MethodData.Serializer);
        }
        #endregion
    }
}
