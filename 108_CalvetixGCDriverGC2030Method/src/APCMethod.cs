/*
 * Holds one auxiliary pressure controller's method settings and moves them to and from the
 * instrument: a pressure setpoint with its pressure program, and a flow setpoint with its flow
 * program. The constructor stores the configuration and then calls Initialize. Initialize builds
 * all four data items. It enables either the pressure pair or the flow pair according to the
 * control mode, and then sets the method's own availability. SendBy writes the enabled pair to the
 * controller found on the configured port, and UpdateBy reads it back. Both choose flow or
 * pressure with the same control-mode test that Initialize uses. Program row 0 carries only the
 * initial hold time, and rows 1 to 7 carry rate, target and hold values.
 */
using System;

using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;

namespace Calvetix.GCDriver.GC2030Method
{
    public class APCMethod : StructDataBase<APCMethod>
    {
        /// <summary>
        /// Both program limits count row 0. The send and update loops therefore handle only rows 1
        /// to 7, and row 0 is used only for its hold time.
        /// </summary>
        public static readonly int PRESSURE_PGM_MAXROW = 8; // APCプログラム入力仕様表改版2 (2016/06/07) の設定値定義
        public static readonly int FLOW_PGM_MAXROW = 8; // APCプログラム入力仕様表改版2 (2016/06/07) の設定値定義

        /// <summary>
        /// Builds the method ID from the controller ID; for example, "APC1" gives "APC1Method".
        /// </summary>
        private const string ID_FORMAT = "{0}Method";

        private string _apcID; // MethodのIDは、ApcID と関連付けるために ID = ApcID + Methodとして識別する
        private APCModuleConfig _apcConfig;
        private GCPressureUnitMax _unitSettings;
        private ExtHSSModuleConfig _extHSS;

        public PressureDoubleDataInput Pressure { get; private set; }
        public ParameterProgramRange<PressProgramElement> PressureProgram { get; private set; }
        public DoubleData Flow { get; private set; }
        public ParameterProgram<FlowProgramElement> FlowProgram { get; private set; }


        /// <summary>
        /// The base receives IsAvailableModule as its first availability. Initialize replaces it at
        /// its end with a stricter value.
        /// </summary>
        public APCMethod(string apcID, GCPressureUnitMax unitSettings, APCModuleConfig apcConfig, ExtHSSModuleConfig extHSS)
            : base(string.Format(ID_FORMAT, apcID), string.Format(MethodResource.APCMethodFormat, apcConfig.Name.GetStringValue()), apcConfig.IsAvailableModule(), false)
        {
            _apcID = apcID;
            _unitSettings = unitSettings;
            _apcConfig = apcConfig;
            _extHSS = extHSS;

            this.Initialize();
        }

        // 更新値は複製していないクラスに保持させるため、本メソッド生成値はSetなしにしてValueCopy()する
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // The array holds the same four values, in the same order, that the constructor takes.
            // Keep the two in step if the constructor's parameters change.
            return base.CreateChangedWithParams(value, new object[] { _apcID, _unitSettings, _apcConfig, _extHSS });
        }

