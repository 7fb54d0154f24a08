/*
 * Reads the configuration of a controller device and its connected units over a network
 * connection, checks that each unit is supported, and turns the result into per-component
 * auto-configuration records for an instrument wizard. SetAutoConfigInfo or SetConnectionInfo must
 * run first. In online mode they call GetInfoFromDevice, which fills the shared fields _cnf, _env,
 * _mon and _paramList and, when a PDA link is reported, the PDA fields through
 * GetInfoFromPdaDevice. GetDeviceInformation then runs GetAutoConfigSettings, whose per-component
 * helpers append to parallel ID and settings lists, and serializes each settings object to XML. In
 * virtual and offline modes both steps are delegated to a VirtualAutoConfigurationIF instance kept
 * between calls.
 */
namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Calvetix.UniversalControl;
    using Calvetix.UniversalControl.DataInterfaces;
    using Calvetix.UniversalControl.AutoConfigControlInterfaces;
    using Calvetix.UniversalControl.Types;
    using Calvetix.BELRARO.CBM20A.CbmNet;
    using LMON = Calvetix.LCDriver.CbmNet.LMON;
    using Calvetix.BELRARO.CBM20A.CommonData;
    using Calvetix.BELRARO.DataHelper;
    using System.Linq;
    using System.Xml.Serialization;

    /// <summary>
    /// Implements the <c>IUCSilentAutoConfig</c> that provides the ability for the auto config control to 
    /// see the parameters of the control, as well as set them.
    /// </summary>
    public class AutoConfigIF : IUCSilentAutoConfig
    {
        #region -- Constants --

        // define read buffer.
        private const int BUFFSIZE = 2048;

        // Supported device IDs
        private static readonly byte[] _supportedIDs =  {
                                                           21,  // LC-30AD
                                                           128,
                                                           129,
                                                           181,
                                                           182,
                                                           184,
                                                           185,
                                                           51,  // SPD-20A
                                                           52,  // SPD-20A-V
                                                           53,  // RF-20A
                                                           54,  // RF-20AXS
                                                           193
                                                       };

        // Supported device IDs(for Prominence)
        private static readonly byte[] _supportedIDs_Prominence = { 28, 29, 154, 155 };

        #endregion -- Constants --

        #region -- Field Definitions --

        // Device Address
        private string _address;

        // Supported device list
        private List<string> _deviceIDList;

        // Auto config data
        private List<AutoConfigData> _deviceSettingsList;

        // For getting device information
        private LCNF _cnf;
        /// <summary>
        /// Filled by GetInfoFromDevice; the Get...Setting helpers read _cnf and _env, so
        /// GetDeviceInformation refuses the online path while either is still null.
        /// </summary>
        private LENV _env;
        /// <summary>
        /// Monitor data, read only for its buffer; its STATUS4 value decides the RACKODR parameter.
        /// </summary>
        private LMON _mon;
        /// <summary>
        /// Extra controller parameters read as text, shared as one array by every record's AuxEnv.
        /// </summary>
        private List<CbmParamData> _paramList;
        /// <summary>
        /// Set to BGE by GetPumpSetting when at least two pumps are found, then copied into every
        /// record.
        /// </summary>
        private PumpMode _mode;
        /// <summary>
        /// These flags are computed by the per-component helpers and only applied to the records
        /// afterwards, in GetAutoConfigSettings.
        /// </summary>
        private bool _isInstalledOven;
        private bool _isInstalledPump;
        /// <summary>
        /// True only after GetInfoFromPdaDevice has read name, ROM version and serial number
        /// without error.
        /// </summary>
        private bool _isInstalledPDA;

        /// <summary>
        /// Chooses between reading the real device (Online) and delegating to the virtual interface
        /// (Virtual, Offline).
        /// </summary>
        private AutoConfigUIData.EnumOption _optionType;

        // for virtual device
        private VirtualAutoConfigurationIF _virtualAutoConfigIF = null;

        /// <summary>
        /// Address reported by the controller's SETLNK$ monitor value; empty when no PDA is linked.
        /// </summary>
        private string _pdaAddress;
        /// <summary>
        /// The PDA name, ROM version and serial number are only meaningful while _isInstalledPDA is
        /// true.
        /// </summary>
        private string _pdaName;
        private string _pdaRomVersion;
        private string _pdaSerialNo;

        /// <summary>
        /// 1 for injection mode, 0 for syringe mode, -1 when no sampler was found.
        /// </summary>
        private int _injectionType = -1;

        #endregion -- Field Definitions --

        #region -- Method Definitions --

        /// <summary>
        /// Processed when the control shall perform automatic configuration on behalf of the driver.
        /// </summary>
        /// <param name="xmlAutoConfigInfo">As defined by the 'Auto Configuration Control Panel' XSD.</param>
        /// <remarks>
        /// The Cascade framework passes the data to the control via this method.
        /// The information set shall be used to configure the returned XML.
        /// </remarks>
        public void SetAutoConfigInfo(string xmlAutoConfigInfo)
        {
            // Assigned inside the try; a failed deserialize leaves through the throw, so the value
            // is always set below it.
            AutoConfigUIData aDataUI;

            using (StringReader sr = new StringReader(xmlAutoConfigInfo))
            {
                // Uses the serializer instance exposed by AutoConfigUIData rather than building a
                // new one for each call.
                XmlSerializer ser = AutoConfigUIData.Serializer;
                try
                {
                    // xmlDataを変換する
                    aDataUI = (AutoConfigUIData)ser.Deserialize(sr);
                }
                catch (System.Xml.XmlException ex)
                {
                    // Wraps the XML error so the framework logs it and aborts the sequence.
                    throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, ex, true);
                }
            }

            // The PDA address is taken from the virtual data here; the online path resets and
            // rereads it from the device.
            _address = aDataUI.IPAddress;
            _pdaAddress = VirtualAutoConfigurationIF.GetPdaAddress(aDataUI.VirtualAutoConfigData);

            // Stored because GetDeviceInformation later branches on the same option.
            _optionType = aDataUI.OptionType;

            // An option value outside the three cases does nothing here and later falls to the
            // virtual branch of GetDeviceInformation.
            switch (_optionType)
            {
                case AutoConfigUIData.EnumOption.Online:
                    // Dropping any earlier virtual interface makes the online path depend only on
                    // data just read from the device.
                    _virtualAutoConfigIF = null;
                    GetInfoFromDevice();
                    break;
                case AutoConfigUIData.EnumOption.Virtual:
                case AutoConfigUIData.EnumOption.Offline:
                    // The existing virtual interface is reused, so state from an earlier Virtual
                    // or Offline call carries over.
                    if (_virtualAutoConfigIF == null)
                    {
                        _virtualAutoConfigIF = new VirtualAutoConfigurationIF();
                    }

                    _virtualAutoConfigIF.SetAutoConfigInfo(aDataUI);
                    break;
            }
        }

        /// <summary>
        /// Returns the list of device names and auto-configuration settings to Add Instrument Wizard.
        /// </summary>
        /// <param name="deviceID">Returns the list of device IDs that you wish to have loaded.</param>
        /// <param name="autoConfigSettings">
        /// Returns a list of auto configuration settings (one for each device), in XML form 
        /// as defined by the 'Auto Configuration Name' XSD.
        /// </param>
        public void GetDeviceInformation(out string[] deviceID,
                                         out string[] autoConfigSettings)
        {
            // Every non-Online option goes to the default branch and needs an earlier Virtual or
            // Offline SetAutoConfigInfo call.
            switch (_optionType)
            {
                case AutoConfigUIData.EnumOption.Online:
                    // Both values are set only by a completed GetInfoFromDevice, so this enforces
                    // the call order.
                    if (_cnf == null || _env == null)
                    {
                        throw ExceptionHelper.CreateInvalidOperationException(true);
                    }

                    // Fresh lists on each call keep entries from an earlier call from piling up.
                    _deviceIDList = new List<string>();
                    _deviceSettingsList = new List<AutoConfigData>();

                    try
                    {
                        // get each device's information from the internal data.
                        GetAutoConfigSettings(_deviceIDList, _deviceSettingsList);
                    }
                    catch (System.Exception ex)
                    {
                        // Any failure while building the records, including index or null errors,
                        // is turned into a log-and-abort exception.
                        throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, ex, true);
                    }

                    break;
                default:
                    if (_virtualAutoConfigIF == null)
                    {
                        throw ExceptionHelper.CreateInvalidOperationException(true);
                    }

                    // The virtual interface supplies both lists directly; they are serialized
                    // below just like the online ones.
                    _virtualAutoConfigIF.GetDeviceInformation(out _deviceIDList, out _deviceSettingsList);
                    break;
            }

            // Serialize Auto Config information
            List<string> serializedConfigList = new List<string>();
            // A dedicated AutoConfigData serializer is created once and reused for every entry.
            XmlSerializer serializer = new CommonData.Serializers.AutoConfigData.AutoConfigDataSerializer();
            // Entries are serialized in list order, so index n of autoConfigSettings belongs to
            // index n of deviceID.
            foreach (AutoConfigData data in _deviceSettingsList)
            {
                using (StringWriter sw = new StringWriter())
                {
                    try
                    {
                        // Each entry gets its own StringWriter, so every element of the result is
                        // a separate XML document.
                        serializer.Serialize(sw, data);
                        serializedConfigList.Add(sw.ToString());
                    }
                    catch (System.Xml.XmlException ex)
                    {
                        throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, ex, true);
                    }
                }
            }

            // Both out arrays are assigned only at the end, after every entry has been serialized.
            deviceID = _deviceIDList.ToArray();
            autoConfigSettings = serializedConfigList.ToArray();
        }

        /// <summary>
        /// Accepts an instrument address from Add Instrument Wizard.
        /// </summary>
        /// <param name="connectionInfo">Reference to object instance containing connection information.</param>
        /// <remarks>
        /// You will need to query the instrument for the information.
        /// </remarks>
        public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            // Only the address is taken from the connection info; reading the device fills the
            // rest of the state.
            _address = connectionInfo.Address;
            GetInfoFromDevice();
        }

        // for noufication of discovered device list
        public event DriverRequestEventHandler driverRequest;

        /// <summary>
        /// Raises driverRequest only when a handler is attached; the handler receives the request
        /// array by reference.
        /// </summary>
        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            if (this.driverRequest != null)
            {
                this.driverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// Runs the full query sequence on the controller, then reads the PDA if one is linked.
        /// Each failing step closes the connection before throwing, and the order matters: the
        /// handle check, SETCBM and the LCNF read come before anything that depends on _cnf.
        /// </summary>
        private void GetInfoFromDevice()
        {
            int retStatus;

            // One 2048-byte buffer is shared by the LCNF and LENV reads.
            byte[] buf = new byte[BUFFSIZE];

            // Open connection
            WSAProtNET wsaProt = new WSAProtNET();
            // Any nonzero status from Open means no connection was made, so nothing needs closing
            // before the throw.
            CBMDevice cbm = new CBMDevice(false);

            retStatus = cbm.Open(_address, wsaProt);
            if (retStatus != 0)
            {
                // cannot open device connection
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, Properties.Resources.Message_InstNotConnected, true);
            }

            // Two file objects on the same connection, one for the configuration file and one for
            // the environment file.
            CBMFile lcnfFile = new CBMFile(cbm);
            CBMFile lenvFile = new CBMFile(cbm);
            CBMCommand cbmCmd = new CBMCommand(cbm);

            // Fix ACT
            retStatus = cbmCmd.Exec("FIX.CH -1");
            // Every command below returns 0 on success; any other status ends the sequence.
            if (retStatus != 0)
            {
                cbm.Close();                    // Close connection
                // cannot open device connection
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, Properties.Resources.Message_InstNotConnected, true);
            }

            // Wait
            System.Threading.Thread.Sleep(800);

            // The handle ID must contain "CBM20A"; any other controller is reported as not
            // connected.
            string hid;

            retStatus = cbmCmd.GetHandleID(out hid);
            // On a nonzero status hid is not inspected, because || stops at the first true test.
            if (retStatus != 0 || !hid.Contains("CBM20A"))
            {
                cbm.Close();                    // Close connection
                // cannot open device connection
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, Properties.Resources.Message_InstNotConnected, true);
            }

            // SETCBM
            retStatus = cbmCmd.Exec("SETCBM");
            if (retStatus != 0)
            {
                cbm.Close();                    // Close connection
                // cannot open device connection
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, Properties.Resources.Message_InstNotConnected, true);
            }

            // LCNF
            // Open
            retStatus = lcnfFile.Open("lcnf.", 'R');
            // A failed open skips the read and keeps its own nonzero status, which the shared
            // check below catches.
            if (retStatus == 0)
            {
                retStatus = lcnfFile.Read(buf, BUFFSIZE);
                if (retStatus == 0)
                {
                    // _cnf is only set after a successful read of the whole buffer.
                    _cnf = LCNF.FromByteArray(buf);
                }

                // Close
                lcnfFile.Close();
            }

            // This single check covers a failed open and a failed read alike.
            if (retStatus != 0)
            {
                cbm.Close();                    // Close connection
                // cannot open device connection
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, Properties.Resources.Message_InstNotConnected, true);
            }

            // LMON
            _mon = new LMON();
            // Without this controller attribute the configuration is rejected as an old ROM
            // version.
            if (_cnf.SclInf.CheckCbmAttr(2048u)) // monitor attribute
            {
                // SETCBM3
                retStatus = cbmCmd.Set("LMONLVL", 2);
                if (retStatus == 0)
                {
                    CBMFile lmonFile = new CBMFile(cbm);

                    // Open
                    retStatus = lmonFile.Open("lmon.", 'R');
                    if (retStatus == 0)
                    {
                        // Reads straight into the monitor object's buffer, sized by that buffer.
                        retStatus = lmonFile.Read(_mon.Buffer, _mon.Buffer.Length);

                        // Close
                        lmonFile.Close();
                    }
                }
            }
            else
            {
                cbm.Close(); // Close connection
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, Properties.Resources.Message_OldRomVersion, true);
            }

            // Check each device's version
            for (int i = 1; i <= _cnf.StInf.Length; i++)
            {
                // An ID of 0 marks an empty station slot, which is neither checked nor configured.
                if (_cnf.StInf[i - 1].StID == 0)
                {
                    continue;
                }

                // The whole read fails as soon as one station has an ID outside the supported
                // lists.
                if (!CheckSupportedDevice(_cnf.StInf[i - 1].StID))
                {
                    // Unsupported Device.
                    cbm.Close(); // Close connection
                    throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, string.Format(Properties.Resources.Message_UnsupportedModule, i), true);
                }

                // check functional version
                string err;
                // Supported IDs can still fail here when a required attribute bit is missing; err
                // then holds the formatted message.
                if (!CheckDeviceAttr(_cnf.StInf[i - 1], out err))
                {
                    cbm.Close(); // Close connection
                    throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, err, true);
                }
            }

            // LENV
            retStatus = lenvFile.Open("lenv.", 'R');
            // Same open, read and close pattern as LCNF, reusing buf, which now holds the LENV
            // data.
            if (retStatus == 0)
            {
                retStatus = lenvFile.Read(buf, BUFFSIZE);
                if (retStatus == 0)
                {
                    _env = LENV.FromByteArray(buf);
                }
                // Close
                lenvFile.Close();
            }

            if (retStatus != 0)
            {
                cbm.Close();                    // Close connection
                // cannot open device connection
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, Properties.Resources.Message_InstNotConnected, true);
            }

            // Paraneters
            _paramList = new List<CbmParamData>();

            string valueText;
            // A new CbmParamData is created for each command, so the entries added to the list
            // stay separate objects.
            CbmParamData pm = new CbmParamData();

            pm.Command = "VLOOP.V";
            retStatus = cbmCmd.GetText(pm.Command, out valueText);
            if (retStatus == 0)
            {
                pm.Value = valueText;
                _paramList.Add(pm);
            }

            pm = new CbmParamData();
            pm.Command = "VLV.LPV";
            retStatus = cbmCmd.GetText(pm.Command, out valueText);
            if (retStatus == 0)
            {
                pm.Value = valueText;
                _paramList.Add(pm);
            }

            pm = new CbmParamData();
            pm.Command = "SLOOP.V";
            retStatus = cbmCmd.GetText(pm.Command, out valueText);
            if (retStatus == 0)
            {
                pm.Value = valueText;
                _paramList.Add(pm);
            }

            pm = new CbmParamData();
            pm.Command = "RACKODR";
            // For example, STATUS4 = 6 gives 6 & 2 = 2, so rackOrder = 1; STATUS4 = 4 gives 0.
            int rackOrder = (_mon.STATUS4 & 2u) != 0 ? 1 : 0; // rack status bit
            // RACKODR is always added, because it is derived from monitor data and not read by a
            // command.
            pm.Value = CBMCommand.MakeValueText((float)rackOrder);
            _paramList.Add(pm);

            // Get PDA Information
            _pdaAddress = string.Empty;
            // Both PDA values are reset first, so a PDA found on an earlier read does not carry
            // over.
            _isInstalledPDA = false;
            {
                int defFlag;
                // The link address is read only when the SETLNK flag is exactly 1.
                retStatus = cbmCmd.Monit("SETLNK", out defFlag);
                if (retStatus == 0 && defFlag == 1)
                {
                    string lnk;
                    retStatus = cbmCmd.Monit("SETLNK$", out lnk);

                    if (retStatus == 0 && !string.IsNullOrEmpty(lnk))
                    {
                        // Trimmed because the value is used directly as a connection address.
                        _pdaAddress = lnk.Trim();
                    }
                }
            }

            // close connect
            cbm.Close();

            // Get PDA Info
            if (!string.IsNullOrEmpty(_pdaAddress))
            {
                // A PDA connection failure here throws out of GetInfoFromDevice, even though the
                // controller data has already been stored.
                GetInfoFromPdaDevice();
            }
        }

        /// <summary>
        /// Opens a separate connection to the linked PDA and reads its name, ROM version and serial
        /// number in sequence; any failing step closes the connection and throws.
        /// </summary>
        private void GetInfoFromPdaDevice()
        {
            int retStatus;

            // Open connection to PDA.
            WSAProtNET wsaProt = new WSAProtNET();
            PDADevice pda = new PDADevice(false);

            // Uses the address taken from the controller's SETLNK$ value.
            retStatus = pda.Open(_pdaAddress, wsaProt);
            if (retStatus != 0)
            {
                // cannot open device connection
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, Properties.Resources.Message_InstNotConnected, true);
            }

            PDACommand pdaCmd = new PDACommand(pda);

            // get instrument information
            PdaInstInfo pdaInstInfo;
            retStatus = pdaCmd.GetInstInfo(out pdaInstInfo);

            if (retStatus != 0)
            {
                pda.Close();                    // Close connection
                // cannot open device connection
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, Properties.Resources.Message_InstNotConnected, true);
            }

            // The PDA name is taken from the product ID field of the instrument information.
            _pdaName = pdaInstInfo.ProductIdLC;

            // get firmware version
            string ver;
            retStatus = pdaCmd.GetRomVersion(out ver);

            if (retStatus != 0)
            {
                pda.Close();                    // Close connection
                // cannot open device connection
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, Properties.Resources.Message_InstNotConnected, true);
            }
            _pdaRomVersion = ver;

            // get serial numbers
            string sno;
            retStatus = pdaCmd.GetSerialNumber(out sno);

            if (retStatus != 0)
            {
                pda.Close();                    // Close connection
                // cannot open device connection
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, Properties.Resources.Message_InstNotConnected, true);
            }
            _pdaSerialNo = sno;

            // Set only after all three reads have succeeded, so GetPdaSetting never sees partly
            // filled PDA fields.
            _isInstalledPDA = true;

            // close connect
            pda.Close();
        }

        /// <summary>
        /// The call order fixes the order of entries in both lists: pumps, sampler, ovens,
        /// detectors, AD boards, subcontrollers, PDA, then the system controller.
        /// </summary>
        private void GetAutoConfigSettings(List<string> idList, List<AutoConfigData> configList)
        {
            // pump settings
            GetPumpSetting(idList, configList);

            // sampler settings
            GetSamplerSetting(idList, configList);

            // oven settings
            GetOvenSetting(idList, configList);

            // detector settings
            GetDetSetting(idList, configList);

            // option device
            // ad1
            // ad2
            GetAdSetting(idList, configList);

            // subcon
            GetSubconSetting(idList, configList);

            // pda
            GetPdaSetting(idList, configList);

            // syscon
            GetSysconSetting(idList, configList);

            // One connection info object is shared by every record.
            CbmConnectionInfo connInfo = new CbmConnectionInfo();
            connInfo.Address = this._address;
            connInfo.Type = CbmConnectionType.TCPIP;
            // The sub address is empty when no PDA was found.
            connInfo.SubAddress = GetSubAddress();  // Sub address(RS-232C:baudrate,IEEE488.2:address,PDA:serial no)

            CbmParamData[] param = _paramList.ToArray();
            // Runs after all helpers, because _mode, _injectionType and the install flags are only
            // final once the helpers have finished.
            foreach (AutoConfigData data in configList)
            {
                data.ConnectionInfo = connInfo;
                data.Mode = this._mode;
                // The numeric LENV pressure setting is cast straight to the enum.
                data.PressureUnit = (EnumPressureUnitType)this._env.Press;
                // Only the value 2 counts as Fast LC on; any other value gives false.
                data.FastLC = (this._env.FastLC == 2); // Fast LC on
                data.AuxEnv = param;
                data.InjectionType = _injectionType;
                data.IsInstalledOven = this._isInstalledOven;
                data.IsInstalledPump = this._isInstalledPump;
                data.IsInstalledPDA = this._isInstalledPDA;
            }
        }

        /// <summary>
        /// Builds one record holding the system controller itself with CH 0, followed by every
        /// occupied station with CH equal to its station number.
        /// </summary>
        private void GetSysconSetting(List<string> idList, List<AutoConfigData> configList)
        {
            const byte sysConID = (byte)EnumComponentID.SYSCON;

            AutoConfigData conf = new AutoConfigData();
            conf.ComponentID = (EnumComponentID)sysConID;

            List<CbmConfigData> configs = new List<CbmConfigData>();
            CbmConfigData data;

            // SYSCON
            data = new CbmConfigData();
            GetConfigData(data, _cnf.SclInf);

            // CH 0 is set after GetConfigData, which does not set CH, so the controller entry
            // stays apart from stations 1 and up.
            data.CH = 0; // for SYSCON

            configs.Add(data);

            // Get other module
            for (int i = 1; i <= _cnf.StInf.Length; i++)
            {
                // Empty slots are skipped, so CH values can have gaps, for example 1, 2, 4.
                if (_cnf.StInf[i - 1].StID == 0)
                {
                    continue;
                }

                data = new CbmConfigData();
                GetConfigData(data, _cnf.StInf[i - 1]);
                data.CH = (byte)i;

                configs.Add(data);
            }

            conf.Configurations = configs.ToArray();
            conf.Option = _cnf.OpInf.ToByteArray();
            conf.EnvPar = _env.ToByteArray();

            // id for auto config file.
            idList.Add(sysConID.ToString("X2"));

            configList.Add(conf);
        }

        /// <summary>
        /// Collects every pump station, orders them by connection port, and outputs one BGE record
        /// for the first two and one ISO record for each further pump, up to four pumps in all.
        /// </summary>
        private void GetPumpSetting(List<string> idList, List<AutoConfigData> configList)
        {
            List<CbmConfigData> pumpData = new List<CbmConfigData>();
            List<CbmConfigData> data = new List<CbmConfigData>();
            CbmConfigData conf;

            // Get PUMP2, FLOATING UNIT PUMP2, LICENSE PUMP2
            // Get PUMP1, FLOATING UNIT PUMP1, LICENSE PUMP1
            for (int i = 1; i <= _cnf.StInf.Length; i++)
            {
                if (_cnf.StInf[i - 1].IsPump)
                {
                    conf = new CbmConfigData();
                    GetConfigData(conf, _cnf.StInf[i - 1]);
                    conf.CH = (byte)i;
                    pumpData.Add(conf);
                }
            }

            // Sort pump by connect port
            int pumpCnt = pumpData.Count;
            // Orders by port: with pumps read as ports 1, 0, 2 the result is ports 0, 1, 2. Only
            // ports 0 to count - 1 are looked up, and on a shared port the first pump in station
            // order wins.
            for (int ix = 0; ix < pumpCnt; ix++)
            {
                for (int jx = 0; jx < pumpCnt; jx++)
                {
                    if (pumpData[jx].Port == ix)
                    {
                        data.Add(pumpData[jx]);
                        break;
                    }
                }
            }

            int outputCnt = 0;
            pumpCnt = data.Count;
            // At most four pumps are turned into records.
            if (pumpCnt > 4)
            {
                pumpCnt = 4;
            }

            // 2 连接口以上の有る时
            if (pumpCnt > 1)
            {
                this._mode = PumpMode.BGE;

                const byte gPumpSetID = (byte)EnumComponentID.BGE;
                AutoConfigData config = new AutoConfigData();
                config.ComponentID = (EnumComponentID)gPumpSetID;
                config.Configurations = new CbmConfigData[2];
                config.Configurations[0] = data[0];
                config.Configurations[1] = data[1];
                config.Option = _cnf.OpInf.ToByteArray();
                config.EnvPar = _env.ToByteArray();

                // id for auto config file.
                idList.Add(gPumpSetID.ToString("X2"));
                configList.Add(config);

                outputCnt = 2;
            }

            // 连接口 3 或 4 时
            while (outputCnt < pumpCnt)
            {
                const byte pumpSetID = (byte)EnumComponentID.ISO;
                AutoConfigData config = new AutoConfigData();
                config.ComponentID = (EnumComponentID)pumpSetID;
                config.Configurations = new CbmConfigData[1];
                config.Configurations[0] = data[outputCnt];
                config.Option = _cnf.OpInf.ToByteArray();
                config.EnvPar = _env.ToByteArray();

                // id for auto config file.
                idList.Add(pumpSetID.ToString("X2"));
                configList.Add(config);

                outputCnt++;
            }

            // Uses the capped, sorted count, so it is false when no pump matched a port in range.
            this._isInstalledPump = (pumpCnt != 0);
        }

        /// <summary>
        /// Uses only the first sampler station found and adds the rack changer as a second
        /// configuration when the changer slot is occupied.
        /// </summary>
        private void GetSamplerSetting(List<string> idList, List<AutoConfigData> configList)
        {
            CbmConfigData samplerData = null;

            for (int i = 1; i <= _cnf.StInf.Length; i++)
            {
                if (_cnf.StInf[i - 1].IsSampler)
                {
                    samplerData = new CbmConfigData();
                    GetConfigData(samplerData, _cnf.StInf[i - 1]);
                    samplerData.CH = (byte)i;
                    // Stops at the first sampler, so later sampler stations get no record.
                    break;
                }
            }

            if (samplerData != null)
            {
                const byte samplerID = (byte)EnumComponentID.SAMPLER;
                AutoConfigData config = new AutoConfigData();
                config.ComponentID = (EnumComponentID)samplerID;

                // Check Rack Changer
                if (_cnf.CngInf.StID != 0)
                {
                    config.Configurations = new CbmConfigData[2];
                    CbmConfigData configRack = new CbmConfigData();
                    GetConfigData(configRack, _cnf.CngInf);
                    // The rack changer has no station number, so it gets the fixed CH 255.
                    configRack.CH = 255; // fixed
                    configRack.Name = Properties.Resources.ModelName_RackChanger;
                    config.Configurations[1] = configRack;
                }
                else
                {
                    config.Configurations = new CbmConfigData[1];
                }

                // Set in both branches, after the array has been sized to 1 or 2 entries.
                config.Configurations[0] = samplerData;
                config.Option = _cnf.OpInf.ToByteArray();
                config.EnvPar = _env.ToByteArray();

                // id for auto config file.
                idList.Add(samplerID.ToString("X2"));
                configList.Add(config);

                // check injection type
                _injectionType = config.Configurations[0].CheckAttr(16u) ? 1  // Injection Mode
                                                                          : 0; // Syringe Mode
            }
            else
            {
                // -1 is still copied into every record by GetAutoConfigSettings.
                _injectionType = -1; // no control
            }
        }

        /// <summary>
        /// Same port ordering as the pumps, but each oven, up to four, gets its own OVEN record.
        /// </summary>
        private void GetOvenSetting(List<string> idList, List<AutoConfigData> configList)
        {
            List<CbmConfigData> data = new List<CbmConfigData>();

            List<CbmConfigData> ovenData = new List<CbmConfigData>();
            CbmConfigData conf;

            // Get OVEN1, OVEN2
            for (int i = 1; i <= _cnf.StInf.Length; i++)
            {
                if (_cnf.StInf[i - 1].IsOven)
                {
                    conf = new CbmConfigData();
                    GetConfigData(conf, _cnf.StInf[i - 1]);
                    conf.CH = (byte)i;
                    ovenData.Add(conf);
                }
            }

            // Sort oven by connect port
            int ovenCnt = ovenData.Count;
            // A double loop keyed on port: ovenData[jx] is placed at position ix when its Port
            // equals ix.
            for (int ix = 0; ix < ovenCnt; ix++)
            {
                for (int jx = 0; jx < ovenCnt; jx++)
                {
                    if (ovenData[jx].Port == ix)
                    {
                        data.Add(ovenData[jx]);
                        break;
                    }
                }
            }

            int outputCnt = 0;
            ovenCnt = data.Count;
            if (ovenCnt > 4)
            {
                ovenCnt = 4; // limit to 4
            }

            while (outputCnt < ovenCnt)
            {
                const byte compID = (byte)EnumComponentID.OVEN;

                AutoConfigData config = new AutoConfigData();
                config.ComponentID = (EnumComponentID)compID;
                config.Configurations = new CbmConfigData[1];
                config.Configurations[0] = data[outputCnt];
                config.Option = _cnf.OpInf.ToByteArray();
                config.EnvPar = _env.ToByteArray();

                // id for auto config file.
                idList.Add(compID.ToString("X2"));
                configList.Add(config);

                outputCnt++;
            }

            // Drives the IsInstalledOven value copied to every record.
            this._isInstalledOven = (ovenCnt != 0);
        }

        /// <summary>
        /// Outputs at most two detector records in station order; each is typed UV unless its
        /// station reports itself as fluorescence, in which case it is typed RF.
        /// </summary>
        private void GetDetSetting(List<string> idList, List<AutoConfigData> configList)
        {
            List<CbmConfigData> data = new List<CbmConfigData>();

            for (int i = 1; i <= _cnf.StInf.Length; i++)
            {
                if (!_cnf.StInf[i - 1].IsDet)
                {
                    continue;
                }

                CbmConfigData conf = new CbmConfigData();
                GetConfigData(conf, _cnf.StInf[i - 1]);
                conf.CH = (byte)i;

                data.Add(conf);
            }

            int detCnt = 0;
            int outputCnt = data.Count;
            // A third or later detector station is ignored.
            if (outputCnt > 2)
            {
                outputCnt = 2; // LIMIT
            }

            while (detCnt < outputCnt)
            {
                byte compID = (byte)EnumComponentID.UV;

                AutoConfigData conf = new AutoConfigData();
                conf.ComponentID = (EnumComponentID)compID;

                // Looks the station up again by CH: CH 3 maps back to StInf[2].
                if (_cnf.StInf[data[detCnt].CH - 1].IsFld)
                {
                    // Fld
                    compID = (byte)EnumComponentID.RF;
                    conf.ComponentID = (EnumComponentID)compID;
                }

                conf.Configurations = new CbmConfigData[1];
                conf.Configurations[0]= data[detCnt];
                conf.Option = _cnf.OpInf.ToByteArray();
                conf.EnvPar = _env.ToByteArray();

                // id for auto config file.
                idList.Add(compID.ToString("X2"));
                configList.Add(conf);

                detCnt++;
            }
        }

        /// <summary>
        /// Adds a record for each installed AD board; both share the AD component ID and are told
        /// apart by ID 243 and port 0 against ID 244 and port 1.
        /// </summary>
        private void GetAdSetting(List<string> idList, List<AutoConfigData> configList)
        {
            const byte reserveID = (byte)EnumComponentID.AD;

            if (_cnf.OpInf.Ad1 == 1) // installed
            {
                AutoConfigData conf = new AutoConfigData();
                CbmConfigData data = new CbmConfigData();
                data.ID = 243;
                data.Port = 0;
                data.Name = Properties.Resources.ModelName_AD1;
                data.SubID = 243;
                conf.ComponentID = EnumComponentID.AD;

                conf.Configurations = new CbmConfigData[1];
                conf.Configurations[0] = data;
                conf.Option = _cnf.OpInf.ToByteArray();
                conf.EnvPar = _env.ToByteArray();

                // id for auto config file.
                idList.Add(reserveID.ToString("X2"));
                configList.Add(conf);
            }

            if (_cnf.OpInf.Ad2 == 1) // installed
            {
                AutoConfigData conf = new AutoConfigData();
                CbmConfigData data = new CbmConfigData();
                data.ID = 244;
                data.Port = 1;
                data.Name = Properties.Resources.ModelName_AD2;
                data.SubID = 244;
                conf.ComponentID = EnumComponentID.AD;

                conf.Configurations = new CbmConfigData[1];
                conf.Configurations[0] = data;
                conf.Option = _cnf.OpInf.ToByteArray();
                conf.EnvPar = _env.ToByteArray();

                // id for auto config file.
                idList.Add(reserveID.ToString("X2"));
                configList.Add(conf);
            }
        }

        /// <summary>
        /// Takes the first two subcontroller stations in station order, typing them SUBCON and
        /// SUBCONB; any further ones are ignored.
        /// </summary>
        private void GetSubconSetting(List<string> idList, List<AutoConfigData> configList)
        {
            List<CbmConfigData> data = new List<CbmConfigData>();

            for (int i = 1; i <= _cnf.StInf.Length; i++)
            {
                if (!_cnf.StInf[i - 1].IsSubcon)
                {
                    continue;
                }

                CbmConfigData conf = new CbmConfigData();
                GetConfigData(conf, _cnf.StInf[i - 1]);
                conf.CH = (byte)i;

                data.Add(conf);
            }

            int devCnt = data.Count;

            if (devCnt > 0)
            {
                // subcon
                byte subconID = (byte)EnumComponentID.SUBCON;

                AutoConfigData conf = new AutoConfigData();
                conf.ComponentID = (EnumComponentID)subconID;

                conf.Configurations = new CbmConfigData[1];
                conf.Configurations[0] = data[0];
                // Overwrites the name on the object that is also in data, replacing the station
                // name with the fixed model name.
                conf.Configurations[0].Name = Properties.Resources.ModelName_SUBCON; // Not SERIAL No.
                conf.Option = _cnf.OpInf.ToByteArray();
                conf.EnvPar = _env.ToByteArray();

                // id for auto config file.
                idList.Add(subconID.ToString("X2"));
                configList.Add(conf);
            }

            // Needs a second subcontroller; a single one gives only the SUBCON record.
            if (devCnt > 1)
            {
                // subconB
                byte subconBID = (byte)EnumComponentID.SUBCONB;

                AutoConfigData conf = new AutoConfigData();
                conf.ComponentID = (EnumComponentID)subconBID;

                conf.Configurations = new CbmConfigData[1];
                conf.Configurations[0] = data[1];
                conf.Configurations[0].Name = Properties.Resources.ModelName_SUBCONB; // Not SERIAL No.
                conf.Option = _cnf.OpInf.ToByteArray();
                conf.EnvPar = _env.ToByteArray();

                // id for auto config file.
                idList.Add(subconBID.ToString("X2"));
                configList.Add(conf);
            }
        }

        /// <summary>
        /// Adds a PDA record only when GetInfoFromPdaDevice completed; its values come from the PDA
        /// fields and not from the station table.
        /// </summary>
        private void GetPdaSetting(List<string> idList, List<AutoConfigData> configList)
        {
            if (this._isInstalledPDA)
            {
                // Formatted with "X" and not "X2", so this ID becomes the three-digit string
                // "120".
                const int pdaID = 0x120;

                CbmConfigData data = new CbmConfigData();
                data.ID = 67;
                data.Name = _pdaName;
                data.RomVersion = _pdaRomVersion;
                data.SerialNo = _pdaSerialNo;

                AutoConfigData conf = new AutoConfigData();
                conf.ComponentID = EnumComponentID.PDA;
                conf.Configurations = new CbmConfigData[1];
                conf.Configurations[0] = data;
                conf.Option = _cnf.OpInf.ToByteArray();
                conf.EnvPar = _env.ToByteArray();

                // id for auto config file.
                idList.Add(pdaID.ToString("X"));
                configList.Add(conf);
            }
        }

        /// <summary>
        /// Copies one station's fields into the config record; CH is left for the caller to set.
        /// </summary>
        private void GetConfigData(CbmConfigData data, LcnfSt inf)
        {
            data.ID = inf.StID;
            data.Port = inf.NoOfABC;
            data.Name = inf.StName;
            data.RomVersion = inf.StRevision;
            data.SerialNo = inf.StSerial;
            data.SubID = inf.SubCode;
            data.Data = inf.UnitData;

            // The system controller gets CbmData with all 32 bits set instead of its unit data.
            if (inf.IsSyscon)
            {
                data.CbmData = 0xFFFFFFFF;
            }
            else
            {
                data.CbmData = inf.CbmUnitData;
            }
        }

        /// <summary>
        /// Linear search of the main ID list, then of the second list, but only when the optional
        /// settings include the Prominence system type.
        /// </summary>
        private bool CheckSupportedDevice(int id)
        {
            // Check supported device
            foreach (var devId in _supportedIDs)
            {
                if (id == devId)
                {
                    return true;
                }
            }

            // Check Prominence
            if (CommonData.OptionalSettings.Settings.SupportedSystemTypes.Contains(EnumSystemType.Prominence))
            {
                foreach (var devId in _supportedIDs_Prominence)
                {
                    if (id == devId)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Only the IDs listed here need an attribute bit; any other supported ID passes, and error
        /// stays empty on success.
        /// </summary>
        private bool CheckDeviceAttr(LcnfSt stInf, out string error)
        {
            error = String.Empty;

            switch (stInf.StID)
            {
                case 52:
                case 51:
                    // SPD-20A/SPD-20A-V
                    if (!stInf.CheckAttr(1u))
                    {
                        // The message is formatted with the station's own name.
                        error = string.Format(Properties.Resources.Message_OldRomVersion_SPD20A, stInf.StName);
                        return false;
                    }

                    break;

                case 21:
                    // LC-30AD
                    if (!stInf.CheckAttr(128u))
                    {
                        error = string.Format(Properties.Resources.Message_OldRomVersion_LC30AD, stInf.StName);
                        return false;
                    }

                    break;

                case 54:
                case 53:
                    // RF-20A/RF-20AXS
                    if (!stInf.CheckAttr(9u))
                    {
                        error = string.Format(Properties.Resources.Message_OldRomVersion_RF20A, stInf.StName);
                        return false;
                    }

                    break;
            }

            return true;
        }

        /// <summary>
        /// For example, a linked PDA gives "PDA:" followed by its address; with no PDA the sub
        /// address is empty.
        /// </summary>
        private string GetSubAddress()
        {
            if (string.IsNullOrEmpty(_pdaAddress))
            {
                return string.Empty;
            }
       
            return "PDA:" + _pdaAddress;
        }

        #endregion -- Method Definitions --
    }
}
