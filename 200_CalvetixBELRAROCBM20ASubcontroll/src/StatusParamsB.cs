/*
 * Reads the B-type sub-controller's status into StatusData through the base class and the SubconB
 * parameter map alone; unlike the A-type manager, it adds no solenoid valve values.
 */
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.Subcontroller.ValDat;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
    #region [class StatusParamsB]
    /// <summary>
    /// ステータス情報パラメータマネージャ（B装置）
    /// </summary>
    public class StatusParamsB : CbmParamManager<StatusData>
    {
        #region [Method Define]
        /// <summary>
        /// [Override] パラメータマップを設定する
        /// </summary>
        protected override void LoadParameterMap()
        {
            // The map resource alone decides which controller values fill which StatusData
            // members.
            this.LoadParameterMap(SubconB_StatusParamMap.ResourceManager);
        }
        #endregion
    }
    #endregion
}
