/*
 * Holds the live status of one auxiliary pressure controller (APC) as a structured data node: the
 * on/off state, plus either a pressure group or a flow group of readings, setpoints and ready
 * flags. The constructor stores the APC ID, pressure-unit settings and module config, then builds
 * every child item once through Initialize. Each child gets a flag from the module config, and the
 * pressure and flow groups get complementary flags depending on whether the APC is configured for
 * Flow control. Later, UpdateBy copies readings from a device APC controller into whichever group
 * matches the current control mode.
 */
using System;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCInfrastructureServices;
using Calvetix.TalleDex.DALTENIX;
using System.Linq.Expressions;

namespace Calvetix.GCDriver.GC2030Status
{
    /// <summary>APC(Auxiliary Pressure Controller)のステータス情報を保持する要素</summary>
    public class APCStatus : StructDataBase<APCStatus>
    {
        /// <summary>
        /// シリアライズのためのフォーマット
        /// </summary>
        private const string ID_FORMAT = "{0}Status";

        /// <summary>
        /// APCを定義するためのID
        /// </summary>
        private string _apcID;

        /// <summary>
        /// APCの設定値
        /// </summary>
        private APCModuleConfig _apcConfig;

        /// <summary>
        /// 圧力に関する設定
        /// </summary>
        private GCPressureUnitMax _unitSettings;

        #region Public prpoerty

        /// <summary> 如何なる状況においても装置がAPCの動作を許可する事を表すステータス情報 </summary>
        public BoolData IsAPCOn { get; private set; }

        /// <summary>圧力値</summary>
        public PressureDoubleData Pressure { get; private set; }

        /// <summary>設定圧力</summary>
        public PressureDoubleData PressureSet { get; private set; }

        /// <summary>目標値への制御の安定が完了(Ready)した場合 Trueをセットする</summary>
        public BoolData PressureReady { get; private set; }

        /// <summary>キャリアガス線速度/流量（計算値）</summary>
        public DoubleData Flow { get; private set; }

        /// <summary>流量の設定値</summary>
        public DoubleData FlowSet { get; private set; }

        /// <summary>目標値への制御の安定が完了(Ready)した場合 Trueをセットする</summary>
        public BoolData FlowReady { get; private set; }

        #endregion // Public prpoerty

        #region Constractor

        /// <summary>
        /// 表示のためのステータスの名称を取得する
        /// </summary>
        /// <param name="apcConfig">APCの構成</param>
        /// <returns>表示のための名称</returns>
        private static string GetDisplayName(APCModuleConfig apcConfig)
        {
            // This helper is static because it runs inside the base-constructor call, before any
            // field is assigned.
            if (apcConfig == null)
            {
                // A missing config gives an empty display name rather than an exception.
                return string.Empty;
            }
            return string.Format(StatusResource.APCStatusFormat, apcConfig.Name.GetStringValue());
        }

        /// <summary>構築APC定義の構築</summary>
        /// <param name="apcID">使用するID</param>
        /// <param name="unitSettings">圧力単位のための設計データ</param>
        /// <param name="apcConfig">APCの設定データ</param>
        public APCStatus(string apcID, GCPressureUnitMax unitSettings, APCModuleConfig apcConfig)
            : base(string.Format(ID_FORMAT, apcID)
            , GetDisplayName(apcConfig)
            , (apcConfig != null) && apcConfig.IsVisible() && apcConfig.IsUsing()
            , true)
        {
            // The three fields are assigned before Initialize because Initialize reads all of
            // them.
            this._apcID = apcID;
            this._unitSettings = unitSettings;
            this._apcConfig = apcConfig;
            this.Initialize();
        }
        #endregion // Constractor

        /// <summary>
        /// 状態定義の生成に必要な情報を持っているCreatorの情報を検証する。
        /// </summary>
        /// <param name="value">アップデートに使用する情報</param>
        /// <returns>変更した状態の情報</returns>
        public override IIDData CreateChanged(
            IValueAbstruct value)
        {
            // Passes back the same three constructor arguments, in the constructor's parameter
            // order.
            return base.CreateChangedWithParams(
                value
                , this._apcID // APCを定義するID
                , this._unitSettings // 圧力に関する設定 The pressure settings
                , this._apcConfig // APCの構成設定
            );
        }

