namespace Calvetix.GCDriver.HS10
{
    /// <summary>
    /// HS10 設定ダイアログに載る画面（タイトルとヘルプ）
    /// </summary>
    public interface IHS10DlgContents
    {
        /// <summary>
        /// ダイアログのタイトル
        /// </summary>
        string DlgTitle { get; set; }

        /// <summary>
        /// 画面のヘルプを表示する。表示できた場合 true
        /// </summary>
        bool ShowHelp();
    }
}
