namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    /// <summary>
    /// デフォルトのコンフィグ画面製作クラス
    /// </summary>
    public class DefaultConfigControlFactory : IConfigControlFactory
    {
        #region IConfigControlFactory メンバ

        /// <summary>
        /// ラック画面を作る
        /// </summary>
        /// <returns>ラック画面</returns>
        public IRackControlUI CreateRackControl()
        {
            // 実装なし
            return null;
        }

        /// <summary>
        /// デモ画面を作る
        /// </summary>
        /// <returns>デモ画面</returns>
        public IInstrumentsControlUI CreateDemoControl()
        {
            // 実装なし
            return null;
        }

        #endregion
    }
}
