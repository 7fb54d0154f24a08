using System;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using Dionex.Chromeleon.DDK;
using Calvetix.ChromeleonLCDriver.LCiSeries.Configuration;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.ConfigPlugin
{
	
	/// <summary>
	/// Remote object to get connection info to/from local application domain
	/// </summary>
	public class DDKSendReceiveService : MarshalByRefObject, IRemoteSeriesSendReceiveService
	{		
		private IConfigSendReceive _sendReceive = null;
		
		public DDKSendReceiveService(IConfigDriverExchange driverExchange)
		{
			// Stays null when the exchange does not also implement IConfigSendReceive; SendReceive
			// then answers with an empty string instead of calling through.
			_sendReceive = driverExchange as IConfigSendReceive;
		}

        /// <summary>
        /// Allowed this transcient object to live forever
        /// </summary>
        /// <returns></returns>
        public override object InitializeLifetimeService()
		{
			ILease lease = (ILease)base.InitializeLifetimeService();

			if (lease.CurrentState == LeaseState.Initial) 
			{
				// A zero initial lease time gives the remoting lease an infinite lifetime, so the
				// object passed across domains is not collected while the configuration dialog
				// still calls it.
				lease.InitialLeaseTime = TimeSpan.Zero;
			}
			return lease;
		}

		/// <summary>
		/// Provides remote object with connection to the DDK functions.
		/// </summary>
		/// <param name="input"></param>
		/// <returns></returns>		
		public string SendReceive( string input )
		{
			if ( _sendReceive == null )
			{
				return string.Empty;
			}
			string output = string.Empty;				
			_sendReceive.SendReceiveEx( input, out output );
			return output;
		}
	}
	
	/// <summary>
	/// Contains all the interface implementations needed to be a DDK.
	/// </summary>
	[DriverID("Calvetix.LCiSeries"), CustomIcon("iSeries.bmp")] 
	public class LCiConfigurationPlugIn : IConfigurationPlugin, IConfigurationDescriptors
	{
		#region IConfigurationPlugin_Members

		IRemoteConfigurationService _configurationService;
		static AppDomain _appDomain;
 
		public LCiConfigurationPlugIn()
		{			
			// ApplicationBase is pointed at this assembly's folder so the new domain resolves the
			// configuration assembly from beside the plug-in, not from the host's folder.
			AppDomainSetup setup =  AppDomain.CurrentDomain.SetupInformation; 
			setup.ApplicationBase = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location); 
			// Load assemblies in separate application domain 
			if ( _appDomain == null )
			{
                // The domain is static, so every plug-in instance in this process shares one
                // domain and only the first construction creates it.
                _appDomain = AppDomain.CreateDomain("Calvetix.LCiSeries", null, setup);
                // The domain ends with the process. Mono's System.Drawing collects and finalizes in its
                // ProcessExit handler: an unload started then would run on while the runtime shuts down.
                AppDomain.CurrentDomain.ProcessExit += (sender, e) => _appDomain = null;
            }
			string directory = Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location);
            // The "as" cast yields null if the created object does not implement
            // IRemoteConfigurationService, and every member below then throws on first use.
            _configurationService = _appDomain.CreateInstanceFromAndUnwrap(Path.Combine(directory, "Calvetix.ChromeleonLCDriver.LCiSeries.Configuration.dll"), "Calvetix.ChromeleonLCDriver.LCiSeries.Configuration.ConfigurationService") as IRemoteConfigurationService;
        }

        /// <summary>
        /// All driver instances use the same app domain.  On finalization the domain
        /// is unloaded to release references to assemblies.
        /// </summary>
        ~LCiConfigurationPlugIn()
		{
			if ( _appDomain == null ) { return; }
			try
			{
				// Unloading the shared domain from one instance's finalizer also removes the
				// service held by any other live instance. The unload runs on its own thread: it
				// waits for the finalizer thread to finalize the domain's objects, so waiting for it
				// here would hold both threads for good.
				AppDomain domain = _appDomain;
				new System.Threading.Thread(() =>
				{
					try { AppDomain.Unload(domain); }
					catch ( Exception x ) { Trace.WriteLine(x.Message); }
				}) { IsBackground = true }.Start();
			}
			catch ( Exception x )
			{
                Trace.WriteLine(x.Message);
                Trace.WriteLine(x.StackTrace);
			}
			finally
			{
				_appDomain = null;
			}
		}

        /// <summary>
        /// Property that allows retrieval and sets configuration to the plugin
        /// </summary>
        public string Configuration
		{
			get{ return _configurationService.GetConfiguration(); }  
			set
			{
				_configurationService.SetConfiguration(value);
			}
		}

		public string ConfigurationReport
		{
			get{ return _configurationService.GetConfigurationReport(); }  
		}

        /// <summary>
        /// Call to the plugin GUI to display its parameter configuration screen
        /// </summary>
        /// <param name="configDriverExchange">add-on interface to the DDK function SendReceive</param>
        /// <returns></returns>
		public bool ShowConfigurationDialog( IConfigDriverExchange configDriverExchange )
		{
						
			// The parent window handle is passed as an int so it can cross the domain boundary as
			// a plain value.
			return _configurationService.ShowConfigurationDialog((int)configDriverExchange.ParentWindow.Handle , new DDKSendReceiveService(configDriverExchange) );
		}
		/// <summary>
		/// This attribute is obsolete.  Does nothing.
		/// </summary>
		/// <param name="Instrument"></param>
		/// <returns></returns>
		public string InstrumentInfo( InstrumentID Instrument )
		{
			return string.Empty;
		}
		
		public string ConnectInfo { 
			get
			{ 				
				return _configurationService.GetConnectInfo();
			}
		}
		#endregion
	}
}
