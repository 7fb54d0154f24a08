/*
 * Hosts the CBM20A configuration service in a separate application domain that all plug-in
 * instances share, and forwards each Chromeleon configuration call to it through remoting.
 * Constructors create the domain or join it under a lock and raise a static count. Finalizers
 * lower that count and unload the domain when the last holder is gone. The dialog call passes a
 * marshal-by-reference wrapper back across the domain boundary so the remote side can reach the
 * host's send/receive channel.
 */
using System;
using System.Configuration;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.Security.Policy;
using System.Windows.Forms;

using Dionex.Chromeleon.DDK;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;

namespace Calvetix.ChromeleonLCDriver.CBM20A.ConfigPlugin
{
    [DriverID("Calvetix.CBM20A")]
    [CustomIcon("CBM20A.bmp")]

    public class CBM20AConfigurationPlugIn : IConfigurationPlugin, IConfigurationDescriptors
    {
        private IRemoteConfigurationService _configurationService;
        /// <summary>
        /// Created by the first constructor and reset to null after unload, so a later constructor
        /// builds a fresh domain.
        /// </summary>
        private static AppDomain _appDomain;
        /// <summary>
        /// Number of live instances holding the domain, guarded by _domainLock together with
        /// _appDomain.
        /// </summary>
        private static int _instanceCount;
        private static readonly object _domainLock = new object();
        /// <summary>
        /// Set only after the count is raised, so a finalizer for an instance whose constructor
        /// failed earlier leaves the count alone.
        /// </summary>
        private bool _holdsDomain;
        private readonly string ASSEMBLY_FILE_NAME = "Calvetix.ChromeleonLCDriver.CBM20A.Configuration.dll";

        public CBM20AConfigurationPlugIn()
        {
            var setup = AppDomain.CurrentDomain.SetupInformation;
            // Points the new domain's ApplicationBase at this assembly's folder so the
            // configuration assembly is found beside the plug-in.
            setup.ApplicationBase = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            lock (_domainLock)
            {
                if (_appDomain == null)
                {
                    _appDomain = AppDomain.CreateDomain("Calvetix.CBM20A", null, setup);
                }
                _instanceCount++;
                _holdsDomain = true;
            }

            var assemblyFileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), ASSEMBLY_FILE_NAME);
            // The as cast yields null if the created object lacks the interface, and every member
            // below uses this field.
            _configurationService = _appDomain.CreateInstanceFromAndUnwrap(assemblyFileName, "Calvetix.ChromeleonLCDriver.CBM20A.Configuration.ConfigurationService") as IRemoteConfigurationService;
        }

        ~CBM20AConfigurationPlugIn()
        {
            lock (_domainLock)
            {
                // Example: with two instances, the first finalizer lowers the count from 2 to 1
                // and returns, and the second lowers it to 0 and unloads.
                if (!_holdsDomain || --_instanceCount > 0) return;
                try
                {
                    // Unloads the shared domain once the last instance is finalized.
                    AppDomain.Unload(_appDomain);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex.Message);
                    System.Diagnostics.Trace.WriteLine(ex.StackTrace);
                }
                finally
                {
                    // Cleared even if Unload throws, so the next constructor creates a new domain.
                    _appDomain = null;
                }
            }
        }

        #region IConfigurationPlugin Members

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

        public string ConfigurationReport
        {
            get
            {
                return _configurationService.GetConfigurationReport();
            }
        }

        public bool ShowConfigurationDialog(IConfigDriverExchange configDriverExchange)
        {
            // The window handle is narrowed to Int32 to cross the boundary.
            return _configurationService.ShowConfigurationDialog(
                    (Int32)configDriverExchange.ParentWindow.Handle,
                    new DDKSendReceiveService(configDriverExchange));
        }

        #endregion



        #region IConfigurationDescriptors Members
        public string InstrumentInfo(InstrumentID Instrument)
        {
            return string.Empty;
        }

        #endregion

        public string ConnectInfo
        {
            get
            {
                return _configurationService.GetConnectInfo();
            }
        }
    }

    public class DDKSendReceiveService : MarshalByRefObject, IRemoteSendReceiveService
    {
        private IConfigSendReceive _sendReceive;

        public DDKSendReceiveService(IConfigDriverExchange driverExchange)
        {
            _sendReceive = driverExchange as IConfigSendReceive;
        }

        public override Object InitializeLifetimeService()
        {
            ILease lease = (ILease)base.InitializeLifetimeService();
            // Lease settings can change only in the Initial state, and a zero initial lease time
            // keeps the wrapper alive indefinitely for the other domain.
            if (lease.CurrentState == LeaseState.Initial)
            {
                lease.InitialLeaseTime = TimeSpan.Zero;
            }
            return lease;
        }

        public string SendReceive(string input)
        {
            // If the exchange does not implement IConfigSendReceive, an empty string is returned.
            if (_sendReceive == null) return string.Empty;
            var result = string.Empty;
            _sendReceive.SendReceiveEx(input, out result);

            return result;
        }
    }
}
