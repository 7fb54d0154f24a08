/*
 * Builds the set of HS20 commands the driver exposes, pairing each command ID with a performer or
 * command object that calls the device, and owns the HS20 configuration that shapes them.
 * SetHS20Ctrl has to come before GetCommandCollection, because each performer captures the control
 * reference when it is built, and a later SetHS20Ctrl does not reach commands already handed out.
 * Temperature commands take their ranges from the config when the list is built, whereas the
 * system-check result command keeps the config object itself. The config's model type decides
 * which valve and counter commands are included.
 */
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCKeyValue;
using System.Linq;
using System.Collections.Generic;

namespace Calvetix.GCDriver.HS20DirectControl
{
    /// <summary>
    /// コマンドプロバイダクラス
    /// </summary>
    public class HS20CommandProvider : ICommandProvider
    {
        /// <summary>
        /// <para>デバイス識別用のIDです。</para>
        /// <para>HS20を表す識別子です</para>
        /// </summary>
        public static readonly string DEVICE_ID = "HS20";

        /// <summary>
        /// ヒーターON/OFFのコマンドIDです
        /// </summary>
        public static readonly string ID_HEATERON = "HeaterOn";
        /// <summary>
        /// オーブン温度コマンドIDです
        /// </summary>
        public static readonly string ID_SET_OVETN_TEMP = "SetOvenTemp";
        /// <summary>
        /// バルブ温度コマンドIDです
        /// </summary>
        public static readonly string ID_SET_VALVE_TEMP = "SetValveTemp";
        /// <summary>
        /// 移送ライン温度コマンドIDです
        /// </summary>
        public static readonly string ID_SET_TRANSFERLINE_TEMP = "SetTransferLineTemp";
        /// <summary>
        /// トラップ温度コマンドIDです
        /// </summary>
        public static readonly string ID_SET_TRAP_WAIT_TEMP = "SetTrapWaitTemp";
        /// <summary>
        /// バルブON/OFF要求コマンドIDの親文字列です
        /// </summary>
        public static readonly string ID_SET_VALVE_ONOFF_PARENT = "SetValveOnOff";
        /// <summary>
        /// バルブON/OFF要求コマンドIDを分割するための文字列です
        /// </summary>
        public static readonly string ID_SET_VALVE_ONOFF_DELIMITOR = "_";
        /// <summary>
        /// バルブリセット要求コマンドの識別子です
        /// </summary>
        private const string ID_VALVE_RESET = "ResetValve";
        /// <summary>
        /// カウンタ(インジェクション)リセット要求コマンドの識別子です
        /// </summary>
        private const string ID_CONSUMABLES_RESET_INJECTION = "ResetConsumables_Injection";
        /// <summary>
        /// カウンタ(V1)リセット要求コマンドの識別子です
        /// </summary>
        private const string ID_CONSUMABLES_RESET_V1 = "ResetConsumables_V1";
        /// <summary>
        /// カウンタ(V2)リセット要求コマンドの識別子です
        /// </summary>
        private const string ID_CONSUMABLES_RESET_V2 = "ResetConsumables_V2";
        /// <summary>
        /// カウンタ(ニードル)リセット要求コマンドの識別子です
        /// </summary>
        private const string ID_CONSUMABLES_RESET_NEEDLE = "ResetConsumables_Needle";
        /// <summary>
        /// カウンタ(ループバルブ)リセット要求コマンドの識別子です
        /// </summary>
        public static readonly string ID_CONSUMABLES_RESET_LOOP = "ResetConsumables_Loop";
        /// <summary>
        /// カウンタ(トラップ)リセット要求コマンドの識別子です
        /// </summary>
        public static readonly string ID_CONSUMABLES_RESET_TRAP = "ResetConsumables_Trap";
        /// <summary>
        /// カウンタ(サンプルバイアル 1)リセット要求コマンドの識別子です
        /// </summary>
        public static readonly string ID_CONSUMABLES_RESET_SV1 = "ResetConsumables_SV1";
        /// <summary>
        /// カウンタ(サンプルバイアル 2)リセット要求コマンドの識別子です
        /// </summary>
        public static readonly string ID_CONSUMABLES_RESET_SV2 = "ResetConsumables_SV2";
        /// <summary>
        /// カウンタ(サンプルバイアル 3)リセット要求コマンドの識別子です
        /// </summary>
        public static readonly string ID_CONSUMABLES_RESET_SV3 = "ResetConsumables_SV3";
        /// <summary>
        /// デバイスリスト要求コマンドIDです
        /// </summary>
        public static readonly string ID_GET_DEVICELIST = "GetDeviceList";

