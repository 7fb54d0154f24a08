using System.Collections.Generic;

namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// 比較対象の行を記憶して、それと差分を判定していく
    /// </summary>
    public interface IRowCheckList
    {
        /// <summary>
        /// 引数のデータと比較して ReportDiff オブジェクトを返却する
        /// </summary>
        /// <param name="oldData">比較対象の行データ</param>
        /// <returns>ReportDiff オブジェクト</returns>
        ReportDiff CreateDiff(RowData oldData);

        /// <summary>
        /// Key比較時にKeyが存在していない（新規にKeyが作成された）
        /// </summary>
        /// <returns>差分情報</returns>
        List<ReportDiff> CreateDiffNoMarkedAsCreated();
    }
}
