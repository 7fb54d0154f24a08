/*
 * Builds the list of direct-control commands for one GC instrument from a configuration object and
 * a status snapshot derived from it. A caller supplies the controller handle through SetGCZCtrl
 * and the configuration through one of the UpdateConfig overloads or UpdateSystemCheckSystemInfo;
 * each of these rebuilds the status snapshot from the configuration, except when configuration XML
 * fails to resolve. GetCommandCollection then walks the system, relay, system-check, device-list,
 * autosampler, injector, oven, detector, AFT, add-on heater and additional-flow sections in that
 * order. For each unit that passes its filters it adds command objects paired with performer
 * delegates, and those delegates reach the hardware through the controller handle when a command
 * runs. The handle and the configuration therefore have to be in place before the list is built.
 */
using System;using System.Collections.Generic;using System.Globalization;using System.Linq;using System.Linq.Expressions;using System.Text;using Calvetix.GCDriver.GC2030Config;using Calvetix.GCDriver.GC2030Definitions;using Calvetix.GCDriver.GC2030Status;using Calvetix.GCDriver.Unit;using Calvetix.GCInfrastructureServices;using Calvetix.GCKeyValueMetaData;using Calvetix.GCUCDriverDomain;using Calvetix.TalleDex.GC2Def;using Calvetix.TalleDex.DALTENIX;using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
namespace Calvetix.GCDriver.GC2030DirectControl{/// <summary>
/// グループ・コマンド管理クラス
/// </summary>
public class GCZCommandProvider: ICommandProvider
{private readonly string COMMAND_CATEGORY="Standard";
#region フィールド
/// <summary>
/// Controller handle. Lambdas that read this field look it up when the command runs, so a later
/// SetGCZCtrl call reaches them. Relay performers, system-check commands and the cached detector
/// flow interfaces instead receive the value it held when GetCommandCollection ran.
/// </summary>
private CBMObjZ _gczCtrl;
/// <summary>
/// Configuration data updated in place by the update methods. GetCommandCollection reads its module
/// lists, CRG flags and pressure unit to decide which commands exist and what their limits are.
/// </summary>
private GCZConfigData _gczConfigData=new GCZConfigData();
/// <summary>
/// Status snapshot built from the configuration. It supplies the owner ID of each command and the
/// per-unit checks, such as unit type, flow control and heater type, that decide which detector
/// commands are created. It is replaced, not mutated, whenever the configuration changes.
/// </summary>
private GCZStatusData _refGCZStatusData=new GCZStatusData();
/// <summary>
/// GCZのハンドルをセットする
/// </summary>
/// <param name="gczCtrl">GCZのハンドル</param>
public void SetGCZCtrl(CBMObjZ gczCtrl){_gczCtrl=gczCtrl;}
/// <summary>
/// 装置構成情報を更新する
/// </summary>
/// <param name="configXML">装置構成定義ファイルXML</param>
public void UpdateConfig(string configXML)
{IValueAbstruct config=_gczConfigData.GetXMLResolved(configXML);
// The configuration has to be updated before the snapshot is rebuilt, because the GCZStatusData
// constructor reads from _gczConfigData.
_gczConfigData.Update(config);
if(config==null){return;}
_refGCZStatusData=new GCZStatusData(_gczConfigData);
}
/// <summary>
/// 装置構成情報を更新する
/// </summary>
/// <param name="configValue">装置構成の値</param>
public void UpdateConfig(IValueAbstruct configValue)
{_gczConfigData.Update(configValue);
// The snapshot is rebuilt unconditionally after applying the value, so status IDs and unit checks
// follow the new configuration.
_refGCZStatusData=new GCZStatusData(_gczConfigData);
}
/// <summary>
/// システムチェック結果のROMバージョン・機番を更新
/// </summary>
/// <param name="romVersion">ROM Version</param>
/// <param name="serialNo">機番</param>
public void UpdateSystemCheckSystemInfo(string romVersion,string serialNo)
{_gczConfigData.GCInfo.RomVersion.UpdateByStringValue(romVersion);
_gczConfigData.GCInfo.SerialNumber.UpdateByStringValue(serialNo);
// The snapshot is rebuilt so the new ROM version and serial number show up in the status data used
// by the next GetCommandCollection call.
_refGCZStatusData=new GCZStatusData(_gczConfigData);
}
#endregion
#region コマンド定義用定数
//システム
public static readonly string ID_SYSTEM_ON="SystemOn";
public static readonly string ID_SYSTEM_OFF="SystemOff";
public static readonly string ID_SYSTEM_CONNECT="Connect";
public static readonly string ID_SYSTEM_DISCONNECT="Disconnect";
public static readonly string ID_SYSTEM_POWERON="PowerOn";
public static readonly string ID_SYSTEM_POWEROFF="PowerOff";
/// <summary>
/// Filled with the relay enum name. For example, Event91 gives Relay_Event91, and the finished ID
/// doubles as the resource key that GetRelayDisplayName looks up.
/// </summary>
public static readonly string ID_SYSTEM_RELAY="Relay_{0}";
public static readonly string ID_SYSTEM_GETDEVICELIST="GetDeviceList";

//消耗品
public static readonly string ID_CONSUMABLES_AOC_SYRINGE="ResetConsumables_AOCSyringe_{0}";
public static readonly string ID_CONSUMABLES_INJ_SEPTUM="ResetConsumables_InjSeptum{0}";
public static readonly string ID_CONSUMABLES_INJ_INSERT="ResetConsumables_InjInsert{0}";
public static readonly string ID_CONSUMABLES_INJ_CRG="ResetConsumables_InjCRG{0}";

//注入口
public static readonly string ID_CARRIERGAS_ONOFF_INJ="CarrierGasOnOff_Inj{0}";
public static readonly string ID_TEMP_SET_INJ="SetTemp_Inj{0}";

//カラムオーブン
public static readonly string ID_CONSUMABLES_OVEN_CRG="ResetConsumables_OvenCRG";
public static readonly string ID_TEMP_SET_OVEN="SetTemp_Oven";

//検出器
public static readonly string ID_UNIT_ONOFF_DET="UnitOnOff_Det{0}";
public static readonly string ID_FLAME_ONOFF_DET="FlameOnOff_Det{0}";
public static readonly string ID_MAKEUP_ONOFF_DET="MakeupGasOnOff_Det{0}";
public static readonly string ID_H2_ONOFF_DET="H2OnOff_Det{0}";
public static readonly string ID_AIR_ONOFF_DET="AirOnOff_Det{0}";
public static readonly string ID_REFGAS_ONOFF_DET="ReferenceGasFlowOnOff_Det{0}";
public static readonly string ID_DISCHARGEGAS_ONOFF_DET="DischargeGasFlowOnOff_Det{0}";
public static readonly string ID_ECDGAS_ONOFF_DET="ECDGasFlowOnOff_Det{0}";
public static readonly string ID_ZEROPOINTADJUST_DET="ZeroPointAdjustment_Det{0}";
public static readonly string ID_ZEROPOINTADJUST_FREE_DET="FreeZeroPointAdjustment_Det{0}";
public static readonly string ID_POWERCONTROL_ONOFF_DET="PowerControlOnOff_Det{0}";
public static readonly string ID_FTDADJUST_DET="AdjustFTD_Det{0}";
public static readonly string ID_PLASMA_ONOFF_DET="PlasmaOnOff_Det{0}";
public static readonly string ID_TEMP_SET_DET="SetTemp_Det{0}";
public static readonly string ID_TEMPPRE_SET_DET="SetTempPre_Det{0}";
public static readonly string ID_MAKEUPFLOW_SET_DET="SetMakeupGasFlow_Det{0}";
public static readonly string ID_H2FLOW_SET_DET="SetH2Flow_Det{0}";
public static readonly string ID_AIRFLOW_SET_DET="SetAirFlow_Det{0}";
public static readonly string ID_DISCHARGEFLOW_SET_DET="SetDischargeGasFlow_Det{0}";
public static readonly string ID_REFFLOW_SET_DET="SetReferenceGasFlow_Det{0}";
public static readonly string ID_ECDFLOW_SET_DET="SetECDGasFlow_Det{0}";

//AFT
public static readonly string ID_PRESS_ONOFF_AFT="PressureOnOff_AFT{0}";
public static readonly string ID_PRESS_SET_AFT="SetPressure_AFT{0}";

//アドオンヒータ
public static readonly string ID_TEMP_ONOFF_ADDHEATER="TempOnOff_AddHeater{0}";
public static readonly string ID_TEMP_SET_ADDHEATER="SetTemp_AddHeater{0}";

//追加流路圧力制御
public static readonly string ID_PRESS_ONOFF_ADDFLOW="PressureOfOff_AddFlow{0}";
public static readonly string ID_FLOW_ONOFF_ADDFLOW="FlowOnOff_AddFlow{0}";
public static readonly string ID_PRESS_SET_ADDFLOW="SetPressure_AddFlow{0}";
public static readonly string ID_FLOW_SET_ADDFLOW="SetFlow_AddFlow{0}";
#endregion
/// <summary>
/// コマンドリストを取得する
/// </summary>
/// <returns>コマンドリスト</returns>
public List<ICommand> GetCommandCollection()
{var commands=new List<ICommand>();
  //コマンド実処理クラスの生成
var unitStrings=new UnitStrings();
// One title format and one range provider are shared by every command created in this call.
var titleFormat=new GCZCommandXMLFormat(COMMAND_CATEGORY);
var valueRange=new ValueRangeProvider();
// These working variables are reused by each section. Each section overwrites id, name, nameInv
// and the delegate it needs before constructing a command, so values from an earlier section never
// carry over into a new command.
string id=string.Empty;
string name=string.Empty;
string nameInv=string.Empty;
// Delegates assigned to these variables are handed to performers by value at construction, so
// reassigning a variable later does not change commands already added.
Action on=null;
Action<bool> onOff=null;
Action<float> onValue=null;
// min, pmax, addMax and pmin receive the four out values of each ValueRangeProvider call, in that
// order, and are passed on positionally to the command constructors.
double min=0.0;
double pmax=0.0;
double addMax=0.0;
double pmin=0.0;
Action onValueSet=null;
Action onUndirect=null;
// The pressure metadata and configured pressure unit both come from GCGeneral.PressUnitMax and are
// passed to every PressureCommand built below.
var pressMeta=new GCPressureMetaData(_gczConfigData.GCGeneral.PressUnitMax);
var pressUnit=_gczConfigData.GCGeneral.PressUnitMax.PressUnit.GetEnumValue();
var optionSetting=new GC2030OptionalSettings();
// cultureGetter returns the invariant-culture text of a resource property, which is how each
// command gets a localized name and an invariant name from the same resource entry.
var cultureGetter=new InvariantCultureStringGetter(DirectControlResource.ResourceManager);
// Flow setpoints label their values with the mL/min unit strings held in these two variables, in
// both localized and invariant form.
string pressUnitname=unitStrings.Get(UnitStrings.Eid.Unit_mL_min);
string pressUnitnameInv=unitStrings.GetInvariant(UnitStrings.Eid.Unit_mL_min);
// Every temperature setpoint uses the Celsius unit strings held in these two variables.
string tempUnitname=unitStrings.Get(UnitStrings.Eid.Unit_Celsius);
string tempUnitnameInv=unitStrings.GetInvariant(UnitStrings.Eid.Unit_Celsius);
  //システム
string systemId=_refGCZStatusData.SystemStatus.GetID();
string unitType=_gczConfigData.GCInfo.UnitType.GetDisplayValue();
// Method groups are assigned to on and wrapped right away. Each NoArgCommandPerformer keeps the
// delegate it was given, so the next reassignment does not affect it.
on=SystemOn;
commands.Add(new CommandNoArg(ID_SYSTEM_ON,systemId,DirectControlResource.System_On,cultureGetter.Get(()=>DirectControlResource.System_On),new NoArgCommandPerformer(ID_SYSTEM_ON,on),titleFormat));
on=SystemOff;
commands.Add(new CommandNoArg(ID_SYSTEM_OFF,systemId,DirectControlResource.System_Off,cultureGetter.Get(()=>DirectControlResource.System_Off),new NoArgCommandPerformer(ID_SYSTEM_OFF,on),titleFormat));
on=SystemPowerOn;
commands.Add(new CommandNoArg(ID_SYSTEM_POWERON,systemId,DirectControlResource.System_PowerOn,cultureGetter.Get(()=>DirectControlResource.System_PowerOn),new NoArgCommandPerformer(ID_SYSTEM_POWERON,on),titleFormat));
on=SystemPowerOff;
commands.Add(new CommandNoArg(ID_SYSTEM_POWEROFF,systemId,DirectControlResource.System_PowerOff,cultureGetter.Get(()=>DirectControlResource.System_PowerOff),new NoArgCommandPerformer(ID_SYSTEM_POWEROFF,on),titleFormat));
  //接続・切断・カウンタリセット
commands.Add(new ConnectCommand(systemId,unitType));
commands.Add(new DisconnectCommand(systemId,unitType));
commands.Add(new ResetSystemCheckCounter(systemId));
  //リレー
{var relayNos=Enum.GetValues(typeof(RelayEventNo)).Cast<RelayEventNo>().ToList();
foreach(var relayno in relayNos)
{if(_refGCZStatusData.SystemStatus.IsAvailableRelayEvent(relayno))
{id=string.Format(ID_SYSTEM_RELAY,relayno.ToString());
    // Display names come from a resource entry keyed by the relay ID. When no entry exists, the ID
    // itself is used, in both the localized and the invariant form.
    name=GetRelayDisplayName(id,false);
    nameInv=GetRelayDisplayName(id,true);
// The relay performer receives the controller value held now, not the field.
var relayPerformer=new RelayCommandPerformer(id
                                             ,relayno
                                             ,_gczCtrl);
// Relays 91 to 94 use the OnOff label set for their states. Every other relay uses the
// PtAPtB label set.
var relayStatusType=(relayno==RelayEventNo.Event91 || relayno==RelayEventNo.Event92 || relayno==RelayEventNo.Event93 || relayno==RelayEventNo.Event94)?EGCRelayType.OnOff:EGCRelayType.PtAPtB;
// The label provider is chosen per relay so that the two RelayStatus values map to labels from the
// matching set, in localized and invariant dictionaries.
var statTypeInfo=new GCZRelayStatusResourceProvider(relayStatusType);
var enumNameToStringDic=new Dictionary<RelayStatus,string>(){{RelayStatus.CloseOrPtA,statTypeInfo.Get("RelayStatus","CloseOrPtA")},{RelayStatus.OpenOrPtB,statTypeInfo.Get("RelayStatus","OpenOrPtB")}};
var enumNameToStringDicInv=new Dictionary<RelayStatus,string>(){{RelayStatus.CloseOrPtA,statTypeInfo.GetInvariant("RelayStatus","CloseOrPtA")},{RelayStatus.OpenOrPtB,statTypeInfo.GetInvariant("RelayStatus","OpenOrPtB")}};
// Each relay command starts with RelayStatus.CloseOrPtA as its value.
var cmd=new GCZRelayCommand(id
                          ,systemId
                          ,name
                          ,nameInv
                          ,RelayStatus.CloseOrPtA
                          ,relayPerformer
                          ,titleFormat
                          ,enumNameToStringDic
                          ,enumNameToStringDicInv);
commands.Add(cmd);
}}}
  //システムチェック
var startSystemCheckArg=new StartSystemCheckArg(_gczConfigData);
commands.Add(new SystemCheckPerformCommand(systemId,_gczCtrl,startSystemCheckArg));
commands.Add(new SystemCheckSilentPerformCommand(systemId,_gczCtrl,startSystemCheckArg));
commands.Add(new SystemCheckStopCommand(systemId,_gczCtrl));
// The result request also receives the configuration object itself, so it sees later in-place
// updates to that object.
commands.Add(new SystemCheckResultRequest(systemId,_gczCtrl,_gczConfigData));
// The merge command receives the connection ID and the display form of the configured pressure
// unit, read as they are now.
commands.Add(new SystemCheckMergeCommand(systemId,_gczConfigData.GetConnectionID(),_gczConfigData.GCGeneral.PressUnitMax.PressUnit.GetDisplayValue()));
  //デバイスリスト取得
{bool demo=optionSetting.DemoMode || _gczConfigData.CommunicationSettings.Demo.GetBoolValue();
commands.Add(new CommandNoArg(ID_SYSTEM_GETDEVICELIST,systemId,DirectControlResource.System_GetDeviceList,cultureGetter.Get(()=>DirectControlResource.System_GetDeviceList),new GetDeviceListPerformer(ID_SYSTEM_GETDEVICELIST,demo),titleFormat));
}
  //AOC
foreach(var aoc in _gczConfigData.Modules.GCAutoSamplers.OfType<AutoSamplerModuleConfig>())
{var aocLineNo=aoc.LineNo.GetEnumValue();
if(aocLineNo==ELineNo.NotInLine) continue;
// The unit type is compared as an int against EAOCType. UNKNOWN and, on the next line,
// None types get no syringe reset command.
if((int)aoc.AOCInfo.UnitType.GetEnumValue()==(int)EAOCType.UNKNOWN || (int)aoc.AOCInfo.UnitType.GetEnumValue()==(int)EAOCType.UNKNOWN) continue;
if((int)aoc.AOCInfo.UnitType.GetEnumValue()==(int)EAOCType.None) continue;
// The status is matched by line number. When no status matches, the owner ID falls back to an
// empty string and the AOC number comes from the autosampler's own configuration.
var aocStatus=_refGCZStatusData.AOCsStatus.OfType<AOCStatus>().FirstOrDefault(one=>one.GetLineNo()==aocLineNo);
var aocId=(aocStatus!=null)?aocStatus.GetID():string.Empty;
var aocNo=(aocStatus!=null)?aocStatus.GetAOCNo():aoc.GetAOCNo();
// The ID and both names are built from the unit-type enum name.
id=string.Format(ID_CONSUMABLES_AOC_SYRINGE,aoc.AOCInfo.UnitType.GetEnumValue().ToString());
    name=string.Format(DirectControlResource.ResetConsumables_AOCSyringe,aoc.AOCInfo.UnitType.GetEnumValue().ToString());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.ResetConsumables_AOCSyringe),aoc.AOCInfo.UnitType.GetEnumValue().ToString());
// aocNo is a loop-local variable, so each lambda keeps its own autosampler number. _gczCtrl is
// still read when the command runs.
on=()=>{_gczCtrl.ResetAOCSyringeUsedCount(aocNo);};
    commands.Add(new CommandNoArg(id
                                 ,aocId
                                 ,name
                                 ,nameInv
                                 ,new NoArgCommandPerformer(id,on)
                                 ,titleFormat));
}
  //注入口
foreach(var inj in _gczConfigData.Modules.GCInjs.OfType<InjModuleConfig>())
{var injNo=inj.InjPortNo.GetEnumValue();
if(injNo==InjNo.None) continue;
if(inj.UnitType.GetEnumValue()==Inj_ID.None) continue;
if(inj.LineNo.GetEnumValue()==ELineNo.NotInLine) continue;
// The status is matched by line number. Without a match, the owner ID becomes an empty string.
var injStatus=_refGCZStatusData.InjsStatus.OfType<InjStatus>().FirstOrDefault(one=>one.GetLineNo()==inj.LineNo.GetEnumValue());
var injId=(injStatus!=null)?injStatus.GetID():string.Empty;
// These direct and undirect actions are captured per injector through the loop-local injNo. They
// are used only by this injector's temperature setpoint.
onValueSet=()=>{_gczCtrl.GetIGCInjection(injNo).SetDirect();};
onUndirect=()=>{_gczCtrl.GetIGCInjection(injNo).SetUndirect();};
// The "D" format writes the injector enum's integer as plain decimal digits, so a value of 2 gives
// ResetConsumables_InjInsert2.
id=string.Format(ID_CONSUMABLES_INJ_INSERT,((int)injNo).ToString("D"));
    name=string.Format(DirectControlResource.ResetConsumables_InjInsert,inj.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.ResetConsumables_InjInsert),inj.Name.GetStringValue());
// Insert and septum resets differ only in the counter ID passed to ResetUsedCount, Insert_L or
// Septum_L.
on=()=>{_gczCtrl.GetIGCInjection(injNo).ResetUsedCount(InjCounterID.Insert_L);};
  commands.Add(new CommandNoArg(id
                               ,injId
                               ,name
                               ,nameInv
                               ,new NoArgCommandPerformer(id,on)
                               ,titleFormat));
id=string.Format(ID_CONSUMABLES_INJ_SEPTUM,((int)injNo).ToString("D"));
    name=string.Format(DirectControlResource.ResetConsumables_InjSeptum,inj.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.ResetConsumables_InjSeptum),inj.Name.GetStringValue());
