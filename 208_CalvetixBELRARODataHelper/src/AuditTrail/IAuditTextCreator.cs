using System.Collections.Generic;

namespace Calvetix.BELRARO.DataHelper.AuditTrail
{
    /// <summary>
    /// 監査証跡内容をフォーマットする
    /// </summary>
	public interface IAuditTextCreator
	{
        /// <summary>
        /// 追加された行の文字列
        /// </summary>
        /// <param name="parameterCollection">ニューコレクション</param>
        /// <returns>文字列</returns>
		string GetAdded(List<ParameterData> parameterCollection);

        /// <summary>
        /// 削除された行の文字列
        /// </summary>
        /// <param name="parameterCollection">オールドコレクション</param>
        /// <returns>文字列</returns>
        string GetDeleted(List<ParameterData> parameterCollection);

        /// <summary>
        /// 変更された行の文字列
        /// </summary>
        /// <param name="oldParameterCollection">オールドコレクション</param>
        /// <param name="newParameterCollection">ニューコレクション</param>
        /// <returns>文字列</returns>
        string GetChanged(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection);
	}
}
