using System.Collections.Generic;

namespace Calvetix.BELRARO.DataHelper.AuditTrail
{
    /// <summary>
    /// 監査証跡に記録すべき、コレクション内のパラメータに差異があるか確認する(変更・追加・削除)
    /// </summary>
    public interface ICheckModifiedSame
    {
        /// <summary>
        /// 変更があるか調べる
        /// </summary>
        /// <param name="oldParameterCollection">1つ前のコレクション</param>
        /// <param name="newParameterCollection">現在のコレクション</param>
        /// <returns>変更の有無</returns>
        bool CheckModifiedOrSame(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection);
    }
}
