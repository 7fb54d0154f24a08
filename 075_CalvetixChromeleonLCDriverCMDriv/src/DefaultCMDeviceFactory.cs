/*
 * Builds the Chromeleon device tree for one driver configuration. It finds the controller's
 * settings, creates the owner DDK device with its control engine, then creates a child DDK device
 * and engine for every other settings entry, expanding combined entries recursively, and attaches
 * them to the controller engine. Everything is wrapped in a CMDevice, and Reset and AbortRun
 * commands are registered on it. Each engine is assembled by CreateControlEngine from the injected
 * factories. The solvent calculator is configured once per CreateDevice call and the same instance
 * is handed to every engine of that device.
 */
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMInfrastructure;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.MethodOperator;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// Holds the injected factories across calls, so several devices can be built from one
    /// instance, each with its own CreateDevice call.
    /// </summary>
    public class DefaultCMDeviceFactory : ICMDeviceFactory
    {
        /// <summary>
        /// Unit ID that marks the controller entry; that entry becomes the owner device's engine
        /// and is skipped when sub-devices are built, at any nesting depth.
        /// </summary>
        private string _controllerUnitID;
        private string _commonApplicationDataFolder = "";
        private ICMPropertyFactory _propertyFatory;
        private IChannelDeviceFactory _channelDeviceFactory;
        private IDeviceControlFactory _deviceControlFactory;
        private IMethodConverterValidatorFactory _methodOperatorFactory;
        private ISampleEntriesFactory _sampleEntriesfactory;
        private IInjectHandlingInfoFactory _injectHandlingInfoFactory;
        private ITrayDescriptionFactory _trayDescriptionFactory;
        private IProcessDefaultValueCreator _defaultValueCreator;
        private ISolventCalculator _solventCalculator;
        private InjectorInfoService _injectorInfoService;
        private IDriverMethodPreValidator _preValidator;

        public DefaultCMDeviceFactory(string commonApplicationDataFolder
                                        , string controllerUnitID
                                        , IMethodConverterValidatorFactory methodOperatorFactory
                                        , ICMPropertyFactory propertyFatory
                                        , IChannelDeviceFactory channelDeviceFactory
                                        , IDeviceControlFactory deviceControlFactory
                                        , ISampleEntriesFactory sampleEntriesfactory
                                        , IInjectHandlingInfoFactory injectHandlingInfoFactory
                                        , ITrayDescriptionFactory trayDescriptionFactory
                                        , IProcessDefaultValueCreator defaultValueCreator
                                        , ISolventCalculator solventCalculator
                                        , IDriverMethodPreValidator preValidator
                                        )
        {
            _controllerUnitID = controllerUnitID;
            _methodOperatorFactory = methodOperatorFactory;
            _propertyFatory = propertyFatory;
            _channelDeviceFactory = channelDeviceFactory;

            _deviceControlFactory = deviceControlFactory;
            // Initialize runs once here, before any Create call made from CreateControlEngine.
            _deviceControlFactory.Initialize();

            _sampleEntriesfactory = sampleEntriesfactory;
            _injectHandlingInfoFactory = injectHandlingInfoFactory;
            _trayDescriptionFactory = trayDescriptionFactory;
            _defaultValueCreator = defaultValueCreator;
            _solventCalculator = solventCalculator;
            _injectorInfoService = new InjectorInfoService();
            _preValidator = preValidator;

            _commonApplicationDataFolder = commonApplicationDataFolder;
        }

        /// <summary>
        /// Factory Method
        /// </summary>
        public ICMDevice CreateDevice(IDDK ddk, IConfiguration configuration, Dionex.Chromeleon.DDK.IInputPort_Provider remoteStartPort)
        {
            IDevice ownerDevice;
            ICMControlEngine controllerEngine;

            // Missing settings or a missing controller entry yields null rather than an exception,
            // so callers must check the result.
            if (configuration.DeviceSettingsList == null)
            {
                return null;
            }

            IDeviceSettings controllerSettings = FindControllerSettings(configuration.DeviceSettingsList);
            if (controllerSettings == null)
            {
                return null;
            }

            // The owner DDK device uses the configuration's DeviceName as both its name and its
            // identifier.
            ownerDevice = ddk.CreateDevice(configuration.DeviceName, configuration.DeviceName);
            ownerDevice.ImmediateNotReady = true;
            // Overwrites the controller entry's own name, so its logger name, internal properties
            // and stored config all carry the owner device name.
            controllerSettings.DeviceName = configuration.DeviceName;
            // solvent-calculator
            _solventCalculator.SetConfiguration(configuration);
            // controller
            IDeviceControl controllerDC;
            // For the controller, the engine's device and the controller device are the same owner
            // device; the out device control is kept so sub-devices can be matched against it as
            // the injection master.
            controllerEngine = CreateControlEngine(ddk, ownerDevice, ownerDevice, configuration.PackageKey, controllerSettings, configuration.IsSimulationMode, _solventCalculator, out controllerDC);
            
            // sub-device
            var subEngines = CreateSubDeviceControlEngine(ddk, ownerDevice, configuration.PackageKey, configuration.DeviceSettingsList, configuration.IsSimulationMode, _solventCalculator, controllerDC);
            // Sub-engines are attached in creation order, which is a depth-first walk of the
            // settings list.
            subEngines.ForEach(one => controllerEngine.AddSubOne(one));
            // device
            var instrumentNameService = new InstrumentNameGetService();
            CMDevice cmDevice = new CMDevice(instrumentNameService.GetInstrumentName(ddk), ddk, ownerDevice, controllerEngine, configuration
                                        , _sampleEntriesfactory, remoteStartPort, _commonApplicationDataFolder);

            // The device's logger is shared by both commands' actions and preflight actions below.
            DriverLogger logger = cmDevice.Logger;

            // post processing
            ICommand cmdReset = cmDevice.AsIDevice().CreateStandardCommand(StandardCommandID.Reset);
            cmdReset.HelpText = CMDriver.Resources.PropertyHelp.Reset;
            // Reset uses the DDK standard Reset command, while AbortRun below is a custom command
            // created by name; each pairs a run action with a preflight action.
            ICMCommand resetCommand = new ResetCommand(cmdReset, new ResetCommandAction(ddk, cmDevice, logger), new ResetPreflightCommandAction(cmDevice, logger));

            CMCommand abortRunCommand = new AbortRunCommand(cmDevice.AsIDevice().CreateCommand(AbortRunCommand.DDKCommandName, CMDriver.Resources.PropertyHelp.AbortRun)
                , new AbortRunCommandAction(ddk, cmDevice, logger)
                , new AbortRunPreflightCommandAction(cmDevice, logger));

            // Both factories were used inside every CreateControlEngine call above, so memory is
            // released only after all engines of this device exist.
            _channelDeviceFactory.ReleaseMemory();
            _propertyFatory.ReleaseMemory();

            return cmDevice;
        }

        /// <summary>
        /// Returns engines for every non-controller entry, flattening combined entries. Example:
        /// [A(controller), Combined{B, C}, D] skips A, recurses into the combined entry to get B
        /// and C, then adds D, giving [B, C, D].
        /// </summary>
        private List<ICMControlEngine> CreateSubDeviceControlEngine(IDDK ddk, IDevice ownerDevice, string packageKey, List<IDeviceSettings> settingsList, bool isSimulationMode, ISolventCalculator solventCalculator, IDeviceControl deviceControlMaster)
        {
            List<ICMControlEngine> result = new List<ICMControlEngine>();
            foreach (var settings in settingsList)
            {
                // A combined entry is not a device itself; only its sub-entries become devices,
                // and the same master device control is passed down so autosampler matching works
                // at every level.
                var settingsCombined = settings as IDeviceSettingsCombined; 
                if (settingsCombined != null)
                {
                    var subSettingsList = settingsCombined.GetSubDeviceSettings();
                    var engines = CreateSubDeviceControlEngine(ddk, ownerDevice, packageKey, subSettingsList, isSimulationMode, solventCalculator, deviceControlMaster);
                    result.AddRange(engines);
                    continue;
                }

                if (settings.UnitID == _controllerUnitID)
                {
                    continue;
                }

                IDevice ddkDevice = ddk.CreateDevice(settings.DeviceName, settings.DeviceName);
                // Registers the new DDK device as a child of the owner device created in
                // CreateDevice.
                ddkDevice.SetOwner(ownerDevice);

                IDeviceControl deviceControl;
                ICMControlEngine subDevEngine = CreateControlEngine(ddk, ddkDevice, ownerDevice, packageKey, settings, isSimulationMode, solventCalculator, out deviceControl);
                result.Add(subDevEngine);

                // When the child is an autosampler on the master's unified interface, injection is
                // performed through the master, so the master's flag is switched on.
                if (IsChildSamplerDevice(deviceControlMaster, deviceControl))
                {
                    (deviceControlMaster as IDeviceControlRun).PerformInjectionEnabled = true;
                }
            }
            return result;
        }

        /// <summary>
        /// True only if both controls are unified, the child is an autosampler, and both share the
        /// same unified control interface by reference; any failed check returns false.
        /// </summary>
        private bool IsChildSamplerDevice(IDeviceControl deviceControlMaster, IDeviceControl deviceControl)
        {
            var master = deviceControlMaster as IDeviceControlUnified;
            var dcUnified = deviceControl as IDeviceControlUnified;
            if (master == null || dcUnified == null)
            {
                return false;
            }

            if ((dcUnified as IDeviceControlAutosampler) == null)
            {
                return false;
            }

            if (master.unifiedControlIF != dcUnified.unifiedControlIF)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds one engine in a fixed order. Internal property, logger, device control, channels,
        /// properties, PDA and acquisition entries, stored config, process, then the optional
        /// inject handler. Channels need the device control, and properties need both.
        /// </summary>
        private ICMControlEngine CreateControlEngine(IDDK ddk
                                                , IDevice ddkDevice
                                                , IDevice controllerDevice
                                                , string packageKey
                                                , IDeviceSettings settings
                                                , bool isSimulationMode
                                                , ISolventCalculator solventCalculator
                                                , out IDeviceControl deviceControl
                                                )
        {
            var instrumentNameService = new InstrumentNameGetService();
            string appName = instrumentNameService.GetInstrumentName(ddk);
            // Adds the hidden _UnitID string property before any other property is created on the
            // device.
            CreateInternalProperty(ddk, ddkDevice, settings);

            // The logger name joins the instrument name and this entry's device name, e.g.
            // "App_DeviceName:Pump" for instrument "App" and device "Pump".
            var logger = new DriverLogger("Calvetix.ChromeleonLCDriver.CMDriver.CMDeviceControl"
                                                    , appName + "_DeviceName:" + settings.DeviceName, new DeviceAuditActionBeforeLogging(ddkDevice));

            // ---- device-control
            deviceControl = _deviceControlFactory.Create(appName
                                                    , packageKey
                                                    , settings
                                                    , isSimulationMode
                                                    , new DeviceAuditActionBeforeLogging(ddkDevice) 
                                                    );

            // ---- channel
            var channelDevices = _channelDeviceFactory.Create(ddk, appName, controllerDevice, packageKey, settings, deviceControl);

            // --  インストルメント
            // Note: ---------------application properties---------

            // instrument property is corresponded to partial application properties( only properties registered current CM Driver spec).
            List<ICMProperty> cmProperties = _propertyFatory.Create(ddk
                                                , ddkDevice
                                                , deviceControl
                                                , settings
                                                , channelDevices, logger);

            // --------------commands----------
            foreach (var cmChannel in channelDevices)
            {
                // Only PDA channels add their bunch width and wavelength range properties; other
                // channel types are skipped.
                var pdaChannel = cmChannel as ICMPDAChannel;
                if (pdaChannel == null)
                {
                    continue;
                }
                cmProperties.Add(pdaChannel.BunchWidthProperty);
                cmProperties.Add(pdaChannel.MaxWavelengthProperty);
                cmProperties.Add(pdaChannel.MinWavelengthProperty);
            }

            // Every channel, PDA or not, adds its acquisition on and off commands to the same
            // property list.
            channelDevices.ForEach(one => cmProperties.Add(one.AcquisitionOnCommand));
            channelDevices.ForEach(one => cmProperties.Add(one.AcquisitionOffCommand));

            // save property/action info to symbol-manager
            var configInSymbol = new ConfigInSymbol(ddkDevice);
            // Saves the package key and settings into the device's symbols through ConfigInSymbol.
            configInSymbol.StoreDeviceConfig(packageKey, settings);

            // The process is told whether this device's control is an autosampler, based on its
            // interface type only.
            var isAutosampler = deviceControl is IDeviceControlAutosampler;
            CMProcess process = new CMProcess(appName, packageKey, settings
                                            , _methodOperatorFactory
                                            , logger
                                            , channelDevices
                                            , cmProperties
                                            , _defaultValueCreator
                                            , _preValidator
                                            , isAutosampler
                                            );

            CMInjectHandlerFactory injectHandlerFactory = new CMInjectHandlerFactory(_injectHandlingInfoFactory);
            var injectHandler = injectHandlerFactory.Create(ddk, ddkDevice, packageKey, settings, deviceControl, logger);
            
            // A tray description is registered and the handler attached only when the factory
            // returns a handler that reports itself valid; otherwise the engine is built without
            // injection handling.
            if (injectHandler != null && injectHandler.IsValid())
            {
                RegisterTrayDescription(ddk, ddkDevice, settings, cmProperties, deviceControl);
                return new CMDeviceControl(settings.DeviceOrder, ddk, ddkDevice, channelDevices, cmProperties, deviceControl, process, solventCalculator
                                    , injectHandler
                                    , logger
                                );
            }

            return new CMDeviceControl(settings.DeviceOrder, ddk, ddkDevice, channelDevices, cmProperties, deviceControl, process, solventCalculator
                                , logger
                );
        }

        /// <summary>
        /// Creates the standard SampleState string property, sized by the factory's fixed text
        /// length, made writable and excluded from the audit log. It is filled with the initial
        /// description text. The factory may wrap it as a monitored status property; a null result
        /// means nothing is added to the list.
        /// </summary>
        private void RegisterTrayDescription(IDDK ddk, IDevice ddkDevice, IDeviceSettings settings, List<ICMProperty> cmProperties, IDeviceControl deviceControl)
        {
            string trayStatusText = _trayDescriptionFactory.CreateDescription(settings, cmProperties);
            int length = _trayDescriptionFactory.GetTrayStatusTextLength();
            ITypeString stateCode = ddk.CreateString(length);
            IStringProperty prop = ddkDevice.CreateStandardProperty(StandardPropertyID.SampleState, stateCode);
            prop.AuditLevel = AuditLevel.DoNotLog;
            prop.Writeable = true;
            prop.Update(trayStatusText);

            ICMProperty cmProp = _trayDescriptionFactory.GetTrayDescriptionProperty(new PropertyType(PropertyCategory.Status, PropertyOption.NeedsMonitoring), StandardPropertyID.SampleState.ToString(), prop, "TrayDescription", new DefaultPropertyUpdator(), settings, cmProperties);
            if (cmProp != null)
            {
                cmProperties.Add(cmProp);
            }
        }

        private void CreateInternalProperty(IDDK ddk, IDevice ddkDevice, IDeviceSettings settings)
        {
            // The string type is sized exactly to the unit ID, e.g. a two-character ID gives a
            // two-character property.
            IStringProperty sprop = ddkDevice.CreateProperty("_UnitID", "", ddk.CreateString(settings.UnitID.Length));
            sprop.Update(settings.UnitID);
            sprop.AuditLevel = AuditLevel.DoNotLog;
        }

        /// <summary>
        /// identify some settings as controller-device'settings
        /// </summary>
        private IDeviceSettings FindControllerSettings(List<IDeviceSettings> deviceSettingsList)
        {
            if (deviceSettingsList == null)
            {
                return null;
            }

            // Only the first combined entry is searched. A match there wins; otherwise the
            // top-level list is searched. Example: [Combined{X, P1}, P1] with controller ID P1
            // returns the P1 inside the combined entry.
            var combined = deviceSettingsList.FirstOrDefault(one => one is IDeviceSettingsCombined) as IDeviceSettingsCombined;
            if (combined != null)
            {
                var one = combined.GetSubDeviceSettings().FirstOrDefault(two => two.UnitID == _controllerUnitID);
                if (one != null)
                {
                    return one;
                }    
            }
            
            return deviceSettingsList.FirstOrDefault(one => one.UnitID == _controllerUnitID);
        }
    }
}