        /// <summary>
        /// Assigned only in the constructor, so every update method and every command built from it
        /// works on this one object.
        /// </summary>
        private HS20ConfigData _hs20ConfigData;

        /// <summary>
        /// Stays null until SetHS20Ctrl is called. ConsumablesResetPerformer, ValveOnOffPerformer
        /// and SystemCheckReqResultCommand built while it is null answer with the not-configured
        /// result, while GetDeviceListPerformer creates its own HS20Ctrl instead.
        /// </summary>
        private IHS20Ctrl _hs20Ctrl;

        /// <summary>
        /// コマンドカテゴリー
        /// </summary>
        private readonly string COMMAND_CATEGORY = "Standard";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="gcAssociation">GC連携を行うかどうか</param>
        public HS20CommandProvider(bool gcAssociation)
        {
            // gcAssociation is handed straight to HS20ConfigData, and this class does not read it
            // again.
            _hs20ConfigData = new HS20ConfigData(gcAssociation);
        }

        /// <summary>
        /// HS20制御クラスを設定します
        /// 
        /// </summary>
        /// <param name="hs20Ctrl">HS20制御インターフェース</param>
        /// <see cref="Calvetix.GCDriver.HS20CtrlNET.IHS20Ctrl"/>
        public void SetHS20Ctrl(IHS20Ctrl hs20Ctrl)
        {
            // Only commands created by later GetCommandCollection calls see the new control;
            // commands already returned keep the reference they captured.
            _hs20Ctrl = hs20Ctrl;
        }

        /// <summary>
        /// データを指定してコンフィグデータを更新します
        /// </summary>
        /// <param name="configXML">更新用コンフィグデータ</param>
        public void UpdateConfig(string configXML)
        {
            // When GetXMLResolved returns null, the update is skipped and the caller gets no
            // signal of it.
            IValueAbstruct value = _hs20ConfigData.GetXMLResolved(configXML);
            if (value == null)
            {
                return;
            }
            _hs20ConfigData.Update(value);
        }

        /// <summary>
        /// コンフィグ情報の更新を行います
        /// </summary>
        /// <param name="configValue">更新情報</param>
        public void UpdateConfig(IValueAbstruct configValue)
        {
            // Unlike the XML overload, this one has no null check, and the value goes straight to
            // Update.
            _hs20ConfigData.Update(configValue);
        }

        /// <summary>
        /// システムチェック情報のコンフィグ情報の更新を行います
        /// </summary>
        /// <param name="romVersion">HS20バージョン</param>
        /// <param name="serialNo">機器のシリアルナンバー</param>
        public void UpdateSystemCheckSystemInfo(string romVersion, string serialNo)
        {
            // Both values are written as strings into the shared config object, which the
            // system-check result command also holds.
            _hs20ConfigData.ROMVer.UpdateByStringValue(romVersion);
            _hs20ConfigData.SerialNo.UpdateByStringValue(serialNo);
        }

        #region ICommandProvider メンバ

