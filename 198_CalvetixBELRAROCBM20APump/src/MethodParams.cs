/*
 * Translates a pump's method settings to and from the LCPAR code/value pairs used by the CBM
 * connection, for the setting kinds that need special conversion: solenoid valves, the
 * compressibility switch and eluent mixing switches. LoadParameterMap picks a resource map and
 * fills the slot indices A, B and C from ComponentType and ModulePort, so both must be set before
 * it runs. Every later conversion method only emits or accepts codes whose slot index is
 * non-negative. Valve values pass through ValveValue using the SV model of the same slot, and
 * mixing values come from the SVxMixing properties rather than from MethodData.
 */
using LCPAR = Calvetix.LCDriver.CbmNet.LCPAR;
using System.Collections.Generic;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.Pump.ValDat;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// CBM 分析条件値の管理クラス
    /// </summary>
    class MethodParams : CbmParamManager<MethodData>
    {
        //--- Valve関連のコード(定数定義)
        private const int IDX_PASV = 0x8b;  // P.SV valve (GNP2014.dat)
        /// <summary>
        /// Fixed parameter codes, four per kind in port order A to D; the load methods copy them
        /// into the per-slot index fields below, and they become LCPAR.Code values.
        /// </summary>
        private const int IDX_PBSV = 0x8c;  // P.SV valve (GNP2014.dat)
        private const int IDX_PCSV = 0x8d;  // P.SV valve (GNP2014.dat)
        private const int IDX_PDSV = 0x8e;  // P.SV valve (GNP2014.dat)
        private const int IDX_ACOMPSW = 0x10d;  // Compressibility Setting (GNP2014.dat)
        private const int IDX_BCOMPSW = 0x10e;  // Compressibility Setting (GNP2014.dat)
        private const int IDX_CCOMPSW = 0x10f;  // Compressibility Setting (GNP2014.dat)
        private const int IDX_DCOMPSW = 0x110;  // Compressibility Setting (GNP2014.dat)
        private const int IDX_AMIXSW = 0x139;   // Eluent Mixing SW (GNP2014.dat)
        private const int IDX_BMIXSW = 0x13a;   // Eluent Mixing SW (GNP2014.dat)
        private const int IDX_CMIXSW = 0x13b;   // Eluent Mixing SW (GNP2014.dat)
        private const int IDX_DMIXSW = 0x13c;   // Eluent Mixing SW (GNP2014.dat)

        /// <summary>
        /// Defaults to ISO, so LoadParameterMap takes the isocratic branch unless a caller sets
        /// another component first.
        /// </summary>
        private EnumComponentID _componentType = EnumComponentID.ISO;

        /// <summary>
        /// Hardware description supplied by the caller: the port chooses which codes each slot
        /// gets, the models drive valve text conversion, and the mixing flags are the values sent
        /// for the mixing codes.
        /// </summary>
        private EnumModulePort _modulePort;
        private EnumSolenoidValveType _svaModel;
        private EnumSolenoidValveType _svbModel;
        private EnumSolenoidValveType _svcModel;
        private bool _svaMixing;
        private bool _svbMixing;
        private bool _svcMixing;

        /// <summary>
        /// Slot indices, where -1 means the slot is absent for the current component and port;
        /// every method in the class tests for a value of 0 or more before using a slot.
        /// </summary>
        private short _idxSVA = -1;
        private short _idxSVB = -1;
        private short _idxSVC = -1;
        private short _idxCOMPSWA = -1;
        private short _idxCOMPSWB = -1;
        private short _idxCOMPSWC = -1;
        private short _idxMIXSWA = -1;
        private short _idxMIXSWB = -1;
        private short _idxMIXSWC = -1;
        //-----------------------------
        // プロパティ
        //-----------------------------
        public EnumComponentID ComponentType
        {
            get { return _componentType; }
            set { _componentType = value; }
        }

        public EnumModulePort ModulePort
        {
            get { return _modulePort; }
            set { _modulePort = value; }
        }
        public EnumSolenoidValveType SVAModel
        {
            get { return _svaModel; }
            set { _svaModel = value; }
        }
        public EnumSolenoidValveType SVBModel
        {
            get { return _svbModel; }
            set { _svbModel = value; }
        }
        public EnumSolenoidValveType SVCModel
        {
            get { return _svcModel; }
            set { _svcModel = value; }
        }
        public bool SVAMixing
        {
            get { return _svaMixing; }
            set { _svaMixing = value; }
        }
        public bool SVBMixing
        {
            get { return _svbMixing; }
            set { _svbMixing = value; }
        }
        public bool SVCMixing
        {
            get { return _svcMixing; }
            set { _svcMixing = value; }
        }
        //-----------------------------
        // メソッド
        //-----------------------------

        /// <summary>
        /// ミキシング情報を取得する(コード管理外なのでここで取得する)
        /// </summary>
        /// <returns></returns>
        public List<LCPAR> GetMXParams()
        {
            // Builds a fresh list holding one entry per mapped mixing slot, in A, B, C order, with
            // value 1 if that slot's mixing flag is set and 0 otherwise. For example, ISO on port
            // B with SVAMixing true yields a single pair with code 0x13a and value 1. If no mixing
            // slot is mapped, the list is empty.
            List<LCPAR> mxList = new List<LCPAR>();
            if (_idxMIXSWA >= 0)
            {
                LCPAR par = new LCPAR();
                par.Code = _idxMIXSWA;
                par.Value = _svaMixing ? 1 : 0;
                mxList.Add(par);
            }
            if (_idxMIXSWB >= 0)
            {
                LCPAR par = new LCPAR();
                par.Code = _idxMIXSWB;
                par.Value = _svbMixing ? 1 : 0;
                mxList.Add(par);
            }
            if (_idxMIXSWC >= 0)
            {
                LCPAR par = new LCPAR();
                par.Code = _idxMIXSWC;
                par.Value = _svcMixing ? 1 : 0;
                mxList.Add(par);
            }
            return mxList;
        }
        /// <summary>
        /// パラメーター設定値をレジストリに登録する分析条件値に変換して設定する
        /// </summary>
        /// <param name="id"></param>
        /// <param name="src"></param>
        /// <returns></returns>
        protected override LCPAR GetComplexParam(string id, MethodData src)
        {
            // Single-parameter form of GetComplexParams: the id string picks one slot, and the
            // method returns null when that slot is unmapped or the id matches none of the six
            // handled names.
            if (id == "SolenoidValveA")
            {
                if (_idxSVA >= 0)
                {
                    LCPAR par = new LCPAR();
                    par.Code = _idxSVA;
                    // ValveValue.Parse turns the text valve setting into a number, using the model
                    // of the same slot.
                    par.Value = ValveValue.Parse(SVAModel, src.SolenoidValveA);
                    return par;
                }
                return null;
            }
            else if (id == "SolenoidValveB")
            {
                if (_idxSVB >= 0)
                {
                    LCPAR par = new LCPAR();
                    par.Code = _idxSVB;
                    par.Value = ValveValue.Parse(SVBModel, src.SolenoidValveB);
                    return par;
                }
                return null;
            }
            else if (id == "SolenoidValveC")
            {
                if (_idxSVC >= 0)
                {
                    LCPAR par = new LCPAR();
                    par.Code = _idxSVC;
                    par.Value = ValveValue.Parse(SVCModel, src.SolenoidValveC);
                    return par;
                }
                return null;
            }
            else if (id == "UseCompressibilitySettingA")
            {
                if (_idxCOMPSWA >= 0)
                {
                    LCPAR par = new LCPAR();
                    par.Code = _idxCOMPSWA;
                    // All three compressibility slots read the same single flag on MethodData, so
                    // B and C always send the same value as A.
                    par.Value = src.UseCompressibilitySetting ? 1 : 0;
                    return par;
                }
                return null;
            }
            else if (id == "UseCompressibilitySettingB")
            {
                if (_idxCOMPSWB >= 0)
                {
                    LCPAR par = new LCPAR();
                    par.Code = _idxCOMPSWB;
                    par.Value = src.UseCompressibilitySetting ? 1 : 0;
                    return par;
                }
                return null;
            }
            else if (id == "UseCompressibilitySettingC")
            {
                if (_idxCOMPSWC >= 0)
                {
                    LCPAR par = new LCPAR();
                    par.Code = _idxCOMPSWC;
                    par.Value = src.UseCompressibilitySetting ? 1 : 0;
                    return par;
                }
                return null;
            }
            return null;
        }


        /// <summary>
        /// Appends one pair per mapped slot, in a fixed order: valves A to C, then compressibility
        /// A to C, then mixing A to C. Unmapped slots add nothing, so the number of added entries
        /// varies with the component; for example, BGE on port A adds six.
        /// </summary>
        protected override void GetComplexParams(MethodData src, List<LCPAR> lcparams)
        {
            if (_idxSVA >= 0)
            {
                LCPAR par = new LCPAR();
                par.Code = _idxSVA;
                par.Value = ValveValue.Parse(SVAModel, src.SolenoidValveA);
                lcparams.Add(par);
            }
            if (_idxSVB >= 0)
            {
                LCPAR par = new LCPAR();
                par.Code = _idxSVB;
                par.Value = ValveValue.Parse(SVBModel, src.SolenoidValveB);
                lcparams.Add(par);
            }
            if (_idxSVC >= 0)
            {
                LCPAR par = new LCPAR();
                par.Code = _idxSVC;
                par.Value = ValveValue.Parse(SVCModel, src.SolenoidValveC);
                lcparams.Add(par);
            }
            if (_idxCOMPSWA >= 0)
            {
                LCPAR par = new LCPAR();
                par.Code = _idxCOMPSWA;
                par.Value = src.UseCompressibilitySetting ? 1 : 0;
                lcparams.Add(par);
            }
            if (_idxCOMPSWB >= 0)
            {
                LCPAR par = new LCPAR();
                par.Code = _idxCOMPSWB;
                par.Value = src.UseCompressibilitySetting ? 1 : 0;
                lcparams.Add(par);
            }
            if (_idxCOMPSWC >= 0)
            {
                LCPAR par = new LCPAR();
                par.Code = _idxCOMPSWC;
                par.Value = src.UseCompressibilitySetting ? 1 : 0;
                lcparams.Add(par);
            }
            // The mixing values come from this object's SVxMixing fields, not from src, so they
            // match what GetMXParams returns.
            if (_idxMIXSWA >= 0)
            {
                LCPAR par = new LCPAR();
                par.Code = _idxMIXSWA;
                par.Value = _svaMixing ? 1 : 0;
                lcparams.Add(par);
            }
            if (_idxMIXSWB >= 0)
            {
                LCPAR par = new LCPAR();
                par.Code = _idxMIXSWB;
                par.Value = _svbMixing ? 1 : 0;
                lcparams.Add(par);
            }
            if (_idxMIXSWC >= 0)
            {
                LCPAR par = new LCPAR();
                par.Code = _idxMIXSWC;
                par.Value = _svcMixing ? 1 : 0;
                lcparams.Add(par);
            }
        }
        /// <summary>
        /// 分析条件値をレジストリに登録する分析条件値に変換して設定する
        /// </summary>
        /// <param name="dst"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        protected override bool SetComplexParam(MethodData dst, LCPAR param)
        {
            // Reverse of GetComplexParam: the incoming code is compared with the slot indices in
            // order, and the matching field of dst is filled. A return of true reports that the
            // valve fields were set here. Unmapped slots hold -1, so a code of 0 or more never
            // matches them.
            if (param.Code == _idxSVA)
            {
                // The value is cast to int before ValveValue.ToString turns it back into text for
                // the slot's valve model.
                dst.SolenoidValveA = ValveValue.ToString(SVAModel, (int)param.Value);
                return true;
            }
            else if (param.Code == _idxSVB)
            {
                dst.SolenoidValveB = ValveValue.ToString(SVBModel, (int)param.Value);
                return true;
            }
            else if (param.Code == _idxSVC)
            {
                dst.SolenoidValveC = ValveValue.ToString(SVCModel, (int)param.Value);
                return true;
            }
            else if (param.Code == _idxCOMPSWA)
            {
                // Only the value 1 counts as on. This branch writes the flag and then falls
                // through to the final return false. Codes for compressibility slots B and C and
                // for the mixing switches have no branch here, so they also return false.
                dst.UseCompressibilitySetting = param.Value == 1 ? true : false;
            }
            return false;
        }
        /// <summary>
        /// Reads the current device values for each mapped slot through cbm.Par.GetValue and writes
        /// them into dst. As in SetComplexParam, only the A compressibility code feeds
        /// UseCompressibilitySetting.
        /// </summary>
        protected override void UpdateComplexValues(MethodData dst, ICbmConnection cbm)
        {
            if (_idxSVA >= 0)
            {
                dst.SolenoidValveA = ValveValue.ToString(SVAModel, (int)cbm.Par.GetValue(_idxSVA));
            }
            if (_idxSVB >= 0)
            {
                dst.SolenoidValveB = ValveValue.ToString(SVBModel, (int)cbm.Par.GetValue(_idxSVB));
            }
            if (_idxSVC >= 0)
            {
                dst.SolenoidValveC = ValveValue.ToString(SVCModel, (int)cbm.Par.GetValue(_idxSVC));
            }
            if (_idxCOMPSWA >= 0)
            {
                dst.UseCompressibilitySetting = cbm.Par.GetValue(_idxCOMPSWA) == 1 ? true : false;
            }
        }
        /// <summary>
        /// コンポーネント指定でマッピング情報をロードする
        /// </summary>
        protected override void LoadParameterMap()
        {
            // Dispatches on ComponentType; a value outside the four cases loads nothing and leaves
            // every slot index as it was.
            switch (ComponentType)
            {
                case EnumComponentID.ISO:
                    LoadParameterMap_ISO();
                    break;
                case EnumComponentID.BGE:
                    LoadParameterMap_BGE();
                    break;
                case EnumComponentID.TGE:
                    LoadParameterMap_TGE();
                    break;
                case EnumComponentID.LPGE:
                    LoadParameterMap_LPGE();
                    break;
            }
        }

        /// <summary>
        /// アイソクラティックポンプのパラメーターマッピングを登録する
        /// </summary>
        private void LoadParameterMap_ISO()
        {
            // An isocratic pump has one channel, so the codes of whichever port it sits on go into
            // slot A. For example, port C sets 0x8d, 0x10f and 0x13b.
            switch (this.ModulePort)
            {
                case EnumModulePort.A:
                    base.LoadParameterMap(ISO1_MethodParamMap.ResourceManager);
                    _idxSVA = IDX_PASV;
                    _idxCOMPSWA = IDX_ACOMPSW;
                    _idxMIXSWA = IDX_AMIXSW;
                    break;
                case EnumModulePort.B:
                    base.LoadParameterMap(ISO2_MethodParamMap.ResourceManager);
                    _idxSVA = IDX_PBSV;
                    _idxCOMPSWA = IDX_BCOMPSW;
                    _idxMIXSWA = IDX_BMIXSW;
                    break;
                case EnumModulePort.C:
                    base.LoadParameterMap(ISO3_MethodParamMap.ResourceManager);
                    _idxSVA = IDX_PCSV;
                    _idxCOMPSWA = IDX_CCOMPSW;
                    _idxMIXSWA = IDX_CMIXSW;
                    break;
                case EnumModulePort.D:
                    base.LoadParameterMap(ISO4_MethodParamMap.ResourceManager);
                    _idxSVA = IDX_PDSV;
                    _idxCOMPSWA = IDX_DCOMPSW;
                    _idxMIXSWA = IDX_DMIXSW;
                    break;
            }
            // Clearing B and C makes sure values left from an earlier load with a larger component
            // are not emitted.
            _idxSVB = -1;
            _idxSVC = -1;
            _idxCOMPSWB = -1;
            _idxCOMPSWC = -1;
            _idxMIXSWB = -1;
            _idxMIXSWC = -1;
        }

        /// <summary>
        /// 2液グラジエントポンプのパラメーターマッピングを登録する
        /// </summary>
        private void LoadParameterMap_BGE()
        {

            // A binary pump takes two ports, A with B or C with D; the second port's codes go into
            // slot B. On port B or D no case matches, so no map is loaded and the A and B slots
            // keep their earlier values.
            switch (this.ModulePort)
            {
                case EnumModulePort.A:
                    base.LoadParameterMap(BGE1_MethodParamMap.ResourceManager);
                    _idxSVA = IDX_PASV;
                    _idxSVB = IDX_PBSV;
                    _idxCOMPSWA = IDX_ACOMPSW;
                    _idxCOMPSWB = IDX_BCOMPSW;
                    _idxMIXSWA = IDX_AMIXSW;
                    _idxMIXSWB = IDX_BMIXSW;
                    break;
                case EnumModulePort.C:
                    base.LoadParameterMap(BGE2_MethodParamMap.ResourceManager);
                    _idxSVA = IDX_PCSV;
                    _idxSVB = IDX_PDSV;
                    _idxCOMPSWA = IDX_CCOMPSW;
                    _idxCOMPSWB = IDX_DCOMPSW;
                    _idxMIXSWA = IDX_CMIXSW;
                    _idxMIXSWB = IDX_DMIXSW;
                    break;
            }
            // Slot C is always cleared for a binary pump.
            _idxSVC = -1;
            _idxCOMPSWC = -1;
            _idxMIXSWC = -1;
        }

        /// <summary>
        /// 3液グラジエントポンプのパラメーターマッピングを登録する
        /// </summary>
        private void LoadParameterMap_TGE()
        {
            // Only port A is handled, where three ports fill all three slots. This method clears
            // no slot, so on any other port every index keeps its previous value.
            switch (this.ModulePort)
            {
                case EnumModulePort.A:
                    base.LoadParameterMap(TGE_MethodParamMap.ResourceManager);
                    _idxSVA = IDX_PASV;
                    _idxSVB = IDX_PBSV;
                    _idxSVC = IDX_PCSV;
                    _idxCOMPSWA = IDX_ACOMPSW;
                    _idxCOMPSWB = IDX_BCOMPSW;
                    _idxCOMPSWC = IDX_CCOMPSW;
                    _idxMIXSWA = IDX_AMIXSW;
                    _idxMIXSWB = IDX_BMIXSW;
                    _idxMIXSWC = IDX_CMIXSW;
                    break;
            }
        }

        /// <summary>
        /// LPGグラジエントポンプのパラメーターマッピングを登録する
        /// </summary>
        private void LoadParameterMap_LPGE()
        {
            // The map resource is loaded only on port A.
            switch (this.ModulePort)
            {
                case EnumModulePort.A:
                    base.LoadParameterMap(LPGE_MethodParamMap.ResourceManager);
                    break;
            }
            _idxSVA = -1;
            _idxSVB = -1;
            _idxSVC = -1;
            // The A compressibility code is set whatever the port is, while every valve and mixing
            // slot is cleared. As a result, only the compressibility switch takes part in the
            // conversions for this component.
            _idxCOMPSWA = IDX_ACOMPSW;
            _idxCOMPSWB = -1;
            _idxCOMPSWC = -1;
            _idxMIXSWA = -1;
            _idxMIXSWB = -1;
            _idxMIXSWC = -1;
        }
    }
}
