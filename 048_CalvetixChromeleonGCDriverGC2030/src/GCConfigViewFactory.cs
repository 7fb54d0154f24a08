/*
 * Builds the configuration window for a GC2030 configuration, as a wizard when the configuration
 * is still default and as a dialog otherwise. Pages are added in order: General, Modules, Lines
 * (only when a map is given) and Signal. Each page is paired with an action run on entering it and
 * a transition action run on leaving it. Start page, help, caption and configuration are set only
 * after every page exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.ConfigUI;
using Calvetix.ChromeleonGCDriver.GC2030.Configuration;

namespace Calvetix.ChromeleonGCDriver.GC2030.ConfigUI
{
    public class GCConfigViewFactory : IConfigViewFactory<GCConfig>
    {
        #region IConfigViewFactory<GCConfig> メンバ

        public Form Create(GCConfig configToBeUpdated, Calvetix.ChromeleonGCDriver.Configuration.ISendReceiveService sendReceiveService, Dictionary<int, String> map)
        {
            // ウイザードとダイアログの切り替え
            IConfigViewPageEditable configView;
            // A default configuration means the wizard, and this one flag also sets the General
            // page's mode and its transition action below.
            bool iswizard = configToBeUpdated.IsDefault;
            if (!iswizard)
            {
                configView = new ConfigDialogView();
            }
            else
            {
                configView = new ConfigWizardView();
            }

            // General ページ
            string generalPageKey = "General";
            var config = (IConfiguration)configToBeUpdated;
            var generalPage = new GCGeneralConfigPage(config, iswizard, sendReceiveService);
            generalPage.Visible = true;

            // Auto-configuration is created in both cases but used only as the wizard's transition
            // out of General; the dialog uses GeneralSettingsUpdateAction instead.
            var autoConfig = new PerformAutoConfigAction(generalPage, sendReceiveService, config);
            // 子画面遷移処理は、Wizardと設定Dialogで異なる
            IPageTransitionAction childTransition;
            if (iswizard)
            {
                childTransition = autoConfig;
            }
            else
            {
                childTransition = new GeneralSettingsUpdateAction(generalPage);
            }

            var generalEnterAction = new GCGeneralPageEnterAction(generalPage, sendReceiveService, configToBeUpdated);
            configView.AddPage(generalPage, generalPageKey, generalEnterAction, childTransition);

            // Module ページ
            var moduleView = new SingleCombinedModuleConfig(config);
            moduleView.Visible = true;
            configView.AddPage(moduleView, "Modules", new UpdateConfigUIAction(moduleView), new UCConfigPageDeviceLeaveAction(moduleView));

            // Line(cm site) ページ
            if (map != null)
            {
                // Without a map the Lines page is skipped, so the view then holds three pages
                // instead of four.
                var cmLineSettings = new CmLineSettings(configToBeUpdated, map);
                configView.AddPage(cmLineSettings, "Lines", new InitializeNameSettingsAction(cmLineSettings, configToBeUpdated), new NotifyDeviceNameChangeAction(configToBeUpdated));
            }

            // Signal ページ
            var signalConfigPage = new GCSignalsConfigPage(configToBeUpdated);
            signalConfigPage.Visible = true;
            configView.AddPage(signalConfigPage, "Signal", new GCSignalPageEnterAction(signalConfigPage), new NothingPageTransitionAction());

            // ダイアログ共通の設定
            configView.SetStartPage(generalPageKey);
            configView.SetHelpService(new GC2030PageHelpService(configToBeUpdated.PackageKey));
            // configViewのキャプション
            if (!iswizard)
            {
                // Only the dialog gets the general config caption from resources.
                configView.SetCaption(Calvetix.ChromeleonGCDriver.GC2030.ConfigUI.Properties.Resources.GeneralConfigCaption);
            }
            configView.SetConfiguration(config);

            // The view is returned through an as cast, so a view type that is not a Form would
            // come back as null.
            return configView as Form;
        }

        #endregion
    }
}
