using System.Collections.Generic;
using System.Globalization;

namespace Calvetix.SystemCheck.HtmlCreator
{

    /// <summary>
    /// Html作成クラスを含めたインターフェース
    /// </summary>
    public interface IHtmlFactory
    {
        /// <summary>
        /// ドキュメント作成
        /// </summary>
        string Create();

        /// <summary>
        /// ファイルロード時にサポートしているカルチャリストを取得する
        /// </summary>
        List<CultureInfo> AvailableCultures { get;}

        /// <summary>
        /// カルチャ設定
        /// </summary>
        void SetCulture(CultureInfo culture);
    }
}
