/*
 * Keeps the ReportDiff entries that ReportDiffCollectionFactory adds and then prunes with
 * RemoveSame; GetReportDiff reads them back filtered by operation.
 */
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// 差分を集めたコレクション
    /// </summary>
    public class ReportDiffCollection : List<ReportDiff>
    {
        /// <summary>
        /// 特定の差分を取得する
        /// </summary>
        /// <param name="operation">OperationEnum で取得対象を決める（Added、Changed、Deleted）</param>
        /// <returns>ReportDiffのコレクション</returns>
        public List<ReportDiff> GetReportDiff(OperationEnum operation)
        {
            // Order is kept. Each call reclassifies every entry through GetOperation, and asking
            // for Moved gives an empty list.
            return this.Where(diff => diff.GetOperation() == operation).ToList<ReportDiff>();
        }

        /// <summary>
        /// ReportDiffCollection オブジェクトに Addの作業を行う際に使用
        /// </summary>
        /// <param name="reportDiff">ReportDiffオブジェクト</param>
        /// <returns>1以上：追加成功。0以下：すでに登録済み</returns>
        public int AddReportDiff(ReportDiff reportDiff)
        {
            var count = this.Count;
            this.Add(reportDiff);

            // The result is the change in Count around Add; List<T>.Add appends on every call, so
            // this comes to 1.
            return this.Count - count;
        }

        /// <summary>
        /// 差分がない ReportDiff を削除します
        /// </summary>
        public void RemoveSame()
        {
            this.RemoveAll(delegate(ReportDiff data)
                {
                    // Only Changed entries whose first old and first new parameters share an ID
                    // are candidates for removal; Added and Deleted entries are always kept.
                    if (data.GetOperation() == OperationEnum.Changed && data.OldData[0].ID == data.NewData[0].ID)
                    {
                        // An entry is removed when its formatted tooltip equals the text creator's
                        // raw changed text.
                        return data.GetToolTip() == data.TextCreator.GetChanged(data.OldData, data.NewData);
                    }

                    return false;
                });
        }
    }
}
