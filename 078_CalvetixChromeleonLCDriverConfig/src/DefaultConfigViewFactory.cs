/*
 * Builds the configuration view for an instrument from configuration XML, as either a wizard or a
 * dialog. Create turns the XML into a changed configuration through the default configuration,
 * then adds pages in a fixed order: General, Instruments if a demo control exists, Modules, Rack
 * if a rack control exists, and Signal. Each page is registered with two transition actions. In
 * wizard mode, the General page's second action runs auto-configuration against the instrument; in
 * dialog mode it only updates the general settings. The constructor stores its arguments, and
 * every Create call reuses them.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
	public class DefaultConfigViewFactory : IConfigViewFactory
	{
		#region Constructor
		public DefaultConfigViewFactory(IPageHelpService helpSerivce, Calvetix.ChromeleonLCDriver.AbstructInstrument.IConfiguration defaultConfiguration, string caption,
			IConfigControlFactory configControlFactory, IConfigModuleImage configModuleImage, List<string> ignoreModelNameList)
		{
			_defaultConfig = defaultConfiguration;
			_caption = caption;
			_configControlFactory = configControlFactory;
			_configModuleImage = configModuleImage;
			_helpSerivce = helpSerivce;
			_ignoreModelNameList = ignoreModelNameList;
		}
		#endregion

		#region IConfigViewFactory メンバ

		public IConfigView Create(string configurationXML, ISendReceiveService sendReceiveServiceService, bool isWizard)
		{
			// The view type is chosen first so that both modes receive the same page sequence; it
			// is built through IConfigViewBuilding and returned as IConfigView.
			IConfigViewBuilding newConfigurationDialog = (isWizard) ? (IConfigViewBuilding)new ConfigWizardView() : new ConfigDialogView();
			Calvetix.ChromeleonLCDriver.AbstructInstrument.IConfiguration changedConfiguration;
			// If the XML cannot be turned into a changed configuration, no pages, caption or
			// configuration are set, and the empty view is still returned.
			if (_defaultConfig.TryCreateChanged(configurationXML, out changedConfiguration))
			{
				//General
				GeneralConfigPage generalPage = new GeneralConfigPage(changedConfiguration, isWizard, sendReceiveServiceService, _ignoreModelNameList);
				generalPage.Visible = true;
				// The auto-config action shares generalPage and changedConfiguration, so the
				// results it writes land in the same object that every later page edits.
				PerformAutoConfigAction autoConfigAction = new PerformAutoConfigAction(generalPage, sendReceiveServiceService, changedConfiguration, _ignoreModelNameList);
				newConfigurationDialog.AddPage(generalPage, "General", new NothingPageTransitionAction(), (isWizard) ? (IPageTransitionAction)autoConfigAction : new GeneralSettingsUpdateAction(generalPage));
				//Instrument
				IInstrumentsControlUI instrumentsControlUI = _configControlFactory.CreateDemoControl();
				// A null demo control simply leaves the Instruments page out; the remaining pages
				// are still added.
				if (instrumentsControlUI != null)
				{
					InstrumentsConfigPage instrumentsPage = new InstrumentsConfigPage(changedConfiguration, instrumentsControlUI, isWizard);
					instrumentsPage.Visible = true;
					newConfigurationDialog.AddPage(instrumentsPage, "Instruments", new UpdateConfigUIAction(instrumentsPage), new UCConfigPageDeviceLeaveAction(instrumentsPage));
				}

				//Modules
				ConfigModuleList moduleList = new ConfigModuleList(changedConfiguration, _configModuleImage);
				moduleList.Visible = true;
				newConfigurationDialog.AddPage(moduleList, "Modules", new UpdateConfigUIAction(moduleList), new NothingPageTransitionAction());

				//Rack
				IRackControlUI rackControlUI = _configControlFactory.CreateRackControl();
				// As with Instruments, the Rack page exists only when the factory returns a rack
				// control.
				if (rackControlUI != null)
				{
					RackConfigControl rackPage = new RackConfigControl(changedConfiguration, rackControlUI);
					rackPage.Visible = true;
					newConfigurationDialog.AddPage(rackPage, "Rack", new UpdateConfigUIAction(rackPage), new UCConfigPageDeviceLeaveAction(rackPage));
				}
				//Signal
				SignalsConfigPage signalsPage = new SignalsConfigPage(false);
				// Unlike the other pages, the signals page receives its configuration through a
				// property rather than its constructor.
				signalsPage.DDKConfiguration = changedConfiguration;
				signalsPage.Visible = true;
				newConfigurationDialog.AddPage(signalsPage, "Signal", new SignalPageEnterAction(signalsPage), new NothingPageTransitionAction());
				// The name must match the "General" string passed to AddPage above.
				newConfigurationDialog.SetStartPage("General");
				if (_helpSerivce != null)
				{
					newConfigurationDialog.SetHelpService(_helpSerivce);
				}
				// Only the dialog gets the stored caption; the wizard keeps its own.
				if (!isWizard)
				{
					newConfigurationDialog.SetCaption(_caption);
				}
				// The configuration is handed over after all pages have been added.
				newConfigurationDialog.SetConfiguration(changedConfiguration);
			}
			return newConfigurationDialog as IConfigView;
		}
		#endregion
		/// <summary>
		/// Create derives each edited configuration from this object through TryCreateChanged, and
		/// the pages receive the derived object.
		/// </summary>
		readonly Calvetix.ChromeleonLCDriver.AbstructInstrument.IConfiguration _defaultConfig;
		IPageHelpService _helpSerivce;
		IConfigControlFactory _configControlFactory;
		IConfigModuleImage _configModuleImage;
		/// <summary>
		/// Model names passed to both the General page and the auto-config action.
		/// </summary>
		List<string> _ignoreModelNameList;
		string _caption = string.Empty;
	}
}
