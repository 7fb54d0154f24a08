/*
 * Reads a string resource by the name of the member a lambda refers to, so Get(() =>
 * Messages.Title) looks up the key "Title". The lookup always uses the invariant culture, so the
 * neutral resource text is returned whatever the current UI culture is.
 */
namespace Calvetix.GCInfrastructureServices
{
    using System;
    using System.Text;
    using System.Globalization;
    using System.Linq.Expressions;
    using System.Resources;

    /// <summary>
    /// 言語依存しない文字列取得クラス
    /// </summary>
    public class InvariantCultureStringGetter
    {
        #region メンバ変数
        /// <summary>
        /// リソースマネージャ―
        /// </summary>
        private ResourceManager _manager;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="manager">メッセージリソースのオブジェクト</param>
        public InvariantCultureStringGetter(ResourceManager manager)
        {
            _manager = manager;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 文字列取得メソッド
        /// </summary>
        /// <typeparam name="T">式の戻り値の型</typeparam>
        /// <param name="expression">リソース情報の参照式</param>
        /// <returns>メッセージリソースに登録されている文字列</returns>
        public string Get<T>(Expression<Func<T>> expression)
        {
            // プロパティ名取得関数生成
            PropertyNameGetter nameGetterObj = new PropertyNameGetter();

            // プロパティ名取得
            string propertyName = nameGetterObj.GetName(expression);

            // リソースから取得
            string result = _manager.GetString(propertyName, CultureInfo.InvariantCulture);

            // リソースに存在しないか、NULL値の場合
            if (result == null)
            {
                // A name with no resource entry gives null from GetString, which is turned into an
                // empty string so callers never receive null.
                return string.Empty;
            }

            return result;
        }
        #endregion
    }
}
