/*
 * Builds the device-control object for one instrument module from its stored configuration string.
 * Create first builds a config object only to read connection info, injector info and the monitor
 * trace count. It then tries a unified control instance, and only when that yields null does it
 * fall back to a per-device control instance. The class it returns depends on simulation mode and
 * on which config interfaces the config object implements. Unified instances are cached by class
 * name in a table shared by all Create calls, so devices of one module class share one instance,
 * and only the call that creates it gets the master flag; Initialize empties that cache.
 */
using System;
using System.Collections.Generic;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.SequenceInterfaces;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.UniversalControl.UnifiedControlInterfaces;

namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    public class DefaultDeviceControlFactory : IDeviceControlFactory
    {
        /// <summary>
        /// The common application data folder and the folder name are joined by plain string
        /// concatenation, with no path separator inserted between them.
        /// </summary>
        private string _programDataDirectoryPath;
        /// <summary>
        /// Cache of unified control instances keyed by the module's unified-control class name.
        /// Entries stay until Initialize clears them, and a hit makes Create reuse the instance and
        /// report it as not master.
        /// </summary>
        private Dictionary<string, IUCUnifiedControlIFBase> _unifiedControlIFTable = new Dictionary<string, IUCUnifiedControlIFBase>();
        /// <summary>
        /// Starts as a null-object check, but both constructors overwrite it with their argument,
        /// so passing null leaves this field null.
        /// </summary>
        private IDeviceReadyCheck _readyCheck = new NullDeviceReadyCheck();
        /// <summary>
        /// Passed only to the simulation-mode classes; the first constructor keeps this default.
        /// </summary>
        private IUCDemoResponseFactory _ucCommandDemoResponseFactory = new DefaultDemoResponseFactory();

        /// <param name="folderName">プログラムデータ格納先のフォルダ名</param>
        public DefaultDeviceControlFactory(string folderName, IDeviceReadyCheck readyCheck)
        {
            _programDataDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + folderName;
            _readyCheck = readyCheck;
        }

        /// <param name="folderName">プログラムデータ格納先のフォルダ名</param>
        public DefaultDeviceControlFactory(string folderName, IDeviceReadyCheck readyCheck, IUCDemoResponseFactory ucCommandDemoResponseFactory)
        {
            _programDataDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + folderName;
            _readyCheck = readyCheck;
            _ucCommandDemoResponseFactory = ucCommandDemoResponseFactory;
        }

        /// <summary>
        /// Empties the unified-control cache, so the next Create for each module class builds a
        /// fresh instance and reports it as master again.
        /// </summary>
        public void Initialize()
        {
            _unifiedControlIFTable.Clear();
        }

        /// <summary>
        /// Returns null when the configuration string is empty, or when neither a unified nor a
        /// per-device control can be created. Otherwise the resulting class depends on the mode and
        /// on the interfaces the config object implements.
        /// </summary>
        public IDeviceControl Create(string instrumentName, string packageKey, IDeviceSettings deviceSettings, bool isSimultaionMode, IActionBeforeLogging action)
        {
            // MCD138 以降のDDK制御では接続情報の取得は必ず必要
            DriverLogger logger = new DriverLogger(this, instrumentName);

            // The config object serves only to read connection info, injector info and trace
            // counts here; each control object below applies the configuration string itself.
            IUCConfigIFBase config = this.CreateConfigIF(packageKey, deviceSettings);
            if(config == null)
            {
                logger.LogMessage(EAuditLevel.Abort, Resources.Message.ERROR_InvalidDDKConfig);
                return null;
            }
            // Connection info is passed to whichever control path runs below, so the config has to
            // exist before any control is made.
            config.GetConnectionInfo(out IUCConnectionInfo info);
            IUCConfigIFMonitorTrace configMonitor = config as IUCConfigIFMonitorTrace;
            // A config without monitor-trace support gives a count of zero.
            int nMonitorTraceCount = configMonitor != null ? configMonitor.GetTotalNumberOfMonitorTraces() : 0;

            // Key is the instance, null when the module has no unified control class or creation
            // fails. Value is true only when this call created the instance rather than reusing a
            // cached one.
            var unifiedResult = this.CreateUnifiedControlIF(instrumentName, packageKey, deviceSettings, info, _programDataDirectoryPath);
            var unifiedControl = unifiedResult.Key;
            var isMasterDevice = unifiedResult.Value;
            if (unifiedControl != null)
            {
                // In simulation mode only injector or not matters; UV spectrum and chromatogram
                // configs both get the plain demo class, which also receives the demo response
                // factory, settings and package key.
                if (isSimultaionMode) // シミュレーションモード
                {
                    IUCConfigIFInjector configInjector = config as IUCConfigIFInjector;
                    if (configInjector != null)
                    {
                        IUCInjectorInfo injectorInfo = null;
                        configInjector.GetInjectorInfo(out injectorInfo);
                        return new UCDemoDeviceControlUnifiedAutoSampler(instrumentName, unifiedControl, deviceSettings.DeviceOrder, nMonitorTraceCount, isMasterDevice, injectorInfo, _readyCheck, _ucCommandDemoResponseFactory, deviceSettings, packageKey, action);
                    }
                    else
                    {
                        return new UCDemoDeviceControlUnified(instrumentName, unifiedControl, deviceSettings.DeviceOrder, nMonitorTraceCount, isMasterDevice, _readyCheck, _ucCommandDemoResponseFactory, deviceSettings, packageKey, action);
                    }
                }
                else // 通常
                {
                    // Checks run in the order injector, UV spectrum, chromatogram, plain, so a
                    // config implementing several interfaces gets the class of the first match.
                    IUCConfigIFInjector configInjector = config as IUCConfigIFInjector;
                    if (configInjector != null)
                    {
                        IUCInjectorInfo injectorInfo = null;
                        configInjector.GetInjectorInfo(out injectorInfo);
                        return new UCDeviceControlUnifiedAutosampler(instrumentName, unifiedControl, deviceSettings.DeviceOrder, nMonitorTraceCount, isMasterDevice, injectorInfo, _readyCheck, action);
                    }
                    else if (config is IUCConfigIFUVSpectrumTrace)
                    {
                        return new UCDeviceControlUnifiedUVSpectrum(instrumentName, unifiedControl, deviceSettings.DeviceOrder, nMonitorTraceCount, isMasterDevice, _readyCheck, action);
                    }
                    else if (config is IUCConfigIFChromTrace)
                    {
                        return new UCDeviceControlUnifiedChrom(instrumentName, unifiedControl, deviceSettings.DeviceOrder, nMonitorTraceCount, isMasterDevice, _readyCheck, action);
                    }
                    else
                    {
                        return new UCDeviceControlUnified(instrumentName, unifiedControl, deviceSettings.DeviceOrder, nMonitorTraceCount, isMasterDevice, _readyCheck, action);
                    }
                }
            }
            else
            {
                // Reached only when no unified control exists; per-device controls get neither the
                // device order nor a master flag.
                IUCControlIFBase controlIF = this.CreateControlIF(instrumentName, packageKey, deviceSettings, info, _programDataDirectoryPath);
                if (controlIF != null)
                {
                    if (isSimultaionMode) // シミュレーションモード
                    {
                        IUCConfigIFInjector configInjector = config as IUCConfigIFInjector;
                        if (configInjector != null)
                        {
                            IUCInjectorInfo injectorInfo = null;
                            configInjector.GetInjectorInfo(out injectorInfo);
                            return new UCDemoDeviceControlAutoSampler(instrumentName, controlIF, nMonitorTraceCount, injectorInfo, _readyCheck, _ucCommandDemoResponseFactory, deviceSettings, packageKey, action);
                        }
                        else
                        {
                            return new UCDemoDeviceControl(instrumentName, controlIF, nMonitorTraceCount, _readyCheck, _ucCommandDemoResponseFactory, deviceSettings, packageKey, action);
                        }
                    }
                    else // 通常
                    {
                        IUCConfigIFInjector configInjector = config as IUCConfigIFInjector;
                        if (configInjector != null)
                        {
                            IUCInjectorInfo injectorInfo = null;
                            configInjector.GetInjectorInfo(out injectorInfo);
                            // A control implementing the full-sequence interface gets the
                            // full-sequence autosampler class. Because this branch returns, the
                            // block that follows runs only when the test fails.
                            if (controlIF is IUCControlFullSequence)
                            {
                                return new UCDeviceControlAutosamplerFullSequence(instrumentName, controlIF, nMonitorTraceCount, injectorInfo, _readyCheck, action);
                            }
                            {
                                return new UCDeviceControlAutosampler(instrumentName, controlIF, nMonitorTraceCount, injectorInfo, _readyCheck, action);
                            }
                        }
                        else if (config is IUCConfigIFUVSpectrumTrace)
                        {
                            return new UCDeviceControlUVSpectrum(instrumentName, controlIF, nMonitorTraceCount, _readyCheck, action);
                        }
                        else if (config is IUCConfigIFChromTrace)
                        {
                            return new UCDeviceControlChrom(instrumentName, controlIF, nMonitorTraceCount, _readyCheck, action);
                        }
                        else
                        {
                            return new UCDeviceControl(instrumentName, controlIF, nMonitorTraceCount, _readyCheck, action);
                        }
                    }
                }
            }

            // Reached when the unified path and the per-device path both give null.
            return null;
        }

        #region create uc support method

        /// <summary>
        /// 設定用UCを生成（取得）
        /// </summary>
        private IUCConfigIFBase CreateConfigIF(string packageKey, IDeviceSettings deviceSettings)
        {
            // 省略化がかかるのでデフォルトに上書きしない
            string configString = deviceSettings.CBMConfiguration;
            // An empty or null configuration makes Create log an abort and return null.
            if (string.IsNullOrEmpty(configString))
            {
                return null;
            }

            // The module ID selects either a config IF or a combined config IF from the package.
            // The result is cast to the base interface and then given the stored settings.
            var creator = new UCCreator(packageKey);
            IUCConfigIFBase config = creator.CreateConfigIForCombinedConfigIF(deviceSettings.ModuleID) as IUCConfigIFBase;
            config.SetConfigSettings(configString);

            return config;
        }

        /// <summary>
        /// UCインスタンス生成
        /// </summary>
        private KeyValuePair<IUCUnifiedControlIFBase, bool> CreateUnifiedControlIF(string instrumentName, string packageKey, IDeviceSettings deviceSettings, IUCConnectionInfo info, string programDataPath)
        {
            // コンフィグがなければ駄目
            string configString = deviceSettings.CBMConfiguration;
            if (string.IsNullOrEmpty(configString))
            {
                return new KeyValuePair<IUCUnifiedControlIFBase, bool>(null, false);
            }

            // The package definition's entry for this module decides whether a unified control
            // class exists at all.
            PackageDefinition package = PackageDefinitionFactory.GetPackage(packageKey);
            ModuleCategoryType moduleType = PackageDefinisionHelper.FindModule(package, deviceSettings.ModuleID);

            // 生成不能なら駄目
            if (moduleType.UnifiedControlIF == null || string.IsNullOrEmpty(moduleType.UnifiedControlIF.ClassName))
            {
                return new KeyValuePair<IUCUnifiedControlIFBase, bool>(null, false);
            }

            // 既にすでにUCインスタンスを生成したことがあれば再利用する
            if (_unifiedControlIFTable.ContainsKey(moduleType.UnifiedControlIF.ClassName))
            {
                // On reuse, the shared instance gets this device's settings and connection info
                // under its device order, and the returned flag is false.
                IUCUnifiedControlIFBase unified = _unifiedControlIFTable[moduleType.UnifiedControlIF.ClassName];
                unified.SetConfigSettings(deviceSettings.DeviceOrder, configString);
                unified.SetConnectionInfo(deviceSettings.DeviceOrder, info);
                return new KeyValuePair<IUCUnifiedControlIFBase, bool>(unified, false);
            }
            var creator = new UCCreator(packageKey);
            IUCUnifiedControlIFBase unifiedControl = creator.CreateUnifiedControlIF(deviceSettings.ModuleID) as IUCUnifiedControlIFBase;
            if (unifiedControl == null)
            {
                return new KeyValuePair<IUCUnifiedControlIFBase, bool>(null, false);
            }
            // masterdevice という名前になったが以前動いた時は常に 0
            _unifiedControlIFTable.Add(moduleType.UnifiedControlIF.ClassName, unifiedControl);
            // Instrument info is set only when the instance is created; reused instances keep the
            // path and name from the call that created them.
            unifiedControl.SetInstrumentInfo(programDataPath, instrumentName);
            unifiedControl.SetConfigSettings(deviceSettings.DeviceOrder, configString);
            unifiedControl.SetConnectionInfo(deviceSettings.DeviceOrder, info);
            // True marks this caller as the creator of the shared instance.
            return new KeyValuePair<IUCUnifiedControlIFBase, bool>(unifiedControl, true);
        }

        /// <summary>
        /// UCインスタンス生成
        /// </summary>
        private IUCControlIFBase CreateControlIF(string instrumentName, string packageKey, IDeviceSettings deviceSettings, IUCConnectionInfo info, string programDataPath)
        {
            // コンフィグがないと生成できないのでだめ
            string configString = deviceSettings.CBMConfiguration;
            if (string.IsNullOrEmpty(configString))
            {
                return null;
            }

            // Unlike the unified path, every call builds a new instance with no caching. Settings
            // are applied before instrument info and connection info.
            var creator = new UCCreator(packageKey);
            IUCControlIFBase controlIF = creator.CreateControlIF(deviceSettings.ModuleID) as IUCControlIFBase;
            controlIF.SetConfigSettings(configString);
            controlIF.SetInstrumentInfo(programDataPath, instrumentName);
            controlIF.SetConnectionInfo(info);

            return controlIF;
        }

        #endregion
    }
}