        /// <summary>ステータスの初期化FlowからPressureに変更する際は、数値のフォーマットを考慮してください。</summary>
        private void Initialize()
        {
            // Each child ID joins the APC ID with the name PropertyNameGetter returns for the
            // property, so all items sharing one APC ID share a prefix.
            PropertyNameGetter nm = new PropertyNameGetter();
            UnitStrings unitString = new UnitStrings();
            // These two metadata objects differ only in their boolean argument; the first is given
            // to Pressure and the second to PressureSet.
            GCStatusPressureMetaData pressureDef = new GCStatusPressureMetaData(this._unitSettings, false);
            GCStatusPressureMetaData pressureSetDef = new GCStatusPressureMetaData(this._unitSettings, true);
            // Display name取得
            string pressureName = string.Format(StatusResource.APCPressureFormat, this._apcConfig.Name.GetStringValue());
            string pressureSetName = string.Format(StatusResource.APCPressureSetpointFormat, this._apcConfig.Name.GetStringValue());
            string pressureReadyName = string.Format(StatusResource.APCPressureReadyFormat, this._apcConfig.Name.GetStringValue());
            string flowName = string.Format(StatusResource.APCFlowFormat, this._apcConfig.Name.GetStringValue());
            string flowSetName = string.Format(StatusResource.APCFlowSetpointFormat, this._apcConfig.Name.GetStringValue());
            string flowReadyName = string.Format(StatusResource.APCFlowReadyFormat, this._apcConfig.Name.GetStringValue());

            // Misuseかどうか
            bool isMisuseMode = this._apcConfig.IsAvailableModule()
                && this._apcConfig.ControlMode.GetEnumValue() == AuxAPCControlMode.Flow;

            // Bounds are decimal's range, about ±7.9×10^28 once converted to double, so in
            // practice they impose no limit on these values.
            double hMaxValue = Convert.ToDouble(decimal.MaxValue);
            double hMinValue = Convert.ToDouble(decimal.MinValue);

            // IsAPCOn skips the mode test, so its flag depends only on availability, Use and
            // ForUse == AddFlow.
            this.IsAPCOn = new BoolData(this._apcID + nm.GetName(() => this.IsAPCOn)
                , string.Format(StatusResource.APCIsOn, this._apcConfig.Name.GetStringValue())
                , true
                , IsAvailable() && (this._apcConfig != null) && this._apcConfig.Use.GetBoolValue() && this._apcConfig.ForUse.GetEnumValue() == AddFlowUseType.AddFlow
                , true);
            // Both pressure items are labelled in kPa with a step of 0.1, and carry the unit
            // metadata built above.
            this.Pressure = new PressureDoubleData(
                this._apcID + nm.GetName(() => this.Pressure),
                pressureName,
                0.0,
                unitString.Get(UnitStrings.Eid.Unit_KPa),
                hMinValue,
                hMaxValue,
                0.1,
                !isMisuseMode && IsAvailable() && (this._apcConfig != null) && this._apcConfig.Use.GetBoolValue() && this._apcConfig.ForUse.GetEnumValue() == AddFlowUseType.AddFlow,
                true,
                pressureDef);
            this.PressureSet = new PressureDoubleData(
                this._apcID + nm.GetName(() => this.PressureSet),
                pressureSetName,
                0.0,
                unitString.Get(UnitStrings.Eid.Unit_KPa),
                hMinValue,
                hMaxValue,
                0.1,
                !isMisuseMode && IsAvailable() && (this._apcConfig != null) && this._apcConfig.Use.GetBoolValue() && this._apcConfig.ForUse.GetEnumValue() == AddFlowUseType.AddFlow,
                true,
                pressureSetDef);
            this.PressureReady = new BoolData(this._apcID + nm.GetName(() => this.PressureReady)
                , pressureReadyName
                , false
                , !isMisuseMode && IsAvailable() && (this._apcConfig != null) && this._apcConfig.Use.GetBoolValue() && this._apcConfig.ForUse.GetEnumValue() == AddFlowUseType.AddFlow
                , true);

            // Both flow items are labelled in mL/min, and their last argument is false, unlike
            // every other item in this method.
            this.Flow = new DoubleData(this._apcID + nm.GetName(() => this.Flow),
                flowName,
                0.0,
                unitString.Get(UnitStrings.Eid.Unit_mL_min),
                hMinValue,
                hMaxValue,
                0.1,
                isMisuseMode && IsAvailable() && (this._apcConfig != null) && this._apcConfig.Use.GetBoolValue() && this._apcConfig.ForUse.GetEnumValue() == AddFlowUseType.AddFlow,
                false);
            this.FlowSet = new DoubleData(this._apcID + nm.GetName(() => this.FlowSet),
                flowSetName,
                0.0,
                unitString.Get(UnitStrings.Eid.Unit_mL_min),
                hMinValue,
                hMaxValue,
                0.1,
                isMisuseMode && IsAvailable() && (this._apcConfig != null) && this._apcConfig.Use.GetBoolValue() && this._apcConfig.ForUse.GetEnumValue() == AddFlowUseType.AddFlow,
                false);
            this.FlowReady = new BoolData(this._apcID + nm.GetName(() => this.FlowReady)
                , flowReadyName
                , false
                , isMisuseMode && IsAvailable() && (this._apcConfig != null) && this._apcConfig.Use.GetBoolValue() && this._apcConfig.ForUse.GetEnumValue() == AddFlowUseType.AddFlow
                , true);
        }

