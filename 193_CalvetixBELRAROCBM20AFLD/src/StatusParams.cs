/*
 * Fills a StatusData snapshot from a CBM connection for a fluorescence detector on module port A
 * or B. LoadParameterMap picks that port's status parameter map and the parameter indices for cell
 * temperature and wavelength mode. UpdateComplexValues then reads those indices through cbm.Par to
 * derive values that are more than a direct copy.
 */
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.FLD.ValDat;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    public class StatusParams : CbmParamManager<StatusData>
    {
        #region プロパティ定義

        /// <summary>
        /// セル温度パラメータ インデックス
        /// </summary>
        private int _idxCELLT = 28;

        /// <summary>
        /// 波長変更モード インデックス
        /// </summary>
        private int _idxRFMODE = 254;

        /// <summary>
        /// モジュールポート
        /// </summary>
        private EnumModulePort _modulePort;

        /// <summary>
        /// モジュールポート
        /// </summary>
        public EnumModulePort ModulePort
        {
            get { return _modulePort; }
            set { _modulePort = value; }
        }
        #endregion

        #region 定数定義
        /// <summary>
        /// セル温度・波長変更モードパラメータ インデックス
        /// </summary>
        private const int IDX_ACELLT = 193,
                          IDX_BCELLT = 261,
                          IDX_PAR_ACELLT = 28,
                          IDX_PAR_BCELLT = 45,
                          IDX_PAR_ARFMODE = 254,
                          IDX_PAR_BRFMODE = 257;
        #endregion

        #region パラメータデータ更新抽象メソッドの実装
        /// <summary>
        /// パラメータデータのロード
        /// </summary>
        protected override void LoadParameterMap()
        {
            // ModulePort must be set before this runs. Any value other than A or B loads no map
            // and leaves the indices at their initial 28 and 254, which are the port A values.
            switch (ModulePort)
            {
                case EnumModulePort.A:
                    LoadParameterMap(FldA_StatusParamMap.ResourceManager);
                    _idxCELLT = IDX_PAR_ACELLT;
                    _idxRFMODE = IDX_PAR_ARFMODE;
                    break;
                case EnumModulePort.B:
                    LoadParameterMap(FldB_StatusParamMap.ResourceManager);
                    _idxCELLT = IDX_PAR_BCELLT;
                    _idxRFMODE = IDX_PAR_BRFMODE;
                    break;
            }
        }

        /// <summary>
        /// 複雑な値の更新 デリゲートメソッド
        /// </summary>
        protected override void UpdateComplexValues(StatusData dst, Calvetix.BELRARO.CBM20A.CbmNet.ICbmConnection cbm)
        {
            //セル温度設定値による温調ON/OFFの判定
            float acelt = cbm.Par.GetValue(_idxCELLT);
            // A cell temperature set point of exactly 0 means temperature control is off. Any
            // other value, such as 40, turns it on.
            if (acelt == 0)
            {
                //温調OFF
                dst.UseTemperatureControl = false;
            }
            else
            {
                //温調ON
                dst.UseTemperatureControl = true;
            }

            // The raw set point is kept as the cell temperature whether or not control is on, so
            // an off state stores 0.
            dst.CellTemperature = acelt;
            // The int cast truncates the float parameter toward zero, so 1.9 becomes 1.
            dst.WavelengthMode = (int)cbm.Par.GetValue(_idxRFMODE);
            // This is true only when the channel 1 emission wavelength already held in dst is
            // exactly 0.0.
            dst.EmissionWavelength1_ZeroOrder = dst.EmissionWavelength1 == 0.0d;
        }
        #endregion
    }
}
