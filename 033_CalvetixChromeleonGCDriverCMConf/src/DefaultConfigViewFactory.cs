/*
 * Builds the driver's configuration UI from configuration XML, as either a dialog or a wizard. The
 * factory is built once with shared services and a template configuration. Each Create call parses
 * the XML through that template into a new configuration. It then adds the General, Instruments,
 * Modules, Rack and Signal pages in that order, each with an enter and a leave action. The same
 * parsed configuration object goes to every page and then to the view, so all pages work on one
 * instance. The Instruments and Rack pages appear only when the control factory returns a control
 * for them.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI {
	/// <summary>
	/// <para>デフォルトのConfigControlを作成するためのファクトリクラス</para>
	/// <para>標準のCMのConfigControlを作成する</para>
	/// <para>特に標準の動作は変更しない</para>
	/// </summary>
	public class DefaultConfigViewFactory : IConfigViewFactory {

		/// <summary>
		/// Template configuration that is never shown itself; Create uses it to parse each incoming
		/// XML string into a new configuration.
		/// </summary>
		private readonly IConfiguration _defaultConfig;
		/// <summary>
		/// Stays null unless the constructor that takes a help service is used; Create sets help
		/// only when this is not null.
		/// </summary>
		private IPageHelpService _helpSerivce;
		private IConverterSignalSettings _signalSettingsConverter;
		private IRackSettingsFactory _rackSettingsFactory;
		private IConfigControlFactory _configControlFactory;
		private IConfigModuleImage _configModuleImage;
		private string _caption = string.Empty;

		/// <summary>
		/// Configuration,IConverterSiganlSettingsを設定して初期化する
		/// </summary>
		/// <param name="defaultConfig"></param>
		/// <param name="caption"></param>
		/// <param name="signalSettingsConverter"></param>
		/// <param name="rackSettingsFactory"></param>
		/// <param name="configControlFactory"></param>
		/// <param name="configModuleImage"></param>
		public DefaultConfigViewFactory(
			IConfiguration defaultConfig, 
			string caption,
			IConverterSignalSettings signalSettingsConverter,
			IRackSettingsFactory rackSettingsFactory,
			IConfigControlFactory configControlFactory,
			IConfigModuleImage configModuleImage
			) {

			this._defaultConfig = defaultConfig;
			this._caption = caption;
			this._signalSettingsConverter = signalSettingsConverter;
			this._rackSettingsFactory = rackSettingsFactory;
			this._configControlFactory = configControlFactory;
			this._configModuleImage = configModuleImage;
		}

		/// <summary>
		/// Runs the other constructor first, then stores the help service.
		/// </summary>
		public DefaultConfigViewFactory(IPageHelpService helpSerivce,
			IConfiguration defaultConfiguration,
			string caption,
			IConverterSignalSettings signalSettingsConverter,
			IRackSettingsFactory rackSettingsFactory,
			IConfigControlFactory configControlFactory,
			IConfigModuleImage configModuleImage
			) : this(defaultConfiguration, caption, signalSettingsConverter, rackSettingsFactory, configControlFactory, configModuleImage) {
		
			this._helpSerivce = helpSerivce;
		}
		
		/// <summary>
		/// 標準の動作どおりにCreateを作成する
		/// </summary>
		/// <param name="configurationXML"></param>
		/// <param name="sendReceiveServiceService"></param>
		/// <param name="isWizard"></param>
		/// <returns></returns>
		public IConfigView Create(string configurationXML, ISendReceiveService sendReceiveServiceService, bool isWizard) {
			IConfigViewBuilding configView;
			// When isWizard is false the result is a dialog view; when it is true the result is a
			// wizard view.
			if (!isWizard) {
				configView = new ConfigDialogView();
			}
			else {
				configView = new ConfigWizardView();
			}

			//parse
			IConfiguration config;
			// If parsing fails, the view is returned as it is, with no pages, no start page and no
			// configuration set.
			if (!_defaultConfig.TryCreateChanged(configurationXML, out config)) {
				return configView as IConfigView;
			}

			//general
			GeneralConfigPage page_General = new GeneralConfigPage(config, isWizard, sendReceiveServiceService, _signalSettingsConverter, _rackSettingsFactory);
			page_General.Visible = true;
			IPageTransitionAction performAutoConfigAction = new PerformAutoConfigAction(page_General, sendReceiveServiceService, config, _signalSettingsConverter, _rackSettingsFactory);
			// The General page's leave action depends on the mode: a dialog updates the general
			// settings, while a wizard runs auto configuration when the user leaves the page.
			configView.AddPage(page_General, "General", new NothingPageTransitionAction(),
				!isWizard ? new GeneralSettingsUpdateAction(page_General) : performAutoConfigAction);

			//instrument
			IInstrumentsControlUI instrumentsControlUI = _configControlFactory.CreateDemoControl();
			// A null control means the Instruments page is left out entirely.
			if (instrumentsControlUI != null) {
				var page_Instruments = new InstrumentsConfigPage(config, instrumentsControlUI, isWizard);
				page_Instruments.Visible = true;
				configView.AddPage(page_Instruments, "Instruments",
					new UpdateConfigUIAction(page_Instruments),
					new UCConfigPageDeviceLeaveAction(page_Instruments));
			}

			//modules
			ConfigModuleList page_Modules = new ConfigModuleList(config, _configModuleImage);
			page_Modules.Visible = true;
			configView.AddPage(page_Modules, "Modules",
				new UpdateConfigUIAction(page_Modules),
				new NothingPageTransitionAction());

			//rack
			IRackControlUI rackControlUI = _configControlFactory.CreateRackControl();
			if (rackControlUI != null) {
				var page_RackSettings = new RackConfigControl(config, rackControlUI);
				page_RackSettings.Visible = true;
				configView.AddPage(page_RackSettings, "Rack",
					new UpdateConfigUIAction(page_RackSettings),
					new UCConfigPageDeviceLeaveAction(page_RackSettings));
			}

			//signals
			var sp = new SignalsConfigPage(false);
			sp.DDKConfiguration = config;					// ConfigurationはUIを構成するのに先立っているので、先にセットする
			sp.Visible = true;
			configView.AddPage(sp, "Signal", new SignalPageEnterAction(sp), new NothingPageTransitionAction());

			// This must match the ID passed to AddPage for the General page, because page IDs are
			// plain strings.
			configView.SetStartPage("General");
			if (_helpSerivce != null) {
				configView.SetHelpService(_helpSerivce);
			}
			// The caption is applied only in dialog mode, not in wizard mode.
			if (!isWizard) {
				configView.SetCaption(_caption);
			}
			// The view receives the same configuration instance that every page was built with.
			configView.SetConfiguration(config);

			return configView as IConfigView;
		}
	}
}
