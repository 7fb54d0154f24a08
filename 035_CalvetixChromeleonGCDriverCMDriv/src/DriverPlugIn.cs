using System;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using System.Security.AccessControl;

using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.CMInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDriver.Resources;
using Calvetix.UniversalControl.Types;


namespace Calvetix.ChromeleonGCDriver.CMDriver
{
	public class DriverPlugIn
	{
		DriverLogger _logger = new DriverLogger("Calvetix.Log", string.Empty);
		private Dionex.Chromeleon.DDK.IDDK _ddk;
		private IConfiguration _configuration;
		private ICMControlSendReceive _controlSendRecieve;
		private ICMDeviceFactory _deviceFactory;
		// Object to prevent creating instrument one more than once.
		private Mutex _oneInstanceControlMutex;
		private ICMDevice _cmAllDevice;
		private string _driverDeviceName = "Device";

		public DriverPlugIn(IConfiguration initialConfiguration, ICMDeviceFactory deviceFactory, ICMControlSendReceive controlSendRecieve, string driverDeviceName)
		{
			_configuration = initialConfiguration;
			_controlSendRecieve = controlSendRecieve;
			_deviceFactory = deviceFactory;
			_driverDeviceName = driverDeviceName;
		}

		#region Chromeleon Driver Function
		/// <summary>
		/// Gets and sets a driver configuration
		/// Called when:
		///   - Driver is loaded
		///   - User modifies a driver configuration in Chromeleon Device Configuration panel
		///   - User calls IDevice.DoConfigure
		/// </summary>
		public string Configuration
		{
			get
			{
				return _configuration.ToXMLString();
			}
			set
			{
				IConfiguration tempConfig;
				// An invalid configuration string is ignored, and the previous configuration is
				// kept.
				if (_configuration.TryCreateChanged(value, out tempConfig))
				{
					_configuration = tempConfig;
				}
			}
		}
		/// <summary>
		/// Informs the driver of a Connect event
		/// Called when:
		///   - The user selected Connect from the Instruments menu, Device panel context menu or chromeleon.exe
		///     from the Instrument status area
		///	 - The timebase event occurs
		/// This function should make physical connection to the devices and set up communication resource.
		/// </summary>
		public void Connect()
		{
			// The device is null when Init refused or failed, so the connection lifecycle calls do
			// nothing in that case.
			if (_cmAllDevice == null)
			{
				return;
			}

			//Connect phisically 
			var connected = _cmAllDevice.Connect();
			if (connected == false)
			{
				// Throwing here reports the failed connection to Chromeleon instead of returning
				// quietly.
				throw new ApplicationException(string.Format(Message.ERROR_FailedConnectDevice, this._driverDeviceName));
			}
		}

		/// <summary>
		/// Informs the driver of a Disconnect event
		/// Called when:
		///   - The user selected Connect from the Instruments menu, Device panel context menu or chromeleon.exe 
		///     from the Instrument status area
		///   - The timebase function is enabled and the method has completed
		/// This function should disconnect from the instrument and free any memory or resources associated
		///  with the physical connection.
		/// </summary>
		public void Disconnect()
		{
			if(_cmAllDevice == null)
			{
				return;
			}
			//Disconnect phisically 
			_cmAllDevice.Disconnect();
		}

		/// <summary>
		/// Informs the driver of an exit event 
		/// Called when:
		///   - To inform a driver instance that Chromeleon is terminating
		/// This function should dispose the instance of the driver.
		/// </summary>
		public void Exit()
		{
			if (_cmAllDevice == null)
			{
				return; 
			}
			_cmAllDevice.Exit();
		}

		/// <summary>
		/// Initialize by Chromelon for driver 
		/// </summary>
		public void Init(Dionex.Chromeleon.DDK.IDDK ddk)
		{
			try
			{
				_ddk = ddk;
				var instrNameGetService = new InstrumentNameGetService();
				var instrName = instrNameGetService.GetInstrumentName(ddk);
				_logger = new DriverLogger(this, instrName, new AuditActionBeforeLogging(ddk));

				ddk.OnInstrumentNameChanged += new Dionex.Chromeleon.DDK.InstrumentNameChangedHandler(DDKOnInstrumentNameChanged);

				// This prevents a second driver for the same instrument. UCNotImplementedException
				// is rethrown untouched, so it skips the fatal-error audit below.
				if (this.CanCreate(instrName) == false)
				{
					throw new UCNotImplementedException();
				}

				_cmAllDevice = _deviceFactory.CreateDevice(ddk, _configuration);
			}
			catch (UCNotImplementedException)
			{
				throw;
			}
			catch (Exception ex)
			{
				var logger = new DriverLogger(this, string.Empty);
				logger.LogMessage(EAuditLevel.Error, "A fatal error occured in Init.", ex);
				ddk.AuditMessage(Dionex.Chromeleon.Symbols.AuditLevel.Error, Message.ERROR_Fatal);
				throw; 
            }
		}
		#endregion


		/// <summary>
		/// Check driver already created or not
		/// true then the driver is not created
		/// false then the driver was created
		/// </summary>
		private bool CanCreate(string instrumentName)
		{
			var instName = string.Format(Properties.Resources.FORMAT_MutexName, this._driverDeviceName, instrumentName);
			try
			{
				// If OpenExisting succeeds, the name is already owned, so creation is refused.
				var tempMutex = Mutex.OpenExisting(instName, MutexRights.ReadPermissions);
				System.Diagnostics.Trace.WriteLine("Can create = false: " + instName );
				this._logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_SameInstancePerInstrument, this._configuration.DriverName));
				return false;
			}
			catch
			{
				// The instance keeps the mutex with initial ownership. A later successful check in
				// the same instance replaces the field.
				this._oneInstanceControlMutex = new Mutex( true, instName);
				return true;
			}
		}
		
		/// <summary>
		/// When the “SendReceive” function of the Device is used infrequently. 
		/// Chromeleon Device passes a string to the plug-in using the “OnSendReceive” function. 
		/// Plug-in processes the string and returns a result string to Chromeleon.
		/// </summary>
		public void OnSendReceive(Dionex.Chromeleon.DDK.IDDK cmDDK, string inputString, out string outputString)
		{
			var sendReceiveCommand = new SendReceiveCommand(inputString);
			// The CanCreate query is answered here and runs the same mutex check, so a positive
			// answer also takes the mutex.
			if (sendReceiveCommand.Command == SendReceiveCommandType.CanCreate)
			{
				outputString = CanCreate(sendReceiveCommand.Argument).ToString();
				return;
			}

			outputString = _controlSendRecieve.DoSendReceive(cmDDK, inputString);
		}

		private void DDKOnInstrumentNameChanged(Dionex.Chromeleon.DDK.InstrumentNameChangedArgs args)
		{
			var instrNameGetService = new InstrumentNameGetService();
			var instrName = instrNameGetService.GetInstrumentName(_ddk);
			_logger.LogMessage(EAuditLevel.Debug, string.Format("Instrument name changed to {0}", instrName));
			// The logger is rebuilt so later entries carry the new instrument name. The mutex name
			// is not changed.
			_logger = new DriverLogger(this, instrName , new AuditActionBeforeLogging(_ddk));
		}
	}
}
