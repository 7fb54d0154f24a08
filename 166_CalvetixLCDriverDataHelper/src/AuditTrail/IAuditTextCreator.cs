using System.Collections.Generic;

namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// Audit Trailで使用するテキストを生成する機能を提供するクラスのインターフェイス
    /// </summary>
    public interface IAuditTextCreator
    {
        /// <summary>
        /// 追加されたことを示すテキストのみ返却します。
        /// </summary>
        /// <param name="parameterCollection">ParameterDataのコレクション</param>
        /// <returns>追加されたことを示すテキスト</returns>
        string GetAdded(List<ParameterData> parameterCollection);

        /// <summary>
        /// 削除されたことを示すテキストを返却します。
        /// </summary>
        /// <param name="parameterCollection">ParameterDataのコレクション</param>
        /// <returns>削除されたことを示すテキスト</returns>
        string GetDeleted(List<ParameterData> parameterCollection);

        /// <summary>
        /// 変更前の情報と変更後の情報のテキストを返却します。
        /// </summary>
        /// <param name="oldParameterCollection">変更前のParameterDataのコレクション</param>
        /// <param name="newParameterCollection">変更後のParameterDataのコレクション</param>
        /// <returns>変更前の情報と変更後の情報のテキスト</returns>
        string GetChanged(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection);
    }
}
