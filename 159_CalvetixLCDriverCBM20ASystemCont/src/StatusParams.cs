/*
 * Maps CBM module parameters onto StatusData. Most fields are filled through the Syscon status
 * parameter map resource, while the two RID status values are read directly from the module's
 * monitor.
 */
using Calvetix.LCDriver.CbmNet;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    public class StatusParams : CbmParamManager<StatusData>
    {
        /// <summary>
        /// パラメータテーブルをロードする
        /// CBMのパラメータとLCDriverのパラメータを関連付ける
        /// C#側で演算が必要な値について、CBM×1000倍の値を返す変数を使用する
        /// </summary>
        protected override void LoadParameterMap()
        {
            LoadParameterMap(ValDat.Syscon_StatusParamMap.ResourceManager);
        }

        /// <summary>
        /// 値の型変換ができないインスタンスに対して、モジュールから取得した値を使用して、
        /// クラスを更新する
        /// </summary>
        /// <param name="dst"></param>
        /// <param name="cbm"></param>
        protected override void UpdateComplexValues(StatusData dst, ICbmConnection cbm)
        {
            // Cast to int before storing, since StatusData keeps both RID statuses as int.
            dst.RidStatus1 = (int)cbm.Mon.RIDASTATUS;
            dst.RidStatus2 = (int)cbm.Mon.RIDBSTATUS;
        }
    }
}
