/*
 * Applies one demo injector choice, made of a port number and a model, to a GCZConfigData.
 * GetRequirements reports the resource counts the model needs, so callers can check a
 * configuration before applying it. Update writes the unit type, name, heater and flow-controller
 * settings into the module on the same port. It draws a heater port from HeaterProvider and a flow
 * slot and ports from InjAFCProvider. For SINJ, a second returned flow port is given to the next
 * injector port.
 */
using System;
using System.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030HSS.GCHSPostAutoConfig
{
    /// <summary>
    /// Injのデモ設定を表します
    /// </summary>
    class DemoInjUnit : IGCDemoUnit
    {
        /// <summary>
        /// Injのポート番号
        /// </summary>
        private InjNo _portNo;

        /// <summary>
        /// モデル
        /// </summary>
        private InjModel _model;

        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        /// <param name="portNo">ポート番号</param>
        /// <param name="model">モデル</param>
        public DemoInjUnit(InjNo portNo, InjModel model)
        {
            this._portNo = portNo;
            this._model = model;
        }

        /// <summary>
        /// 本設定の要件を返します
        /// </summary>
        /// <returns>要件</returns>
        public InstRequirements GetRequirements()
        {
            // An empty requirement set means a port with no injector adds nothing when merged.
            if (this._model == InjModel.None)
            {
                return new InstRequirements();
            }

            // Example: PTV gives cprRequire 1, heaterRequire 1 and afcRequire 1; SINJ gives 1, 0
            // and 2; Flow gives 0, 0 and 1; SPL gives 1, 0 and 1. The third and fourth arguments
            // are 1 for every model other than None.
            int heaterRequire = (this._model == InjModel.PTV || this._model == InjModel.OCI) ? 1 : 0;
            int cprRequire = (this._model == InjModel.Flow) ? 0 : 1;
            int afcRequire = (this._model == InjModel.SINJ) ? 2 : 1;
            InstRequirements require = new InstRequirements(cprRequire, heaterRequire, 1, 1, afcRequire, 0, 0, 0);
            return require;
        }

        /// <summary>
        /// Inj_IDを返します
        /// </summary>
        /// <returns>Inj_ID</returns>
        private Inj_ID GetInjType()
        {
            // Flow maps to FLCN_ONLY, and any model not listed maps to None.
            if (this._model == InjModel.SPL)
            {
                return Inj_ID.SPL;
            }
            if (this._model == InjModel.WBI)
            {
                return Inj_ID.WBI;
            }
            if (this._model == InjModel.OCI)
            {
                return Inj_ID.OCI;
            }
            if (this._model == InjModel.PTV)
            {
                return Inj_ID.PTV;
            }
            if (this._model == InjModel.SINJ)
            {
                return Inj_ID.SINJ;
            }
            if (this._model == InjModel.Flow)
            {
                return Inj_ID.FLCN_ONLY;
            }

            return Inj_ID.None;
        }

        /// <summary>
        /// インレットのヒーターのHeaterTypeを返します
        /// </summary>
        /// <returns>HeaterType</returns>
        private HeaterType GetHeaterType()
        {
            // Flow has no case here, so it gets HeaterType.None and Update skips the heater step
            // for it.
            if (this._model == InjModel.SPL)
            {
                return HeaterType.SPL;
            }
            if (this._model == InjModel.WBI)
            {
                return HeaterType.WBI;
            }
            if (this._model == InjModel.OCI)
            {
                return HeaterType.OCI;
            }
            if (this._model == InjModel.PTV)
            {
                return HeaterType.PTV;
            }
            if (this._model == InjModel.SINJ)
            {
                return HeaterType.SINJ;
            }

            return HeaterType.None;
        }

        /// <summary>
        /// FlowUnitTypeを返します
        /// </summary>
        /// <returns>FlowUnitType</returns>
        private FlowUnitType GetFlowUnitType()
        {
            // SPL, PTV and Flow share AFC_PU, and WBI and OCI share AFC_WBI. SINJ uses DAFC, and
            // Update reads a second port from the assignment for it.
            if (this._model == InjModel.SPL || this._model == InjModel.PTV)
            {
                return FlowUnitType.AFC_PU;
            }
            if (this._model == InjModel.WBI || this._model == InjModel.OCI)
            {
                return FlowUnitType.AFC_WBI;
            }
            if (this._model == InjModel.Flow)
            {
                return FlowUnitType.AFC_PU;
            }
            if (this._model == InjModel.SINJ)
            {
                return FlowUnitType.DAFC;
            }

            return FlowUnitType.None;
        }

        /// <summary>
        /// 次のInjNoを取得します
        /// </summary>
        /// <returns>次のInjNo</returns>
        private InjNo GetNext()
        {
            // Inj4, None and any other value return None.
            if (this._portNo == InjNo.Inj1) { return InjNo.Inj2; }
            if (this._portNo == InjNo.Inj2) { return InjNo.Inj3; }
            if (this._portNo == InjNo.Inj3) { return InjNo.Inj4; }
            return InjNo.None;
        }

        /// <summary>
        /// GCZConfigを更新します
        /// </summary>
        /// <param name="gcConfig">更新先のGCZConfig</param>
        public void Update(GCZConfigData gcConfig)
        {
            if (this._model == InjModel.None)
            {
                return;
            }

            // Modules are matched by port number; when no module has this port, the config is left
            // unchanged.
            InjModuleConfig module = gcConfig.Modules.GCInjs.GetInjs().FirstOrDefault(one => (one.InjPortNo.GetEnumValue() == this._portNo));
            if (module == null)
            {
                return;
            }

            Inj_ID unitType = this.GetInjType();
            module.UnitType.UpdateByEnum(unitType);

            // The name is read back after the type update, so FLCN_ONLY modules are named
            // "FlowCtr" and other modules take the unit type's display text.
            string nameValue = (module.UnitType.GetEnumValue() == Inj_ID.FLCN_ONLY) ? "FlowCtr" : module.UnitType.GetDisplayValue();
            module.Name.UpdateByStringValue(nameValue);

            HeaterProvider heaterProvider = new HeaterProvider(gcConfig);
            HeaterType heaterType = this.GetHeaterType();
            if (heaterType != HeaterType.None)
            {
                module.Heater.UnitType.UpdateByEnum(heaterType);

                HeaterPort heaterPort = heaterProvider.Assign(heaterType);
                module.Heater.Port.UpdateByEnum(heaterPort);

                // MaxTemp is copied from the heater module on the assigned port; when no heater
                // has that port, MaxTemp keeps its previous value.
                HeaterModuleConfig heater = gcConfig.Modules.GCHeaters.GetHeaters().FirstOrDefault(one => (one.Port.GetEnumValue() == heaterPort));
                if (heater != null)
                {
                    module.Heater.MaxTemp.UpdateByDoubleValue(heater.MaxTemp.GetDoubleValue());
                }
            }

            FlowUnitType flowUnitType = this.GetFlowUnitType();
            InjAFCProvider afcprovider = new InjAFCProvider(gcConfig);
            var slotAndPorts = afcprovider.Assign(flowUnitType);
            // The flow fields are written only when the provider returned a slot and a first port
            // that are not None; otherwise they keep their earlier values.
            if (slotAndPorts.Key != FlowIFSlotNoExternal.None && slotAndPorts.Value != null && 0 < slotAndPorts.Value.Count() && slotAndPorts.Value[0] != CARPort.None)
            {
                module.InjFlowCtrl.FlowType.UpdateByEnum(flowUnitType);
                module.InjFlowCtrl.FlowPort.UpdateByEnum(slotAndPorts.Value[0]);
                module.InjFlowCtrl.FlowSlot.UpdateByEnum(slotAndPorts.Key);
            }

            // Example: a SINJ on Inj1 with two valid ports writes the second port to Inj2, with
            // the same slot and flow type.
            if (this._model == InjModel.SINJ && slotAndPorts.Value != null && 1 < slotAndPorts.Value.Count() && slotAndPorts.Value[1] != CARPort.None)
            {
                InjModuleConfig nextInj = gcConfig.Modules.GCInjs.GetInjs().FirstOrDefault(one => (one.InjPortNo.GetEnumValue() == this.GetNext()));
                if (nextInj != null)
                {
                    nextInj.InjFlowCtrl.FlowType.UpdateByEnum(flowUnitType);
                    nextInj.InjFlowCtrl.FlowPort.UpdateByEnum(slotAndPorts.Value[1]);
                    nextInj.InjFlowCtrl.FlowSlot.UpdateByEnum(slotAndPorts.Key);
                }
            }
        }
    }
}
