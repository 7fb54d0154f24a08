/*
 * Implements the Chromeleon DDK driver entry points for the GC, keeping one DDK event device that
 * Connect, Disconnect and Exit forward to once Init has built it. Init reads the instrument names
 * the DDK assigns and reserves a named system mutex for each, so that a second driver instance for
 * the same instrument is refused. It then creates the device from the shared configuration.
 * InitPorts builds the input port list and hands it to the device, whether it runs before or after
 * Init. OnSendReceive answers the two instance-check commands itself and passes every other string
 * to a performer made from the configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Xml.Linq;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.CMDriverData;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.GC2030.Driver.Properties;
using Calvetix.UniversalControl.Types;

namespace Calvetix.ChromeleonGCDriver.GC2030.Driver
{
    /// <summary>
    /// Class that handles the device integration and performs the data exchange with the device.
    /// </summary>
    [DriverID("Calvetix.Nexis")]
    public class GCDriverPlugIn : IDriver, IDriverSendReceive, IPortProvidingDriver
    {
        #region Class member
        private readonly string DRIVER_INTERNAL_NAME = "Calvetix.Nexis";

        /// <summary>
        /// Produces names like "Calvetix.Calvetix.Nexis_DDK_{instrument}", one system-wide mutex per
        /// instrument name.
        /// </summary>
        private readonly string FORMAT_NUTEX_NAME = "Calvetix.{0}_DDK_{1}";

        /// <summary>
        /// Holds the mutex for the first instrument name reserved. The second name goes into the
        /// DualLine field, and a third reservation would overwrite that field.
        /// </summary>
        private Mutex _oneInstanceControlMutex = null;
        private Mutex _oneInstanceControlMutex_DualLine = null;
        private GCDriverConfig _configuration = new GCDriverConfig();
        private DDKEventDevcie _unifiedGCDevice = null;
        private IDDK _ddk = null;
        private GCInputPortList _inputPortList = null;
        DriverLogger _logger;
        #endregion

        #region property
        /// <summary>
        /// Created lazily from the configuration and cached. When the configuration is null, a
        /// fresh error logger is returned on every access and nothing is cached.
        /// </summary>
        DriverLogger Logger
        {
            get
            {
                if (_logger != null) { return _logger; }

                if (_configuration != null)
                {
                    _logger = _configuration.CreateLogger();
                    return _logger;
                }
                else
                {
                    return DriverLogger.CreateErrorLogger();
                }
            }
        }
        #endregion

        /// <summary>
        /// The configuration XML that is read by the Driver Service and passed to the DDK
        /// </summary>
        public string Configuration
        {
            // Reading and writing are delegated to the configuration object, which also supplies
            // the logger, the device factory, the port list and the send/receive performer.
            get { return _configuration.GetConfigXML(); }
            set { _configuration.UpdateConfigXML(value); }
        }

        /// <summary>
        /// This method is called by the Driver Service to connect with the driver.
        /// </summary>
        public void Connect()
        {
            // Unlike Disconnect and Exit there is no catch here, so a failure in the device's
            // Connect reaches the Driver Service.
            try
            {
                Logger.LogFunctionEnter();

                // Until Init has created a device this is null, and the call only logs and
                // returns.
                if (_unifiedGCDevice == null)
                {
                    Logger.LogFunctionState("Not initialized.");
                    return;
                }
                _unifiedGCDevice.Connect();
            }
            finally
            {
                Logger.LogFunctionExit();
            }
        }

        /// <summary>
        /// This method is called by the Driver Service to terminate a connection with the driver.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                Logger.LogFunctionEnter();

                if (_unifiedGCDevice == null)
                {
                    Logger.LogFunctionState("Not initialized.");
                    return;
                }
                _unifiedGCDevice.Disconnect();
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so the caller sees a normal return.
                Logger.LogMessage(EAuditLevel.Error, "Failed to disconnect.", ex);
            }
            finally
            {
                Logger.LogFunctionExit();
            }
        }

        /// <summary>
        /// This method is called by the Driver Service to release a connection with the driver.
        /// </summary>
        public void Exit()
        {
            try
            {
                Logger.LogFunctionEnter();

                if (_unifiedGCDevice == null)
                {
                    Logger.LogFunctionState("Not initialized.");
                    return;
                }

                _unifiedGCDevice.Exit();
            }
            catch (Exception ex)
            {
                // As in Disconnect, the error is logged and not rethrown.
                Logger.LogMessage(EAuditLevel.Error, "Failed to Exit.", ex);
            }
            finally
            {
                Logger.LogFunctionExit();
            }
        }

        /// <summary>
        /// This method is called by the Driver Service to initialize the driver.
        /// </summary>
        /// <param name="ddk"></param>
        public void Init(IDDK ddk)
        {
            try
            {
                Logger.LogFunctionEnter();

                _ddk = ddk;
                _ddk.OnInstrumentNameChanged += new InstrumentNameChangedHandler(DDKOnInstrumentNameChanged);

                // On a repeated Init the old device is exited and this instance's own mutexes are
                // closed first. Otherwise OpenExisting in CanCreate would still find them, and the
                // instance would refuse its own instrument.
                if (_unifiedGCDevice != null)
                {
                    Logger.Trace("Already initialized. Do Exit() at first.");
                    _unifiedGCDevice.Exit();

                    // The names held by this instance are given up so they can be claimed again.
                    if (_oneInstanceControlMutex != null)
                    {
                        _oneInstanceControlMutex.Close();
                        _oneInstanceControlMutex = null;
                    }
                    if (_oneInstanceControlMutex_DualLine != null)
                    {
                        _oneInstanceControlMutex_DualLine.Close();
                        _oneInstanceControlMutex_DualLine = null;
                    }
                }
                // There is one name per instrument bit set in the DDK's instrument map. An empty
                // list makes CanCreate return false, so Init throws.
                List<string> instrumentName = GetInstrumentName(_ddk);

                if (!CanCreate(instrumentName))
                {
                    // *ini名が重複している場合はドライバ実装なしとする
                    throw new UCNotImplementedException();
                }

                // The device is built only after every instrument name has been reserved.
                DDKEventDevcieFactory factory = new DDKEventDevcieFactory(this._configuration);

                _unifiedGCDevice = factory.Create(ddk);

                // Ports created by an earlier InitPorts call are applied here. If InitPorts runs
                // later, it applies them itself.
                if (_inputPortList != null)
                {
                    _unifiedGCDevice.SetInputPorts(_inputPortList);
                }

                // An invalid device is only logged. It stays assigned, and Connect, Disconnect and
                // Exit still call into it.
                if (!_unifiedGCDevice.IsValid())
                {
                    Logger.LogFunctionState("Failed to Create DDK device.");
                }
            }
            catch (UCNotImplementedException)
            {
                // The duplicate-instance case is passed on without the fatal log and audit used
                // for other errors.
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure is logged, audited to Chromeleon when a DDK is set, and
                // rethrown.
                Logger.LogMessage(EAuditLevel.Error, Messages.ERROR_Fatal, ex);
                if (_ddk != null)
                {
                    _ddk.AuditMessage(Dionex.Chromeleon.Symbols.AuditLevel.Error, Messages.ERROR_Fatal);
                }

                throw;
            }
            finally
            {
                Logger.LogFunctionExit();
            }
        }

        /// <summary>
        /// Dispatches a text command. The two instance-check commands are answered here as "True"
        /// or "False". Every other input goes to a send/receive performer created on each call, and
        /// its exceptions propagate to the caller.
        /// </summary>
        public void OnSendReceive(IDDK cmDDK, string inputString, out string outputString)
        {
            string strRtn = string.Empty;
            try
            {
                Logger.LogFunctionEnter();
                Logger.LogArgument("OnSendReceive Input", inputString);

                SendReceiveCommand command = new SendReceiveCommand(inputString);

                if (command.Command == SendReceiveCommandType.CanCreate)
                {
                    Logger.LogFunctionState("Check the existence of the instance.");
                    // CanCreate reserves the instrument's mutex when the name is free, while
                    // CheckCanCreate below only tests it.
                    outputString = this.CanCreate(command.Argument, true).ToString();
                    return;
                }

                if (command.Command == SendReceiveCommandType.CheckCanCreate)
                {
                    Logger.LogFunctionState("Check the existence of the instance.");
                    outputString = this.CanCreate(command.Argument, false).ToString();
                    return;
                }

                SendReceivePerformer dataExchaneCSV = this._configuration.CreateSendReceivePerformer();
                strRtn = dataExchaneCSV.DoSendReceive(inputString);
                outputString = strRtn;
            }
            finally
            {
                // strRtn stays empty for the two instance-check commands and when the performer
                // throws, so the logged output is empty in those cases.
                string logMsg = strRtn == null ? string.Empty : strRtn;
                Logger.LogArgument("OnSendReceive Output", logMsg);
                Logger.LogFunctionExit();
            }
        }


        /// <summary>
        /// Returns false when a mutex with this instrument's name can be opened, meaning some
        /// process, this one included, already holds the name. Any exception from the open attempt
        /// counts as the name being free. With isCreateMutex true, a free name is claimed by
        /// creating the mutex with initial ownership requested, and a taken name is also reported
        /// through the trace log and the DDK audit trail.
        /// </summary>
        private bool CanCreate(string instrumentName, bool isCreateMutex)
        {
            string mutexName = string.Format(this.FORMAT_NUTEX_NAME, this.DRIVER_INTERNAL_NAME, instrumentName);
            try
            {
                Mutex.OpenExisting(mutexName, MutexRights.ReadPermissions);

                if (isCreateMutex)
                {
                    DriverLogger logger = this._configuration.CreateLogger();
                    string errorMsg = string.Format(Resources.ERROR_SameInstancePerInstrument, this._configuration.DriverName);
                    logger.Trace(errorMsg);
                    if (_ddk != null)
                    {
                        _ddk.AuditMessage(Dionex.Chromeleon.Symbols.AuditLevel.Error, errorMsg);
                    }
                }

                return false;
            }
            catch
            {
                if (isCreateMutex)
                {
                    // Mutexの作成(開放はDriverEngine側に任す)
                    if (this._oneInstanceControlMutex == null)
                    {
                        this._oneInstanceControlMutex = new Mutex(true, mutexName);
                        this._oneInstanceControlMutex_DualLine = null;
                    }
                    else
                    {
                        this._oneInstanceControlMutex_DualLine = new Mutex(true, mutexName);
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Reserves every name in turn and stops at the first taken one. A null or empty list
        /// counts as not creatable. For example, with names A and B both free, A's mutex goes into
        /// the first field and B's into the DualLine field. If B is taken, false is returned while
        /// A's mutex stays held by this instance.
        /// </summary>
        private bool CanCreate(List<string> instrumentNameList)
        {
            if (instrumentNameList == null || instrumentNameList.Count == 0)
            {
                return false;
            }

            foreach (string instname in instrumentNameList)
            {
                if (!CanCreate(instname, true))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Only logs and audits the rename. The reserved mutex names and the device are left as
        /// they are.
        /// </summary>
        private void DDKOnInstrumentNameChanged(InstrumentNameChangedArgs args)
        {
            string newName = args.NewName;
            string message = String.Format("Instrument name changed to {0}", newName);
            Logger.LogMessage(EAuditLevel.Message, message);
            _ddk.AuditMessage(Dionex.Chromeleon.Symbols.AuditLevel.Information, message);
        }

        private List<string> GetInstrumentName(IDDK ddk)
        {
            // A null instrument map becomes 0, which matches no nonzero ID. An ID matches when all
            // its bits are set in the mask: with mask 5, IDs whose value is 1, 4 or 5 match and 2
            // does not.
            long instrumentMask = ddk.InstrumentMap.GetValueOrDefault();
            List<InstrumentID> valueList = Enum.GetValues(typeof(InstrumentID)).OfType<InstrumentID>().ToList();
            valueList.Remove(InstrumentID.None);
            valueList.Remove(InstrumentID.GenericData);

            // Matching instrument name
            List<InstrumentID> matchList = valueList.FindAll(one => ((instrumentMask & (long)one) == (long)one));

            // Get instrument name
            List<string> instrumentNameList = new List<string>();

            foreach (InstrumentID id in matchList)
            {
                // Names are added in the order Enum.GetValues returns the IDs, and that order
                // decides which mutex field each name's mutex lands in.
                instrumentNameList.Add(ddk.GetInstrumentName(id));
            }

            return instrumentNameList;
        }


        /// <summary>
        /// Createing the port information.
        /// </summary>
        /// <param name="ddk"></param>
        public void InitPorts(IDDK ddk)
        {
            // The list is kept so that a later Init can hand it to the new device. If a device
            // already exists, it is passed on at once.
            _inputPortList = _configuration.CreateInputPortList(this, ddk);
            if (_unifiedGCDevice != null)
            {
                _unifiedGCDevice.SetInputPorts(_inputPortList);
            }
        }
    }
}
