/*
 * Binds CbmParamManager for MethodData to the Syscon_MethodParamMap resource, which it hands to
 * the base overload of LoadParameterMap when the override runs.
 */
#region Using

using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CBM20A.SystemController.ValDat;

#endregion

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    internal class MethodParams : CbmParamManager<MethodData>
    {
        /// <summary>
        /// メソッドに保存するパラメータIDとメンバ変数の対応表を読み込みます。
        /// </summary>
        protected override void LoadParameterMap()
        {
            base.LoadParameterMap( Syscon_MethodParamMap.ResourceManager );
        }
    }
}
