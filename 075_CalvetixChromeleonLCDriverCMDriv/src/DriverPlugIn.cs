/*
 * Hosts one driver instance inside the Chromeleon DDK. InitPorts can create the remote-start input
 * port. Init then resolves the instrument name and swaps in a logger for that instrument. If no
 * other instance holds the per-instrument named mutex, Init asks the device factory to build the
 * device. Connect, Disconnect and Exit forward to that device. OnSendReceive answers CanCreate
 * probes locally by testing a mutex name and passes every other command to the send/receive
 * handler.
 */
using System;
using System.Diagnostics;
using System.Security.AccessControl;
using System.Threading;
using Dionex.Chromeleon.DDK;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMInfrastructure;
using Calvetix.UniversalControl.Types;
using Calvetix.ChromeleonLCDriver.DataHelper;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
	/// <summary>
	/// Performs the initialization of the driver, its deinitialization and
	/// the sending/receiving of commands and data to and fro the driver.
	/// </summary>
	public class DriverPlugIn
	{
		/// <summary>
		/// Placeholder logger with empty names, used until Init builds one for the resolved
		/// instrument name.
		/// </summary>
		private DriverLogger _logger = new DriverLogger(string.Empty, string.Empty);
		private IDDK _ddk;

		private IConfiguration _configuration;

		private readonly ICMControlSendReceive _controlSendRecieve;

		private ICMDeviceFactory _deviceFactory;

		private Mutex _oneInstanceControlMutex;

		private ICMDevice _cmAllDevice;

		private string _driverDeviceName = "Device";

		private IInputPort_Provider _remoteStartPort;

		public DriverPlugIn(IConfiguration initialConfiguration, ICMDeviceFactory deviceFactory, ICMControlSendReceive controlSendRecieve, string driverDeviceName)
		{
			_configuration = initialConfiguration;
			_controlSendRecieve = controlSendRecieve;
			_deviceFactory = deviceFactory;
			_driverDeviceName = driverDeviceName;
		}

		public string Configuration
		{
			get { return _configuration.ToXMLString(); }
			set 
			{
				IConfiguration modifiedConfiguration;
				// A value that TryCreateChanged rejects is dropped without error, and the previous
				// configuration stays in effect.
				if (false == _configuration.TryCreateChanged(value, out modifiedConfiguration))
				{
					return;
				}
				_configuration = modifiedConfiguration;
			}
		}

		public void Connect()
		{
			// Connect, Disconnect and Exit do nothing until Init has created the device; only a
			// failed Connect is reported, as an ApplicationException naming the device.
			if (null == _cmAllDevice) { return; }
			if (false == _cmAllDevice.Connect())
			{
				throw new ApplicationException(string.Format(Resources.Message.ERROR_FailedConnectDevice, _driverDeviceName));
			}
		}

		public void Disconnect()
		{
			if (null == _cmAllDevice) { return; }
			_cmAllDevice.Disconnect();
		}

		public void Exit()
		{
			if (null == _cmAllDevice) { return; }
			_cmAllDevice.Exit();
		}

		public void Init(IDDK ddk)
		{
			try
			{
				_ddk = ddk;
				var instrumentName = (new InstrumentNameGetService()).GetInstrumentName(ddk);
				_logger = new DriverLogger(this, instrumentName, new AuditActionBeforeLogging(ddk));
				ddk.OnInstrumentNameChanged += DDKOnInstrumentNameChanged;

				// A second driver for the same restriction key and instrument fails here with
				// UCNotImplementedException, which the first catch rethrows without the
				// fatal-error log and audit message.
				if (false == CanCreate(instrumentName)) { throw new UCNotImplementedException(); }

				// _remoteStartPort is set only by InitPorts, so InitPorts must run before Init for
				// the port to reach the device; otherwise null is passed.
				_cmAllDevice = _deviceFactory.CreateDevice(ddk, _configuration, _remoteStartPort);
			}
			catch (UCNotImplementedException)
			{
				throw;
			}
			catch (Exception ex)
			{
				// A fresh logger is built because the failure may have happened before _logger was
				// replaced at the top of the try.
				var logger = new DriverLogger(this, string.Empty);
				logger.LogMessage(EAuditLevel.Error, "A fatal error occurred in Init.", ex);
				ddk.AuditMessage(Dionex.Chromeleon.Symbols.AuditLevel.Error, Resources.Message.ERROR_Fatal);
				throw;
			}
		}

		private bool CanCreate(string instrumentName)
		{
			// The name combines the configuration's restriction key with the instrument name, so
			// exclusivity is per key and instrument.
			string mutexName = string.Format(Properties.Resources.FORMAT_MutexName, _configuration.RestrictionKey, instrumentName);

			try
			{
				// Opening succeeds only if the name already exists, meaning another instance holds
				// the slot; any exception falls through to creating the mutex.
				Mutex.OpenExisting(mutexName, MutexRights.ReadPermissions);
				Trace.WriteLine("Can create = false: " + mutexName);
				_logger.LogMessage(EAuditLevel.Error, string.Format(Resources.Message.ERROR_SameInstancePerInstrument, _configuration.DriverName));
				return false;
			}
			catch { /* failed to open mutex then create mutex */ }

			// Created as initially owned and kept in a field, so the name stays claimed while this
			// plug-in lives.
			_oneInstanceControlMutex = new Mutex(true, mutexName);
			return true;
		}

		public void OnSendReceive(IDDK cmDDK, string inputString, out string outputString)
		{
			var command = new SendReceiveCommand(inputString);

			if (SendReceiveCommandType.CanCreate == command.Command)
			{
				// On success CanCreate overwrites _oneInstanceControlMutex, so the current mutex
				// is saved first; the probe mutex is then released, disposed and the saved one
				// restored, so the reply is "True" or "False" without keeping the probe's claim.
				var heldMutex = _oneInstanceControlMutex;
				bool canCreate = CanCreate(command.Argument);
				if (canCreate)
				{
					_oneInstanceControlMutex.ReleaseMutex();
					_oneInstanceControlMutex.Dispose();
					_oneInstanceControlMutex = heldMutex;
				}
				outputString = canCreate.ToString();
				return;
			}

			outputString = _controlSendRecieve.DoSendReceive(cmDDK, inputString);
		}

		private void DDKOnInstrumentNameChanged(InstrumentNameChangedArgs args)
		{
			// The change is logged under the old logger, and the logger is then rebuilt for the
			// new instrument name.
			var instrumentName = (new InstrumentNameGetService()).GetInstrumentName(_ddk);
			_logger.LogMessage(EAuditLevel.Message, string.Format("Instrument name changed to {0}", instrumentName));
			_logger = new DriverLogger(this, instrumentName, new AuditActionBeforeLogging(_ddk));
		}

		public void InitPorts(IDDK ddk, IPortProvidingDriver driver, string name)
		{
			// The port is created only when the configuration enables remote start.
			if (false == _configuration.EnableRemoteStartPort) { return; }
			_remoteStartPort = ddk.CreateInputPort(driver, name);
		}
	}
}
