/*
 * Fills a StatusData from CBM parameters for one pump. LoadParameterMap reads ComponentType and
 * ModulePort to pick a resource parameter map, build one ModuleStatusParams per pumped module, and
 * choose which parameter indexes hold the pressure limits. The component, port and valve model
 * properties must therefore be set before it runs. UpdateComplexValues then uses that state on
 * each update: each module object fills its matching StatusData module slot, and the two pressure
 * limits are converted from MPa into PressureUnit.
 */
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    internal class StatusParams : CbmParamManager<StatusData>
    {
        /// <summary>
        /// Defaults to the isocratic layout with the port A pressure index pair; these stay in
        /// force until LoadParameterMap takes a branch that replaces them.
        /// </summary>
        private EnumComponentID _componentType = EnumComponentID.ISO;
        private int _idxPMAX = IDX_PAR_APMAX;
        private int _idxPMIN = IDX_PAR_APMIN;

        /// <summary>
        /// Each port from A to D has its own pair of indexes, one for the maximum and one for the
        /// minimum pressure limit; the load methods copy the matching pair into _idxPMAX and
        /// _idxPMIN.
        /// </summary>
        private const int IDX_PAR_APMAX = 61;
        private const int IDX_PAR_BPMAX = 226;
        private const int IDX_PAR_CPMAX = 228;
        private const int IDX_PAR_DPMAX = 230;
        private const int IDX_PAR_APMIN = 62;
        private const int IDX_PAR_BPMIN = 227;
        private const int IDX_PAR_CPMIN = 229;
        private const int IDX_PAR_DPMIN = 231;

        private EnumModulePort _modulePort;
        private EnumSolenoidValveModel _svaModel;
        private EnumSolenoidValveModel _svbModel;
        private EnumSolenoidValveModel _svcModel;
        private EnumPressureUnit _pressureUnit;

        /// <summary>
        /// Holds one entry per pumped module of the loaded layout: 1 for ISO, LPGE and BINPUMP, 2
        /// for BGE, 3 for TGE. Entry i writes into StatusData module slot i.
        /// </summary>
        private ModuleStatusParams[] _moduleParams;

        /// <summary>
        /// パラメータマップのロード
        /// </summary>
        protected override void LoadParameterMap()
        {
            // For a component type that has no case here, nothing is reloaded, so _moduleParams
            // and the pressure indexes keep whatever an earlier load left.
            switch (ComponentType)
            {
                case EnumComponentID.ISO: // Isocratic
                    LoadParameterMap_ISO();
                    break;
                case EnumComponentID.BGE: // Binary Gradient Pump
                    LoadParameterMap_BGE();
                    break;
                case EnumComponentID.TGE: // Ternary Gradient Pump

                    LoadParameterMap_TGE();
                    break;
                case EnumComponentID.LPGE: // Low Pressure Gradient Pump

                    LoadParameterMap_LPGE();
                    break;
                case EnumComponentID.BINPUMP: // Bin Pump

                    LoadParameterMap_BINPUMP();
                    break;
            }
        }

        /// <summary>
        /// 複雑データの取得
        /// </summary>
        protected override void UpdateComplexValues(StatusData dst, Calvetix.LCDriver.CbmNet.ICbmConnection cbm)
        {

            // Walks only the loaded modules, at most 3, which fits the three slots the StatusData
            // constructor creates. For example, a BGE on port C fills slot 0 from port C and slot
            // 1 from port D, and leaves slot 2 untouched.
            for (int mc = 0; mc < _moduleParams.Length; mc++)
            {
                _moduleParams[mc].UpdateValues(dst.ModuleStatusDataList[mc], cbm);
            }

            // The raw limit values are treated as MPa and converted into the configured unit, so
            // the values stored in dst are already expressed in PressureUnit.
            var fPMAX = cbm.Par.GetValue(_idxPMAX);
            var fPMIN = cbm.Par.GetValue(_idxPMIN);
            dst.MaximumPressureLimit = (UnitConverter.ConvertPressureUnitCbm((double)fPMAX, EnumPressureUnit.Unit_MPa, _pressureUnit));
            dst.MinimumPressureLimit = (UnitConverter.ConvertPressureUnitCbm((double)fPMIN, EnumPressureUnit.Unit_MPa, _pressureUnit));
            // Records the unit next to the limits as an int, matching StatusData's int
            // PressureUnit, so readers know how to interpret the two limit values.
            dst.PressureUnit = (int)this._pressureUnit;
        }

        #region ロード処理
        #region ISO
        /// <summary>
        /// Isocratic用パラメータマップロード
        /// </summary>
        private void LoadParameterMap_ISO()
        {
            // Builds a single module. The port selects both the map variant and the pressure index
            // pair, and a port outside A to D loads no map.
            _moduleParams = new ModuleStatusParams[1];
            _moduleParams[0] = new ModuleStatusParams();

            switch (ModulePort)
            {
                case EnumModulePort.A:             //A液
                    base.LoadParameterMap(ValDat.ISO1_StatusParamMap.ResourceManager);
                    _idxPMAX = IDX_PAR_APMAX;
                    _idxPMIN = IDX_PAR_APMIN;
                    break;
                case EnumModulePort.B:             //B液
                    base.LoadParameterMap(ValDat.ISO2_StatusParamMap.ResourceManager);
                    _idxPMAX = IDX_PAR_BPMAX;
                    _idxPMIN = IDX_PAR_BPMIN;
                    break;
                case EnumModulePort.C:             //C液
                    base.LoadParameterMap(ValDat.ISO3_StatusParamMap.ResourceManager);
                    _idxPMAX = IDX_PAR_CPMAX;
                    _idxPMIN = IDX_PAR_CPMIN;
                    break;
                case EnumModulePort.D:             //D液
                    base.LoadParameterMap(ValDat.ISO4_StatusParamMap.ResourceManager);
                    _idxPMAX = IDX_PAR_DPMAX;
                    _idxPMIN = IDX_PAR_DPMIN;
                    break;
            }

            // The module follows the pump's own port but always uses the A solenoid valve model.
            _moduleParams[0].ModulePort = ModulePort;
            _moduleParams[0].SVModel = SVAModel;
            _moduleParams[0].Initialize();
        }
        #endregion ISO
        #region BGE
        /// <summary>
        /// Bynary gradient pump用パラメータマップロード
        /// </summary>
        private void LoadParameterMap_BGE()
        {
            // Builds two modules paired as A+B or C+D. Ports B and D match no case, so no map is
            // loaded and the module ports are left unassigned before Initialize.
            _moduleParams = new ModuleStatusParams[2];
            _moduleParams[0] = new ModuleStatusParams();
            _moduleParams[1] = new ModuleStatusParams();

            switch (ModulePort)
            {
                case EnumModulePort.A:
                    base.LoadParameterMap(ValDat.BGE1_StatusParamMap.ResourceManager);
                    _moduleParams[0].ModulePort = EnumModulePort.A;
                    _moduleParams[1].ModulePort = EnumModulePort.B;
                    _idxPMAX = IDX_PAR_APMAX;
                    _idxPMIN = IDX_PAR_APMIN;
                    break;
                case EnumModulePort.C:
                    base.LoadParameterMap(ValDat.BGE2_StatusParamMap.ResourceManager);
                    _moduleParams[0].ModulePort = EnumModulePort.C;
                    _moduleParams[1].ModulePort = EnumModulePort.D;
                    _idxPMAX = IDX_PAR_CPMAX;
                    _idxPMIN = IDX_PAR_CPMIN;
                    break;
            }
            // Valve models are assigned by position: the A model goes to the first module and the
            // B model to the second, whichever pair was chosen.
            _moduleParams[0].SVModel = SVAModel;
            _moduleParams[1].SVModel = SVBModel;
            _moduleParams[0].Initialize();
            _moduleParams[1].Initialize();
        }
        #endregion BGE
        #region TGE
        /// <summary>
        /// Ternary gradient pump用パラメータマップロード
        /// </summary>
        private void LoadParameterMap_TGE()
        {
            // Builds three modules on ports A, B and C. Only port A loads a map, and the A, B and
            // C valve models go to the modules in that order.
            _moduleParams = new ModuleStatusParams[3];
            _moduleParams[0] = new ModuleStatusParams();
            _moduleParams[1] = new ModuleStatusParams();
            _moduleParams[2] = new ModuleStatusParams();

            switch (ModulePort)
            {
                case EnumModulePort.A:
                    base.LoadParameterMap(ValDat.TGE_StatusParamMap.ResourceManager);
                    _moduleParams[0].ModulePort = EnumModulePort.A;
                    _moduleParams[1].ModulePort = EnumModulePort.B;
                    _moduleParams[2].ModulePort = EnumModulePort.C;
                    _idxPMAX = IDX_PAR_APMAX;
                    _idxPMIN = IDX_PAR_APMIN;
                    break;
            }
            _moduleParams[0].SVModel = SVAModel;
            _moduleParams[1].SVModel = SVBModel;
            _moduleParams[2].SVModel = SVCModel;
            _moduleParams[0].Initialize();
            _moduleParams[1].Initialize();
            _moduleParams[2].Initialize();
        }
        #endregion TGE
        #region LPGE
        /// <summary>
        /// Low pressure Quaternary gradient pump用パラメータマップロード
        /// </summary>
        private void LoadParameterMap_LPGE()
        {
            // Builds one module fixed to port A; unlike the other layouts, no SVModel is assigned
            // before Initialize.
            _moduleParams = new ModuleStatusParams[1];
            _moduleParams[0] = new ModuleStatusParams();

            switch (ModulePort)
            {
                case EnumModulePort.A:
                    base.LoadParameterMap(ValDat.LPGE_StatusParamMap.ResourceManager);
                    _moduleParams[0].ModulePort = EnumModulePort.A;
                    _idxPMAX = IDX_PAR_APMAX;
                    _idxPMIN = IDX_PAR_APMIN;
                    break;
            }
            _moduleParams[0].Initialize();

        }
        #endregion LPGE
        #region BINPUMP
        /// <summary>
        /// BinPump用パラメータマップロード
        /// </summary>
        private void LoadParameterMap_BINPUMP()
        {
            // Has the same shape as the isocratic case but uses the BINPUMP map set; the pressure
            // index pair still follows the selected port.
            _moduleParams = new ModuleStatusParams[1];
            _moduleParams[0] = new ModuleStatusParams();

            switch (ModulePort)
            {
                case EnumModulePort.A:             //A液
                    base.LoadParameterMap(ValDat.BINPUMP1_StatusParamMap.ResourceManager);
                    _idxPMAX = IDX_PAR_APMAX;
                    _idxPMIN = IDX_PAR_APMIN;
                    break;
                case EnumModulePort.B:             //B液
                    base.LoadParameterMap(ValDat.BINPUMP2_StatusParamMap.ResourceManager);
                    _idxPMAX = IDX_PAR_BPMAX;
                    _idxPMIN = IDX_PAR_BPMIN;
                    break;
                case EnumModulePort.C:             //C液
                    base.LoadParameterMap(ValDat.BINPUMP3_StatusParamMap.ResourceManager);
                    _idxPMAX = IDX_PAR_CPMAX;
                    _idxPMIN = IDX_PAR_CPMIN;
                    break;
                case EnumModulePort.D:             //D液
                    base.LoadParameterMap(ValDat.BINPUMP4_StatusParamMap.ResourceManager);
                    _idxPMAX = IDX_PAR_DPMAX;
                    _idxPMIN = IDX_PAR_DPMIN;
                    break;
            }

            _moduleParams[0].ModulePort = ModulePort;
            _moduleParams[0].SVModel = SVAModel;
            _moduleParams[0].Initialize();
        }
        #endregion BINPUMP
        #endregion ロード処理

        #region プロパティ

        /// <summary>
        /// コンポーネントタイプ
        /// </summary>
        public EnumComponentID ComponentType
        {
            // Read by LoadParameterMap to choose the layout, so set it, together with ModulePort
            // and the valve models, before the map is loaded.
            get { return _componentType; }
            set { _componentType = value; }
        }

        /// <summary>
        /// モジュールポート
        /// </summary>
        public EnumModulePort ModulePort
        {
            get { return _modulePort; }
            set { _modulePort = value; }
        }

        /// <summary>
        /// ソレノイドバルブタイプ(A)
        /// </summary>
        public EnumSolenoidValveModel SVAModel
        {
            get { return _svaModel; }
            set { _svaModel = value; }
        }

        /// <summary>
        /// ソレノイドバルブタイプ(B)
        /// </summary>
        public EnumSolenoidValveModel SVBModel
        {
            get { return _svbModel; }
            set { _svbModel = value; }
        }

        /// <summary>
        /// ソレノイドバルブタイプ(C)
        /// </summary>
        public EnumSolenoidValveModel SVCModel
        {
            get { return _svcModel; }
            set { _svcModel = value; }
        }

        /// <summary>
        /// 圧力単位
        /// </summary>
        public EnumPressureUnit PressureUnit
        {
            // Sets the target unit for the pressure limit conversion in UpdateComplexValues; it is
            // read on every update, so it can change without reloading the map.
            get { return _pressureUnit; }
            set { _pressureUnit = value; }
        }
        #endregion //プロパティ
    }
}
