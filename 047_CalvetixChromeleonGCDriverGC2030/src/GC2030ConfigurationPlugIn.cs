/*
 * Each member of this Chromeleon configuration plug-in forwards to a configuration service created
 * from a companion UI assembly inside a separate application domain. Every instance shares one
 * static domain. The first constructor creates it under a lock, and the finalizer of the last live
 * instance unloads it. Configuration text, reports, connect info, attachment and instrument names
 * pass straight through to the remote service. The dialog receives the parent window handle and a
 * remotable send/receive wrapper around the driver exchange.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Policy;
using Dionex.Chromeleon.DDK;
using Calvetix.ChromeleonGCDriver.Configuration;


namespace Calvetix.ChromeleonGCDriver.GC2030.ConfigPlugIn
{
    [CustomIcon("GC2030.bmp")]
    [DriverID("Calvetix.Nexis")]
    public class GC2030ConfigurationPlugIn : IConfigurationPlugin, IConfigurationDescriptors, IConfigurationPluginSharedInstruments
    {
        private IConfigurationService _configurationService;

        /// <summary>
        /// The UI assembly is expected in the same directory as this plug-in's assembly.
        /// </summary>
        private readonly string ASSEMBLY_FILE_NAME = "Calvetix.ChromeleonGCDriver.GC2030.ConfigUI.dll";

        public GC2030ConfigurationPlugIn()
        {
            AppDomainSetup setup = AppDomain.CurrentDomain.SetupInformation;
            // Pointing the new domain's base at the plug-in directory lets it resolve the UI
            // assembly's dependencies from there rather than from the host's directory.
            setup.ApplicationBase = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            lock (_domainLock)
            {
                // The count rises on every construction, even when the domain already exists, so
                // it matches the decrement in each finalizer.
                _instanceCount++;
                if (_appDomain == null)
                {
                    _appDomain = AppDomain.CreateDomain("Calvetix.GC2030", (Evidence)null, setup);
                    // The domain ends with the process. Mono's System.Drawing collects and finalizes in its
                    // ProcessExit handler: an unload started then waits on the shutting-down runtime for ever.
                    AppDomain.CurrentDomain.ProcessExit += (sender, e) => _appDomain = null;
                }
            }
            string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string assemblyFilePath = Path.Combine(directory, ASSEMBLY_FILE_NAME);

            // The object lives in the shared domain and is reached through a proxy. If it does not
            // implement the interface, the as-cast leaves the field null.
            this._configurationService = _appDomain.CreateInstanceFromAndUnwrap(
                assemblyFilePath, 
                "Calvetix.ChromeleonGCDriver.GC2030.ConfigUI.GCConfigService") as IConfigurationService;
        }

        #region ConfigPlugIn members
        public string  Configuration
        {
            get { return this._configurationService.GetConfiguration(); }
            set { this._configurationService.SetConfiguration(value); }
        }

        public string ConfigurationReport
        {
            get { return this._configurationService.GetConfigurationReport(); }
        }

        public bool ShowConfigurationDialog(IConfigDriverExchange configDriverExchange)
        {
            // The window handle crosses the domain boundary as an int. The wrapper derives from
            // MarshalByRefObject, so the remote dialog calls back into this domain.
            return this._configurationService.ShowConfigurationDialog(
                (int)configDriverExchange.ParentWindow.Handle, 
                new GC2030DDKSendReceiveService(configDriverExchange));
        }

        public string InstrumentInfo(InstrumentID Instrument)
        {
            return this._configurationService.InstrumentInfo((int)Instrument);
        }
        #endregion

        /// <summary>
        /// Implement IConfigurationDescriptors
        /// </summary>

        public string ConnectInfo
        {
            get { return this._configurationService.GetConnectInfo(); }
        }

        #region IConfigurationPluginSharedInstruments
        public long AttachedTo
        {
            get { return this._configurationService.AttachedTo; }
            set { this._configurationService.AttachedTo = value; }
        }

        public IInstrumentInfo InstrumentConfiguration
        {
            set 
            {
                // The DDK instrument info is reduced to a plain id-to-name dictionary before being
                // handed to the service in the other domain.
                var factory = new InsrumentIDNameMapFactory();
                var map = factory.Create(value);
                this._configurationService.SetMap(map);
            }
        }
        #endregion

        #region destructor
        ~GC2030ConfigurationPlugIn()
        {
            lock (_domainLock) {
                // The shared domain is unloaded only by the last instance; the field is already
                // cleared when the process is ending.
                if(--_instanceCount > 0 || _appDomain == null) {
                    return;
                }

                try {
                    // Failures are only traced because exceptions must not leave a finalizer.
                    AppDomain.Unload(_appDomain);
                } catch (Exception ex) {
                    Trace.WriteLine(ex.Message);
                    Trace.WriteLine(ex.StackTrace);
                } finally {
                    _appDomain = null;
                }
            }
        }
        #endregion

        #region FIELDS
        /// <summary>
        /// This field is shared by all instances and read by the constructor, the finalizer and the
        /// ProcessExit handler.
        /// </summary>
        private static AppDomain _appDomain;
        /// <summary>
        /// This counts live instances and is decremented in the finalizer.
        /// </summary>
        private static int _instanceCount;
        /// <summary>
        /// Both the constructor and the finalizer take this lock around the domain and the count.
        /// </summary>
        private static readonly object _domainLock = new object();
        #endregion
    }
}
