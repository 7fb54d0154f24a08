namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    /// <summary>
    /// 何も処理を行わないコンフィグ画面の遷移開始時、処理失敗時の
    /// 動作を定義するクラス。
    /// </summary>
    public class NothingPageTransitionAction : IPageTransitionAction
    {
        #region IPageTransitionAction メンバー

        /// <summary>
        /// 何も処理を行わない
        /// </summary>
        /// <returns>常に true</returns>
        public bool Execute()
        {
            return true;
        }
        #endregion
    }
}
