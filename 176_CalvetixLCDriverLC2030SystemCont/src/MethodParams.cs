/*
 * Gives CbmParamManager its parameter map for MethodData by loading it from the
 * Syscon_MethodParamMap resource set when the base calls LoadParameterMap.
 */
using Calvetix.LCDriver.LC2030.SystemController.ValDat;
using Calvetix.LCDriver.CbmNet;

namespace Calvetix.LCDriver.LC2030.SystemController
{
    /// <summary>
    /// Methodパラメータマップ情報
    /// [CbmParamManager]継承クラス化
    /// </summary>
    class MethodParams : CbmParamManager<MethodData>
    {
        /// <summary>
        /// パラメータマップ情報の読み込み
        /// </summary>
        protected override void LoadParameterMap()
        {
            base.LoadParameterMap(Syscon_MethodParamMap.ResourceManager);
        }
    }
}