on=()=>{_gczCtrl.GetIGCInjection(injNo).ResetUsedCount(InjCounterID.Septum_L);};
  commands.Add(new CommandNoArg(id
                               ,injId
                               ,name
                               ,nameInv
                               ,new NoArgCommandPerformer(id,on)
                               ,titleFormat));
// The CRG coolant reset exists only when injector CRG is enabled and this injector's heater is on
// the INJ2 port.
if(_gczConfigData.GCConfig.GCCRG.EnableInj2CRG.GetBoolValue() && inj.Heater.Port.GetEnumValue()==HeaterPort.INJ2)
{id=string.Format(ID_CONSUMABLES_INJ_CRG,((int)injNo).ToString("D"));
  name=string.Format(DirectControlResource.ResetConsumables_InjCRG,inj.Name.GetStringValue());
  nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.ResetConsumables_InjCRG),inj.Name.GetStringValue());
  // The shared method resets the INJ2 port, independent of which injector the command is attached
  // to.
  on=ResetInjCRGCoolantTime;
  commands.Add(new CommandNoArg(id
                             ,injId
                             ,name
                             ,nameInv
                             ,new NoArgCommandPerformer(id,on)
                             ,titleFormat));
}
// The carrier-gas on/off command is created for every injector that passed the filters. Each
// CommandBool in this method receives true at the same constructor position.
id=string.Format(ID_CARRIERGAS_ONOFF_INJ,((int)injNo).ToString("D"));
    name=string.Format(DirectControlResource.CarrierGasOnOff_Inj,inj.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.CarrierGasOnOff_Inj),inj.Name.GetStringValue());
