using System.Collections.Generic;

namespace Calvetix.BELRARO.DataHelper.AuditTrail
{
    /// <summary>
    /// Rowコレクションの更新状態を提供する
    /// </summary>
    public interface IRowCheckList
    {
        /// <summary>
        /// Rowコレクションの更新状態を提供する
        /// </summary>
        /// <param name="oldData">前データ</param>
        /// <returns>Row単体のデータ変更点情報</returns>
        ReportDiff CreateDiff(RowData oldData);

        /// <summary>
        /// Rowコレクションの更新状態を提供する<br/>
        /// MarkedAsCreatedを考慮しない更新情報
        /// </summary>
        /// <returns>行更新情報リスト</returns>
        List<ReportDiff> CreateDiffNoMarkedAsCreated();
    }
}
