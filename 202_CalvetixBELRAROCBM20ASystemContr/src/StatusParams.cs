/*
 * Parameter manager for StatusData: its LoadParameterMap override fills the base class's data map
 * from the Syscon_StatusParamMap resources, using the base overload that takes a ResourceManager.
 */
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.SystemController.ValDat;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    /// <summary>状態取得ParamManagerクラス</summary>
    public class StatusParams : CbmParamManager<StatusData>
    {
        /// <summary>データをDataMapにロード</summary>
        protected override void LoadParameterMap()
        {
            base.LoadParameterMap(Syscon_StatusParamMap.ResourceManager);
        }
    }
}
