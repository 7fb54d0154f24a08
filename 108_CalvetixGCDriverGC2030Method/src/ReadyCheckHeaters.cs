/*
 * Builds a read-only group of nine ready-check booleans, one for the oven and one for each
 * configured heater. The group starts unavailable. Initialize first gathers the heater ports in
 * use from three places: heater modules marked as in use with purpose AddHeater, injectors in a
 * line whose heater is available, and detectors in a line with a heater or preheater whose type is
 * not None. Each heater item then gets its display name from the configured heater name and passes
 * whether that heater's port is in use. The oven item passes a constant true in that position
 * instead.
 */
using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.GC2030Method
{
    #region class ReadyCheckHeaters

    /// <summary>
    /// Heater ready-check items; the constructor passes isReadonly true and available false to the
    /// base.
    /// </summary>
    public class ReadyCheckHeaters : StructDataBase<ReadyCheckHeaters>
    {
        /// <summary>
        /// ID passed to the base constructor for this group.
        /// </summary>
        public static readonly string DATA_ID = "HeatersReady";

        #region Properties

        public BoolData OvenHTReady { get; private set; }
        public BoolData INJ1HTReady { get; private set; }
        public BoolData Det1HTReady { get; private set; }
        public BoolData INJ2HTReady { get; private set; }
        public BoolData Det2HTReady { get; private set; }
        public BoolData AUX3HTReady { get; private set; }
        public BoolData AUX4HTReady { get; private set; }
        public BoolData AUX5HTReady { get; private set; }
        public BoolData SatHTReady { get; private set; }

        /// <summary>
        /// Ports in use. Every entry is set to true, so a key being present already means the port
        /// is used.
        /// </summary>
        private Dictionary<HeaterPort, bool> _dictUsingHeaterPort = new Dictionary<HeaterPort, bool>();

        #endregion

        #region Constructor

        /// <summary>
        /// _gcModules and _heatersConfig must be set before Initialize, because Initialize reads
        /// both of them.
        /// </summary>
        public ReadyCheckHeaters(GCModules gcModules)
            : base(DATA_ID, MethodResource.HeatersReady, isReadonly: true, available: false)
        {
            _gcModules = gcModules;
            _heatersConfig = _gcModules.GCHeaters;
            Initialize();
        }

        #endregion

        #region CreateChanged

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // The module configuration is passed along so the changed copy can rebuild its items
            // from the same modules.
            return CreateChangedWithParams(value, _gcModules);
        }

        #endregion

        #region Methods

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize()
        {
            // GCHeatersで、Use==Offのものを除いた、存在するHeaterのリストを取得する
            CreateUsingHeaters();

            // Each item's ID comes from the getter applied to that item's own property expression.
            PropertyNameGetter getter = new PropertyNameGetter();
            // The oven item passes true where the heater items pass their port check, so it does
            // not depend on the port map.
            this.OvenHTReady = new BoolData(getter.GetName<BoolData>(() => this.OvenHTReady), MethodResource.OvenReadyCheck, true, true,
                false, MethodResource.BoolExecution_DisplayTrue, MethodResource.BoolExecution_DisplayFalse);

            // The display name is the configured heater name placed into ReadyCheckFormat.
            string innameINJ1 = string.Format(MethodResource.ReadyCheckFormat, _heatersConfig.HeaterINJ1.Name.GetStringValue());
            this.INJ1HTReady = new BoolData(getter.GetName<BoolData>(() => this.INJ1HTReady), innameINJ1, true, GetHeaterUsed(_heatersConfig.HeaterINJ1), false,
                MethodResource.BoolExecution_DisplayTrue, MethodResource.BoolExecution_DisplayFalse);

            string innameDet1 = string.Format(MethodResource.ReadyCheckFormat, _heatersConfig.HeaterDet1.Name.GetStringValue());
            this.Det1HTReady = new BoolData(getter.GetName<BoolData>(() => this.Det1HTReady), innameDet1, true, GetHeaterUsed(_heatersConfig.HeaterDet1), false,
                MethodResource.BoolExecution_DisplayTrue, MethodResource.BoolExecution_DisplayFalse);

            string innameINJ2 = string.Format(MethodResource.ReadyCheckFormat, _heatersConfig.HeaterINJ2.Name.GetStringValue());
            this.INJ2HTReady = new BoolData(getter.GetName<BoolData>(() => this.INJ2HTReady), innameINJ2, true, GetHeaterUsed(_heatersConfig.HeaterINJ2), false,
                MethodResource.BoolExecution_DisplayTrue, MethodResource.BoolExecution_DisplayFalse);

            string innameDet2 = string.Format(MethodResource.ReadyCheckFormat, _heatersConfig.HeaterDet2.Name.GetStringValue());
            this.Det2HTReady = new BoolData(getter.GetName<BoolData>(() => this.Det2HTReady), innameDet2, true, GetHeaterUsed(_heatersConfig.HeaterDet2), false,
                MethodResource.BoolExecution_DisplayTrue, MethodResource.BoolExecution_DisplayFalse);

            string innameAUX3 = string.Format(MethodResource.ReadyCheckFormat, _heatersConfig.HeaterAUX3.Name.GetStringValue());
            this.AUX3HTReady = new BoolData(getter.GetName<BoolData>(() => this.AUX3HTReady), innameAUX3, true, GetHeaterUsed(_heatersConfig.HeaterAUX3), false,
                MethodResource.BoolExecution_DisplayTrue, MethodResource.BoolExecution_DisplayFalse);

            string innameAUX4 = string.Format(MethodResource.ReadyCheckFormat, _heatersConfig.HeaterAUX4.Name.GetStringValue());
            this.AUX4HTReady = new BoolData(getter.GetName<BoolData>(() => this.AUX4HTReady), innameAUX4, true, GetHeaterUsed(_heatersConfig.HeaterAUX4), false,
                MethodResource.BoolExecution_DisplayTrue, MethodResource.BoolExecution_DisplayFalse);

            string innameAUX5 = string.Format(MethodResource.ReadyCheckFormat, _heatersConfig.HeaterAUX5.Name.GetStringValue());
            this.AUX5HTReady = new BoolData(getter.GetName<BoolData>(() => this.AUX5HTReady), innameAUX5, true, GetHeaterUsed(_heatersConfig.HeaterAUX5), false,
                MethodResource.BoolExecution_DisplayTrue, MethodResource.BoolExecution_DisplayFalse);

            string innameSAT = string.Format(MethodResource.ReadyCheckFormat, _heatersConfig.HeaterSAT.Name.GetStringValue());
            this.SatHTReady = new BoolData(getter.GetName<BoolData>(() => this.SatHTReady), innameSAT, true, GetHeaterUsed(_heatersConfig.HeaterSAT), false,
                MethodResource.BoolExecution_DisplayTrue, MethodResource.BoolExecution_DisplayFalse);
        }

        /// <summary>
        /// 使用するHeaterのリストを作成する
        /// </summary>
        private void CreateUsingHeaters()
        {
            // Clearing first lets Initialize run again without ports left from an earlier pass.
            _dictUsingHeaterPort.Clear();

            // Entries that are not HeaterModuleConfig are skipped. A heater that is in use but has
            // another purpose adds no port here.
            foreach (IIDData data in _gcModules.GCHeaters)
            {
                HeaterModuleConfig heaterConfig = data as HeaterModuleConfig;
                if (heaterConfig != null)
                {
                    if (heaterConfig.IsUsing() &&
                        heaterConfig.Purpose.GetEnumValue() == HeaterUseType.AddHeater)
                    {
                        // Assigning by indexer, not Add, means a port reported by several sources
                        // does not throw.
                        _dictUsingHeaterPort[heaterConfig.Port.GetEnumValue()] = true;
                    }
                }
            }

            // Only injectors returned as available are checked, and only those in a line whose
            // heater is available count.
            foreach (InjModuleConfig config in _gcModules.GCInjs.GetAvailableInjs())
            {
                if (config.LineNo.GetEnumValue() != ELineNo.NotInLine && config.Heater.IsAvailable())
                {
                    // A port already added by a heater with purpose ON, or by another injector,
                    // simply stays marked as used.
                    _dictUsingHeaterPort[config.Heater.Port.GetEnumValue()] = true;
                }
            }

            foreach (DetModuleConfig config in _gcModules.GCDets.GetAvailableDets())
            {
                // One detector can mark two ports, one for its heater and one for its preheater.
                if (config.LineNo.GetEnumValue() != ELineNo.NotInLine)
                {
                    if (config.Heater.UnitType.GetEnumValue() != HeaterType.None)
                    {
                        _dictUsingHeaterPort[config.Heater.Port.GetEnumValue()] = true;
                    }
                    if (config.PreHeater.UnitType.GetEnumValue() != HeaterType.None)
                    {
                        _dictUsingHeaterPort[config.PreHeater.Port.GetEnumValue()] = true;
                    }
                }
            }
        }

        /// <summary>
        /// ポートの使用状況チェック
        /// </summary>
        /// <param name="heaterConfig"></param>
        /// <returns></returns>
        private bool GetHeaterUsed(HeaterModuleConfig heaterConfig)
        {
            // The ContainsKey check comes first because reading a missing key with the indexer
            // would throw.
            return _dictUsingHeaterPort.ContainsKey(heaterConfig.Port.GetEnumValue()) && _dictUsingHeaterPort[heaterConfig.Port.GetEnumValue()];
        }

        #endregion

        #region 内部使用フィールド

        /// <summary>
        /// GCModuleInformation
        /// </summary>
        private GCHeaterModules _heatersConfig;

        /// <summary>
        /// GCModules
        /// </summary>
        private GCModules _gcModules;

        #endregion
    }

    #endregion
}