onOff=(isOn)=>{_gczCtrl.GetIGCInjection(injNo).CarrierFlowOnOff(isOn);};
  commands.Add(new CommandBool(id
                              ,injId
                              ,name
                              ,nameInv
                              ,true
                              ,new OnOffPerformer(id,onOff)
                              ,titleFormat));
// Only injectors with a heater get a temperature setpoint. min drops to -99.0 only for PTV or OCI
// on the INJ2 heater port with injector CRG enabled, and is 0.0 otherwise. Example: a PTV on INJ2
// with CRG gives -99.0 to 510.0, while the same PTV without CRG gives 0.0 to 510.0.
if(inj.Heater.UnitType.GetEnumValue()!=HeaterType.None)
{min=(inj.UnitType.GetEnumValue()==Inj_ID.PTV || inj.UnitType.GetEnumValue()==Inj_ID.OCI) && inj.Heater.Port.GetEnumValue()==HeaterPort.INJ2 && _gczConfigData.GCConfig.GCCRG.EnableInj2CRG.GetBoolValue()?-99.0:0.0;
  // PTV and OCI allow up to 510.0. Every other injector type stops at 450.0.
  pmax=(inj.UnitType.GetEnumValue()==Inj_ID.PTV || inj.UnitType.GetEnumValue()==Inj_ID.OCI)? 510.0 : 450.0;
  id=string.Format(ID_TEMP_SET_INJ,((int)injNo).ToString("D"));
    name=string.Format(DirectControlResource.SetTemp_Inj,inj.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.SetTemp_Inj),inj.Name.GetStringValue());
