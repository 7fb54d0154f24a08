/*
 * Builds the HS10 command set from a config node and a controller reference that it holds. Config
 * updates and system-check device info change the held config in place, and SetHS10Ctrl stores the
 * controller. GetCommandCollection builds a fresh list on every call, taking temperature ranges
 * from the config and handing the current controller to every performer. Commands built before
 * SetHS10Ctrl keep the null controller they were given.
 */
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using System.Collections.Generic;

namespace Calvetix.GCDriver.HS10DirectControl
{
    /// <summary>
    /// コマンドプロバイダクラス; the command IDs are the ones the HS10 status UI binds.
    /// </summary>
    public class HS10CommandProvider : ICommandProvider
    {
        public static readonly string DEVICE_ID = "HS10";

        public static readonly string ID_HEATERON = "HeaterOn";
        public static readonly string ID_SET_OVEN_TEMP = "SetOvenTemp";
        public static readonly string ID_SET_SAMPLELINE_TEMP = "SetSampleLineTemp";
        public static readonly string ID_SET_TRANSFERLINE_TEMP = "SetTransferLineTemp";
        public static readonly string ID_TURN_TRAY = "TurnTray";
        public static readonly string ID_CLEAR_ERROR = "ClearError";
        public static readonly string ID_CONSUMABLES_RESET_V1 = "ResetConsumables_V1";
        public static readonly string ID_CONSUMABLES_RESET_NEEDLE = "ResetConsumables_Needle";
        public static readonly string ID_CONSUMABLES_RESET_LOOP = "ResetConsumables_Loop";
        /// <summary>
        /// HS10ResourceGenericItemFactory also uses this ID to hold the device-list command back
        /// unless its option is enabled.
        /// </summary>
        public static readonly string ID_GET_DEVICELIST = "GetDeviceList";

        private static readonly string COMMAND_CATEGORY = "Standard";

        /// <summary>
        /// Changed in place by the UpdateConfig methods; read each time the commands are built.
        /// </summary>
        private HS10ConfigData _hs10ConfigData = new HS10ConfigData();

        /// <summary>
        /// Null until SetHS10Ctrl: commands built meanwhile return not-configured results.
        /// </summary>
        private IHS10Ctrl _hs10Ctrl;

        public void SetHS10Ctrl(IHS10Ctrl hs10Ctrl)
        {
            _hs10Ctrl = hs10Ctrl;
        }

        /// <summary>
        /// XML that cannot be resolved leaves the config unchanged.
        /// </summary>
        public void UpdateConfig(string configXML)
        {
            IValueAbstruct value = _hs10ConfigData.GetXMLResolved(configXML);
            // Unresolvable XML leaves the config untouched. The overload below passes its value
            // straight to Update without such a check.
            if (value == null)
            {
                return;
            }
            _hs10ConfigData.Update(value);
        }

        public void UpdateConfig(IValueAbstruct configValue)
        {
            _hs10ConfigData.Update(configValue);
        }

        /// <summary>
        /// システムチェック結果の機器情報 (serial number and ROM version) を更新します
        /// </summary>
        public void UpdateSystemCheckSystemInfo(string serialNo, string romVersion)
        {
            // These writes go into the held config, the same object that GetCommandCollection
            // hands to SystemCheckReqResultCommand.
            _hs10ConfigData.SerialNo.UpdateByStringValue(serialNo);
            _hs10ConfigData.ROMVer.UpdateByStringValue(romVersion);
        }

        /// <summary>
        /// エラークリアコマンドを生成します
        /// </summary>
        public static ICommand CreateClearError(IHS10Ctrl hs10Ctrl)
        {
            // This is static so that a clear-error command can be built for any controller. The
            // invariant-culture getter supplies the culture-neutral name beside the localized one.
            var invCultureStr = new InvariantCultureStringGetter(DirectControlResource.ResourceManager);
            return new CommandNoArg(ID_CLEAR_ERROR, DEVICE_ID,
                DirectControlResource.ClearError, invCultureStr.Get(() => DirectControlResource.ClearError),
                new ClearErrorPerformer(ID_CLEAR_ERROR, hs10Ctrl), new HS10CommandXMLFormat(COMMAND_CATEGORY));
        }

