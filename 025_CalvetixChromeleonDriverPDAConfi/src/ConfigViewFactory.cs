/*
 * Builds the configuration window: a step-by-step wizard on first setup, otherwise a dialog, and
 * each holds a General page and a Signal page. The constructor parses the configuration XML once
 * into a DDKConfig. Both pages and the view receive that same object, so edits made on one page
 * show on the other and in the view's result. Each call to Create builds fresh pages and a fresh
 * view.
 */
using Calvetix.ChromeleonDriver.CMConfigurationUI;
using Dionex.Chromeleon.DDK;
using System.Windows.Forms;

namespace Calvetix.ChromeleonDriver.PDA.Configuration
{
    class ConfigViewFactory
    {

        private DDKConfig _configuration;
        private DDKSendReceiveService _sendRecieveService;
        private bool _firstTime;

        public ConfigViewFactory(string configuration, IConfigDriverExchange configDriverExchange, bool firstTime)
        {
            _configuration = new DDKConfig(configuration);
            _sendRecieveService = new DDKSendReceiveService(configDriverExchange);
            _firstTime = firstTime;
        }

        public IConfigView Create()
        {
            //CMConfigurationUIクラス
            IConfigViewBuilding configView;
            if (_firstTime)
            {
                configView = new ConfigWizardView();
            }
            else
            {
                configView = new ConfigDialogView();
            }
            var generalPage = new GeneralPage(_configuration, _firstTime);
            generalPage.SetSendReceiveService(_sendRecieveService);
            generalPage.Visible = true;

            var signalsConfigPage = new SignalsConfigPage();
            signalsConfigPage.DDKConfiguration = _configuration;
            signalsConfigPage.Visible = true;

            configView.SetConfiguration(_configuration);
            configView.SetHelpService(new PageHelpService());
            configView.SetCaption(Properties.Resources.Caption_Config);
            configView.AddPage(generalPage, "General", new NothingPageTransitionAction(), new GeneralPageLeaveAction(generalPage));
            configView.AddPage(signalsConfigPage, "Signal", new SignalPageEnterAction(signalsConfigPage), new NothingPageTransitionAction());
            configView.SetStartPage("General");
            // The window size comes from the General page's minimum size, so the Signal page is
            // shown in the same area.
            configView.SetPageSize(generalPage.MinimumSize.Width, generalPage.MinimumSize.Height);
            return configView as IConfigView;
        }
    }
}
