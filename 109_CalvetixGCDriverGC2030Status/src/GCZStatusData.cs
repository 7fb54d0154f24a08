/*
 * Models the whole status tree of a connected GC, plus the record of a single device error.
 * GCZStatusData owns a private configuration copy and builds one status group per module family
 * from it. When an incoming value carries configuration, it rebuilds those groups before applying
 * the value. UpdateByGCZCtrl polls a device controller into each group in turn; the class also
 * serves resources by identifier and resolves category strings to individual module nodes.
 * GCZErrorData keeps one error's fields and a countdown, and turns them into an ExtErrorData with
 * a title, a warning/error type and a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCUCKeyValue;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.Unit;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCKeyValueMetaData;
using System.Xml.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCInfrastructureServices;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.GC2Def;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.GCDriver.GC2030Status
{
    /// <summary>
    /// 接続されたGCのステーション情報を管理するクラス<para/>
    /// Management class of connected GC's station information
    /// </summary>
    /// <remarks>
    /// Manages the GC connected to the driver.
    /// Regularly monitors the current status of the device and detects changes.
    /// </remarks>
    public class GCZStatusData : StructDataBase<GCZStatusData>, IStatusData
    {
        #region Prpoerty & member
        /// <summary>
        /// ステータス情報のディクショナリで規定される、ステータスデータのインスタンスID<para/>
        /// Instance ID of status data, prescribed in status information dictionary
        /// </summary>
        public static readonly string DATA_ID = "GCZStatus";

        /// <summary>Instrument status resource identifier</summary>
        private readonly string RESOURCEID_STATUS = "status";

        /// <summary> GCコンフィグレーションのインスタンス<para/>
        /// Instance of GC configuration
        /// </summary>
        public GCZConfigData ConfigData { get; private set; }

        /// <summary>Stored status of GC system</summary>
        public GCSystemStatus SystemStatus { get; private set; }

        /// <summary>Element for holding the status value of an auto sampler</summary>
        public GCAOCsStatus AOCsStatus { get; private set; }

        /// <summary>Element for holding the status value of an injector</summary>
        public GCInjsStatus InjsStatus { get; private set; }

        /// <summary>Element for holding the status value of the detector</summary>
        public GCDetectorsStatus DetsStatus { get; private set; }

        /// <summary>GC oven status data</summary>
        public GCOvenStatus OvenStatus { get; private set; }

        /// <summary>GC heater status</summary>
        public GCHeatersStatus HeatersStatus { get; private set; }

        /// <summary>APCs status</summary>
        public GCAPCsStatus APCsStatus { get; private set; }

        /// <summary>AFTs status</summary>
        public GCAFTsStatus AFTsStatus { get; private set; }

        /// <summary>
        /// Set from outside through SetSystemCheckPerforming, and combined with the internal
        /// SystemCheck state in IsAllSystemChecking.
        /// </summary>
        private bool _isInExtSystemChecking = false;

        /// <summary>
        /// 内部や外部のSystemCheckのランの状況を取得する
        /// Obtain the run status of internal or external SystemCheck
        /// </summary>
        /// <returns></returns>
        private bool IsAllSystemChecking()
        {
            // True if either an external system check was reported or the internal SystemCheck
            // reports a run in progress.
            return this._isInExtSystemChecking
                || this.SystemStatus.SystemCheck.IsInRun();
        }

        #endregion // Prpoerty & member

        #region Constractor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>
        /// Build an instance of GCZStatus class.
        /// In this constructor, values are set to each element with GC custom values.
        /// </remarks>
        public GCZStatusData()
            : base(DATA_ID, StatusResource.Status, true, true)
        {
            // This object always owns its own configuration instance, which Initialize and Update
            // then work on.
            this.ConfigData = new GCZConfigData(true, true);
            Initialize();
        }

        /// <summary> 構築 </summary>
        /// <param name="config">Configuration data</param>
        public GCZStatusData(GCZConfigData config)
            : base(DATA_ID, StatusResource.Status, true, true)
        {
            this.ConfigData = new GCZConfigData(true, true);
            // Copies the values of the given configuration into its own instance instead of
            // keeping the passed object.
            this.ConfigData.Update(config.GetValue());
            Initialize();
        }

        #endregion // Constractor

        /// <summary>
        /// ステータス実体データの初期化<para/>
        /// 各ステータスデータの構造を初期化を行い、配下のデータ項目を全て初期化データにして返すとステータスデータが初期化できます
        /// Initialization of status entity data
        /// Initialize the structure of each status data and return all the subordinate data items as initialization data.
        /// </summary>
        private void Initialize()
        {
            // GCシステム / GC system
            this.SystemStatus = new GCSystemStatus(this.ConfigData);

            // オートサンプラ / Auto sampler
            this.AOCsStatus = new GCAOCsStatus(this.ConfigData.Modules.GCAutoSamplers);

            // インジェクタ / Injector
            this.InjsStatus = new GCInjsStatus(this.ConfigData);

            // 検出器 / Detector
            this.DetsStatus = new GCDetectorsStatus(this.ConfigData.Modules.GCDets, this.ConfigData.Modules.GCInjs);

            // オーブン / Oven
            this.OvenStatus = new GCOvenStatus(this.ConfigData.GCConfig.GCCRG);

            // The result of this call is not used.
            this.ConfigData.Modules.GCDets.ECDMaxTemp.GetEnumValue();

            // ヒータ / Heater
            this.HeatersStatus = new GCHeatersStatus(this.ConfigData.Modules.GCHeaters);

            // APCs
            this.APCsStatus = new GCAPCsStatus(
                this.ConfigData.GCGeneral.PressUnitMax,
                this.ConfigData.Modules.GCAPCs);

            // AFTs
            this.AFTsStatus = new GCAFTsStatus(this.ConfigData);
        }


        /// <summary>
        /// ステータスの定義に必要な情報を持っているCreatorの情報を検証する
        /// </summary>
        /// <param name="value">アップデートに使用する情報</param>
        /// <returns>変更したステータスの情報</returns>
        public override IIDData CreateChanged(
            IValueAbstruct value)
        {
            // Supplies the configuration as the single extra parameter.
            return base.CreateChangedWithParams(
                value
                , this.ConfigData // 定義の生成のために必要なもの Necessary things for creation of definition
            );
        }

        /// <summary>
        /// 全てのモジュールの動作が可能かどうか を返す。<para/>
        /// 内部的にはSystemStatusのみから、判断している。
        /// </summary>
        /// <returns>true：操作可能、false：操作不可能</returns>
        public bool IsOperatable()
        {
            // Operation is allowed only when the current system state permits direct module
            // control and no internal or external system check is running.
            EGCUCStatus gcuc = this.SystemStatus.SystemStatus.GetEnumValue();
            GCUCStatusService stu = new GCUCStatusService();
            return stu.CanModulesDirectControl(gcuc)
                && !this.IsAllSystemChecking();
        }

        /// <summary>
        /// Configに該当するValueを返す
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private IValueAbstruct GetConfigValue(IValueAbstruct value)
        {
            // The value may be the configuration itself, or a structure holding it as a direct
            // child. If no child matches, FirstOrDefault gives null, and any other kind of value
            // also gives null.
            if (value.GetID() == this.ConfigData.GetID())
            {
                return value;
            }
            IValueStruct valueStruct = value as IValueStruct;
            if (valueStruct != null)
            {
                return valueStruct.FirstOrDefault(one => one.GetID() == this.ConfigData.GetID());
            }
            return null;
        }

        /// <summary>
        /// ステータス定義及びステータス実体データのUpdateを実行する。
        /// </summary>
        /// <param name="value">ステータスデータ</param>
        /// <returns>ステータスデータのアップデートが実行されたか否か</returns>
        public override EUpdateResult Update(IValueAbstruct value)
        {
            // Order matters here: the configuration is applied first, then every status group is
            // rebuilt from it, and only then is the full value applied to the new structure.
            // Groups created by Initialize replace the old objects, so values held in the previous
            // groups are not carried over.
            IValueAbstruct config = this.GetConfigValue(value);
            if (config != null)
            {
                this.ConfigData.Update(config);
                this.Initialize();
            }
            return base.Update(value);
        }

        /// <summary>
        /// ステータスUIのみのアップデート
        /// </summary>
        /// <param name="statusXML"></param>
        public void UpdateForStatusUI(string statusXML)
        {
            // Without an XElement-capable creator the call does nothing.
            IValueXelementCreator vxCreator = this.GetValue() as IValueXelementCreator;
            if (vxCreator == null)
            {
                return;
            }
            try
            {
                // Any exception from parsing, change creation or the update is caught and
                // discarded, so no exception leaves this method.
                XElement xml = XElement.Parse(statusXML);
                IValueAbstruct update;
                vxCreator.TryCreateChanged(xml, out update);
                if (update == null)
                {
                    return;
                }
                this.Update(update);
            }
            catch
            {
                // 失敗
            }
        }


        #region Public method
        /// <summary>
        /// 列挙する
        /// </summary>
        /// <returns>列挙子</returns>
        public new System.Collections.IEnumerator GetEnumerator()
        {
            // `new` hides the base enumerator on this type, but the work is delegated unchanged.
            return base.GetEnumerator();
        }

        /// <summary>
        /// 使用可能なID<para/>
        /// Available ID
        /// </summary>
        /// <returns> GCZが提供するIDの一覧 <para/> List of IDs provided by GCZ </returns>
        public List<string> GetIdentifiers()
        {
            // These two identifiers are the only ones GetResources answers with a value.
            return new List<string>()
            {
                RESOURCEID_STATUS
                ,GCZConfigData.IDENTIFER_CONFIG
            };
        }

        /// <summary>
        /// 装置ステータス情報を、UC共通で規定された方式で通知する。
        /// </summary>
        /// <param name="identifer">リソースのID</param>
        /// <returns>ステータス情報文字列</returns>
        public IUCResources GetResources(string identifer)
        {
            // An optional setting picks the ID converter for the status resource:
            // DefaultValueConverter when KeyValueIDisXMLID is set, otherwise
            // GCZStatusValueIDConverter built over this object.
            GC2030OptionalSettings opt = new GC2030OptionalSettings();
            if (identifer == this.RESOURCEID_STATUS)
            {
                if (opt.KeyValueIDisXMLID)
                {
                    return new UCResources(new DefaultValueConverter(), this);
                }
                return new UCResources(new GCZStatusValueIDConverter(this), this);
            }
            else if (identifer == GCZConfigData.IDENTIFER_CONFIG)
            {
                // Configuration requests are delegated to the configuration object, with the same
                // identifier.
                return this.ConfigData.GetResources(identifer);
            }
            // Any other identifier, including null, yields null.
            return null; // 無い場合 / If not
        }

        /// <summary>
        /// XMLで設定値を変更するための処理
        /// </summary>
        /// <param name="configXML">XMLに記述された設定値</param>
        public void UpdateConfig(string configXML)
        {
            // XML that cannot be resolved to a value is ignored. A resolved value goes through
            // Update, which rebuilds the status groups from the new configuration.
            IValueAbstruct value = this.ConfigData.GetXMLResolved(configXML);
            if (value == null)
            {
                return;
            }
            this.Update(value);
        }

        /// <summary>
        /// 構成データを返す
        /// </summary>
        /// <returns>構成データ</returns>
        public IConfigData GetConfig()
        {
            return this.ConfigData;
        }

        /// <summary>
        /// 取得したステータスがこのデータ向けかを調べる
        /// </summary>
        /// <param name="statusXML">GC装置ステータス情報(XML方式)</param>
        public bool IsAcceptable(string statusXML)
        {
            // XElement.Parse throws on malformed XML. Only the local name is compared, so a
            // namespace on the root element does not matter; for example, a root named GCZStatus
            // matches an object whose ID is GCZStatus.
            XElement xml = XElement.Parse(statusXML);
            return this.GetID() == xml.Name.LocalName;
        }

        /// <summary> GCZを使用ステータスの情報にアップデートする </summary>
        /// <param name="gczCtrl">更新するGCZ</param>
        /// <param name="isPreviewRun">Previewランの実行かどうか(GCZから取得できないフラグ)</param>
        /// <param name="readyToRun">実行可能状態かどうか(GCZから取得できないフラグ)</param>
        /// <param name="currentSystemCheckRunning">SystemCheckが実行中かどうか(GCZから取得できないフラグ)</param>
        public void UpdateByGCZCtrl(CBMObjZ gczCtrl, bool isPreviewRun, bool readyToRun, bool currentSystemCheckRunning)
        {
            // The system group also receives the preview-run, ready-to-run and system-check flags
            // that the device cannot report; every other group reads only from the controller.
            this.SystemStatus.UpdateBy(gczCtrl, isPreviewRun, readyToRun, currentSystemCheckRunning);

            this.AOCsStatus.UpdateBy(gczCtrl);

            this.InjsStatus.UpdateBy(gczCtrl);

            this.DetsStatus.UpdateBy(gczCtrl);

            this.OvenStatus.UpdateBy(gczCtrl);

            this.HeatersStatus.UpdateBy(gczCtrl);

            this.APCsStatus.UpdateBy(gczCtrl);

            this.AFTsStatus.UpdateBy(gczCtrl);
        }

        /// <summary>
        /// GCZで、セルフチェックが実施されたかどうか
        /// </summary>
        /// <param name="isSystemCheckPerforming">実施されたかどうか</param>
        public void SetSystemCheckPerforming(bool isSystemCheckPerforming)
        {
            // This value stays in force until the next call, and IsOperatable reads it through
            // IsAllSystemChecking.
            this._isInExtSystemChecking = isSystemCheckPerforming;
        }

        /// <summary>
        /// 指定したカテゴリの情報返す
        /// </summary>
        /// <param name="category">カテゴリ</param>
        /// <returns>見つかった場合、パラメータ、見つからない場合はnull</returns>
        public IIDDataStruct Find(string category)
        {
            // The literal "config" returns the configuration node itself.
            if (category == "config")
            {
                return this.ConfigData;
            }
            if (category == GCModuleInfoIDs.GC_SYSTEM_OVEN)
            {
                // The oven category gets a new wrapper on every call, combining the system and
                // oven groups under that category as both ID and name.
                return new StructData(category, category, true, false, this.SystemStatus, this.OvenStatus);
            }
            if (category == GCModuleInfoIDs.LINE1_COLUMN_L
                || category == GCModuleInfoIDs.LINE1_COLUMN_R
                || category == GCModuleInfoIDs.LINE2_COLUMN_L
                || category == GCModuleInfoIDs.LINE2_COLUMN_R)
            {
                // Column categories get an empty new structure on every call.
                return new StructData(category, category, false, false);
            }
            // The parsers are tried in a fixed order: injector, detector, AOC, APC, AFT, then
            // heater. The first one that recognises the category decides the result, and if no
            // module in that group matches, the result is null rather than a fall-through to the
            // next parser.
            GCModuleInfoIDs ids = new GCModuleInfoIDs();
            // インジェクタ
            InjNo? injPort = ids.IsInj(category);
            if (injPort != null && injPort.HasValue)
            {
                return this.InjsStatus.OfType<InjStatus>().FirstOrDefault(one => one.GetInjNo() == injPort.Value);
            }
            // ディテクタ
            DetNo? detPort = ids.IsDet(category);
            if (detPort != null && detPort.HasValue)
            {
                return this.DetsStatus.OfType<DetStatus>().FirstOrDefault(one => one.GetPortNo() == detPort.Value);
            }
            // AOC
            EAOCType? aocType = ids.IsAOC(category);
            if (aocType != null && aocType.HasValue)
            {
                return this.AOCsStatus.OfType<AOCStatus>().FirstOrDefault(one => one.GetAOCType() == aocType.Value);
            }
            // APC
            FlowPort_General? apcPort = ids.IsAPC(category);
            if (apcPort != null && apcPort.HasValue)
            {
                // Uses APCStatus.GetPortNo, so the first APC configured on that port is returned.
                return this.APCsStatus.OfType<APCStatus>().FirstOrDefault(one => one.GetPortNo() == apcPort.Value);
            }
            // AFT
            AFTNo? aftPort = ids.IsAFT(category);
            if (aftPort != null && aftPort.HasValue)
            {
                return this.AFTsStatus.OfType<AFTStatus>().FirstOrDefault(one => one.GetAFTNo() == aftPort.Value);
            }
            // Heater
            HeaterPort? heaterPort = ids.IsHeater(category);
            if (heaterPort != null && heaterPort.HasValue)
            {
                return this.HeatersStatus.OfType<HeaterStatus>().FirstOrDefault(one => one.GetPortNo() == heaterPort.Value);
            }
            // A category that no parser recognises gives null.
            return null;
        }
        #endregion // Public method
    }

    /// <summary>GCZステータスデータに入れられる、ステータスデータのインターフェイス</summary>
    public class GCZErrorData : StructDataBase<GCZErrorData>, IGCZErrorData
    {
        /// <summary>
        /// Stored so that CreateChanged can rebuild the object and Create can format titles.
        /// </summary>
        private string _systemName = string.Empty;
        /// <summary>
        /// The starting value of 10 is replaced in Initialize by the configured ErrorTTL.
        /// </summary>
        private int _errorTTL = 10;

        #region Property & member

        /// <summary>エラー保持制御のためのGUID</summary>
        public StringData ErrorGUID { get; private set; }

        /// <summary>HWエラーか否かのフラグ</summary>
        public BoolData IsHWError { get; private set; }

        /// <summary>エラーメッセージの製作に使用するエラーID</summary>
        public IntData MessageID { get; private set; }

        /// <summary>エラーメッセージの製作に使用する浮動小数点数の値</summary>
        public DoubleData Value { get; private set; }

        /// <summary>エラーが発生したUTCを示す</summary>
        public UTCDateTimeData UTCTime { get; private set; }

        #endregion // Property & member

        #region Constractor

        /// <summary>構築</summary>
        /// <param name="systemName">システムの名称</param>
        public GCZErrorData(string systemName)
            : base("GCZError", string.Format(StatusResource.GCZError_Format, systemName), true, true)
        {
            this._systemName = systemName;
            // Initialize runs for each new instance, which also resets the TTL and stamps UTCTime
            // with the current UTC time.
            this.Initialize();
        }

        #endregion // Constractor

        /// <summary>
        /// 状態データの定義に必要な情報を持っているCreatorの情報を検証する。
        /// </summary>
        /// <param name="value">アップデートに使用する情報</param>
        /// <returns>変更した状態の情報</returns>
        public override IIDData CreateChanged(
            IValueAbstruct value)
        {
            // The system name is the only extra parameter supplied.
            return base.CreateChangedWithParams(
                value
                , this._systemName
            );
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // Every entry ID is derived from this object's ID combined with the property
            // expression.
            EntryIDCreator idCreator = new EntryIDCreator(this.GetID());
            GC2030OptionalSettings opt = new GC2030OptionalSettings();
            this._errorTTL = opt.ErrorTTL;

            // エラーGUID / Error GUID
            this.ErrorGUID = new StringData(
                idCreator.Create<StringData>(() => this.ErrorGUID), StatusResource.ErrorGUID,
                string.Empty, true, true);

            // HWエラーか否か / Is HW error
            this.IsHWError = new BoolData(idCreator.Create<BoolData>(() => this.IsHWError), StatusResource.IsHWError, true, true, true);

            // エラーメッセージID(コード) / Error message ID(code)
            this.MessageID = new IntData(idCreator.Create<IntData>(() => this.MessageID), StatusResource.ErrorMessageID, 0
                , string.Empty, int.MinValue, int.MaxValue, 1
                , true
                , true);

            // エラーメッセージ置き換え用値 / Error message replacement value
            this.Value = new DoubleData(idCreator.Create<DoubleData>(() => this.Value), StatusResource.ErrorValue, 0.0
                , string.Empty, Convert.ToDouble(float.MinValue), Convert.ToDouble(float.MaxValue), 0.00001,
                true,
                true);

            // エラー発生UTC / Error occurrence UTC
            this.UTCTime = new UTCDateTimeData(idCreator.Create<UTCDateTimeData>(() => this.UTCTime), StatusResource.ErrorTime, DateTime.UtcNow, true, true);
        }

        /// <summary>TTLを減らす</summary>
        public void DecrimentTTL()
        {
            // The countdown stops at zero and never goes negative; for example, with a TTL of 3,
            // three calls bring it to 0, after which IsAlive returns false and further calls
            // change nothing.
            if (this._errorTTL <= 0)
            {
                return;
            }
            this._errorTTL--;
        }

        /// <summary>
        /// 無効になるまでの時間が残っているか否かを返す
        /// </summary>
        /// <returns>残っているか否か</returns>
        public bool IsAlive()
        {
            return (0 < this._errorTTL);
        }

        /// <summary>SystemHubのErrorMessageIDの仕様で、エラーメッセージのIDを作成する</summary>
        /// <returns>エラーメッセージのID</returns>
        private string CreateErrorMessageID()
        {
            // For example, a hardware error with message ID 42 gives "HW_42", and a non-hardware
            // one gives "NonHW_42".
            string id = this.IsHWError.GetBoolValue() ? "HW_" : "NonHW_";
            return id + this.MessageID.GetIntValue().ToString();
        }

        /// <summary>SystemHubに投げる、エラー情報を製作する</summary>
        /// <returns>製作結果</returns>
        public ExtErrorData Create()
        {
            GCZHwErrorResourceProvider hws = new GCZHwErrorResourceProvider();
            int errCode = this.MessageID.GetIntValue();
            // Convert.ToUInt16 throws OverflowException for codes below 0 or above 65535, even
            // though MessageID accepts the full int range.
            ushort decErr = Convert.ToUInt16(errCode); // A12:ドキュメント上Floatとされているが、ErrorCodeの型を見るとUInt16
            DoubleFloatConverter conv = new DoubleFloatConverter();

            bool isHwError = this.IsHWError.GetBoolValue();
            // The message text comes from the resource provider and is looked up by the hardware
            // flag, the 16-bit code and the value converted to float.
            string msg = hws.Get(
                isHwError
                , decErr
                , conv.ToFloat(this.Value.GetDoubleValue())
                );

            // The same warning test chooses both the title format and the error type, so a warning
            // always gets the warning title together with the Warning type.
            string title = hws.IsWarning(isHwError, decErr) ? 
                string.Format(StatusResource.GCZWarning_Format, this._systemName) 
                : string.Format(StatusResource.GCZError_Format, this._systemName);

            ExtErrorData.ExtErrorType type = hws.IsWarning(isHwError, decErr)
                ? ExtErrorData.ExtErrorType.Warning : ExtErrorData.ExtErrorType.Error;

            // The original int code is passed alongside the formatted message ID built from the
            // same code.
            return new ExtErrorData(
                SupportedDevices.EDllID.GCZ,
                this.ErrorGUID.GetStringValue(),
                type,
                title,
                isHwError,
                errCode,
                msg,
                this.CreateErrorMessageID()
                );
        }
    }
}