// The value arrives as float and is passed straight to SetHeaterTemperature. The performer also
// holds this injector's direct and undirect actions.
onValue=(value)=>{_gczCtrl.GetIGCInjection(injNo).SetHeaterTemperature(value);};
  commands.Add(new CommandDouble(id
                                ,injId
                                ,name
                                ,nameInv
                                ,25.0
                                ,min
                                ,pmax
                                ,0.1
                                ,tempUnitname
                                ,tempUnitnameInv
                                ,new ValueSetPerformer(id,onValue,onValueSet,onUndirect)
                                ,titleFormat));
}}
  //カラムオーブン
var enabledOvenCRG=_gczConfigData.GCConfig.GCCRG.EnableOvenCRG.GetBoolValue();
string ovenCrgId=_refGCZStatusData.OvenStatus.GetID();
// The oven coolant reset command exists only when oven CRG is enabled.
if(enabledOvenCRG)
{on=ResetOvenCRGCoolantTime;
  commands.Add(new CommandNoArg(ID_CONSUMABLES_OVEN_CRG,ovenCrgId,DirectControlResource.ResetConsumables_OvenCRG,cultureGetter.Get(()=>DirectControlResource.ResetConsumables_OvenCRG),new NoArgCommandPerformer(ID_CONSUMABLES_OVEN_CRG,on),titleFormat));
}
// The oven temperature setpoint is added whether or not CRG is enabled. Its direct, undirect and
// value actions are the private oven methods further down.
onValueSet=OvenValueOn;
onUndirect=OvenValueOut;
// Example: with oven CRG enabled the range is -99.0 to 450.0. Without it, the range is 0.0 to
// 450.0.
min=enabledOvenCRG?-99.0:0.0;
pmax=450.0;
onValue=OvenValue;
  commands.Add(new CommandDouble(ID_TEMP_SET_OVEN
                                ,ovenCrgId
                                ,DirectControlResource.SetTemp_Oven
                                ,cultureGetter.Get(()=>DirectControlResource.SetTemp_Oven)
                                ,25.0
                                ,min
                                ,pmax
                                ,0.1
                                ,tempUnitname
                                ,tempUnitnameInv
                                ,new ValueSetPerformer(ID_TEMP_SET_OVEN,onValue,onValueSet,onUndirect)
                                ,titleFormat));
  //検出器
foreach(var  det in _gczConfigData.Modules.GCDets.OfType<DetModuleConfig>())
{onOff=null;
onValue=null;
Action<float> onValue2=null;
Action<float> onValue3=null;
Action<float> onValue4=null;
Action<float> onValue5=null;
Action<float> onValue6=null;
Action<float> onValue7=null;
Action<bool> onFlame=null;
Action<bool> onMakeupGas=null;
Action<bool> onH2=null;
Action<bool> onAir=null;
Action<bool> onReferenceGas=null;
Action<bool> onDischargeGas=null;
Action<bool> onECDGas=null;
var detNo=det.Port.GetEnumValue();
// Detectors are skipped when the port is None, the unit type is None or the line is invalid.
if(detNo==DetNo.None) continue;
if(det.UnitType.GetEnumValue()==Det_ID.None) continue;
if(det.LineNo.GetEnumValue()==ELineNo.NotInLine) continue;
// Detector status is matched by port number, unlike injectors and autosamplers, which are matched
// by line number.
var detStatus=_refGCZStatusData.DetsStatus.OfType<DetStatus>().FirstOrDefault(one=>one.GetPortNo()==det.Port.GetEnumValue());
var detId=(detStatus!=null)?detStatus.GetID():string.Empty;
var detMakeupFlow=default(IGCZInstrumentDetectorMakeupFlow);
var detH2Flow=default(IGCZInstrumentDetectorH2Flow);
var detAirFlow=default(IGCZInstrumentDetectorAirFlow);
// When a controller is set, the detector object must implement all three flow interfaces, or the
// detector is skipped with no commands at all. When no controller is set, the three references
// keep their default values, and the lambdas below capture those values as they are at this point.
if(_gczCtrl!=null)
{detMakeupFlow=_gczCtrl.GetIGCDetector(detNo) as IGCZInstrumentDetectorMakeupFlow;
  if(detMakeupFlow==null) continue;
  detH2Flow=_gczCtrl.GetIGCDetector(detNo) as IGCZInstrumentDetectorH2Flow;
  if(detH2Flow==null) continue;
  detAirFlow=_gczCtrl.GetIGCDetector(detNo) as IGCZInstrumentDetectorAirFlow;
  if(detAirFlow==null) continue;
}
// Direct and undirect actions for this detector are shared by all of its value setpoints, its
// temperature setpoint included.
onValueSet=()=>{_gczCtrl.GetIGCDetector(detNo).SetDirect();};
  onUndirect=()=>{_gczCtrl.GetIGCDetector(detNo).SetUndirect();};
  id=string.Format(ID_UNIT_ONOFF_DET,((int)detNo).ToString("D"));
    name=string.Format(DirectControlResource.UnitOnOff_Det,det.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.UnitOnOff_Det),det.Name.GetStringValue());
// Unit on/off and the two zero-adjust commands are created for every detector that passed the
// filters. The other commands depend on unit type, flow control or heater type.
onOff=(isOn)=>{_gczCtrl.GetIGCDetector(detNo).DetectorOnOff(isOn);};
  commands.Add(new CommandBool(id
                              ,detId
                              ,name
                              ,nameInv
                              ,true
                              ,new OnOffPerformer(id,onOff)
                              ,titleFormat));
