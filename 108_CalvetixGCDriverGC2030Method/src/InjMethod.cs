/*
 * Keeps the injection-port part of a GC method as typed parameter entries and moves their values
 * to and from an injection port driver. The constructor stores the injection module, CRG and
 * pressure unit configuration and then calls Initialize. Initialize sets each entry's
 * availability, range and on/off condition from the unit type, flow unit, port number, heater port
 * and carrier gas. Later entries use the IDs of earlier ones, so creation order matters. SendBy
 * writes scalar values, then ramp programs through SendProgramDataBy, then advanced settings;
 * UpdateBy reads back the same groups through the Upload helpers. Program tables travel as an
 * initial hold time plus numbered rows, and a zero row marks the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.Unit;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// Inj メソッドを定義します。
    /// </summary>
    public class InjMethod : StructDataBase<InjMethod>, ILineModuleMethod
    {
        /// <summary>
        /// Injection module configuration. It may be null: the constructor then marks the method
        /// unavailable, and Initialize and the Get helpers fall back to None values. SendBy,
        /// SendProgramDataBy, UpdateBy and the Upload helpers read it without a null check, so they
        /// need a non-null configuration.
        /// </summary>
        private InjModuleConfig _injConfig;
        /// <summary>
        /// CRG configuration. Initialize reads EnableInj2CRG from it without a null check when it
        /// builds the temperature program limit, so construction needs a non-null value.
        /// </summary>
        private GCCRG _crgConfig;
        /// <summary>
        /// Pressure unit and maximum source. Initialize reads MaxkPa from it for the pressure
        /// program limit, and it is passed on to CarrierGas, the pressure program element and
        /// Advanced.
        /// </summary>
        private GCPressureUnitMax _gcUnit;
        /// <summary>
        /// Column type ID string, passed unchanged to the InjCarrierGas entry. Defaults to an empty
        /// string until the constructor assigns it.
        /// </summary>
        private string _columnTypeID = string.Empty;

        #region パラメータプロパティ
        /// <summary>Temp</summary>
        public DoubleData Temp { get; private set; }

        /// <summary>Temp Pre</summary>
        public DoubleData TempPre { get; private set; }

        /// <summary>Injection Mode</summary>
        public EnumDataSimple<SPLMode> InjMode { get; private set; }

        /// <summary>Sampling Time</summary>
        public OnOffDoubleData SamplingTime { get; private set; }

        /// <summary>Carrier Gas</summary>
        public InjCarrierGas CarrierGas { get; private set; }

        /// <summary>Ref Gas Flow</summary>
        public DoubleData RefGasFlow { get; private set; }

        /// <summary>Enable CRG</summary>
        public BoolData CRG { get; private set; }

        /// <summary>Pressure Program</summary>
        public ParameterProgramRange<PressProgramElement> PressPGM { get; private set; }

        /// <summary>Linear Velocity Program</summary>
        public ParameterProgram<LinearVelocityProgramElement> LVelocityPGM { get; private set; }

        /// <summary>Temp Program</summary>
        public ParameterProgram<TempProgramElement> TempPGM { get; private set; }

        /// <summary>Total Flow Program</summary>
        public ParameterProgram<FlowProgramElement> TotalFlowPGM { get; private set; }

        /// <summary>Purge Flow Program</summary>
        public ParameterProgram<FlowProgramElement> PurgeFlowPGM { get; private set; }

        /// <summary>Column Flow Program</summary>
        public ParameterProgram<FlowProgramElement> ColumnFlowPGM { get; private set; }

        /// <summary>Reference Gas Flow Program</summary>
        public ParameterProgram<FlowProgramElement> RefGasFlowPGM { get; private set; }

        /// <summary>Advanced</summary>
        public InjAdvancedSettings Advanced { get; private set; }
        #endregion //パラメータプロパティ

        #region プログラムテーブルの最大行数
        /// <summary>Temperature Program テーブルの最大行数</summary>
        public static readonly int TEMP_PGM_MAXROW = 8;

        /// <summary>Pressure Program テーブルの最大行数</summary>
        public static readonly int PRESS_PGM_MAXROW = 8;

        /// <summary>Total Flow Program テーブルの最大行数</summary>
        public static readonly int TOTALFLOW_PGM_MAXROW = 8;

        /// <summary>Linear Velocity Program テーブルの最大行数</summary>
        public static readonly int LVelocity_PGM_MAXROW = 8;

        /// <summary>Purge Flow Program テーブルの最大行数</summary>
        public static readonly int PURGEFLOW_PGM_MAXROW = 8;

        /// <summary>Column Flow Program テーブルの最大行数</summary>
        public static readonly int COLUMNFLOW_PGM_MAXROW = 8;

        /// <summary>Reference Gas Flow Program テーブルの最大行数</summary>
        public static readonly int REFGASFLOW_PGM_MAXROW = 8;

        /// <summary> Split Ratio Program テーブルの最大行数</summary>
        public static readonly int SPLITRATIO_PGM_MAXROW = 7;
        #endregion //Programテーブルの最大行数

        /// <summary>
        /// 別IDのメソッドの値で自分自身を更新します。
        /// </summary>
        /// <param name="otherIDMethod">値の取得元のメソッド</param>
        public void UpdateByOtherIDMethod(InjMethod otherIDMethod)
        {
            // Copies values one entry at a time from another method instance, while each entry
            // here keeps its own ID. Scalars go through their typed getters; programs take the
            // other program's whole value; CarrierGas and Advanced copy their own sub-entries.
            // otherIDMethod must be non-null and fully built.
            Temp.UpdateByDoubleValue(otherIDMethod.Temp.GetDoubleValue());
            TempPre.UpdateByDoubleValue(otherIDMethod.TempPre.GetDoubleValue());
            InjMode.UpdateByEnum(otherIDMethod.InjMode.GetEnumValue());
            SamplingTime.UpdateByDoubleValue(otherIDMethod.SamplingTime.GetDoubleValue());
            CarrierGas.UpdateByOtherID(otherIDMethod.CarrierGas);
            RefGasFlow.UpdateByDoubleValue(otherIDMethod.RefGasFlow.GetDoubleValue());
            CRG.UpdateByBoolValue(otherIDMethod.CRG.GetBoolValue());
            PressPGM.UpdateByOtherID(otherIDMethod.PressPGM.GetValue());
            LVelocityPGM.UpdateByOtherID(otherIDMethod.LVelocityPGM.GetValue());
            TempPGM.UpdateByOtherID(otherIDMethod.TempPGM.GetValue());
            TotalFlowPGM.UpdateByOtherID(otherIDMethod.TotalFlowPGM.GetValue());
            PurgeFlowPGM.UpdateByOtherID(otherIDMethod.PurgeFlowPGM.GetValue());
            ColumnFlowPGM.UpdateByOtherID(otherIDMethod.ColumnFlowPGM.GetValue());
            RefGasFlowPGM.UpdateByOtherID(otherIDMethod.RefGasFlowPGM.GetValue());
            Advanced.UpdateByOtherID(otherIDMethod.Advanced);
        }

        /// <summary>
        /// 指定されたパラメータで初期化をします。
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">表示名</param>
        /// <param name="injModuleConfig">インジェクションモジュールコンフィギュレーション値</param>
        /// <param name="crgConfig">CRGの機能構成値</param>
        /// <param name="gcUnit">GCの圧力単位最大値</param>
        /// <param name="columnTypeID">カラムタイプID。"ColumnType1"などの文字列</param>
        public InjMethod(string id, string displayName, InjModuleConfig injModuleConfig, GCCRG crgConfig, GCPressureUnitMax gcUnit, string columnTypeID)
            : base(id, displayName, injModuleConfig != null && injModuleConfig.IsAvailableModule(), false)
        {
            // The fields must be assigned before Initialize runs, because Initialize reads all
            // four of them while it builds the entries.
            _injConfig = injModuleConfig;
            _crgConfig = crgConfig;
            _gcUnit = gcUnit;
            _columnTypeID = columnTypeID;
            Initialize();
        }

        /// <summary>
        /// Builds every parameter entry. Each entry's ID comes from entryIDCreator, which is seeded
        /// with this method's ID. Program element IDs add "Element" to the owning program's ID.
        /// Order matters: InjMode, Temp, CarrierGas and RefGasFlow must exist before the entries
        /// and conditions that use their IDs.
        /// </summary>
        private void Initialize()
        {
            var unitStrings = new UnitStrings();
            var entryIDCreator = new EntryIDCreator(GetID());
            var resourceProvider = new GCZEnumResourceProvider();
            // When there is no configuration, each value below falls back to None, except
            // dualMode, which falls back to SingleL. The whole method is then built with the
            // entries the condition factory derives for "no unit".
            var injUnit = _injConfig != null ? _injConfig.UnitType.GetEnumValue() : Inj_ID.None;
            var flowUnitMode = _injConfig != null ? _injConfig.InjFlowCtrl.FlowType.GetEnumValue() : FlowUnitType.None;
            var injNo = _injConfig != null ? _injConfig.InjPortNo.GetEnumValue() : InjNo.None;
            var port = _injConfig != null ? _injConfig.Heater.Port.GetEnumValue() : HeaterPort.None;
            var dualMode = _injConfig != null ? _injConfig.InjDualMode.GetEnumValue() : DualMode.SingleL;
            // One factory answers every "is this entry enabled" and "which on/off condition
            // applies" question below, from the five values just read.
            var condition = new InjProgramConditionFactory(injUnit, flowUnitMode, injNo, port, dualMode);

            // Inj2 with CRG enabled allows sub-ambient temperatures down to -99 °C. Every other
            // case starts at 0. Example: InjNo.Inj1 with CRG enabled still gives a minimum of 0.0.
            // The range runs up to 450 in 0.1 steps, with a default of 25.
            var minTemp = injNo == InjNo.Inj2 && _crgConfig.EnableInj2CRG.GetBoolValue() ? -99.0 : 0.0;
            Temp = new DoubleData(entryIDCreator.Create(() => Temp),
                    MethodResource.InjTemp, 25, unitStrings.Get(UnitStrings.Eid.Unit_Celsius), minTemp, 450, 0.1, condition.IsTempEnabled(), false);

            // Temp Pre is available only on the PCUTINJ unit type. It has its own range of 0 to
            // 510 °C, wider than Temp's 450 maximum.
            var isTempPreEnabled = injUnit == Inj_ID.PCUTINJ;
            TempPre = new DoubleData(entryIDCreator.Create(() => TempPre),
                    MethodResource.InjTempPre, 25, unitStrings.Get(UnitStrings.Eid.Unit_Celsius), 0, 510.0, 0.1, isTempPreEnabled, false);

            // Any flow unit other than None makes split control possible. This flag also gates
            // CarrierGas's split-related behaviour.
            var splitIsAvailable = flowUnitMode != FlowUnitType.None;
            // && binds tighter than ||, so LINE5 qualifies only with FlowUnitType.DAFC, while FID9
            // and FID10 qualify with any flow unit. Every case also needs a flow unit to be
            // present.
            var isHot1116 = splitIsAvailable && (injUnit == Inj_ID.SPL || injUnit == Inj_ID.PTV || injUnit == Inj_ID.OTHER && flowUnitMode == FlowUnitType.DAFC);
            // When isHot1116 holds, the mode defaults to Split and offers Split or Splitless. This
            // needs a flow unit plus unit type SPL or PTV, or OTHER with a DAFC flow unit.
            // Otherwise only Direct is offered and the entry is created unavailable.
            var defaultInjMode = isHot1116 ? SPLMode.Split : SPLMode.Direct;
            var availableInjModes = isHot1116 ? new List<SPLMode>() { SPLMode.Split, SPLMode.Splitless } : new List<SPLMode>() { SPLMode.Direct };
            InjMode = new EnumDataSimple<SPLMode>(entryIDCreator.Create(() => InjMode),
                    MethodResource.InjectionMode, defaultInjMode, availableInjModes, resourceProvider, isHot1116, false);

            // Sampling time switches on only while InjMode holds Splitless. The condition is keyed
            // by InjMode's ID, so InjMode must already exist.
            IOnOffCondition samplingTimeCond = new EnumOnOffCondition<SPLMode>(
                InjMode.GetID(), one => one == SPLMode.Splitless);

            // Sampling time defaults to 1 min within 0 to 9999.99 in 0.01 steps. It is available
            // under the same isHot1116 rule as the injection mode.
            SamplingTime = new OnOffDoubleData(entryIDCreator.Create(() => SamplingTime),
                    MethodResource.SamplingTime, 1, unitStrings.Get(UnitStrings.Eid.Unit_min), 0, 9999.99, 0.01, isHot1116, false, samplingTimeCond);

            // CarrierGas receives InjMode's ID so that its own sub-entries can react to the
            // injection mode. Its Pressure, LinearVelocity, TotalFlow, PurgeFlow, ColumnFlow and
            // FlowCtrlMode entries are used by the programs created below.
            CarrierGas = new InjCarrierGas(
                    entryIDCreator.Create(() => CarrierGas),
                    MethodResource.InjCarrierGasMethod,
                    splitIsAvailable,
                    _injConfig,
                    InjMode.GetID(),
                    _gcUnit,
                    _columnTypeID
                    );
            // The reference gas flow defaults to 50 mL/min within 0 to 100. Its availability and
            // the RefGasFlowPGM availability come from the same condition call.
            RefGasFlow = new DoubleData(entryIDCreator.Create(() => RefGasFlow),
                    MethodResource.InjRefGasFlow, 50, unitStrings.Get(UnitStrings.Eid.Unit_mL_min), 0, 100, 0.1, condition.IsRefFlowEnabled(), false);
            
            // The CRG switch is available only on Inj2 when the CRG configuration enables Inj2
            // CRG. This is the same test that lowers the Temp minimum above.
            var crgEnable = injNo == InjNo.Inj2 && _crgConfig.EnableInj2CRG.GetBoolValue();
            CRG = new BoolData(entryIDCreator.Create(() => CRG),
                    MethodResource.InjEnableCRG, false, crgEnable, false, MethodResource.UseCRG_DisplayTrue, MethodResource.UseCRG_DisplayFalse);

            var isPressureEnabled = condition.IsPressureEnabled();
            // The pressure program ceiling follows the configured pressure unit maximum, not a
            // fixed number.
            var maxPress = _gcUnit.MaxkPa.GetDoubleValue();
            // A pressure row allows a rate of -400 to 400 and a target of 0 to maxPress. The row
            // is linked to CarrierGas.Pressure by ID.
            var pressElement = new PressProgramElement(entryIDCreator.Create(() => PressPGM) + "Element",
                MethodResource.PressureProgramElement, -400, 400, 0, maxPress, _gcUnit, CarrierGas.Pressure.GetID());
            var pressPGMCond = condition.GetPressPGMCondition(CarrierGas.FlowCtrlMode.GetID());
            // The range program is tied to CarrierGas.FlowCtrlMode with CARCtrlMode.Press. The
            // pressure program is therefore linked to pressure-control mode. The other carrier
            // programs below use LinerVel, Flow and ColmnFlow the same way.
            PressPGM = new ParameterProgramRange<PressProgramElement>
                    (entryIDCreator.Create(() => PressPGM),
                    MethodResource.PressureProgram,
                    isPressureEnabled,
                    pressElement,
                    pressPGMCond,
                    CarrierGas.Pressure,
                    CarrierGas.FlowCtrlMode, CARCtrlMode.Press);

            var isLVelocityEnabled = condition.IsLVelocityEnabled();
            var linearVelocityElement = new LinearVelocityProgramElement(entryIDCreator.Create(() => LVelocityPGM) + "Element",
                MethodResource.LinearVelocityProgramElement, CarrierGas.LinearVelocity.GetID());
            var lVelocityPGMCond = condition.GetLVelocityPGMCondition(CarrierGas.FlowCtrlMode.GetID());
            LVelocityPGM = new ParameterProgram<LinearVelocityProgramElement>
                    (entryIDCreator.Create(() => LVelocityPGM),
                    MethodResource.LinearVelocityProgram,
                    isLVelocityEnabled,
                    linearVelocityElement,
                    lVelocityPGMCond,
                    CarrierGas.LinearVelocity,
                    CarrierGas.FlowCtrlMode, CARCtrlMode.LinerVel);

            // This limit depends only on the CRG configuration flag, not on the port number. So
            // the temperature program rows accept -99 whenever Inj2 CRG is enabled, even when
            // Temp's own minimum is 0.
            var tempPGMMin = _crgConfig.EnableInj2CRG.GetBoolValue() ? -99.0 : 0.0;

            var isTempPGMEnabled = condition.IsTempPGMEnabled();
            // Temperature rows allow a rate of -400 to 400 and a target from tempPGMMin up to 450,
            // matching Temp's upper limit. They are linked to Temp by ID.
            var tempElement = new TempProgramElement(entryIDCreator.Create(() => TempPGM) + "Element",
                MethodResource.InjTempProgramElement, -400, 400, tempPGMMin, 450, Temp.GetID());
            var tempPGMCond = condition.GetTempPGMCondition();
            TempPGM = new ParameterProgram<TempProgramElement>
                    (entryIDCreator.Create(() => TempPGM),
                    MethodResource.InjTempProgram,
                    isTempPGMEnabled,
                    tempElement,
                    tempPGMCond,
                    Temp);

            // The flow program ceiling is 500 mL/min for N2 carrier gas and 1300 otherwise. The
            // 1300 value also applies when there is no configuration. The same ceiling is shared
            // by the total, purge and column flow programs.
            var flowPGMMax = _injConfig != null && _injConfig.CarrierGasType.GetEnumValue() == CarGasType.N2 ? 500.0 : 1300.0;

            var isFlowPGMEnabled = condition.IsFlowPGMEnabled();
            var flowPGMCond = condition.GetFlowPGMCondition(CarrierGas.FlowCtrlMode.GetID());
            // Total flow rows use a rate of -400 to 400, a flow of 0 to flowPGMMax and 0.1 steps.
            // They are linked to CarrierGas.TotalFlow.
            var flowElement = new FlowProgramElement(entryIDCreator.Create(() => TotalFlowPGM) + "Element",
                MethodResource.FlowProgramElement, -400, 400, 0, flowPGMMax, 0.1, CarrierGas.TotalFlow.GetID());
            TotalFlowPGM = new ParameterProgram<FlowProgramElement>
                    (entryIDCreator.Create(() => TotalFlowPGM),
                    MethodResource.TotalFlowProgram,
                    isFlowPGMEnabled,
                    flowElement,
                    flowPGMCond,
                    CarrierGas.TotalFlow,
                    CarrierGas.FlowCtrlMode,
                    CARCtrlMode.Flow);

            // The purge flow program has its own condition, which the factory builds without the
            // flow control mode. It is also not tied to a CARCtrlMode.
            var isPurgeFlowPGMEnabled = condition.IsPurgeFlowEnabled();
            var purgeFlowPGMCond = condition.GetPurgeFlowPGMCondition();
            var purgeFlowElement = new FlowProgramElement(entryIDCreator.Create(() => PurgeFlowPGM) + "Element",
                MethodResource.FlowProgramElement, -400, 400, 0, flowPGMMax, 0.1, CarrierGas.PurgeFlow.GetID());
            PurgeFlowPGM = new ParameterProgram<FlowProgramElement>
                    (entryIDCreator.Create(() => PurgeFlowPGM),
                    MethodResource.PurgeFlowProgram,
                    isPurgeFlowPGMEnabled,
                    purgeFlowElement,
                    purgeFlowPGMCond,
                    CarrierGas.PurgeFlow);

            var isColumnFlowPGMEnabled = condition.IsColumnFlowEnabled();
            // Column flow rows use ColumnFlow's own input increment as their step, so both follow
            // the same precision. Their rate range is narrower, at -100 to 100.
            var minColumnFlow = CarrierGas.ColumnFlow.GetInputIncrement();
            var columnFlowPGMCond = condition.GetColumnFlowPGMCondition(CarrierGas.FlowCtrlMode.GetID());
            var columnFlowElement = new FlowProgramElement(entryIDCreator.Create(() => ColumnFlowPGM) + "Element",
                MethodResource.FlowProgramElement, -100, 100, 0, flowPGMMax, minColumnFlow, CarrierGas.ColumnFlow.GetID());
            ColumnFlowPGM = new ParameterProgram<FlowProgramElement>
                    (entryIDCreator.Create(() => ColumnFlowPGM),
                    MethodResource.ColumnFlowProgram,
                    isColumnFlowPGMEnabled,
                    columnFlowElement,
                    columnFlowPGMCond,
                    CarrierGas.ColumnFlow,
                    CarrierGas.FlowCtrlMode,
                    CARCtrlMode.ColmnFlow);

            var isRefFlowPGMEnabled = condition.IsRefFlowEnabled();
            var refFlowPGMCond = condition.GetRefFlowPGMCondition();
            // Reference gas rows allow a rate of -100 to 100 and a flow of 0 to 100, matching
            // RefGasFlow's range. They are linked to RefGasFlow by ID.
            var refFlowElement = new FlowProgramElement(entryIDCreator.Create(() => RefGasFlowPGM) + "Element",
                MethodResource.FlowProgramElement, -100, 100, 0, 100, 0.1, RefGasFlow.GetID());
            RefGasFlowPGM = new ParameterProgram<FlowProgramElement>
                    (entryIDCreator.Create(() => RefGasFlowPGM),
                    MethodResource.RefGasFlowProgram,
                    isRefFlowPGMEnabled,
                    refFlowElement,
                    refFlowPGMCond,
                    RefGasFlow);

            // && binds tighter than ||, so LINE5 counts as PTV only with FlowUnitType.OTHER. For PTV
            // ports, advanced settings follow the flow control mode and are on only under
            // CONSTANT_COLUMN_FLOW. All other ports have them always on.
            var isPTV = injUnit == Inj_ID.PTV || injUnit == Inj_ID.PTV || injUnit == Inj_ID.OTHER && flowUnitMode == FlowUnitType.OTHER;
            // isPTV is true for Inj_ID.PTV, or for Inj_ID.OTHER paired with FlowUnitType.OTHER.
            // Only then does the advanced condition follow FlowCtrlMode, switching on for
            // ColmnFlow alone. Any other unit gets AlwaysOnCondition.
            IOnOffCondition advSetCond = isPTV ? (IOnOffCondition)new EnumOnOffCondition<CARCtrlMode>(
                        CarrierGas.FlowCtrlMode.GetID(), mode => mode == CARCtrlMode.ColmnFlow) : new AlwaysOnCondition();
          
            // Advanced is built last and reuses this method's own ID rather than an entryIDCreator
            // entry. It receives the configuration and pressure unit to build its own sub-entries.
            Advanced = new InjAdvancedSettings(GetID(), _injConfig, _gcUnit, advSetCond);
        }

        #region from InjectionModuleMethod
        /// <summary>
        /// Returns an empty string when no injection module is configured; otherwise returns the
        /// configured module name.
        /// </summary>
        public string GetInjName()
        {
            if (_injConfig == null)
            {
                return string.Empty;
            }
            return _injConfig.Name.GetStringValue();
        }

        /// <summary>
        /// Returns NotInLine when no injection module is configured; otherwise returns the
        /// configured line number.
        /// </summary>
        public ELineNo GetLineNo()
        {
            if (_injConfig == null)
            {
                return ELineNo.NotInLine;
            }
            return _injConfig.LineNo.GetEnumValue();
        }
        #endregion //from ImectionModuleMethod

        #region overrides
        /// <summary>
        /// 指定された値で変更された自分自身を新しいインスタンスとして作成して返却します。
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>変更後の新しいインスタンス</returns>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Rebuilds this method with the changed value, reusing the same ID, display name and
            // configuration objects. The new instance therefore gets the same availability rules
            // as this one.
            return this.CreateChangedWithParams(value, GetID(), GetDisplayName(), _injConfig, _crgConfig, _gcUnit);
        }
        #endregion //overrides

        /// <summary>
        /// <paramref name="valueProvider"/> を使ってメソッドを変更します。
        /// </summary>
        /// <param name="valueProvider">値を提供するIValueProvider</param>
        public void InitializeBy(IValueProvider valueProvider)
        {
            // Each of the six carrier gas values is passed through the provider, starting from its
            // current value, and the result is written back. Other entries and programs are left
            // unchanged.
            var pressure = valueProvider.CreateUpdated(CarrierGas.Pressure.GetValue());
            CarrierGas.Pressure.Update(pressure);
            var totalFlow = valueProvider.CreateUpdated(CarrierGas.TotalFlow.GetValue());
            CarrierGas.TotalFlow.Update(totalFlow);
            var columnFlow = valueProvider.CreateUpdated(CarrierGas.ColumnFlow.GetValue());
            CarrierGas.ColumnFlow.Update(columnFlow);
            var linearVelocity = valueProvider.CreateUpdated(CarrierGas.LinearVelocity.GetValue());
            CarrierGas.LinearVelocity.Update(linearVelocity);
            var purgeFlow = valueProvider.CreateUpdated(CarrierGas.PurgeFlow.GetValue());
            CarrierGas.PurgeFlow.Update(purgeFlow);
            var splitRatio = valueProvider.CreateUpdated(CarrierGas.SplitRatio.GetValue());
            CarrierGas.SplitRatio.Update(splitRatio);
        }

        /// <summary>
        /// InjNo.を取得します。
        /// </summary>
        /// <returns>InjNo.EnumData</returns>
        public InjNo GetInjNo()
        {
            // Returns None when no injection module is configured; otherwise returns the
            // configured injection port number.
            if (_injConfig == null)
            {
                return InjNo.None;
            }
            return _injConfig.InjPortNo.GetEnumValue();
        }

        /// <summary>
        /// インジェクションモジュールタイプを取得します。
        /// </summary>
        /// <returns>インジェクションモジュールタイプ</returns>
        public Inj_ID GetInjID()
        {
            // Returns None when no injection module is configured; otherwise returns the
            // configured unit type.
            if (_injConfig == null)
            {
                return Inj_ID.None;
            }
            return _injConfig.UnitType.GetEnumValue();
        }

        #region SendToDriver
        /// <summary>
        /// 指定された <paramref name="injCtrl"/> にメソッド値を送信します。
        /// </summary>
        /// <param name="injCtrl">送信対象のIGC2Instrument</param>
        internal void SendBy(IGCZInstrumentInjectionPort injCtrl)
        {
            // Every double value is narrowed to float through this converter before it reaches the
            // driver.
            var converter = new DoubleFloatConverter();

            // Temp, InjMode, SamplingTime, RefGasFlow and CRG are sent whenever available. Unlike
            // the carrier gas values further down, they are not checked against the on/off state.
            if (Temp.IsAvailable())
            {
                injCtrl.SetHeaterTemperature(converter.ToFloat(Temp.GetDoubleValue()));
            }
            if (InjMode.IsAvailable())
            {
                injCtrl.SetSplitMode(InjMode.GetEnumValue());
            }
            if (SamplingTime.IsAvailable())
            {
                injCtrl.SetSamplingTime(converter.ToFloat(SamplingTime.GetDoubleValue()));
            }
            // Maps the method's control mode to the driver's enum. A value matching none of the
            // four cases keeps the Pressure default.
            if (CarrierGas.FlowCtrlMode.IsAvailable())
            {
                var flowMode = CarrierFlowCtrlMode.Pressure;
                switch (CarrierGas.FlowCtrlMode.GetEnumValue())
                {
                    case CARCtrlMode.Press:
                        flowMode = CarrierFlowCtrlMode.Pressure; break;
                    case CARCtrlMode.LinerVel:
                        flowMode = CarrierFlowCtrlMode.LinerVelocity; break;
                    case CARCtrlMode.Flow:
                        flowMode = CarrierFlowCtrlMode.TotalFlow; break;
                    case CARCtrlMode.ColmnFlow:
                        flowMode = CarrierFlowCtrlMode.ColumnFlow; break;
                }
                injCtrl.SetFlowCtrlMode(flowMode);
            }
            var searcher = new DataSearchService();
            // Takes a snapshot of all method values after the flow mode is known. Each carrier
            // IsEnabled check below evaluates its on/off condition against this snapshot, for
            // example the current flow control mode.
            var allMethodValues = searcher.GetAllValues(this);

            // Pressure is sent only when it is both available and switched on by its condition.
            if (CarrierGas.Pressure.IsAvailable() && CarrierGas.Pressure.IsEnabled(allMethodValues))
            {
                injCtrl.SetCarrierPressure(converter.ToFloat(CarrierGas.Pressure.GetDoubleValue()));
            }
            // With a DAMC flow unit, the carrier flow channel carries the column flow, sent
            // whenever available with no on/off check, and the separate column flow call below is
            // skipped. Otherwise the carrier flow channel carries the total flow when it is
            // switched on.
            if (_injConfig.InjFlowCtrl.FlowType.GetEnumValue() == FlowUnitType.DAMC)
            {
                if (CarrierGas.ColumnFlow.IsAvailable())
                {
                    injCtrl.SetCarrierFlow(converter.ToFloat(CarrierGas.ColumnFlow.GetDoubleValue()));
                }
            }
            else if (CarrierGas.TotalFlow.IsAvailable())
            {
                if (CarrierGas.TotalFlow.IsEnabled(allMethodValues))
                {
                    injCtrl.SetCarrierFlow(converter.ToFloat(CarrierGas.TotalFlow.GetDoubleValue()));
                }
            }
            // For units other than DAMC, column flow goes through its own driver call, gated by
            // both availability and its on/off condition.
            if (CarrierGas.ColumnFlow.IsAvailable() && _injConfig.InjFlowCtrl.FlowType.GetEnumValue() != FlowUnitType.DAMC)
            {
                if (CarrierGas.ColumnFlow.IsEnabled(allMethodValues))
                {
                    injCtrl.SetColumnFlow(converter.ToFloat(CarrierGas.ColumnFlow.GetDoubleValue()));
                }
            }
            if (CarrierGas.LinearVelocity.IsAvailable())
            {
                if (CarrierGas.LinearVelocity.IsEnabled(allMethodValues))
                {
                    injCtrl.SetLinearVelocity(converter.ToFloat(CarrierGas.LinearVelocity.GetDoubleValue()));
                }
            }
            if (CarrierGas.PurgeFlow.IsAvailable())
            {
                if (CarrierGas.PurgeFlow.IsEnabled(allMethodValues))
                {
                    injCtrl.SetPurgeFlow(converter.ToFloat(CarrierGas.PurgeFlow.GetDoubleValue()));
                }
            }
            if (CarrierGas.SplitRatio.IsAvailable())
            {
                if (CarrierGas.SplitRatio.IsEnabled(allMethodValues))
                {
                    injCtrl.SetSplitRatio(converter.ToFloat(CarrierGas.SplitRatio.GetDoubleValue()));
                }
            }
            if (RefGasFlow.IsAvailable())
            {
                injCtrl.SetCarrier_R_Flow(converter.ToFloat(RefGasFlow.GetDoubleValue()));
            }
            if (CRG.IsAvailable())
            {
                injCtrl.SetUseCRG(CRG.GetBoolValue());
            }

            // Programs are sent after the scalar carrier values and before the advanced settings.
            SendProgramDataBy(injCtrl);

            // The advanced groups (high pressure injection, carrier gas saver, splitter hold and
            // fan) are each sent field by field, only when available.
            if (Advanced.HPressInj.Mode.IsAvailable())
            {
                injCtrl.SetHighPressInjMode(Advanced.HPressInj.Mode.GetEnumValue());
            }
            if (Advanced.HPressInj.Pressure.IsAvailable())
            {
                injCtrl.SetHighPressInjPressure(converter.ToFloat(Advanced.HPressInj.Pressure.GetDoubleValue()));
            }
            if (Advanced.HPressInj.Time.IsAvailable())
            {
                injCtrl.SetHighPressInjTime(converter.ToFloat(Advanced.HPressInj.Time.GetDoubleValue()));
            }

            if (Advanced.CarGasSaver.Mode.IsAvailable())
            {
                injCtrl.SetCarrierGasSaveMode(Advanced.CarGasSaver.Mode.GetEnumValue());
            }
            if (Advanced.CarGasSaver.SplitRatio.IsAvailable())
            {
                injCtrl.SetCarrierGasSaveSplitRatio(converter.ToFloat(Advanced.CarGasSaver.SplitRatio.GetDoubleValue()));
            }
            if (Advanced.CarGasSaver.Time.IsAvailable())
            {
                injCtrl.SetCarrierGasSaveTime(converter.ToFloat(Advanced.CarGasSaver.Time.GetDoubleValue()));
            }

            if (Advanced.SplitterHold.Mode.IsAvailable())
            {
                injCtrl.SetSplitterFixMode(Advanced.SplitterHold.Mode.GetEnumValue());
            }
            if (Advanced.SplitterHold.Time.IsAvailable())
            {
                injCtrl.SetSplitterFixTime(converter.ToFloat(Advanced.SplitterHold.Time.GetDoubleValue()));
            }

            if (Advanced.Fan.On.IsAvailable())
            {
                injCtrl.SetFanOn(Advanced.Fan.On.GetBoolValue());
            }
            if (Advanced.Fan.Temp.IsAvailable())
            {
                injCtrl.SetFanTemperature(converter.ToFloat(Advanced.Fan.Temp.GetDoubleValue()));
            }

            if (Advanced.SPLProgram.IsAvailable())
            {
                // Sends all seven split ratio rows, numbered 1 to 7. Row index 0 becomes driver
                // row 1. A missing row is sent as time 0 and rate -1. Example: with two elements,
                // rows 1 and 2 carry data and rows 3 to 7 carry (0, -1).
                for (int row = 0; row < SPLITRATIO_PGM_MAXROW; row++)
                {
                    var element = Advanced.SPLProgram.Elements.GetElement(row);
                    if (element == null)
                    {
                        injCtrl.SetSplitRatioProgram((short)(row + 1), (float)0, (float)-1);
                        continue;
                    }
                    injCtrl.SetSplitRatioProgram((short)(row + 1),
                        converter.ToFloat(element.Time.GetDoubleValue()),
                        converter.ToFloat(element.Rate.GetDoubleValue()));
                }
            }
        }

        /// <summary>
        /// Sends each available program as an initial hold time from element 0, then rows 1 to 7.
        /// The first missing row is sent as all zeros to end the table. A full table of 8 elements
        /// sends seven data rows and no end marker.
        /// </summary>
        private void SendProgramDataBy(IGCZInstrumentInjectionPort injCtrl)
        {
            var converter = new DoubleFloatConverter();
            if (TempPGM.IsAvailable())
            {
                // The heater temperature program is sent only for heater ports INJ1, INJ2, AUX3
                // and AUX4. On any other port nothing is sent even when TempPGM is available.
                if (_injConfig.Heater.Port.GetEnumValue() == HeaterPort.INJ1 ||
                    _injConfig.Heater.Port.GetEnumValue() == HeaterPort.INJ2 ||
                    _injConfig.Heater.Port.GetEnumValue() == HeaterPort.AUX3 ||
                    _injConfig.Heater.Port.GetEnumValue() == HeaterPort.AUX4)
                {
                    // Element 0 supplies only its hold time as the initial hold. Its rate and
                    // temperature are not sent here.
                    var initialTempElement = TempPGM.Elements.GetElement(0);
                    if (initialTempElement != null)
                    {
                        injCtrl.SetHeaterTemperatureProgramInitHoldTime(
                        converter.ToFloat(initialTempElement.HoldTime.GetDoubleValue()));
                    }

                    // Example: with elements 0, 1 and 2, the driver gets rows 1 and 2 with rate,
                    // temperature and hold time, then row 3 as zeros, and the loop stops.
                    for (int row = 1; row < TEMP_PGM_MAXROW; row++)
                    {
                        var element = TempPGM.Elements.GetElement(row);
                        if (element == null)
                        {
                            injCtrl.SetHeaterTemperatureProgram((short)row, 0.0f, 0.0f, 0.0f);
                            break;
                        }
                        injCtrl.SetHeaterTemperatureProgram(
                            (short)row,
                            converter.ToFloat(element.Rate.GetDoubleValue()),
                            converter.ToFloat(element.Temp.GetDoubleValue()),
                            converter.ToFloat(element.HoldTime.GetDoubleValue()));
                    }
                }
            }

            // The driver has one carrier flow program. It carries the column flow program for a
            // DAMC flow unit and the total flow program for any other unit.
            ParameterProgram<FlowProgramElement> flowPGM = null;
            if (_injConfig.InjFlowCtrl.FlowType.GetEnumValue() != FlowUnitType.DAMC)
            {
                flowPGM = TotalFlowPGM;
            }
            else
            {
                flowPGM = ColumnFlowPGM;
            }

            if (flowPGM.IsAvailable())
            {
                var initialFlowElement = flowPGM.Elements.GetElement(0);
                if (initialFlowElement != null)
                {
                    injCtrl.SetCarrierFlowProgramInitTime(
                    converter.ToFloat(initialFlowElement.HoldTime.GetDoubleValue()));
                }

                // This loop uses TOTALFLOW_PGM_MAXROW even when the column flow program is
                // selected. Both limits are 8.
                for (int row = 1; row < TOTALFLOW_PGM_MAXROW; row++)
                {
                    var element = flowPGM.Elements.GetElement(row);
                    if (element == null)
                    {
                        injCtrl.SetCarrierFlowProgram((short)row, 0.0f, 0.0f, 0.0f);
                        break;
                    }
                    injCtrl.SetCarrierFlowProgram(
                        (short)row,
                        converter.ToFloat(element.Rate.GetDoubleValue()),
                        converter.ToFloat(element.Flow.GetDoubleValue()),
                        converter.ToFloat(element.HoldTime.GetDoubleValue()));
                }
            }

            if (PressPGM.IsAvailable())
            {
                var initialPressElement = PressPGM.Elements.GetElement(0);
                if (initialPressElement != null)
                {
                    injCtrl.SetCarrierPressureProgramInitHoldTime(
                    converter.ToFloat(initialPressElement.HoldTime.GetDoubleValue()));
                }

                for (int row = 1; row < PRESS_PGM_MAXROW; row++)
                {
                    var element = PressPGM.Elements.GetElement(row);
                    if (element == null)
                    {
                        injCtrl.SetCarrierPressureProgram((short)row, 0.0f, 0.0f, 0.0f);
                        break;
                    }
                    injCtrl.SetCarrierPressureProgram(
                        (short)row,
                        converter.ToFloat(element.Rate.GetDoubleValue()),
                        converter.ToFloat(element.Press.GetDoubleValue()),
                        converter.ToFloat(element.HoldTime.GetDoubleValue()));
                }
            }

            if (LVelocityPGM.IsAvailable())
            {
                var initialLinearVelocityElement = LVelocityPGM.Elements.GetElement(0);
                if (initialLinearVelocityElement != null)
                {
                    injCtrl.SetLinearVelocityProgramInitHoldTime(
                    converter.ToFloat(initialLinearVelocityElement.HoldTime.GetDoubleValue()));
                }

                for (int row = 1; row < LVelocity_PGM_MAXROW; row++)
                {
                    var element = LVelocityPGM.Elements.GetElement(row);
                    if (element == null)
                    {
                        injCtrl.SetLinearVelocityProgram((short)row, 0.0f, 0.0f, 0.0f);
                        break;
                    }
                    injCtrl.SetLinearVelocityProgram(
                        (short)row,
                        converter.ToFloat(element.Rate.GetDoubleValue()),
                        converter.ToFloat(element.Velocity.GetDoubleValue()),
                        converter.ToFloat(element.HoldTime.GetDoubleValue()));
                }
            }

            // ColumnFlowPGM is also sent through its own column flow calls whenever available.
            // This happens regardless of the flow unit, so with DAMC it is sent on both channels.
            if (ColumnFlowPGM.IsAvailable())
            {
                var initialColumnFlowElement = ColumnFlowPGM.Elements.GetElement(0);
                if (initialColumnFlowElement != null)
                {
                    injCtrl.SetColumnFlowProgamInitHoldTime(
                    converter.ToFloat(initialColumnFlowElement.HoldTime.GetDoubleValue()));
                }

                for (int row = 1; row < COLUMNFLOW_PGM_MAXROW; row++)
                {
                    var element = ColumnFlowPGM.Elements.GetElement(row);
                    if (element == null)
                    {
                        injCtrl.SetColumnFlowProgram((short)row, 0.0f, 0.0f, 0.0f);
                        break;
                    }
                    injCtrl.SetColumnFlowProgram(
                        (short)row,
                        converter.ToFloat(element.Rate.GetDoubleValue()),
                        converter.ToFloat(element.Flow.GetDoubleValue()),
                        converter.ToFloat(element.HoldTime.GetDoubleValue()));
                }
            }

            if (PurgeFlowPGM.IsAvailable())
            {
                var initialPurgeFlowElement = PurgeFlowPGM.Elements.GetElement(0);
                if (initialPurgeFlowElement != null)
                {
                    injCtrl.SetPurgeFlowProgramInitHoldTime(
                    converter.ToFloat(initialPurgeFlowElement.HoldTime.GetDoubleValue()));
                }

                for (int row = 1; row < PURGEFLOW_PGM_MAXROW; row++)
                {
                    var element = PurgeFlowPGM.Elements.GetElement(row);
                    if (element == null)
                    {
                        injCtrl.SetPurgeFlowProgram((short)row, 0.0f, 0.0f, 0.0f);
                        break;
                    }
                    injCtrl.SetPurgeFlowProgram(
                        (short)row,
                        converter.ToFloat(element.Rate.GetDoubleValue()),
                        converter.ToFloat(element.Flow.GetDoubleValue()),
                        converter.ToFloat(element.HoldTime.GetDoubleValue()));
                }
            }

            if (RefGasFlowPGM.IsAvailable())
            {
                var initialRefGasFlowElement = RefGasFlowPGM.Elements.GetElement(0);
                if (initialRefGasFlowElement != null)
                {
                    injCtrl.SetCarrier_R_FlowProgramInitHoldTime(
                    converter.ToFloat(initialRefGasFlowElement.HoldTime.GetDoubleValue()));
                }

                for (int row = 1; row < REFGASFLOW_PGM_MAXROW; row++)
                {
                    var element = RefGasFlowPGM.Elements.GetElement(row);
                    if (element == null)
                    {
                        injCtrl.SetCarrier_R_FlowProgram((short)row, 0.0f, 0.0f, 0.0f);
                        break;
                    }
                    injCtrl.SetCarrier_R_FlowProgram(
                        (short)row,
                        converter.ToFloat(element.Rate.GetDoubleValue()),
                        converter.ToFloat(element.Flow.GetDoubleValue()),
                        converter.ToFloat(element.HoldTime.GetDoubleValue()));
                }
            }
        }
        #endregion //SendToDriver

        #region ReadFromDriver
        /// <summary>
        /// 指定された<paramref name="injCtrl"/>から値を読み込みます。
        /// </summary>
        /// <param name="injCtrl">IGC2InstrumentInjection</param>
        internal void UpdateBy(IGCZInstrumentInjectionPort injCtrl)
        {
            // Reads back the same groups in the same order as SendBy. Floats from the driver are
            // widened to double before they update the entries.
            var converter = new DoubleFloatConverter();

            if (Temp.IsAvailable())
            {
                Temp.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetHeaterTemperature()));
            }
            if (InjMode.IsAvailable())
            {
                InjMode.UpdateByEnum(injCtrl.GetSplitMode());
            }
            if (SamplingTime.IsAvailable())
            {
                SamplingTime.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetSamplingTime()));
            }
            // The flow mode is read when the CarrierGas group is available, whereas SendBy checks
            // FlowCtrlMode itself. An unknown driver mode keeps the Press default.
            if (CarrierGas.IsAvailable())
            {
                var flowMode = CARCtrlMode.Press;
                switch (injCtrl.GetFlowCtrlMode())
                {
                    case CarrierFlowCtrlMode.Pressure:
                        flowMode = CARCtrlMode.Press; break;
                    case CarrierFlowCtrlMode.TotalFlow:
                        flowMode = CARCtrlMode.Flow; break;
                    case CarrierFlowCtrlMode.ColumnFlow:
                        flowMode = CARCtrlMode.ColmnFlow; break;
                    case CarrierFlowCtrlMode.LinerVelocity:
                        flowMode = CARCtrlMode.LinerVel; break;
                }
                CarrierGas.FlowCtrlMode.UpdateByEnum(flowMode);
            }
            if (CarrierGas.Pressure.IsAvailable())
            {
                CarrierGas.Pressure.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetCarrierPressure()));
            }
            // Mirrors SendBy: with DAMC the carrier flow reading updates ColumnFlow; otherwise it
            // updates TotalFlow, and column flow has its own reading.
            if (_injConfig.InjFlowCtrl.FlowType.GetEnumValue() == FlowUnitType.DAMC)
            {
                if (CarrierGas.ColumnFlow.IsAvailable())
                {
                    CarrierGas.ColumnFlow.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetCarrierFlow()));
                }
            }
            else if (CarrierGas.TotalFlow.IsAvailable())
            {
                CarrierGas.TotalFlow.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetCarrierFlow()));
            }
            if (CarrierGas.ColumnFlow.IsAvailable() && _injConfig.InjFlowCtrl.FlowType.GetEnumValue() != FlowUnitType.DAMC)
            {
                CarrierGas.ColumnFlow.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetColumnFlow()));
            }
            if (CarrierGas.LinearVelocity.IsAvailable())
            {
                CarrierGas.LinearVelocity.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetLinearVelocity()));
            }
            if (CarrierGas.PurgeFlow.IsAvailable())
            {
                CarrierGas.PurgeFlow.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetPurgeFlow()));
            }
            if (CarrierGas.SplitRatio.IsAvailable())
            {
                CarrierGas.SplitRatio.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetSplitRatio()));
            }
            if (RefGasFlow.IsAvailable())
            {
                RefGasFlow.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetCarrier_R_Flow()));
            }
            if (CRG.IsAvailable())
            {
                CRG.UpdateByBoolValue(injCtrl.GetUseCRG());
            }

            // The program tables are rebuilt after the scalar values. UploadTotalFlowProgram
            // handles the shared carrier flow channel and picks total or column flow by unit.
            UploadTempProgram(injCtrl);
            UploadTotalFlowProgram(injCtrl);
            UploadPressureProgram(injCtrl);
            UploadLinearVerocityProgram(injCtrl);
            UploadPurgeFlowProgram(injCtrl);
            UploadColumnFlowProgram(injCtrl);
            UploadRefGasFlowProgram(injCtrl);

            if (Advanced.HPressInj.Mode.IsAvailable())
            {
                Advanced.HPressInj.Mode.UpdateByEnum(injCtrl.GetHighPressInjMode());
            }
            if (Advanced.HPressInj.Pressure.IsAvailable())
            {
                Advanced.HPressInj.Pressure.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetHighPressInjPressure()));
            }
            if (Advanced.HPressInj.Time.IsAvailable())
            {
                // This time value is passed straight from float to the double update, without the
                // converter used by the neighbouring reads.
                Advanced.HPressInj.Time.UpdateByDoubleValue(injCtrl.GetHighPressInjTime());
            }

            if (Advanced.CarGasSaver.Mode.IsAvailable())
            {
                Advanced.CarGasSaver.Mode.UpdateByEnum(injCtrl.GetCarrierGasSaveMode());
            }
            if (Advanced.CarGasSaver.SplitRatio.IsAvailable())
            {
                Advanced.CarGasSaver.SplitRatio.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetCarrierGasSaveSplitRatio()));
            }
            if (Advanced.CarGasSaver.Time.IsAvailable())
            {
                Advanced.CarGasSaver.Time.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetCarrierGasSaveTime()));
            }

            if (Advanced.SplitterHold.Mode.IsAvailable())
            {
                Advanced.SplitterHold.Mode.UpdateByEnum(injCtrl.GetSplitterFixMode());
            }
            if (Advanced.SplitterHold.Time.IsAvailable())
            {
                Advanced.SplitterHold.Time.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetSplitterFixTime()));
            }

            if (Advanced.Fan.On.IsAvailable())
            {
                Advanced.Fan.On.UpdateByBoolValue(injCtrl.GetFanOn());
            }
            if (Advanced.Fan.Temp.IsAvailable())
            {
                Advanced.Fan.Temp.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetFanTemperature()));
            }

            // The split ratio program is read last, after the advanced scalar settings.
            UploadSplitRatioProguram(injCtrl);
        }

        private void UploadSplitRatioProguram(IGCZInstrumentInjectionPort injCtrl)
        {
            if (!Advanced.SPLProgram.IsAvailable())
            {
                return;
            }

            var converter = new DoubleFloatConverter();
            // The metadata element of the split ratio list serves as a template. Its defaults and
            // those of its Time and Rate fields are used to build each uploaded row.
            var splitProgramPlaceHolder = Advanced.SPLProgram.Elements.GetEntryMetaData() as SplitRatioProgramElement;

            // Unlike the other programs, which keep their first row, the split ratio table is
            // emptied completely before it is refilled.
            if (Advanced.SPLProgram.Elements.Count() > 0)
            {
                Advanced.SPLProgram.Elements.Clear();
            }

            var placeHolder = splitProgramPlaceHolder.GetDefault() as StructValue;
            var timePlaceHolder = splitProgramPlaceHolder.Time.GetDefault() as IValueDouble;
            var ratePlaceHolder = splitProgramPlaceHolder.Rate.GetDefault() as IValueDouble;

            // Reads driver rows 1 to 7 inclusive. It stops at the first row whose time is below
            // FLOAT_EPSILON, which matches the time 0 that SendBy writes for empty rows. Example:
            // a time of 0.5 at row 3 and 0 at row 4 gives three rows.
            for (int row = 1; row <= SPLITRATIO_PGM_MAXROW; row++)
            {
                float time = 0;
                float rate = 0;
                injCtrl.GetSplitRatioProgram((short)row, out time, out rate);
                if (time < DecimalPlacesService.FLOAT_EPSILON)
                {
                    break;
                }

                // Time and rate are each wrapped as a changed copy of the template default. Both
                // are then combined into one struct value and one element.
                var timeValue = timePlaceHolder.CreateChanged(converter.ToDouble(time));
                var rateValue = ratePlaceHolder.CreateChanged(converter.ToDouble(rate));

                var data = placeHolder.CreateChanged(timeValue, rateValue) as StructValue;
                var element = splitProgramPlaceHolder.CreateChanged(data);
                Advanced.SPLProgram.Elements.Add(element);
            }
        }

        /// <summary>
        /// Each Upload helper below keeps program row 0, sets its hold time from the driver's
        /// initial hold value, and then reads driver rows 1 to 7. Reading stops at the first row
        /// whose rate lies within plus or minus FLOAT_EPSILON, the zero row SendProgramDataBy
        /// writes as the end marker.
        /// </summary>
        private void UploadRefGasFlowProgram(IGCZInstrumentInjectionPort injCtrl)
        {
            if (!RefGasFlowPGM.IsAvailable())
            {
                return;
            }

            RefGasFlowPGM.Elements.ClearRemain1st();

            float initHoldTime = injCtrl.GetCarrier_R_FlowProgramInitHoldTime();
            RefGasFlowPGM.Elements.UpdateInitialHoldTime(initHoldTime);

            for (int row = 1; row < REFGASFLOW_PGM_MAXROW; row++)
            {
                float rate;
                float flow;
                float holdTime;
                injCtrl.GetCarrier_R_FlowProgram((short)row, out rate, out flow, out holdTime);

                if (rate > -DecimalPlacesService.FLOAT_EPSILON && rate < DecimalPlacesService.FLOAT_EPSILON)
                {
                    break;
                }

                // CreateNewRow may return null. Such a row is skipped, and reading continues with
                // the next driver row.
                var newRow = RefGasFlowPGM.Elements.CreateNewRow(rate, flow, holdTime);
                if (newRow != null)
                {
                    RefGasFlowPGM.Elements.Add(newRow);
                }
            }
        }

        private void UploadPurgeFlowProgram(IGCZInstrumentInjectionPort injCtrl)
        {
            if (!PurgeFlowPGM.IsAvailable())
            {
                return;
            }

            PurgeFlowPGM.Elements.ClearRemain1st();

            float initHoldTime = injCtrl.GetPurgeFlowProgramInitHoldTime();
            PurgeFlowPGM.Elements.UpdateInitialHoldTime(initHoldTime);

            for (int row = 1; row < PURGEFLOW_PGM_MAXROW; row++)
            {
                float rate;
                float flow;
                float holdTime;
                injCtrl.GetPurgeFlowProgram((short)row, out rate, out flow, out holdTime);

                if (rate > -DecimalPlacesService.FLOAT_EPSILON && rate < DecimalPlacesService.FLOAT_EPSILON)
                {
                    break;
                }

                var newRow = PurgeFlowPGM.Elements.CreateNewRow(rate, flow, holdTime);
                if (newRow != null)
                {
                    PurgeFlowPGM.Elements.Add(newRow);
                }
            }
        }

        private void UploadColumnFlowProgram(IGCZInstrumentInjectionPort injCtrl)
        {
            // With a DAMC flow unit the column flow program is skipped here, because
            // UploadTotalFlowProgram already fills it from the carrier flow channel.
            if (!ColumnFlowPGM.IsAvailable() || _injConfig.InjFlowCtrl.FlowType.GetEnumValue() == FlowUnitType.DAMC)
            {
                return;
            }

            ColumnFlowPGM.Elements.ClearRemain1st();

            float initHoldTime = injCtrl.GetColumnFlowProgramInitHoldTime();
            ColumnFlowPGM.Elements.UpdateInitialHoldTime(initHoldTime);

            for (int row = 1; row < COLUMNFLOW_PGM_MAXROW; row++)
            {
                float rate;
                float flow;
                float holdTime;
                injCtrl.GetColumnFlowProgram((short)row, out rate, out flow, out holdTime);

                if (rate > -DecimalPlacesService.FLOAT_EPSILON && rate < DecimalPlacesService.FLOAT_EPSILON)
                {
                    break;
                }

                var newRow = ColumnFlowPGM.Elements.CreateNewRow(rate, flow, holdTime);
                if (newRow != null)
                {
                    ColumnFlowPGM.Elements.Add(newRow);
                }
            }
        }

        private void UploadLinearVerocityProgram(IGCZInstrumentInjectionPort injCtrl)
        {
            if (!LVelocityPGM.IsAvailable())
            {
                return;
            }

            LVelocityPGM.Elements.ClearRemain1st();

            float initHoldTime = injCtrl.GetLinearVelocityProgramInitHoldTime();
            LVelocityPGM.Elements.UpdateInitialHoldTime(initHoldTime);

            for (int row = 1; row < LVelocity_PGM_MAXROW; row++)
            {
                float rate;
                float velocity;
                float holdTime;
                injCtrl.GetLinearVelocityProgram((short)row, out rate, out velocity, out holdTime);

                if (rate > -DecimalPlacesService.FLOAT_EPSILON && rate < DecimalPlacesService.FLOAT_EPSILON)
                {
                    break;
                }

                var newRow = LVelocityPGM.Elements.CreateNewRow(rate, velocity, holdTime);
                if (newRow != null)
                {
                    LVelocityPGM.Elements.Add(newRow);
                }
            }
        }

        private void UploadPressureProgram(IGCZInstrumentInjectionPort injCtrl)
        {
            if (!PressPGM.IsAvailable())
            {
                return;
            }

            PressPGM.Elements.ClearRemain1st();

            float initHoldTime = injCtrl.GetCarrierPressureProgramInitHoldTime();
            PressPGM.Elements.UpdateInitialHoldTime(initHoldTime);

            for (int row = 1; row < PRESS_PGM_MAXROW; row++)
            {
                float rate;
                float press;
                float holdTime;
                injCtrl.GetCarrierPressureProgram((short)row, out rate, out press, out holdTime);

                if (rate > -DecimalPlacesService.FLOAT_EPSILON && rate < DecimalPlacesService.FLOAT_EPSILON)
                {
                    break;
                }

                var newRow = PressPGM.Elements.CreateNewRow(rate, press, holdTime);
                if (newRow != null)
                {
                    PressPGM.Elements.Add(newRow);
                }
            }
        }

        private void UploadTempProgram(IGCZInstrumentInjectionPort injCtrl)
        {
            // Only the heater port decides whether this program is read, using the same four ports
            // as in SendProgramDataBy. TempPGM's own availability is not checked here.
            if (_injConfig.Heater.Port.GetEnumValue() != HeaterPort.INJ1 &&
                    _injConfig.Heater.Port.GetEnumValue() != HeaterPort.INJ2 &&
                    _injConfig.Heater.Port.GetEnumValue() != HeaterPort.AUX3 &&
                    _injConfig.Heater.Port.GetEnumValue() != HeaterPort.AUX4)
            {
                return;
            }

            TempPGM.Elements.ClearRemain1st();
            
            float initHoldTime = injCtrl.GetHeaterTemperatureProgramInitHoldTime();
            TempPGM.Elements.UpdateInitialHoldTime(initHoldTime);
            
            for (int row = 1; row < TEMP_PGM_MAXROW; row++)
            {
                float rate;
                float temp;
                float holdTime;
                // Each row supplies rate, target temperature and hold time, in the order
                // SetHeaterTemperatureProgram sends them.
                injCtrl.GetHeaterTemperatureProgram((short)row, out rate, out temp, out holdTime);

                if (rate > -DecimalPlacesService.FLOAT_EPSILON && rate < DecimalPlacesService.FLOAT_EPSILON)
                {
                    break;
                }

                var newRow = TempPGM.Elements.CreateNewRow(rate, temp, holdTime);
                if (newRow != null)
                {
                    TempPGM.Elements.Add(newRow);
                }
            }
        }

        private void UploadTotalFlowProgram(IGCZInstrumentInjectionPort injCtrl)
        {
            var converter = new DoubleFloatConverter();
            // Picks the program and row limit that share the driver's single carrier flow program.
            // This is ColumnFlowPGM for a DAMC flow unit and TotalFlowPGM otherwise, matching the
            // choice in SendProgramDataBy.
            ParameterProgram<FlowProgramElement> flowPGM = null;
            int flowPGM_MAXROW = 0;
            if (_injConfig.InjFlowCtrl.FlowType.GetEnumValue() != FlowUnitType.DAMC)
            {
                flowPGM = TotalFlowPGM;
                CarrierGas.TotalFlow.GetDoubleValue();
                flowPGM_MAXROW = TOTALFLOW_PGM_MAXROW;
            }
            else
            {
                flowPGM = ColumnFlowPGM;
                CarrierGas.ColumnFlow.GetDoubleValue();
                flowPGM_MAXROW = COLUMNFLOW_PGM_MAXROW;
            }

            if (!flowPGM.IsAvailable())
            {
                return;
            }

            flowPGM.Elements.ClearRemain1st();

            // The carrier flow channel reports an initial time, and it is stored as the initial
            // hold time of row 0 of the selected program.
            float initTime = injCtrl.GetCarrierFlowProgramInitTime();
            flowPGM.Elements.UpdateInitialHoldTime(initTime);

            for (int row = 1; row < flowPGM_MAXROW; row++)
            {
                float rate;
                float flow;
                float holdTime;
                // Rows are read until the rate is near zero or flowPGM_MAXROW is reached, which is
                // 8 for either choice. At most seven rows are added after row 0.
                injCtrl.GetCarrierFlowProgram((short)row, out rate, out flow, out holdTime);

                if (rate > -DecimalPlacesService.FLOAT_EPSILON && rate < DecimalPlacesService.FLOAT_EPSILON)
                {
                    break;
                }

                var newRow = flowPGM.Elements.CreateNewRow(rate, flow, holdTime);
                if (newRow != null)
                {
                    flowPGM.Elements.Add(newRow);
                }
            }
        }
        #endregion //ReadFromDriver
    }
}
