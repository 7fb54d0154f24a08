/*
 * Builds the configuration UI for an HS-20 instrument from configuration XML. Create picks the
 * wizard or the dialog view and derives a configuration from the XML through the default
 * configuration. It then adds the General and Modules pages, which share that configuration
 * object. The general page also shares the send/receive service, the signal converter and the rack
 * settings factory with its transition action. If the XML cannot become a configuration, the view
 * is returned with no pages, start page, help service or configuration set.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMConfigurationUI;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonGCDriver.HS20.Configuration
{
    /// <summary>
    /// Builds the HS-20 configuration views: the wizard for a new instrument, the dialog otherwise,
    /// each with the General and Modules pages.
    /// </summary>
    public class HS20ConfigViewFactory : IConfigViewFactory
    {
        private readonly IConfiguration _defaultConfig;

        public HS20ConfigViewFactory(IConfiguration defaultConfig)
        {
            _defaultConfig = defaultConfig;
        }

        public IConfigView Create(string configurationXML, ISendReceiveService sendReceiveService, bool isWizard)
        {
            IConfigViewBuilding configView = isWizard ? (IConfigViewBuilding)new HS20ConfigWizardView() : new ConfigDialogView();

            IConfiguration config;
            if (!_defaultConfig.TryCreateChanged(configurationXML, out config))
            {
                return configView as IConfigView;
            }

            IConverterSignalSettings converter = new ConverterSignalSettings();
            IRackSettingsFactory rackSettingsFactory = new NullRackSettingsFactory();

            HS20GeneralConfigPage pageGeneral = new HS20GeneralConfigPage(config, isWizard, sendReceiveService, converter, rackSettingsFactory);
            // In the wizard, the General page's second transition action runs auto-configuration
            // through the send/receive service; in the dialog it only updates the general
            // settings. Its first action does nothing.
            configView.AddPage(pageGeneral, "General", new NothingPageTransitionAction(),
                isWizard ? (IPageTransitionAction)new PerformAutoConfigAction(pageGeneral, sendReceiveService, config, converter, rackSettingsFactory)
                         : new GeneralSettingsUpdateAction(pageGeneral));

            HS20ConfigModuleList pageModules = new HS20ConfigModuleList(config, new DefaultConfigModuleImage());
            configView.AddPage(pageModules, "Modules", new UpdateConfigUIAction(pageModules), new NothingPageTransitionAction());

            // The start page is named by the same string passed to AddPage above, so the two must
            // stay in step.
            configView.SetStartPage("General");
            configView.SetHelpService(new HS20PageHelpService());
            if (!isWizard)
            {
                configView.SetCaption(HS20Config.DRIVER_NAME + " Configuration");
            }
            configView.SetConfiguration(config);

            return configView as IConfigView;
        }
    }
}
