/*
 * Builds the device control object for one device of an instrument from its package key and
 * settings. Create first builds a config interface from the device's CBM configuration string and
 * reads connection info and monitor trace count from it. It then tries a unified control
 * interface, shared between devices whose modules name the same unified class and cached in a
 * table for reuse. If none is produced, it falls back to a separate control interface for that
 * device. In both paths the wrapper class is picked from the simulation flag and the capabilities
 * the config implements, and a key-lock ready check is used only when a key-lock ID was supplied.
 */
namespace Calvetix.ChromeleonLCDriver.DeviceControl
{
    using System;
    using System.Collections.Generic;
    using Calvetix.ChromeleonLCDriver.AbstructInstrument;
    using Calvetix.ChromeleonLCDriver.Infrastructure;
    using Calvetix.UniversalControl.ConfigInterfaces;
    using Calvetix.UniversalControl.ControlInterfaces;
    using Calvetix.UniversalControl.DataInterfaces;
    using Calvetix.UniversalControl.UnifiedControlInterfaces;

    /// <summary>
    /// デバイスコントロールファクトリのデフォルト実装
    /// </summary>
    public class DefaultDeviceControlFactory : IDeviceControlFactory
    {
        /// <summary>
        /// データベースファイルのパス
        /// </summary>
        private string _programDataDirectoryPath;

        /// <summary>
        ///  Dictionary for check unified control
        /// </summary>
        private Dictionary<string, IUCUnifiedControlIFBase> _unifiedControlIFTable = new Dictionary<string, IUCUnifiedControlIFBase>();

        /// <summary>
        /// Lockしているかどうか確認するためのStatusKeyの UCControlID
        /// </summary>
        private string _keyLockUCID = string.Empty;

