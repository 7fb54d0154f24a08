/*
 * Translates UVD method settings for module port A or B between MethodData and the coded
 * parameters the module uses. LoadParameterMap picks the resource map for the chosen port and
 * switches four parameter codes to that port's set, so ModulePort must be set before it runs.
 * GetComplexParam and GetComplexParams turn wavelength mode, polarity, cell temperature and
 * recycle settings into LCPAR code/value pairs. SetComplexParam and UpdateComplexValues reverse
 * that mapping, either from a single notified parameter or from values read through the
 * connection. Cell temperature and the recycle settings each pack two properties into one value,
 * and both read paths decode them the same way.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.UVD.ValDat;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// UVD のパラメータ設定クラス。
    /// </summary>
    internal class MethodParams : CbmParamManager<MethodData>
    {
        /// <summary>
        /// Parameter codes for port A and port B. Each pair names the same setting on the two
        /// ports, and LoadParameterMap copies one set into the working fields below.
        /// </summary>
        private const int IDX_ADUAL = 71;
        private const int IDX_BDUAL = 105;
        private const int IDX_APOL = 27;
        private const int IDX_BPOL = 44;
        private const int IDX_ACELLT = 28;
        private const int IDX_BCELLT = 45;
        private const int IDX_ASVLVL = 154;
        private const int IDX_BSVLVL = 162;

        //--------------------------------------------------
        // field
        //--------------------------------------------------	
        short _idxDUAL = IDX_ADUAL;
        /// <summary>
        /// Working codes used by every conversion method. They start with the port A set and change
        /// only when LoadParameterMap runs.
        /// </summary>
        short _idxPOL = IDX_APOL;
        short _idxCELLT = IDX_ACELLT;
        short _idxSVLVL = IDX_ASVLVL;

        /// <summary>
        /// モジュールポートを設定／取得します。
        /// </summary>
        public EnumModulePort ModulePort
        {
            set
            {
                _modulePort = value;
            }
            get
            {
                return _modulePort;
            }
        }

        private EnumModulePort _modulePort;

        /// <summary>
        /// パラメータマップをロードする処理をオーバーライド。
        /// </summary>
        protected override void LoadParameterMap()
        {
            // Any port other than A or B loads no map and leaves the working codes as they were.
            switch (ModulePort)
            {
                case EnumModulePort.A:
                    base.LoadParameterMap(UvdA_MethodParamMap.ResourceManager);
                    _idxDUAL = IDX_ADUAL;
                    _idxPOL = IDX_APOL;
                    _idxCELLT = IDX_ACELLT;
                    _idxSVLVL = IDX_ASVLVL;
                    break;
                case EnumModulePort.B:
                    base.LoadParameterMap(UvdB_MethodParamMap.ResourceManager);
                    _idxDUAL = IDX_BDUAL;
                    _idxPOL = IDX_BPOL;
                    _idxCELLT = IDX_BCELLT;
                    _idxSVLVL = IDX_BSVLVL;
                    break;
            }
        }

        /// <summary>
        /// 項目名に対応したパラメータ値を取得する処理をオーバーライド。
        /// </summary>
        /// <param name="id">CodeInfo.PlugIn.xml に記載されている項目名。</param>
        /// <param name="src">LcSystem から渡されるメソッドに対応したパラメータ値が格納されたクラス。</param>
        /// <returns>項目名に対応したパラメータ値。</returns>
        protected override LCPAR GetComplexParam(string id, MethodData src)
        {
            // Each handled id returns one LCPAR for the current port's code, and any id not
            // handled here returns null.
            if (id == "WavelengthMode")
            {
                return new LCPAR()
                {
                    Code = _idxDUAL,
                    Value = (float)src.Dual
                };
            }
            if (id == "Polarity")
            {
                return new LCPAR()
                {
                    Code = _idxPOL,
                    Value = (float)src.PolarityValue
                };
            }
            // Both ids map to one code because a single value carries both settings: 0 means
            // temperature control is off, and any other value is the set temperature. For example,
            // control on at 40 sends 40, while control off sends 0 whatever CellTemperature holds.
            if (id == "CellTemperature" || id == "UseTemperatureControl")
            {
                return new LCPAR()
                {
                    Code = _idxCELLT,
                    Value = (src.UseTemperatureControl) ? (float)src.CellTemperature : (float)0
                };
            }
            // Recycle mode and threshold share one code. Recycle sends 0, Drain sends 1, and
            // RecycleDrain sends the threshold itself, so a threshold of 30 sends 30.
            if (id == "RecycleThresholdLevel" || id == "RecycleMode")
            {
                LCPAR param = new LCPAR();
                param.Code = _idxSVLVL;
                switch (src.RecycleMode)
                {
                    case MethodData.EnumRecycleMode.Recycle:
                        param.Value = (float)0;
                        break;
                    case MethodData.EnumRecycleMode.Drain:
                        param.Value = (float)1;
                        break;
                    case MethodData.EnumRecycleMode.RecycleDrain:
                        param.Value = (float)src.RecycleThresholdLevel;
                        break;
                }
                return param;
            }
            return null;
        }

        /// <summary>
        /// 独自ロジックのパラメータ値を取得する処理をオーバーライド。
        /// UI で入力された波長モード、極性、セル温度、リサイクル設定を
        /// モジュール／コントローラに渡す値の型に変換する処理。
        /// </summary>
        /// <param name="src">LcSystem から渡されるメソッドに対応したパラメータ値が格納されたクラス。</param>
        /// <param name="lcparams">モジュール／コントローラに渡す値の型に変換されたパラメータ値が格納されるコレクション。</param>
        protected override void GetComplexParams(MethodData src, List<LCPAR> lcparams)
        {
            // Adds all four coded parameters to lcparams in a fixed order, using the same encoding
            // as GetComplexParam.
            LCPAR dualparam = new LCPAR();
            dualparam.Code = _idxDUAL;
            dualparam.Value = (float)src.Dual;
            lcparams.Add(dualparam);

            LCPAR pol_param = new LCPAR();
            pol_param.Code = _idxPOL;
            pol_param.Value = src.PolarityValue;
            lcparams.Add(pol_param);

            LCPAR cellt_param = new LCPAR();
            cellt_param.Code = _idxCELLT;
            cellt_param.Value = (src.UseTemperatureControl) ? (float)src.CellTemperature : (float)0;
            lcparams.Add(cellt_param);

            LCPAR level_param = new LCPAR();
            level_param.Code = _idxSVLVL;
            switch (src.RecycleMode)
            {
                case MethodData.EnumRecycleMode.Recycle:
                    level_param.Value = (float)0;
                    break;
                case MethodData.EnumRecycleMode.Drain:
                    level_param.Value = 1;
                    break;
                case MethodData.EnumRecycleMode.RecycleDrain:
                    level_param.Value = (float)src.RecycleThresholdLevel;
                    break;
            }
            lcparams.Add(level_param);
        }

        /// <summary>
        /// モジュールから通知された値に対し独自ロジック分の値をクラスに反映する処理をオーバーライド。
        /// モジュールから通知された波長モード、極性、セル温度、リサイクル設定を
        /// 各プロパティ値に反映します。
        /// </summary>
        /// <param name="dst">LcSystem から渡されるメソッドに対応したパラメータ値が格納されたクラス。</param>
        /// <param name="param">モジュールから通知された該当するパラメータ値が格納されたクラス。</param>
        /// <returns>獲得できれば true、獲得できなければ false。</returns>
        protected override bool SetComplexParam(MethodData dst, LCPAR param)
        {
            // Only the four port-specific codes are consumed here, and any other code returns
            // false.
            if (param.Code == _idxDUAL)
            {
                dst.Dual = (int)param.Value;
                return true;
            }
            else if (param.Code == _idxPOL)
            {
                dst.PolarityValue = (int)param.Value;
                return true;
            }
            else if (param.Code == _idxCELLT)
            {
                // A value of 0 is read as control off and leaves CellTemperature unchanged. Any
                // nonzero value switches control on and becomes the temperature.
                if (param.Value == 0)
                {
                    dst.UseTemperatureControl = false;
                }
                else
                {
                    dst.UseTemperatureControl = true;
                    dst.CellTemperature = param.Value;
                }
                return true;
            }
            else if (param.Code == _idxSVLVL)
            {
                // Decodes the shared recycle value: 0 gives Recycle, 1 gives Drain, and anything
                // else is taken as a RecycleDrain threshold. For example, a notified 30 sets
                // RecycleDrain with a threshold of 30.
                if (param.Value == 0)
                {
                    dst.RecycleMode = MethodData.EnumRecycleMode.Recycle;
                }
                else if (param.Value == 1)
                {
                    dst.RecycleMode = MethodData.EnumRecycleMode.Drain;
                }
                else
                {
                    dst.RecycleMode = MethodData.EnumRecycleMode.RecycleDrain;
                    dst.RecycleThresholdLevel = param.Value;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// メソッドの各プロパティの値を更新する
        /// </summary>
        /// <param name="dst">更新するメソッド</param>
        /// <param name="cbm">CbmConnection</param>
        protected override void UpdateComplexValues(MethodData dst, ICbmConnection cbm)
        {
            // The recycle code is read back the same way as in SetComplexParam.
            dst.Dual = (int)cbm.Par.GetValue(_idxDUAL);
            // Each value is fetched from cbm.Par by the current port's code and decoded like
            // SetComplexParam. The temperature check below uses the same rule, where 0 means
            // control is off.
            dst.PolarityValue = (int)cbm.Par.GetValue(_idxPOL);
            float cellt = cbm.Par.GetValue(_idxCELLT);
            if (cellt == 0)
            {
                dst.UseTemperatureControl = false;
            }
            else
            {
                dst.UseTemperatureControl = true;
                dst.CellTemperature = cellt;
            }
            // In the Recycle and Drain branches, RecycleThresholdLevel keeps its previous value,
            // and only a RecycleDrain reading overwrites it.
            float svlvl = cbm.Par.GetValue(_idxSVLVL);
            if (svlvl == 0)
            {
                dst.RecycleMode = MethodData.EnumRecycleMode.Recycle;
            }
            else if (svlvl == 1)
            {
                dst.RecycleMode = MethodData.EnumRecycleMode.Drain;
            }
            else
            {
                dst.RecycleMode = MethodData.EnumRecycleMode.RecycleDrain;
                dst.RecycleThresholdLevel = svlvl;
            }
        }
    }
}
