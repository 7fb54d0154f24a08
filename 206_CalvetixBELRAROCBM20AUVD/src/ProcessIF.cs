/*
 * Connects the detector's configuration and method data to the base process interface by
 * overriding its change hooks and queries. One TraceRunInfo, the inherited property manager and a
 * MethodResources object are kept in step: each config or method change is pushed into all of
 * them. Trace counts, trace run info and expected trace data are then answered from TraceRunInfo.
 * Audit trail output is built by turning the old and new method XML into report data through
 * separate ProcessIF instances and comparing the two reports.
 */
using System.Xml.Serialization;

using rcdata = Calvetix.UniversalControl.DataInterfaces;
using rcresource = Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.BELRARO.CBM20A.UVD
{
    /// <remarks>制御部品 ProcessIF ステートチャート機能を クラス化.
    /// </remarks>
    /// <seealso cref="MethodData" />
    /// <seealso cref="ConfigData" />
    public class ProcessIF : Calvetix.BELRARO.DataHelper.RCProcessIFBase<ConfigData, MethodData, MethodPropertyManager, MethodReportManager>
    {
  #region メンバ

        /// <summary>
        /// メソッド画面情報クラスのインスタンス
        /// </summary>
        /// <remarks>①モデル分割を行う部分でインスタンスを生成する</remarks>
        private MethodResources _methodResources;

        /// <summary>
        /// Holds the current config, method and system stop time so that trace counts and run info
        /// are answered from one place.
        /// </summary>
        private TraceRunInfo _traceInfo;

   #endregion

  #region コンストラクタ

        /// <summary>
        /// クラスの生成
        /// </summary>
        public ProcessIF()
        {
            _methodResources = new MethodResources();
            // The method resources get the same property manager that the change hooks update, so
            // those updates are visible through MethodResources.
            _methodResources.PropertyManager = _propManager;
            _traceInfo = new TraceRunInfo();
        }

#endregion

  #region オーバーライドメソッド      
        /// <summary>
        /// ConfigData が変更された。
        /// </summary>
        /// <remarks>
        /// ConfigDataが変更されたときに行う処理を記述する。
        /// </remarks>
        protected override void OnConfigDataChanged()
        {
            // The config is handed to TraceRunInfo before its change notice so that the notice
            // works with the new values.
            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();
            _propManager.Model = _configData.Model;
            _propManager.ModulePort = _configData.ModulePort;
            _propManager.UseRecycleValve = _configData.UseRecycleValve;
            // A config can arrive before any method exists, so the lamp and wavelength mode are
            // copied only when method data is present.
            if (_methodData != null)
            {
                _propManager.Lamp = _methodData.Lamp;
                _propManager.WavelengthMode = _methodData.WavelengthMode;
            }
            // Descriptions are loaded only after every value above has been copied into the
            // property manager.
            _propManager.LoadPropertyDescription();
        }

        /// <summary>
        /// MethodData が 変更された。
        /// </summary>
        /// <remarks>
        /// MethodDataが変更されたときに行う処理を記述する。
        /// </remarks>
        protected override void OnMethodDataChanged()
        {
            // Unlike the config hook, this hook reads _methodData without a null check, so it
            // expects a method to be set.
            _traceInfo.Method = _methodData;
            _traceInfo.NotifyMethodChange();
            _methodResources.DataSource = _methodData;
            _propManager.Lamp = _methodData.Lamp;
            _propManager.WavelengthMode = _methodData.WavelengthMode;
            // Here the descriptions are updated rather than loaded, after the lamp and wavelength
            // mode have been refreshed.
            _propManager.UpdatePropertyDescription();

        }

        /// <summary>
        /// MethodPropertyは、UIからIDで指定された上位のプロパティを取得する。(UIでプロパティの変更通知に使用)
        /// </summary>
        /// <param name="id"></param>
        protected override void OnNotfyMethodPropertyChanged(string id)
        {
            // A single property change still refreshes the trace info, but only the description
            // for the given id is updated.
            _traceInfo.NotifyMethodChange();
            _propManager.UpdatePropertyDescription(id);
        }

        /// <summary>
        /// チャートトレースの数。
        /// </summary>
        protected override int NumChromTraces
        {
            // The trace counts come from TraceRunInfo, so they follow the last config and method
            // pushed into it.
            get { return _traceInfo.NumChromTraces; }
        }

        /// <summary>
        /// AUXトレースの数。
        /// </summary>
        protected override int NumAuxTraces
        {
            get { return _traceInfo.NumAuxTraces; }
        }

        /// <summary>
        /// チャートトレースのトレースランステータス情報を取得する。
        /// </summary>
        /// <param name="traceNumber">トレース番号。</param>
        /// <returns>成功時、トレースランステータス情報を返す。失敗時、nullを返す</returns>
        protected override rcdata.IUCChromTraceRunInfo GetChromTraceRunInfo(int traceNumber)
        {
            return _traceInfo.GetChromTraceRunInfo(traceNumber);
        }


        /// <summary>
        /// AUXトレースのトレースランステータス情報を取得する。
        /// </summary>
        /// <param name="traceNumber">トレース番号。</param>
        /// <returns>成功時、トレースランステータス情報を返す。失敗時、nullを返す</returns>
        protected override rcdata.IUCAuxTraceRunInfo GetAuxTraceRunInfo(int traceNumber)
        {
            return _traceInfo.GetAuxTraceRunInfo(traceNumber);
        }

        /// <summary>
        /// Stop time 取得する
        /// </summary>
        /// <returns></returns>
        protected override double GetStopTime()
        {
            // The method's acquisition stop time is returned only when its use is enabled;
            // otherwise the result is 0, even if the method holds a time.
            if (_methodData.UseAcquisitionStopTime)
            {
                return _methodData.AcquisitionStopTime;
            }
            return 0;
        }

        protected override void OnSystemStopTimeChanged()
        {
            // The system-wide stop time from the base class goes to TraceRunInfo, kept apart from
            // the method's own stop time above.
            _traceInfo.StopTime = base.SystemStopTime;
        }

        /// <summary>
        /// メソッド制御資源 返します。
        /// </summary>
        /// <remarks>
        /// プロパティとしてメソッド制御資源を返します。
        /// </remarks>
        protected override rcresource.IUCResources MethodResources
        {
            get { return _methodResources; }
        }


        protected override void CreateExpectedTraceScaling(int traceNumber, out int scaleType, out double minScaleRange, out double maxScaleRange)
        {
            // Trace numbers start at 1: with two expected traces, 1 and 2 pass, while 0 or 3 throw
            // before the base scaling runs.
            if (traceNumber < 1 || _traceInfo.NumExpectedTraces < traceNumber)
            {
                throw Calvetix.BELRARO.DataHelper.ExceptionHelper.CreateArgumentException("trace number is out of range.", true);//[BELRARO]汎用メッセージ化対応
            }
            base.CreateExpectedTraceScaling(traceNumber, out scaleType, out minScaleRange, out maxScaleRange);
        }

        /// <summary>
        /// 期待値波形用の時間波形（X軸）とA/D波形（Ｙ軸)を返す。
        /// </summary>
        /// <param name="traceNumber"></param>
        /// <param name="time"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        protected override bool CreateExpectedTraceData(int traceNumber, out double[] time, out double[] data)
        {
            time = null;
            data = null;
            // Without a config no trace can be built, so this returns false with both arrays null,
            // before the trace number is checked.
            if (_configData == null) { return false; }
            //パラメータチェック
            if (traceNumber < 1 || _traceInfo.NumExpectedTraces < traceNumber)
            {
                throw Calvetix.BELRARO.DataHelper.ExceptionHelper.CreateArgumentException("trace number is out of range.", true);//[BELRARO]汎用メッセージ化対応
            }
            // Trace number 1 maps to index 0. The as cast yields null when the entry is not an
            // ExpectedTraceInfoHelper, and that null is passed on to TraceDataCreator.
            DataHelper.ExpectedTraceInfoHelper expected = _traceInfo.ExpectedTraceInfo[traceNumber - 1] as DataHelper.ExpectedTraceInfoHelper;
            return TraceDataCreator.CreateExpectedTraceData(_configData, _methodData, expected, out time, out data);
        }

        /// <summary>
        /// メソッド設定XMLから監査証跡用のレポートデータを作成する
        /// </summary>
        /// <param name="settingXML">メソッドのXML</param>
        /// <returns>監査証跡用のレポートデータ</returns>
        private DataHelper.ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
        {
            // A separate instance parses the given XML so this instance's loaded config and method
            // are not replaced. It uses the current method's configuration XML, so both old and
            // new settings are reported against the same configuration; with no method loaded,
            // the configuration XML carried by the settings.
            ProcessIF process = new ProcessIF();
            object parsed = _methodData;
            if (parsed == null)
            {
                DataHelper.XmlUtil.TryParse(settingXML, MethodData.Serializer, out parsed);
            }
            // Anything that is not a MethodData, including the result of a failed parse, gives a
            // null configuration.
            process.SetConfigSettings(parsed is MethodData
                ? ((MethodData)parsed).ConfigurationXml : null);
            process.SetMethodSettings(settingXML);
            // The report reflects the method XML just set on the separate instance, not the method
            // held by this instance.
            return process.GetReportDataForAuditTrail();
        }

        /// <summary>
        /// 変更前後のメソッドのXMLから変更履歴を作成する
        /// </summary>
        /// <param name="oldSettings">変更前のメソッドのXML</param>
        /// <param name="newSettings">変更後のメソッドのXML</param>
        /// <returns>変更履歴</returns>
        public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
        {
            // Each side is converted with its own temporary instance, so the old and new reports
            // do not share state.
            DataHelper.ReportData oldrdata = ConvertSettitngToReprotForAuditTrail(oldSettings);
            DataHelper.ReportData newrdata = ConvertSettitngToReprotForAuditTrail(newSettings);
            // Both audit methods build the same old and new reports and the same application; this
            // one returns text, and GetMethodSettingsAuditTrailXML returns printable XML.
            DataHelper.AuditTrail.AuditTrailApplication ata = new DataHelper.AuditTrail.AuditTrailApplication(new DataHelper.AuditTrail.DefaultAuditTextCreatorFactory("Method"));
            return ata.GetAuditTrailString(oldrdata, newrdata);
        }

        /// <summary>
        /// 変更前後のメソッドのXMLから印字用変更履歴XMLを作成する
        /// </summary>
        /// <param name="xmlOldSettings">変更前のメソッドのXML</param>
        /// <param name="xmlNewSettings">変更後のメソッドのXML</param>
        /// <returns>変更履歴XML（印刷用のXML）</returns>
        public override string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            DataHelper.ReportData oldrdata = ConvertSettitngToReprotForAuditTrail(xmlOldSettings);
            DataHelper.ReportData newrdata = ConvertSettitngToReprotForAuditTrail(xmlNewSettings);
            DataHelper.AuditTrail.AuditTrailApplication ata = new DataHelper.AuditTrail.AuditTrailApplication(new DataHelper.AuditTrail.DefaultAuditTextCreatorFactory("Method"));
            return ata.GetAuditTrailXML(oldrdata, newrdata);
        }

        /// <summary>
        /// ConfigDataのシリアライザーを返す
        /// </summary>
        /// <returns></returns>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }
        /// <summary>
        /// MethodDataのシリアライザーを返す
        /// </summary>
        /// <returns></returns>
        protected override XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }
  #endregion
    }
}