        /// <summary>
        /// DemoResponseの生成機能インタフェース
        /// </summary>
        private IUCDemoResponseFactory _ucCommandDemoResponseFactory = new DefaultDemoResponseFactory();

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultDeviceControlFactory" /> class.
        /// Constructor
        /// </summary>
        /// <param name="folderName">Name of folder where the database is located.</param>
        public DefaultDeviceControlFactory(string folderName)
        {
            // folderName is joined by plain string concatenation with no separator, so it needs
            // its own leading separator for the result to be a subfolder of the common application
            // data folder.
            this._programDataDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + folderName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultDeviceControlFactory" /> class.
        /// Constructor
        /// </summary>
        /// <param name="folderName">Name of folder where the database is located.</param>
        /// <param name="keyLockUCID">KeyLock config Control ID</param>
        public DefaultDeviceControlFactory(string folderName, string keyLockUCID)
        {
            this._programDataDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + folderName;
            // A non-empty ID makes every control created by this factory use a KeyLockReadyCheck
            // on that status key instead of NullDeviceReadyCheck.
            this._keyLockUCID = keyLockUCID;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultDeviceControlFactory" /> class.
        /// Constructor
        /// </summary>
        /// <param name="folderName">Name of folder where the database is located.</param>
        /// <param name="keyLockUCID">KeyLock config Control ID</param>
        /// <param name="ucCommandDemoResponseFactory">Response xml factory of UC demo</param>
        public DefaultDeviceControlFactory(string folderName, string keyLockUCID, IUCDemoResponseFactory ucCommandDemoResponseFactory)
        {
            this._programDataDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + folderName;
            this._keyLockUCID = keyLockUCID;
            // Replaces the default DefaultDemoResponseFactory; this single instance is handed to
            // every demo control this factory creates, which tell their devices apart by device
            // number.
            this._ucCommandDemoResponseFactory = ucCommandDemoResponseFactory;
        }

        /// <summary>
        /// Factory初期処理
        /// </summary>
        public void Initialize()
        {
            // Empties the unified-interface cache so that later Create calls build new instances;
            // controls already created keep the instances they hold.
            this._unifiedControlIFTable.Clear();
        }

        /// <summary>
        /// タイプに応じたコントロールクラスを生成
        /// </summary>
        /// <param name="instrumentName">InstrumentName</param>
        /// <param name="packageKey">Package key</param>
        /// <param name="deviceSettings">Device settings</param>
        /// <param name="isSimultaionMode">A flag whether simulation mode is.</param>
        /// <param name="action">Logger action</param>
        /// <returns>IDeviceControl</returns>
        public IDeviceControl Create(
            string instrumentName,
            string packageKey,
            IDeviceSettings deviceSettings,
            bool isSimultaionMode,
            IActionBeforeLogging action)
        {
            DriverLogger logger = new DriverLogger(this, instrumentName);

            // 有効なCBMコンフィグIFか確認
            IUCConfigIFBase config = this.CreateConfigIF(packageKey, deviceSettings);
            // Null here means the device has no CBM configuration string; the error is logged and
            // no control is created.
            if (config == null)
            {
                logger.LogMessage(EAuditLevel.Error, Resources.Message.ERROR_InvalidDDKConfig);
                return null;
            }

            IUCConnectionInfo info;
            // The same connection info is handed to whichever kind of control interface is created
            // below.
            config.GetConnectionInfo(out info);

            IUCConfigIFMonitorTrace configMon = config as IUCConfigIFMonitorTrace;
            // Configs without monitor-trace support report zero monitor traces.
            int monitorCount = configMon != null ? configMon.GetTotalNumberOfMonitorTraces() : 0;

            // The pair's bool is true only when the unified interface was created and cached by
            // this call, and false when an existing one was reused; it is passed on as
            // isUnifiedControlIFNew.
            KeyValuePair<IUCUnifiedControlIFBase, bool> unifiedControlIFToRegisterPair = this.CreateUnifiedControlIF(instrumentName, packageKey, deviceSettings, info, this._programDataDirectoryPath);
            IUCUnifiedControlIFBase unifiedControlIF = unifiedControlIFToRegisterPair.Key;

            IUCControlIFBase controlIF;

            if (unifiedControlIF != null)
            {
                var isUnifiedControlIFNew = unifiedControlIFToRegisterPair.Value;
                IDeviceReadyCheck deviceReadyCheck;
                KeyLockReadyCheck keyLockReadyCheck;

                // The ready-check choice is fixed when the control is created; an empty key-lock
                // ID gives a check that always reports ready.
                if (!string.IsNullOrEmpty(this._keyLockUCID))
                {
                    keyLockReadyCheck = new KeyLockReadyCheck(this._keyLockUCID);
                    deviceReadyCheck = keyLockReadyCheck;
                }
                else
                {
                    // Create ready check object
                    NullDeviceReadyCheck nullReadyCheck = new NullDeviceReadyCheck();
                    deviceReadyCheck = nullReadyCheck;
                }

                // In simulation mode only the injector capability decides the class; the UV
                // spectrum and chromatogram distinctions below are not applied to demo controls.
                if (isSimultaionMode)
                {
                    IUCConfigIFInjector configInjector = config as IUCConfigIFInjector;
                    if (configInjector != null)
                    {
                        IUCInjectorInfo injectorinfo = null;
                        configInjector.GetInjectorInfo(out injectorinfo);

                        return new UCDemoDeviceControlUnifiedAutoSampler(instrumentName, unifiedControlIF, deviceSettings.DeviceOrder, monitorCount, isUnifiedControlIFNew, injectorinfo, deviceReadyCheck, this._ucCommandDemoResponseFactory, deviceSettings, packageKey, action); // DemoUC装置で、IUCControlIFInjectorを実装しているクラス
                    }
                    else
                    {
                        return new UCDemoDeviceControlUnified(instrumentName, unifiedControlIF, deviceSettings.DeviceOrder, monitorCount, isUnifiedControlIFNew, deviceReadyCheck, this._ucCommandDemoResponseFactory, deviceSettings, packageKey, action); // DemoUC装置で、IUCControlIFInjectorを実装していないクラス
                    }
                }

                // The checks run in order: injector, UV spectrum, chromatogram, then plain. A
                // config implementing several gets the first match, e.g. one with both injector
                // and chromatogram support becomes an autosampler control.
                IUCConfigIFInjector iucConfigInjector = config as IUCConfigIFInjector;
                if (iucConfigInjector != null)
                {
                    IUCInjectorInfo injectorInfo = null;
                    iucConfigInjector.GetInjectorInfo(out injectorInfo);

                    return new UCDeviceControlUnifiedAutosampler(instrumentName, unifiedControlIF, deviceSettings.DeviceOrder, monitorCount, isUnifiedControlIFNew, injectorInfo, deviceReadyCheck, action); // DeviceUC装置で、IUCControlIFInjectorを実装しているクラス
                }

                if (config is IUCConfigIFUVSpectrumTrace)
                {
                    IUCConfigIFSpectraMonitorTrace configIFSpectraMonitorTrace = config as IUCConfigIFSpectraMonitorTrace;
                    // A config that has UV spectrum traces but no spectra-monitor interface gets a
                    // spectrum trace count of zero.
                    int uvSpectrumTraceCnt = configIFSpectraMonitorTrace != null ? configIFSpectraMonitorTrace.GetTotalNumberOfSpectraMonitorTraces() : 0;

                    return new UCDeviceControlUnifiedUVSpectrum(instrumentName, unifiedControlIF, deviceSettings.DeviceOrder, monitorCount, uvSpectrumTraceCnt, isUnifiedControlIFNew, deviceReadyCheck, action); // DeviceUC装置で、IUCConfigIFUVSpectrumTraceを実装しているクラス
                }

                if (config is IUCConfigIFChromTrace)
                {
                    return new UCDeviceControlUnifiedChrom(instrumentName, unifiedControlIF, deviceSettings.DeviceOrder, monitorCount, isUnifiedControlIFNew, deviceReadyCheck, action); // Deviceの種類で、IUCConfigIFChromTraceを実装しているクラス
                }

                return new UCDeviceControlUnified(instrumentName, unifiedControlIF, deviceSettings.DeviceOrder, monitorCount, isUnifiedControlIFNew, deviceReadyCheck, action);   // Deviceの種類で、IUCConfigIFUVSpectrumTraceを実装していないクラス
            }

            // CreateControlIF
            controlIF = this.CreateControlIF(instrumentName, packageKey, deviceSettings, info, this._programDataDirectoryPath);
            // Uses the same selection rules as the unified path, but these controls receive no
            // device order or new-instance flag.
            if (controlIF != null)
            {
                IDeviceReadyCheck deviceReadyCheck;
                KeyLockReadyCheck keyLockReadyCheck;

                if (!string.IsNullOrEmpty(this._keyLockUCID))
                {
                    keyLockReadyCheck = new KeyLockReadyCheck(this._keyLockUCID);
                    deviceReadyCheck = keyLockReadyCheck;
                }
                else
                {
                    // Create ready check object
                    NullDeviceReadyCheck nullReadyCheck = new NullDeviceReadyCheck();
                    deviceReadyCheck = nullReadyCheck;
                }

                if (isSimultaionMode)
                {
                    IUCConfigIFInjector configInjector = config as IUCConfigIFInjector;
                    if (configInjector != null)
                    {
                        IUCInjectorInfo injectorinfo = null;
                        configInjector.GetInjectorInfo(out injectorinfo);

                        return new UCDemoDeviceControlAutoSampler(instrumentName, controlIF, monitorCount, injectorinfo, deviceReadyCheck, this._ucCommandDemoResponseFactory, deviceSettings, packageKey, action); // DemoUC装置で、IUCControlIFInjectorを実装しているクラス
                    }
                    else
                    {
                        return new UCDemoDeviceControl(instrumentName, controlIF, monitorCount, deviceReadyCheck, this._ucCommandDemoResponseFactory, deviceSettings, packageKey, action); // DemoUC装置で、IUCControlIFInjectorを実装していないクラス
                    }
                }

                IUCConfigIFInjector iucConfigInjector = config as IUCConfigIFInjector;
                if (iucConfigInjector != null)
                {
                    IUCInjectorInfo injectorInfo = null;
                    iucConfigInjector.GetInjectorInfo(out injectorInfo);

                    return new UCDeviceControlAutosampler(instrumentName, controlIF, monitorCount, injectorInfo, deviceReadyCheck, action); // DeviceUC装置で、IUCControlIFInjectorを実装しているクラス
                }

                if (config is IUCConfigIFUVSpectrumTrace)
                {
                    return new UCDeviceControlUVSpectrum(instrumentName, controlIF, monitorCount, deviceReadyCheck, action); // DeviceUC装置で、IUCConfigIFUVSpectrumTraceを実装しているクラス
                }

                if (config is IUCConfigIFChromTrace)
                {
                    return new UCDeviceControlChrom(instrumentName, controlIF, monitorCount, deviceReadyCheck, action); // Deviceの種類で、IUCConfigIFChromTraceを実装しているクラス
                }

                return new UCDeviceControl(instrumentName, controlIF, monitorCount, deviceReadyCheck, action);   // Deviceの種類で、IUCConfigIFUVSpectrumTraceを実装していないクラス
            }

            // Null when neither a unified nor a standard control interface could be created.
            return null;
        }

        /// <summary>
        /// IUCConfigIFを作成する
        /// </summary>
        /// <param name="packageKey">Package key</param>
        /// <param name="deviceSettings">CBM settings</param>
        /// <returns>IUCConfigIFBase</returns>
        private IUCConfigIFBase CreateConfigIF(string packageKey, IDeviceSettings deviceSettings)
        {
            string configSettingsString = deviceSettings.CBMConfiguration;

            // An empty configuration means there is nothing to build, so null is returned.
            if (string.IsNullOrEmpty(configSettingsString))
            {
                return null;
            }

            // CBMコンフィグ生成
            UCCreator ucCreator = new UCCreator(packageKey);
            // The settings are applied before the config is returned, so Create can read
            // connection info and capabilities from it right away.
            IUCConfigIFBase config = ucCreator.CreateConfigIForCombinedConfigIF(deviceSettings.ModuleID) as IUCConfigIFBase;
            config.SetConfigSettings(configSettingsString);

            return config;
        }

        /// <summary>
        /// IUCUnifiedControlIFBaseを作成する
        /// </summary>
        /// <param name="instrumentName">Instrument name</param>
        /// <param name="packageKey">Package key</param>
        /// <param name="deviceSettings">CBM settings</param>
        /// <param name="info">製品情報</param>
        /// <param name="programDataPath">Program data directory path</param>
        /// <returns>IUCUnifiedControlIFBase</returns>
        private KeyValuePair<IUCUnifiedControlIFBase, bool> CreateUnifiedControlIF(string instrumentName, string packageKey, IDeviceSettings deviceSettings, IUCConnectionInfo info, string programDataPath)
        {
            string configSettingsString = deviceSettings.CBMConfiguration;

            if (string.IsNullOrEmpty(configSettingsString))
            {
                return new KeyValuePair<IUCUnifiedControlIFBase, bool>(null, false);
            }

            // CBM定義ファイルを取得する
            var package = PackageDefinitionFactory.GetPackage(packageKey);
            // The package definition for the key is searched for the device's module to find out
            // whether it names a unified control class.
            IModuleCategory module = PackageDefinisionHelper.FindModule(package, deviceSettings.ModuleID);

            // Modules without a unified class name yield a null interface, which sends Create down
            // the standard control path.
            if (module.UnifiedControlIF == null || string.IsNullOrEmpty(module.UnifiedControlIF.ClassName))
            {
                return new KeyValuePair<IUCUnifiedControlIFBase, bool>(null, false);
            }

            // The cache is keyed by class name, so all devices of modules naming the same class
            // share one instance, and each device's settings and connection are registered under
            // its own DeviceOrder.
            if (this._unifiedControlIFTable.ContainsKey(module.UnifiedControlIF.ClassName))
            {
                IUCUnifiedControlIFBase unifiedControlIF1 = this._unifiedControlIFTable[module.UnifiedControlIF.ClassName];
                unifiedControlIF1.SetConfigSettings(deviceSettings.DeviceOrder, configSettingsString);
                unifiedControlIF1.SetConnectionInfo(deviceSettings.DeviceOrder, info);

                // Reuse skips SetInstrumentInfo, so a shared instance keeps the data path and
                // instrument name from the device that first created it.
                return new KeyValuePair<IUCUnifiedControlIFBase, bool>(unifiedControlIF1, false);
            }

            UCCreator ucCreator = new UCCreator(packageKey);

            IUCUnifiedControlIFBase unifiedControlIF = ucCreator.CreateUnifiedControlIF(deviceSettings.ModuleID) as IUCUnifiedControlIFBase;

            if (unifiedControlIF == null)
            {
                return new KeyValuePair<IUCUnifiedControlIFBase, bool>(null, false);
            }

            // Cached before the settings calls, so the entry is present even if one of those calls
            // throws.
            this._unifiedControlIFTable.Add(module.UnifiedControlIF.ClassName, unifiedControlIF);

            unifiedControlIF.SetInstrumentInfo(programDataPath, instrumentName);
            unifiedControlIF.SetConfigSettings(deviceSettings.DeviceOrder, configSettingsString);
            unifiedControlIF.SetConnectionInfo(deviceSettings.DeviceOrder, info);

            // True marks the instance as new, so the caller can tell the first device on a shared
            // interface from later ones.
            return new KeyValuePair<IUCUnifiedControlIFBase, bool>(unifiedControlIF, true);
        }

        /// <summary>
        /// IUCControlIFを作成する
        /// </summary>
        /// <param name="instrumentName">Instrument name</param>
        /// <param name="packageKey">Package key</param>
        /// <param name="deviceSettings">CBM settings</param>
        /// <param name="info">製品情報</param>
        /// <param name="programDataPath">Program data directory path</param>
        /// <returns>IUCControlIFBase</returns>
        private IUCControlIFBase CreateControlIF(string instrumentName, string packageKey, IDeviceSettings deviceSettings, IUCConnectionInfo info, string programDataPath)
        {
            string configSettingsString = deviceSettings.CBMConfiguration;

            if (string.IsNullOrEmpty(configSettingsString))
            {
                return null;
            }

            // CBM定義ファイルを取得
            UCCreator ucCreator = new UCCreator(packageKey);

            // Not cached: each call builds a new control interface for this device alone.
            IUCControlIFBase controlIF = ucCreator.CreateControlIF(deviceSettings.ModuleID) as IUCControlIFBase;
            // Settings are applied in this order: configuration, then instrument info, then
            // connection info.
            controlIF.SetConfigSettings(configSettingsString);
            controlIF.SetInstrumentInfo(programDataPath, instrumentName);
            controlIF.SetConnectionInfo(info);

            return controlIF;
        }
    }
}
