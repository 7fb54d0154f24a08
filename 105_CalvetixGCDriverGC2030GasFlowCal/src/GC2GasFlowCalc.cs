/*
 * Wraps per-line InjFlow2 flow calculators for up to two lines: one injection calculator per line,
 * up to three AFT restrictor or column calculators per line, a backflush column calculator and a
 * backflush restrictor calculator. The constructor first resets all per-line state, then
 * SetConfigInfo builds the calculators from the config and records the pressure mode of each line.
 * After that, InitialSetting loads each line's method setpoints and Recalculate solves the
 * injection side first and the AFT side second. ChangeParameter routes one setpoint change to
 * every calculator it affects and can recalculate afterwards, and GetParameter reads the results
 * back, rounded if asked. The arrays indexed by line number minus one (_existLine, _pxMode,
 * _aftMode, _aftPxMode, _existAFT, _aftRestrictNum) decide which calculators each path may touch,
 * because calculators that were never created stay null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

using Calvetix.GCInfrastructureServices;
using Calvetix.GCGenericData;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.GCInstTool2;
using Calvetix.TalleDex.InjFlow2;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030GasFlowCalc
{
    /// <summary>
    /// GC2のInjFlow2.dllのラッパークラス
    /// </summary>
    public class GC2GasFlowCalc
    {
        #region Constant Value

        /// <summary>最大抵抗管から見た流量計算を行う最大抵抗管の抵抗管数</summary>
        public const int _htct_RestrictNum = 4;
        /// <summary>デフォルトの大気圧</summary>
        public const float _default_AtmPress = 101.325f;
        /// <summary>質量分析計出力時の前流路インレットのデフォルトの圧力</summary>
        public const float _ms_Pfx = -101.325f;

        #endregion Constant Value

        #region private変数宣言

        /// <summary>インジェクション流量計算用</summary>		
        private InjFlow2[] _injFlow;
        /// <summary>流路流量計算用</summary>		
        private InjFlow2[,] _aftFlow;
        /// <summary>流路Bフラッシュ流量計算用</summary>
        private InjFlow2[] _aftBFFlow;
        /// <summary>流路Bフラッシュリストリクタ流量計算用</summary>
        private InjFlow2[] _aftBFResFlow;

        #endregion private変数宣言

        #region GCZConfigData流用のもの

        /// <summary>GC種別</summary>
        private short _gcType;

        /// <summary>カラムサイズ変更ダイアログへのガス圧の単位</summary>
        private short _gasPressUnit;

        /// <summary>質量分析計使用有無</summary>
        private short _useMS;

        /// <summary>大気圧補正設定</summary>
        private short _atmMode;

        /// <summary>GCインスツールツールの計算ライブラリーをマネージドクラスで扱うためのIFクラス</summary>
        private IGCInstTool2 _gcInstTool2;

        #endregion GCZConfigData流用のもの

        #region 流量計算のみに使用

        /// <summary>抵抗管の温度</summary>
        private float _roomTemp;

        /// <summary>流路流量計算のため抵抗管が存在するか</summary>
        private bool[] _needFlowInitialize = new bool[2] { false, false };

        #endregion 流量計算のみに使用

        #region _gcInfo

        /// <summary>ラインの有無</summary>
        private short[]  _existLine = new short[2] {0, 0};

        #endregion

        #region _injectorConfigData

        /// <summary>ガス圧モード</summary>
        ///<remarks>ガス圧モードは_injFlow単位でもたせる</remarks>
        private PxMode[] _pxMode = new PxMode[2] { PxMode.PX_NONE, PxMode.PX_NONE };

        #endregion

        #region _aftConfigData

        /// <summary>前流路BIDとMSの出力タイプ</summary>
        private AFTType[] _aftMode = new AFTType[2] { AFTType.None, AFTType.None };

        /// <summary>前流路の抵抗管本数</summary>
        private short[] _aftRestrictNum = new short[2] { 0, 0 };

        /// <summary>前流路の出力ポート</summary>
        private short[] _aftAPCPort = new short[2] { 0, 0 };

        /// <summary>前流路のガス圧モード(AFT)</summary>
        ///<remarks>ガス圧モードは_injFlow単位でもたせる</remarks>
        private PxMode[] _aftPxMode = new PxMode[2] { PxMode.PX_NONE, PxMode.PX_NONE };

        /// <summary>前流路カラムの有無</summary>
        ///<remarks>前流路カラムの最大数は3本</remarks>
        private bool[,] _existAFT = new bool[2, 3] { { false, false, false }, { false, false, false } };

        #endregion

        #region RestrictorConfigData

        /// <summary>HTCT用抵抗管長</summary>
        private float[] _htctRestrictLength = new float[_htct_RestrictNum];

        /// <summary>HTCT用抵抗管直径</summary>
        private float[] _htctRestrictDiam = new float[_htct_RestrictNum];
        #endregion

        #region 公開プロパティ

        /// <summary>GC種別</summary>
        public short GCType
        {
            get
            {
                // Holds the numeric model code that SetConfigInfo stores. InitializeConfigInfo
                // resets it to 0, and SetConfigInfo compares it with the converted model to decide
                // whether the injection calculators must be rebuilt.
                return _gcType;
            }//end get

            set
            {
                // Only stores the value. Nothing is rebuilt or recalculated when it is set here.
                _gcType = value;
            }//end set
        }//end property

        /// <summary>抵抗管設定保存</summary>
        /// <remarks>ライブラリの異常終了を防ぎRestrictor3の計算に必要</remarks>
        public bool[] NeedFlowInitialize
        {
            get
            {
                return _needFlowInitialize;
            }//end get
        }//end property

        /// <summary>ガス圧単位</summary>
        public short GasPressUnit
        {
            get
            {
                // Set in SetConfigInfo from the configured maximum pressure unit through
                // EnumPressureUnitConverter, and reset to 0 by InitializeConfigInfo.
                return _gasPressUnit;
            }//end get

            set
            {
                _gasPressUnit = value;
            }//end set
        }//end property

        /// <summary>MS使用有無</summary>
        public short UseMS
        {
            get
            {
                // InitializeConfigInfo sets it to -1, and SetConfigInfo later stores 0 or 1
                // converted from the config's bool. Because -1 never equals 0 or 1, the first
                // SetConfigInfo call always sees a mismatch and creates both injection
                // calculators.
                return _useMS;
            }//end get

            set
            {
                _useMS = value;
            }//end set
        }//end property

        /// <summary>大気圧補正設定</summary>
        public short AtmMode
        {
            get
            {
                // Reset to 0 by InitializeConfigInfo. The atmospheric pressure used in
                // SetConfigInfo is chosen from the config's EnableAtmComp flag in AdjustAtmPress,
                // not from this value.
                return _atmMode;
            }//end get

            set
            {
                _atmMode = value;
            }//end set
        }//end property

        /// <summary>抵抗管温度</summary>
        public float RoomTemp
        {
            get
            {
                // InitializeHTCTRestrict sets it to 25, and CalcRecovery passes it to the
                // heart-cut calculator as its room temperature.
                return _roomTemp;
            }//end get

            set
            {
                // A new value only affects later recovery calculations; nothing is recalculated
                // when it is set.
                _roomTemp = value;
            }//end set
        }//end property

        #endregion 公開プロパティ

        #region 公開メソッド

        /// <summary>コンストラクタ</summary>
        public GC2GasFlowCalc(GCZMethodData refMethod)
        {
            // Converts the method's double settings into the float values that InjFlow2 and the
            // oven temperature take.
            DoubleFloatConverter fOvenConverter = new DoubleFloatConverter();
            // The arrays are sized for two lines and three AFT positions per line, but their
            // elements start as null. SetConfigInfo fills the injection elements and
            // SetAFTConfigInfo fills the AFT and backflush elements, so every later path must
            // check _existLine or _existAFT before touching an element.
            this._injFlow = new InjFlow2[2];
            this._aftFlow = new InjFlow2[2, 3];
            this._aftBFFlow = new InjFlow2[2];
            this._aftBFResFlow = new InjFlow2[2];

            // Stays null unless SetConfigInfo finds the model code that creates GCInstTool2030.
            // BID pressure lookups call it directly.
            this._gcInstTool2 = null;

            //readとの整合性を取り，メンバ変数を設定に対して初期化
            InitializeConfigInfo();

            // InitializeConfigInfo has already reset every per-line flag by this point. The
            // method's oven temperature becomes the starting column temperature for the injection
            // and AFT calculators.
            float ovenTemp = fOvenConverter.ToFloat(refMethod.OvenMethod.Temp.GetDoubleValue());

            // bRecalc is false because the method setpoints are not loaded yet; the loop below
            // recalculates after InitialSetting. The default atmospheric pressure is passed in, so
            // the calculators start at 101.325 whether or not AdjustAtmPress overrides the value.
            SetConfigInfo(ovenTemp, _default_AtmPress, false, refMethod);
            for (short nLossLine = 1; nLossLine <= refMethod.ConfigData.Modules.NumberOfLines.GetIntValue(); nLossLine++)
            {
                // Setpoints must be loaded before the first Recalculate, or the calculators would
                // solve with only column and injector info.
                this.InitialSetting(nLossLine, refMethod);
                // -1 passes no specific fixed quantity to the calculator, the same value
                // ChangeParameter leaves for control-mode and column geometry changes.
                this.Recalculate(nLossLine, -1);
            }
        }//end contructor

        /// <summary>流調機能設定</summary>
        /// <param name="nLine">ライン番号</param>
        /// <param name="refMethod">メソッドデータ</param>
        private void InitialSetting(short nLine, GCZMethodData refMethod)
        {
            // Unlike the getters, which only assert, this method throws for a line outside 1..2.
            if ((1 > nLine) || (2 < nLine))
            {
                throw new InvalidOperationException("Line is incorrect.");
            }//end if

            //ラインが存在しないとき
            if (1 != _existLine[nLine - 1])
            {
                // A line absent from the config is skipped silently and its calculators are left
                // untouched. The injection calculator of such a line may never have been created.
                return;
            }//end if

            int iLossLine = nLine - 1;
            ELineNo lineNo = (ELineNo)nLine;
            GCLineModuleMethodData lineMethod = refMethod.GetLineMethodData(lineNo);

            //Injのインス初期化
            DoubleFloatConverter dic = new DoubleFloatConverter();
            // The flow control mode and the split mode are enum values narrowed to short, because
            // InjFlow2.InitialSetting takes short codes for both.
            short nControlMode = (short)lineMethod.Inj.CarrierGas.FlowCtrlMode.GetEnumValue();
            float fPurgeFlow = dic.ToFloat(lineMethod.Inj.CarrierGas.PurgeFlow.GetDoubleValue());
            float fCarrierFlow = dic.ToFloat(lineMethod.Inj.CarrierGas.ColumnFlow.GetDoubleValue());
            float fCarrierPress = dic.ToFloat(lineMethod.Inj.CarrierGas.Pressure.GetDoubleValue());
            float fLinearVelocity = dic.ToFloat(lineMethod.Inj.CarrierGas.LinearVelocity.GetDoubleValue());
            short nSplitMode = (short)lineMethod.Inj.InjMode.GetEnumValue();
            float fSplitRatio = dic.ToFloat(lineMethod.Inj.CarrierGas.SplitRatio.GetDoubleValue());
            float fTotalFlow = dic.ToFloat(lineMethod.Inj.CarrierGas.TotalFlow.GetDoubleValue());

            // Pushes all injection setpoints in one call, in the order control mode, purge flow,
            // column flow, pressure, velocity, split mode, split ratio and total flow.
            this._injFlow[iLossLine].InitialSetting(nControlMode, fPurgeFlow, fCarrierFlow, fCarrierPress, fLinearVelocity,
                nSplitMode, fSplitRatio, fTotalFlow);

            try
            {
                // AFT setpoints are loaded only in the two AFT pressure modes, because only those
                // modes made SetAFTConfigInfo create the restrictor and backflush calculators.
                if ((PxMode.PX_AFT == this._pxMode[iLossLine]) || (PxMode.PX_AFT_NOTAPC == this._pxMode[iLossLine]))
                {
                    InitialSettingAFT(nLine, refMethod);
                }//end if
                // Success clears the flag that SetConfigInfo raised when it rebuilt the
                // calculators.
                this._needFlowInitialize[iLossLine] = false;

            }//end try
            catch
            {
                // On failure the flag is raised and the same exception is rethrown, so the
                // constructor fails for this line and no later lines are set up.
                this._needFlowInitialize[iLossLine] = true;   //ここをtrueにしたら流量計算で例外発生
                throw;
            }//end catch

        }//end method

        /// <summary>パラメータ取り出し</summary>
        public bool GetParameter(short nLine, short paramID, out float fVal, bool bDecAdj, float fStep)
        {
            // Casts the raw short ID to GasFlowParamID. A value with no matching case ends in the
            // default branch and returns false with fVal 0.
            return GetParameter(nLine, (GasFlowParamID)paramID, out fVal, bDecAdj, fStep);
        }

        /// <summary>パラメータ取り出し</summary>
        public bool GetParameter(short nLine, GasFlowParamID paramID, out float fVal, bool bDecAdj, float fStep)
        {
            // Returns false with fVal 0 when the line is out of range, the line is absent, or the
            // step is not positive. Each of these cases also trips a debug assertion.
            bool res = false;

            fVal = 0;
            fVal = 0;

            if ((1 > nLine) || (2 < nLine))
            {
                Trace.Assert(false, "ラインが存在しない");
                return res;
            }//end if

            if (0 == this._existLine[nLine - 1])
            {
                Trace.Assert(false, "ラインが存在しない");
                return res;
            }

            // A step of 0 or less is rejected before any value is read, because RoundValue turns
            // the step into a count of steps per unit.
            if (0 >= fStep)
            {
                Trace.Assert(false, "ステップ値が不正です");
                return res;
            }//end if

            // Index of this line in the per-line arrays.
            int iLoss = nLine - 1;

            // Each case copies one property from one calculator as left by its last Recalculate;
            // nothing is solved on read. When bDecAdj is true the value is rounded to fStep, e.g.
            // 1.2345 with step 0.01 becomes 1.23.
            switch (paramID)
            {
                case GasFlowParamID.ID_PURGEFLOW:
                    {//パージ流量
                        // Reads the injection calculator, which exists for every configured line
                        // after SetConfigInfo.
                        fVal = this._injFlow[iLoss].PurgeFlow;
                        if (bDecAdj == true)
                        {
                            //Decimal置き場の値をドンピシャにセットできない
                            RoundValue(ref fVal, fStep);
                        }
                        res = true;
                    }
                    break;

                case GasFlowParamID.ID_COLUMNFLOW:
                    {//カラム流量
                        fVal = this._injFlow[iLoss].CarrierFlow;
                        if (bDecAdj == true)
                        {
                            //Decimal置き場の値をドンピシャにセットできない
                            RoundValue(ref fVal, fStep);
                        }
                        res = true;
                    }
                    break;

                case GasFlowParamID.ID_CARRIERPRESS:
                    {//キャリア圧力
                        fVal = this._injFlow[iLoss].CarrierPress;
                        if (bDecAdj == true)
                        {
                            //Decimal置き場の値をドンピシャにセットできない
                            RoundValue(ref fVal, fStep);
                        }
                        res = true;
                    }
                    break;

                case GasFlowParamID.ID_VELOCITY:
                    {//線速度
                        fVal = this._injFlow[iLoss].CarrierVelocity;
                        if (bDecAdj == true)
                        {
                            //Decimal置き場の値をドンピシャにセットできない
                            RoundValue(ref fVal, fStep);
                        }
                        res = true;
                    }
                    break;

                case GasFlowParamID.ID_SPLITRATIO:
                    {//分割比
                        fVal = this._injFlow[iLoss].SplitRatio;
                        if (bDecAdj == true)
                        {
                            //Decimal置き場の値をドンピシャにセットできない
                            RoundValue(ref fVal, fStep);
                        }
                        res = true;
                    }
                    break;

                case GasFlowParamID.ID_TOTALFLOW:
                    {//トータル流量
                        fVal = this._injFlow[iLoss].TotalFlow;
                        if (bDecAdj == true)
                        {
                            //Decimal置き場の値をドンピシャにセットできない
                            RoundValue(ref fVal, fStep);
                        }
                        res = true;
                    }
                    break;

                case GasFlowParamID.ID_SPLITFLOW:
                    {//Split流量
                        fVal = this._injFlow[iLoss].SplitFlow;
                        if (bDecAdj == true)
                        {
                            //Decimal置き場の値をドンピシャにセットできない
                            RoundValue(ref fVal, fStep);
                        }
                        res = true;
                    }
                    break;

                case GasFlowParamID.ID_AFT_APCPRESS:
                    {//PFT圧力
                        // The APC pressure is read from the first AFT calculator's carrier
                        // pressure. For PX_AFT lines, ChangeParameter writes the APC value into
                        // the carrier pressure of every configured restrictor.
                        fVal = this._aftFlow[iLoss, 0].CarrierPress;
                        if (bDecAdj == true)
                        {
                            //Decimal置き場の値をドンピシャにセットできない
                            RoundValue(ref fVal, fStep);
                        }
                        res = true;
                    }
                    break;

                case GasFlowParamID.ID_AFT_RESFLOW1:
                // The auxiliary carrier-flow ID reads the same restrictor 1 flow as
                // ID_AFT_RESFLOW1.
                case GasFlowParamID.ID_AFT_2ndColFlow:
                    {//流路1カラム流量
                        // Restrictor 1 is AFT position 0. Its flow is driven directly by
                        // ID_AFT_2ndColFlow in ChangeParameter, or from the column flow in
                        // PX_AFT_NOTAPC mode.
                        fVal = this._aftFlow[iLoss, 0].CarrierFlow;
                        if (bDecAdj == true)
                        {
                            //Decimal置き場の値をドンピシャにセットできない
                            RoundValue(ref fVal, fStep);
                        }
                        res = true;
                    }
                    break;

                case GasFlowParamID.ID_AFT_RESFLOW2:
                    {//流路2カラム流量
                        // Positions 1 and 2 are configured only for HeartCut (two restrictors) or
                        // Divider types. On lines without AFT the element was never created.
                        fVal = this._aftFlow[iLoss, 1].CarrierFlow;
                        if (bDecAdj == true)
                        {
                            //Decimal置き場の値をドンピシャにセットできない
                            RoundValue(ref fVal, fStep);
                        }
                        res = true;
                    }
                    break;

                case GasFlowParamID.ID_AFT_RESFLOW3:
                    {//流路3カラム流量
                        fVal = this._aftFlow[iLoss, 2].CarrierFlow;
                        if (bDecAdj == true)
                        {
                            //Decimal置き場の値をドンピシャにセットできない
                            RoundValue(ref fVal, fStep);
                        }
                        res = true;
                    }
                    break;

                case GasFlowParamID.ID_AFT_2ndColVELOCITY:
                    {//流路流量線速度
                        // Linear velocity of AFT position 0, the value ID_AFT_2ndColVELOCITY sets.
                        fVal = this._aftFlow[iLoss, 0].CarrierVelocity;
                        if (bDecAdj == true)
                        {
                            //Decimal置き場の値をドンピシャにセットできない
                            RoundValue(ref fVal, fStep);
                        }
                        res = true;
                    }
                    break;

                case GasFlowParamID.ID_AFT_HTCTRECOVERY:
                    {//回収率
                        // Recovery is not stored on any calculator. CalcRecovery computes it on
                        // demand, and its success becomes the return value; on failure fVal stays
                        // 0, and rounding leaves 0 unchanged.
                        res = CalcRecovery(nLine, out fVal);
                        if (bDecAdj == true)
                        {
                            //Decimal置き場の値をドンピシャにセットできない
                            RoundValue(ref fVal, fStep);
                        }
                    }
                    break;

                case GasFlowParamID.ID_AFT_DEADTIME:
                    {//マトリクス相定時間
                        // Dead time is computed on demand. Only PX_AFT lines with a positive
                        // backflush column length and a negative backflush velocity give true.
                        res = CalcDeadTime(nLine, out fVal);
                        if (bDecAdj == true)
                        {
                            //Decimal置き場の値をドンピシャにセットできない
                            RoundValue(ref fVal, fStep);
                        }
                    }
                    break;

                case GasFlowParamID.ID_AFT_BFCARPRESS:
                    {//Backflushキャリア圧力
                        // Inlet pressure of the backflush column, loaded in InitialSettingAFT from
                        // the backflush injection pressure or set by ID_AFT_BFCARPRESS.
                        fVal = this._aftBFFlow[iLoss].CarrierPress;
                        if (bDecAdj == true)
                        {
                            //Decimal置き場の値をドンピシャにセットできない
                            RoundValue(ref fVal, fStep);
                        }
                        res = true;
                    }
                    break;

                case GasFlowParamID.ID_AFT_BFAPCPRESS:
                    {//Backflush前流路インレット流体圧力
                        // Px of the backflush calculator is its outlet pressure: the backflush APC
                        // pressure set in InitialSettingAFT or by ID_AFT_BFAPCPRESS.
                        fVal = this._aftBFFlow[iLoss].Px;
                        if (bDecAdj == true)
                        {
                            //Decimal置き場の値をドンピシャにセットできない
                            RoundValue(ref fVal, fStep);
                        }
                        res = true;
                    }
                    break;

                case GasFlowParamID.ID_AFT_BFFLOW:
                    {//BackflushAFTカラム流量
                        // The backflush column flow solved with carrier pressure fixed in
                        // RecalculateAFT.
                        fVal = this._aftBFFlow[iLoss].CarrierFlow;
                        if (bDecAdj == true)
                        {
                            //Decimal置き場の値をドンピシャにセットできない
                            RoundValue(ref fVal, fStep);
                        }
                        res = true;
                    }
                    break;

                case GasFlowParamID.ID_AFT_BFVELOCITY:
                    {//Backflush線速度
                        fVal = this._aftBFFlow[iLoss].CarrierVelocity;
                        if (bDecAdj == true)
                        {
                            //Decimal置き場の値をドンピシャにセットできない
                            RoundValue(ref fVal, fStep);
                        }
                        res = true;
                    }
                    break;

                case GasFlowParamID.ID_AFT_BFRESFLOW:
                    {//抵抗管カラム流量
                        // The backflush restrictor holds a deep copy of restrictor 1 only for
                        // BackFlash lines. For other AFT types it is a freshly created calculator
                        // that is never configured.
                        fVal = this._aftBFResFlow[iLoss].CarrierFlow;
                        if (bDecAdj == true)
                        {
                            //Decimal置き場の値をドンピシャにセットできない
                            RoundValue(ref fVal, fStep);
                        }
                        res = true;
                    }
                    break;

                case GasFlowParamID.ID_COLCORRECTLENGTH:
                    {//カラム補正長さ
                        // The correction length is set only for PX_AFT_NOTAPC lines, by
                        // SetColumnCorrectionLength. Other lines return whatever value the
                        // injection calculator holds.
                        fVal = this._injFlow[iLoss].ColumnCorrectLength;
                        if (bDecAdj == true)
                        {
                            //Decimal置き場の値をドンピシャにセットできない
                            RoundValue(ref fVal, fStep);
                        }
                        res = true;
                    }
                    break;

                default:
                    Trace.Assert(true, "GetParameter - switch");
                    // Unknown IDs return false, with fVal left at 0.
                    res = false;
                    break;


            }//end switch

            return res;
        }//end method

        /// <summary>パラメータ変更</summary>
        /// <param name="nLine">ラインの指定</param>
        /// <param name="paramID">パラメータのID</param>
        /// <param name="fVal">パラメータに入れられるEnumか値</param>
        /// <param name="bRecalc">再計算を行うか否か</param>
        public void ChangeParameter(short nLine, short paramID, float fVal, bool bRecalc)
        {
            // Casts the raw short ID to GasFlowParamID and forwards it, so both overloads behave
            // the same.
            ChangeParameter(nLine, (GasFlowParamID)paramID, fVal, bRecalc);
        }

        /// <summary>パラメータ変更</summary>
        /// <param name="nLine">ラインの指定</param>
        /// <param name="paramID">パラメータのID</param>
        /// <param name="fVal">パラメータに入れられるEnumか値</param>
        /// <param name="bRecalc">再計算を行うか否か</param>
        public void ChangeParameter(short nLine, GasFlowParamID paramID, float fVal, bool bRecalc)
        {
            if ((1 > nLine) || (2 < nLine))
            {
                if ((paramID != GasFlowParamID.ID_COLUMNTEMP) && (paramID != GasFlowParamID.ID_ATMPRESS))
                {
                    throw new InvalidOperationException("Line is incorrect.");
                }//end if
            }//end if

            // An in-range line that is not configured throws. An out-of-range number reaches here
            // only for the two global IDs and skips this check.
            if ((1 <= nLine) && (2 >= nLine) && (1 != this._existLine[nLine - 1]))
            {
                throw new InvalidOperationException("Line is not exist.");
            }//end if


            if ((paramID == GasFlowParamID.ID_ATMPRESS) && (-1 != nLine))
            {
                //ラインの指定は-1でなければいけない
                Trace.Assert(false, "大気圧の場合は、ライン番号は-1でなければならない");
                return;
            }//end if

            // For the global IDs sent with line -1 this index is -2. Those cases never use it,
            // because they loop over both lines.
            int iLoss = nLine - 1;
            // -1 names no fixed quantity. It stays for IDs that set no mode, such as control mode,
            // split mode, gas type and the backflush settings, and is what Recalculate then
            // receives.
            CalculateMode calcMode = (CalculateMode)(-1);
            switch (paramID)
            {

                case GasFlowParamID.ID_CONTROLMODE:
                    {//コントロールモード切り替え
                        // Mode codes arrive as float and are truncated to short, e.g. 2.0 becomes
                        // 2 and 2.9 also becomes 2.
                        this._injFlow[iLoss].ChangeControlMode((short)fVal, bRecalc);
                    }
                    break;

                case GasFlowParamID.ID_PURGEFLOW:
                    {//パージ流量設定
                        this._injFlow[iLoss].ChangePurgeFlow(fVal, bRecalc);
                        // Each setpoint change records which quantity the final Recalculate must
                        // hold fixed while it solves the rest; here purge flow stays fixed.
                        calcMode = CalculateMode.FlowPurge;
                    }
                    break;

                case GasFlowParamID.ID_COLUMNFLOW:
                    {//カラム流量設定
                        this._injFlow[iLoss].ChangeCarrierFlow(fVal, bRecalc);
                        calcMode = CalculateMode.FlowCarrier;
                    }
                    break;

                case GasFlowParamID.ID_CARRIERPRESS:
                    {//キャリア圧力設定
                        this._injFlow[iLoss].ChangeCarrierPress(fVal, bRecalc);
                        calcMode = CalculateMode.PressCarrier;
                    }
                    break;

                case GasFlowParamID.ID_VELOCITY:
                    {//線速度設定
                        this._injFlow[iLoss].ChangeCarrierVelocity(fVal, bRecalc);
                        calcMode = CalculateMode.VelocityCarrier;
                    }
                    break;

                case GasFlowParamID.ID_SPLITMODE:
                    {//スプリットモード切り替え
                        this._injFlow[iLoss].ChangeSplitMode((short)fVal, bRecalc);
                    }
                    break;

                case GasFlowParamID.ID_SPLITRATIO:
                    {//分割比設定
                        this._injFlow[iLoss].ChangeSplitRatio(fVal, bRecalc);
                        calcMode = CalculateMode.SplitRatio;
                    }
                    break;

                case GasFlowParamID.ID_TOTALFLOW:
                    {//トータル流量設定
                        this._injFlow[iLoss].ChangeTotalFlow(fVal, bRecalc);
                        calcMode = CalculateMode.FlowTotal;
                    }
                    break;

                case GasFlowParamID.ID_COLUMNTEMP:
                    {//カラム恒温槽温度
                        // Sends the oven temperature to every calculator that exists on both
                        // configured lines: the injection calculator, each present AFT position,
                        // the backflush column in PX_AFT mode, and the backflush restrictor for
                        // BackFlash.
                        for (int i = 0; i < 2; i++)
                        {
                            if (1 == _existLine[i])
                            {
                                this._injFlow[i].ChangeColumnTemp(fVal, bRecalc);
                                for (int j = 0; j < 3; j++)
                                {
                                    if (_existAFT[i, j])
                                    {
                                        this._aftFlow[i, j].ChangeColumnTemp(fVal, bRecalc);
                                    }//end if
                                }//end for
                                if (this._pxMode[i] == PxMode.PX_AFT)
                                {
                                    this._aftBFFlow[i].ChangeColumnTemp(fVal, bRecalc);
                                }//end if

                                if (AFTType.BackFlash == this._aftMode[i])
                                {
                                    this._aftBFResFlow[i].ChangeColumnTemp(fVal, bRecalc);
                                }//end if

                            }//end if
                        }//end for
                    }
                    break;

                case GasFlowParamID.ID_ATMPRESS:
                    {//大気圧変更
                        for (int i = 0; i < 2; i++)
                        {
                            if (1 == _existLine[i])
                            {
                                this._injFlow[i].ChangeAtmPress(fVal, bRecalc);
                                if (bRecalc == true)
                                {
                                    this.Recalculate(i + 1, -1);
                                }//end if
                            }//end if
                        }//end for
                    }
                    break;

                case GasFlowParamID.ID_GASTYPE:
                    {//ガス種ID設定
                        // The gas type goes to the injection calculator and, when the line has
                        // AFT, to every present position. The backflush column is skipped when
                        // _aftPxMode is PX_AFT_NOTAPC, and the backflush restrictor is updated
                        // only for BackFlash.
                        this._injFlow[iLoss].ChangeGasType((short)fVal, bRecalc);
                        if (this._existAFT[iLoss, 0])
                        {
                            for (int i = 0; i < 3; i++)
                            {
                                if (_existAFT[iLoss, i])
                                {
                                    this._aftFlow[iLoss, i].ChangeGasType((short)fVal, bRecalc);
                                }//end if
                            }//end for
                            if (this._aftPxMode[iLoss] != PxMode.PX_AFT_NOTAPC)
                            {
                                this._aftBFFlow[iLoss].ChangeGasType((short)fVal, bRecalc);
                            }//end if
                            if (AFTType.BackFlash == this._aftMode[iLoss])
                            {
                                this._aftBFResFlow[iLoss].ChangeGasType((short)fVal, bRecalc);
                            }//end if
                        }//end if
                    }
                    break;

                case GasFlowParamID.ID_DISCHARGEDGASFLOW:
                    {//大気圧変更
                        // Converts a discharged gas flow into a pressure with the instrument tool.
                        // With a BID on the injection side the pressure becomes the injection Px;
                        // otherwise, when the AFT side found a BID, it becomes Px for every
                        // present position and for the BackFlash restrictor.
                        if (PxMode.PX_BID == this._pxMode[iLoss])
                        {
                            float fPress = this._gcInstTool2.CalcDischargedGasPressure(fVal);
                            // Px is assigned directly, with no Change call, so only the final
                            // recalculation, run when bRecalc is true, uses it.
                            this._injFlow[iLoss].Px = fPress;
                        }//end if
                        else if (PxMode.PX_BID == this._aftPxMode[iLoss])
                        {
                            float fPress = this._gcInstTool2.CalcDischargedGasPressure(fVal);
                            for (int i = 0; i < 3; i++)
                            {
                                if (_existAFT[iLoss, i] == true)
                                {
                                    this._aftFlow[iLoss, i].Px = fPress;
                                }//end if
                            }//end for

                            if (AFTType.BackFlash == this._aftMode[iLoss])
                            {
                                this._aftBFResFlow[iLoss].Px = fPress;
                            }//end if
                        }//end else if
                    }
                    break;

                case GasFlowParamID.ID_AFT_APCPRESS:
                    {//APC圧力
                        // Only PX_AFT lines react. The APC pressure becomes the injection outlet
                        // pressure and the carrier pressure of each configured restrictor, and the
                        // recalculation then holds carrier pressure fixed.
                        if (PxMode.PX_AFT == this._pxMode[iLoss])
                        {
                            this._injFlow[iLoss].ChangePx(fVal, bRecalc);
                            for (short i = 0; i < this._aftRestrictNum[iLoss]; i++)
                            {
                                this._aftFlow[iLoss, i].ChangeCarrierPress(fVal, bRecalc);
                            }//end for
                            calcMode = CalculateMode.PressCarrier;
                        }//end if
                    }
                    break;

                case GasFlowParamID.ID_AFT_2ndColFlow:
                    {//カラム1の流量設定　AFTカラム流量は独立制御　線速度は関係しないのでカラム圧力が必ずfixする
                        // The requested flow is solved for the column 1 inlet pressure first. That
                        // pressure is then fed back as the injection outlet pressure, so the
                        // injection and AFT sides agree.
                        calcMode = CalculateMode.PressCarrier;

                        this._aftFlow[iLoss, 0].ChangeCarrierFlow(fVal, bRecalc);
                        float fCarPress = this._aftFlow[iLoss, 0].CarrierPress;

                        this._injFlow[iLoss].ChangePx(fCarPress, bRecalc);
                    }
                    break;

                case GasFlowParamID.ID_AFT_2ndColVELOCITY:
                    {//カラム1の線速度設定
                        calcMode = CalculateMode.PressCarrier;

                        // Same order as for column 1 flow: the velocity fixes the AFT inlet
                        // pressure, which then becomes the injection outlet pressure.
                        this._aftFlow[iLoss, 0].ChangeCarrierVelocity(fVal, bRecalc);
                        float fCarPress = this._aftFlow[iLoss, 0].CarrierPress;

                        this._injFlow[iLoss].ChangePx(fCarPress, bRecalc);
                    }
                    break;

                case GasFlowParamID.ID_AFT_BFCARPRESS:
                    {//Backflushキャリア圧力
                        // Changes only the backflush calculator. With bRecalc, the final
                        // Recalculate still reruns injection and AFT with mode -1, and
                        // RecalculateAFT solves the backflush with pressure fixed.
                        this._aftBFFlow[iLoss].ChangeCarrierPress(fVal, bRecalc);
                    }
                    break;

                case GasFlowParamID.ID_AFT_BFAPCPRESS:
                    {//Backflush　前流路インレット流体圧力設定
                        // The backflush APC pressure is the backflush column's outlet pressure
                        // and, for BackFlash, also the inlet pressure of the backflush restrictor.
                        this._aftBFFlow[iLoss].ChangePx(fVal, bRecalc);

                        if (this._aftMode[iLoss] == AFTType.BackFlash)
                        {
                            this._aftBFResFlow[iLoss].ChangeCarrierPress(fVal, bRecalc);
                        }//end if
                    }
                    break;

                case GasFlowParamID.ID_AFT_BFTEMP:
                    {//Backflushカラム温度
                        // Updates both configured lines that have AFT position 0, whatever nLine
                        // names. nLine must still be 1 or 2 here, because this ID is not exempt
                        // from the line check.
                        for (int i = 0; i < 2; i++)
                        {
                            if ((1 == _existLine[i]) && (true == _existAFT[i, 0]))
                            {
                                this._aftBFFlow[i].ChangeColumnTemp(fVal, bRecalc);
                                if (this._aftMode[i] == AFTType.BackFlash)
                                {
                                    this._aftBFResFlow[i].ChangeColumnTemp(fVal, bRecalc);
                                }//end if
                            }//end if
                        }//end for
                    }
                    break;

                case GasFlowParamID.ID_COLUMN_TYPE:
                case GasFlowParamID.ID_COLUMN_LENGTH:
                case GasFlowParamID.ID_COLUMN_DIAMETER:
                case GasFlowParamID.ID_COLUMN_FILMTHICK:
                    {
                        //GeneralInj用 ColまたはRestrict)

                        //現在の状態を取得、指定パラメタを変更
                        float dblTempOven = this._injFlow[iLoss].ColumnTemp;
                        float dblColumnLength = this._injFlow[iLoss].ColumnLength;
                        float dblColumnDiameter = this._injFlow[iLoss].ColumnDiameter;
                        float dblColumnFilmThick = this._injFlow[iLoss].ColumnFilmThick;
                        short nNewUnitType = this._injFlow[iLoss].ColumnType;

                        // Only the selected property is replaced; the others keep the calculator's
                        // current values. For example, ID_COLUMN_LENGTH with 30 sets the length to
                        // 30 and keeps the current temperature, diameter, film thickness and type.
                        switch (paramID)
                        {
                            case (GasFlowParamID.ID_COLUMN_TYPE):
                                nNewUnitType = (short)fVal;
                                break;
                            case (GasFlowParamID.ID_COLUMN_LENGTH):
                                dblColumnLength = fVal;
                                break;
                            case (GasFlowParamID.ID_COLUMN_DIAMETER):
                                dblColumnDiameter = fVal;
                                break;
                            case (GasFlowParamID.ID_COLUMN_FILMTHICK):
                                dblColumnFilmThick = fVal;
                                break;
                        }//end switch

                        // SetColumnInfo rewrites all geometry at once, together with the current
                        // column temperature.
                        this._injFlow[iLoss].SetColumnInfo(dblTempOven, dblColumnLength, dblColumnDiameter, dblColumnFilmThick, nNewUnitType);

                        if (PxMode.PX_AFT == this._pxMode[iLoss])
                        {
                            // In PX_AFT mode, the backflush column mirrors the injection column
                            // geometry.
                            this._aftBFFlow[iLoss].SetColumnInfo(dblTempOven, dblColumnLength, dblColumnDiameter, dblColumnFilmThick, nNewUnitType);
                        }//end if
                        // A geometry change names no fixed quantity for the recalculation.
                        calcMode = (CalculateMode)(-1);
                    }
                    break;

                case GasFlowParamID.ID_AFT_2NDCOLTYPE:
                case GasFlowParamID.ID_AFT_2NDCOLLENGTH:
                case GasFlowParamID.ID_AFT_2NDCOLDIAMETER:
                case GasFlowParamID.ID_AFT_2NDCOLFILMTHICK:
                    {//DualColumnAuxinfo用
                        //現在の状態を取得、指定パラメタを変更

                        float dblTempOven = this._aftFlow[iLoss, 0].ColumnTemp;
                        float dblColumnLength = this._aftFlow[iLoss, 0].ColumnLength;
                        float dblColumnDiameter = this._aftFlow[iLoss, 0].ColumnDiameter;
                        float dblColumnFilmThick = this._aftFlow[iLoss, 0].ColumnFilmThick;
                        // The AFT column type is always 1. ID_AFT_2NDCOLTYPE has no case in the
                        // switch below, so it only reapplies the current geometry with type 1.
                        short nAuxColumnType = 1;

                        switch (paramID)
                        {
                            case (GasFlowParamID.ID_AFT_2NDCOLLENGTH):
                                dblColumnLength = fVal;
                                break;
                            case (GasFlowParamID.ID_AFT_2NDCOLDIAMETER):
                                dblColumnDiameter = fVal;
                                break;
                            case (GasFlowParamID.ID_AFT_2NDCOLFILMTHICK):
                                dblColumnFilmThick = fVal;
                                break;
                        }//end switch

                        // Only AFT position 0 gets the new geometry. Positions 1 and 2 and the
                        // backflush restrictor copy keep theirs.
                        this._aftFlow[iLoss, 0].SetColumnInfo(dblTempOven, dblColumnLength, dblColumnDiameter, dblColumnFilmThick, nAuxColumnType);

                        calcMode = CalculateMode.PressCarrier;
                    }
                    break;

                default:
                    // Any other ID asserts and still reaches the recalculation below with mode -1
                    // when bRecalc is true.
                    Trace.Assert(false, "ここへはこない");
                    break;

            }//end switch

            //再計算要求があったら
            if ((bRecalc == true) && (1 <= nLine) && (2 >= nLine))
            {
                this.Recalculate(nLine, calcMode);
            }//end if
        }//end method

        /// <summary>コンフィグ設定が必要か</summary>
        public bool NeedSetConfigInfo()
        {
            if (_existLine[0] ==0)
            {
                return true;
            }//end if
            return false;
        }//end method

        /// <summary>InnitializeFlow</summary>
        /// <remarks>
        /// GC2030では本流路流量系に抵抗管がある場合はラインごとに
        /// InitializeFlowを行わないとライブラリクラッシュするので
        /// クラッシュを防ぐ
        /// </remarks>
        public bool IsNeedFlowInitialize(short nLine)
        {
            // The range check only asserts; execution continues to the array access that follows.
            if (1 > nLine || 2 < nLine)
            {
                Trace.Assert(false, "指定ラインが存在しない");
            }//end if

            //ライン数 - 1のため
            int iLine = nLine - 1;
            // True after SetConfigInfo rebuilt the calculators and before InitialSetting
            // succeeded, or after InitialSetting failed in AFT setup.
            return this._needFlowInitialize[iLine];
        }//end method


        /// <summary>流量テーブル再計算</summary>
        public void Recalculate(int nLine, short nFixParamID)
        {
            // Public entry that casts a short code to CalculateMode. -1 names no fixed quantity,
            // as used after setup and after atmospheric pressure changes.
            Recalculate(nLine, (CalculateMode)nFixParamID);
        }//end method

        /// <summary>PxModeの取得</summary>
        public short GetPxMode(short nLine)
        {
            if (1 > nLine || 2 < nLine)
            {
                Trace.Assert(false, "指定ラインが存在しない");
            }//end if

            // Returns the mode that GetConfigPx set for the line, or PX_NONE after a reset, as a
            // short.
            return (short)_pxMode[(nLine - 1)];
        }//end method

        /// <summary>AFTタイプの取得</summary>
        public short GetAFTType(short nLine)
        {
            if (1 > nLine || 2 < nLine)
            {
                Trace.Assert(false, "指定ラインが存在しない");
            }//end if

            // Returns the AFT type read in SetAFTConfigInfo, or None for a line without AFT.
            return (short)_aftMode[(nLine - 1)];
        }//end if

        /// <summary>
        /// Number of restrictors from GetAFTRestrictNum; 0 for a line without AFT.
        /// </summary>
        public short GetRestrictNum(short nLine)
        {
            Trace.Assert((nLine >= 1) && (nLine <= 2), "指定ラインが存在しない");
            return _aftRestrictNum[nLine - 1];
        }//end method

        public float GetRestrictLength(short nLine, short nRestrict)
        {
            Trace.Assert((nLine >= 1) && (nLine <= 2), "指定ラインが存在しない");
            Trace.Assert((nRestrict >= 1) && (nRestrict <= 3), "指定抵抗管が存在しない");

            // Returns 0 for a position that was not flagged present. Positions are 1-based, e.g.
            // nRestrict 2 reads _aftFlow[line, 1].
            float res = 0;
            short iLine = (short)(nLine - 1);
            int iRestrict = (short)(nRestrict - 1);

            if (_existAFT[iLine, iRestrict])
            {
                res = (float)_aftFlow[iLine, iRestrict].ColumnLength;
            }//end if

            return res;
        }//end method

        public float GetRestrictDiameter(short nLine, short nRestrict)
        {
            Trace.Assert((nLine >= 1) && (nLine <= 2), "指定ラインが存在しない");
            Trace.Assert((nRestrict >= 1) && (nRestrict <= 3), "指定抵抗管が存在しない");

            // Same lookup as the length getter, returning the inner diameter of the present
            // position or 0.
            float res = 0;
            short iLine = (short)(nLine - 1);
            int iRestrict = (short)(nRestrict - 1);

            if (_existAFT[iLine, iRestrict])
            {
                res = (float)_aftFlow[iLine, iRestrict].ColumnDiameter;
            }//end if

            return res;
        }//end method

        public float GetRestrictFilmThick(short nLine, short nRestrict)
        {
            Trace.Assert((nLine >= 1) && (nLine <= 2), "指定ラインが存在しない");
            Trace.Assert((nRestrict >= 1) && (nRestrict <= 3), "指定抵抗管が存在しない");

            // Same lookup, returning film thickness. For non-Switch types it is 0, because
            // SetAFTConfigInfo passes zero thickness for config restrictors.
            float res = 0;
            short iLine = (short)(nLine - 1);
            int iRestrict = (short)(nRestrict - 1);

            if (_existAFT[iLine, iRestrict])
            {
                res = (float)_aftFlow[iLine, iRestrict].ColumnFilmThick;
            }//end if

            return res;
        }//end method

        public short GetRestrictPxMode(short nLine)
        {
            Trace.Assert((nLine >= 1) && (nLine <= 2), "指定ラインが存在しない");

            // The AFT pressure mode becomes PX_BID only when SetAFTPx finds a BID on the line;
            // otherwise it stays at its reset value.
            return (short)_aftPxMode[(nLine - 1)];
        }//end method

        #endregion 公開メソッド

        #region 非公開メソッド
        /// <summary>ガスコンフィグ設定</summary>
        /// <param name="fOvenTemp">オーブン温度</param>
        /// <param name="fAtmPress">大気圧</param>
        /// <param name="bRecalc">再計算を行うか</param>
        /// <param name="refMethodData">メソッドデータ</param>
        private void SetConfigInfo(float fOvenTemp, float fAtmPress, bool bRecalc,
            GCZMethodData refMethodData)
        {
            // All config values for the model, MS use, units and lines come from the method's own
            // config data.
            GCZConfigData refConfig = refMethodData.ConfigData;
            //Newと同じ様な物です
            EnumPressureUnitConverter pressureConv = new EnumPressureUnitConverter();
            // Stores the pressure unit code converted from the configured maximum pressure unit.
            this._gasPressUnit = (short)pressureConv.ToGCZUnit(refConfig.GCGeneral.PressUnitMax.PressUnit.GetEnumValue());

            //今はM型だけよ
            ModelTypeConverter modelConv = new ModelTypeConverter();
            // Converts the configured unit type to a numeric model code. The code is compared
            // below and stored in _gcType.
            short gcModel = (short)modelConv.ToNCBMUnitID(refConfig.GCInfo.UnitType.GetEnumValue());
            // Only this model value creates the instrument tool. For any other model, _gcInstTool2
            // stays null, and every BID pressure lookup and the ID_DISCHARGEDGASFLOW path then
            // depend on a null tool.
            if (4102 == gcModel)
            {
                //M型コンストラクタ
                this._gcInstTool2 = new GCInstTool2030();
            }//end if

            //注意！GC2030しかＭＳは使えません
            short useMS = System.Convert.ToInt16(refConfig.GCConfig.UseMS.GetBoolValue());

            // The injection calculators are rebuilt only when the model or the MS setting differs
            // from the stored values. After InitializeConfigInfo _useMS is -1, while the converted
            // bool is 0 or 1, so the first call always rebuilds.
            if ((_gcType != gcModel) || (_useMS != useMS))
            {
                for (int i = 0; i < 2; i++)
                {
                    this._injFlow[i] = new InjFlow2();
                }//end for

                //メンバ変数を設定に対して初期化
                this._useMS = useMS;
                this._gcType = gcModel;
                // Rebuilt calculators are flagged as needing flow initialization until
                // InitialSetting succeeds for each line.
                this._needFlowInitialize[0] = this._needFlowInitialize[1] = true;
            }//end if

            //ラインループ GC2030はライン0始まり
            for (int nLoss = 0; nLoss < 2; nLoss++)
            {
                int nLine = nLoss + 1;

                //ないラインがある場合
                if (refConfig.Modules.NumberOfLines.GetIntValue() < nLine)
                {
                    _existLine[nLoss] = 0;
                    continue;
                }//end if

                // Marked present before the detector lookups below, because
                // Get1stLineDischargedGasDetectorNo returns no BID for a line not marked present.
                _existLine[nLoss] = 1;

                //設定値取得
                DoubleFloatConverter converter = new DoubleFloatConverter();
                ELineNo lineNo = (ELineNo)nLine;
                GCLineModuleMethodData lineMethod = refMethodData.GetLineMethodData(lineNo);
                // The method's column geometry and type are applied to the injection calculator
                // with the oven temperature passed in.
                float fColumLength = converter.ToFloat(lineMethod.Column.Length.GetDoubleValue());
                float fColDiam = converter.ToFloat(lineMethod.Column.Diameter.GetDoubleValue());
                float fColThick = converter.ToFloat(lineMethod.Column.Thickness.GetDoubleValue());
                short nColumnType = (short)lineMethod.Column.ColumnType.GetEnumValue();
                //取得した値を設定
                this._injFlow[nLoss].SetColumnInfo(fOvenTemp, fColumLength, fColDiam, fColThick, nColumnType);

                short nInjType;
                short nFlowType;
                short nCGType;
                short nPrimaryPress;
                short nControlMode;
                // Reads the injector settings for this line; injector type, flow type and carrier
                // gas type go into SetInjInfo together with the atmospheric pressure.
                GetInjConfigInfo(nLine, refConfig, out nInjType, out nFlowType, out nCGType, out nPrimaryPress, out nControlMode);
                // fAtmPress is passed by ref and reused for later lines and for the AFT
                // calculators, so any replacement carries forward.
                AdjustAtmPress(refConfig, ref fAtmPress);
                this._injFlow[nLoss].SetInjInfo(nInjType, nFlowType, nCGType, fAtmPress);

                //ガス圧設定
                float fPx;
                short nPxMode;
                // GetConfigPx chooses the pressure mode from the AFT and detector config and
                // returns the matching outlet pressure for the injection side.
                GetConfigPx(nLine, refMethodData, out fPx, out nPxMode);
                this._injFlow[nLoss].Px = fPx;
                this._pxMode[nLoss] = (PxMode)nPxMode;
                // Resets the AFT type, restrictor count, AFT pressure mode and presence flags
                // before they may be rebuilt, so a line that left AFT mode loses its AFT flags.
                InitializeConfigInfoAFT((short)nLine);

                if ((PxMode.PX_AFT_NOTAPC == this._pxMode[nLoss]) || (PxMode.PX_AFT == this._pxMode[nLoss]))
                {
                    // AFT calculators are built only in the two AFT modes, with the same oven
                    // temperature, atmospheric pressure and carrier gas as the injection side.
                    this.SetAFTConfigInfo(nLine, fOvenTemp, fAtmPress, nCGType, refMethodData);

                    if (PxMode.PX_AFT_NOTAPC == this._pxMode[nLoss])
                    {
                        // The correction length needs the restrictor geometry, so it can only run
                        // after SetAFTConfigInfo.
                        this.SetColumnCorrectionLength(nLine);
                    }//end if

                }//end if

                // The constructor passes false and recalculates after InitialSetting instead.
                if (bRecalc == true)
                {
                    //計算
                    this.Recalculate(nLine, -1);
                }//end if

            }//end for
        }//end method

        /// <summary>小数点の指定により流動パラメータの丸め込み</summary>
        public void RoundValue(ref float fVal, float fStep)
        {
            // Rounds half away from zero to a multiple of fStep. Values far beyond the range of
            // long are not meaningful here.
            long iVal = 0;
            float fProtect = (float)0.5;

            // A step below the float epsilon leaves the value unchanged.
            if (fStep < DecimalPlacesService.FLOAT_EPSILON)
            {
                return;
            }//end if

            // C#の四捨五入と流量をミリで丸めた値、Recalculateで四捨五入されている値と
            // C言語の丸めとのズレ補正
            fStep =  ((long)(fStep * 1000 + 0.5) / (float)1000);

            // The step is first rounded to three decimals, then turned into a whole count of steps
            // per unit, e.g. 0.01 gives 100 and 0.1 gives 10. A step above 2 makes this count 0.
            int iStep = (int)(1 / fStep + 0.5);
            // Values down to minus epsilon count as positive. For example, 1.2345 with count 100
            // gives (long)(123.45 + 0.5) = 123, which becomes 1.23.
            if (-DecimalPlacesService.FLOAT_EPSILON < fVal)
            { // 正の場合
                iVal = (long)(fVal * iStep + fProtect);
            }
            else
            {  // 負の場合
                // Negative values subtract 0.5 before truncation, so they round away from zero:
                // -1.235 with count 100 gives (long)(-124.0) = -124, which becomes -1.24.
                iVal = (long)(fVal * iStep - fProtect);
            }//end if

            // Dividing by the count returns to the original scale as a multiple of the step.
            fVal = (float)iVal / (float)iStep;
        }//end method


        /// <summary>流量計算</summary>
        /// <param name="nLine">ラインの指定</param>
        /// <param name="calcMode">計算方法</param>
        private void Recalculate(int nLine, CalculateMode calcMode)
        {
            // Computed before the range check, but used only after both checks pass.
            int iLine = (nLine - 1);

            // An out-of-range or absent line asserts and returns without calculating.
            if (1 > nLine || 2 < nLine)
            {
                Trace.Assert(false, "指定ラインが存在しない");
                return;
            }//end if

            if (0 == this._existLine[iLine])
            {
                Trace.Assert(false, "指定ラインが存在しない");
                return;
            }//end if

            try
            {//インジェクション計算
                // Injection is solved first, because the AFT pass reads injection results, such as
                // the column flow in PX_AFT_NOTAPC mode.
                this._injFlow[iLine].Recalculate(calcMode);

                // AFT position 0 marks whether the line has any AFT calculators at all.
                if (this._existAFT[iLine, 0])
                {//AFT計算
                    // The AFT pass always runs with the carrier pressure fixed, whatever mode the
                    // caller passed for injection. RecalculateAFT switches to a fixed flow only in
                    // PX_AFT_NOTAPC mode.
                    RecalculateAFT(nLine, CalculateMode.PressCarrier);
                }//end if
            }
            catch (System.Exception e)
            {
                // Exceptions are only traced, so callers of Recalculate, including ChangeParameter
                // and the constructor, get no exception from a failed calculation.
                Trace.WriteLine(e.ToString());
            }//end catch

        }//end method

        /// <summary>抵抗管設定</summary>
        private void InitializeHTCTRestrict()
        {
            //抵抗管について調整値…とのこと
            _htctRestrictLength[0] = 4 * (float)0.01;
            // Fixed heart-cut restrictor dimensions scaled by 0.01, e.g. length 4 * 0.01 = 0.04
            // and diameter 17 * 0.01 = 0.17. Only CalcRecovery reads them.
            _htctRestrictLength[1] = 8 * (float)0.01;
            _htctRestrictLength[2] = 4 * (float)0.01;
            _htctRestrictLength[3] = 50 * (float)0.01;

            _htctRestrictDiam[0] = 17 * (float)0.01;
            _htctRestrictDiam[1] = (float)10.3 * (float)0.01;
            _htctRestrictDiam[2] = 28 * (float)0.01;
            _htctRestrictDiam[3] = (float)0.15;
            // Default room temperature for the recovery calculation, set again whenever the config
            // state is reset.
            this._roomTemp = 25;
        }//end method

        /// <summary>データ初期化</summary>
        private void InitializeConfigInfo()
        {
            // Resets the model, MS flag and units to values that make the next SetConfigInfo
            // rebuild the injection calculators.
            this._gcType = 0;
            this._useMS = -1;
            this._atmMode = 0;
            this._gasPressUnit = 0;

            // Every line starts absent, with no pressure mode and no pending flow initialization,
            // until SetConfigInfo reads the config.
            for (int i = 0; i < 2; i++)
            {
                short nLine = (short)(i + 1);

                this._pxMode[i] = PxMode.PX_NONE;
                this._needFlowInitialize[i] = false;
                this._existLine[i] = 0;

                InitializeConfigInfoAFT(nLine);

            }//end for
            // The heart-cut restrictor table and the room temperature are reset together with the
            // config state.
            InitializeHTCTRestrict();
        }//end method

        private void InitializeConfigInfoAFT(short nLine)
        {
            // An out-of-range line asserts and returns without resetting anything.
            if (1 > nLine || 2 < nLine)
            {
                Trace.Assert(false, "指定ラインが存在しない");
                return;
            }//end if

            //添え字調整
            short iLine = (short)(nLine - 1);

            // Restores the no-AFT state: type None, zero restrictors, PX_NONE, no presence flags
            // and APC port 0. The calculator objects themselves are kept.
            this._aftMode[iLine] = AFTType.None;
            this._aftRestrictNum[iLine] = 0;
            this._aftPxMode[iLine] = PxMode.PX_NONE;

            for (int i = 0; i < 3; i++)
            {
                this._existAFT[iLine, i] = false;
            }//end for
            this._aftAPCPort[iLine] = 0;
        }//end method

        /// <summary>コンフィグ流量GasFlow取得</summary>
        /// <param name="nLine">ラインの指定</param>
        /// <param name="config">コンフィグレーションの大本クラス</param>
        /// <param name="nInjType">NormalヘッドやMS直結などのNoneヘッドなどの指定</param>
        /// <param name="sFlowType">流量制御の種類(APCかNonAPCか)</param>
        /// <param name="sCarrierGasType">キャリアガスの種類</param>
        /// <param name="sPrimaryPressure">ガスの入り口での一次圧の抑制。</param>
        /// <param name="sControlMode">制御モード</param>        
        private void GetInjConfigInfo(int nLine, GCZConfigData config, out short nInjType, out short sFlowType,
            out short sCarrierGasType, out short sPrimaryPressure, out short sControlMode)
        {
            ELineNo lineNo = (ELineNo)nLine;
            GCLineModuleConfigData lineConfig = config.GetLineConfigData(lineNo);
            
            // The injector unit type from the line config is the injector type given to
            // SetInjInfo.
            nInjType = (short)lineConfig.Inj.UnitType.GetEnumValue();
            if (0 == nInjType)
            {
                // An injector type of 0 is replaced by 100 before it reaches SetInjInfo.
                nInjType = 100;
            }//end if
            
            sFlowType = (short)lineConfig.Inj.InjFlowCtrl.FlowType.GetEnumValue();
            // The carrier gas type and the primary pressure are read through their typed enum
            // wrappers and narrowed to short.
            sCarrierGasType = (short)((EnumDataSimple<CarGasType>)lineConfig.Inj.CarrierGasType).GetEnumValue();
            sPrimaryPressure = (short)((EnumDataSimple<PrimaryPressure>)lineConfig.Inj.InjFlowCtrl.FlowPrimPress).GetEnumValue();
            sControlMode = (short)lineConfig.Inj.ControlMode.GetIntValue();
        }//end method

        private void AdjustAtmPress(GCZConfigData config, ref float fAtmPress)
        {
            // Only overrides the value when compensation is disabled. When compensation is
            // enabled, the caller's value passes through, and in the constructor that value is
            // already the default.
            if (false == config.GCGeneral.EnableAtmComp.GetBoolValue())
            {
                fAtmPress = _default_AtmPress;
            }//end if
        }//end if

        /// <summary>Pxの取得</summary>
        /// <param name="nLine">ラインの指定</param>
        /// <param name="refMethod">メソッドデータ</param>
        /// <param name="fPx">ガス圧</param>
        /// <param name="nPxMode">ガス圧モード</param>        
        private void GetConfigPx(int nLine, GCZMethodData refMethod, out float fPx, out short nPxMode)
        {
            // Defaults of Px 0 and mode 0, so a line without AFT, MS or BID returns both as zero.
            fPx = 0;
            nPxMode = 0;

            ELineNo lineNo = (ELineNo)nLine;
            GCLineModuleConfigData lineConfig = refMethod.ConfigData.GetLineConfigData(lineNo);

            if (false == lineConfig.AFT.IsUsing())
            {  //流路切り替え弁がコンフィグ上なくてもMSがつながっていて直入している場合が有り得る。
                if ((lineNo == ELineNo.Line2) && (refMethod.ConfigData.GCConfig.UseMS.GetBoolValue()))
                {
                    fPx = _ms_Pfx;
                }//end if

                short nChNo = 0;
                // The lookup depends on _existLine, which SetConfigInfo has just set to 1 for this
                // line.
                Get1stLineDischargedGasDetectorNo(nLine, refMethod.ConfigData, out nChNo);
                if (0 < nChNo)
                {
                    fPx = GetBIDPress(nLine, nChNo, refMethod);
                    nPxMode = (short)PxMode.PX_BID;
                }//end if

                return;
            }//end if

            //MSの出力口になっている、もしくはMSが接続されてAPCポートに接続
            short nPortNo;
            // An AFT on no APC port means the BID gas port feeds it (PX_AFT_NOTAPC). The APC port index is
            // then 0, and Px stays 0 when no BID is present.
            if (FlowPort_General.None == lineConfig.AFT.APCPort.GetEnumValue())
            {//Gasポートに接続されている場合BIDを探す
                // Starts from zero, so an AFT on the gas port with no BID gets Px 0 and still
                // PX_AFT_NOTAPC.
                fPx = 0;
                nPortNo = 0;
                Get1stLineDischargedGasDetectorNo(nLine, refMethod.ConfigData, out nPortNo);
                if (0 < nPortNo)
                {//BIDが接続されている
                    fPx = GetBIDPress(nLine, nPortNo, refMethod);
                }//end if

                nPxMode = (short)PxMode.PX_AFT_NOTAPC;
                this._aftAPCPort[(nLine - 1)] = 0;
                return;
            }//end if

            //GCカラムポートに接続されている場合はAPC値
            GCLineModuleMethodData lineMethod = refMethod.GetLineMethodData(lineNo);
            // With an APC port, the method's AFT APC pressure becomes the injection outlet
            // pressure and the mode is PX_AFT.
            fPx = System.Convert.ToSingle(lineMethod.AFT.APCPressure.GetDoubleValue());
            nPxMode = (short)PxMode.PX_AFT;
            // Always 1 here, because this path is reached only when AFT is in use.
            this._aftAPCPort[(nLine - 1)] = lineConfig.AFT.IsUsing() == true ? (short)1 : (short)0;
        }//end method

        /// <summary>検出器ごとにガスポートにつながっている検出器の番号を調査する</summary>
        /// <param name="nLineNo">ラインの番号</param>
        /// <param name="config">コンフィグレーションの大本クラス</param>
        /// <param name="nChNo">検出器のチャンネル番号</param>
        private void Get1stLineDischargedGasDetectorNo(int nLineNo, GCZConfigData config, out short nChNo)
        {
            // Returns channel 0 when config is null or the line is absent.
            nChNo = 0;
            if (null == config)
            {
                return;
            }//end if

            if (1 != _existLine[nLineNo - 1])
            {
                return;
            }//end if

            ELineNo lineNo = (ELineNo)nLineNo;
            GCLineModuleConfigData lineConfig = config.GetLineConfigData(lineNo);
            List<DetModuleConfig> orderd = lineConfig.OrderdDets;
            // Takes the first BID in the line's ordered detector list. Its port enum value becomes
            // the channel number, and 0 means no BID was found.
            DetModuleConfig bidConfig = orderd.Find
                (
                    delegate(DetModuleConfig one)
                    {
                        return (one.UnitType.GetEnumValue() == Det_ID.BID);
                    }//end delegate
                );

            nChNo = bidConfig != null ? (short)bidConfig.Port.GetEnumValue() : (short)0;
        }//end method

        /// <summary>前流路CalFlowAux設定</summary>
        /// <param name="nLine">ラインの指定</param>
        /// <param name="fOvenTemp">オーブン温度</param>
        /// <param name="fAtmPress">大気圧</param>
        /// <param name="nCarrierGasType">キャリアガス種別</param>
        /// <param name="refMethod">メソッドデータ</param>
        private void SetAFTConfigInfo(int nLine, float fOvenTemp, float fAtmPress, short nCarrierGasType, GCZMethodData refMethod)
        {
            int iLine = (nLine - 1);
            // All three position calculators and both backflush calculators are replaced with
            // fresh instances, dropping any previous AFT state for the line.
            for (int iRestrict = 0; iRestrict < 3; iRestrict++)
            {
                this._aftFlow[iLine, iRestrict] = new InjFlow2();
            }//end for
            this._aftBFFlow[iLine] = new InjFlow2();
            this._aftBFResFlow[iLine] = new InjFlow2();

            ELineNo lineNo = (ELineNo)nLine;
            GCLineModuleConfigData lineConfig = refMethod.ConfigData.GetLineConfigData(lineNo);
            AFTType eAFTType = lineConfig.AFT.UnitType.GetEnumValue();
            // The AFT type is stored first, because GetParameter, ChangeParameter and
            // RecalculateAFT branch on it for BackFlash.
            this._aftMode[iLine] = eAFTType;

            short nRestrictNum = GetAFTRestrictNum(iLine, lineConfig);
            // BackFlash and Switch give 1 restrictor, HeartCut gives 2, Divider gives the
            // configured count.
            this._aftRestrictNum[iLine] = nRestrictNum;

            // A position is flagged present before it is set up. The loop stops at the first setup
            // call that returns false, and later positions stay unflagged.
            for (int i = 0; i < nRestrictNum; i++)
            {

                int iCh = i + 1;
                this._existAFT[iLine, i] = true;

                float fColLenght;
                float fColDiam;
                float fColThick;

                // Column type 1 is used for every AFT position.
                short nColumnType = 1;
                bool bHasElement = false;
                //第2カラムの情報を使用
                if (AFTType.Switch == eAFTType)
                {
                    // For the Switch type, the single position takes its geometry, including film
                    // thickness, from the method's second column.
                    GCLineModuleMethodData lineMethod = refMethod.GetLineMethodData(lineNo);
                    DoubleFloatConverter converter = new DoubleFloatConverter();
                    fColLenght = converter.ToFloat(lineMethod.AFT.Column2ndInfo.Length.GetDoubleValue());
                    fColDiam = converter.ToFloat(lineMethod.AFT.Column2ndInfo.Diameter.GetDoubleValue());
                    fColThick = converter.ToFloat(lineMethod.AFT.Column2ndInfo.Thickness.GetDoubleValue());
                }//end if
                else
                {
                    // Other types use the restrictor length and inner diameter from the config,
                    // with zero film thickness.
                    fColThick = 0;
                    GetRestrictorConfigInfo(nLine, refMethod.ConfigData, (short)iCh, out fColLenght, out fColDiam);
                }//end else

                bHasElement = this._aftFlow[iLine, i].SetColumnInfo(fOvenTemp, fColLenght, fColDiam, fColThick, nColumnType);
                if (false == bHasElement)
                {
                    break;
                }//end if

                short nInjType = 100;
                short nControlMode = 31;
                // Fixed injector type and control mode values are passed with the line's carrier
                // gas type and atmospheric pressure.
                bHasElement = this._aftFlow[iLine, i].SetInjInfo(nInjType, nControlMode, nCarrierGasType, fAtmPress);
                if (false == bHasElement)
                {
                    break;
                }//end if

                // Sets this position's outlet pressure, and may switch the whole line's AFT
                // pressure mode to PX_BID.
                SetAFTPx(nLine, iCh, fAtmPress, refMethod);

            }//end for

            //Backflushカラム
            if (this._pxMode[iLine] != PxMode.PX_AFT_NOTAPC)
            {
                // In PX_AFT mode, the backflush calculator is a deep copy of the injection
                // calculator with the backflush flag set. It therefore starts from the same column
                // and gas state as the injection calculator.
                this._aftBFFlow[iLine] = this._injFlow[iLine].CloneDeep();
                this._aftBFFlow[iLine].IsBackFlush = true;
            }//end if

            if (AFTType.BackFlash == eAFTType)
            {
                // For BackFlash, the backflush restrictor is a deep copy of position 0 made after
                // that position was configured, so it starts with the same geometry, gas and Px.
                this._aftBFResFlow[iLine] = this._aftFlow[iLine, 0].CloneDeep();
                this._aftBFResFlow[iLine].IsBackFlush = true;
            }//end if
        }//end method

        /// <summary>抵抗管部分の取得</summary>
        /// <param name="nLine">ラインの指定</param>
        /// <param name="config">コンフィグレーションの大本クラス</param>
        /// <param name="nCh">抵抗管の番号</param>
        /// <param name="fResLength">抵抗管長</param>
        /// <param name="fResDiameter">抵抗管内径</param>
        private void GetRestrictorConfigInfo(int nLine, GCZConfigData config, int nCh, out float fResLength, out float fResDiameter)
        {
            ELineNo lineNo = (ELineNo)nLine;
            GCLineModuleConfigData lineConfig = config.GetLineConfigData(lineNo);
            // Channel 3 and channel 2 select those restrictors; any other value, including 1,
            // reads restrictor 1.
            fResLength = nCh == 3 ? Convert.ToSingle(lineConfig.AFT.Restrictors.Restrictor3.Length.GetDoubleValue()) :
                nCh == 2 ? Convert.ToSingle(lineConfig.AFT.Restrictors.Restrictor2.Length.GetDoubleValue()) :
                Convert.ToSingle(lineConfig.AFT.Restrictors.Restrictor1.Length.GetDoubleValue());
            // The inner diameter is chosen with the same channel mapping as the length.
            fResDiameter = nCh == 3 ? Convert.ToSingle(lineConfig.AFT.Restrictors.Restrictor3.InnerDiameter.GetDoubleValue()) :
                nCh == 2 ? Convert.ToSingle(lineConfig.AFT.Restrictors.Restrictor2.InnerDiameter.GetDoubleValue()) :
                Convert.ToSingle(lineConfig.AFT.Restrictors.Restrictor1.InnerDiameter.GetDoubleValue());
        }//end method

        /// <summary>カラム補正内の計算 BIDモードのみ</summary>
        /// <param name="nLine">計算を行うライン</param>
        private void SetColumnCorrectionLength(int nLine)
        {
            // The range check only asserts; an out-of-range line continues to the array access
            // below.
            if (1 > nLine || 2 < nLine)
            {
                Trace.Assert(false, "指定ラインが存在しない");
            }//end if

            // An absent line leaves the correction length unchanged.
            if (1 != _existLine[nLine - 1])
            {
                return;
            }//end if

            int iLine = (nLine - 1);
            List<float> lstDiameter = new List<float>();
            List<float> lstLength = new List<float>();

            // Collects the configured restrictors' diameter and length in position order, so the
            // list index matches the restrictor number minus one.
            for (int i = 0; i < _aftRestrictNum[iLine]; i++)
            {
                lstDiameter.Add(_aftFlow[iLine, i].ColumnDiameter);
                lstLength.Add(_aftFlow[iLine, i].ColumnLength);
            }//end for

            NonAPCFlowCalculator calc = new NonAPCFlowCalculator();
            calc.SetColumnInfo(_injFlow[iLine].ColumnLength, _injFlow[iLine].ColumnDiameter, _injFlow[iLine].ColumnFilmThick);
            calc.SetRestrictInfo(lstLength, lstDiameter);
            // NonAPCFlowCalculator combines the injection column geometry with the restrictor
            // geometry. The result is stored on the injection calculator and read back through
            // ID_COLCORRECTLENGTH.
            _injFlow[iLine].ColumnCorrectLength = calc.CalcColumnCorrectionLength();
        }//end method

        /// <summary>AFTの流量計算</summary>
        /// <param name="nLine">計算及び制御を行うライン</param>
        /// <param name="calcMode">計算方法</param>
        private void RecalculateAFT(int nLine, CalculateMode calcMode)
        {
            if (1 > nLine || 2 < nLine)
            {
                Trace.Assert(false, "指定ラインが存在しない");
            }//end if

            int iLoss = (nLine - 1);

            // In PX_AFT_NOTAPC mode the restrictor flows are first derived from the injection
            // column flow, so each restrictor is then solved with its flow fixed instead of its
            // pressure.
            if (PxMode.PX_AFT_NOTAPC == this._pxMode[iLoss])
            {//BIDのみ
                SetNotAPCRestrictorFlow(nLine);
                calcMode = CalculateMode.FlowCarrier;
            }//end if

            // Each present position is recalculated and traced on its own, so one failure does not
            // stop the others.
            for (int i = 0; i < 3; i++)
            {
                if (this._existAFT[iLoss, i])
                {//前流路カラム流量出力計算
                    try
                    {
                        this._aftFlow[iLoss, i].Recalculate(calcMode);
                    }//end try
                    catch (System.Exception e)
                    {
                        Trace.WriteLine(e.ToString());
                    }//end catch
                }//end if
            }//end for

            if (this._existAFT[iLoss, 0])
            {
                try
                {//Backflushカラム流量計算
                    // Backflush calculators are always solved with carrier pressure fixed,
                    // whatever mode the caller passed. The backflush column is skipped in
                    // PX_AFT_NOTAPC mode.
                    if (PxMode.PX_AFT_NOTAPC != this._pxMode[iLoss])
                    {
                        this._aftBFFlow[iLoss].Recalculate(CalculateMode.PressCarrier);
                    }//end if

                    if (this._aftMode[iLoss] == AFTType.BackFlash)
                    {
                        this._aftBFResFlow[iLoss].Recalculate(CalculateMode.PressCarrier);
                    }//end if
                }//end try
                catch (System.Exception e)
                {
                    Trace.WriteLine(e.ToString());
                }//end catch
            }//end if

            return;
        }//end method

        /// <summary>APCポートに付いていない場合(スプリットレスへの流量供給)に抵抗管の環境から流量計算</summary>
        private void SetNotAPCRestrictorFlow(int nLine)
        {
            if (1 > nLine || 2 < nLine)
            {
                Trace.Assert(false, "指定ラインが存在しない");
            }//end if

            // An absent line leaves the restrictor flows unchanged.
            if (1 != _existLine[nLine - 1])
            {
                return;
            }//end if

            int iLine = (nLine - 1);
            List<float> lstLength = new List<float>();
            List<float> lstDiameter = new List<float>();

            // Restrictor geometry is collected in position order for the calculator below.
            for (int i = 0; i < _aftRestrictNum[iLine]; i++)
            {
                lstLength.Add(_aftFlow[iLine, i].ColumnLength);
                lstDiameter.Add(_aftFlow[iLine, i].ColumnDiameter);
            }//end for

            NonAPCFlowCalculator calc= new NonAPCFlowCalculator();
            calc.SetColumnInfo(_injFlow[iLine].ColumnLength, _injFlow[iLine].ColumnDiameter, _injFlow[iLine].ColumnFilmThick);
            calc.SetRestrictInfo(lstLength, lstDiameter);
            // Uses the column flow left by the injection Recalculate, which runs just before
            // RecalculateAFT.
            calc.ColFlow = _injFlow[iLine].CarrierFlow;
            for (int i = 0; i < _aftRestrictNum[iLine]; i++)
            {
                // CalcRestrictFlow returns a flow for each 1-based restrictor from the column flow
                // and the geometry.
                float fFlow = calc.CalcRestrictFlow(i + 1);
                // false means no recalculation here; RecalculateAFT solves the positions next with
                // flow fixed.
                this._aftFlow[iLine, i].ChangeCarrierFlow(fFlow, false);
            }//end for
        }//end method

        /// <summary>流量コンフィグ以外の流量関連項目を設定</summary>
        /// <param name="nLine">ラインの指定</param>
        /// <param name="refMethod">メソッドデータ</param>
        /// <remarks>流量情報を設定</remarks>
        private void InitialSettingAFT(short nLine, GCZMethodData refMethod)
        {
            int iLine = nLine - 1;

            ELineNo lineNo = (ELineNo)nLine;

            //流路部Method読み込み
            InjMethod injMethod = refMethod.InjsMethod.OfType<InjMethod>().FirstOrDefault(one => (one.GetLineNo() == lineNo));
            // Looks up this line's injection and AFT method entries. If either is missing, no AFT
            // setpoints are loaded and the method returns quietly.
            AFTMethod aftMethod = refMethod.AFTsMethod.OfType<AFTMethod>().FirstOrDefault(one => (one.GetLineNo() == lineNo));

            if ((null == injMethod) || (null == aftMethod))
            {
                return;
            }//end if

            DoubleFloatConverter converter = new DoubleFloatConverter();


            float fCarPress = 0;
            // In PX_AFT_NOTAPC mode the restrictors start at a carrier pressure of 0, and backflush is
            // not initialized, because no APC drives them.
            if (PxMode.PX_AFT_NOTAPC != this._pxMode[iLine])
            {
                // Only PX_AFT lines take the method's APC pressure as the restrictor inlet
                // pressure.
                fCarPress = converter.ToFloat(aftMethod.APCPressure.GetDoubleValue());
            }//end if

            // Sets the carrier pressure on each configured position through SetCarPress rather
            // than a Change call, so nothing is recalculated here.
            for (int i = 0; i < this._aftRestrictNum[iLine]; i++)
            {
                this._aftFlow[iLine, i].SetCarPress(fCarPress);
            }//end for

            if (PxMode.PX_AFT_NOTAPC != this._pxMode[iLine])
            {
                float fInjPress = converter.ToFloat(aftMethod.BackFlush.InjPressBF.GetDoubleValue());
                float fPx = converter.ToFloat(aftMethod.BackFlush.APCPressBF.GetDoubleValue());
                // The backflush column takes the backflush injection pressure as its inlet and the
                // backflush APC pressure as its outlet.
                this._aftBFFlow[iLine].SetCarPress(fInjPress);
                this._aftBFFlow[iLine].Px = fPx;

                if (AFTType.BackFlash == this._aftMode[iLine])
                {
                    // For BackFlash, the same backflush APC pressure is the backflush restrictor's
                    // inlet pressure.
                    this._aftBFResFlow[iLine].SetCarPress(fPx);
                }//end if
            }//end if
        }//end method

        /// <summary>重要成分回収率(HeartCut Time (Start - End))</summary>
        private bool CalcRecovery(short nLine, out float fRecovery)
        {
            bool res = false;
            int iLine = nLine - 1;
            fRecovery = 0;
            // Out-of-range or absent lines return false with recovery 0.
            if (1 > nLine || 2 < nLine)
            {
                Trace.Assert(false, "指定ラインが存在しない");
                return res;
            }//end if

            if (1 != _existLine[iLine])
            {
                Trace.Assert(false, "指定ラインが存在しない");
                return res;
            }//end if

            //重要成分回収率の計算
            IHeartCutFlowCalculator hcCalc = new HeartCutFlowCalculator();

            //処理中のラインとラインの第1カラムの情報
            float fColumLength = this._injFlow[iLine].ColumnLength;
            // The first column is the injection column. The second column below is AFT position 0,
            // which must exist for this line.
            float fColDiam = this._injFlow[iLine].ColumnDiameter;
            float fColThick = this._injFlow[iLine].ColumnFilmThick;
            hcCalc.Set1stColumnInfo(fColumLength, fColDiam, fColThick);

            //処理中のラインの第1流路のカラム情報
            float fColumn2Length = this._aftFlow[iLine, 0].ColumnLength;
            float fColumn2Diam = this._aftFlow[iLine, 0].ColumnDiameter;
            float fColumn2Thick = this._aftFlow[iLine, 0].ColumnFilmThick;
            hcCalc.Set2ndColumnInfo(fColumn2Length, fColumn2Diam, fColumn2Thick);

            //処理中のラインの抵抗管情報
            for (int i = 0; i < _htct_RestrictNum; i++)
            {
                // The four fixed heart-cut restrictors are passed with 1-based IDs 1 to 4.
                int id = i + 1;
                hcCalc.SetRestrictInfo((short)id, this._htctRestrictLength[i], this._htctRestrictDiam[i]);
            }//end for

            // Pressures, oven temperature, atmospheric pressure and gas type come from the
            // injection calculator as left by its last Recalculate.
            hcCalc.CarrierPress = this._injFlow[iLine].CarrierPress;
            hcCalc.APCPress = this._injFlow[iLine].Px;
            hcCalc.OvenTemp = this._injFlow[iLine].ColumnTemp;
            hcCalc.AtmPress = this._injFlow[iLine].AtmPress;
            hcCalc.GasType = this._injFlow[iLine].GasType;
            hcCalc.RoomTemp = _roomTemp;
            // Both detector pressures use the Px of AFT position 0.
            hcCalc.Det1Press = this._aftFlow[iLine, 0].Px;
            hcCalc.Det2Press = this._aftFlow[iLine, 0].Px;

            CalcResult calcRes = CalcResult.Failed; //E_CALC_ERR_EXECUTE
            // Only a result of 0 counts as success; any other code leaves recovery at 0 and
            // returns false.
            calcRes = (CalcResult)hcCalc.Recalculate();
            if (calcRes == 0)
            {//取得して良い
                fRecovery = hcCalc.Recovery;
                res = true;
            }//end if

            return res;
        }//end method

        private bool CalcDeadTime(short nLine, out float fDeadTime)
        {
            // Returns false with dead time 0 unless the line is valid, present and in PX_AFT mode.
            bool res = false;
            int iLine = nLine - 1;

            fDeadTime = 0;

            if (1 > nLine || 2 < nLine)
            {
                Trace.Assert(false, "指定ラインが存在しない");
                return res;
            }//end if

            if (1 != _existLine[iLine])
            {
                Trace.Assert(false, "指定ラインが存在しない");
                return res;
            }//end if

            // Dead time exists only for PX_AFT, because only that mode builds a backflush
            // column.
            if (PxMode.PX_AFT != _pxMode[iLine])
            {
                Trace.Assert(false, "バックフラッシュがない");
                return res;
            }//end if

            //設定値を取得
            float aftBFColumnLength = this._aftBFFlow[iLine].ColumnLength;
            // The backflush velocity from its last Recalculate; a negative value is expected here.
            float aftBFColumnVelocity = this._aftBFFlow[iLine].CarrierVelocity;

            //デットタイムの計算
            if ((0 < aftBFColumnLength) && (0 > aftBFColumnVelocity))
            {
                //線速度はカラム軸方向から測った場合-になる
                fDeadTime = (aftBFColumnLength * 100) / Math.Abs(aftBFColumnVelocity) / 60;
                // Dead time is the length times 100, divided by the absolute velocity, divided by
                // 60. For example, length 30 and velocity -50 give 30 * 100 / 50 / 60 = 1.0; zero
                // length or a non-negative velocity returns false with 0.
                res = true;
            }//end if

            return res;
        }//end 

        /// <summary>AFTの圧力設定</summary>
        /// <param name="nLine">ラインの指定</param>
        /// <param name="nRestrictNo">抵抗管の番号</param>
        /// <param name="fAtmPress">大気圧</param>
        /// <param name="refMethod">メソッドデータ</param>
        private void SetAFTPx(int nLine, int nRestrictNo, float fAtmPress, GCZMethodData refMethod)
        {
            int iLine = nLine - 1;
            int iRestrict = nRestrictNo - 1;

            float fPx = 0;
            short nPortNo = 0;
            // Looks up the line's BID on every call, so every position of the line gets the same
            // Px.
            Get1stLineDischargedGasDetectorNo(nLine, refMethod.ConfigData, out nPortNo);
            if (0 < nPortNo)
            {
                fPx = GetBIDPress(nLine, nPortNo, refMethod);
                // Finding a BID switches the whole line's AFT pressure mode to PX_BID. This flag
                // later selects the ID_DISCHARGEDGASFLOW and gas-type branches.
                _aftPxMode[iLine] = PxMode.PX_BID;
            }//end if
            
            // Without a BID the position's outlet pressure is 0.
            _aftFlow[iLine, iRestrict].Px = fPx;
        }//end method

        /// <summary>検出器のポートに接続されている時のガス圧力の取得</summary>
        /// <param name="nLine">ラインの指定</param>
        /// <param name="nChNo">検出器のチャンネル番号</param>
        /// <param name="refMethod">メソッドデータ</param>
        private float GetBIDPress(int nLine, int nChNo, GCZMethodData refMethod)
        {
            // The null check only asserts; the lookup and the tool call below still run.
            if ((null == refMethod) || (null == this._gcInstTool2))
            {
                Trace.Assert(false, "Null Reference");
            }//end if

            ELineNo lineNo = (ELineNo)nLine;
            GCLineModuleMethodData lineMethod = refMethod.GetLineMethodData(lineNo);
            List<DetMethod> orderd = lineMethod.OrderdDets;
            // Matches the method detector whose port number equals the channel. Its discharged gas
            // flow is turned into a pressure by the instrument tool.
            DetMethod det = orderd.Find
                (
                     delegate(DetMethod one)
                     {
                          return (int)one.GetPortNo() == nChNo;
                     }//end delegate
                );
            float dischargedFlow = System.Convert.ToSingle(det.DischGasFlow.GetDoubleValue());
            
            return this._gcInstTool2.CalcDischargedGasPressure(dischargedFlow);
        }//end method

        /// <summary>注入口から何本の流路が伸びているか</summary>
        /// <param name="nLine">ラインの指定</param>
        /// <param name="lineConfig">指定したラインのラインモジュールコンフィグ</param>
        /// <remarks>流路部分(前流路と言われたり後流路と言われたりバラバラでややこしい)で採用されている抵抗管の数を算出</remarks>
        private short GetAFTRestrictNum(int nLine, GCLineModuleConfigData lineConfig)
        {
            short nRestrictNum = 0;
            AFTType type = lineConfig.AFT.UnitType.GetEnumValue();

            // BackFlash and Switch use one restrictor, HeartCut two, and Divider the configured
            // count. Any other type asserts and returns 0, so that line gets no AFT positions.
            if (AFTType.BackFlash == type)
            {
                nRestrictNum = 1;
            }//end if
            else if (AFTType.HeartCut == type)
            {
                nRestrictNum = 2;
            }//end if
            else if (AFTType.Switch == type)
            {
                nRestrictNum = 1;
            }//end if
            else if (AFTType.Divider == type)
            {
                nRestrictNum = (short)lineConfig.AFT.Restrictors.NumberOfRestrictors.GetEnumValue();
            }//end if
            else
            {
                Trace.Assert(false, "ここにはこない");
            }//end else

            return nRestrictNum;
        }//end method

        #endregion 非公開メソッド
    }//end class
}//end namespace
