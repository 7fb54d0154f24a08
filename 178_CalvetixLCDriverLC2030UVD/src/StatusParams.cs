/*
 * Reads detector status values from a CBM parameter block into StatusData, loading a
 * resource-based parameter map and then deriving the values that need extra handling. Cell
 * temperature and dual-wavelength mode are read by index.
 */
using Calvetix.LCDriver.CbmNet;

namespace Calvetix.LCDriver.LC2030.UVD
{
    /// <summary>
    /// 　検出器ステータスを取得するパラメータを管理するクラスです。
    /// </summary>
    class StatusParams : CbmParamManager<StatusData>
    {
    #region member variable
        private const int IDX_ACELLT = 193;//セル温度
        /// <summary>
        /// These indexes start at the parameter constants and are set to them again whenever the
        /// map is loaded.
        /// </summary>
        private int _idxCELLT = IDX_PAR_ACELLT;
        private const int IDX_PAR_ACELLT = 28;//セル温度
        private int _idxDUAL = IDX_PAR_ADUAL;
        private const int IDX_PAR_ADUAL = 71;//2波長検出
    #endregion

    #region methods
        protected override void LoadParameterMap()
        {
            LoadParameterMap(ValDat.UvdA_StatusParamMap.ResourceManager);
            this._idxCELLT = (int)IDX_PAR_ACELLT;
            this._idxDUAL = (int)IDX_PAR_ADUAL;
        }
    #endregion
    #region UpdateComplexValues(StatusData dst, ICbmConnection cbm)
        protected override void UpdateComplexValues(StatusData dst, ICbmConnection cbm)
        {
            //温調装置情報を更新する
            float cellt = cbm.Par.GetValue(_idxCELLT);
            // An exact zero reading is treated as no temperature controller, and any other value
            // as a connected one; either way the raw value is stored as the set temperature.
            if (cellt == 0)
            {
                dst.UseTemperatureControl = false;
            }
            else
            {
                dst.UseTemperatureControl = true;
            }

            dst.CellTemperature = cellt;

            // The float is truncated to int, and the Dual setter adds 1, so a raw value of 0 gives
            // WavelengthMode 1 and 1 gives 2.
            dst.Dual = (int)cbm.Par.GetValue(_idxDUAL);
        }
    #endregion
    }
}