        // ※ 注意：　クラスの初期化は上記コンストラクタから呼び出せるようにしておくこと。責務を越えたインタフェイスメソッドからのみで処理を呼び出す方法だと
        //           　APCファイル作成でのデフォルト値が取れないため、この初期化エントリーが必ず必要
        private void Initialize()
        {
            PropertyNameGetter propertyNameGetter = new PropertyNameGetter();

            UnitStrings unit = new UnitStrings();

            string pressProgName = string.Format(MethodResource.APCPressureFormat, _apcConfig.Name.GetStringValue());
            string flowProgName = string.Format(MethodResource.APCFlowFormat, _apcConfig.Name.GetStringValue());

            // This flag is true only for an available module in Flow control mode. In that case
            // the pressure items are created disabled and the flow items enabled. For example, in
            // Pressure mode the flag is false, so Pressure and PressureProgram are available while
            // Flow and FlowProgram are not.
            bool pressProgramDef = _apcConfig != null && _apcConfig.IsAvailableModule() && _apcConfig.ControlMode.GetEnumValue() == AuxAPCControlMode.Flow;
            // The kPa maximum from the unit settings bounds both the pressure setpoint and the
            // pressure program element.
            double pressMaxValue = _unitSettings.MaxkPa.GetDoubleValue();

            // 圧力デフォルト値
            {
                {
                    // Defaults to 0.0 kPa, with a range of 0 to pressMaxValue in 0.1 steps.
                    this.Pressure = new PressureDoubleDataInput(
                        _apcID + propertyNameGetter.GetName<PressureDoubleDataInput>(() => Pressure), // IDはPressureとする
                        pressProgName,
                        0.0, 
                        unit.Get(UnitStrings.Eid.Unit_KPa), 
                        0.0, 
                        pressMaxValue, 
                        0.1, 
                        !pressProgramDef, 
                        false,
                        new GCPressureMetaData(_unitSettings));
                }

                // 0行目
                {
                    // The row-0 element's ID is the program ID plus "Element", and it is tied to
                    // the setpoint through Pressure's ID. So Pressure must already exist here.
                    PressProgramElement initialElement = new PressProgramElement(
                        _apcID + propertyNameGetter.GetName<ParameterProgramRange<PressProgramElement>>(() => PressureProgram) + "Element",
                        MethodResource.PressureProgramElement,
                        -400,
                        400,
                        0,
                        pressMaxValue,
                        _unitSettings,
                        this.Pressure.GetID());

                    // The program is handed the setpoint item itself as well as the initial row.
                    this.PressureProgram = new ParameterProgramRange<PressProgramElement>(
                        _apcID + propertyNameGetter.GetName<ParameterProgramRange<PressProgramElement>>(() => PressureProgram),
                        MethodResource.PressureProgram,
                        !pressProgramDef,
                        initialElement,
                        this.Pressure);
                }
            }

            // 流量デフォルト値
            {
                // The flow limit depends on the gas type: helium allows up to 500.0 mL/min, and
                // any other gas allows up to 1200.0.
                double flowMaxValue = _apcConfig.GasType.GetEnumValue() == CarGasType.He ? 500.0 : 1200.0;

                // Unlike Pressure, this item is available when the flag is true, so exactly one of
                // the two setpoints is enabled.
                this.Flow = new DoubleData(
                    _apcID + propertyNameGetter.GetName<DoubleData>(() => Flow), // IDはFlowとする
                    flowProgName,
                    0.0, 
                    unit.Get(UnitStrings.Eid.Unit_mL_min),
                    0.0, 
                    flowMaxValue, 
                    0.1, 
                    pressProgramDef,
                    false);

                // 0行目
                {
                    // Built the same way as the pressure row 0, but it takes a 0.1 step instead of
                    // the unit settings.
                    FlowProgramElement element = new FlowProgramElement(
                        _apcID + propertyNameGetter.GetName<ParameterProgram<FlowProgramElement>>(() => FlowProgram) + "Element",
                        MethodResource.FlowProgramElement,
                        -400,
                        400,
                        0,
                        flowMaxValue,
                        0.1,
                        this.Flow.GetID());

                    this.FlowProgram = new ParameterProgram<FlowProgramElement>(
                        _apcID + propertyNameGetter.GetName<ParameterProgram<FlowProgramElement>>(() => FlowProgram),
                        MethodResource.APCFlowProgram,
                        pressProgramDef,
                        element,
                        this.Flow);
                }
            }

            // Availableの更新は上記で設定した各値の初期化の後で処理する
            {
                // The method is usable only when both configurations exist, the controller is
                // available and in use, and its port is not taken by the external HSS. For
                // example, a controller in use whose port the HSS uses is still made unavailable.
                bool available = _apcConfig != null && _extHSS != null ? _apcConfig.IsAvailable() && _apcConfig.IsUsing() && !_extHSS.IsUsingPort(_apcConfig.Port.GetEnumValue()) : false;

                base.SetAvailable(available);
            }

        }

