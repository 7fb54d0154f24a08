/*
 * Converts between a pump method's settings object and device parameter records (code/value pairs)
 * for the settings that the resource-driven maps do not handle. Settable configuration fields
 * shape every conversion: the model decides whether a second map is loaded, the valve model and
 * three connector-to-port assignments decide how four per-port valve positions pack into one code,
 * and the gradient-adjustment flag gates four further codes. GetComplexParam and GetComplexParams
 * build outgoing records, SetComplexParam applies one incoming record, and UpdateComplexValues
 * reads every code from a connection. Each conversion reads the configuration fields at call time,
 * so they must be set before any conversion runs.
 */
using System.Collections.Generic;

using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.LC2030.Pump.ValDat;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// メソッドパラメータの保持とアクセス機能を提供するクラス
    /// </summary>
    class MethodParams : CbmParamManager<MethodData>
    {
        /// <summary>
        /// Device parameter codes handled here rather than through the maps. Each code is used in
        /// the build, apply and read paths, so changing one means changing it on all of them.
        /// </summary>
        private const int IDX_SV = 55;
        private const int IDX_DEGAS = 57;
        private const int IDX_LPGEMODE = 77;
        private const int IDX_PASV = 139;
        private const int IDX_ACOMPSW = 269;

        /// <summary>
        /// These codes are produced and accepted only while _gradientAdjustmentSupported is true.
        /// </summary>
        private const int IDX_ONTMODE = 390;
        private const int IDX_ONTSEL = 391;
        private const int IDX_ONTTIME = 392;
        private const int IDX_ONTVOL = 393;

        /// <summary>
        /// Selects the packing in ToPsvValue. Only FCV11AL and FCV11ALS produce a non-zero valve
        /// code; any other model always yields 0.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumSolenoidValveModel _svModel;
        /// <summary>
        /// 本体に接続しているSVのモデル
        /// </summary>
        public Calvetix.LCDriver.CommonData.EnumSolenoidValveModel SVModel
        {
            get { return _svModel; }
            set { _svModel = value; }
        }

        /// <summary>
        /// Port driven by valve connector 1. ToPsvValue and FromPsvValue both read the three
        /// connector fields, so they must hold the same values when a code is encoded and when it
        /// is decoded. A value outside A–D makes the connector contribute nothing.
        /// </summary>
        private ConfigData.EnumMobilePhasePort _sv_ConnectedPort1;
        /// <summary>
        /// 本体に接続しているSVのPortコネクタ1
        /// </summary>
        public ConfigData.EnumMobilePhasePort SV_ConnectedPort1
        {
            get { return _sv_ConnectedPort1; }
            set { _sv_ConnectedPort1 = value; }
        }
        private ConfigData.EnumMobilePhasePort _sv_ConnectedPort2;
        /// <summary>
        /// 本体に接続しているSVのPortコネクタ2
        /// </summary>
        public ConfigData.EnumMobilePhasePort SV_ConnectedPort2
        {
            get { return _sv_ConnectedPort2; }
            set { _sv_ConnectedPort2 = value; }
        }
        private ConfigData.EnumMobilePhasePort _sv_ConnectedPort3;
        /// <summary>
        /// 本体に接続しているSVのPortコネクタ3
        /// </summary>
        public ConfigData.EnumMobilePhasePort SV_ConnectedPort3
        {
            get { return _sv_ConnectedPort3; }
            set { _sv_ConnectedPort3 = value; }
        }

        /// <summary>
        /// Read only in LoadParameterMap, so it affects which maps are loaded only if it is set
        /// before that method runs.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumIntegratedLCModel _model;
        /// <summary>
        /// 機器型名
        /// </summary>
        public Calvetix.LCDriver.CommonData.EnumIntegratedLCModel Model
        {
            get { return _model; }
            set { _model = value; }
        }


        /// <summary>
        /// Gates the four gradient-adjustment codes in all four conversion methods. When false,
        /// those codes are never emitted, and SetComplexParam returns false for them.
        /// </summary>
        private bool _gradientAdjustmentSupported;

        /// <summary>
        /// ONT機能対応機能を設定または取得する。
        /// </summary>
        public bool GradientAdjustmentSupported
        {
            get { return _gradientAdjustmentSupported; }
            set { _gradientAdjustmentSupported = value; }
        }


        /// <summary>
        /// param_id と値のマッピング
        /// </summary>
        protected override void LoadParameterMap()
        {
            // The pump map always loads. For MT models the MT map is loaded in addition to it, not
            // in place of it.
            base.LoadParameterMap(Pump_MethodParamMap.ResourceManager);

            // MTモデルのときは MTS_MethodParamMapを参照する
            if (Calvetix.LCDriver.CommonData.DeviceType.IsMTModel(this._model))
            {
                base.LoadParameterMap(MTS_MethodParamMap.ResourceManager);
            }
        }

        /// <summary>
        /// Builds the single record for a named setting. It returns null when the id is not handled
        /// here, or when it is a gradient-adjustment id and support is off.
        /// </summary>
        protected override LCPAR GetComplexParam(string id, MethodData src)
        {
            if (id == "UseCompressibilitySetting")
            {
                LCPAR aCompSw = new LCPAR();
                aCompSw.Code = IDX_ACOMPSW;
                // Booleans travel as 1 for true and 0 for false.
                aCompSw.Value = (src.UseCompressibilitySetting ? 1 : 0);

                return aCompSw;
            }

            if (id == "MobilePhasePort")
            {
                LCPAR sv = new LCPAR();
                sv.Code = IDX_SV;
                sv.Value = this.ToPortValue(src.MobilePhasePort);
                return sv;
            }


            // All four port ids return the same combined record, because one code holds all four
            // valve positions. Asking for PortC alone still encodes A, B, C and D together.
            if (id == "PortA_ValvePosition" || id == "PortB_ValvePosition" || id == "PortC_ValvePosition"
                || id == "PortD_ValvePosition")
            {
                LCPAR psv = new LCPAR();
                psv.Code = IDX_PASV;
                psv.Value = this.ToPsvValue(src.PortA_ValvePosition, src.PortB_ValvePosition, src.PortC_ValvePosition,
                    src.PortD_ValvePosition);
                return psv;
            }


            if (id == "LPGEMode")
            {
                LCPAR param = new LCPAR();
                param.Code = IDX_LPGEMODE;
                param.Value = src.LPGEModeValue;
                return param;
            }


            if (id == "UseDegassingUnit")
            {
                LCPAR param = new LCPAR();
                param.Code = IDX_DEGAS;
                param.Value = src.UseDegassingUnit ? 1 : 0;
                return param;
            }


            // ONT関連
            if (_gradientAdjustmentSupported)
            {
                // Unlike GetComplexParams, this path can return either the volume record or the
                // time record, whatever the selected unit is.
                if (id == "GradientAdjustmentMode")
                {
                    // ONTモード
                    LCPAR param = new LCPAR();
                    param.Code = IDX_ONTMODE;
                    param.Value = (int)src.GradientAdjustmentMode;

                    return param;
                }

                if (id == "GradientAdjustmentUnit")
                {
                    // OFFセレクト
                    LCPAR param = new LCPAR();
                    param.Code = IDX_ONTSEL;
                    param.Value = (int)src.GradientAdjustmentUnit;

                    return param;
                }

                if (id == "GradientAdjustmentValue_Volume")
                {
                    // ONTボリューム
                    LCPAR param = new LCPAR();
                    param.Code = IDX_ONTVOL;
                    param.Value = (float)src.GradientAdjustmentValue_Volume;

                    return param;
                }

                if (id == "GradientAdjustmentValue_Time")
                {
                    // ONTタイム
                    LCPAR param = new LCPAR();
                    param.Code = IDX_ONTTIME;
                    param.Value = (float)src.GradientAdjustmentValue_Time;

                    return param;
                }
            }

            // Null tells the caller that the id is not a complex setting handled here.
            return null;
        }

        /// <summary>
        /// ComplexConditionのパラメータを書き込み対照配列に格納する。
        /// </summary>
        /// <param name="src"></param>
        /// <param name="lcparams"></param>
        protected override void GetComplexParams(MethodData src, List<LCPAR> lcparams)
        {
            // Always appends five records: compressibility, port, valve positions, LPGE mode and
            // degassing. Three more are appended when gradient adjustment is supported, so the
            // list grows by either 5 or 8 records.
            LCPAR aCompSw = new LCPAR();
            aCompSw.Code = IDX_ACOMPSW;
            aCompSw.Value = (src.UseCompressibilitySetting ? 1 : 0);

            lcparams.Add(aCompSw);

            LCPAR sv = new LCPAR();
            sv.Code = IDX_SV;
            sv.Value = this.ToPortValue(src.MobilePhasePort);
            lcparams.Add(sv);

            LCPAR psv = new LCPAR();
            psv.Code = IDX_PASV;
            psv.Value = this.ToPsvValue(src.PortA_ValvePosition, src.PortB_ValvePosition, src.PortC_ValvePosition,
                src.PortD_ValvePosition);
            lcparams.Add(psv);

            LCPAR lpge = new LCPAR();
            lpge.Code = IDX_LPGEMODE;
            lpge.Value = src.LPGEModeValue;
            lcparams.Add(lpge);

            LCPAR degas = new LCPAR();
            degas.Code = IDX_DEGAS;
            degas.Value = src.UseDegassingUnit ? 1 : 0;
            lcparams.Add(degas);

            if (_gradientAdjustmentSupported)
            {
                // ONTモード
                LCPAR ontmode = new LCPAR();
                ontmode.Code = IDX_ONTMODE;
                ontmode.Value = (int)src.GradientAdjustmentMode;
                lcparams.Add(ontmode);

                // OFFセレクト
                LCPAR onsel = new LCPAR();
                onsel.Code = IDX_ONTSEL;
                onsel.Value = (int)src.GradientAdjustmentUnit;
                lcparams.Add(onsel);

                // ONTボリューム or ONTタイム
                LCPAR onton = new LCPAR();
                // Only the value that matches the selected unit is sent. With unit Time, for
                // example, a record with code 392 carrying the time value is added, and the volume
                // value is not sent at all.
                if (src.GradientAdjustmentUnit == MethodData.EnumGradientAdjustmentUnit.Volume)
                {
                    onton.Code = IDX_ONTVOL;
                    onton.Value = (float)src.GradientAdjustmentValue_Volume;
                }
                else
                {
                    onton.Code = IDX_ONTTIME;
                    onton.Value = (float)src.GradientAdjustmentValue_Time;
                }
                lcparams.Add(onton);
            }
        }


        /// <summary>
        /// Applies one incoming record by its code and returns true when the code was handled. It
        /// returns false for codes not listed here, and for gradient-adjustment codes while support
        /// is off.
        /// </summary>
        protected override bool SetComplexParam(MethodData dst, LCPAR param)
        {
            // The value is truncated to an integer, and only exactly 1 becomes true: 1.0 gives
            // true, while 0.9 or 2 gives false.
            if (param.Code == IDX_ACOMPSW)
            {
                // 圧縮率設定値
                dst.UseCompressibilitySetting = ((int)param.Value == 1);
                return true;
            }


            if (param.Code == IDX_SV)
            {
                // Values outside 1–4 come back as port A (see FromPortValue).
                dst.MobilePhasePort = this.FromPortValue((int)param.Value);

                return true;
            }


            if (param.Code == IDX_PASV)
            {
                MethodData.EnumValvePosition pos_A, pos_B, pos_C, pos_D;

                // Decoding overwrites all four positions. Any port not driven by a switched
                // connector is reset to Side_1, even if dst held Side_2 before.
                this.FromPsvValue((int)param.Value, out pos_A, out pos_B, out pos_C, out pos_D);

                dst.PortA_ValvePosition = pos_A;
                dst.PortB_ValvePosition = pos_B;
                dst.PortC_ValvePosition = pos_C;
                dst.PortD_ValvePosition = pos_D;

                return true;
            }

            if (param.Code == IDX_LPGEMODE)
            {
                // Stored as the truncated integer, with no range check.
                dst.LPGEModeValue = (int)(param.Value);

                return true;
            }

            if (param.Code == IDX_DEGAS)
            {
                dst.UseDegassingUnit = ((int)param.Value == 1);

                return true;
            }

            if (_gradientAdjustmentSupported)
            {
                if (param.Code == IDX_ONTMODE)
                {
                    // Unknown mode numbers fall back to None.
                    dst.GradientAdjustmentMode = FromOntModeValue((int)param.Value);
                    return true;
                }

                if (param.Code == IDX_ONTSEL)
                {
                    dst.GradientAdjustmentUnit = this.FromOntSelValue((int)param.Value);

                    return true;
                }

                if (param.Code == IDX_ONTVOL)
                {
                    // Stored as received. Volume and time are accepted independently of the
                    // currently selected unit.
                    dst.GradientAdjustmentValue_Volume = param.Value;

                    return true;
                }

                if (param.Code == IDX_ONTTIME)
                {
                    dst.GradientAdjustmentValue_Time = param.Value;

                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// COMPLEX系のパラメータ値を対象のパラメータセットにセットする。
        /// </summary>
        /// <param name="dst"></param>
        /// <param name="cbm"></param>
        protected override void UpdateComplexValues(MethodData dst, Calvetix.LCDriver.CbmNet.ICbmConnection cbm)
        {
            // Pulls every complex value from the connection's parameter table. The same decoding
            // rules as SetComplexParam apply: only exactly 1 counts as true, and unknown ports
            // become A.
            dst.UseCompressibilitySetting = ((int)cbm.Par.GetValue(IDX_ACOMPSW) == 1);
            dst.MobilePhasePort = this.FromPortValue((int)cbm.Par.GetValue(IDX_SV));

            MethodData.EnumValvePosition pos_A, pos_B, pos_C, pos_D;

            // Needs the connector fields to match those used when the code was written; otherwise
            // positions land on the wrong ports.
            this.FromPsvValue((int)cbm.Par.GetValue(IDX_PASV), out pos_A, out pos_B, out pos_C, out pos_D);

            dst.PortA_ValvePosition = pos_A;
            dst.PortB_ValvePosition = pos_B;
            dst.PortC_ValvePosition = pos_C;
            dst.PortD_ValvePosition = pos_D;

            dst.LPGEModeValue = (int)cbm.Par.GetValue(IDX_LPGEMODE);

            dst.UseDegassingUnit = ((int)cbm.Par.GetValue(IDX_DEGAS) == 1);

            // ONT関連
            if (_gradientAdjustmentSupported)
            {
                // The unit is decoded first because the next step picks which value to read from
                // it.
                dst.GradientAdjustmentMode = FromOntModeValue((int)cbm.Par.GetValue(IDX_ONTMODE));

                dst.GradientAdjustmentUnit = FromOntSelValue((int)cbm.Par.GetValue(IDX_ONTSEL));

                // Only the value for the selected unit is read. The other field keeps whatever
                // value dst already had, which differs from SetComplexParam, where either value
                // can be set.
                if (dst.GradientAdjustmentUnit == MethodData.EnumGradientAdjustmentUnit.Volume)
                    dst.GradientAdjustmentValue_Volume = cbm.Par.GetValue(IDX_ONTVOL);
                else
                    dst.GradientAdjustmentValue_Time = cbm.Par.GetValue(IDX_ONTTIME);
            }
        }

        /// <summary>
        /// Port値を整数値に変換する。
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        private int ToPortValue(ConfigData.EnumMobilePhasePort port)
        {
            // Maps A–D to 1–4. Any other enum value is sent as 1, the same as A, so an unmapped
            // port cannot be told apart from A on the device.
            switch (port)
            {
                case ConfigData.EnumMobilePhasePort.A:
                    return 1;
                case ConfigData.EnumMobilePhasePort.B:
                    return 2;
                case ConfigData.EnumMobilePhasePort.C:
                    return 3;
                case ConfigData.EnumMobilePhasePort.D:
                    return 4;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// 値をEnumMobilePhasePort型に変換する。
        /// </summary>
        /// <param name="portValue"></param>
        /// <returns></returns>
        private ConfigData.EnumMobilePhasePort FromPortValue(int portValue)
        {
            // Inverse of ToPortValue. 0, 5 or any other value outside 1–4 comes back as A, so the
            // round trip holds only for A–D.
            switch (portValue)
            {
                case 1:
                    return ConfigData.EnumMobilePhasePort.A;
                case 2:
                    return ConfigData.EnumMobilePhasePort.B;
                case 3:
                    return ConfigData.EnumMobilePhasePort.C;
                case 4:
                    return ConfigData.EnumMobilePhasePort.D;
                default:
                    return ConfigData.EnumMobilePhasePort.A;
            }
        }

        /// <summary>
        /// 各Portの設定値をデバイスIFで使っている値に変換する
        /// </summary>
        /// <param name="posA"></param>
        /// <param name="posB"></param>
        /// <param name="posC"></param>
        /// <param name="posD"></param>
        /// <returns></returns>
        private int ToPsvValue(MethodData.EnumValvePosition posA, MethodData.EnumValvePosition posB,
            MethodData.EnumValvePosition posC, MethodData.EnumValvePosition posD)
        {
            // Packs the four positions into one device code by summing a weight per connector: 1
            // for connector 1, 2 for connector 2 and 4 for connector 3, added when the port on
            // that connector is not Side_1. A port on no connector is ignored.
            int _psv = 0;

            // Three-connector packing. Example: connectors 1, 2 and 3 on A, B and C, with
            // A=Side_2, B=Side_1 and C=Side_2. The sum is 1+0+4=5, which maps to 13, and D is
            // ignored.
            if (this._svModel == Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV11AL)
            {
                // 4方ソレノイドバルブ

                switch (_sv_ConnectedPort1)
                {
                    case ConfigData.EnumMobilePhasePort.A:
                        // Any position other than Side_1 counts as switched. If two connectors
                        // name the same port, both weights are added; with A on connectors 1 and 2
                        // and A=Side_2, the sum is 3, which maps to 12.
                        _psv += (posA == MethodData.EnumValvePosition.Side_1) ? 0 : 1;
                        break;
                    case ConfigData.EnumMobilePhasePort.B:
                        _psv += (posB == MethodData.EnumValvePosition.Side_1) ? 0 : 1;
                        break;
                    case ConfigData.EnumMobilePhasePort.C:
                        _psv += (posC == MethodData.EnumValvePosition.Side_1) ? 0 : 1;
                        break;
                    case ConfigData.EnumMobilePhasePort.D:
                        _psv += (posD == MethodData.EnumValvePosition.Side_1) ? 0 : 1;
                        break;
                }

                switch (_sv_ConnectedPort2)
                {
                    case ConfigData.EnumMobilePhasePort.A:
                        _psv += (posA == MethodData.EnumValvePosition.Side_1) ? 0 : 2;
                        break;
                    case ConfigData.EnumMobilePhasePort.B:
                        _psv += (posB == MethodData.EnumValvePosition.Side_1) ? 0 : 2;
                        break;
                    case ConfigData.EnumMobilePhasePort.C:
                        _psv += (posC == MethodData.EnumValvePosition.Side_1) ? 0 : 2;
                        break;
                    case ConfigData.EnumMobilePhasePort.D:
                        _psv += (posD == MethodData.EnumValvePosition.Side_1) ? 0 : 2;
                        break;
                }

                switch (_sv_ConnectedPort3)
                {
                    case ConfigData.EnumMobilePhasePort.A:
                        _psv += (posA == MethodData.EnumValvePosition.Side_1) ? 0 : 4;
                        break;
                    case ConfigData.EnumMobilePhasePort.B:
                        _psv += (posB == MethodData.EnumValvePosition.Side_1) ? 0 : 4;
                        break;
                    case ConfigData.EnumMobilePhasePort.C:
                        _psv += (posC == MethodData.EnumValvePosition.Side_1) ? 0 : 4;
                        break;
                    case ConfigData.EnumMobilePhasePort.D:
                        _psv += (posD == MethodData.EnumValvePosition.Side_1) ? 0 : 4;
                        break;
                }

                // Turns the 0–7 sum into the device code that lists the switched connectors in
                // ascending order: 3 (1+2) becomes 12, 6 (2+4) becomes 23, and 7 becomes 123. Sums
                // 0, 1 and 2 pass through unchanged, while 4 becomes 3.
                switch (_psv)
                {
                    case 0:
                        return 0;
                    case 1:
                        return 1;
                    case 2:
                        return 2;
                    case 3:
                        return 12;
                    case 4:
                        return 3;
                    case 5:
                        return 13;
                    case 6:
                        return 23;
                    case 7:
                        return 123;
                    // The sum never leaves 0–7, since at most 1+2+4 is added.
                    default:
                        return 0;
                }
            }
            else if (this._svModel == Calvetix.LCDriver.CommonData.EnumSolenoidValveModel.FCV11ALS)
            {
                switch (_sv_ConnectedPort1)
                {
                    case ConfigData.EnumMobilePhasePort.A:
                        _psv += (posA == MethodData.EnumValvePosition.Side_1) ? 0 : 1;
                        break;
                    case ConfigData.EnumMobilePhasePort.B:
                        _psv += (posB == MethodData.EnumValvePosition.Side_1) ? 0 : 1;
                        break;
                    case ConfigData.EnumMobilePhasePort.C:
                        _psv += (posC == MethodData.EnumValvePosition.Side_1) ? 0 : 1;
                        break;
                    case ConfigData.EnumMobilePhasePort.D:
                        _psv += (posD == MethodData.EnumValvePosition.Side_1) ? 0 : 1;
                        break;
                }

                return _psv;
            }

            // Any other valve model sends 0, which decodes to all ports at Side_1.
            return 0;

        }

        /// <summary>
        /// Inverse of ToPsvValue. Each connector whose number appears in the code sets its port to
        /// Side_2. Example: 13 switches connectors 1 and 3, so with A, B and C on connectors 1–3, A
        /// and C become Side_2 while B and D stay Side_1.
        /// </summary>
        private void FromPsvValue(int psvValue,
            out MethodData.EnumValvePosition posA,
            out MethodData.EnumValvePosition posB,
            out MethodData.EnumValvePosition posC,
            out MethodData.EnumValvePosition posD)
        {
            #region 初期化
            // Starting every port at Side_1 means an unrecognised code, such as 4 or 99, leaves
            // all four ports at Side_1.
            posA = MethodData.EnumValvePosition.Side_1;
            posB = MethodData.EnumValvePosition.Side_1;
            posC = MethodData.EnumValvePosition.Side_1;
            posD = MethodData.EnumValvePosition.Side_1;
            #endregion

            // Codes that include connector 1: 1, 12, 13 and 123.
            if (psvValue == 1 || psvValue == 12 || psvValue == 13 || psvValue == 123)
            {
                switch (_sv_ConnectedPort1)
                {
                    case ConfigData.EnumMobilePhasePort.A:
                        posA = MethodData.EnumValvePosition.Side_2;
                        break;
                    case ConfigData.EnumMobilePhasePort.B:
                        posB = MethodData.EnumValvePosition.Side_2;
                        break;
                    case ConfigData.EnumMobilePhasePort.C:
                        posC = MethodData.EnumValvePosition.Side_2;
                        break;
                    case ConfigData.EnumMobilePhasePort.D:
                        posD = MethodData.EnumValvePosition.Side_2;
                        break;
                }
            }

            // Codes that include connector 2: 2, 12, 23 and 123. The checks do not depend on each
            // other, so a combined code sets a port for every connector it names.
            if (psvValue == 2 || psvValue == 12 || psvValue == 23 || psvValue == 123)
            {
                switch (_sv_ConnectedPort2)
                {
                    case ConfigData.EnumMobilePhasePort.A:
                        posA = MethodData.EnumValvePosition.Side_2;
                        break;
                    case ConfigData.EnumMobilePhasePort.B:
                        posB = MethodData.EnumValvePosition.Side_2;
                        break;
                    case ConfigData.EnumMobilePhasePort.C:
                        posC = MethodData.EnumValvePosition.Side_2;
                        break;
                    case ConfigData.EnumMobilePhasePort.D:
                        posD = MethodData.EnumValvePosition.Side_2;
                        break;
                }
            }

            // Codes that include connector 3: 3, 13, 23 and 123. If one port is assigned to
            // several connectors, it is simply set to Side_2 more than once.
            if (psvValue == 3 || psvValue == 13 || psvValue == 23 || psvValue == 123)
            {
                switch (_sv_ConnectedPort3)
                {
                    case ConfigData.EnumMobilePhasePort.A:
                        posA = MethodData.EnumValvePosition.Side_2;
                        break;
                    case ConfigData.EnumMobilePhasePort.B:
                        posB = MethodData.EnumValvePosition.Side_2;
                        break;
                    case ConfigData.EnumMobilePhasePort.C:
                        posC = MethodData.EnumValvePosition.Side_2;
                        break;
                    case ConfigData.EnumMobilePhasePort.D:
                        posD = MethodData.EnumValvePosition.Side_2;
                        break;
                }
            }
        }

        #region ONT値変換
        /// <summary>
        /// ONTモードを変換する。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private MethodData.EnumGradientAdjustmentMode FromOntModeValue(int value)
        {
            // Device numbers 0–3 map to None, Auto, BeforeInjection and AfterInjection. Any other
            // number gives None, so an unknown mode reads back as off.
            switch (value)
            {
                case 0:
                    return MethodData.EnumGradientAdjustmentMode.None;
                case 1:
                    return MethodData.EnumGradientAdjustmentMode.Auto;
                case 2:
                    return MethodData.EnumGradientAdjustmentMode.BeforeInjection;
                case 3:
                    return MethodData.EnumGradientAdjustmentMode.AfterInjection;
                default:
                    return MethodData.EnumGradientAdjustmentMode.None;
            }
        }


        /// <summary>
        /// ONT選択を変換する。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private MethodData.EnumGradientAdjustmentUnit FromOntSelValue(int value)
        {
            // 0 gives Volume and 1 gives Time. Any other number gives Volume, so
            // UpdateComplexValues then reads the volume code rather than the time code.
            switch (value)
            {
                case 0:
                    return MethodData.EnumGradientAdjustmentUnit.Volume;
                case 1:
                    return MethodData.EnumGradientAdjustmentUnit.Time;
                default:
                    return MethodData.EnumGradientAdjustmentUnit.Volume;
            }
        }
        #endregion
    }
}
