/*
 * Builds the method editor pages for a root device symbol and its child devices, then registers
 * them with the editor plug-in. CreatePages reads device settings from the root symbol. The root
 * gets its own page only when those settings are not combined; each child symbol of type Device is
 * then handled the same way. For each device it loads the package's UI and process objects, seeds
 * them with default method settings and creates a related-value factory that can see the other
 * devices' getters. CreateAndAddPages adds each resulting page to the plug-in as a device model,
 * aux channels, a wizard page and an editor view. Devices, getters and factories are matched to
 * each other by unique ID string, not by list position.
 */
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMClientInfrastructure;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.DataValidator;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    public class DefaultMethodPageFactory : IMethodPageFactory
    {
        private IMethodOperatorFactory _methodOperatorFactory;
        private IChSymbolQuery _query;
        private IModuleIDtoOrder _moduleIDtoOrder;
        private IMethodPageIconProvider _iconProvider;
        private IDeviceSettingsFactory _factory;
        private string _driverID = string.Empty;
        private IRelatedValueFactoryCreator _relatedValueFactoryCreator;
        private IUCtoDDKPostConverterFactory _ucToDDkPrePostConverterFactory;
        /// <summary>
        /// Filled by copying the caller's list in the constructor, so later changes to that list do
        /// not reach this factory; every MethodEditorUI built here receives this same list
        /// instance.
        /// </summary>
        private List<string> _noChangeKeyValueID = new List<string>();

        public DefaultMethodPageFactory(string driverID
            , IMethodOperatorFactory methodOperatorFactory
            , IRelatedValueFactoryCreator relatedValueFactoryCreator
            , IUCtoDDKPostConverterFactory ucToDDkPrePostConverterFactory
            , IChSymbolQuery query
            , IModuleIDtoOrder moduleIDtoOrder
            , IMethodPageIconProvider iconProvider
            , IConfiguration defaultConfiguration
            , List<string> noChangeKeyValueID)
        {
            _driverID = driverID;
            _methodOperatorFactory = methodOperatorFactory;
            _relatedValueFactoryCreator = relatedValueFactoryCreator;
            _ucToDDkPrePostConverterFactory = ucToDDkPrePostConverterFactory;
            _query = query;
            _moduleIDtoOrder = moduleIDtoOrder;
            _iconProvider = iconProvider;
            // The settings factory is obtained once and is used both for each DeviceInformation
            // and for reading the root symbol's settings in CreatePages.
            _factory = defaultConfiguration.GetDeviceSettingsFactory();
            // AddRange copies the entries; passing a null list throws ArgumentNullException.
            _noChangeKeyValueID.AddRange(noChangeKeyValueID);
        }

        /// <summary>
        /// Wraps a symbol in a DeviceInformation using the symbol's name plus the shared driver ID,
        /// symbol query, order mapping and settings factory.
        /// </summary>
        protected DeviceInformation CreateInformation(ISymbol deviceSymbol)
        {
            string deviceName = deviceSymbol.Name;
            DeviceInformation info = new DeviceInformation(_driverID, deviceName, deviceSymbol, _query, _moduleIDtoOrder, _factory);
            return info;
        }

        /// <summary>
        /// Returns null when no package definition exists for the device's package key. CreatePages
        /// skips a null getter, and such a device ends up with no page.
        /// </summary>
        protected MethodUIValueGetter CreateMethodUIValueGetter(DeviceInformation deviceInformation)
        {
            DeviceSymbolProperty property = deviceInformation.CreateDeviceSymbolProperty();
            string instrumentName = property.GetInstrumentName();
            string moduleID = deviceInformation.GetModuleID();
            string packageKey = deviceInformation.GetPackageKey();
            PackageDefinition package = PackageDefinitionFactory.GetPackage(packageKey);
            if (package == null)
            {
                return null;
            }
            string configXML = deviceInformation.GetConfigXML();
            // A missing config XML is only logged; execution continues and the null or empty value
            // is still passed to SetConfigSettings below.
            if (string.IsNullOrEmpty(configXML))
            {
                DriverLogger logger = new DriverLogger(this, instrumentName);
                logger.LogMessage(EAuditLevel.Error, "No config XML.");
            }
            // The module ID is read a second time and is used as the model name for both UCCreator
            // calls.
            string modelName = deviceInformation.GetModuleID();

            UCCreator creator = new UCCreator(packageKey);
            IUCUIMethodBase ui = creator.CreateMethodUI(modelName) as IUCUIMethodBase;
            if (ui != null)
            {
                ui.SetConfigSettings(configXML);
            }
            IUCProcessIFMethod process = creator.CreateProcessIF(modelName) as IUCProcessIFMethod;
            if (process != null)
            {
                process.SetConfigSettings(configXML);
            }
            // Defaults are applied only when both objects exist. The process's default settings
            // are pushed into both the UI and the process, so the two start from the same
            // contents.
            if (process != null && ui != null)
            {
                string contents;
                process.GetDefaultMethodSettings(out contents);
                ui.SetMethodSettings(contents);
                process.SetMethodSettings(contents);
            }
            // The getter is keyed by the device UID, which CreatePages uses for all later
            // matching. Either ui or process may still be null here.
            return new MethodUIValueGetter(deviceInformation.GetDeviceUID(), ui, process);
        }

        public void CreateAndAddPages(IEditorPlugIn plugIn)
        {
            List<PageAndInfo> pageAndInfos = CreatePages(plugIn);
            foreach (PageAndInfo pageAndInfo in pageAndInfos)
            {
                ISymbol deviceSymbol = pageAndInfo.DeviceSymbol;
                // The icon is chosen by unit ID, while the page order below is chosen by module
                // ID.
                Icon icon = _iconProvider.GetIcon(pageAndInfo.DeviceInfo.GetUnitID());
                IDeviceModel model = plugIn.DeviceModels.Add(deviceSymbol, icon);
                // Each of the device's aux channels is registered in the system's data acquisition
                // channels.
                List<ISymbol> auxChList = pageAndInfo.DeviceInfo.GetAllAuxCh();
                auxChList.ForEach(delegate(ISymbol oneAUXch)
                {
                    plugIn.System.DataAcquisition.Channels.Add(oneAUXch);
                });

                // The same MethodEditorUI backs both the wizard page and the full editor page;
                // only the caption differs by EditMode.
                IPage parameterWizardPage = model.CreatePage(pageAndInfo.Page, pageAndInfo.Page.GetCaption(EditMode.Wizard), deviceSymbol);
                WizardPageOrder wizardPageOrder = _moduleIDtoOrder.ToWizardPageOrder(pageAndInfo.DeviceInfo.GetModuleID());
                model.WizardPages.Add(parameterWizardPage, wizardPageOrder);

                IPage parameterMethodPage = model.CreatePage(pageAndInfo.Page, pageAndInfo.Page.GetCaption(EditMode.Full), deviceSymbol);
                EditorViewOrder iEditorViewOrder = _moduleIDtoOrder.ToEditViewOrder(pageAndInfo.DeviceInfo.GetModuleID());
                IEditorDeviceView parameterDeviceView = model.EditorDeviceViews.Add(iEditorViewOrder);

                parameterDeviceView.Pages.Add(parameterMethodPage);
            }
        }

        /// <summary>
        /// Ties a device symbol to its DeviceInformation and its editor, so CreateAndAddPages can
        /// register all three together.
        /// </summary>
        private class PageAndInfo
        {
            private ISymbol _deviceSymbol;
            private DeviceInformation _deviceInfo;
            private MethodEditorUI _page;

            public PageAndInfo(ISymbol deviceSymbol, DeviceInformation deviceInfo, MethodEditorUI page)
            {
                _deviceSymbol = deviceSymbol;
                _deviceInfo = deviceInfo;
                _page = page;
            }

            public ISymbol DeviceSymbol
            {
                get { return _deviceSymbol; }
            }

            public DeviceInformation DeviceInfo
            {
                get { return _deviceInfo; }
            }

            public MethodEditorUI Page
            {
                get { return _page; }
            }
        }

        private List<PageAndInfo> CreatePages(IEditorPlugIn plugIn)
        {
            ISymbol rootDeviceSymbol = plugIn.Symbol;
            List<PageAndInfo> pageAndInfos = new List<PageAndInfo>();
            ConfigInSymbolClient configInSymbol = new ConfigInSymbolClient(rootDeviceSymbol);
            IDeviceSettings settings = configInSymbol.GetDeviceSettings(_factory);
            List<MethodUIValueGetter> methodUIValueGetterList = new List<MethodUIValueGetter>();
            Dictionary<DeviceInformation, ISymbol> symbolDictionary = new Dictionary<DeviceInformation, ISymbol>();
            // With combined settings the root symbol gets no page of its own, and only its Device
            // children are processed.
            if (!(settings is IDeviceSettingsCombined))
            {
                DeviceInformation info = CreateInformation(rootDeviceSymbol);
                MethodUIValueGetter getter = CreateMethodUIValueGetter(info);
                if (getter != null) methodUIValueGetterList.Add(getter);
                // The device is recorded even when its getter is null, so it still appears in the
                // other devices' subList for the post converters.
                symbolDictionary.Add(info, rootDeviceSymbol);
            }
            IEnumerable<ISymbol> detectors = rootDeviceSymbol.ChildrenOfType(SymbolType.Device);
            if (detectors != null)
            {
                foreach (ISymbol child in detectors)
                {
                    DeviceInformation info = CreateInformation(child);
                    MethodUIValueGetter getter = CreateMethodUIValueGetter(info);
                    if (getter != null) methodUIValueGetterList.Add(getter);
                    symbolDictionary.Add(info, child);
                }
            }

            List<IRelatedValueFactory> relatedValueFactoryList = new List<IRelatedValueFactory>();

            // Each related-value factory sees every getter except its own, compared by UID string.
            // For devices A, B and C, A's factory gets [B, C]. Getters that share a UID string
            // would also exclude each other.
            foreach (MethodUIValueGetter oneEntry in methodUIValueGetterList)
            {
                List<MethodUIValueGetter> subgetter = methodUIValueGetterList.FindAll(
                    delegate(MethodUIValueGetter one)
                    {
                        return one.GetModuleUniqueID().GetUniqueIDString() != oneEntry.GetModuleUniqueID().GetUniqueIDString();
                    });
                IRelatedValueFactory factory = _relatedValueFactoryCreator.Cerate(oneEntry.GetModuleUniqueID(), subgetter);
                relatedValueFactoryList.Add(factory);
            }

            foreach (KeyValuePair<DeviceInformation, ISymbol> oneEntry in symbolDictionary)
            {
                // Getter and factory are found again by UID string, not by position; a device with
                // no getter (no package) finds none here.
                MethodUIValueGetter getter = methodUIValueGetterList.FirstOrDefault(delegate(MethodUIValueGetter one)
                {
                    return one.GetModuleUniqueID().GetUniqueIDString() == oneEntry.Key.GetDeviceUID().GetUniqueIDString();
                });             
                IRelatedValueFactory factory = relatedValueFactoryList.FirstOrDefault(delegate(IRelatedValueFactory one)
                {
                    return one.GetModuleUniqueID().GetUniqueIDString() == oneEntry.Key.GetDeviceUID().GetUniqueIDString();
                });
                // The getter, factory and device lists below all exclude the current device by UID
                // string. They are passed to the post-converter factory so that conversions can
                // consult the other devices.
                List<MethodUIValueGetter> subgetter = methodUIValueGetterList.FindAll(
                    delegate(MethodUIValueGetter one)
                    {
                        return one.GetModuleUniqueID().GetUniqueIDString() != oneEntry.Key.GetDeviceUID().GetUniqueIDString();
                    });
                List<IRelatedValueFactory> subfactory = relatedValueFactoryList.FindAll(
                    delegate(IRelatedValueFactory one)
                    {
                        return one.GetModuleUniqueID().GetUniqueIDString() != oneEntry.Key.GetDeviceUID().GetUniqueIDString();
                    });
                List<DeviceInformation> subList = symbolDictionary.Keys.Where(delegate(DeviceInformation one)
                {
                    return one.GetDeviceUID().GetUniqueIDString() != oneEntry.Key.GetDeviceUID().GetUniqueIDString();
                }).ToList();

                //「IUCtoDDKPostConverter」を作成
                List<IUCtoDDKPostConverter> converter = _ucToDDkPrePostConverterFactory.CreatePostConverter(oneEntry.Key, subList, subgetter, subfactory);

                // A page is built only when both a getter and a factory were found for this UID. A
                // device without a package gets a converter list here but no page.
                if (getter != null && factory != null)
                {
                    // Each page gets its own pre-validator instance from the operator factory.
                    IMethodPreValidator validator = _methodOperatorFactory.CreatePreValidator();

                    MethodEditorUI editorUI = new MethodEditorUI(oneEntry.Key, oneEntry.Key.GetDeviceName(), getter.GetMethodUI(), getter.GetProcessIF(), _methodOperatorFactory, factory, converter, validator, _noChangeKeyValueID);
                    pageAndInfos.Add(new PageAndInfo(oneEntry.Value, oneEntry.Key, editorUI));
                }
            }
            return pageAndInfos;
        }
    }
}
