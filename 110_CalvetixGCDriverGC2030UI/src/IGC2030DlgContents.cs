namespace Calvetix.GCDriver.GC2030UI
{
    /// <summary>
    /// ダイアログに表示する内容のインターフェイス
    /// </summary>
    public interface IGC2030DlgContents
    {
        /// <summary>
        /// ダイアログタイトル
        /// </summary>
        string DlgTitle { get; set; }

        /// <summary>
        /// 画面の入力チェック
        /// </summary>
        /// <returns>true:正常、false:異常</returns>
        bool ValidateUI();

        /// <summary>
        /// ヘルプ
        /// </summary>
        /// <returns>対応(True)非対応(False)</returns>
        bool ShowHelp();
    }
}
