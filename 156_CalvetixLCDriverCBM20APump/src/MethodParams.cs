/*
 * Converts between a pump method's data object and the coded LCPAR values exchanged over a CbmNet
 * connection, for the parameters that are not mapped one to one: solenoid valve positions,
 * compressibility switches and mixing switches. LoadParameterMap uses ComponentType and ModulePort
 * to pick a resource map and fill the nine _idx fields, so both properties must be set before it
 * runs. The Get methods then emit entries only for indices that are not -1. SetComplexParam and
 * UpdateComplexValues convert device values back into MethodData, using each valve's model to
 * choose how ValveValue converts it.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CBM20A.Pump.ValDat;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// メソッドパラメータクラスです。
    /// </summary>
    internal class MethodParams : CbmParamManager<MethodData>
    {
        #region メンバー変数
        /// <summary>
        /// Defaults to ISO, so a map load with no ComponentType assigned uses the ISO branch.
        /// </summary>
        private EnumComponentID _componentType = EnumComponentID.ISO;
        private EnumModulePort _modulePort;
        /// <summary>
        /// The valve models are passed to ValveValue.Parse and ValveValue.ToString, so one numeric
        /// device value can map to different text depending on the model configured for that valve.
        /// </summary>
        private EnumSolenoidValveModel _svaModel;
        private EnumSolenoidValveModel _svbModel;
        private EnumSolenoidValveModel _svcModel;
        /// <summary>
        /// Mixing flags are not taken from MethodData; they are set only through the SV*Mixing
        /// properties, written out by GetMXParams and GetComplexParams, and never read back from
        /// the device.
        /// </summary>
        private bool _svaMixing = false;
        private bool _svbMixing = false;
        private bool _svcMixing = false;

        // パラメーターコード配列索引
        private const int IDX_PASV = 139;
        /// <summary>
        /// The codes come in groups of four in port order A, B, C, D; the private loaders pick from
        /// them according to component type and port.
        /// </summary>
        private const int IDX_PBSV = 140;
        private const int IDX_PCSV = 141;
        private const int IDX_PDSV = 142;
        private const int IDX_ACOMPSW = 269;
        private const int IDX_BCOMPSW = 270;
        private const int IDX_CCOMPSW = 271;
        private const int IDX_DCOMPSW = 272;
        private const int IDX_AMIXSW = 313;
        private const int IDX_BMIXSW = 314;
        private const int IDX_CMIXSW = 315;
        private const int IDX_DMIXSW = 316;

        /// <summary>
        /// The value -1 means the channel does not exist for the current component and port; every
        /// builder checks for a value of 0 or more before emitting a parameter. Only the private
        /// loaders assign these fields.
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
        #endregion

        #region プロパティ
        /// <summary>
        /// コンポーネント種別を取得/設定します。
        /// </summary>
        public EnumComponentID ComponentType
        {
            get { return _componentType; }
            // Changing the component type does not reload the map; the indices keep the values
            // from the last LoadParameterMap call until it runs again.
            set
            {
                if (_componentType != value)
                {
                    _componentType = value;
                }
            }
        }

        /// <summary>
        /// モジュールポートを取得/設定します。
        /// </summary>
        public EnumModulePort ModulePort
        {
            get { return _modulePort; }
            // As with ComponentType, assigning a port does not refresh the indices by itself.
            set { _modulePort = value; }
        }

        /// <summary>
        /// SVAのモデルを取得/設定します。
        /// </summary>
        public EnumSolenoidValveModel SVAModel
        {
            get { return _svaModel; }
            set { _svaModel = value; }
        }

        /// <summary>
        /// SVBのモデルを取得/設定します。
        /// </summary>
        public EnumSolenoidValveModel SVBModel
        {
            get { return _svbModel; }
            set { _svbModel = value; }
        }

        /// <summary>
        /// SVCのモデルを取得/設定します。
        /// </summary>
        public EnumSolenoidValveModel SVCModel
        {
            get { return _svcModel; }
            set { _svcModel = value; }
        }

        /// <summary>
        /// SVAの混合設定を取得/設定します。
        /// </summary>
        public bool SVAMixing
        {
            get { return _svaMixing; }
            set { _svaMixing = value; }
        }

        /// <summary>
        /// SVBの混合設定を取得/設定します。
        /// </summary>
        public bool SVBMixing
        {
            get { return _svbMixing; }
            set { _svbMixing = value; }
        }

        /// <summary>
        /// SVCの混合設定を取得/設定します。
        /// </summary>
        public bool SVCMixing
        {
            get { return _svcMixing; }
            set { _svcMixing = value; }
        }
        #endregion

        /// <summary>
        /// 混合設定に該当するパラメータを取得する。
        /// </summary>
        /// <returns></returns>
        public List<LCPAR> GetMXParams()
        {
            // Returns a new list on each call; an empty list means no mixing channel is mapped,
            // which is the case for LPGE and BINPUMP.
            List<LCPAR> result =
                new List<LCPAR>();

            // Example: ISO on port B sets _idxMIXSWA to 314, so this adds one entry with Code 314
            // and Value 1 or 0 from SVAMixing.
            if (_idxMIXSWA >= 0)
            {
                result.Add(new LCPAR()
                {
                    Code = _idxMIXSWA,
                    Value = (float)(_svaMixing ? 1 : 0)
                });
            }

            if (_idxMIXSWB >= 0)
            {
                result.Add(new LCPAR()
                {
                    Code = _idxMIXSWB,
                    Value = (float)(_svbMixing ? 1 : 0)
                });
            }

            if (_idxMIXSWC >= 0)
            {
                result.Add(new LCPAR()
                {
                    Code = _idxMIXSWC,
                    Value = (float)(_svcMixing ? 1 : 0)
                });
            }

            return result;
        }

        #region メソッド
        /// <summary>
        /// パラメータマップをロードする。
        /// </summary>
        protected override void LoadParameterMap()
        {
            // Component types not listed here load nothing and leave every index at its previous
            // value.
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
                case EnumComponentID.BINPUMP:
                    LoadParameterMap_BINPUMP();
                    break;
            }
        }

        /// <summary>
        /// 複合更新条件処理；指定されたパラメータコードを解析し、
        /// LCPARを作成して返す。
        /// </summary>
        /// <param name="id"></param>
        /// <param name="src"></param>
        /// <returns></returns>
        protected override LCPAR GetComplexParam(string id, MethodData src)
        {
            // The id strings are compared exactly and are case-sensitive. A matching id whose
            // index is -1 returns null, the same result as an unknown id.
            if (id == "SolenoidValveA")
            {
                if (_idxSVA >= 0)
                {
                    // The "A" valve in MethodData is the first valve of the configured port, so
                    // its code may be 139 to 142 depending on component and port.
                    return new LCPAR()
                    {
                        Code = _idxSVA,
                        Value = ValveValue.Parse(SVAModel, src.SolenoidValveA)
                    };
                }
                return null;
            }
            if (id == "SolenoidValveB")
            {
                if (_idxSVB >= 0)
                {
                    return new LCPAR()
                    {
                        Code = _idxSVB,
                        Value = ValveValue.Parse(SVBModel, src.SolenoidValveB)
                    };
                }
                return null;
            }
            if (id == "SolenoidValveC")
            {
                if (_idxSVC >= 0)
                {
                    return new LCPAR()
                    {
                        Code = _idxSVC,
                        Value = ValveValue.Parse(SVCModel, src.SolenoidValveC)
                    };
                }
                return null;
            }
            // All three compressibility ids take their value from the single
            // UseCompressibilitySetting flag, so every mapped channel receives the same 1 or 0.
            if (id == "UseCompressibilitySettingA")
            {
                if (_idxCOMPSWA >= 0)
                {
                    return new LCPAR()
                    {
                        Code = _idxCOMPSWA,
                        Value = (float)(src.UseCompressibilitySetting ? 1 : 0)
                    };
                }
                return null;
            }
            if (id == "UseCompressibilitySettingB")
            {
                if (_idxCOMPSWB >= 0)
                {
                    return new LCPAR()
                    {
                        Code = _idxCOMPSWB,
                        Value = (float)(src.UseCompressibilitySetting ? 1 : 0)
                    };
                }
                return null;
            }
            if (id == "UseCompressibilitySettingC")
            {
                if (_idxCOMPSWC >= 0)
                {
                    return new LCPAR()
                    {
                        Code = _idxCOMPSWC,
                        Value = (float)(src.UseCompressibilitySetting ? 1 : 0)
                    };
                }
                return null;
            }
            // An id that matches no complex parameter gives null.
            return null;
        }

        /// <summary>
        /// 複合更新条件処理。
        /// </summary>
        /// <param name="src"></param>
        /// <param name="lcparams"></param>
        protected override void GetComplexParams(MethodData src, List<LCPAR> lcparams)
        {
            // Entries are appended in a fixed order: valves A to C, compressibility A to C, then
            // mixing A to C. Any entries already in lcparams are kept.
            if (_idxSVA >= 0)
            {
                lcparams.Add(new LCPAR()
                {
                    Code = _idxSVA,
                    Value = ValveValue.Parse(SVAModel, src.SolenoidValveA)
                });
            }

            if (_idxSVB >= 0)
            {
                lcparams.Add(new LCPAR()
                {
                    Code = _idxSVB,
                    Value = ValveValue.Parse(SVBModel, src.SolenoidValveB)
                });
            }

            if (_idxSVC >= 0)
            {
                lcparams.Add(new LCPAR()
                {
                    Code = _idxSVC,
                    Value = ValveValue.Parse(SVCModel, src.SolenoidValveC)
                });
            }

            if (_idxCOMPSWA >= 0)
            {
                lcparams.Add(new LCPAR()
                {
                    Code = _idxCOMPSWA,
                    Value = (float)(src.UseCompressibilitySetting ? 1 : 0)
                });
            }

            if (_idxCOMPSWB >= 0)
            {
                lcparams.Add(new LCPAR()
                {
                    Code = _idxCOMPSWB,
                    Value = (float)(src.UseCompressibilitySetting ? 1 : 0)
                });
            }

            if (_idxCOMPSWC >= 0)
            {
                lcparams.Add(new LCPAR()
                {
                    Code = _idxCOMPSWC,
                    Value = (float)(src.UseCompressibilitySetting ? 1 : 0)
                });
            }

            // Mixing values come from this object's fields, not from src, and match the output of
            // GetMXParams.
            if (_idxMIXSWA >= 0)
            {
                lcparams.Add(new LCPAR()
                {
                    Code = _idxMIXSWA,
                    Value = (float)(_svaMixing ? 1 : 0)
                });
            }

            if (_idxMIXSWB >= 0)
            {
                lcparams.Add(new LCPAR()
                {
                    Code = _idxMIXSWB,
                    Value = (float)(_svbMixing ? 1 : 0)
                });
            }

            if (_idxMIXSWC >= 0)
            {
                lcparams.Add(new LCPAR()
                {
                    Code = _idxMIXSWC,
                    Value = (float)(_svcMixing ? 1 : 0)
                });
            }
        }

        /// <summary>
        /// 複合更新パラメータを更新する。
        /// </summary>
        /// <param name="dst"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        protected override bool SetComplexParam(MethodData dst, LCPAR param)
        {
            // Codes are tested in order and the first match wins. Returns true when the code is
            // handled here.
            if (param.Code == _idxSVA)
            {
                // The float is truncated to an int before conversion, e.g. 2.9f becomes 2, which
                // ValveValue.ToString then renders for the SVA model.
                dst.SolenoidValveA = ValveValue.ToString(SVAModel, (int)param.Value);
                return true;
            }
            if (param.Code == _idxSVB)
            {
                dst.SolenoidValveB = ValveValue.ToString(SVBModel, (int)param.Value);
                return true;
            }
            if (param.Code == _idxSVC)
            {
                dst.SolenoidValveC = ValveValue.ToString(SVCModel, (int)param.Value);
                return true;
            }
            // Only the A compressibility code is read back. The B and C codes fall through and
            // return false, because all three share one flag in MethodData.
            if (param.Code == _idxCOMPSWA)
            {
                // Exact equality: only 1f gives true; 0f, 0.5f or any other value gives false.
                dst.UseCompressibilitySetting = param.Value == 1f;
                return true;
            }
            // False means this class did not handle the code, including the mixing codes, which
            // have no field in MethodData.
            return false;
        }

        /// <summary>
        /// 複合値のUIを更新する。
        /// </summary>
        /// <param name="dst"></param>
        /// <param name="cbm"></param>
        protected override void UpdateComplexValues(
            MethodData dst, ICbmConnection cbm)
        {
            // Reads the values currently held in the connection's parameter table rather than
            // values from a passed LCPAR; mixing switches are not read back.
            if (_idxSVA >= 0)
            {
                dst.SolenoidValveA =
                    ValveValue.ToString(SVAModel, (int)cbm.Par.GetValue(_idxSVA));
            }
            if (_idxSVB >= 0)
            {
                dst.SolenoidValveB =
                    ValveValue.ToString(SVBModel, (int)cbm.Par.GetValue(_idxSVB));
            }
            if (_idxSVC >= 0)
            {
                dst.SolenoidValveC =
                    ValveValue.ToString(SVCModel, (int)cbm.Par.GetValue(_idxSVC));
            }

            if (_idxCOMPSWA >= 0)
            {
                // Like SetComplexParam, only the A channel's switch is read back, and only an
                // exact 1f sets the flag to true.
                dst.UseCompressibilitySetting =
                    cbm.Par.GetValue(_idxCOMPSWA) == 1f;
            }
        }

        #region プライベート メソッド
        /// <summary>
        /// ISOの処理。
        /// </summary>
        private void LoadParameterMap_ISO()
        {
            // In ISO, one port owns the single channel, so the "A" slot takes that port's own
            // codes. Example: port C gives valve 141, compressibility 271 and mixing 315. A port
            // outside A–D loads no map and leaves the A indices unchanged.
            switch (ModulePort)
            {
                case EnumModulePort.A:
                    LoadParameterMap(ISO1_MethodParamMap.ResourceManager);
                    _idxSVA = IDX_PASV;
                    _idxCOMPSWA = IDX_ACOMPSW;
                    _idxMIXSWA = IDX_AMIXSW;
                    break;
                case EnumModulePort.B:
                    LoadParameterMap(ISO2_MethodParamMap.ResourceManager);
                    _idxSVA = IDX_PBSV;
                    _idxCOMPSWA = IDX_BCOMPSW;
                    _idxMIXSWA = IDX_BMIXSW;
                    break;
                case EnumModulePort.C:
                    LoadParameterMap(ISO3_MethodParamMap.ResourceManager);
                    _idxSVA = IDX_PCSV;
                    _idxCOMPSWA = IDX_CCOMPSW;
                    _idxMIXSWA = IDX_CMIXSW;
                    break;
                case EnumModulePort.D:
                    LoadParameterMap(ISO4_MethodParamMap.ResourceManager);
                    _idxSVA = IDX_PDSV;
                    _idxCOMPSWA = IDX_DCOMPSW;
                    _idxMIXSWA = IDX_DMIXSW;
                    break;
            }
            // Clearing the B and C indices stops codes from an earlier BGE or TGE load from still
            // being emitted.
            _idxSVB = -1;
            _idxSVC = -1;
            _idxCOMPSWB = -1;
            _idxCOMPSWC = -1;
            _idxMIXSWB = -1;
            _idxMIXSWC = -1;
        }

        /// <summary>
        /// BGEの処理。
        /// </summary>
        private void LoadParameterMap_BGE()
        {
            // BGE is handled only on ports A and C and pairs ports A+B or C+D. Example: port C
            // gives valve codes 141 and 142. Any other port loads nothing and leaves the A and B
            // indices as they were.
            switch (ModulePort)
            {
                case EnumModulePort.A:
                    LoadParameterMap(BGE1_MethodParamMap.ResourceManager);
                    _idxSVA = IDX_PASV;
                    _idxSVB = IDX_PBSV;
                    _idxCOMPSWA = IDX_ACOMPSW;
                    _idxCOMPSWB = IDX_BCOMPSW;
                    _idxMIXSWA = IDX_AMIXSW;
                    _idxMIXSWB = IDX_BMIXSW;
                    break;
                case EnumModulePort.C:
                    LoadParameterMap(BGE2_MethodParamMap.ResourceManager);
                    _idxSVA = IDX_PCSV;
                    _idxSVB = IDX_PDSV;
                    _idxCOMPSWA = IDX_CCOMPSW;
                    _idxCOMPSWB = IDX_DCOMPSW;
                    _idxMIXSWA = IDX_CMIXSW;
                    _idxMIXSWB = IDX_DMIXSW;
                    break;
            }
            // BGE never uses a third channel, so C is always cleared, even when the port matched
            // no case.
            _idxSVC = -1;
            _idxCOMPSWC = -1;
            _idxMIXSWC = -1;
        }

        /// <summary>
        /// TGEの処理。
        /// </summary>
        private void LoadParameterMap_TGE()
        {
            // TGE is handled only on port A, which maps all three channels to the A, B and C codes
            // of ports A to C.
            switch (ModulePort)
            {
                case EnumModulePort.A:
                    LoadParameterMap(TGE_MethodParamMap.ResourceManager);
                    _idxSVA = IDX_PASV;
                    _idxSVB = IDX_PBSV;
                    _idxSVC = IDX_PCSV;
                    _idxCOMPSWA = IDX_ACOMPSW;
                    _idxCOMPSWB = IDX_BCOMPSW;
                    _idxCOMPSWC = IDX_CCOMPSW;
                    _idxMIXSWA = IDX_AMIXSW;
                    _idxMIXSWB = IDX_BMIXSW;
                    _idxMIXSWC = IDX_CMIXSW;
                    // This loader has no reset step, so a port other than A leaves all nine
                    // indices from the previous load in place.
                    break;
            }
        }

        /// <summary>
        /// LPGEの処理。
        /// </summary>
        private void LoadParameterMap_LPGE()
        {
            // A map is loaded only for port A, but the index assignments below run for any port.
            switch (ModulePort)
            {
                case EnumModulePort.A:
                    LoadParameterMap(LPGE_MethodParamMap.ResourceManager);
                    break;
            }
            // LPGE has no valve or mixing channels here; only the port A compressibility switch
            // (269) is mapped, whatever the port.
            _idxSVA = -1;
            _idxSVB = -1;
            _idxSVC = -1;
            _idxCOMPSWA = IDX_ACOMPSW;
            _idxCOMPSWB = -1;
            _idxCOMPSWC = -1;
            _idxMIXSWA = -1;
            _idxMIXSWB = -1;
            _idxMIXSWC = -1;
        }

        /// <summary>
        /// BINPUMPの処理。
        /// </summary>
        private void LoadParameterMap_BINPUMP()
        {
            // BINPUMP uses one channel per port, like ISO, but maps only the valve and
            // compressibility codes. Example: port D gives valve 142 and compressibility 272.
            switch (ModulePort)
            {
                case EnumModulePort.A:
                    LoadParameterMap(BINPUMP1_MethodParamMap.ResourceManager);
                    _idxSVA = IDX_PASV;
                    _idxCOMPSWA = IDX_ACOMPSW;
                    break;
                case EnumModulePort.B:
                    LoadParameterMap(BINPUMP2_MethodParamMap.ResourceManager);
                    _idxSVA = IDX_PBSV;
                    _idxCOMPSWA = IDX_BCOMPSW;
                    break;
                case EnumModulePort.C:
                    LoadParameterMap(BINPUMP3_MethodParamMap.ResourceManager);
                    _idxSVA = IDX_PCSV;
                    _idxCOMPSWA = IDX_CCOMPSW;
                    break;
                case EnumModulePort.D:
                    LoadParameterMap(BINPUMP4_MethodParamMap.ResourceManager);
                    _idxSVA = IDX_PDSV;
                    _idxCOMPSWA = IDX_DCOMPSW;
                    break;
            }
            _idxSVB = -1;
            _idxSVC = -1;
            _idxCOMPSWB = -1;
            _idxCOMPSWC = -1;
            // Clearing every mixing index makes GetMXParams return an empty list for BINPUMP, and
            // GetComplexParams emits at most a valve and a compressibility entry.
            _idxMIXSWA = -1;
            _idxMIXSWB = -1;
            _idxMIXSWC = -1;
        }
        #endregion
        #endregion
    }
}