// The flame command applies only to FID and FTD units.
if(detStatus.IsUnitType(Det_ID.FID,Det_ID.FTD))
{id=string.Format(ID_FLAME_ONOFF_DET,((int)detNo).ToString("D"));
    name=string.Format(DirectControlResource.FlameOnOff_Det,det.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.FlameOnOff_Det),det.Name.GetStringValue());
  onFlame=(isOn)=>{_gczCtrl.GetIGCDetector(detNo).FlameOnOff(isOn);};
  commands.Add(new CommandBool(id
                              ,detId
                              ,name
                              ,nameInv
                              ,true
                              ,new OnOffPerformer(id,onFlame)
                              ,titleFormat));
}
// This condition must match the makeup flow setpoint condition further down, so the on/off and
// setpoint commands appear as a pair. It covers FID, FPD and FTD with flow control, or TCD_L
// with DAPC_TCD flow control.
if((detStatus.IsUnitType(Det_ID.FID,Det_ID.FPD,Det_ID.FTD) && !detStatus.IsFlowCtrl(FlowUnitType.None)) || (detStatus.IsUnitType(Det_ID.TCD_L) && detStatus.IsFlowCtrl(FlowUnitType.DAPC_TCD)))
{id=string.Format(ID_MAKEUP_ONOFF_DET,((int)detNo).ToString("D"));
    name=string.Format(DirectControlResource.MakeupGasOnOff_Det,det.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.MakeupGasOnOff_Det),det.Name.GetStringValue());
  // Makeup gas switching goes through the cached makeup-flow interface, not through a fresh
  // GetIGCDetector call.
  onMakeupGas=(isOn)=>{detMakeupFlow.MakeupGasOnOff(isOn);};
  commands.Add(new CommandBool(id
                              ,detId
                              ,name
                              ,nameInv
                              ,true
                              ,new OnOffPerformer(id,onMakeupGas)
                              ,titleFormat));
}
// H2 and air on/off share one condition with the H2 and air setpoints below: FID, FTD or FPD
// with flow control.
if(detStatus.IsUnitType(Det_ID.FID,Det_ID.FTD,Det_ID.FPD) && !detStatus.IsFlowCtrl(FlowUnitType.None))
{id=string.Format(ID_H2_ONOFF_DET,((int)detNo).ToString("D"));
    name=string.Format(DirectControlResource.H2OnOff_Det,det.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.H2OnOff_Det),det.Name.GetStringValue());
  // H2 and air switching use their cached flow interfaces. Reference gas, discharge gas and plasma
  // switching look up the detector through _gczCtrl when they run.
  onH2=(isOn)=>{detH2Flow.H2OnOff(isOn);};
  commands.Add(new CommandBool(id
                              ,detId
                              ,name
                              ,nameInv
                              ,true
                              ,new OnOffPerformer(id,onH2)
                              ,titleFormat));
}
if(detStatus.IsUnitType(Det_ID.FID,Det_ID.FTD,Det_ID.FPD) && !detStatus.IsFlowCtrl(FlowUnitType.None))
{id=string.Format(ID_AIR_ONOFF_DET,((int)detNo).ToString("D"));
    name=string.Format(DirectControlResource.AirOnOff_Det,det.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.AirOnOff_Det),det.Name.GetStringValue());
  onAir=(isOn)=>{detAirFlow.AirOnOff(isOn);};
  commands.Add(new CommandBool(id
                              ,detId
                              ,name
                              ,nameInv
                              ,true
                              ,new OnOffPerformer(id,onAir)
                              ,titleFormat));
}
// Reference gas on/off and its setpoint both require a TCD_L with DAPC_TCD flow control.
if(detStatus.IsUnitType(Det_ID.TCD_L) && detStatus.IsFlowCtrl(FlowUnitType.DAPC_TCD))
{id=string.Format(ID_REFGAS_ONOFF_DET,((int)detNo).ToString("D"));
    name=string.Format(DirectControlResource.ReferenceGasFlowOnOff_Det,det.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.ReferenceGasFlowOnOff_Det),det.Name.GetStringValue());
  onReferenceGas=(isOn)=>{_gczCtrl.GetIGCDetector(detNo).ReferenceGasOnOff(isOn);};
  commands.Add(new CommandBool(id
                              ,detId
                              ,name
                              ,nameInv
                              ,true
                              ,new OnOffPerformer(id,onReferenceGas)
                              ,titleFormat));
}
// Discharge gas on/off and its setpoint both require BID with flow control.
if(detStatus.IsUnitType(Det_ID.BID) && !detStatus.IsFlowCtrl(FlowUnitType.None))
{id=string.Format(ID_DISCHARGEGAS_ONOFF_DET,((int)detNo).ToString("D"));
    name=string.Format(DirectControlResource.DischargeGasFlowOnOff_Det,det.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.DischargeGasFlowOnOff_Det),det.Name.GetStringValue());
  onDischargeGas=(isOn)=>{_gczCtrl.GetIGCDetector(detNo).DischargeGasOnOff(isOn);};
  commands.Add(new CommandBool(id
                              ,detId
                              ,name
                              ,nameInv
                              ,true
                              ,new OnOffPerformer(id,onDischargeGas)
                              ,titleFormat));
}
// This condition matches the flow setpoint for the same gas further down: ECD or ECD_EX with
// flow control.
if(detStatus.IsUnitType(Det_ID.ECD,Det_ID.ECD_EX) && !detStatus.IsFlowCtrl(FlowUnitType.None))
{id=string.Format(ID_ECDGAS_ONOFF_DET,((int)detNo).ToString("D"));
    name=string.Format(DirectControlResource.ECDGasFlowOnOff_Det,det.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.ECDGasFlowOnOff_Det),det.Name.GetStringValue());
  // The ECD gas switch reaches the hardware through the same makeup-flow interface used by the
  // makeup gas command.
  onECDGas=(isOn)=>{detMakeupFlow.MakeupGasOnOff(isOn);};
  commands.Add(new CommandBool(id
                              ,detId
                              ,name
                              ,nameInv
                              ,true
                              ,new OnOffPerformer(id,onECDGas)
                              ,titleFormat));
}
// Zero-point adjustment uses ZeroAdjCommand instead of CommandNoArg, wrapped around an ordinary
// no-argument performer.
id=string.Format(ID_ZEROPOINTADJUST_DET,((int)detNo).ToString("D"));
    name=string.Format(DirectControlResource.ZeroPointAdjustment_Det,det.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.ZeroPointAdjustment_Det),det.Name.GetStringValue());
on=()=>{_gczCtrl.GetIGCDetector(detNo).ZeroAdjust();};
  commands.Add(new ZeroAdjCommand(id
                                 ,detId
                                 ,name
                                 ,nameInv
                                 ,new NoArgCommandPerformer(id,on)
                                 ,titleFormat));
// Free zero-point adjustment has the same shape as the zero-point command above but calls
// FreeZero.
id=string.Format(ID_ZEROPOINTADJUST_FREE_DET,((int)detNo).ToString("D"));
  name=string.Format(DirectControlResource.FreeZeroPointAdjustment_Det,det.Name.GetStringValue());
  nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.FreeZeroPointAdjustment_Det),det.Name.GetStringValue());
  on=()=>{_gczCtrl.GetIGCDetector(detNo).FreeZero();};
  commands.Add(new ZeroAdjCommand(id
                                 ,detId
                                 ,name
                                 ,nameInv
                                 ,new NoArgCommandPerformer(id,on)
                                 ,titleFormat));
