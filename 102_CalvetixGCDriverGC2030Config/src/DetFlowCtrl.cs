/*
 * Describes the flow controller attached to one detector: controller type, port, slot, gas type
 * and reference gas type, all governed by the detector type fixed at construction. Initialize
 * builds the entries with defaults. UpdateMetaData later recomputes which entries are available
 * and rebuilds GasType with a detector-specific label, allowed range and read-only flag, keeping
 * the current gas only if it is in that range. CreateChanged recreates the object with the same
 * detector type.
 */
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCInformation;
using Calvetix.GCUCKeyValue;
using Calvetix.TalleDex.GC2Def;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
#pragma warning disable CS1591
namespace Calvetix.GCDriver.GC2030Config
{
    /// <summary>
    /// 検出器に接続されているモジュールのフローコントローラ設定
    /// </summary>
    public class DetFlowCtrl : StructDataBase<DetFlowCtrl>
    {
        /// <summary>
        /// Fixed at construction; it drives availability, the gas label, the allowed gas range and
        /// the read-only state.
        /// </summary>
        private Det_ID _detType;

        /// <summary>
        /// UnitType
        /// </summary>
        public EnumDataSimple<FlowUnitType> APCType { get; private set; }

        /// <summary>
        /// Port
        /// </summary>
        public EnumDataSimple<DetAPCNo> APCPort { get; private set; }

        /// <summary>
        /// Slot
        /// </summary>
        public EnumDataSimple<FlowIFSlotNoExternal> APCSlot { get; private set; }

        /// <summary>
        /// GasType
        /// </summary>
        public EnumDataSimple<CarGasType> GasType { get; private set; }

        /// <summary>
        /// RefGasType(参照ガス流路圧力制御時使用)
        /// 参照ガス
        /// </summary>
        public RefGasType RefGasType { get; private set; }

        /// <summary>
        /// constructor
        /// </summary>
        public DetFlowCtrl(string id, string displayName, bool available, bool isReadonly, Det_ID detType)
            : base(id, displayName, available, isReadonly)
        {
            _detType = detType;
            Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(value, GetID(), GetDisplayName(), IsAvailable(), IsReadonly(), _detType);
        }

        private void Initialize()
        {
            var entryIDCreator = new EntryIDCreator(GetID());
            GCZEnumResourceProvider resourceProvider = new GCZEnumResourceProvider();

            APCType = new EnumDataSimple<FlowUnitType>(entryIDCreator.Create(() => this.APCType), ConfigResource.DetAPCType, FlowUnitType.None, resourceProvider, true, true);
            // Port and slot availability is evaluated against the APCType entry just built, whose
            // given initial value is None.
            APCPort = new EnumDataSimple<DetAPCNo>(entryIDCreator.Create(() => this.APCPort), ConfigResource.FlowPort, DetAPCNo.None, resourceProvider, APCType.GetEnumValue() != FlowUnitType.None, true);
            APCSlot = new EnumDataSimple<FlowIFSlotNoExternal>(entryIDCreator.Create(() => this.APCSlot), ConfigResource.FlowSlot, FlowIFSlotNoExternal.None, resourceProvider, APCType.GetEnumValue() != FlowUnitType.None, true);

            GasType = new EnumDataSimple<CarGasType>(entryIDCreator.Create(() => this.GasType), ConfigResource.MakeupGasType, resourceProvider, true, IsReadonly());
            RefGasType = new GC2030Config.RefGasType(entryIDCreator.Create(() => RefGasType), ConfigResource.RefGasType, true, GasType);
        }