        /// <summary>
        /// Returns an empty string when there is no configuration.
        /// </summary>
        public string GetAPCName()
        {
            if (_apcConfig == null)
                return String.Empty;

            return _apcConfig.Name.GetStringValue();
        }

        /// <summary>
        /// Returns FlowPort_General.None when there is no configuration.
        /// </summary>
        public FlowPort_General GetApcFlowPort()
        {
            if (_apcConfig == null)
                return FlowPort_General.None;

            return _apcConfig.Port.GetEnumValue();
        }

        /// <summary>
        /// Sendコマンドメソッド
        /// </summary>
        /// <param name="gczCtrl"></param>
        internal void SendBy(CBMObjZ gczCtrl)
        {
            // If no controller interface is found on the configured port, nothing is sent.
            IGCZInstrumentAPCFlow apcCtrl = gczCtrl.GetIGCAPCFlow(_apcConfig.Port.GetEnumValue());
            if (apcCtrl == null)
                return;

            if (_apcConfig.ControlMode.GetEnumValue() == AuxAPCControlMode.Flow)
                this.SendbyFlowParameter(apcCtrl);
            else
                this.SendbyPressParameter(apcCtrl);
        }

        // 流量条件
        private void SendbyFlowParameter(IGCZInstrumentAPCFlow apcCtrl)
        {
            // Each part is sent only if its item is available. Row 0 supplies just the initial
            // hold time.
            DoubleFloatConverter converter = new DoubleFloatConverter();

            if (this.Flow.IsAvailable())
                apcCtrl.SetFlow(converter.ToFloat(this.Flow.GetDoubleValue()));

            if (this.FlowProgram.IsAvailable())
            {
                FlowProgramElement gcInitialElem = this.FlowProgram.Elements.GetElement(0);
                if (gcInitialElem != null)
                    apcCtrl.SetProgramInitHoldTime(converter.ToFloat(gcInitialElem.HoldTime.GetDoubleValue())); // ElementDataRow.HoldTimeはKey値では無いが特別に設定する

                // Rows are sent in order until the first missing one. For example, with rows 0 to
                // 3 present, rows 1 to 3 are sent, row 4 is sent as 0, 0, 0, and the loop stops.
                // If all seven rows exist, no zero row is written.
                for (int index = 1; index < FLOW_PGM_MAXROW; index++)
                {
                    FlowProgramElement gcElem = this.FlowProgram.Elements.GetElement(index); // 1行目から取得、0行目は初期状態行のため値は入らない
                    if (gcElem == null)
                    {
                        // The all-zero row marks the end of the program. UpdateFlowParameterBy and
                        // UpdatePressParameterBy stop reading at a rate near zero, so this row
                        // ends the read-back there.
                        apcCtrl.SetProgram((short)index, 0, 0, 0);
                        break;
                    }

                    apcCtrl.SetProgram((short)index, converter.ToFloat(gcElem.Rate.GetDoubleValue()), converter.ToFloat(gcElem.Flow.GetDoubleValue()), converter.ToFloat(gcElem.HoldTime.GetDoubleValue()));
                }
            }
        }

        // 圧力条件
        private void SendbyPressParameter(IGCZInstrumentAPCFlow apcCtrl)
        {
            // Works the same as the flow version, but sends the Press column and the pressure
            // setpoint.
            DoubleFloatConverter converter = new DoubleFloatConverter();

            if (this.Pressure.IsAvailable())
                apcCtrl.SetPressure(converter.ToFloat(this.Pressure.GetDoubleValue()));

            if (this.PressureProgram.IsAvailable())
            {
                PressProgramElement gcInitialElem = this.PressureProgram.Elements.GetElement(0);
                if (gcInitialElem != null)
                    apcCtrl.SetProgramInitHoldTime(converter.ToFloat(gcInitialElem.HoldTime.GetDoubleValue())); // ElementDataRow.HoldTimeはKey値では無いが特別に設定する

                for (int index = 1; index < PRESSURE_PGM_MAXROW; index++)
                {
                    PressProgramElement gcElem = this.PressureProgram.Elements.GetElement(index); // 1行目から取得、0行目は初期状態行のため値は入らない
                    if (gcElem == null)
                    {
                        apcCtrl.SetProgram((short)index, 0, 0, 0);
                        break;
                    }

                    apcCtrl.SetProgram((short)index, converter.ToFloat(gcElem.Rate.GetDoubleValue()), converter.ToFloat(gcElem.Press.GetDoubleValue()), converter.ToFloat(gcElem.HoldTime.GetDoubleValue()));
                }
            }
        }

