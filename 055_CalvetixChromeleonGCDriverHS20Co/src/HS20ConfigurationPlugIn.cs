using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Dionex.Chromeleon.DDK;
using Calvetix.ChromeleonGCDriver.HS20.Configuration;

namespace Calvetix.ChromeleonGCDriver.HS20.ConfigPlugIn
{
    [CustomIcon("HS20.bmp")]
    [DriverID("Calvetix.HS20")]
    public class HS20ConfigurationPlugIn : IConfigurationPlugin, IConfigurationDescriptors
    {
        #region "private variables"

        // configuration service object
        private IHS20ConfigurationService _configurationService;
        // Application Domain Object
        private static AppDomain _appDomain = null;
        // live plug-in instances sharing the domain, and the lock over both
        private static int _instanceCount;
        private static readonly object _domainLock = new object();
        // configuration assembly file name
        private readonly string ASSEMBLY_FILE_NAME = "Calvetix.ChromeleonGCDriver.HS20.Configuration.dll";

        #endregion "private variables"

        #region "construct and dectruct"

        /// <summary>
        /// construct the object 
        /// </summary>
        public HS20ConfigurationPlugIn()
        {
            // create a new Loader Domain when configuration plug in is not initialzed yet.
            AppDomainSetup appDomainEntry = AppDomain.CurrentDomain.SetupInformation;
            // Only the base directory is changed, so the loader domain resolves assemblies from
            // the folder holding this plug-in rather than the host's folder.
            appDomainEntry.ApplicationBase = Path.GetDirectoryName(
                Assembly.GetExecutingAssembly().Location);

            // The domain is static and shared by all instances, so only the first plug-in creates
            // it; later instances reuse it.
            lock (_domainLock)
            {
                _instanceCount++;
                if (_appDomain == null)
                {
                    // create a new domain 
                    _appDomain = AppDomain.CreateDomain("Calvetix.HS20", null, appDomainEntry);
                    // The domain ends with the process. Mono's System.Drawing collects and finalizes in its
                    // ProcessExit handler: an unload started then holds the shutting-down runtime.
                    AppDomain.CurrentDomain.ProcessExit += (sender, e) => _appDomain = null;
                }
            }

            // get file path
            string driverDirectry = Path.GetDirectoryName(
                Assembly.GetExecutingAssembly().Location);

            // create assembly file path name
            string assemlyFilePath = System.IO.Path.Combine(
                driverDirectry, ASSEMBLY_FILE_NAME);

            // create a remote object
            _configurationService = _appDomain.CreateInstanceFromAndUnwrap(
                assemlyFilePath, "Calvetix.ChromeleonGCDriver.HS20.Configuration.HS20ConfigurationService")
                as IHS20ConfigurationService;
        }

        /// <summary>
        /// destruct the cobject
        /// </summary>
        ~HS20ConfigurationPlugIn()
        {
            lock (_domainLock)
            {
                // the last instance unloads the shared application loader domain
                if (--_instanceCount > 0) return;
                try
                {
                    AppDomain.Unload(_appDomain);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    Trace.WriteLine(ex.StackTrace);
                }
                finally
                {
                    // Cleared even if unloading fails, so the next constructed instance creates a
                    // fresh domain.
                    _appDomain = null;
                }
            }
        }

        #endregion "construct and dectruct"

        #region "IConfigurationPlugin implementation"

        /// <summary>
        /// get or set the configuration
        /// </summary>
        public string Configuration
        {
            get
            {
                return _configurationService.GetConfiguration();
            }

            set
            {
                _configurationService.SetConfiguration(value);
            }
        }

        /// <summary>
        /// configuration report
        /// </summary>
        public string ConfigurationReport
        {
            get
            {
                return _configurationService.GetConfigurationReport();
            }
        }

        /// <summary>
        /// show configuration dialog
        /// </summary>
        /// <param name="configDriverExchange"></param>
        /// <returns></returns>
        public bool ShowConfigurationDialog(IConfigDriverExchange configDriverExchange)
        {
            // Only the window handle is passed as an integer, because a Windows Forms control
            // cannot be marshalled into the other domain.
            return _configurationService.ShowConfigurationDialog(configDriverExchange.ParentWindow.Handle.ToInt32(),
                new HS20DDKSendReceiveService(configDriverExchange));
        }

        /// <summary>
        /// instrument info
        /// </summary>
        /// <param name="Instrument"></param>
        /// <returns></returns>
        public string InstrumentInfo(InstrumentID Instrument)
        {
            // Instrument information is not supplied; the result is always empty.
            return string.Empty;
        }

        /// <summary>
        /// connected device info
        /// </summary>
        public string ConnectInfo
        {
            get
            {
                return _configurationService.GetConnectInfo();
            }
        }

        #endregion "IConfigurationPlugin implementation"
    }

    /// <summary>
    /// Derives from MarshalByRefObject so the configuration service in the loader domain calls back
    /// into this domain through a proxy instead of receiving a copy.
    /// </summary>
    public class HS20DDKSendReceiveService : MarshalByRefObject, IHS20SendReceiveService
    {
        IConfigSendReceive _sendReceive;
        public HS20DDKSendReceiveService(IConfigDriverExchange driverExchange)
        {
            // The exchange object may not implement IConfigSendReceive; the field is then null and
            // SendReceive returns an empty string without sending anything.
            _sendReceive = driverExchange as IConfigSendReceive;
        }
        /// <summary>
        /// Called once when the object is first marshalled to the other domain.
        /// </summary>
        public override Object InitializeLifetimeService()
        {
            System.Runtime.Remoting.Lifetime.ILease lease =
                (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();

            if (lease.CurrentState == System.Runtime.Remoting.Lifetime.LeaseState.Initial)
            {
                // A zero initial lease time gives the lease an infinite lifetime, so this proxy
                // target is never disconnected while the other domain holds a reference to it.
                lease.InitialLeaseTime = TimeSpan.Zero;
            }
            return lease;
        }
        public string SendReceive(string input)
        {
            if (_sendReceive == null) return String.Empty;
            String ret = string.Empty;
            _sendReceive.SendReceiveEx(input, out ret);
            return ret;
        }
    }
}
