/*
 * Page-transition action that, when run, tells the configuration page given at construction to
 * update its general settings.
 */
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    /// <summary>
    /// ページ遷移アクションを表すインターフェースの実装クラス
    /// 全般設定の遷移アクション
    /// </summary>
    public class GeneralSettingsUpdateAction : IPageTransitionAction
    {
        /// <summary>
        /// コンフィグレーションページ
        /// </summary>
        private IConfigPageAutoConfig _configPage = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="configPage">コンフィグレーションページ</param>
        public GeneralSettingsUpdateAction( IConfigPageAutoConfig configPage ) {
            _configPage = configPage;
        }

        /// <summary>
        /// 指定されたアクションを実行する
        /// </summary>
        public bool Execute()
        {
            // Execute returns true whenever UpdateGeneralSettings returns normally, so this action
            // never blocks the transition; only an exception stops it.
            this._configPage.UpdateGeneralSettings();
            return true;
        }
    }
}