        internal void UpdateBy(CBMObjZ gczCtrl)
        {
            // Looks up the controller and chooses flow or pressure the same way SendBy does, so
            // values are read into the items that were sent.
            IGCZInstrumentAPCFlow apcCtrl = gczCtrl.GetIGCAPCFlow(_apcConfig.Port.GetEnumValue());
            if (apcCtrl == null)
                return;

            if (_apcConfig.ControlMode.GetEnumValue() == AuxAPCControlMode.Flow)
                this.UpdateFlowParameterBy(apcCtrl);
            else
                this.UpdatePressParameterBy(apcCtrl);
        }

        private void UpdateFlowParameterBy(IGCZInstrumentAPCFlow apcCtrl)
        {
            DoubleFloatConverter converter = new DoubleFloatConverter();

            if (this.Flow.IsAvailable())
                this.Flow.UpdateByDoubleValue(converter.ToDouble(apcCtrl.GetFlow()));

            if (this.FlowProgram.IsAvailable())
            {
                // Rows are added back one at a time with Add, so the existing rows are reset by
                // ClearRemain1st first. The initial hold time then goes to row 0 through
                // UpdateInitialHoldTime.
                this.FlowProgram.Elements.ClearRemain1st();

                float holdTime = apcCtrl.GetProgramInitHoldTime();
                this.FlowProgram.Elements.UpdateInitialHoldTime(holdTime);

                // Reads at most rows 1 to 7, and stops early at the first row whose rate is within
                // FLOAT_EPSILON of zero.
                for (int index = 1; index < FLOW_PGM_MAXROW; index++)
                {
                    float rate;
                    float flow;
                    float hold;
                    apcCtrl.GetProgram((short)index, out rate, out flow, out hold);

                    // rateが0であれば、それ以降は空行データ列
                    if (rate > -DecimalPlacesService.FLOAT_EPSILON && rate < DecimalPlacesService.FLOAT_EPSILON)
                        break;

                    // If CreateNewRow returns null, that row is skipped, but the loop still goes
                    // on to the next index.
                    IIDData addData = this.FlowProgram.Elements.CreateNewRow(rate, flow, hold);
                    if (addData != null)
                        this.FlowProgram.Elements.Add(addData);
                }
            }
        }

        private void UpdatePressParameterBy(IGCZInstrumentAPCFlow apcCtrl)
        {
            DoubleFloatConverter converter = new DoubleFloatConverter();

            // Mirrors UpdateFlowParameterBy, filling the pressure setpoint and the Press column
            // instead.
            if (this.Pressure.IsAvailable())
                this.Pressure.UpdateByDoubleValue(converter.ToDouble(apcCtrl.GetPressure()));

            if (this.PressureProgram.IsAvailable())
            {
                this.PressureProgram.Elements.ClearRemain1st();

                float holdTime = apcCtrl.GetProgramInitHoldTime();
                this.PressureProgram.Elements.UpdateInitialHoldTime(holdTime);

                for (int index = 1; index < PRESSURE_PGM_MAXROW; index++)
                {
                    float rate;
                    float press;
                    float hold;
                    apcCtrl.GetProgram((short)index, out rate, out press, out hold);

                    // rateが0であれば、それ以降は空行データ列
                    if (rate > -DecimalPlacesService.FLOAT_EPSILON && rate < DecimalPlacesService.FLOAT_EPSILON)
                        break;

                    IIDData addData = this.PressureProgram.Elements.CreateNewRow(rate, press, hold);
                    if (addData != null)
                        this.PressureProgram.Elements.Add(addData);
                }

            }
        }
    }
}
