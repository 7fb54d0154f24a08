/*
 * Command-line front end for the verification run. The constructor reads the arguments once to
 * decide whether output is shown, and Execute dispatches on the second argument. "/Verify" runs
 * the VerifyApplication given through SetVerifyApplication, exports the report and, unless display
 * is off, opens it in Notepad. SetVerifyApplication must be called before Execute with "/Verify";
 * otherwise an ErrorException is thrown. ShowError follows the same display switch.
 */
using System.Diagnostics;
using VerifyTool.ApplicationLayer;
using VerifyTool.InfrastructureLayer;
using System.Windows.Forms;
using System.Collections.Generic;

namespace VerifyTool
{
    /// <summary>
    /// CUIクラス
    /// </summary>
    public class CUI : IUserInterface
    {
        /// <summary>
        /// 検証アプリケーション
        /// </summary>
        private VerifyApplication _verifyApplication;

        /// <summary>
        /// 通番表記
        /// </summary>
        private string _snExpression;

        /// <summary>
        /// テキスト表示フラグ
        /// </summary>
        private bool _showText = true;

        /// <summary>
        /// 製品情報アプリケーション集合
        /// </summary>
        private List<ProductInfoApplication> _productInfoApplicationCollection = new List<ProductInfoApplication>();

        /// <summary>
        /// 通番表記の初期化
        /// </summary>
        /// <param name="snExpression">通番表記</param>
        public void SetSNExpression(string snExpression)
        {
            _snExpression = snExpression;
        }

        /// <summary>
        /// 検証アプリケーションの設定
        /// </summary>
        /// <param name="verifyApplication">検証アプリケーション</param>
        public void SetVerifyApplication(VerifyApplication verifyApplication)
        {
            _verifyApplication = verifyApplication;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="args">コマンドライン引数</param>
        public CUI(string[] args)
        {
            // With zero or one argument, _showText keeps its default of true.
            if (args == null || args.Length <= 1)
            {
                return;
            }

            // The match is exact and case-sensitive. For example, {"tool", "/Verify",
            // "/NoDisplay"} gives false, while {"tool", "/Verify"} or a third argument of
            // "/nodisplay" gives true.
            _showText = args.Length < 3 || args[2] != "/NoDisplay";
        }

        /// <summary>
        /// 実行
        /// </summary>
        /// <param name="args">コマンドライン引数</param>
        public void Execute(string[] args)
        {
            if (args == null || args.Length <= 1)
            {
                return;
            }

            string command = args[1];
            // Only "/Verify" does anything; any other command is silently ignored. The pass/fail
            // value from ExecuteandExport is discarded here.
            switch (command)
            {
                case "/Verify":
                    this.ExecuteandExport();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 実行とエクスポート
        /// </summary>
        /// <returns>検証結果(true:合格、false:不合格)</returns>
        private bool ExecuteandExport()
        {
            // 例外チェック
            if (_verifyApplication == null)
            {
                // The precondition is that SetVerifyApplication was called with a non-null
                // instance.
                throw new ErrorException(MessageResources.ErrorMsg_FatalError);
            }

            // 検証実行
            _verifyApplication.Verify();

            // エクスポート
            var reportCurrent = _verifyApplication.GetCurrentResult();
            // The current result is read before exporting, and Export returns the report file path
            // that Notepad then opens.
            var reportPath = _verifyApplication.Export();
            if (_showText)
            {
                System.Diagnostics.Process.Start("notepad.exe", reportPath);
            }

            // Returns true for pass and false for fail, taken from the result read before export.
            return reportCurrent.GetTotalResult();
        }

        /// <summary>
        /// 製品情報の追加
        /// </summary>
        /// <param name="productInfoApplication">製品情報アプリケーション</param>
        public void AddProductInfoApplication(ProductInfoApplication productInfoApplication)
        {
            _productInfoApplicationCollection.Add(productInfoApplication);
        }

        /// <summary>
        /// エラー情報の表示
        /// </summary>
        /// <param name="message">エラー情報</param>
        /// <param name="errorLevel">エラーレベル</param>
        public void ShowError(string message, ErrorLevel errorLevel)
        {
            // When "/NoDisplay" was given, errors are dropped without any message box.
            if (!_showText)
            {
                return;
            }

            // エラーメッセージを表示する
            MessageBox.Show(errorLevel.ToString() + ": " + message);
        }
    }
}
