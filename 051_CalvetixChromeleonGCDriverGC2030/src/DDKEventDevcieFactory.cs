/*
 * Builds the Chromeleon DDK symbol tree for one GC instrument from the driver configuration. The
 * main module becomes the top device, or a dual device when the GC is shared across lines; every
 * other module becomes a sub-device owned by it. Each sampler module also gets an inject device
 * with an inject handler, and each module's chromatogram and AUX signals become channels. Every
 * symbol is stamped with read-only internal properties for module ID, logical ID and order, and
 * channels also get signal ID and type. Create gathers the devices, channels, injectors and
 * validator into one control symbol and returns it wrapped in an event device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.GC2030.Configuration;
using Calvetix.ChromeleonGCDriver.GC2030.Driver.Properties;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.ChromeleonGCDriver.GC2030.Converter;
using Calvetix.ChromeleonGCDriver.GC2030.Validator;

namespace Calvetix.ChromeleonGCDriver.GC2030.Driver
{
    class DDKEventDevcieFactory
    {
        /// <summary>
        /// Configuration source for module list, line info, names, loggers and type factories;
        /// every create method reads it, and the constructor takes it as given.
        /// </summary>
        GCDriverConfig _config = null;
        public DDKEventDevcieFactory(GCDriverConfig config)
        {
            _config = config;
        }

        /// <summary>
        /// Attaches the module's extracted settings XML to the symbol as additional information;
        /// Create uses addedDeviceIDs so each ModuleID is written at most once.
        /// </summary>
        public void StoreDeviceConfig(IDevice device, string deviceSettingsXML)
        {
            device.StoreAdditionalInformation(deviceSettingsXML);
        }

        /// <summary>
        /// Device、Channel Symbolにプロパティとして持たせる内容を設定する
        /// </summary>
        /// <param name="ifID"></param>
        /// <param name="logicalID"></param>
        /// <param name="ddk"></param>
        /// <param name="device"></param>
        public void CreateInternalProperties(UCIFUniqueID ifID, string logicalID,
                     IDDK ddk, IDevice device)
        {
            //IDInfoプロパティの設定
            ITypeString itypeStr = ddk.CreateString(16);
            // Module ID property: a string of up to 16 characters, read-only, audit level
            // CMBgResultPart, filled from the unique ID.
            IStringProperty strProp = device.CreateProperty(InternalDDKPropertyID.SYSTEM_MODULE_ID, string.Empty, itypeStr);
            strProp.Writeable = false;
            strProp.AuditLevel = AuditLevel.CMBgResultPart;
            strProp.Update(ifID.GetModuleID());

            //UCIF Logical ID
            ITypeString logicalIDItpStr = ddk.CreateString(30);
            // Logical ID property, up to 30 characters, with the same read-only and audit settings
            // as the module ID.
            IStringProperty logicalIDStrProp = device.CreateProperty(InternalDDKPropertyID.SYSTEM_LOGICAL_ID, string.Empty, logicalIDItpStr);
            logicalIDStrProp.Writeable = false;
            logicalIDStrProp.AuditLevel = AuditLevel.CMBgResultPart;
            logicalIDStrProp.Update(logicalID);

            //DeviceOrderプロパティの設定
            ITypeInt intTypeStr = ddk.CreateInt(0, 127);
            // Device order property, an int limited to the range 0 to 127, taken from the unique
            // ID's device order.
            IIntProperty intProp = device.CreateProperty(InternalDDKPropertyID.SYSTEM_ORDER_ID, string.Empty, intTypeStr);
            intProp.Writeable = false;
            intProp.AuditLevel = AuditLevel.CMBgResultPart;
            intProp.Update(ifID.GetDeviceOrder());
        }

        /// <summary>
        /// SignalSymbolの生成時に、プロパティに最低限持たせておくべき情報を指定
        /// </summary>
        /// <param name="device"></param>
        public void CreateSignalInternalProperties(UCIFUniqueID ifID, string logicalID, string signalID, SignalType signalType,
                        IDDK ddk, IDevice device)
        {
            // A channel first gets the same three properties as a device, so signal symbols can be
            // traced back to their module in the same way.
            CreateInternalProperties(ifID, logicalID, ddk, device);

            //IDInfoプロパティの設定（Signal）
            ITypeString itypeStr = ddk.CreateString(64);
            // Signal ID property allows up to 64 characters, more than the module or logical ID
            // properties.
            IStringProperty idProp = device.CreateProperty(InternalDDKPropertyID.SYSTEM_SIGNAL_ID, string.Empty, itypeStr);
            idProp.Writeable = false;
            idProp.AuditLevel = AuditLevel.CMBgResultPart;
            idProp.Update(signalID);

            // The enum's numeric value is used as both minimum and maximum of the int type, so the
            // property can hold only that one value; for example an enum value of 2 gives
            // CreateInt(2, 2) and Update(2).
            int signaltype = Convert.ToInt32(signalType);
            IIntProperty siganlTypeProp = device.CreateProperty("_SignalType", "", ddk.CreateInt(signaltype, signaltype));
            siganlTypeProp.Update(signaltype);
            siganlTypeProp.AuditLevel = AuditLevel.CMBgResultPart;
            siganlTypeProp.Writeable = false;
        }

        /// <summary>
        /// Builds the main GC device. Both branches run the same steps: internal properties,
        /// optional settings XML, Ready property, then factory-made command properties. Only the
        /// kind of symbol created differs.
        /// </summary>
        DDKDevice CreateDDKDevice(DDKLineInfo lineInfo,CMGCModuleInfo mainInfo, IDDK ddk, GCSymbolAddInfo gcAddinfo)
        {
            // The comparator's OnComparePrograms is passed only to the dual device as its
            // CompareProgramsEventHandler; it is unused in the non-shared branch.
            DDKGCStepsComparator gcStepCmp = new DDKGCStepsComparator(_config.CreateLogger());
            string gcDeviceName = _config.DeviceName;
            UCIFUniqueID ifID = new UCIFUniqueID(mainInfo.ModuleID, mainInfo.DeviceOrder);
            // The main device uses the Shared logical device set and is flagged as neither sampler
            // nor detector.
            DDKDeviceId id = new DDKDeviceId(ifID,
                            ELogicalDeviceSet.Shared, mainInfo.ModuleInfo.LogicalDeviceID,
                            false, false);
            DDKPropertyFactory ddkPropFactory = new DDKPropertyFactory(_config);
            string logicalID = mainInfo.ModuleInfo.LogicalDeviceID;
            // Ready property ID built from the same unique ID and logical ID as the device, with
            // the name "Ready".
            CMPropertyId readyPropId = new CMPropertyId(ifID, mainInfo.ModuleInfo.LogicalDeviceID, true, false, false, "Ready", string.Empty);

            // A shared GC gets a dual device whose vectors and vector names come from the line
            // info.
            if (lineInfo.IsGCShared())
            {
                long[] vectors;
                string[] vectorsStr;
                lineInfo.GetVectorDesc(out vectors, out vectorsStr);

                IGCDualDevice dualDevice = ddk.CreateGCDualDevice(gcDeviceName, gcDeviceName, vectors, vectorsStr,
                    new CompareProgramsEventHandler(gcStepCmp.OnComparePrograms));
                CreateInternalProperties(ifID, logicalID, ddk, dualDevice);
                // Settings XML is stored only when the configuration has an entry whose ModuleID
                // matches the main module.
                if (gcAddinfo!=null)
                {
                    StoreDeviceConfig(dualDevice, gcAddinfo.SymbolAditionalInfoXML);
                }

                DDKDevice gcDualDDKDevice = new DDKDevice(id, dualDevice);
                // The Ready property is created on the DDK symbol and registered with the wrapper;
                // the command properties follow.
                CMReadyProperty ready = new CMReadyProperty(readyPropId, ddk, dualDevice,
                    Resources.PropertyHelp_Ready, new ReadyPropertyUpdater(), _config.CreateLogger());
                gcDualDDKDevice.RegisterReady(ready);
                List<ICMSymbol> ddkProps = ddkPropFactory.Create(ifID, logicalID, dualDevice, ddk);
                ddkProps.ForEach(one =>
                {
                    gcDualDDKDevice.AddCommandProperty(one);
                });
                return gcDualDDKDevice;
            }
            else
            {
                // A single-line GC gets a plain device with the same name used for both name and
                // help text.
                IDevice gcDevice = ddk.CreateDevice(gcDeviceName, gcDeviceName);
                CreateInternalProperties(ifID, logicalID, ddk, gcDevice);
                if (gcAddinfo != null)
                {
                    StoreDeviceConfig(gcDevice, gcAddinfo.SymbolAditionalInfoXML);
                }

                DDKDevice gcDDKDevice = new DDKDevice(id, gcDevice);
                CMReadyProperty ready = new CMReadyProperty(readyPropId, ddk, gcDevice, 
                    Resources.PropertyHelp_Ready, new ReadyPropertyUpdater(), _config.CreateLogger());
                gcDDKDevice.RegisterReady(ready); 

                List<ICMSymbol> ddkProps = ddkPropFactory.Create(ifID, logicalID, gcDevice, ddk);
                ddkProps.ForEach(one =>
                {
                    gcDDKDevice.AddCommandProperty(one);
                });
                return gcDDKDevice;
            }
        }

        /// <summary>
        /// Line1 maps to Instrument1 and Line2 to Instrument2; any other line value, including
        /// Shared, maps to Shared.
        /// </summary>
        ELogicalDeviceSet ToDeviceSet(EGCModuleLine line)
        {
            EGCModuleLine wk = (EGCModuleLine)line;
            if (wk == EGCModuleLine.Line1)
            {
                return ELogicalDeviceSet.Instrument1;
            }
            else if (wk == EGCModuleLine.Line2)
            {
                return ELogicalDeviceSet.Instrument2;
            }
            return ELogicalDeviceSet.Shared;
        }

        /// <summary>
        /// Modules on Line2 get the "Line2_" prefix; every other line, Shared included, gets
        /// "Line1_". For example ddkName "X" on Line1 gives "Line1_X".
        /// </summary>
        string CreateSamplerName(GCModuleInfo moduleInfo,string ddkName)
        {
            string prefix = moduleInfo.Line == EGCModuleLine.Line2 ? "Line2" : "Line1";
            return prefix + "_" + ddkName;
        }

        string CreateSamplerHelpText(GCModuleInfo moduleInfo,string ddkName)
        {
            string strLine = moduleInfo.Line == EGCModuleLine.Line2 ? "Line2" : "Line1";
            // The help text is the SamplerInjectDevice resource with the line label ("Line1" or
            // "Line2") formatted in.
            return string.Format(PropertyHelp.SamplerInjectDevice, strLine);
        }

        /// <summary>
        /// Builds the whole symbol tree. The main device comes first because sub-devices, inject
        /// devices and channels are all owned by it.
        /// </summary>
        public DDKEventDevcie Create(IDDK ddk)
        {
            List<CMGCModuleInfo> modulesInfo = _config.GetModulesInfo();
            // メインモジュールを取得する
            // ドライバの仕様としてメインモジュールは存在するものとする
            CMGCModuleInfo mainInfo = modulesInfo.FirstOrDefault(one => one.ModuleInfo.IsMain);
            // Without a main module the event device gets null for both the control symbol and the
            // control engine.
            if (mainInfo == null)
            {
                return new DDKEventDevcie(ddk, _config, null, null); 
            }
            DDKLineInfo lineInfo = _config.GetDDKLineInfo();
            List<Configuration.GCSymbolAddInfo> addInfoInSymbls 
                = _config.GetExtractedDeviceSettingsInSymbol();
            // The first settings entry whose ModuleID matches the main module is used; null means
            // no settings XML is stored.
            Configuration.GCSymbolAddInfo gcAddinfo 
                = addInfoInSymbls.FirstOrDefault(one => one.ModuleID == mainInfo.ModuleID);
            DDKDevice gcDDKDevice = CreateDDKDevice(lineInfo, mainInfo, ddk,gcAddinfo);

            // Seeded with the main ModuleID, so a sub-module with the same ModuleID does not write
            // the settings XML a second time.
            List<string> addedDeviceIDs = new List<string>() { mainInfo.ModuleID };
            List<DDKDevice> ddkDevList = new List<DDKDevice>();
            List<ChannelDevice> channelList = new List<ChannelDevice>();
            List<CMInjectHandler> injectorList = new List<CMInjectHandler>();
            DriverLogger logger = _config.CreateLogger();
            DDKPropertyFactory ddkPropFactory = new DDKPropertyFactory(_config);

            // シグナルの登録
            List<ChannelDevice> mainSignals = CreateSignalChannel(ddk, mainInfo, lineInfo, gcDDKDevice.Device, logger);
            // Main module channels are added before any sub-module channels, so channelList keeps
            // module order.
            channelList.AddRange(mainSignals);

            // Collects position and volume ranges for each sampler name, for later injection
            // checks.
            GC2030CMInjectionValidator vaidator = new GC2030CMInjectionValidator();

            // Non-main modules are processed in configuration order.
            foreach (CMGCModuleInfo oneModule in modulesInfo.Where(one => !one.ModuleInfo.IsMain))
            {
                {
                    // On a shared GC every sub-device is placed on the Shared vector, whatever
                    // line its module belongs to.
                    long DDKVector = lineInfo.ToVector(EGCModuleLine.Shared);
                    string ddkName = _config.GetDDKDeviceName(oneModule.ModuleInfo.LogicalDeviceID);
                    IDevice subDevice = lineInfo.IsGCShared() ?
                        ddk.CreateDeviceOnInstrument(ddkName, ddkName, DDKVector) :
                        ddk.CreateDevice(ddkName, ddkName);

                    // Only the first module with a given ModuleID whose settings entry exists
                    // stores XML. The ID is recorded only when an entry is found.
                    if (!addedDeviceIDs.Contains(oneModule.ModuleID))
                    {
                        //同じものDeviceに対して２度DeviceAdditionalInfoを書いてしまうのを防ぐ
                        List<GCSymbolAddInfo> addinfos = addInfoInSymbls;
                        GCSymbolAddInfo device_gcAddinfo
                            = addinfos.FirstOrDefault(
                            one => one.ModuleID == oneModule.ModuleID);
                        if( device_gcAddinfo!=null )
                        {
                            StoreDeviceConfig(subDevice, device_gcAddinfo.SymbolAditionalInfoXML);
                            addedDeviceIDs.Add(oneModule.ModuleID);
                        }
                    }

                    // The device set comes from the module's line, for example Line2 gives
                    // Instrument2, and goes into the device ID.
                    ELogicalDeviceSet devSet = ToDeviceSet(oneModule.ModuleInfo.Line);
                    UCIFUniqueID subIfID = new UCIFUniqueID(oneModule.ModuleID, oneModule.DeviceOrder);
                    DDKDeviceId subId = new DDKDeviceId(subIfID,
                        devSet, oneModule.ModuleInfo.LogicalDeviceID,
                        oneModule.ModuleInfo.IsSampler, oneModule.ModuleInfo.IsDetector);
                    CreateInternalProperties(subIfID, oneModule.ModuleInfo.LogicalDeviceID, ddk, subDevice);
                    DDKDevice subDDKDevice = new DDKDevice(subId, subDevice);
                       string logicalID = oneModule.ModuleInfo.LogicalDeviceID;
			        List<ICMSymbol> ddkProps = ddkPropFactory.Create(subIfID, logicalID, subDevice, ddk);
			        ddkProps.ForEach(one =>
			        {
				        subDDKDevice.AddCommandProperty(one);
			        });

                    // Sub-devices are owned by the main device, forming a two-level tree.
                    subDDKDevice.Device.SetOwner(gcDDKDevice.Device);
                    ddkDevList.Add(subDDKDevice);

                    // sampiller の場合は inject モジュールを別途生成する
                    if (oneModule.ModuleInfo.IsSampler)
                    {
                        // The inject device, unlike the sub-device, is placed on the vector of the
                        // module's own line.
                        long vectors = lineInfo.ToVector(oneModule.ModuleInfo.Line);
                        string sampilerName = CreateSamplerName(oneModule.ModuleInfo, ddkName);
                        string sampilerHelpText = CreateSamplerHelpText(oneModule.ModuleInfo, ddkName);
                        IDevice injectDevice = lineInfo.IsGCShared() ?
                            ddk.CreateDeviceOnInstrument(sampilerName, sampilerHelpText, vectors) :
                            ddk.CreateDevice(sampilerName, sampilerHelpText);
                        injectDevice.SetOwner(gcDDKDevice.Device);

                        // The inject device carries the same unique ID and logical ID properties
                        // as its sub-device.
                        CreateInternalProperties(subIfID, oneModule.ModuleInfo.LogicalDeviceID, ddk, injectDevice);

                        // The sampler ID uses the sampler name in place of the logical device ID,
                        // so both DDKDevice entries for one module can be told apart.
                        DDKDeviceId sampilerId = new DDKDeviceId(subIfID,
                            devSet, sampilerName,
                            oneModule.ModuleInfo.IsSampler, oneModule.ModuleInfo.IsDetector);
                        DDKDevice sampilerDdkDevice = new DDKDevice(sampilerId, injectDevice);

                        ddkDevList.Add(sampilerDdkDevice);

                        // The per-line factory supplies the position (int) and volume (double)
                        // types, which bound the inject handler and the validator entry.
                        PositionVolumeDDKTypeFactory posvolTypeFactry 
                            = _config.CretaePositionVolumeTypeFactory(oneModule.ModuleInfo.Line);

                        ITypeInt iPos = posvolTypeFactry.CreatePosition(ddk);
                        ITypeDouble dVolume = posvolTypeFactry.CreateVolume(ddk);

                        // The validator entry pairs the sampler name with the sub-device name and
                        // the minimum and maximum of position and volume.
                        vaidator.Add(sampilerName, subDevice.Name,
                            iPos.Minimum.Value,iPos.Maximum.Value,
                            dVolume.Minimum.Value,dVolume.Maximum.Value );

                        // The handler is created with those volume and position types, then the
                        // factory sets its default values.
                        IInjectHandler inject = injectDevice.CreateInjectHandler(dVolume, iPos);
                        posvolTypeFactry.SetDefaultValue(inject);

                        LoggingAndSystemAudit injectLogger = sampilerDdkDevice.CreateDDKLogger(logger);
                        // The injector type ID is looked up by the module's line device set.
                        string injectionTypeID = _config.GetInjectorTypeID(
                            ToDeviceSet(oneModule.ModuleInfo.Line));
                        CMInjectHandler injectHandler = new CMInjectHandler(
                            subIfID, oneModule.ModuleInfo.LogicalDeviceID, injectionTypeID,
                            inject, injectLogger);

                        // The tray description is registered only for a valid handler, but the
                        // handler is added to injectorList either way.
                        if (injectHandler != null && injectHandler.IsValid())
                        {
                            RegisterTrayDescription(ddk, subDDKDevice, injectDevice, 
                                oneModule.ModuleInfo.UnitTypeID);
                        }
                        injectorList.Add(injectHandler);
                        // The handler's command symbols belong to the sampler device, not to the
                        // sub-device.
                        foreach (ICMSymbol symbol in injectHandler.GetDDKCmdList())
                        {
                            sampilerDdkDevice.AddCommandProperty(symbol);
                        }
                    }

                    // Signal channels of sub-modules are also owned by the main device, not by
                    // their sub-device.
                    List<ChannelDevice> otherSignals = CreateSignalChannel(ddk, oneModule, lineInfo, gcDDKDevice.Device, logger);
                    channelList.AddRange(otherSignals);

                }
            }

            DDKDeviceControlSymbol subDDKDeviceControl = new DDKDeviceControlSymbol(gcDDKDevice, ddkDevList, 
                channelList,injectorList,vaidator);

            UCControlEngine ucCtrlEngine = new UCControlEngine(_config);
            DDKEventDevcie deviceControl = new DDKEventDevcie(ddk, _config, subDDKDeviceControl, ucCtrlEngine);
            
            return deviceControl;
        }

        /// <summary>
        /// Chromatogram signal IDs come first, then AUX IDs. IDs without signal info or settings
        /// are skipped, so the result may be shorter than the ID list or empty.
        /// </summary>
        List<ChannelDevice> CreateSignalChannel(IDDK ddk, CMGCModuleInfo cmModuleInfo, DDKLineInfo lineInfo, IDevice gcDevice, DriverLogger logger)
        {
            // シグナルの取得
            List<string> signalIDs = new List<string>();
            signalIDs.AddRange(cmModuleInfo.ModuleInfo.ChromSignalIDs);
            signalIDs.AddRange(cmModuleInfo.ModuleInfo.AUXSignalIDs);

            // シグナルの登録
            List<ChannelDevice> channels = new List<ChannelDevice>();
            foreach (string signalID in signalIDs)
            {
                SignalInfo signalInfo = _config.CreateSignalTypeFactory (signalID);
                ISignalSettings signalSettings = signalInfo == null ? null : signalInfo.SignalSettings;
                if (signalInfo == null || signalSettings == null)
                {
                    continue;
                }

                long DDKVector = lineInfo.ToVector(cmModuleInfo.ModuleInfo.Line);
                ITypeDouble signalDdkType = signalInfo.CreateSingnalDDKType(ddk);

                IChannel channelDevice = null;
                // On a shared GC the main module's signals get two channels with the same name,
                // one on the Line1 vector with index 0 and one on the Line2 vector with index 1.
                // All other cases give a single channel with index 0.
                if (cmModuleInfo.ModuleInfo.IsMain && lineInfo.IsGCShared())
                {
                    channelDevice = ddk.CreateChannelOnInstrument(signalSettings.Name, signalSettings.Name, signalDdkType,
                        lineInfo.ToVector(EGCModuleLine.Line1));
                    ChannelDevice chaDevice = CreateChannelDevice(ddk, gcDevice, channelDevice, signalSettings,
                        signalID, cmModuleInfo, logger,0);
                    channels.Add(chaDevice);

                    channelDevice = ddk.CreateChannelOnInstrument (signalSettings.Name, signalSettings.Name, signalDdkType,
                        lineInfo.ToVector(EGCModuleLine.Line2));
                    chaDevice = CreateChannelDevice(ddk, gcDevice, channelDevice, signalSettings,
                        signalID, cmModuleInfo, logger,1);
                    channels.Add(chaDevice);
                }
                else 
                {
                    channelDevice = lineInfo.IsGCShared()?
                        ddk.CreateChannelOnInstrument(signalSettings.Name, signalSettings.Name, signalDdkType, DDKVector)
                        : ddk.CreateChannel(signalSettings.Name, signalSettings.Name, signalDdkType);

                    ChannelDevice chaDevice = CreateChannelDevice(ddk, gcDevice, channelDevice, signalSettings,
                        signalID, cmModuleInfo, logger,0);
                    channels.Add(chaDevice);
                }
            }
            return channels;
        }


        ChannelDevice CreateChannelDevice(IDDK ddk, IDevice gcDevice, IChannel channelDevice,
            ISignalSettings settings, string signalID, CMGCModuleInfo moduleInfo, DriverLogger logger, int ddkIndex)
        {
            // The signal factor is 1/(1000/Factor), which equals Factor/1000 for floating-point
            // values; for example Factor 10.0 gives 1/100 = 0.01.
            channelDevice.SignalFactorProperty.Update(1 /(1000 / settings.Factor));
            // Channels are owned by the device passed in, which Create always gives as the main
            // device.
            channelDevice.SetOwner(gcDevice);
            ELogicalDeviceSet deviceSet = ToDeviceSet(moduleInfo.ModuleInfo.Line);
            UCIFUniqueID ifID = new UCIFUniqueID(moduleInfo.ModuleID, moduleInfo.DeviceOrder);
            string logicalID = moduleInfo.ModuleInfo.LogicalDeviceID;
            CreateSignalInternalProperties (ifID, logicalID, signalID, settings.Type,
                   ddk, channelDevice);

            // The channel ID carries ddkIndex, which keeps apart the two same-named per-line
            // channels of a shared main module.
            DDKChannelId id = new DDKChannelId(ifID, deviceSet, logicalID,
                settings.Type, settings.SignalID, settings.TraceNum,ddkIndex);
            ChannelDevice channel = new ChannelDevice(id, channelDevice, settings.Factor, logger);

            return channel;
        }

        /// <summary>
        /// Adds the standard TrayDescription property to the inject device, using text built from
        /// the sampler's DDK device and unit type ID.
        /// </summary>
        void RegisterTrayDescription(IDDK ddk, DDKDevice injectorDDKDevice, 
            IDevice samplerSymbol, string unitTypeID)
        {
            TrayDescriptionFactory factory
                    = new TrayDescriptionFactory(injectorDDKDevice, unitTypeID);
            string strValue = factory.CreateDescription();
            // A null or empty description creates no property.
            if (!string.IsNullOrEmpty(strValue))
            {
                // The string type is sized to exactly the description's length, so the property is
                // made to fit this one value.
                ITypeString desription = ddk.CreateString(strValue.Length);
                IStringProperty trayDescProp = samplerSymbol.CreateStandardProperty(StandardPropertyID.TrayDescription, desription);
                trayDescProp.AuditLevel = AuditLevel.CMBgResultPart;
                trayDescProp.Writeable = true;
                trayDescProp.Update(strValue);
            }
        }
    }
}
