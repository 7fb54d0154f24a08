/*
 * Holds the HS10 headspace sampler's live status as a tree of typed data items that the host reads
 * and updates. UpdateByHS10Ctrl copies one controller poll into those items: temperatures,
 * pressure, consumables, valves, the per-vial list, modes, the security check and the error list.
 * Update, UpdateConfig and UpdateForStatusUI take values or XML from outside. When those values
 * carry configuration data, Update swaps in the new configuration and rebuilds every item through
 * Initialize before applying the rest. GetIdentifiers and GetResources expose the status and the
 * two configuration views to the UI by identifier.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.ResourceInterfaces;
using Converter = Calvetix.GCUCKeyValue.DefaultValueConverter;

namespace Calvetix.GCDriver.HS10Status
{

    public class HS10StatusData:
        StructDataBase<HS10StatusData>,
        IStatusData
    {
        /// <summary>
        /// Root ID of this data, which IsAcceptable compares against the root element name of
        /// incoming status XML.
        /// </summary>
        public static readonly string DATA_ID = "HS10Status";
        /// <summary>
        /// Every vial entry shares this ID, so its child items get the same IDs in every entry;
        /// only the element ID set from VIAL_STATUS_ELEMENT_WITHOUT_NO_ID tells the entries apart.
        /// </summary>
        public static readonly string VIAL_STATUS_ID = "VialStatus";
        /// <summary>
        /// ID of the collection that holds the per-vial entries.
        /// </summary>
        public static readonly string VIAL_STATUS_COLLECTION_ID = "VialStatusCollection";
        /// <summary>Statusの識別子</summary>
        public static readonly string SUMMARY_ID = "HS10StatusSummary";
        /// <summary>エラー・メッセージリストの識別子</summary>
        public static readonly string ERRORS_ID = "ErrorMessages";
        /// <summary>
        /// Prefix for each vial entry's element ID; the entry's position in the list is appended,
        /// giving Vial_0, Vial_1 and so on.
        /// </summary>
        public static readonly string VIAL_STATUS_ELEMENT_WITHOUT_NO_ID = "Vial_";

        //HS10の設定情報
        public HS10ConfigData ConfigData { get; private set; } 
        //ステータスサマリー情報（HS10StatusSummary）
        public EnumData HS10StatusSummary { get; private set; }
        //現在のバイアル番号（VialNo）
        public IntData VialNo { get; private set; }
        //オーブン温度
        public DoubleData OvenTempMonitor { get; private set; }
        //オーブン温度設定
        public DoubleData OvenTempSettings { get; private set; }
        /// <summary>
        /// Starts as true, so the oven counts as ready until the first poll reports otherwise.
        /// </summary>
        public BoolData OvenTempReady { get; private set; }
        //Monitor Value
        public DoubleData SampleLineTempMonitor { get; private set; }
        //Setting Value
        public DoubleData SampleLineTempSettings { get; private set; }
        //温度ステータス
        public BoolData SampleLineTempReady { get; private set; }
        //Monitor Value
        public DoubleData TransferLineTempMonitor { get; private set; }
        //Setting Value
        public DoubleData TransferLineTempSettings { get; private set; }
        //温度ステータス
        public BoolData TransferLineTempReady { get; private set; }
        //圧力プロファイル
        public PressureData PressureProfie { get; private set; }
        //HS10消耗品
        public HS10Consumables Consumables { get; private set; }
        //バルブ位置
        public HS10ValvePosition ValvePosition { get; private set; }
        //HS10バイアルの状態
        public CollectionData<HS10VialStatus> VialStatus { get; private set; }
        //注入モード
        public EnumData InjectorStatus { get; private set; }
        //ヒーターの状態
        public EnumData HeaterState { get; private set; }
        //エラー・メッセージリスト
        public HS10ErrorCollection ErrorMessages { get; private set; }
        //セキュリティ状態
        public HS10SystemCheckStatusData SystemCheck { get; private set; }
        //中断ステータス
        public BoolData Aborting { get; private set; }

        /// <summary>
        /// Identifier under which GetResources returns this object's own status resources rather
        /// than a configuration view.
        /// </summary>
        private readonly string RESOURCEID_STATUS = "status";

        /// <summary>
        /// Starts from a configuration built with all three flags true, then builds every status
        /// item from it.
        /// </summary>
        public HS10StatusData()
            :base(DATA_ID, StatusResource.HS10Status, true, false)
        {
            ConfigData = new HS10ConfigData(true, true, true);
            Initialize();
        }

        /// <summary>
        /// Copies the given configuration's value into a fresh three-flag configuration instead of
        /// keeping the caller's instance, so later Update calls on ConfigData do not change the
        /// caller's object.
        /// </summary>
        public HS10StatusData(HS10ConfigData configData)
            : base(DATA_ID, StatusResource.HS10Status, true, false)
        {
            ConfigData = new HS10ConfigData(true, true, true).CreateChanged(configData.GetValue()) as HS10ConfigData;
            Initialize();
        }

        /// <summary>
        /// Creates every status item anew with default values, dropping any values read earlier;
        /// both constructors call it, and so does Update whenever the incoming value carries
        /// configuration.
        /// </summary>
        private void Initialize()
        {
            // Supplies the degree Celsius and kPa unit strings for the temperature and pressure
            // items below.
            var unit = new UnitStrings();
            //ステータスサマリー情報（HS10StatusSummary）
            HS10StatusSummary = new EnumData(
              SUMMARY_ID,//ステータスのサマリーID
              StatusResource.HS10StatusSummary,//ステータスのサマリー名
              SystemStatusID.NotConnected.ToString(),//ステータスの初期値
              typeof(SystemStatusID),
              new DefaultEnumResourceProvider(StatusResource.ResourceManager),
              true,//表示可能か
              true//未接続状態を表示するか
              );
            //現在のバイアル番号（VialNo）
            VialNo = new IntData(
              "VialNo",
              StatusResource.VialNo,
              1,
              string.Empty,
              0,  //Min
              int.MaxValue,   //Max
              1,   //Step
              true,//表示可能か
              true //未接続状態を表示するか
              );
            //オーブン温度
            var dUnit = unit.Get(UnitStrings.Eid.Unit_Celsius);
            // The oven monitor starts at 0, while the oven setting and the other line temperatures
            // start at 25.
            OvenTempMonitor = new DoubleData(
              "OvenTempMonitor",
              StatusResource.OvenTempMonitor,
              0,
              dUnit,
              double.MinValue,  //Min
              double.MaxValue,   //Max
              1,   //Step
              true,//表示可能か
              true //未接続状態を表示するか
              );
            //オーブン温度設定
            OvenTempSettings = new DoubleData(
              "OvenTempSettings",
              StatusResource.OvenTempSettings,
              25,
              dUnit,
              double.MinValue,  //Min
              double.MaxValue,   //Max
              1,   //Step
              true,//表示可能か
              true //未接続状態を表示するか
              );
            // The three Ready flags take only an ID, a display name and the three booleans, with
            // no unit or range.
            OvenTempReady = new BoolData(
              "OvenTempReady",
              StatusResource.OvenTempReady,
              true,
              true,
              true
              );
            //温度ステータス
            SampleLineTempMonitor = new DoubleData(
              "SampleLineTempMonitor",
              StatusResource.SampleLineTempMonitor,
              25,
              dUnit,
              double.MinValue,  //Min
              double.MaxValue,   //Max
              1,   //Step
              true,//表示可能か
              true //未接続状態を表示するか
              );
            // Setting values use the same unbounded range and step of 1 as the monitor values.
            SampleLineTempSettings = new DoubleData(
              "SampleLineTempSettings",
              StatusResource.SampleLineTempSettings,
              25,
              dUnit,
              double.MinValue,  //Min
              double.MaxValue,   //Max
              1,   //Step
              true,//表示可能か
              true //未接続状態を表示するか
              );
            SampleLineTempReady = new BoolData(
              "SampleLineTempReady",
              StatusResource.SampleLineTempReady,
              true,
              true,
              true
              );
            //温度ステータス
            TransferLineTempMonitor = new DoubleData(
              "TransferLineTempMonitor",
              StatusResource.TransferLineTempMonitor,
              25,
              dUnit,
              double.MinValue,  //Min
              double.MaxValue,   //Max
              1,   //Step
              true,//表示可能か
              true //未接続状態を表示するか
              );
            // Filled later from the controller's transfer heater status in UpdateByHS10Ctrl.
            TransferLineTempSettings = new DoubleData(
              "TransferLineTempSettings",
              StatusResource.TransferLineTempSettings,
              25,
              dUnit,
              double.MinValue,  //Min
              double.MaxValue,   //Max
              1,   //Step
              true,//表示可能か
              true //未接続状態を表示するか
              );
            // Filled later from the controller's transfer heater IsReady flag.
            TransferLineTempReady = new BoolData(
              "TransferLineTempReady",
              StatusResource.TransferLineTempReady,
              true,
              true,
              true
              );
            //圧力プロファイル
            PressureProfie = new PressureData(
                "PressureProfileMonitor",
                StatusResource.PressureProfileMonitor,
                0,
                unit.Get(UnitStrings.Eid.Unit_KPa),
                0,
                double.MaxValue,
                0.1,
                true,
                true);
            //HS10消耗品
            Consumables = new HS10Consumables();
            //バルブ位置
            ValvePosition = new HS10ValvePosition();
            //HS10バイアルの状態
            VialStatus = new CollectionData<HS10VialStatus>(
                VIAL_STATUS_COLLECTION_ID, 
                StatusResource.VialStatusCollection,
                new HS10VialStatus(VIAL_STATUS_ID, StatusResource.VialStatus, "Default"),
                true,
                true,
                /*GetDeepCloneのnullはエラーなので、 無設定用意しておいてから、設定する= xmlパースで取り扱い易くするため*/
                new IIDData[0]);
            // Seeds six placeholder entries, Vial_0 to Vial_5, so the collection has children
            // before the first poll; UpdateByHS10Ctrl later replaces them with one entry for each
            // oven holder the controller reports.
            for (int i = 0; i < 6; i++)
            {
                // The three-argument constructor marks the vial number as displayable.
                var vialStatus = new HS10VialStatus(VIAL_STATUS_ID, StatusResource.VialStatus, VIAL_STATUS_ELEMENT_WITHOUT_NO_ID + i);
                //明示的に初期化
                VialStatus.Add(vialStatus);
            }
            //注入モード
            InjectorStatus = new EnumData(
              "InjectorStatus",
              StatusResource.InjectorStatus,
              ModeID.Ready.ToString(),
              typeof(ModeID),
              new DefaultEnumResourceProvider(StatusResource.ResourceManager),
              true,
              true);
            //ヒーターの状態
            HeaterState = new EnumData(
              "HeaterState",
              StatusResource.HeaterOn,
              typeof(HeaterState),
              new DefaultEnumResourceProvider(StatusResource.ResourceManager),
              true,
              true);
            //エラー・メッセージリスト
            ErrorMessages = new HS10ErrorCollection(new IIDData[] { });
            // Filled only when the controller also implements IHS10SystemCheck; otherwise it keeps
            // its defaults.
            SystemCheck = new HS10SystemCheckStatusData();
            //中断ステータス
            Aborting = new BoolData(
              "Aborting",
              StatusResource.Aborting,
              false,
              true,
              true
              );
        }

        /// <summary>
        /// HS10Statusの更新
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            var configValue = GetConfigValue(value);
            var newConfigData = new HS10ConfigData(true, true, true);
            newConfigData.Update(configValue);
            return base.CreateChangedWithParams(value, ConfigData);
        }

        /// <summary>
        /// 構成コンフィグ情報をValueStructから抽出
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private IValueAbstruct GetConfigValue(IValueAbstruct value)
        {
            // Case 1: the value is itself the configuration, so it is returned unchanged.
            if (value.GetID() == ConfigData.GetID())
            {
                return value;
            }
            // Case 2: the value is a structure, so the first child whose ID matches the
            // configuration is returned, or null if none does.
            var rootList = value as IValueStruct;
            if (rootList != null)
            {
                return rootList.FirstOrDefault(one => one.GetID() == ConfigData.GetID());
            }
            // Case 3: any other value carries no configuration.
            return null;
        }

        /// <summary>
        /// Splits configuration from status: if configuration is found, ConfigData takes it first
        /// and all items are rebuilt. The base update then writes the incoming values into the
        /// fresh items, so mode-dependent items show current values and not stale ones.
        /// </summary>
        public override EUpdateResult Update(IValueAbstruct value)
        {
            var configValue = GetConfigValue(value);
            if (configValue != null)
            {
                ConfigData.Update(configValue);
                Initialize(); //UIの表示を正常化するためにモード依存項目を初期化する
            }
            return base.Update(value);
        }

        /// <summary>
        /// Reads one snapshot from the controller and pushes it into the items in a fixed order. A
        /// null controller only sets the summary to NotConnected and leaves every other item as it
        /// was.
        /// </summary>
        public void UpdateByHS10Ctrl(IHS10CtrlStatus HS10Ctrl, bool isSystemCheckReady)
        {
            if (HS10Ctrl == null)
            {
                HS10StatusSummary.Update(SystemStatusID.NotConnected);
                return;
            }
            Calvetix.GCDriver.HS10Definitions.HS10Status hs10Status;
            // The bulk status read; the summary, heater state and security check come from
            // separate controller calls.
            HS10Ctrl.GetStatus(out hs10Status);

            SystemStatusID statusID;
            SystemStatusSubInfoID subInfoID;
            HS10Ctrl.GetSystemStatus(out statusID, out subInfoID);

            //ステータスサマリー情報（HS10StatusSummary）
            HS10StatusSummary.Update(statusID);

            // Passes the controller's current vial number straight through, without shifting it to
            // a 0-based index.
            VialNo.UpdateByIntValue(hs10Status.GetCurrentVialNo()); //1始まり

            OvenTempMonitor.UpdateByDoubleValue(hs10Status.OvenHeaterStatus.MonitorValue);//Monitor Value
            OvenTempSettings.UpdateByDoubleValue(hs10Status.OvenHeaterStatus.SettingValue);//Setting Value
            OvenTempReady.UpdateByBoolValue(hs10Status.OvenHeaterStatus.IsReady);//温度ステータス

            // The sample line items read the controller's valve heater status, not a sample line
            // status.
            SampleLineTempMonitor.UpdateByDoubleValue(hs10Status.ValveHeaterStatus.MonitorValue);//Monitor Value
            SampleLineTempSettings.UpdateByDoubleValue(hs10Status.ValveHeaterStatus.SettingValue);//Setting Value
            SampleLineTempReady.UpdateByBoolValue(hs10Status.ValveHeaterStatus.IsReady);//温度ステータス

            TransferLineTempMonitor.UpdateByDoubleValue(hs10Status.TransferHeaterStatus.MonitorValue);//Monitor Value
            TransferLineTempSettings.UpdateByDoubleValue(hs10Status.TransferHeaterStatus.SettingValue);//Setting Value
            TransferLineTempReady.UpdateByBoolValue(hs10Status.TransferHeaterStatus.IsReady);//温度ステータス
            //圧力プロファイル
            //装置の圧力値は0.1単位のため10で割る
            var doublevalue = System.Convert.ToDouble(hs10Status.Pressure) / 10.0;
            // The raw pressure is divided by 10 to get kPa, so a raw 15 becomes 1.5 kPa.
            PressureProfie.UpdateByDoubleValue(doublevalue);
            //HS10消耗品

            Consumables.UpdateByStatus(hs10Status);
            //バルブ位置
            ValvePosition.UpdateByStatus(hs10Status);
            //HS10バイアルの状態 
            VialStatus.Clear();

            // Orders the holders by ScheduleNo, and element IDs come from position in that order.
            // For ScheduleNo values 5, 2 and 9, the holder with 2 becomes Vial_0, 5 becomes Vial_1
            // and 9 becomes Vial_2. The list length follows the controller's holder count, not the
            // six seeded in Initialize.
            var newstatusList = hs10Status.OvenHolderStatus.OrderBy(one => one.ScheduleNo);
            int idCount = 0;
            foreach (var newstatus in newstatusList)
            {
                var data = new HS10VialStatus(VIAL_STATUS_ID, StatusResource.VialStatus, VIAL_STATUS_ELEMENT_WITHOUT_NO_ID + idCount);
                idCount++;
                data.UpdateByStatus(newstatus);
                VialStatus.Add(data);
            }
            
            //注入モード
            InjectorStatus.Update(hs10Status.Mode);
            //ヒーターの状態
            HeaterState heaterState;
            // Heater state comes from a separate call rather than from the bulk status.
            HS10Ctrl.IsHeaterOn(out heaterState);
            HeaterState.Update(heaterState);

            //セキュリティモジュール検証による情報を反映
            if (!(HS10Ctrl is IHS10SystemCheck))
            {
                // A controller without the security check interface ends the update here, so
                // neither SystemCheck nor the error list changes on that path.
                return;
            }
            HS10SystemCheckStatus checkstatus;
            ((IHS10SystemCheck)HS10Ctrl).GetSystemCheckStatus(out checkstatus);
            // isSystemCheckReady comes from the caller and is passed through unchanged.
            SystemCheck.UpdateByStatus(checkstatus,isSystemCheckReady);

            //エラー・メッセージリスト
            var aliveErrors = ErrorMessages.OfType<IHS10ErrorData>().ToList();
            // Every HS10 error loses one TTL step per poll. For an error with a TTL of 2, two
            // polls bring it to 0, and it is removed on the poll where IsAlive turns false.
            foreach (var aliveError in aliveErrors)
            {
                aliveError.DecrimentTTL();//ここでTTLが0になることも許容
            }
            // Only HS10 error entries that are no longer alive are removed; entries of any other
            // type stay in the list.
            ErrorMessages.RemoveAll(one => one is IHS10ErrorData && !((IHS10ErrorData)one).IsAlive());
        }
        /// <summary>
        /// Returns true while aborting regardless of the summary; otherwise it returns true only
        /// for NotReady, HeaterOff, WaitTempReady, Ready or Aborting. NotConnected, Error and any
        /// other status give false.
        /// </summary>
        public bool IsOperatable()
        {
            //操作不可能であることが絶対条件だとピークモニター窓が更新しなくなる
            if (Aborting.GetBoolValue())
            {
                // The abort flag outranks the summary check below.
                return true;
            }
            var status = HS10StatusSummary.GetEnumValue<SystemStatusID>();
            return (status == SystemStatusID.NotReady || //スタンバイ
              status == SystemStatusID.HeaterOff ||  //休止中
              status == SystemStatusID.WaitTempReady ||  //Ready待ち
              status == SystemStatusID.Ready ||  //Ready
              status ==  SystemStatusID.Aborting  //機器処理停止中
              );

        }

        /// <summary>
        /// Resolves the XML against the current configuration. XML that does not resolve to a value
        /// is ignored; a resolved value goes through Update, so it rebuilds the items as a
        /// configuration change would.
        /// </summary>
        public void UpdateConfig(string configXML)
        {
            var newConfig = ConfigData.GetXMLResolved(configXML);
            if (newConfig == null)
            {
                return;
            }
            Update(newConfig);
        }

        /// <summary>
        /// configを返すメソッド
        /// </summary>
        /// <returns></returns>
        public IConfigData GetConfig()
        {
            return ConfigData;
        }

        /// <summary>
        /// Accepts XML only when its root element's local name equals this data's ID, HS10Status.
        /// XElement.Parse throws on malformed XML instead of returning false.
        /// </summary>
        public bool IsAcceptable(string statusXML)
        {
            var xml = XElement.Parse(statusXML);
            return GetID() == xml.Name.LocalName;
        }

        public HS10ConfigData GetHS10Config()
        {
            // Returns a default configuration rather than null if ConfigData is unset.
            return ConfigData ?? new HS10ConfigData();
        }

        /// <summary>
        /// Merges status XML into a copy of the current value, then applies it through Update. It
        /// does nothing if the current value cannot build from XML or the merge yields no result.
        /// </summary>
        public void UpdateForStatusUI(string statusXML)
        {
            var original = GetValue() as IValueXelementCreator;
            if (original == null)
            {
                return;
            }
            var xml = XElement.Parse(statusXML);
            IValueAbstruct resolvedTarget;
            original.TryCreateChanged(xml, out resolvedTarget);
            if (resolvedTarget == null)
            {
                return;
            }
            Update(resolvedTarget);
        }

        /// <summary>
        /// IDataXMLCompatibleでは列挙不要
        /// </summary>
        /// <returns></returns>
        public new System.Collections.IEnumerator GetEnumerator()
        {
            // Hides the base enumerator with new but returns the same enumeration.
            return base.GetEnumerator();
        }

        public List<string> GetIdentifiers()
        {
            // Lists the three identifiers that GetResources answers; any other identifier gets
            // null.
            return new List<string>() { RESOURCEID_STATUS, HS10ConfigData.IDENTIFER_CONFIG, HS10ConfigData.IDENTIFER_INJ };
        }

        public IUCResources GetResources(string identifer)
        {
            if (identifer == (RESOURCEID_STATUS))
            {
                // Status resources wrap this object itself, using the default value converter.
                return new UCResources(new Converter(), this);
            }
            if (identifer == HS10ConfigData.IDENTIFER_CONFIG || identifer == HS10ConfigData.IDENTIFER_INJ)
            {
                // Configuration resources are built from a fresh copy that carries the current
                // values, so the caller never receives ConfigData itself.
                var newConfig = new HS10ConfigData(true, true, true);// 中はGetValue始末使えない
                newConfig.Update(ConfigData.GetValue());//中身はいれて、enableを配置換え
                return newConfig.GetResources(identifer);   
            }
            return null;
        }

        public bool IsConnected()
        {
            // Any summary other than NotConnected, Error included, counts as connected.
            return HS10StatusSummary.GetEnumValue<SystemStatusID>() != SystemStatusID.NotConnected;
        }
    }

    //HS10の提供するバルブ位置は表示値をそのままキーにして行うには表示引数が不足するため、enumとして自前でリソースプロバイダを提供する。
    class SixValvePositionResourceProvider : IEnumResourceProvider
    {
        /// <summary>
        /// Names the two valves; the name becomes the suffix of every resource key this provider
        /// looks up.
        /// </summary>
        internal enum ValveTypes { V1, V2}
        /// <summary>
        /// Lookups go to the status resources; the valve type picks which entry of each pair is
        /// read.
        /// </summary>
        private System.Resources.ResourceManager _resourceManager = StatusResource.ResourceManager;
        /// <summary>
        /// Set once in the constructor and never changed.
        /// </summary>
        private ValveTypes _valveType;
        public SixValvePositionResourceProvider(ValveTypes valveType)
        {
            _valveType = valveType;
        }
        /// <summary>
        /// Builds the key enumName_enumValue_valveType, so "Pos" and "A" for valve V1 look up
        /// "Pos_A_V1". If the resource manager returns null for that key, the raw enum value is
        /// returned.
        /// </summary>
        public string Get(string enumName, string enumValue)
        {
            var key = enumName + "_" + enumValue + "_" + _valveType;
            var source = _resourceManager != null ? _resourceManager.GetString(key) : enumName;
            return source ?? enumValue;
        }
    }
}
