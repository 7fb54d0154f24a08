using System.Resources;

using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// データ情報表示リソーステーブルを操作するクラス
    /// </summary>
    class StatusResources : UCResources<StatusData, StatusPropertyManager>
    {
        #region Constractor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StatusResources()
            : base()
        {
        }
        #endregion Constractor
    }
}
