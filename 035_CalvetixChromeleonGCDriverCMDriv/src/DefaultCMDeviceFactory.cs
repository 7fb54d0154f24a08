/*
 * Builds the driver's device tree from an instrument configuration. CreateDevice finds the
 * controller's settings by UnitID and makes the main DDK device and its control engine. It then
 * builds a sub-engine, each with its own DDK device owned by the controller's, for every other
 * settings entry, including entries nested in combined settings, and adds these to the controller
 * engine. The result is wrapped in a CMDevice, with an optional system check and Reset and
 * AbortRun commands. CreateControlEngine does the per-device assembly in a fixed order. It creates
 * the device control, then channels and properties that depend on it, then the process, then the
 * inject handler, and uses these to choose which control class to return.
 */
using Dionex.Chromeleon.DDK;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMInfrastructure;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.MethodOperator;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class DefaultCMDeviceFactory : ICMDeviceFactory
    {
        /// <summary>
        /// Marks which settings entry is the controller; every other plain entry becomes a
        /// sub-device.
        /// </summary>
        private string _controllerUnitID;

        private InjectorInfoService _injectorInfoService = new InjectorInfoService();
        private ICMPropertyFactory _propertyFatory;

        private IChannelDeviceFactory _channelDeviceFactory;

        private IDeviceControlFactory _deviceControlFactory;

        private IMethodConverterValidatorFactory _methodConverterValidatorFactory;

        private ISampleEntriesFactory _sampleEntriesfactory;

        private IInjectHandlingInfoFactory _injectHandlingInfoFactory;

        private ITrayDescriptionFactory _trayDescriptionFactory;

        private IProcessDefaultValueCreator _defaultValueCreator;

        private ISolventCalculator _solventCalculator;

        private IDriverMethodPreValidator _preValidator;

        private ICMDeviceRunConditionFactory _conditionFactory;

        private ICMSystemCheckFactory _systemCheckFactory;

        /// <summary>
        /// Initialize is called on the device control factory here, so it has run before any
        /// CreateDevice call. This overload creates the default run-condition and system-check
        /// factories.
        /// </summary>
        public DefaultCMDeviceFactory(string controllerUnitID, IMethodConverterValidatorFactory methodConverterValiatorFactory,
                ICMPropertyFactory propertyFatory, IChannelDeviceFactory channelDeviceFactory, IDeviceControlFactory deviceControlFactory
                , ISampleEntriesFactory sampleEntriesfactory, IInjectHandlingInfoFactory injectHandlingInfoFactory
                , ITrayDescriptionFactory trayDescriptionFactory, IProcessDefaultValueCreator defaultValueCreator, ISolventCalculator solventCalculator
                , IDriverMethodPreValidator preValidator)
        {
            _controllerUnitID = controllerUnitID;
            _methodConverterValidatorFactory = methodConverterValiatorFactory;
            _propertyFatory = propertyFatory;
            _channelDeviceFactory = channelDeviceFactory;
            _deviceControlFactory = deviceControlFactory;
            _deviceControlFactory.Initialize();
            _sampleEntriesfactory = sampleEntriesfactory;
            _injectHandlingInfoFactory = injectHandlingInfoFactory;
            _trayDescriptionFactory = trayDescriptionFactory;
            _defaultValueCreator = defaultValueCreator;
            _solventCalculator = solventCalculator;
            _preValidator = preValidator;
            _conditionFactory = new CMDeviceRunConditionFactory();
            _systemCheckFactory = new CMSystemCheckFactory();
        }

        /// <summary>
        /// Chains to the first constructor, so Initialize still runs once, and then replaces the
        /// default condition and system-check factories with the ones supplied.
        /// </summary>
        public DefaultCMDeviceFactory(string controllerUnitID, IMethodConverterValidatorFactory methodOperatorFactory
               , ICMPropertyFactory propertyFatory, IChannelDeviceFactory channelDeviceFactory, IDeviceControlFactory deviceControlFactory
               , ISampleEntriesFactory sampleEntriesfactory, IInjectHandlingInfoFactory injectHandlingInfoFactory
               , ITrayDescriptionFactory trayDescriptionFactory, IProcessDefaultValueCreator defaultValueCreator, ISolventCalculator solventCalculator
               , IDriverMethodPreValidator preValidator, ICMDeviceRunConditionFactory conditionFactory, ICMSystemCheckFactory systemCheckFactory)
            : this(controllerUnitID, methodOperatorFactory, propertyFatory, channelDeviceFactory, deviceControlFactory, sampleEntriesfactory
            ,injectHandlingInfoFactory, trayDescriptionFactory, defaultValueCreator, solventCalculator, preValidator)
        {
            _conditionFactory = conditionFactory;
            _systemCheckFactory = systemCheckFactory;
        }

        public ICMDevice CreateDevice(IDDK ddk, IConfiguration configuration)
        {
           
            // Returns null before any DDK device is created when there is no settings list or when
            // no entry carries the controller UnitID.
            if (configuration.DeviceSettingsList == null)
            {
                    return null;
            }

            var controllerSettings = FindControllerSettings(configuration.DeviceSettingsList);
            if (controllerSettings == null)
            {
    
                return null;
            }

            var ddkDevice = ddk.CreateDevice(configuration.DeviceName, configuration.DeviceName);
            ddkDevice.ImmediateNotReady = true;

            // The controller settings are given the configuration's device name, overwriting
            // whatever name they held, before the engine is built from them.
            controllerSettings.DeviceName = configuration.DeviceName;
            // The single solvent calculator gets the configuration first, because this same
            // instance is passed into the controller engine and every sub-engine.
            _solventCalculator.SetConfiguration(configuration);

            var runCondition = _conditionFactory.Create(configuration.PackageKey, controllerSettings, configuration.IsSimulationMode);

            // The controller's DDK device is passed as both the device and the controller device;
            // sub-engines pass their own device and the controller's.
            var controllerEngine = this.CreateControlEngine(ddk, ddkDevice, ddkDevice, configuration.PackageKey, controllerSettings, configuration.IsSimulationMode,_solventCalculator,runCondition);

            // Sub-engines are built from the whole settings list, and the recursion skips the
            // controller entry, so the controller never gets a second engine.
            var subControllerEngineList = CreateSubDeviceControlEngine(ddk, ddkDevice, configuration.PackageKey, configuration.DeviceSettingsList, configuration.IsSimulationMode,_solventCalculator);
            subControllerEngineList.ForEach(one => controllerEngine.AddSubOne(one));

            var nameService = new InstrumentNameGetService();
            var iName = nameService.GetInstrumentName(ddk);
            var cmDevice = new CMDevice(iName,ddk, ddkDevice, controllerEngine, configuration, _sampleEntriesfactory,runCondition);
            // A system check is attached only when the controller engine implements
            // ISystemCheckControl.
            var systemCheckControl = controllerEngine as ISystemCheckControl;
            if (systemCheckControl != null)
            {
                cmDevice.SetSystemCheck(_systemCheckFactory.Create(ddk,cmDevice, systemCheckControl,iName, configuration.ConnectionInfo, configuration.PackageKey, controllerSettings));
            }

            var logger = cmDevice.Logger;
            // The Reset and AbortRun wrappers are built but not kept in a variable; each one gets
            // the DDK command, an action and a preflight action that share the same CMDevice and
            // logger.
            var resetCommand = cmDevice.AsIDevice().CreateStandardCommand(StandardCommandID.Reset);
            resetCommand.HelpText = CMDriver.Resources.PropertyHelp.Reset;
            new ResetCommand(resetCommand, new ResetCommandAction(ddk,cmDevice,logger), new ResetPreflightCommandAction(cmDevice, logger));

            var abortRunCommand = cmDevice.AsIDevice().CreateCommand("AbortRun", CMDriver.Resources.PropertyHelp.AbortRun);
            new AbortRunCommand(abortRunCommand, new AbortRunCommandAction(ddk, cmDevice, logger), new AbortRunPreflightCommandAction(cmDevice,logger));
            return cmDevice;


        }

        /// <summary>
        /// Walks the settings depth-first. A combined entry recurses into its sub-settings, and
        /// each plain entry whose UnitID differs from the controller's gets an engine, appended in
        /// settings order. For example, [Combined{Ctrl, Det}, Pump] yields engines for Det and then
        /// Pump, because Ctrl is skipped inside the recursion.
        /// </summary>
        private List<ICMControlEngine> CreateSubDeviceControlEngine(IDDK ddk,IDevice ownerDevice,string packageKey, List<IDeviceSettings> settingsList,bool isSimulationMode , ISolventCalculator solventCalculator)
        {
            var subControlEngineList = new List<ICMControlEngine>();
            foreach (var deviceSettings in settingsList)
            {
                var combined = deviceSettings as IDeviceSettingsCombined;
                if (combined != null)
                {
                    var subDeviceSettingsList = combined.GetSubDeviceSettings();
                    
                    var list = CreateSubDeviceControlEngine(ddk, ownerDevice,packageKey, subDeviceSettingsList,isSimulationMode,solventCalculator);
                    subControlEngineList.AddRange(list);
                }
                else if(!(deviceSettings.UnitID == this._controllerUnitID))
                {
                    var subDevice = ddk.CreateDevice(deviceSettings.DeviceName, deviceSettings.DeviceName);
                    // Every sub-device, however deeply nested, is owned directly by the top-level
                    // device passed in, and that same device is passed on as the controller
                    // device.
                    subDevice.SetOwner(ownerDevice);

                    // Each sub-device gets its own run condition, created from its own settings.
                    var runCondition = _conditionFactory.Create(packageKey, deviceSettings, isSimulationMode);

                    var subControlEngine = this.CreateControlEngine(ddk,subDevice,ownerDevice, packageKey, deviceSettings, isSimulationMode, solventCalculator,runCondition);
                    subControlEngineList.Add(subControlEngine);
                }
            }

            return subControlEngineList;
        }

        /// <summary>
        /// Assembles one control engine. The order matters because the channels take the device
        /// control, the properties take the channels, and the process takes both.
        /// </summary>
        private ICMControlEngine CreateControlEngine(IDDK ddk, IDevice ddkDevice, IDevice controllerDevice,string packageKey, IDeviceSettings settings, bool isSimulationMode,ISolventCalculator solventCalculator,ICMDeviceRunCondition runCondition)
        {
            var nameService = new InstrumentNameGetService();
            var iName = nameService.GetInstrumentName(ddk);

            // Registers the _UnitID property on the device before the logger and the other
            // properties are created.
            CreateInternalProperty(ddk, ddkDevice, settings);

            // The logger context joins the instrument and device names; instrument "GC1" with
            // device "Pump" gives "GC1_DeviceName:Pump".
            var logger = new DriverLogger("Calvetix.CMDeviceControl", iName + "_DeviceName:" + settings.DeviceName, new DeviceAuditActionBeforeLogging(ddkDevice));
            var deviceControl = this._deviceControlFactory.Create(iName,packageKey, settings, isSimulationMode,
                                                         new DeviceAuditActionBeforeLogging(ddkDevice));

            var channelDeviceList = _channelDeviceFactory.Create(ddk, iName, controllerDevice, packageKey, settings,deviceControl);

            var cmProperties = _propertyFatory.Create(ddk, ddkDevice, deviceControl, settings, channelDeviceList,logger);

            // Each PDA channel adds three properties to the list: bunch width, maximum wavelength
            // and minimum wavelength.
            foreach (var cmChannel in channelDeviceList)
            {
                var pdaChann = cmChannel as ICMPDAChannel;
                if(pdaChann != null)
                {
                    cmProperties.Add(pdaChann.BunchWidthProperty);
                    cmProperties.Add(pdaChann.MaxWavelengthProperty);
                    cmProperties.Add(pdaChann.MinWavelengthProperty);
                }
            }

            // The acquisition commands are appended as properties, with all the "on" commands
            // first and then all the "off" commands, in channel order.
            channelDeviceList.ForEach(one => cmProperties.Add(one.AcquisitionOnCommand));
            channelDeviceList.ForEach(one => cmProperties.Add(one.AcquisitionOffCommand));

            var configInSymbol = new ConfigInSymbol(ddkDevice);
            configInSymbol.StoreDeviceConfig(packageKey, settings);

            // Autosampler capability is decided from the device control's interface, not from the
            // settings.
            bool isAutosamplerDevice = deviceControl is IDeviceControlAutosampler;
            var process = new CMProcess(iName,packageKey, settings, _methodConverterValidatorFactory, logger, channelDeviceList, cmProperties, _defaultValueCreator, _preValidator,isAutosamplerDevice);
            var injectHandlingInfoFactory = new CMInjectHandlerFactory(this._injectHandlingInfoFactory);
            var injectHandler = injectHandlingInfoFactory.Create(ddk,ddkDevice,packageKey,settings,  deviceControl,logger);

            // When the inject handler is null or invalid, no tray description is registered and
            // the control is built without an inject handler.
            if(injectHandler != null && injectHandler.IsValid())
            {
                this.RegisterTrayDescription(ddk, ddkDevice, settings, cmProperties, deviceControl);

                //fullsequenceの時はCMDeviceControlCanFullSequenceを返す。それ以外の時はCMDeviceControlを返す
                if (deviceControl is IDeviceControlAutosamplerFullSequence)
                {
                    // The sequence validator is built from the process's ProcessIF, which only
                    // this full-sequence variant receives.
                    return new CMDeviceControlCanFullSequence(settings.DeviceOrder, ddk, ddkDevice, channelDeviceList, cmProperties, deviceControl, process, solventCalculator, injectHandler, new CMSequenceValidator(process.ProcessIF), runCondition,logger);
                }

                return new CMDeviceControl(settings.DeviceOrder, ddk, ddkDevice, channelDeviceList, cmProperties, deviceControl, process, solventCalculator, injectHandler, runCondition,logger);
            }

            return new CMDeviceControl(settings.DeviceOrder, ddk, ddkDevice, channelDeviceList, cmProperties, deviceControl, process, solventCalculator, runCondition,logger);
        }

        /// <summary>
        /// Registers a tray description only when the factory returns a non-empty string. It writes
        /// the string into a writable DefineTries property, whose string type is created with
        /// length 2000 and whose audit level is NoneAll. It then adds a status property that needs
        /// monitoring and wraps that DDK property to cmProperties.
        /// </summary>
        private void RegisterTrayDescription(IDDK ddk,IDevice ddkDevice, IDeviceSettings settings, List<ICMProperty> cmProperties,IDeviceControl deviceControl)
        {
            var traySettingString = _trayDescriptionFactory.CreateDescription(settings, cmProperties);
            if (!string.IsNullOrEmpty(traySettingString))
            {
                var stringType = ddk.CreateString(2000);
                var ddkProperty = ddkDevice.CreateStandardProperty(StandardPropertyID.DefineTries, stringType);
                ddkProperty.AuditLevel = AuditLevel.NoneAll;
                ddkProperty.Writeable = true;
                ddkProperty.Update(traySettingString);

                var description = _trayDescriptionFactory.GetTrayDescriptionProperty
                     (new PropertyType(PropertyCategory.Status, PropertyOption.NeedsMonitoring), StandardPropertyID.DefineTries.ToString(),
                     ddkProperty,
                     "TrayDescription",
                     new DefaultPropertyUpdator(),settings,cmProperties);

                cmProperties.Add(description);
            }
            

        }

        private void CreateInternalProperty(IDDK ddk, IDevice ddkDevice, IDeviceSettings settings)
        {
            // The string type's length is taken from the UnitID itself; a six-character UnitID
            // gets a string type of length 6.
            var prop = ddkDevice.CreateProperty("_UnitID", "", ddk.CreateString(settings.UnitID.Length));
            prop.Update(settings.UnitID);
            prop.AuditLevel = AuditLevel.NoneAll;
        }

        /// <summary>
        /// Only the first combined entry is searched, and a match inside it takes precedence over
        /// any top-level match. Otherwise the first top-level entry with the controller UnitID is
        /// returned, or null if there is none.
        /// </summary>
        private IDeviceSettings FindControllerSettings(List<IDeviceSettings> deviceSettingsList)
        {
            if (deviceSettingsList == null) return null;

            //CombinedのUnitIDは存在しないのでCombinedの中から探す
            var combined = deviceSettingsList.FirstOrDefault(one => one is IDeviceSettingsCombined) as IDeviceSettingsCombined;
            if (combined != null)
            {
                var subList = combined.GetSubDeviceSettings();
                var one = subList.FirstOrDefault(item => item.UnitID == this._controllerUnitID);
                if(one != null)
                {
                    return one;
                }
            }

            return deviceSettingsList.FirstOrDefault(one => one.UnitID == this._controllerUnitID);
        }
    }
}