        /// <summary>
        /// New commands on every call, bound to the controller and config ranges of that moment.
        /// </summary>
        public List<ICommand> GetCommandCollection()
        {
            List<ICommand> commandList = new List<ICommand>();

            // The Celsius unit is fetched in both current and invariant form, matching the
            // localized and invariant names passed to each command.
            UnitStrings unitString = new UnitStrings();
            string unit = unitString.Get(UnitStrings.Eid.Unit_Celsius);
            string unitInvariant = unitString.GetInvariant(UnitStrings.Eid.Unit_Celsius);

            // Names are looked up by command ID. false gives the name placed where
            // CreateClearError puts the localized string, and true gives the one in the invariant
            // slot.
            CommandNameProvider commandNameProv = new CommandNameProvider();
            HS10CommandXMLFormat paramXMLFormat = new HS10CommandXMLFormat(COMMAND_CATEGORY);

            // ヒーターON
            commandList.Add(new CommandBool(ID_HEATERON, DEVICE_ID,
                commandNameProv.GetName(ID_HEATERON, false), commandNameProv.GetName(ID_HEATERON, true),
                true, new HeaterOnOffPerformer(ID_HEATERON, _hs10Ctrl), paramXMLFormat));

            // 温度設定 (sample line = valve heater)
            var heaters = new List<KeyValuePair<string, HeaterID>>()
            {
                new KeyValuePair<string, HeaterID>(ID_SET_OVEN_TEMP, HeaterID.Oven),
                new KeyValuePair<string, HeaterID>(ID_SET_SAMPLELINE_TEMP, HeaterID.Valve),
                new KeyValuePair<string, HeaterID>(ID_SET_TRANSFERLINE_TEMP, HeaterID.Transfer),
            };
            // Each temperature command takes its default, limits and step from its heater's config
            // range, and the sample-line command drives the valve heater. After a config update,
            // the next call builds commands with the new range, while lists built earlier keep the
            // old one.
            foreach (var heater in heaters)
            {
                // Any heater other than Oven or Valve gets the transfer-line range.
                HS10ConfigRangeInfo range = heater.Value == HeaterID.Oven ? _hs10ConfigData.GetOvenTempRange() :
                    heater.Value == HeaterID.Valve ? _hs10ConfigData.GetSampleLineTempRange() : _hs10ConfigData.GetTransferLineTempRange();
                commandList.Add(new CommandDouble(heater.Key, DEVICE_ID,
                    commandNameProv.GetName(heater.Key, false), commandNameProv.GetName(heater.Key, true),
                    range.DefaultValue, range.Min, range.Max, range.Increment, unit, unitInvariant,
                    new SetTempPerformer(heater.Key, _hs10Ctrl, heater.Value), paramXMLFormat));
            }

            // トレイ回転, エラークリア
            commandList.Add(new CommandNoArg(ID_TURN_TRAY, DEVICE_ID,
                commandNameProv.GetName(ID_TURN_TRAY, false), commandNameProv.GetName(ID_TURN_TRAY, true),
                new TurnVialPerformer(ID_TURN_TRAY, _hs10Ctrl), paramXMLFormat));
            commandList.Add(CreateClearError(_hs10Ctrl));

            // システムチェック開始/サイレント開始/終了/結果要求
            commandList.Add(new SystemCheckPerformCommand(_hs10Ctrl));
            // The silent check and the device-list command are always in this list;
            // HS10ResourceGenericItemFactory decides whether to expose them.
            commandList.Add(new SystemCheckSilentPerformCommand(_hs10Ctrl));
            commandList.Add(new SystemCheckStopCommand(_hs10Ctrl));
            commandList.Add(new SystemCheckReqResultCommand(_hs10Ctrl, _hs10ConfigData));

            // カウンタリセット
            var counters = new List<KeyValuePair<string, CounterID>>()
            {
                new KeyValuePair<string, CounterID>(ID_CONSUMABLES_RESET_V1, CounterID.V1),
                new KeyValuePair<string, CounterID>(ID_CONSUMABLES_RESET_NEEDLE, CounterID.Needle),
                new KeyValuePair<string, CounterID>(ID_CONSUMABLES_RESET_LOOP, CounterID.SampleLoop),
            };
            // Each counter command resets only its own counter, and its command ID doubles as the
            // performer's ID in results.
            foreach (var counter in counters)
            {
                commandList.Add(new CommandNoArg(counter.Key, DEVICE_ID,
                    commandNameProv.GetName(counter.Key, false), commandNameProv.GetName(counter.Key, true),
                    new ConsumablesResetPerformer(counter.Key, _hs10Ctrl, counter.Value), paramXMLFormat));
            }

            // 接続/切断/システムチェックカウンタリセット要求
            commandList.Add(new ConnectCommand());
            commandList.Add(new DisconnectCommand());
            commandList.Add(new ResetSystemCheckCounter());

            // デバイスリスト要求
            commandList.Add(new CommandNoArg(ID_GET_DEVICELIST, DEVICE_ID,
                commandNameProv.GetName(ID_GET_DEVICELIST, false), commandNameProv.GetName(ID_GET_DEVICELIST, true),
                new GetDeviceListPerformer(ID_GET_DEVICELIST, _hs10Ctrl), paramXMLFormat));

            // HS10ResourceGenericItemFactory keeps this order for the commands it exposes, with
            // the optional ones moved to the end.
            return commandList;
        }
    }
}