// Power control and adjustment on/off are both FPD-only.
if(detStatus.IsUnitType(Det_ID.FPD))
{id=string.Format(ID_POWERCONTROL_ONOFF_DET,((int)detNo).ToString("D"));
    name=string.Format(DirectControlResource.PowerControlOnOff_Det,det.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.PowerControlOnOff_Det),det.Name.GetStringValue());
  onOff=(isOn)=>{_gczCtrl.GetIGCDetector(detNo).PowerControlOnOff(isOn);};
  commands.Add(new CommandBool(id
                              ,detId
                              ,name
                              ,nameInv
                              ,true
                              ,new OnOffPerformer(id,onOff)
                              ,titleFormat));
}
if(detStatus.IsUnitType(Det_ID.FPD))
{id=string.Format(ID_FTDADJUST_DET,((int)detNo).ToString("D"));
    name=string.Format(DirectControlResource.AdjustFTD_Det,det.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.AdjustFTD_Det),det.Name.GetStringValue());
  onOff=(isOn)=>{_gczCtrl.GetIGCDetector(detNo).FTDAdjustOnOff(isOn);};
  commands.Add(new CommandBool(id
                              ,detId
                              ,name
                              ,nameInv
                              ,true
                              ,new OnOffPerformer(id,onOff)
                              ,titleFormat));
}
// Plasma on/off is BID-only.
if(detStatus.IsUnitType(Det_ID.BID))
{id=string.Format(ID_PLASMA_ONOFF_DET,((int)detNo).ToString("D"));
    name=string.Format(DirectControlResource.PlasmaOnOff_Det,det.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.PlasmaOnOff_Det),det.Name.GetStringValue());
  onOff=(isOn)=>{_gczCtrl.GetIGCDetector(detNo).PlasmaOnOff(isOn);};
  commands.Add(new CommandBool(id
                              ,detId
                              ,name
                              ,nameInv
                              ,true
                              ,new OnOffPerformer(id,onOff)
                              ,titleFormat));
}
// A temperature setpoint is offered only when the heater type is not None.
if(!detStatus.IsHeater(HeaterType.None))
{id=string.Format(ID_TEMP_SET_DET,((int)detNo).ToString("D"));
    // The ID and names follow the same pattern as the on/off commands, using the detector's
    // display name in both cultures.
    name=string.Format(DirectControlResource.SetTemp_Det,det.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.SetTemp_Det),det.Name.GetStringValue());
  // The range provider takes the whole detector configuration and overwrites all four shared range
  // variables. The command receives them in the order filled, with no fixed default or step
  // constants as the injector and oven setpoints have.
  valueRange.GetDetTempRange(det,out min,out pmax,out addMax,out pmin);
  onValue=(value)=>{_gczCtrl.GetIGCDetector(detNo).SetHeaterTemperature(value);};
  commands.Add(new CommandDouble(id
                                ,detId
                                ,name
                                ,nameInv
                                ,min
                                ,pmax
                                ,addMax
                                ,pmin
                                ,tempUnitname
                                ,tempUnitnameInv
                                ,new ValueSetPerformer(id,onValue,onValueSet,onUndirect)
                                ,titleFormat));
}
if((detStatus.IsUnitType(Det_ID.FID,Det_ID.FPD,Det_ID.FTD) && !detStatus.IsFlowCtrl(FlowUnitType.None)) || (detStatus.IsUnitType(Det_ID.TCD_L) && detStatus.IsFlowCtrl(FlowUnitType.DAPC_TCD)))
{id=string.Format(ID_MAKEUPFLOW_SET_DET,((int)detNo).ToString("D"));
    name=string.Format(DirectControlResource.SetMakeupGasFlow_Det,det.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.SetMakeupGasFlow_Det),det.Name.GetStringValue());
  // Each flow setpoint gets its own range call, so the four range values never carry over between
  // commands on the same detector.
  valueRange.GetDetMakeupFlowRange(det,out min,out pmax,out addMax,out pmin);
  // The separate onValue2 to onValue7 locals give each setpoint its own delegate variable. The
  // flow interfaces the lambdas use are captured as they were when the loop checked them.
  onValue2=(value)=>{detMakeupFlow.SetMakeupFlow(value);};
  commands.Add(new CommandDouble(id
                                ,detId
                                ,name
                                ,nameInv
                                ,min
                                ,pmax
                                ,addMax
                                ,pmin
                                ,pressUnitname
                                ,pressUnitnameInv
                                ,new ValueSetPerformer(id,onValue2,onValueSet,onUndirect)
                                ,titleFormat));
}
if(detStatus.IsUnitType(Det_ID.FID,Det_ID.FTD,Det_ID.FPD) && !detStatus.IsFlowCtrl(FlowUnitType.None))
{id=string.Format(ID_H2FLOW_SET_DET,((int)detNo).ToString("D"));
    name=string.Format(DirectControlResource.SetH2Flow_Det,det.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.SetH2Flow_Det),det.Name.GetStringValue());
  valueRange.GetDetH2FlowRange(det,out min,out pmax,out addMax,out pmin);
  onValue3=(value)=>{detH2Flow.SetH2Flow(value);};
  commands.Add(new CommandDouble(id
                                ,detId
                                ,name
                                ,nameInv
                                ,min
                                ,pmax
                                ,addMax
                                ,pmin
                                ,pressUnitname
                                ,pressUnitnameInv
                                ,new ValueSetPerformer(id,onValue3,onValueSet,onUndirect)
                                ,titleFormat));
}
if(detStatus.IsUnitType(Det_ID.FID,Det_ID.FTD,Det_ID.FPD) && !detStatus.IsFlowCtrl(FlowUnitType.None))
{id=string.Format(ID_AIRFLOW_SET_DET,((int)detNo).ToString("D"));
    name=string.Format(DirectControlResource.SetAirFlow_Det,det.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.SetAirFlow_Det),det.Name.GetStringValue());
  valueRange.GetDetAirFlowRange(det,out min,out pmax,out addMax,out pmin);
  onValue4=(value)=>{detAirFlow.SetAirFlow(value);};
  commands.Add(new CommandDouble(id
                                ,detId
                                ,name
                                ,nameInv
                                ,min
                                ,pmax
                                ,addMax
                                ,pmin
                                ,pressUnitname
                                ,pressUnitnameInv
                                ,new ValueSetPerformer(id,onValue4,onValueSet,onUndirect)
                                ,titleFormat));
}
if(detStatus.IsUnitType(Det_ID.BID) && !detStatus.IsFlowCtrl(FlowUnitType.None))
{id=string.Format(ID_DISCHARGEFLOW_SET_DET,((int)detNo).ToString("D"));
    name=string.Format(DirectControlResource.SetDischargeGasFlow_Det,det.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.SetDischargeGasFlow_Det),det.Name.GetStringValue());
  valueRange.GetDetDischargeFlowRange(det,out min,out pmax,out addMax,out pmin);
  // Discharge and reference flow setpoints look up the detector through _gczCtrl when they run,
  // rather than using a cached interface.
  onValue5=(value)=>{_gczCtrl.GetIGCDetector(detNo).SetDischargeGasFlow(value);};
  commands.Add(new CommandDouble(id
                                ,detId
                                ,name
                                ,nameInv
                                ,min
                                ,pmax
                                ,addMax
                                ,pmin
                                ,pressUnitname
                                ,pressUnitnameInv
                                ,new ValueSetPerformer(id,onValue5,onValueSet,onUndirect)
                                ,titleFormat));
}
if(detStatus.IsUnitType(Det_ID.TCD_L) && detStatus.IsFlowCtrl(FlowUnitType.DAPC_TCD))
{id=string.Format(ID_REFFLOW_SET_DET,((int)detNo).ToString("D"));
    name=string.Format(DirectControlResource.SetReferenceGasFlow_Det,det.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.SetReferenceGasFlow_Det),det.Name.GetStringValue());
  valueRange.GetDetReferenceFlowRange(det,out min,out pmax,out addMax,out pmin);
  onValue6=(value)=>{_gczCtrl.GetIGCDetector(detNo).SetReferenceGasFlow(value);};
  commands.Add(new CommandDouble(id
                                ,detId
                                ,name
                                ,nameInv
                                ,min
                                ,pmax
                                ,addMax
                                ,pmin
                                ,pressUnitname
                                ,pressUnitnameInv
                                ,new ValueSetPerformer(id,onValue6,onValueSet,onUndirect)
                                ,titleFormat));
}
if(detStatus.IsUnitType(Det_ID.ECD,Det_ID.ECD_EX) && !detStatus.IsFlowCtrl(FlowUnitType.None))
{id=string.Format(ID_ECDFLOW_SET_DET,((int)detNo).ToString("D"));
    name=string.Format(DirectControlResource.SetECDGasFlow_Det,det.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.SetECDGasFlow_Det),det.Name.GetStringValue());
  valueRange.GetDetECDFlowRange(det,out min,out pmax,out addMax,out pmin);
  // The ECD flow setpoint writes through SetMakeupFlow on the cached makeup-flow interface.
  onValue7=(value)=>{detMakeupFlow.SetMakeupFlow(value);};
  commands.Add(new CommandDouble(id
                                ,detId
                                ,name
                                ,nameInv
                                ,min
                                ,pmax
                                ,addMax
                                ,pmin
                                ,pressUnitname
                                ,pressUnitnameInv
                                ,new ValueSetPerformer(id,onValue7,onValueSet,onUndirect)
                                ,titleFormat));
}}
  //AFT
