using System.Windows.Forms;
using VerifyTool.ApplicationLayer;
using VerifyTool.InfrastructureLayer;

namespace VerifyTool
{
    /// <summary>
    /// ユーザインターフェースのインターフェースを表す。
    /// </summary>
    interface IUserInterface
    {
        /// <summary>
        /// 照合対象オブジェクトを登録する。
        /// </summary>
        /// <param name="verifyApplication">照合対象オブジェクト。</param>
        void SetVerifyApplication(VerifyApplication verifyApplication);

        /// <summary>
        /// 取得情報オブジェクトを登録する。
        /// </summary>
        /// <param name="productInfoApplication">取得情報オブジェクト。</param>
        void AddProductInfoApplication(ProductInfoApplication productInfoApplication);

        /// <summary>
        /// ツールを起動する。
        /// </summary>
        void Execute(string[] args);

        /// <summary>
        /// メッセージを表示する。
        /// </summary>
        /// <param name="message">メッセージ内容。</param>
        /// <param name="errorLevel">エラーレベル。</param>
        void ShowError(string message, ErrorLevel errorLevel);
    }
}
