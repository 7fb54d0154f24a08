/*
 * Builds the method parameter mapping table by handing the Syscon_MethodParamMap resources to the
 * base CbmParamManager loader.
 */
using Calvetix.BELRARO.CBM20A.CbmNet;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    /// <summary>
    /// システムコントローラメソッドを扱うクラス
    /// </summary>
    internal class MethodParams : CbmParamManager<MethodData>
    {
        /// <summary>
        /// パラメータマッピングテーブルを作成する。
        /// </summary>
        protected override void LoadParameterMap()
        {
            base.LoadParameterMap(Calvetix.BELRARO.CBM20A.SystemController.ValDat.Syscon_MethodParamMap.ResourceManager);
        }
    }
}