foreach(var aft in _gczConfigData.Modules.GCAFTs.OfType<AFTModuleConfig>())
{Action<bool> aftOnff=null;
Action aftValueOn=null;
Action aftValueOut=null;
Action<float> aftValue=null;
var aftAPCPort=aft.APCPort.GetEnumValue();
// AFTs are skipped when the APC port is None, the line is NotInLine, the type is None or the
// AFT number is None.
if(aftAPCPort==FlowPort_General.None)continue;
if(aft.LineNo.GetEnumValue()==ELineNo.NotInLine) continue;
if(aft.UnitType.GetEnumValue()==AFTType.None) continue;
if(aft.AFTNo.GetEnumValue()==AFTNo.None) continue;
// The AFT status is matched by line number.
var aftStatus=_refGCZStatusData.AFTsStatus.OfType<AFTStatus>().FirstOrDefault(one=>one.GetLineNo()==aft.LineNo.GetEnumValue());
var aftId=aftStatus.GetID();
// Both blocks test the port condition already enforced above, so every AFT that reaches this point
// gets both an on/off and a pressure command.
if(aftAPCPort!=FlowPort_General.None)
{id=string.Format(ID_PRESS_ONOFF_AFT,((int)aft.AFTNo.GetEnumValue()).ToString("D"));
    // The display template is picked from the AFT type by GetAFTPressOnOffDisplayName and then
    // filled with the AFT's name.
    name=string.Format(GetAFTPressOnOffDisplayName(aft.UnitType.GetEnumValue(),false),aft.Name.GetStringValue());
    nameInv=string.Format(GetAFTPressOnOffDisplayName(aft.UnitType.GetEnumValue(),true),aft.Name.GetStringValue());
// Control goes through the APC flow channel on the AFT's APC port, which the lambda captures per
// iteration.
aftOnff=(isOn)=>{_gczCtrl.GetIGCAPCFlow(aftAPCPort).ControlOnOff(isOn);};
    commands.Add(new CommandBool(id
                                ,aftId
                                ,name
                                ,nameInv
                                ,true
                                ,new OnOffPerformer(id,aftOnff)
                                ,titleFormat));
}
if(aftAPCPort!=FlowPort_General.None)
{aftValueOn=()=>{_gczCtrl.GetIGCAPCFlow(aftAPCPort).SetDirect();};
aftValueOut=()=>{_gczCtrl.GetIGCAPCFlow(aftAPCPort).SetUndirect();};
          id=string.Format(ID_PRESS_SET_AFT,((int)aft.AFTNo.GetEnumValue()).ToString("D"));
          name=string.Format(GetAFTPressDisplayName(aft.UnitType.GetEnumValue(),false),aft.Name.GetStringValue());
          nameInv=string.Format(GetAFTPressDisplayName(aft.UnitType.GetEnumValue(),true),aft.Name.GetStringValue());
          // The pressure range comes from the configured maximum pressure setting. Of the four
          // outputs, only min, pmax and addMax are passed to the PressureCommand.
          valueRange.GetAPCPressRange(_gczConfigData.GCGeneral.PressUnitMax,out min,out pmax,out addMax,out pmin);
aftValue=(value)=>{_gczCtrl.GetIGCAPCFlow(aftAPCPort).SetPressure(value);};
          // PressureCommand receives EPressureUnit.Kpa together with the configured pressure unit
          // and metadata. The AFT's own direct and undirect actions go into its performer.
          commands.Add(new PressureCommand(id
                                  ,aftId
                                  ,name
                                  ,nameInv
                                  ,min
                                  ,pmax
                                  ,addMax
                                  ,EPressureUnit.Kpa
                                  ,pressUnit
                                  ,pressMeta
                                  ,new ValueSetPerformer(id,aftValue,aftValueOn,aftValueOut)
                                  ,titleFormat));
}}
  //アドオンヒータ
foreach(var heater in _gczConfigData.Modules.GCHeaters.OfType<HeaterModuleConfig>())
{Action<bool> heatOnOff=null;
Action heatvalueOn=null;
Action heatValueOut=null;
Action<float> heatValue=null;
var heaterport=heater.Port.GetEnumValue();
if(heater.Purpose.GetEnumValue()!=HeaterUseType.AddHeater) continue;
if(!heater.Use.GetBoolValue()) continue;
if(heaterport==HeaterPort.None) continue;
// Heater status is matched by port. Without a match, the owner ID becomes an empty string.
var heaterStatus=_refGCZStatusData.HeatersStatus.OfType<HeaterStatus>().FirstOrDefault(one=>one.GetPortNo()==heaterport);
var heateratId=(heaterStatus!=null)?heaterStatus.GetID():string.Empty;
// The ID number comes from the heater port enum's integer value, not from a heater index.
id=string.Format(ID_TEMP_ONOFF_ADDHEATER,((int)heaterport).ToString("D"));
  name=string.Format(DirectControlResource.TempOnOff_AddHeater,heater.Name.GetStringValue());
  nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.TempOnOff_AddHeater),heater.Name.GetStringValue());
heatOnOff=(isOn)=>{_gczCtrl.GetIGCHeater(heaterport).HeaterOnOff(isOn);};
  commands.Add(new CommandBool(id
                              ,heateratId
                              ,name
                              ,nameInv
                              ,true
                              ,new OnOffPerformer(id,heatOnOff)
                              ,titleFormat));
// Heater direct and undirect actions are built per iteration into loop-local variables, so they
// are not shared with other sections.
heatvalueOn=()=>{_gczCtrl.GetIGCHeater(heaterport).SetDirect();};
heatValueOut=()=>{_gczCtrl.GetIGCHeater(heaterport).SetUndirect();};
  id=string.Format(ID_TEMP_SET_ADDHEATER,((int)heaterport).ToString("D"));
  name=string.Format(DirectControlResource.SetTemp_AddHeater,heater.Name.GetStringValue());
  nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.SetTemp_AddHeater),heater.Name.GetStringValue());
  // The add-on heater range takes no configuration argument, so every add-on heater gets the same
  // limits.
  valueRange.GetAddHeaterTempRange(out min,out pmax,out addMax,out pmin);
  heatValue=(value)=>{_gczCtrl.GetIGCHeater(heaterport).SetTemperature(value);};
  commands.Add(new CommandDouble(id
                                ,heateratId
                                ,name
                                ,nameInv
                                ,min
                                ,pmax
                                ,addMax
                                ,pmin
                                ,tempUnitname
                                ,tempUnitnameInv
                                ,new ValueSetPerformer(id,heatValue,heatvalueOn,heatValueOut)
                                ,titleFormat));
}
  //追加流路圧力制御
