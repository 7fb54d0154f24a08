/*
 * Page-transition action that rebuilds the page's config UI and returns true.
 */
namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
    public class UpdateConfigUIAction : IPageTransitionAction
    {
        private IConfigPageUC _configPage;

        /// <summary>
        /// ConfigUIの読込
        /// (デバイス名編集タブで、接続可能台数の値が更新された場合を想定)
        /// </summary>
        /// <param name="configPage"></param>
        public UpdateConfigUIAction(IConfigPageUC configPage)
        {
            _configPage = configPage;
        }


        public bool Execute()
        {
            // No null check is made here, so the action must be built with a page.
            _configPage.InitializeUCConfigUI();

            return true;
        }
    }
}
