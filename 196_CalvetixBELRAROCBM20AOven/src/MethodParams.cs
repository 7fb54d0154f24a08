/*
 * Translates column oven method data to and from CBM parameter codes, choosing the parameter map
 * and the temperature code by module port. LoadParameterMap loads the resource map for ports A to
 * D and stores that port's temperature code in _idxOVENT. The four complex-parameter overrides all
 * read that code. They encode "temperature control off" as value 0 and "on" as the integer
 * temperature, so the on/off flag and the set-point travel together in one parameter. ModulePort
 * has to be set before LoadParameterMap runs, or the map and code will not match the port.
 */
namespace Calvetix.BELRARO.CBM20A.Oven
{
    using System.Collections.Generic;
    using Calvetix.BELRARO.CBM20A.CbmNet;
    using LCPAR = Calvetix.LCDriver.CbmNet.LCPAR;
    using Calvetix.BELRARO.CBM20A.CommonData;

    /// <summary>
    /// カラムオーブンのメソッドパラメータクラス
    /// </summary>
    internal class MethodParams : CbmParamManager<MethodData>
    {
        #region Variables
        /// <summary>
        /// インデックス
        /// </summary>
        private const int IDX_OVENT = 49;	// カラムオーブン温度設定
        private const int IDX_BOVENT = 176;  // カラムオーブン温度設定（モジュールB）
        private const int IDX_COVENT = 177;  // カラムオーブン温度設定（モジュールC）
        private const int IDX_DOVENT = 178;  // カラムオーブン温度設定（モジュールD）
        private const int IDX_CTOSEL = 277;  // ｶﾗﾑｵｰﾌﾞﾝ温度選択

        /// <summary>
        /// Read only by LoadParameterMap, so changing it later has no effect until the map is
        /// loaded again.
        /// </summary>
        private EnumModulePort _modulePort;
        /// <summary>
        /// Shared by every complex-parameter method below. It starts as the port A code (49) and
        /// only changes when LoadParameterMap handles ports B to D.
        /// </summary>
        private short _idxOVENT = IDX_OVENT;
        #endregion

        #region Methods
        /// <summary>
        /// パラメーターマップのロードを行います。
        /// </summary>
        protected override void LoadParameterMap()
        {
            // A port outside A to D loads no map and leaves _idxOVENT at its previous value.
            switch (this.ModulePort)
            {
                // OvenA
                case EnumModulePort.A:
                {
                    base.LoadParameterMap(ValDat.OvenA_MethodParamMap.ResourceManager);
					_idxOVENT = IDX_OVENT;
					break;
                }

                case EnumModulePort.B:
                {
                    base.LoadParameterMap(ValDat.OvenB_MethodParamMap.ResourceManager);
                    _idxOVENT = IDX_BOVENT;
					break;
                }
                case EnumModulePort.C:
                {
                    base.LoadParameterMap(ValDat.OvenC_MethodParamMap.ResourceManager);
                    _idxOVENT = IDX_COVENT;
					break;
                }
                case EnumModulePort.D:
                {
                    base.LoadParameterMap(ValDat.OvenD_MethodParamMap.ResourceManager);
                    _idxOVENT = IDX_DOVENT;
					break;
                }
            }
        }

        /// <summary>
        /// 複合的なパラメーターを GetParameter で返却する場合に実装します。
        /// </summary>
        /// <param name="id">取得対象の ID</param>
        /// <param name="src">プロパティ値を取得するための参照データ</param>
        /// <returns>ChemstationLCParameter を返却します。対象が無い場合は null を返却します。</returns>
        protected override LCPAR GetComplexParam(string id, MethodData src)
        {
            // Both IDs resolve to the same single code because the flag and the temperature share
            // one encoded value.
            if (id == "Temperature" ||
                id == "UseTemperatureControl")
            {
                // With UseTemperatureControl true and Temperature 40.7, the cast truncates and
                // Value is 40. With the flag false, Value is 0 whatever the temperature is.
                return new LCPAR()
                {
                    Code = (short)_idxOVENT,
                    Value = src.UseTemperatureControl ? (int)src.Temperature : 0
                };
            }

            return null;
        }

        /// <summary>
        /// 複合的なパラメーターを GetParameters で返却する場合に実装します。
        /// </summary>
        /// <param name="src">プロパティ値を取得するための参照データ</param>
        /// <param name="lcparams">Chemstation の構造体リスト</param>
        protected override void GetComplexParams(MethodData src, List<LCPAR> lcparams)
        {
            // Adds exactly one entry per call, encoded the same way as GetComplexParam.
            LCPAR lcparam = new LCPAR();
            lcparam.Code = _idxOVENT;
            lcparam.Value = src.UseTemperatureControl ? (int)src.Temperature : 0;
            lcparams.Add(lcparam);
        }

        /// <summary>
        /// 複合的なパラメーターを SetParameter で設定する場合に実装します。
        /// </summary>
        /// <param name="dst">プロパティ値を格納するデータ</param>
        /// <param name="param">Chemstation の構造体</param>
        /// <returns>設定した場合のみ true</returns>
        protected override bool SetComplexParam(MethodData dst, LCPAR param)
        {
            // Any other code leaves dst untouched and returns false.
            if (param.Code == _idxOVENT)
            {
                // Zero means off, and Temperature keeps its previous value. A set-point of exactly
                // 0 therefore reads back as "control off".
                if (param.Value == 0)
                {
                    dst.UseTemperatureControl = false;
                }
                else
                {
                    dst.UseTemperatureControl = true;
                    // A value of 40 becomes 40.0f. No fractional part can come back through this
                    // path.
                    dst.Temperature = (float)param.Value;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 複合的なプロパティ値を CBM チャンネルから取得する場合に実装します。
        /// </summary>
        /// <param name="dst">プロパティ値を格納するデータ</param>
        /// <param name="cbm">プロパティ値の取得元となる CBM チャンネル</param>
        protected override void UpdateComplexValues(MethodData dst, ICbmConnection cbm)
        {
            // Reads the live value from the connection and decodes it with the same zero-means-off
            // rule as SetComplexParam.
            var Val = cbm.Par.GetValue(_idxOVENT);
            if (Val == 0)
            {
                dst.UseTemperatureControl = false;
            }
            else
            {
                dst.UseTemperatureControl = true;
                dst.Temperature = Val;
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// ポート指定
        /// </summary>
        public EnumModulePort ModulePort
        {
            get
            {
                return _modulePort;
            }
            set
            {
                _modulePort = value;
            }
        }
        #endregion
    }
}
