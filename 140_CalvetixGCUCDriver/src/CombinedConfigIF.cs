using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriverDomain;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.GCUCDriver
{
    /// <summary>
    /// A class to set the configuration of each device.
    /// In addition, when some action occurs on a device, it has definition of operation when occurring an event.
    /// </summary>
    public class CombinedConfigIF : IUCConfigIFSetCombinedConfig, IUCConfigIFBaseEvents
    {
        protected ILogger Logger
        {
            get
            {
                // Falls back to a fresh DefaultLogger when the injected logger is null, so calls
                // never hit a null logger; the fallback is not cached, so each access builds a new
                // one.
                return _logger ?? new DefaultLogger();
            }
        }

        /// <summary>
        /// Create with initial value.
        /// </summary>
        public CombinedConfigIF()
        {
            _logger = new DefaultLogger();
            // The parameterless form starts with one device's default data registered under its
            // own ID (the key becomes an XML element name in the combined XML).
            DefaultConfigDataCreator creator = new DefaultConfigDataCreator();
            IConfigData defaultConfigData = creator.Create();
            _combinedConfigData = new DefaultCombinedConfigData(new Dictionary<string, IConfigData>() { { defaultConfigData.GetID(), defaultConfigData } });
        }

        /// <summary>
        /// Create with initial value..
        /// </summary>
        public CombinedConfigIF(ICombinedConfigData defaultConfigData, ILogger logger)
        {
            // A null logger is accepted here and covered later by the Logger property fallback.
            _logger = logger;
            // Stored as given; the methods below dereference it without a null check, so a null
            // value fails on the first call.
            _combinedConfigData = defaultConfigData;
        }

        /// <summary>
        /// Returns modules which is controlled by self driver.
        /// </summary>
        /// <param name="moduleInfos">Controlled by self driver</param>
        public void GetModuleConfigurations(ref IUCCombinedConfigModuleInfo[] moduleInfos)
        {
            Logger.LogFunctionEnter(ELogLevel.Trace);
            // Copies the list into a new array on each call, so the caller's array is detached
            // from the held data.
            moduleInfos = _combinedConfigData.GetCombinedConfigModuleInfoList().ToArray();
            Logger.LogFunctionExit(ELogLevel.Trace);
        }

        /// <summary>
        /// Returns accquisition time specs, id number of files.
        /// </summary>
        /// <param name="configOptions">Accquisition time specs, id number of files</param>
        public virtual void GetConfigOptions(out IUCConfigOptions configOptions)
        {
            Logger.LogFunctionEnter(Calvetix.GCInfrastructureServices.ELogLevel.Trace);
            configOptions = _combinedConfigData.CreateConfigOptions();
            Logger.LogFunctionExit(Calvetix.GCInfrastructureServices.ELogLevel.Trace);
        }

        /// <summary>
        /// Returns connection information.
        /// </summary>
        /// <param name="connectionInfo">Connection information</param>
        public virtual void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            Logger.LogFunctionEnter(Calvetix.GCInfrastructureServices.ELogLevel.Trace);
            connectionInfo = _combinedConfigData.CreateConnectionInfo();
            Logger.LogFunctionExit(Calvetix.GCInfrastructureServices.ELogLevel.Trace);
        }   

        /// <summary>
        /// Get default value of configuration of each device.
        /// </summary>
        /// <param name="xmlConfigSettings">Default configuration.</param>
        public virtual void GetDefaultConfigSettings(out string xmlConfigSettings)
        {
            Logger.LogFunctionEnter(Calvetix.GCInfrastructureServices.ELogLevel.Trace);
            xmlConfigSettings = _combinedConfigData.GetDefaultXml();
            Logger.LogFunctionExit(Calvetix.GCInfrastructureServices.ELogLevel.Trace);
        }

        /// <summary>
        /// Returns key-slot's number between UC and device driver. (CIR-26758)
        /// </summary>
        /// <param name="slots">keyslot's number</param>
        public virtual void GetKeySlots(out int[] slots)
        {
            Logger.LogFunctionEnter(Calvetix.GCInfrastructureServices.ELogLevel.Trace);
            // Always reports null, meaning this driver declares no key slots.
            slots = null;
            Logger.LogFunctionExit(Calvetix.GCInfrastructureServices.ELogLevel.Trace);
        }

        /// <summary>
        /// When configuration file or data files are loaded, device driver is notifyed configuration by this method.
        /// </summary>
        /// <param name="xmlConfigSettings">Current configuration</param>
        public virtual void SetConfigSettings(string xmlConfigSettings)
        {
            Logger.LogFunctionEnter(Calvetix.GCInfrastructureServices.ELogLevel.Trace);
            Logger.LogValue(Calvetix.GCInfrastructureServices.ELogLevel.Trace, Calvetix.GCInfrastructureServices.LogName.LOGVALUE_CONFIG, xmlConfigSettings);
            // Replaces the held data with the object CreateChanged returns instead of changing it
            // in place, so a failure inside CreateChanged leaves the previous configuration in
            // force.
            _combinedConfigData = _combinedConfigData.CreateChanged(xmlConfigSettings);
            Logger.LogFunctionExit(Calvetix.GCInfrastructureServices.ELogLevel.Trace);
        }

        /// <summary>
        /// Reassigned wholesale by the Set methods; readers always see either the old or the new
        /// object, never a partial one.
        /// </summary>
        private ICombinedConfigData _combinedConfigData;
        private ILogger _logger;

        #region IUCConfigIFBaseEvents メンバ

        public event DriverRequestEventHandler DriverRequest;

        public event LogEntryEventHandler LogEntry;

        #endregion

        /// <summary>
        /// Send device request of other device that related this device.
        /// </summary>
        /// <param name="identifers">Device ID that related this device.</param>
        /// <param name="driverRequestList">Device request list that are sent to this device</param>
        protected void FireDriverRequestEventHandler(string[] identifers, ref IUCDriverRequest[] driverRequestList)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Trace);
                // Raising an event with no subscriber would throw a NullReferenceException, so the
                // missing handler is logged as an error and the request is dropped.
                if (DriverRequest != null)
                {
                    // The handlers may replace driverRequestList through ref, and the new array
                    // reaches the caller.
                    DriverRequest(identifers, ref driverRequestList);
                }
                else
                {
                    Logger.LogMessage(Calvetix.GCInfrastructureServices.ELogLevel.Error, "DriverRequest event was null.");
                }
            }
            finally
            {
                // Kept in finally so the exit log is written even when a handler throws; the
                // exception still propagates.
                Logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        protected void FireLogEntryEventHandler(string strLogMessage, string strENErrorMessage)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Trace);
                // With no subscriber the message goes only to the local logger as an error.
                if (LogEntry != null)
                {
                    LogEntry(strLogMessage, strENErrorMessage);
                }
                else
                {
                    Logger.LogMessage(Calvetix.GCInfrastructureServices.ELogLevel.Error, "LogEntry event was null.");
                }
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        #region IUCConfigIFSetCombinedConfig メンバ

        /// <summary>
        /// Return current configuration.
        /// </summary>
        /// <param name="xmlConfigSettings">Current configuration</param>
        public void GetConfigSettings(out string xmlConfigSettings)
        {
            Logger.LogFunctionEnter(Calvetix.GCInfrastructureServices.ELogLevel.Trace);
            xmlConfigSettings = _combinedConfigData.GetXml();
            Logger.LogFunctionExit(Calvetix.GCInfrastructureServices.ELogLevel.Trace);
        }

        /// <summary>
        /// Get configuration that was got from automatic configuration
        /// </summary>
        /// <param name="xmlAutoConfigSettings">Configuration that was got from automatic configuration</param>
        public void SetAutoConfigSettings(string xmlAutoConfigSettings)
        {
            Logger.LogFunctionEnter(Calvetix.GCInfrastructureServices.ELogLevel.Trace);
            // Same swap-on-success pattern as SetConfigSettings, but built from the
            // auto-configuration XML.
            _combinedConfigData = _combinedConfigData.CreateChangedByAutoConfigXML(xmlAutoConfigSettings);
            Logger.LogFunctionExit(Calvetix.GCInfrastructureServices.ELogLevel.Trace);
        }

        /// <summary>
        /// Send the related configuration of each module.
        /// </summary>
        /// <param name="deviceIDs">module no's related this driver.</param>
        /// <param name="moduleConfigurations">the related configuration of module</param>
        public void SetModuleConfigurations(string[] deviceIDs, string[] moduleConfigurations)
        {
            try
            {
                Logger.LogFunctionEnter(Calvetix.GCInfrastructureServices.ELogLevel.Trace);
                // Pairs the two arrays by position: deviceIDs[i] goes with
                // moduleConfigurations[i].
                Dictionary<string, string> devicedIDToModuleConfiguration = new Dictionary<string, string>();
                // 0 <= i < deviceIDs.Count なので、配列サイズがわからないとき。
                for (int i = 0; i < deviceIDs.Count(); ++i)
                {
                    // When moduleConfigurations is shorter, the extra IDs are skipped with a
                    // warning; with 3 IDs and 2 configurations, index 2 is skipped. Extra
                    // configurations beyond the ID count are ignored.
                    if (moduleConfigurations.Count() <= i)
                    {
                        // Logs the array index, not the device ID.
                        Logger.LogMessage(ELogLevel.Warn, "Skipped (ID:" + i.ToString() + ")");
                        continue;
                    }
                    //deviceIDsとmoduleConfigurationsは同じ位置に同じIDを持つ。
                    devicedIDToModuleConfiguration.Add(deviceIDs[i], moduleConfigurations[i]);
                }
                // An exception from a duplicate ID in Add or from CreateChanged leaves the held
                // data unchanged; finally still writes the exit log.
                _combinedConfigData = _combinedConfigData.CreateChanged(devicedIDToModuleConfiguration);
            }
            finally
            {
                Logger.LogFunctionExit(Calvetix.GCInfrastructureServices.ELogLevel.Trace);
            }
        }

        #endregion
    }
}
