using System.Collections.Generic;

namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// 変更前と変更後を比較するかを決定するインターフェイス
    /// </summary>
    public interface ICheckModifiedSame
    {
        /// <summary>
        /// 変更前と変更後を比較するかを決定する
        /// </summary>
        /// <param name="oldParameterCollection">変更前のパラメータ</param>
        /// <param name="newParameterCollection">比較対象のパラメータ</param>
        /// <returns>True:変更前と変更後が同じ、 False:同じではない</returns>
        bool CheckModifiedOrSame(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection);
    }
}
