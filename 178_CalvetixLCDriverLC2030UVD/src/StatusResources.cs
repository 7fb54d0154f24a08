using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.UVD
{
    /// <summary>
    /// 検出器固有のステータスを扱うクラスです。
    /// </summary>
    class StatusResources : UCResources<StatusData, StatusPropertyManager>
    {

    #region ctor(s)
        /// <summary>
        /// 基本コンストラクタ。
        /// </summary>
        public StatusResources()
        {
        }
    #endregion
    }
}