        /// <summary>
        /// <para>生成した各コマンドクラスのインスタンスへの参照のリストを取得できます</para>
        /// </summary>
        /// <returns>コマンドクラスのリスト</returns>
        public List<ICommand> GetCommandCollection()
        {
            // With a non-trap model the list ends up with 23 commands. With the trap model it
            // holds 28, the five extra being the valve 2 and valve 5 on/off commands and the V2,
            // trap and SV3 counter resets.
            List<ICommand> commandList = new List<ICommand>();

            UnitStrings uniString = new UnitStrings();
            // unit is the Celsius label for the current UI culture and unitInvariant is its
            // invariant form; every temperature command receives both.
            string unit = uniString.Get(UnitStrings.Eid.Unit_Celsius);
            string unitInvariant = uniString.GetInvariant(UnitStrings.Eid.Unit_Celsius);

            // Used only for the valve on/off names, since those IDs are composed inside the loop
            // below.
            CommandNameProvider commandNameProv = new CommandNameProvider();

            // One formatter instance, in the "Standard" category, is shared by every command built
            // here that takes a format.
            HS20CommandXMLFormat paramXMLFormat = new HS20CommandXMLFormat(COMMAND_CATEGORY);

            // Each display name is passed twice: once as the resource property, and once through
            // this getter, which is built on the same ResourceManager to supply the
            // invariant-culture text.
            InvariantCultureStringGetter invCultureStr = new InvariantCultureStringGetter(DirectControlResource.ResourceManager);

            // ヒーターON
            ICommandWithArg heaterOn = new CommandBool(ID_HEATERON, DEVICE_ID,
                DirectControlResource.HeaterOn, invCultureStr.Get(() => DirectControlResource.HeaterOn),
                true, new HeaterOnOffPerformer(ID_HEATERON, _hs20Ctrl), paramXMLFormat);
            commandList.Add(heaterOn);

            // オーブン温度設定
            HS20ConfigRangeInfo ovenTemp = _hs20ConfigData.GetOvenTempRange();
            // Default, minimum, maximum and increment all come from the config's oven range at
            // build time, and the performer targets HeaterID.Oven.
            ICommandWithArg setOvenTemp = new CommandDouble(ID_SET_OVETN_TEMP, DEVICE_ID,
                DirectControlResource.SetOvenTemp, invCultureStr.Get(() => DirectControlResource.SetOvenTemp),
                ovenTemp.DefaultValue, ovenTemp.Min, ovenTemp.Max, ovenTemp.Increment, unit, unitInvariant,
                new SetTempPerformer(ID_SET_OVETN_TEMP, _hs20Ctrl, HeaterID.Oven), paramXMLFormat);
            commandList.Add(setOvenTemp);

            // バルブ温度設定
            HS20ConfigRangeInfo valveTemp = _hs20ConfigData.GetValveTempRange();
            // Same pattern as the oven command, using the valve range and HeaterID.Valve.
            ICommandWithArg setValveTemp = new CommandDouble(ID_SET_VALVE_TEMP, DEVICE_ID,
                DirectControlResource.SetValveTemp, invCultureStr.Get(() => DirectControlResource.SetValveTemp),
                valveTemp.DefaultValue, valveTemp.Min, valveTemp.Max, valveTemp.Increment, unit, unitInvariant,
                new SetTempPerformer(ID_SET_VALVE_TEMP, _hs20Ctrl, HeaterID.Valve), paramXMLFormat);
            commandList.Add(setValveTemp);

            // 移送ライン温度
            HS20ConfigRangeInfo transferLineTemp = _hs20ConfigData.GetTransferLineTempRange();
            // Uses the transfer-line range and maps to HeaterID.TrLine.
            ICommandWithArg setTransferLineTemp = new CommandDouble(ID_SET_TRANSFERLINE_TEMP, DEVICE_ID,
                DirectControlResource.SetTransferLineTemp, invCultureStr.Get(() => DirectControlResource.SetTransferLineTemp),
                transferLineTemp.DefaultValue, transferLineTemp.Min, transferLineTemp.Max, transferLineTemp.Increment, unit, unitInvariant,
                new SetTempPerformer(ID_SET_TRANSFERLINE_TEMP, _hs20Ctrl, HeaterID.TrLine), paramXMLFormat);
            
            commandList.Add(setTransferLineTemp);

            // トラップ加熱温度
            HS20ConfigRangeInfo trapTemp = _hs20ConfigData.GetTrapTempRange();
            // Uses the trap range and HeaterID.Trap, and takes its display name from the
            // SetTrapEquilTemp resource.
            ICommandWithArg setTrapWaitTemp = new CommandDouble(ID_SET_TRAP_WAIT_TEMP, DEVICE_ID,
                DirectControlResource.SetTrapEquilTemp, invCultureStr.Get(() => DirectControlResource.SetTrapEquilTemp),
                trapTemp.DefaultValue, trapTemp.Min, trapTemp.Max, trapTemp.Increment, unit, unitInvariant,
                new SetTempPerformer(ID_SET_TRAP_WAIT_TEMP, _hs20Ctrl, HeaterID.Trap), paramXMLFormat);
            commandList.Add(setTrapWaitTemp);

            // バルブON/OFF
            bool useSpecialDevice = _hs20ConfigData.ModelType.GetEnumValue<HS20InstType>() == HS20InstType.Trap;

            // Both variables are reused across iterations; each pass assigns a new ID and a new
            // CommandBool before adding it.
            string id;
            CommandBool valveCommand;
            // Valves are visited in this order, so their commands appear in the list in the same
            // order.
            List<ValveID> valveIDList = new List<ValveID>()
            {
                ValveID.Valve1 ,
                ValveID.Valve2 ,
                ValveID.Valve3 ,
                ValveID.Valve4 ,
                ValveID.Valve5 ,
            };
            // Inside the loop the short-name array is indexed by the enum's integer value minus
            // one, so a ValveID whose value falls outside 1 to 5 would throw
            // IndexOutOfRangeException.
            foreach (var valveID in valveIDList)
            {
                // Skips valves 2 and 5 unless the trap model is in use.
                if ((valveID == ValveID.Valve2
                    || valveID == ValveID.Valve5)
                    && !useSpecialDevice)
                {
                    continue;
                }
                // The ID is the parent, "_" and the valve's short name (V1, V2, SV1, SV2, SV3), for example "SetValveOnOff_SV1".
                id = ID_SET_VALVE_ONOFF_PARENT + ID_SET_VALVE_ONOFF_DELIMITOR + new[] { "V1", "V2", "SV1", "SV2", "SV3" }[(int)valveID - 1];
                // Both names come from CommandNameProvider keyed by the composed ID, with the
                // boolean argument choosing between the two forms.
                valveCommand = new CommandBool(id, DEVICE_ID,
                    commandNameProv.GetName(id, false), commandNameProv.GetName(id, true),
                    true, new ValveOnOffPerformer(id, _hs20Ctrl, valveID), paramXMLFormat);
                // Only valves 1 and 2 receive custom on/off texts; the others keep CommandBool's
                // own display.
                SetupValveCommandArgResource(valveID, valveCommand);
                commandList.Add(valveCommand);
            }

            // バルブリセット
            CommandNoArg valveReset = new CommandNoArg(ID_VALVE_RESET, DEVICE_ID,
                DirectControlResource.ResetValve, invCultureStr.Get(() => DirectControlResource.ResetValve),
                new ValveResetPerformer(ID_VALVE_RESET, _hs20Ctrl), paramXMLFormat);
            // Valve reset is added for every model and takes no argument.
            commandList.Add(valveReset);

            // システムチェック開始
            var startSysCheckCmd = new SystemCheckPerformCommand(_hs20Ctrl);
            // The four system-check commands receive the control directly; only the result command
            // also gets the config object.
            commandList.Add(startSysCheckCmd);

            // システムチェック開始(サイレントモード)
            var silentSysCheckCmd = new SystemCheckSilentPerformCommand(_hs20Ctrl);
            commandList.Add(silentSysCheckCmd);

            // システムチェック終了
            var stopSysCheckCmd = new SystemCheckStopCommand(_hs20Ctrl);
            commandList.Add(stopSysCheckCmd);

            // システムチェック要求結果
            var reqResultSysCheckCmd = new SystemCheckReqResultCommand(_hs20Ctrl, _hs20ConfigData);
            // It holds the same config instance as this provider, so later UpdateConfig and
            // UpdateSystemCheckSystemInfo calls are visible to it.
            commandList.Add(reqResultSysCheckCmd);

            // カウンタリセット(インジェーション)
            CommandNoArg injectionConsumablesReset = new CommandNoArg(ID_CONSUMABLES_RESET_INJECTION
                , DEVICE_ID
                , DirectControlResource.ResetConsumables_Injection
                , invCultureStr.Get(() => DirectControlResource.ResetConsumables_Injection)
                , new ConsumablesResetPerformer(ID_CONSUMABLES_RESET_INJECTION, _hs20Ctrl, CounterID.Inj)
                , paramXMLFormat
                );
            // Injection, V1, needle, loop-valve, SV1 and SV2 counter resets are added for every
            // model, while V2, trap and SV3 are added only for the trap model.
            commandList.Add(injectionConsumablesReset);

            // カウンタリセット(V1)
            CommandNoArg countersumablesReset = new CommandNoArg(ID_CONSUMABLES_RESET_V1
                , DEVICE_ID
                , DirectControlResource.ResetConsumables_V1
                , invCultureStr.Get(() => DirectControlResource.ResetConsumables_V1)
                , new ConsumablesResetPerformer(ID_CONSUMABLES_RESET_V1, _hs20Ctrl, CounterID.V1)
                , paramXMLFormat
                );
            // The countersumablesReset variable is reassigned for each following counter command.
            // Each assignment is a new object, so entries already added to the list are not
            // affected.
            commandList.Add(countersumablesReset);

            // カウンタリセット(V2)
            if (useSpecialDevice)
            {
                // Gated by the same model check that adds the valve 2 and valve 5 commands.
                countersumablesReset = new CommandNoArg(ID_CONSUMABLES_RESET_V2
                    , DEVICE_ID
                    , DirectControlResource.ResetConsumables_V2
                    , invCultureStr.Get(() => DirectControlResource.ResetConsumables_V2)
                    , new ConsumablesResetPerformer(ID_CONSUMABLES_RESET_V2, _hs20Ctrl, CounterID.V2)
                    , paramXMLFormat
                    );
                commandList.Add(countersumablesReset);
            }

            // カウンタリセット(ニードル)
            countersumablesReset = new CommandNoArg(ID_CONSUMABLES_RESET_NEEDLE
                , DEVICE_ID
                , DirectControlResource.ResetConsumables_Needle
                , invCultureStr.Get(() => DirectControlResource.ResetConsumables_Needle)
                , new ConsumablesResetPerformer(ID_CONSUMABLES_RESET_NEEDLE, _hs20Ctrl, CounterID.Needle)
                , paramXMLFormat
                );
            commandList.Add(countersumablesReset);

            // カウンタリセット(ループバルブ)
            countersumablesReset = new CommandNoArg(ID_CONSUMABLES_RESET_LOOP
                , DEVICE_ID
                , DirectControlResource.ResetConsumables_Loop
                , invCultureStr.Get(() => DirectControlResource.ResetConsumables_Loop)
                , new ConsumablesResetPerformer(ID_CONSUMABLES_RESET_LOOP, _hs20Ctrl, CounterID.LoopValve)
                , paramXMLFormat
                );
            commandList.Add(countersumablesReset);

            // カウンタリセット(トラップ)
            if (useSpecialDevice)
            {
                // Added only for the trap model.
                countersumablesReset = new CommandNoArg(ID_CONSUMABLES_RESET_TRAP
                    , DEVICE_ID
                    , DirectControlResource.ResetConsumables_Trap
                    , invCultureStr.Get(() => DirectControlResource.ResetConsumables_Trap)
                    , new ConsumablesResetPerformer(ID_CONSUMABLES_RESET_TRAP, _hs20Ctrl, CounterID.Trap)
                    , paramXMLFormat
                    );
                commandList.Add(countersumablesReset);
            }

            // カウンタリセット(サンプルバイアル 1)
            countersumablesReset = new CommandNoArg(ID_CONSUMABLES_RESET_SV1
                , DEVICE_ID
                , DirectControlResource.ResetConsumables_SV1
                , invCultureStr.Get(() => DirectControlResource.ResetConsumables_SV1)
                , new ConsumablesResetPerformer(ID_CONSUMABLES_RESET_SV1, _hs20Ctrl, CounterID.SV1)
                , paramXMLFormat
                );
            commandList.Add(countersumablesReset);

            // カウンタリセット(サンプルバイアル 2)
            countersumablesReset = new CommandNoArg(ID_CONSUMABLES_RESET_SV2
                , DEVICE_ID
                , DirectControlResource.ResetConsumables_SV2
                , invCultureStr.Get(() => DirectControlResource.ResetConsumables_SV2)
                , new ConsumablesResetPerformer(ID_CONSUMABLES_RESET_SV2, _hs20Ctrl, CounterID.SV2)
                , paramXMLFormat
                );
            commandList.Add(countersumablesReset);

            // カウンタリセット(サンプルバイアル 3)
            if (useSpecialDevice)
            {
                // Added only for the trap model.
                countersumablesReset = new CommandNoArg(ID_CONSUMABLES_RESET_SV3
                    , DEVICE_ID
                    , DirectControlResource.ResetConsumables_SV3
                    , invCultureStr.Get(() => DirectControlResource.ResetConsumables_SV3)
                    , new ConsumablesResetPerformer(ID_CONSUMABLES_RESET_SV3, _hs20Ctrl, CounterID.SV3)
                    , paramXMLFormat
                    );
                commandList.Add(countersumablesReset);
            }

            // GCデバイスコネクト
            ICommand connectCommand = new ConnectCommand();
            // Connect, disconnect and system-check counter reset are built without the control or
            // the config.
            commandList.Add(connectCommand);

            // GCデバイスリリース
            ICommand disconnectCommand = new DisconnectCommand();
            commandList.Add(disconnectCommand);

            // システムチェックカウンタリセット要求
            ICommand resetSystemCheckCounterCommand = new ResetSystemCheckCounter();
            commandList.Add(resetSystemCheckCounterCommand);


            // デバイスリスト要求
            CommandNoArg getDevList = new CommandNoArg(ID_GET_DEVICELIST
                , DEVICE_ID
                , DirectControlResource.GetDeviceList
                , invCultureStr.Get(() => DirectControlResource.GetDeviceList)
                , new GetDeviceListPerformer(ID_GET_DEVICELIST, _hs20Ctrl)
                , paramXMLFormat
                );
            // This command works even when _hs20Ctrl is null, because its performer then creates
            // and disposes its own HS20Ctrl on each call.
            commandList.Add(getDevList);

            // Each call returns a new list of newly built command objects; nothing is cached
            // between calls.
            return commandList;
        }

