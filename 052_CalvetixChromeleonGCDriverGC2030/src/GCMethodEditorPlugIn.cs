/*
 * Registers Chromeleon method-editor pages for a GC device symbol and its direct single-column
 * child symbols. Initialize wraps each of these symbols in a GCMethodConfiguration built from the
 * symbol's additional information, and symbols without that information are dropped.
 * CreateAndAddPages then handles each kept configuration in turn: it adds a device model with an
 * icon, registers Aux/Monitor channels and symbols that carry an Inject command, and adds one
 * MethodEditorUI as both a wizard page and an editor page. GCMethodConfiguration builds converters
 * and validators by ModuleID. HS20 and HS10 use their own map files and the single logical ID
 * "HSS", and every other module uses the GC map with the logical IDs reported by its configured
 * config interface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using Dionex.Chromeleon.DDK.V2.Driver;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;

using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMMethodEditor;

using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.ChromeleonGCDriver.PropertyValidator;
using Calvetix.ChromeleonGCDriver.AbstructConfig;

using Calvetix.ChromeleonGCDriver.GC2030.Converter;
using Calvetix.ChromeleonGCDriver.GC2030.Validator;
using Calvetix.ChromeleonGCDriver.GC2030.Configuration;

using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.GCDriver.PluginSupportIF;

namespace Calvetix.ChromeleonGCDriver.GC2030.MethodEditor
{
    [DriverIDAttribute("Calvetix.Nexis")]
    public class GCMethodEditorPlugIn : IInitEditorPlugIn
    {
        public GCMethodEditorPlugIn()
        {
            // The handler is attached to the whole AppDomain, so it also sees assembly loads
            // outside this plug-in. It is attached when the object is constructed, before
            // Initialize runs, and is never detached here.
            System.AppDomain.CurrentDomain.AssemblyResolve += DefaultAssemblyResolver.ResolveEventHandler;
        }

        public void Initialize(IEditorPlugIn plugIn)
        {
            // The cast throws InvalidCastException if the editor plug-in does not also implement
            // IPlugInBase.
            ISymbol deviceSymbol = ((IPlugInBase)plugIn).Symbol;

            GCMethodConfigurationList list = new GCMethodConfigurationList(deviceSymbol);
            list.CreateAndAddPages(plugIn);
        }
    }


    /// <summary>
    /// Per-symbol configuration holding the device symbol and the settings parsed from its
    /// additional information. It hands out the method UI, converter, validator, icon and DDK name
    /// lookups used by the editor pages.
    /// </summary>
    internal class GCMethodConfiguration : IMethodEditorConfig
    {
        private readonly string LOGGER_NAME = "Calvetix.CMGC2030.MethodEditor";
        private readonly string GC_MAP_FILE_NAME = "GC2030MethodPropertyMap.xml";
        private readonly string HS10_MAP_FILE_NAME = "HS10MethodPropertyMap.xml";
        private readonly string HS20_MAP_FILE_NAME = "HS20MethodPropertyMap.xml";

        private IGCDeviceSettings _deviceSettings;  // null is invalid
        private ISymbol _deviceSymbol;

        public GCMethodConfiguration(ISymbol deviceSymbol)
        {
            this._deviceSymbol = deviceSymbol;
            // Empty or missing additional information clears the symbol and leaves the settings
            // null, so IsValid returns false and GCMethodConfigurationList skips this symbol.
            string addinfo = deviceSymbol.GetAdditionalInformation();
            if (string.IsNullOrEmpty(addinfo))
            {
                this._deviceSymbol = null;
                return;
            }

            DeviceSettingsFactory factory = new DeviceSettingsFactory();
            // Whatever the factory returns decides IsValid: a null result makes this configuration
            // invalid.
            this._deviceSettings = factory.Create(addinfo);
        }

        public bool IsValid()
        {
            return this._deviceSettings != null;
        }

        /// <summary>
        /// Returns null when there are no settings or the creator yields no IUCUIMethodBase. If
        /// there is no process interface for the module, the UI is returned configured but without
        /// default method settings.
        /// </summary>
        public IUCUIMethodBase CreateConfiguredMethodUI()
        {
            if (this._deviceSettings == null) return null;

            var ucCreator = new UCCreator(this._deviceSettings.PackageKey);
            GCModuleDisplayNameSettings names = this._deviceSettings.CreateGCNameSettings();
            IUCUIMethodBase methodUI = ucCreator.CreateMethodUI(this._deviceSettings.ModuleID) as IUCUIMethodBase;
            if (methodUI == null) return null;
            IGCMethodUIDisplayName methodDispName = methodUI as IGCMethodUIDisplayName;
            if (methodDispName != null)
            {
                // Display names are passed only to UIs that implement IGCMethodUIDisplayName;
                // other UIs keep their own naming.
                methodDispName.SetNameSettings(names);
            }
            methodUI.SetConfigSettings(this._deviceSettings.CBMConfiguration);
            IUCProcessIFMethod methodProc = ucCreator.CreateProcessIF(this._deviceSettings.ModuleID) as IUCProcessIFMethod;
            if (methodProc == null)
            {
                return methodUI;
            }

            // The process interface gets the same CBM configuration as the UI before its defaults
            // are read, and those default settings are loaded into the UI.
            methodProc.SetConfigSettings(this._deviceSettings.CBMConfiguration);
            string settings;
            methodProc.GetDefaultMethodSettings(out settings);
            methodUI.SetMethodSettings(settings);

            return methodUI;
        }

        /// <summary>
        /// Each call creates and configures a fresh config interface. GetLogicalIDs,
        /// CreateLogicalIDSignalIDsTable, CreateMethodConverter and GetModuleDisplayName each call
        /// this separately.
        /// </summary>
        private IUCConfigIFBase CreateConfiguredConfigIF()
        {
            if (this._deviceSettings == null) return null;

            var ucCreator = new UCCreator(this._deviceSettings.PackageKey);
            IUCConfigIFBase configUI = ucCreator.CreateConfigIF(this._deviceSettings.ModuleID) as IUCConfigIFBase;
            if (configUI == null) return null;
            configUI.SetConfigSettings(this._deviceSettings.CBMConfiguration);
            return configUI;
        }


        public DriverLogger CreateLogger(string instrumentName)
        {
            return new DriverLogger(LOGGER_NAME, instrumentName);
        }

        /// <summary>
        /// The IDs come back in the order given by GetModulesInfo. The list is empty when the
        /// config interface is missing or does not implement IGCConfigIFModules.
        /// </summary>
        private List<string> GetLogicalIDs()
        {
            var results = new List<string>();

            IGCConfigIFModules configModules = this.CreateConfiguredConfigIF() as IGCConfigIFModules;
            if (configModules == null)
            {
                return new List<string>();
            }

            List<GCModuleInfo> list = configModules.GetModulesInfo();
            list.ForEach( one => results.Add(one.LogicalDeviceID) );
            return results;
        }

        /// <summary>
        /// Maps each module's LogicalDeviceID to its chromatogram signal IDs, for example modules
        /// "A" and "B" give {A: signalsA, B: signalsB}. Dictionary.Add throws ArgumentException if
        /// two modules report the same logical ID.
        /// </summary>
        public Dictionary<string, List<string>> CreateLogicalIDSignalIDsTable()
        {
            Dictionary<string, List<string>> chrom_signalIDs = 
                        new Dictionary<string, List<string>>();

            IGCConfigIFModules configModules = this.CreateConfiguredConfigIF() as IGCConfigIFModules;
            if (configModules == null)
            {
                return chrom_signalIDs;
            }

            List<GCModuleInfo> list = configModules.GetModulesInfo();
            list.ForEach(one => chrom_signalIDs.Add(one.LogicalDeviceID, one.ChromSignalIDs));
            return chrom_signalIDs;
        }

        /// <summary>
        /// Reads _deviceSettings without a null check, so it expects IsValid to be true; the
        /// configuration list only keeps valid instances.
        /// </summary>
        public IMethodConverter CreateMethodConverter()
        {
            // ModuleID is compared by exact, case-sensitive string equality, so only "HS20" and
            // "HS10" select the headspace map files.
            if (_deviceSettings.ModuleID == "HS20")
            {
                var hsscon = new GCConverter(this._deviceSettings, HS20_MAP_FILE_NAME, new List<string>(){"HSS"} );
                return hsscon;
            }
            else if (_deviceSettings.ModuleID == "HS10")
            {
                var hss1con = new GCConverter(this._deviceSettings, HS10_MAP_FILE_NAME, new List<string>(){"HSS"} );
                return hss1con;
            }
            else
            {
                // Builds the same logical-ID-to-signal table as CreateLogicalIDSignalIDsTable,
                // inline; a duplicate logical ID throws here as well.
                List<string> logicalIDs = this.GetLogicalIDs();
                Dictionary<string, List<string>> chrom_signalIDs =
                            new Dictionary<string, List<string>>();

                IGCConfigIFModules configModules = this.CreateConfiguredConfigIF() as IGCConfigIFModules;
                if (configModules != null)
                {
                    List<GCModuleInfo> list = configModules.GetModulesInfo();
                    foreach (var one in list)
                    {
                        chrom_signalIDs.Add(one.LogicalDeviceID, one.ChromSignalIDs);
                    }
                }

                // The custom converter factory receives the pressure-unit digit count, the module
                // logical IDs and the signal table; the GCConverter then uses it together with the
                // GC2030 map file.
                var customConFactory = new GC2030CustomConverterFactory(this._deviceSettings,
                                                                         this._deviceSettings.PressureUnitDigits,
                                                                         logicalIDs,
                                                                         chrom_signalIDs);
                var gccon = new GCConverter(this._deviceSettings, GC_MAP_FILE_NAME, logicalIDs, customConFactory);

                return gccon;
            }
        }

        /// <summary>
        /// Chooses the same way as CreateMethodConverter: HSSMethodValidator for HS20 and HS10,
        /// otherwise GCMethodValidator with an identically built custom converter factory.
        /// </summary>
        public IMethodValidator CreateMethodValidator()
        {
            if (_deviceSettings.ModuleID == "HS20")
            {
                var vali = new HSSMethodValidator(this._deviceSettings, HS20_MAP_FILE_NAME, new List<string>(){"HSS"} );
                return vali;
            }
            else if (_deviceSettings.ModuleID == "HS10")
            {
                var vali = new HSSMethodValidator(this._deviceSettings, HS10_MAP_FILE_NAME, new List<string>(){"HSS"} );
                return vali;
            }
            else
            {
                List<string> logicalIDs = this.GetLogicalIDs();
                Dictionary<string, List<string>> chrom_signalIDs = this.CreateLogicalIDSignalIDsTable();

                var customConFactory = new GC2030CustomConverterFactory(this._deviceSettings,
                                                                         this._deviceSettings.PressureUnitDigits,
                                                                         logicalIDs,
                                                                         chrom_signalIDs);
                var vali = new GCMethodValidator(this._deviceSettings, GC_MAP_FILE_NAME, 
                                logicalIDs, customConFactory);
                return vali;
            }


        }

        /// <summary>
        /// Returns null unless the selected injector and this device both have a string logical-ID
        /// property with equal values. The resulting Inject command ID is keyed by ModuleID and
        /// DeviceOrder, typed as Time, and carries the logical ID.
        /// </summary>
        public PropertyValueId CreateInjectCommandID(ISymbol selectedInjector)
        {
            IStringProperty selLogicalProp = 
                    selectedInjector.Child(InternalDDKPropertyID.SYSTEM_LOGICAL_ID)
                    as IStringProperty;
            if (selLogicalProp == null) return null;

            IStringProperty myLogicalProp = this._deviceSymbol.Child(InternalDDKPropertyID.SYSTEM_LOGICAL_ID)
                        as IStringProperty;
            if (myLogicalProp == null) return null;

            // String != compares the values ordinally, so the logical IDs must match exactly,
            // including case.
            if (selLogicalProp.Value != myLogicalProp.Value) return null;

            UCIFUniqueID id = new UCIFUniqueID(this._deviceSettings.ModuleID, this._deviceSettings.DeviceOrder);
            var pVal = new PropertyValueId(EPropertyValueType.Time,
                                            id, "Inject", string.Empty, selLogicalProp.Value);

            return pVal;
        }

        /// <summary>
        /// Falls back to UnitID when no config interface with a module description is available.
        /// </summary>
        public string GetModuleDisplayName()
        {
            IUCConfigIFModuleDescription confMD = this.CreateConfiguredConfigIF() as IUCConfigIFModuleDescription;
            if ((confMD == null) || (confMD.ModuleDescription == null))
            {
                return this._deviceSettings.UnitID;
            }
            return confMD.ModuleDescription.ModuleDisplayName;
        }

        /// <summary>
        /// Checks the device symbol first and then only its direct SingleColumn children, not
        /// deeper descendants. The first match wins, and an empty string means no symbol has that
        /// logical ID.
        /// </summary>
        public string GetDDKDeviceName(string logicalDeviceID)
        {
            var self_logical = this._deviceSymbol.Child(InternalDDKPropertyID.SYSTEM_LOGICAL_ID) as IStringProperty;
            if ((self_logical != null) && (self_logical.Value == logicalDeviceID))
            {
                return this._deviceSymbol.Name;
            }

            foreach (var one in this._deviceSymbol.ChildrenOfType(SymbolType.SingleColumn))
            {
                var oneLogical = one.Child(InternalDDKPropertyID.SYSTEM_LOGICAL_ID) as IStringProperty;
                if (oneLogical != null && oneLogical.Value == logicalDeviceID)
                {
                    return one.Name;
                }
            }

            return string.Empty;
        }
        /// <summary>
        /// Same lookup as GetDDKDeviceName, but by signal ID over the device itself and its direct
        /// OpticalRecorder children.
        /// </summary>
        public string GetDDKSignalName(string signalID)
        {
            var self_signal = this._deviceSymbol.Child(InternalDDKPropertyID.SYSTEM_SIGNAL_ID) as IStringProperty;
            if ((self_signal != null) && (self_signal.Value == signalID))
            {
                return this._deviceSymbol.Name;
            }


            foreach (var one in this._deviceSymbol.ChildrenOfType(SymbolType.OpticalRecorder))
            {
                var oneSignal = one.Child(InternalDDKPropertyID.SYSTEM_SIGNAL_ID) as IStringProperty;
                if (oneSignal != null && oneSignal.Value == signalID)
                {
                    return one.Name;
                }
            }

            return string.Empty;
        }

        public Icon GetIcon()
        {
            // A "SAMPLER" unit is shown with the headspace icon; every other unit gets the GC2030
            // icon.
            if (this._deviceSettings.UnitID == "SAMPLER")
            {
                return Icons.HSS;
            }
            else
            {
                return Icons.GC2030;
            }
        }

        /// <summary>
        /// Matches the DDK signal name against the configured signal settings, using the first
        /// entry with that name. Unknown names return false.
        /// </summary>
        public bool IsAUXorMonitor(string ddkSignalName)
        {
            ISignalSettings signalSetting = this._deviceSettings.GetSignalSettingsList()
                                                                .FirstOrDefault(one => one.Name == ddkSignalName);
            if (signalSetting == null)
            {
                return false;
            }

            return signalSetting.Type == SignalType.Monitor || signalSetting.Type == SignalType.Aux;
        }

        /// <summary>
        /// Adds this device to the ready-for-inject list only when the system, injector subsystem
        /// and list all exist and the symbol has a "Ready" child. A device already in the list is
        /// not added again, so repeated calls do not create duplicates.
        /// </summary>
        public void NotifyInjectReadyDevice(IEditorComponent component)
        {
            if (component.SystemComponent == null) return;
            if (component.SystemComponent.InjectorSubsystem == null) return;
            if (component.SystemComponent.InjectorSubsystem.ReadyForInjectDevices == null) return;

            var readyForInjectDevices = component.SystemComponent.InjectorSubsystem.ReadyForInjectDevices;

            if (this._deviceSymbol.Child("Ready") == null) return;

            if (readyForInjectDevices.Any(x => x.Symbol == this._deviceSymbol))
            {
                return;
            }
            readyForInjectDevices.Add(this._deviceSymbol);
        }

        public DDKPGMEditor CreateEditor(IEditMethod edit, IEditorComponent editorComponent)
        {
            return new DDKPGMEditor(edit, editorComponent, this._deviceSymbol);
        }
    }


    /// <summary>
    /// Collects one GCMethodConfiguration for the device symbol and one for each direct
    /// SingleColumn child that has valid settings, then creates their editor pages.
    /// </summary>
    internal class GCMethodConfigurationList
    {
        private readonly string CM68_INSTRUMENT_NAME = "System.TimeBaseName";
        private readonly string CM72_INSTRUMENT_NAME = "System.InstrumentName";

        private ISymbol _allDeviceSymbol;
        /// <summary>
        /// Keyed by symbol, so each symbol gets at most one configuration; only valid
        /// configurations are stored.
        /// </summary>
        private Dictionary<ISymbol, GCMethodConfiguration> _configurations = new Dictionary<ISymbol, GCMethodConfiguration>();

        public GCMethodConfigurationList(ISymbol allDeviceSymbol)
        {
            this._allDeviceSymbol = allDeviceSymbol;
            GCMethodConfiguration selfConfig = new GCMethodConfiguration(allDeviceSymbol);
            if (selfConfig.IsValid())
            {
                this._configurations.Add(allDeviceSymbol, selfConfig);
            }

            // Only direct SingleColumn children are examined here. Grandchildren get no
            // configuration of their own.
            var children = allDeviceSymbol.ChildrenOfType(SymbolType.SingleColumn);
            if (children == null) return;

            foreach (var one in children)
            {
                GCMethodConfiguration config = new GCMethodConfiguration(one);
                if (config.IsValid())
                {
                    this._configurations.Add(one, config);
                }
            }
        }


        /// <summary>
        /// Returns an empty string unless the parent symbol is an Instrument. The
        /// System.InstrumentName property is tried first, with System.TimeBaseName as a fallback.
        /// </summary>
        private string GetInstrumentName()
        {

            ISymbol parentSym = this._allDeviceSymbol.Parent;
            if (parentSym == null || parentSym.Type != SymbolType.Instrument)
            {
                return string.Empty;
            }

            IStringProperty instProp = parentSym.Child(CM72_INSTRUMENT_NAME) as IStringProperty;
            if (instProp == null)
            {
                instProp = parentSym.Child(CM68_INSTRUMENT_NAME) as IStringProperty;
                if (instProp == null)
                {
                    return string.Empty;
                }
            }
            return instProp.Value;
        }

        /// <summary>
        /// Walks SingleColumn descendants recursively and collects every symbol whose "Inject"
        /// child is an ICommand. The result lists parents before their descendants.
        /// </summary>
        private List<ISymbol> GetInjectorSymbol(ISymbol targetDeviceSymbol)
        {
            List<ISymbol> returnList = new List<ISymbol>();

            {
                var injectCommand = targetDeviceSymbol.Child("Inject") as ICommand;
                if (injectCommand != null) returnList.Add(targetDeviceSymbol);
            }

            foreach (var one in targetDeviceSymbol.ChildrenOfType(SymbolType.SingleColumn))
            {
                var result = GetInjectorSymbol(one);
                returnList.AddRange(result);
            }

            return returnList;
        }

        /// <summary>
        /// Collects the configured symbol itself and its direct OpticalRecorder children, keeping
        /// only those that the entry's signal settings mark as Aux or Monitor.
        /// </summary>
        private List<ISymbol> GetDiagnosticSymbol(KeyValuePair<ISymbol, GCMethodConfiguration> oneConfigEntry)
        {
            List<ISymbol> returnList = new List<ISymbol>();

            ISymbol self = oneConfigEntry.Key;
            if (oneConfigEntry.Value.IsAUXorMonitor(self.Name))
            {
                returnList.Add(self);
            }

            var others = self.ChildrenOfType(SymbolType.OpticalRecorder).ToList();
            // Only channels whose settings mark them as Aux or Monitor are kept as
            // diagnostic channels.
            others.RemoveAll(m => (!oneConfigEntry.Value.IsAUXorMonitor(m.Name)));
            returnList.AddRange(others);


            return returnList;
        }


        public void CreateAndAddPages(IEditorPlugIn plugIn)
        {
            // The instrument name is looked up once and shared by every MethodEditorUI created
            // below.
            string instName = this.GetInstrumentName();

            IChromatographySystem cdSystem = plugIn.System;

            foreach (var one in _configurations)
            {
                ISymbol oneDeviceSymbol = one.Key;
                Icon icon = one.Value.GetIcon();
                // Each configured symbol gets its own device model, and its pages and views are
                // attached to that model.
                IDeviceModel editorDevice = plugIn.DeviceModels.Add(oneDeviceSymbol, icon);
                var deviceModuleName = one.Value.GetModuleDisplayName();

                // diagnostic
                var diagChannels = this.GetDiagnosticSymbol(one);
                diagChannels.ForEach(oneAUXch => { plugIn.System.DataAcquisition.Channels.Add(oneAUXch); });

                // injector
                var injectorSymbols = this.GetInjectorSymbol(oneDeviceSymbol);
                injectorSymbols.ForEach(oneInjector => { cdSystem.InjectorSubsystem.InjectorDevices.Add(oneInjector); });


                // One MethodEditorUI instance backs both the wizard page and the editor page for
                // this device.
                var methodEditorUI = new MethodEditorUI(one.Value, instName, cdSystem);
                var wizardPage = editorDevice.CreatePage(methodEditorUI, one.Value.GetModuleDisplayName(), oneDeviceSymbol);
                // The wizard page and the editor view are both placed at the
                // InstrumentSecondDevice position.
                WizardPageOrder odWizard = WizardPageOrder.InstrumentSecondDevice;
                editorDevice.WizardPages.Add(wizardPage, odWizard);

                var editorPage = editorDevice.CreatePage(methodEditorUI, one.Value.GetModuleDisplayName(), oneDeviceSymbol);
                EditorViewOrder odEditor = EditorViewOrder.InstrumentSecondDevice;
                IEditorDeviceView editorView = editorDevice.EditorDeviceViews.Add(odEditor);
                editorView.Pages.Add(editorPage);

            }
        }

    }



}
