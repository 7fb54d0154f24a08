/*
 * Holds a structured HS20 status snapshot: oven, valve, transfer-line and trap temperatures,
 * pressure, consumables, valve position, per-vial status, errors and a system-check part, plus a
 * private copy of the configuration. Initialize builds every item from scratch, and some defaults
 * and flags follow the config's valve type and model type. Config changes arrive through Update,
 * UpdateConfig, UpdateForStatusUI or CreateChanged; each extracts the config part, applies it, and
 * Update then rebuilds all items before applying the rest. UpdateByHS20Ctrl is the polling path:
 * it copies controller readings into the items, rebuilds the vial list, and ages and prunes
 * hardware error entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;
using Calvetix.GCDriver.Unit;
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.HS20Config;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.GCDriver.HS20Status
{
    public class HS20StatusData : StructDataBase<HS20StatusData>, IStatusData
    {
        public static readonly string DATA_ID = "HS20Status";
        public static readonly string VIAL_STATUS_ID = "VialStatus";
        public static readonly string VIAL_STATUS_COLLECTION_ID = "VialStatusCollection";
        public static readonly string TRANSPORT_STATUS_ID = "TransportStatus";
        public static readonly string SUMMARY_ID = "HS20StatusSummary";
        public static readonly string ERRORS_ID = "ErrorMessages";
        /// <summary>
        /// Vial element IDs are this prefix plus a zero-based position, giving "Vial_0", "Vial_1",
        /// and so on.
        /// </summary>
        public static readonly string VIAL_STATUS_ELEMENT_WITHOUT_NO_ID = "Vial_";

        /// <summary>
        /// The identifier that GetResources answers with resources for this status object itself;
        /// GetIdentifiers lists it first.
        /// </summary>
        private readonly string RESOURCEID_STATUS = "status";

        /// <summary>
        /// Set only in the constructors and afterwards updated in place, so Initialize always reads
        /// the current configuration when it picks defaults and flags.
        /// </summary>
        public HS20ConfigData ConfigData { get; private set; }

        public EnumData HS20StatusSummary { get; private set; }

        public IntData VialNo { get; private set; }

        public DoubleData OvenTempMonitor { get; private set; }

        public DoubleData OvenTempSettings { get; private set; }

        public BoolData OvenTempReady { get; private set; }

        public DoubleData ValveTempMonitor { get; private set; }

        public DoubleData ValveTempSettings { get; private set; }

        public BoolData ValveTempReady { get; private set; }

        public DoubleData TransferLineTempMonitor { get; private set; }

        public DoubleData TransferLineTempSettings { get; private set; }

        public BoolData TransferLineTempReady { get; private set; }

        public EnumData TrapStatus { get; private set; }

        public DoubleData TrapTempMonitor { get; private set; }
        public DoubleData TrapTempSettings { get; private set; }
        public DoubleData TrapWaitTemp { get; private set; }
        public DoubleData TrapHeatTemp { get; private set; }
        public DoubleData TrapCoolTemp { get; private set; }
        public BoolData TrapTempReady { get; private set; }

        public PressureData PressureProfie { get; private set; }

        public HS20Consumables Consumables{get;private set;}

        public HS20ValvePosition ValvePosition { get; private set; }

        public CollectionData<HS20VialStatus> VialStatus { get; private set; }

        public HS20VialStatus TransportStatus { get; private set; }

        public HS20VialStatus InjectorStatus { get; private set; }

        public EnumData HeaterState { get; private set; }

        public HS20ErrorCollection ErrorMessages { get; private set; }

        public HS20SystemCheckStatusData SystemCheck { get; private set; }

        public BoolData Aborting { get; private set; }

        public HS20StatusData(bool gcAssociaction)
             : base(DATA_ID, StatusResource.HS20Status, true, false)
        {
            // With no config supplied, a fresh configuration object is created and only the GC
            // association flag is taken from the caller.
            this.ConfigData = new HS20ConfigData(true, true, true, gcAssociaction);

            this.Initialize();
        }

        public HS20StatusData(HS20ConfigData configData)
            : base(DATA_ID, StatusResource.HS20Status, true, false)
        {
            // The supplied config object is not kept; its value is applied to a new config object
            // through CreateChanged, and the result becomes this object's own config.
            this.ConfigData = new HS20ConfigData(true, true, true, configData.IsGCAssociation).CreateChanged(configData.GetValue()) as HS20ConfigData;
            this.Initialize();
        }

        /// <summary>
        /// Replaces every status item with a new instance holding default values. It runs at
        /// construction and again whenever a config part is applied, so readings, vial rows and
        /// error messages gathered earlier are discarded until the next poll refills them.
        /// </summary>
        private void Initialize()
        {
            // σ文字列取得確認用
            var dummyUnitStrings = new UnitStrings();

            // 状態
            var defaultSummaryStatus = SystemStatusID.NotConnected;

            // The summary starts at NotConnected, so IsConnected returns false and IsOperatable
            // returns false until a poll sets another summary, because Aborting also starts false.
            this.HS20StatusSummary = new EnumData(
                                            SUMMARY_ID,
                                            StatusResource.HS20StatusSummary,
                                            defaultSummaryStatus.ToString(),
                                            typeof(SystemStatusID),
                                            new DefaultEnumResourceProvider(StatusResource.ResourceManager),
                                            true, true);


            // The vial number defaults to 1, allows 0 up to Int32.MaxValue in steps of 1, and has
            // no unit.
            this.VialNo = new IntData(
                              "VialNo",
                              StatusResource.VialNo,
                              1,
                              String.Empty,
                              0,
                              Int32.MaxValue,
                              1,
                              true, true);

            // Temperature items accept any double with a 0.1 step; monitor values start at 0.0
            // here, while the setting values below start at 25.0.
            this.OvenTempMonitor = new DoubleData(
                              "OvenTempMonitor",
                              StatusResource.OvenTempMonitor,
                              0.0,
                              dummyUnitStrings.Get(UnitStrings.Eid.Unit_Celsius),
                              double.MinValue,
                              double.MaxValue,
                              0.1, true, true);

            this.OvenTempSettings = new DoubleData(
                              "OvenTempSettings",
                              StatusResource.OvenTempSettings,
                              25.0,
                              dummyUnitStrings.Get(UnitStrings.Eid.Unit_Celsius),
                              double.MinValue,
                              double.MaxValue,
                              0.1, true, true);

            // Ready flags default to true until the first poll overwrites them.
            this.OvenTempReady = new BoolData(
                               "OvenTempReady",
                               StatusResource.OvenTempReady,
                               true,
                               true, true);

            // Valve temperatures default to 25.0 for the MiddleTemp valve and 150.0 for every other valve
            // type; Initialize runs again after each config update, so a valve type change resets
            // these defaults.
            var isValve200 = this.ConfigData.ValveType.GetEnumValue<HS20ValveType>() == HS20ValveType.MiddleTemp;
            var valueTempDefaultValue = isValve200 ? 25.0 : 150.0;
            this.ValveTempMonitor = new DoubleData(
                              "ValveTempMonitor",
                              StatusResource.ValveTempMonitor,
                              valueTempDefaultValue,
                              dummyUnitStrings.Get(UnitStrings.Eid.Unit_Celsius),
                              double.MinValue,
                              double.MaxValue,
                              0.1, true, true);

            this.ValveTempSettings = new DoubleData(
                              "ValveTempSettings",
                              StatusResource.ValveTempSettings,
                              valueTempDefaultValue,
                              dummyUnitStrings.Get(UnitStrings.Eid.Unit_Celsius),
                              double.MinValue,
                              double.MaxValue,
                              0.1, true, true);

            this.ValveTempReady = new BoolData(
                               "ValveTempReady",
                               StatusResource.ValveTempReady,
                               true,
                               true, true);

            var isLowTransferLine = this.ConfigData.TransferLine.GetEnumValue<HS20TransferType>() == HS20TransferType.Long;
            this.TransferLineTempMonitor = new DoubleData(
                              "TransferLineTempMonitor",
                              StatusResource.TransferLineTempMonitor,
                              25.0,
                              dummyUnitStrings.Get(UnitStrings.Eid.Unit_Celsius),
                              double.MinValue,
                              double.MaxValue,
                              0.1, true, true);

            this.TransferLineTempSettings = new DoubleData(
                              "TransferLineTempSettings",
                              StatusResource.TransferLineTempSettings,
                              25.0,
                              dummyUnitStrings.Get(UnitStrings.Eid.Unit_Celsius),
                              double.MinValue,
                              double.MaxValue,
                              0.1, true, true);

            this.TransferLineTempReady = new BoolData(
                                "TransferLineTempReady",
                                StatusResource.TransferLineTempReady,
                                true,
                                true, true);

            // The trap items pass this flag where the other items pass true, so that flag on every
            // trap item follows whether the model type is Trap.
            var isTrap = this.ConfigData.ModelType.GetEnumValue<HS20InstType>() == HS20InstType.Trap;

            this.TrapStatus = new EnumData(
                                    "TrapStatus",
                                    StatusResource.TrapStatus,
                                    typeof(TrapControlLevel),
                                    new DefaultEnumResourceProvider(StatusResource.ResourceManager),
                                    isTrap, true);

            this.TrapTempMonitor = new DoubleData(
                                        "TrapTempMonitor",
                                        StatusResource.TrapTempMonitor,
                                        25.0,
                                        dummyUnitStrings.Get(UnitStrings.Eid.Unit_Celsius),
                                        double.MinValue,
                                        double.MaxValue,
                                        0.1,
                                        isTrap, true);

            this.TrapTempSettings = new DoubleData(
                                        "TrapTempSettings",
                                        StatusResource.TrapTempSettings,
                                        25.0,
                                        dummyUnitStrings.Get(UnitStrings.Eid.Unit_Celsius),
                                        double.MinValue,
                                        double.MaxValue,
                                        0.1,
                                        isTrap, true);


            this.TrapWaitTemp = new DoubleData(
                                    "TrapWaitTemp",
                                    StatusResource.TrapWaitTemp,
                                    25.0,
                                    dummyUnitStrings.Get(UnitStrings.Eid.Unit_Celsius),
                                    double.MinValue,
                                    double.MaxValue,
                                    0.1,
                                    isTrap,
                                    true);

            this.TrapCoolTemp = new DoubleData(
                                    "TrapCoolTemp",
                                    StatusResource.TrapCoolTemp,
                                    25.0,
                                    dummyUnitStrings.Get(UnitStrings.Eid.Unit_Celsius),
                                    double.MinValue,
                                    double.MaxValue,
                                    0.1,
                                    isTrap,
                                    true);

            this.TrapHeatTemp = new DoubleData(
                                    "TrapHeatTemp",
                                    StatusResource.TrapHeatTemp,
                                    25.0,
                                    dummyUnitStrings.Get(UnitStrings.Eid.Unit_Celsius),
                                    double.MinValue,
                                    double.MaxValue,
                                    0.1,
                                    isTrap,
                                    true);

            this.TrapTempReady = new BoolData(
                                        "TrapTempReady",
                                        StatusResource.TrapTempReady,
                                        true,
                                        isTrap, true);

            // Pressure is bounded below at 0.0 and shown in kPa, unlike the temperatures,
            // which accept any double.
            this.PressureProfie = new PressureData(
                                        "PressureProfileMonitor",
                                        StatusResource.PressureProfileMonitor,
                                        0.0,
                                        dummyUnitStrings.Get(UnitStrings.Eid.Unit_KPa),
                                         0.0,
                                        double.MaxValue,
                                        0.1, true, true);

            this.Consumables = new HS20Consumables();

            this.ValvePosition = new HS20ValvePosition();

            // The collection gets a template element with ID "Default" and starts with no entries;
            // the loop below fills it.
            this.VialStatus = new CollectionData<HS20VialStatus>(
                                    VIAL_STATUS_COLLECTION_ID, StatusResource.VialStatusCollection,
                                    new HS20VialStatus(VIAL_STATUS_ID, StatusResource.VialStatus, "Default"),
                                    true, true,
                                    new IIDData[] { });

            // Twelve placeholders, Vial_0 to Vial_11, exist only until the first poll, which
            // clears them and adds one entry per row the controller reports.
            for(int i = 0; i < 12; i++)
            {
                var vialStatus = new HS20VialStatus(VIAL_STATUS_ID, StatusResource.VialStatus, VIAL_STATUS_ELEMENT_WITHOUT_NO_ID + i.ToString());
                this.VialStatus.Add(vialStatus);
            }

            // Transport and injector status use single vial-status items rather than collection
            // entries, and each poll updates them in place.
            this.TransportStatus= new HS20VialStatus(TRANSPORT_STATUS_ID, StatusResource.TransportStatus);

            this.InjectorStatus = new HS20VialStatus("InjectorStatus", StatusResource.InjectorStatus);


            this.HeaterState = new EnumData(
                                    "HeaterState",
                                    StatusResource.HeaterOn,
                                    typeof(HeaterState),
                                    new DefaultEnumResourceProvider(StatusResource.ResourceManager),
                                    true, true);

            // The error list starts empty and is recreated by every Initialize call, so a config
            // change empties it.
            this.ErrorMessages = new HS20ErrorCollection(new IIDData[] { });

            this.SystemCheck = new HS20SystemCheckStatusData();

            this.Aborting = new BoolData(
                               "Aborting",
                               StatusResource.Aborting,
                               false,
                               true, true);

        }


        /// <summary>
        /// Builds the configuration-only value into a fresh object, and the changed copy is made
        /// from that fresh object.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // 変更されたコンフィグデータだけ更新する
            var configValue = GetConfigValue(value);

            // NOTE: HS20ConfigData は、IIDDataStructが定義されていないので、IValueStructを取得して、直接Updateする
            var newData = new HS20ConfigData(true, true, true, this.ConfigData.IsGCAssociation);
            // Order matters: the current config values are applied first and the extracted changes
            // second, so changed fields overwrite and untouched fields keep their present values.
            newData.Update(this.ConfigData.GetValue());
            newData.Update(configValue);

            // The whole incoming value goes to the changed copy, together with the merged config
            // built above.
            return this.CreateChangedWithParams(value, newData);
        }

        /// <summary>
        /// 更新値からコンフィグ部分を切り出す
        /// コンフィグ部分が無い場合は更新しない
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private IValueAbstruct GetConfigValue(IValueAbstruct value)
        {
            // コンフィグの場合
            if (value.GetID() == this.ConfigData.GetID())
            {
                // The value is itself the config item, so it is used whole.
                return value;
            }

            // Struct全体の場合
            var configValue = value as IValueStruct;
            if (configValue != null)
            {
                // For a struct value, the child carrying the config ID is picked; FirstOrDefault
                // yields null when the struct has no config child.
                return configValue.FirstOrDefault(one => one.GetID() == this.ConfigData.GetID());
            }

            // Any other value carries no config part, so Update skips the config step.
            return null;
        }


        /// <summary>
        /// 外部からの情報を更新
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public override EUpdateResult Update(IValueAbstruct value)
        {
            // 変更されたコンフィグデータだけ更新する
            var configValue = GetConfigValue(value);
            if (configValue != null)
            {
                // The config is updated before Initialize so the rebuilt items use the new valve
                // and model types for their defaults and trap flags.
                this.ConfigData.Update(configValue);
                this.Initialize();
            }

            // The base update runs after the rebuild, so the incoming value lands on the fresh
            // items; running it first would have its results replaced by Initialize.
            return base.Update(value);
        }


        /// <summary>
        /// UC アプリから、常時更新されるデータ
        /// 内部データ変更、イベント処理ともに独立
        /// </summary>
        /// <param name="hs20Ctrl"></param>
        public void UpdateByHS20Ctrl(IHSCtrlStatus hs20Ctrl, bool isSystemCheckReady)
        {
            // With no controller the summary falls back to NotConnected, which IsConnected reports as
            // disconnected; all other fields keep their last values.
            if (hs20Ctrl == null)
            {
                this.HS20StatusSummary.Update(SystemStatusID.NotConnected);
                return;
            }

            HS20Definitions.HS20Status status;
            // The detailed status comes from GetStatus, and the summary comes from the separate
            // GetSystemStatus call below.
            hs20Ctrl.GetStatus(out status);

            // HS20ドライバのステータス情報
            SystemStatusID systemErrorID = default(SystemStatusID);
            SystemStatusSubInfoID systemErrorInfoID = default(SystemStatusSubInfoID);
            hs20Ctrl.GetSystemStatus(ref systemErrorID, ref systemErrorInfoID);

            // The summary is the system status ID reported by the controller, which IsConnected
            // and IsOperatable read later.
            this.HS20StatusSummary.Update(systemErrorID);

            this.VialNo.UpdateByIntValue(status.GetCurrentVialNo());

            this.OvenTempMonitor.UpdateByDoubleValue(status.OvenHeaterStatus.MonitorValue);
            this.OvenTempSettings.UpdateByDoubleValue(status.OvenHeaterStatus.SettingValue);
            this.OvenTempReady.UpdateByBoolValue(status.OvenHeaterStatus.IsReady);

            this.ValveTempMonitor.UpdateByDoubleValue(status.ValveHeaterStatus.MonitorValue);
            this.ValveTempSettings.UpdateByDoubleValue(status.ValveHeaterStatus.SettingValue);
            this.ValveTempReady.UpdateByBoolValue(status.ValveHeaterStatus.IsReady);

            this.TransferLineTempMonitor.UpdateByDoubleValue(status.TransferHeaterStatus.MonitorValue);
            this.TransferLineTempSettings.UpdateByDoubleValue(status.TransferHeaterStatus.SettingValue);
            this.TransferLineTempReady.UpdateByBoolValue(status.TransferHeaterStatus.IsReady);

            this.TrapStatus.Update(status.TrapTempControlStatus.ControlLevel);
            this.TrapTempMonitor.UpdateByDoubleValue(status.TrapTempControlStatus.MonitorValue);
            this.TrapTempSettings.UpdateByDoubleValue(status.TrapTempControlStatus.CurrentSettingValue);
            this.TrapWaitTemp.UpdateByDoubleValue(status.TrapTempControlStatus.WaitingSettingValue);
            this.TrapCoolTemp.UpdateByDoubleValue(status.TrapTempControlStatus.CoolingSettingValue);
            this.TrapHeatTemp.UpdateByDoubleValue(status.TrapTempControlStatus.HeatingSettingValue);
            this.TrapTempReady.UpdateByBoolValue(status.TrapTempControlStatus.IsReady);

            this.PressureProfie.UpdateByDoubleValue(status.Pressure);

            this.Consumables.UpdateByStatus(status);

            this.ValvePosition.UpdateByStatus(status);

            // The vial list is rebuilt on each poll, so the number of entries follows the
            // controller's rows and is not fixed at twelve.
            this.VialStatus.Clear();
            // Rows are sorted by batch line number, and IDs follow the sorted position: rows with
            // line numbers 5, 2 and 9 become Vial_0 for 2, Vial_1 for 5 and Vial_2 for 9.
            var rows = status.OvenHolderStatus.OrderBy(one=>one.BatchLineNumber);
            var index = 0;
            foreach(var row in rows)
            {
                var vialStatus = new HS20VialStatus(VIAL_STATUS_ID, StatusResource.VialStatus, VIAL_STATUS_ELEMENT_WITHOUT_NO_ID + index.ToString());
                ++index;
                vialStatus.UpdateByStatus(row);
                this.VialStatus.Add(vialStatus);
            }

            this.TransportStatus.UpdateByStatus(status.TransportStatus);
            this.InjectorStatus.UpdateByStatus(status.InjectorStatus);

            HeaterState heaterState = default(HeaterState);
            hs20Ctrl.IsHeaterOn(ref heaterState);
            this.HeaterState.Update(heaterState);

            var sysCheckCtrl = hs20Ctrl as IHSSystemCheck;
            // A controller without system-check support ends the poll here, so both the
            // system-check update and the error aging and pruning below are skipped, and error
            // entries do not expire on that path.
            if (sysCheckCtrl == null)
            {
                return;
            }

            HS20SystemCheckStatus systemCheckStatus;
            sysCheckCtrl.GetSystemCheckStatus(out systemCheckStatus);
            this.SystemCheck.UpdateByStatus(systemCheckStatus, isSystemCheckReady);

            // Each poll lowers the time-to-live of every hardware error entry by one step; other
            // entry types are left alone.
            foreach (var one in this.ErrorMessages)
            {
                var hwEr = one as IHS20ErrorData;
                if (hwEr != null)
                {
                    hwEr.DecrimentTTL();
                }
            }

            // Hardware error entries whose IsAlive returns false after the decrement are dropped,
            // while non-hardware entries always stay.
            this.ErrorMessages.RemoveAll(one =>
            {
                return (one is IHS20ErrorData) && (((IHS20ErrorData)one).IsAlive() == false);
            });
        }

        /// <summary>
        /// Aborting counts as operable whatever the summary says; otherwise only HeaterOff, Ready,
        /// NotReady and ExtendEquilibWaitGCReady do.
        /// </summary>
        public bool IsOperatable()
        {
            // When Aborting is set, the summary is not consulted at all.
            if (Aborting.GetBoolValue())
            {
                return true;
            }

            var summaryID = this.HS20StatusSummary.GetEnumValue<SystemStatusID>();
            return (summaryID == SystemStatusID.HeaterOff) || (summaryID == SystemStatusID.Ready) || (summaryID == SystemStatusID.NotReady) || (summaryID == SystemStatusID.ExtendEquilibWaitGCReady);
        }


        #region IStatusData

        /// <summary>
        /// UCのコンフィグXMLの値により、内部データを更新
        /// </summary>
        /// <param name="configXML"></param>
        public void UpdateConfig(string configXML)
        {
            // ConfigDataからXMLを解決
            var one = this.ConfigData.GetXMLResolved(configXML);
            // Nothing happens when the XML does not resolve to a config value.
            if (one == null)
            {
                return;
            }

            // Going through Update means the config is applied and all items are rebuilt.
            this.Update(one);
        }

        /// <summary>
        /// 外部からのコンフィグ状態要求時に応答するコンフィグデータ
        /// </summary>
        /// <returns></returns>
        public IConfigData GetConfig()
        {
            // Returns the live config instance itself, unlike GetResources, which works on a copy.
            return ConfigData;
        }

        /// <summary>
        /// UC 状態情報 XMLを受け付けるか判定
        /// </summary>
        /// <param name="statusXML"></param>
        public bool IsAcceptable(string statusXML)
        {
            // XElement.Parse throws on malformed XML, and the check compares only the root
            // element's local name, without its namespace, against this object's ID.
            var root = XElement.Parse(statusXML);

            return (this.GetID() == root.Name.LocalName);
        }

        /// <summary>
        /// UC 状態情報XMLを更新
        /// </summary>
        /// <param name="statusXml"></param>
        public void UpdateForStatusUI(string statusXML)
        {
            // こっちに来るのは、構造体データ
            var idValueCreator = this.GetValue() as IValueXelementCreator;
            // Without an XML-capable value creator, the status XML is ignored.
            if (idValueCreator == null)
            {
                return;
            }

            var root = XElement.Parse(statusXML);

            IValueAbstruct changed;
            // The success flag from TryCreateChanged is not used; only a null result stops the
            // update.
            idValueCreator.TryCreateChanged(root, out changed);
            if (changed == null)
            {
                return;
            }

            // A config part inside the status XML triggers the same rebuild as UpdateConfig.
            this.Update(changed);
        }

        /// <summary>
        /// コレクションデータのIEnumerable対応
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            return base.GetEnumerator();
        }

        #endregion

        #region IUCKeyValue

        /// <summary>
        /// リソース定義へのアクセスに使われる識別子
        /// </summary>
        /// <returns></returns>
        public List<string> GetIdentifiers()
        {
            // These three identifiers are the ones GetResources recognises; any other identifier
            // gets null.
            return new List<string> { RESOURCEID_STATUS, HS20ConfigData.IDENTIFER_CONFIG, HS20ConfigData.IDENTIFER_INJ };
        }

        /// <summary>
        /// 識別子に合った、UCリソースを返す
        /// </summary>
        /// <param name="identifer"></param>
        /// <returns></returns>
        public IUCResources GetResources(string identifer)
        {
            if (identifer == RESOURCEID_STATUS)
            {
                // Status resources wrap this object itself, with the default value converter.
                return new UCResources(new DefaultValueConverter(), this);
            }
            else if ((identifer == HS20ConfigData.IDENTIFER_CONFIG) || (identifer == HS20ConfigData.IDENTIFER_INJ))
            {
                // Config resources are built on a separate copy filled from the current config
                // value, so the caller never receives the live ConfigData instance.
                var configCopy = new HS20ConfigData(true, true, true, this.ConfigData.IsGCAssociation);
                configCopy.Update(this.ConfigData.GetValue());

                return configCopy.GetResources(identifer);
            }

            return null;
        }


        #endregion

        public bool IsConnected()
        {
           // Every summary value other than NotConnected counts as connected, including error
           // states.
           return (this.HS20StatusSummary.GetEnumValue<SystemStatusID>() != SystemStatusID.NotConnected);
        }
    }
}
