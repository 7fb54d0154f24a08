/*
 * Runs a Chromeleon DDK driver for a PDA device. The constructor loads the default XML
 * configuration. Init then gets the instrument name from the DDK's instrument map, uses a named
 * mutex so only one driver runs per instrument, and creates the device. Connect, Disconnect and
 * Exit pass through to the device and return quietly while no device exists. Unexpected failures
 * are logged and reported to the DDK audit log, and Connect and Disconnect also tear the device
 * down through Exit. The logger is rebuilt whenever the instrument name changes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.AccessControl;
using System.Threading;
using System.Xml.Linq;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;

namespace Calvetix.ChromeleonDriver.PDA.Driver
{
	internal class PDADriver
	{
		DriverLogger _logger;
		Mutex _mutex;
		IDDK _ddk;
		PDADevice _device;

		public PDADriver()
		{
			// NOTE: Since XML config can be updated by driver exchange tool, please reload it in this method.
			var config = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "DefaultConfiguration.xml");
			// Stored as a re-serialized XML string, which is later handed to PDADevice and to each
			// send/receive handler.
			Configuration = XElement.Load(config).ToString();

			// The instrument name is not known until Init, so this logger carries an empty name.
			_logger = new DriverLogger(this, "");
		}

		public string Configuration { get; set; }

		public void Init(IDDK ddk)
		{
			try
			{
				_ddk = ddk;
				string instrumentName = GetInstrumentName(ddk);
				_logger = new DriverLogger(this, instrumentName, new AuditActionBeforeLogging(ddk));
				// Keeps the logger's instrument name current for the rest of the driver's life.
				ddk.OnInstrumentNameChanged += DDKOnInstrumentNameChanged;

				var mutexName = string.Format(Properties.Resources.FORMAT_MutexName, instrumentName);
				try
				{
					// If this succeeds, another driver already holds the mutex for this instrument
					// name. Init returns with _device still null, so Connect, Disconnect and Exit
					// all do nothing.
					Mutex.OpenExisting(mutexName, MutexRights.ReadPermissions);
					_logger.LogMessage(EAuditLevel.Error, Message.ERROR_SameInstancePerInstrument);
					return;
				}
				catch
				{
					// Creating new mutex would be failed if a driver object which has same instrument name was already created in the other process.
					_mutex = new Mutex(true, mutexName);
				}

				// The device is created only after this object owns the mutex.
				_device = new PDADevice(ddk, instrumentName, Configuration);
			}
			catch (Exception ex)
			{
				// A fresh unnamed logger is used because the failure may have happened before
				// _logger was replaced.
				DriverLogger logger = new DriverLogger(this, "");
				logger.LogMessage(EAuditLevel.Error, "A fatal error occured in Init.", ex);
				ddk.AuditMessage(AuditLevel.Error, Message.ERROR_Fatal);
				// Rethrown so the host sees that Init failed.
				throw;
			}
		}

		public void Exit()
		{
			try
			{
				if (_device == null)
				{
					return;
				}

				// Disconnects before Exit. Clearing _device makes a repeated Exit return early.
				_device.Disconnect();
				_device.Exit();
				_device = null;
			}
			catch (Exception ex)
			{
				DriverLogger logger = new DriverLogger(this, "");
				logger.LogMessage(EAuditLevel.Error, "A fatal error occured in Exit.", ex);
			}
		}

		public void Connect()
		{
			try
			{
				if (_device == null)
				{
					return;
				}

				if (!_device.Connect())
				{
					// This exception leaves through the first catch without logging or Exit, so a
					// refused connection keeps the device for a retry.
					throw new ApplicationException(Message.ERROR_FailedConnectDevice);
				}
			}
			catch (ApplicationException)
			{
				throw;
			}
			catch (Exception ex)
			{
				DriverLogger logger = new DriverLogger(this, "");
				logger.LogMessage(EAuditLevel.Error, "A fatal error occured in Connect.", ex);
				// Exit clears _device, so after an unexpected fault later calls do nothing until
				// Init runs again.
				Exit();
				_ddk.AuditMessage(AuditLevel.Error, Message.ERROR_Fatal);
				throw;
			}
		}

		public void Disconnect()
		{
			try
			{
				if (_device == null)
				{
					return;
				}

				_device.Disconnect();
			}
			catch (Exception ex)
			{
				DriverLogger logger = new DriverLogger(this, "");
				logger.LogMessage(EAuditLevel.Error, "A fatal error occured in Disconnect.", ex);
				// Unlike Connect, the exception is swallowed here once it has been reported.
				Exit();
				_ddk.AuditMessage(AuditLevel.Error, Message.ERROR_Fatal);
			}
		}

		private string GetInstrumentName(IDDK ddk)
		{
			InstrumentID instrumentID = GetFirstAttachedInstrumentID(ddk.InstrumentMap);
			return ddk.GetInstrumentName(instrumentID);
		}

		private InstrumentID GetFirstAttachedInstrumentID(long? instrumentMap)
		{
			// A null map becomes 0, no flag matches, and the default InstrumentID is returned.
			long bitmap = instrumentMap.GetValueOrDefault();

			// Flags are tested from INSTRUMENT_1 upward and the first set flag wins. For example,
			// a map with both INSTRUMENT_3 and INSTRUMENT_5 set yields INSTRUMENT_3.
			if ((bitmap & (int)InstrumentMap.INSTRUMENT_1) == (int)InstrumentMap.INSTRUMENT_1)
			{
				return InstrumentID.INSTRUMENT_1;
			}
			else if ((bitmap & (int)InstrumentMap.INSTRUMENT_2) == (int)InstrumentMap.INSTRUMENT_2)
			{
				return InstrumentID.INSTRUMENT_2;
			}
			else if ((bitmap & (int)InstrumentMap.INSTRUMENT_3) == (int)InstrumentMap.INSTRUMENT_3)
			{
				return InstrumentID.INSTRUMENT_3;
			}
			else if ((bitmap & (int)InstrumentMap.INSTRUMENT_4) == (int)InstrumentMap.INSTRUMENT_4)
			{
				return InstrumentID.INSTRUMENT_4;
			}
			else if ((bitmap & (int)InstrumentMap.INSTRUMENT_5) == (int)InstrumentMap.INSTRUMENT_5)
			{
				return InstrumentID.INSTRUMENT_5;
			}
			else if ((bitmap & (int)InstrumentMap.INSTRUMENT_6) == (int)InstrumentMap.INSTRUMENT_6)
			{
				return InstrumentID.INSTRUMENT_6;
			}
			else if ((bitmap & (int)InstrumentMap.INSTRUMENT_7) == (int)InstrumentMap.INSTRUMENT_7)
			{
				return InstrumentID.INSTRUMENT_7;
			}
			else if ((bitmap & (int)InstrumentMap.INSTRUMENT_8) == (int)InstrumentMap.INSTRUMENT_8)
			{
				return InstrumentID.INSTRUMENT_8;
			}
			else if ((bitmap & (int)InstrumentMap.INSTRUMENT_9) == (int)InstrumentMap.INSTRUMENT_9)
			{
				return InstrumentID.INSTRUMENT_9;
			}
			else if ((bitmap & (int)InstrumentMap.INSTRUMENT_10) == (int)InstrumentMap.INSTRUMENT_10)
			{
				return InstrumentID.INSTRUMENT_10;
			}
			else if ((bitmap & (int)InstrumentMap.INSTRUMENT_11) == (int)InstrumentMap.INSTRUMENT_11)
			{
				return InstrumentID.INSTRUMENT_11;
			}
			else if ((bitmap & (int)InstrumentMap.INSTRUMENT_12) == (int)InstrumentMap.INSTRUMENT_12)
			{
				return InstrumentID.INSTRUMENT_12;
			}
			else if ((bitmap & (int)InstrumentMap.INSTRUMENT_13) == (int)InstrumentMap.INSTRUMENT_13)
			{
				return InstrumentID.INSTRUMENT_13;
			}
			else if ((bitmap & (int)InstrumentMap.INSTRUMENT_14) == (int)InstrumentMap.INSTRUMENT_14)
			{
				return InstrumentID.INSTRUMENT_14;
			}
			else if ((bitmap & (int)InstrumentMap.INSTRUMENT_15) == (int)InstrumentMap.INSTRUMENT_15)
			{
				return InstrumentID.INSTRUMENT_15;
			}
			else if ((bitmap & (int)InstrumentMap.INSTRUMENT_16) == (int)InstrumentMap.INSTRUMENT_16)
			{
				return InstrumentID.INSTRUMENT_16;
			}
			else
			{
				return default(InstrumentID);
			}
		}

		private void DDKOnInstrumentNameChanged(InstrumentNameChangedArgs args)
		{
			string instrumentName = GetInstrumentName(_ddk);
			// This is written with the old logger before it is replaced, so the entry carries the
			// previous instrument name.
			_logger.LogMessage(EAuditLevel.Debug, $"Instrument name changed to {instrumentName}");
			_logger = new DriverLogger(this, instrumentName, new AuditActionBeforeLogging(_ddk));
		}

		internal string OnSendReceive(IDDK ddk, string inputString)
		{
			// A new handler is built for each call from the current Configuration string.
			var cmControlSendReceive = new PDACMControlSendReceive(Configuration);
			return cmControlSendReceive.DoSendReceive(ddk, inputString);
		}
	}
}