        #endregion

        /// <summary>
        /// Installs on/off display-text tables for valves 1 and 2 and does nothing for any other
        /// valve. Each table maps true and false to a resource string, once for the current culture
        /// and once for the invariant culture.
        /// </summary>
        private void SetupValveCommandArgResource(ValveID valve, CommandBool target)
        {
            if (valve == ValveID.Valve1)
            {
                Dictionary<bool, string> trueFalseMapToValue = new Dictionary<bool, string>
                {
                    { true , DirectControlResource.V1_On_Value },
                    { false , DirectControlResource.V1_Off_Value }
                };
                // The invariant table looks the same resource keys up explicitly with
                // InvariantCulture instead of going through the properties.
                Dictionary<bool, string> trueFalseMapToValueInvariant = new Dictionary<bool, string>
                {
                    { true , DirectControlResource.ResourceManager.GetString(nameof(DirectControlResource.V1_On_Value), System.Globalization.CultureInfo.InvariantCulture) },
                    { false , DirectControlResource.ResourceManager.GetString(nameof(DirectControlResource.V1_Off_Value), System.Globalization.CultureInfo.InvariantCulture) }
                };
                target.SetDisplayNameTable(trueFalseMapToValue, trueFalseMapToValueInvariant);
            }
            else if (valve == ValveID.Valve2)
            {
                // Same layout as for valve 1, using the V2 on and off resources.
                Dictionary<bool, string> trueFalseMapToValue = new Dictionary<bool, string>
                {
                    { true , DirectControlResource.V2_On_Value },
                    { false , DirectControlResource.V2_Off_Value }
                };
                Dictionary<bool, string> trueFalseMapToValueInvariant = new Dictionary<bool, string>
                {
                    { true , DirectControlResource.ResourceManager.GetString(nameof(DirectControlResource.V2_On_Value), System.Globalization.CultureInfo.InvariantCulture) },
                    { false , DirectControlResource.ResourceManager.GetString(nameof(DirectControlResource.V2_Off_Value), System.Globalization.CultureInfo.InvariantCulture) }
                };
                target.SetDisplayNameTable(trueFalseMapToValue, trueFalseMapToValueInvariant);
            }
        }
    }
}