foreach(var addFlow in _gczConfigData.Modules.GCAPCs.OfType<APCModuleConfig>())
{Action<bool> apcOnoff=null;
Action<float> apcValue=null;
Action<bool> apcFlowOnoff=null;
Action<float> apcflowValue=null;
var port=addFlow.Port.GetEnumValue();
if(addFlow.ForUse.GetEnumValue()!=AddFlowUseType.AddFlow) continue;
if(!addFlow.Use.GetBoolValue()) continue;
if(port==FlowPort_General.None) continue;
// APC status is matched by port number.
var apcStatus=_refGCZStatusData.APCsStatus.OfType<APCStatus>().FirstOrDefault(one=>one.GetPortNo()==port);
var apcId=apcStatus.GetID();
// One pair of direct and undirect actions per port is shared by whichever setpoint the control
// mode selects.
onValueSet=()=>{_gczCtrl.GetIGCAPCFlow(port).SetDirect();};
  onUndirect=()=>{_gczCtrl.GetIGCAPCFlow(port).SetUndirect();};
// The control mode chooses between a pressure pair and a flow pair of commands. A mode that is
// neither Press nor Flow produces no commands for the module.
if(addFlow.ControlMode.GetEnumValue()==AuxAPCControlMode.Press)
{id=string.Format(ID_PRESS_ONOFF_ADDFLOW,((int)port).ToString("D"));
    name=string.Format(DirectControlResource.PressureOfOff_AddFlow,addFlow.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.PressureOfOff_AddFlow),addFlow.Name.GetStringValue());
  apcOnoff=(isOn)=>{_gczCtrl.GetIGCAPCFlow(port).ControlOnOff(isOn);};
  commands.Add(new CommandBool(id
                              ,apcId
                              ,name
                              ,nameInv
                              ,true
                              ,new OnOffPerformer(id,apcOnoff)
                              ,titleFormat));
  id=string.Format(ID_PRESS_SET_ADDFLOW,((int)port).ToString("D"));
    name=string.Format(DirectControlResource.SetPressure_AddFlow,addFlow.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.SetPressure_AddFlow),addFlow.Name.GetStringValue());
  // The range comes from the same call used for AFT pressure, so additional-flow pressure and AFT
  // pressure share limits.
  valueRange.GetAPCPressRange(_gczConfigData.GCGeneral.PressUnitMax,out min,out pmax,out addMax,out pmin);
  apcValue=(value)=>{_gczCtrl.GetIGCAPCFlow(port).SetPressure(value);};
  commands.Add(new PressureCommand(id
                                  ,apcId
                                  ,name
                                  ,nameInv
                                  ,min
                                  ,pmax
                                  ,addMax
                                  ,EPressureUnit.Kpa
                                  ,pressUnit
                                  ,pressMeta
                                  ,new ValueSetPerformer(id,apcValue,onValueSet,onUndirect)
                                  ,titleFormat));
}
if(addFlow.ControlMode.GetEnumValue()==AuxAPCControlMode.Flow)
{id=string.Format(ID_FLOW_ONOFF_ADDFLOW,((int)port).ToString("D"));
    name=string.Format(DirectControlResource.FlowOnOff_AddFlow,addFlow.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.FlowOnOff_AddFlow),addFlow.Name.GetStringValue());
  apcFlowOnoff=(isOn)=>{_gczCtrl.GetIGCAPCFlow(port).ControlOnOff(isOn);};
  commands.Add(new CommandBool(id
                              ,apcId
                              ,name
                              ,nameInv
                              ,true
                              ,new OnOffPerformer(id,apcFlowOnoff)
                              ,titleFormat));
  id=string.Format(ID_FLOW_SET_ADDFLOW,((int)port).ToString("D"));
    name=string.Format(DirectControlResource.SetFlow_AddFlow,addFlow.Name.GetStringValue());
    nameInv=string.Format(cultureGetter.Get(()=>DirectControlResource.SetFlow_AddFlow),addFlow.Name.GetStringValue());
  // Flow setpoints use their own range call and are labelled with the mL/min unit strings.
  valueRange.GetAPCFlowRange(out min,out pmax,out addMax,out pmin);
  apcflowValue=(value)=>{_gczCtrl.GetIGCAPCFlow(port).SetFlow(value);};
  commands.Add(new CommandDouble(id
                                ,apcId
                                ,name
                                ,nameInv
                                ,min
                                ,pmax
                                ,addMax
                                ,pmin
                                ,pressUnitname
                                ,pressUnitnameInv
                                ,new ValueSetPerformer(id,apcflowValue,onValueSet,onUndirect)
                                ,titleFormat));
}}
// The list is new on every call and holds commands in section order: system, relays, system check,
// device list, autosamplers, injectors, oven, detectors, AFTs, heaters and additional flow.
return commands;
}
#region コマンド実行処理
/// <summary>
/// These private methods are the targets of method-group assignments in GetCommandCollection. Each
/// one reads _gczCtrl when it runs.
/// </summary>
private void SystemOn(){_gczCtrl.SystemOn();}
private void SystemOff(){_gczCtrl.SystemOff();}
/// <summary>
/// Power on and power off map to the controller's soft switch, separate from SystemOn and
/// SystemOff.
/// </summary>
private void SystemPowerOn(){_gczCtrl.SoftSwitchOn();}
/// <summary>
/// Coolant-time resets pass a fixed heater port: INJ2 for the injector CRG and Oven for the oven
/// CRG.
/// </summary>
private void SystemPowerOff() {_gczCtrl.SoftSwitchOff();}private void ResetInjCRGCoolantTime(){_gczCtrl.ResetCRGCoolantTime(HeaterPort.INJ2);}
private void ResetOvenCRGCoolantTime(){_gczCtrl.ResetCRGCoolantTime(HeaterPort.Oven);}
/// <summary>
/// The oven actions fetch the column oven from the controller on each call.
/// </summary>
private void OvenValueOn(){_gczCtrl.GetIGCColumnOven().SetDirect();}
private void OvenValueOut(){_gczCtrl.GetIGCColumnOven().SetUndirect();}
private void OvenValue(float value){_gczCtrl.GetIGCColumnOven().SetTemperature(value);}
#endregion
#region private
/// <summary>
/// The resource is looked up under the relay ID, with the invariant culture or the current UI
/// culture. ResourceManager.GetString returns null for a missing key, so a relay with no entry is
/// shown by its ID, for example Relay_Event91.
/// </summary>
private string GetRelayDisplayName(string id,bool isInvariant)
{string ret=isInvariant ? DirectControlResource.ResourceManager.GetString(id,CultureInfo.InvariantCulture):DirectControlResource.ResourceManager.GetString(id);
return ret??id;
}
/// <summary>
/// The template for the on/off command is chosen from the AFT type, and any type not listed falls
/// back to the backflush template. The invariant text comes from a getter built on each call.
/// </summary>
private string GetAFTPressOnOffDisplayName(AFTType aftType, bool isInvariant)
{var cultureGetter=new InvariantCultureStringGetter(DirectControlResource.ResourceManager);
if(aftType==AFTType.BackFlash) return isInvariant ? cultureGetter.Get(()=>DirectControlResource.PressureOnOffBackflush_AFT) : DirectControlResource.PressureOnOffBackflush_AFT;
if(aftType==AFTType.Divider) return isInvariant ? cultureGetter.Get(()=>DirectControlResource.PressureOnOffSplitting_AFT) : DirectControlResource.PressureOnOffSplitting_AFT;
// Switch and HeartCut share the switching template.
if(aftType==AFTType.Switch || aftType==AFTType.HeartCut) return isInvariant ? cultureGetter.Get(()=>DirectControlResource.PressureOnOffSwitching_AFT) : DirectControlResource.PressureOnOffSwitching_AFT;
return isInvariant ? cultureGetter.Get(()=>DirectControlResource.PressureOnOffBackflush_AFT) : DirectControlResource.PressureOnOffBackflush_AFT;
}
/// <summary>
/// Mirrors the on/off template choice for the pressure setpoint command, including the fallback to
/// the backflush template for unlisted AFT types.
/// </summary>
private string GetAFTPressDisplayName(AFTType aftType,bool isInvariant)
{var cultureGetter=new InvariantCultureStringGetter(DirectControlResource.ResourceManager);
if(aftType==AFTType.BackFlash) return isInvariant ? cultureGetter.Get(()=>DirectControlResource.SetPressureBackflush_AFT) : DirectControlResource.SetPressureBackflush_AFT;
if(aftType==AFTType.Divider) return isInvariant ? cultureGetter.Get(()=>DirectControlResource.SetPressureSplitting_AFT) : DirectControlResource.SetPressureSplitting_AFT;
if(aftType==AFTType.Switch || aftType==AFTType.HeartCut) return isInvariant ? cultureGetter.Get(()=>DirectControlResource.SetPressureSwitching_AFT) : DirectControlResource.SetPressureSwitching_AFT;
return isInvariant ? cultureGetter.Get(()=>DirectControlResource.SetPressureBackflush_AFT) : DirectControlResource.SetPressureBackflush_AFT;
}
#endregion
}
}