        internal void UpdateMetaData()
        {
            var entryIDCreator = new EntryIDCreator(GetID());
            var resourceProvider = new GCZEnumResourceProvider();

            // With no detector, the whole structure is marked unavailable and the child entries
            // are left as they are.
            bool isAvailableDet = _detType != Det_ID.None;
            SetAvailable(isAvailableDet);
            if (!isAvailableDet)
            {
                return;
            }

            var noneType = (APCType.GetEnumValue() == FlowUnitType.None);

            APCPort.SetAvailable(!noneType);
            APCSlot.SetAvailable(!noneType);

            bool isEnabledDetFlowGasType = IsEnabledDetFlowGasType();

            string displayName = CreateGasTypeDisplayName();
            // BID detectors always make the gas type read-only.
            bool isReadOnly = (_detType == Det_ID.BID || IsReadonly());
            List<CarGasType> range = CreateGasTypeRange();
            var gasType = this.GasType.GetEnumValue();
            // Example: an ECD currently set to He has the range {Ar, H2}; He is not in it, so the
            // value falls back to Ar.
            gasType = range.Contains(gasType) ? gasType : range.FirstOrDefault();

            // GasType is replaced by a new entry rather than updated, because its label and range
            // depend on the detector; the kept value is applied afterwards.
            GasType = new EnumDataSimple<CarGasType>(entryIDCreator.Create(() => GasType), displayName, range.FirstOrDefault(), range, resourceProvider, isEnabledDetFlowGasType, isReadOnly);
            GasType.UpdateByEnum(gasType);
            // リファレンスガスで使用するTCDのみ、RefGasTypeを使用可能にする
            RefGasType.SetAvailable(APCType.GetEnumValue() == FlowUnitType.DAPC_TCD && _detType == Det_ID.TCD_L);
        }

        /// <summary>
        /// 配管設定ガス種
        /// </summary>
        private string CreateGasTypeDisplayName()
        {
            // ECD and ECD_EX use the ECD gas label, BID uses the discharge gas label, and every
            // other detector uses the makeup gas label.
            if (_detType == Det_ID.ECD || _detType == Det_ID.ECD_EX)
            {
                return ConfigResource.ECDGasType;
            }
            if (_detType == Det_ID.BID)
            {
                return ConfigResource.DischargeGasType;
            }

            return ConfigResource.MakeupGasType;
        }

        /// <summary>
        /// ガスの設定範囲
        /// </summary>
        private List<CarGasType> CreateGasTypeRange()
        {
            // None of the returned lists is empty, so FirstOrDefault in UpdateMetaData always
            // yields a real gas.
            if (_detType == Det_ID.ECD || _detType == Det_ID.ECD_EX)
            {
                return new List<CarGasType>() { CarGasType.Ar, CarGasType.H2 };
            }
            if (_detType == Det_ID.FPD || _detType == Det_ID.FTD)
            {
                return new List<CarGasType>() { CarGasType.He, CarGasType.Ar, CarGasType.H2 };
            }

            return new List<CarGasType>() { CarGasType.He, CarGasType.Ar, CarGasType.N2, CarGasType.H2 };
        }

        /// <summary>
        /// 配管使用可否判定
        /// </summary>
        private bool IsEnabledDetFlowGasType()
        {
            var type = APCType.GetEnumValue();
            // A controller type of None disables the gas type for every detector.
            if (type == FlowUnitType.None)
            {
                return false;
            }

            // Example: TCD_L is enabled only with DAPC_TCD, and any detector not listed here is
            // disabled.
            return (_detType == Det_ID.BID ||
                    _detType == Det_ID.ECD ||
                    _detType == Det_ID.ECD_EX ||
                    _detType == Det_ID.FPD ||
                    _detType == Det_ID.FTD ||
                    _detType == Det_ID.FID ||
                    (_detType == Det_ID.TCD_L && type == FlowUnitType.DAPC_TCD));
        }

        /// <summary>
        /// 配管使用可否判定(可否を返す)
        /// </summary>
        public bool IsAvailableModule()
        {
            // Both a port and a controller type must be set; the detector type is not checked.
            return APCPort.GetEnumValue() != DetAPCNo.None &&
                   APCType.GetEnumValue() != FlowUnitType.None;
        }
    }
}
#pragma warning restore CS1591