        #region Public Method
        /// <summary> APCのポートを取得する </summary>
        /// <returns>APCのポート</returns>
        public FlowPort_General GetPortNo()
        {
            // GCZStatusData.Find matches this port against the port parsed from a category, to
            // pick out one APC.
            return this._apcConfig.Port.GetEnumValue();
        }

        /// <summary>
        /// GCZAPCのstatusの含む値を更新する。
        /// </summary>
        /// <param name="apcCtrl">使用するGCZのAPC</param>
        internal void UpdateBy(IGCZInstrumentAPCFlow apcCtrl)
        {
            // The on/off state is refreshed on every call, whatever the control mode.
            this.IsAPCOn.UpdateByBoolValue(apcCtrl.IsControlOnOff());

            // The mode is re-read from config on each call. A Flow-mode APC refreshes only the
            // flow group, so the pressure items keep their last values, and the reverse holds in
            // other modes.
            if (this._apcConfig.ControlMode.GetEnumValue() == AuxAPCControlMode.Flow)
            {
                this.UpdateFlow(apcCtrl);
                return;
            }
            this.UpdatePressure(apcCtrl);             
        }

        /// <summary>
        /// GCZAPCのstatusの含む値を更新する。
        /// </summary>
        /// <param name="apcCtrl">使用するGCZのAPC</param>
        private void UpdateFlow(IGCZInstrumentAPCFlow apcCtrl)
        {
            // Device values pass through DoubleFloatConverter before being stored in the
            // double-valued items.
            DoubleFloatConverter converter = new DoubleFloatConverter();

            this.Flow.UpdateByDoubleValue(converter.ToDouble(apcCtrl.MonitFlow()));
            this.FlowSet.UpdateByDoubleValue(converter.ToDouble(apcCtrl.GetFlow()));
            // The controller's single IsReady result feeds whichever ready flag belongs to the
            // active mode.
            this.FlowReady.UpdateByBoolValue(apcCtrl.IsReady());
        }

        /// <summary>
        /// GCZAPCのstatusの含む値を更新する。
        /// </summary>
        /// <param name="apcCtrl">使用するGCZのAPC</param>
        private void UpdatePressure(IGCZInstrumentAPCFlow apcCtrl)
        {
            DoubleFloatConverter converter = new DoubleFloatConverter();
            
            this.Pressure.UpdateByDoubleValue(converter.ToDouble(apcCtrl.MonitPressure()));
            this.PressureSet.UpdateByDoubleValue(converter.ToDouble(apcCtrl.GetPressure()));
            // This is the same ready source that UpdateFlow uses, here written to PressureReady.
            this.PressureReady.UpdateByBoolValue(apcCtrl.IsReady());
        }

        #endregion // Public Method
    }
}
