/*
 * Reads the configuration of an LC-2030-family instrument over a CBM connection and turns it into
 * auto-configuration records for the host. SetConnectionInfo or SetAutoConfigInfo stores an
 * address and calls GetInfoFromDevice. That method reads the lcnf., lmon. and lenv. device files
 * into _cnf, _mon and _env, checks the connection key and the module IDs, and derives the system
 * code. It also collects auxiliary parameters into _paramList and, when the UV/PDA channel holds
 * ID 0x3E, asks the PDA for its lamp attribute. GetDeviceInformation must be called after that: it
 * builds a combined record plus an optional CH1 detector record from this shared state and returns
 * them as serialized XML with matching ID strings.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Calvetix.UniversalControl.AutoConfigControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.LCDriver.LC2030.AutoConfiguration.Properties;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl;
using Calvetix.LCDriver.CbmNet;
using System.Security.Cryptography;
using System.Threading;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.Logger;

namespace Calvetix.LCDriver.LC2030.AutoConfiguration
{
    /// <summary>
    /// LC-2030C AutoConfiguration Interfaceクラスです。
    /// </summary>
    public class AutoConfigIF : IUCSilentAutoConfig
    {
        /// <summary>
        /// Size of the scratch buffer for lcnf. and lenv.; each file is read into the full buffer
        /// before it is parsed.
        /// </summary>
        private const int BUFFSIZE = 2048;

        private string _systemType;
        /// <summary>
        /// Device address used to open both the CBM and the PDA connections, and copied into every
        /// record's ConnectionInfo.
        /// </summary>
        private string _address;
        /// <summary>
        /// Recreated on each GetDeviceInformation call and filled in step with _deviceSettingsList,
        /// so index i of one list matches index i of the other.
        /// </summary>
        private List<string> _deviceIDList;
        private List<AutoConfigData> _deviceSettingsList;
        /// <summary>
        /// Parsed from the device files by GetInfoFromDevice; GetDeviceInformation refuses to run
        /// until _cnf and _env are set.
        /// </summary>
        private LCNF _cnf;
        private LENV_LC2030 _env;
        private LMON _mon;
        /// <summary>
        /// Command/value pairs read from the device and handed to every record as AuxEnv; rebuilt
        /// on each device read, with PDALAMP appended last when a PDA is present.
        /// </summary>
        private List<CbmParamData> _paramList;
        /// <summary>
        /// Starts as BGE and is overwritten from the monitor's SLVMOD field: 0 becomes ISO, any
        /// other value BGE.
        /// </summary>
        private EnumSolventDeliveryMode _mode = EnumSolventDeliveryMode.BGE;
        private int _injectionType;
        /// <summary>
        /// Byte at offset 419 of the monitor buffer; a value of 1 selects the C variant in
        /// GetSystemID.
        /// </summary>
        private int _clinf;
        /// <summary>
        /// The builders reset each installation flag to false before testing their channel, so a
        /// repeated read never keeps a stale true.
        /// </summary>
        private bool _isInstalledOven;
        private bool _isInstalledPump;
        private bool _isInstalledPDA;
        private bool _isInstalledRID;
        private bool _useCombinedConfig;
        /// <summary>
        /// Code returned by GetSystemID; it becomes the combined record's ID and is mapped to that
        /// record's ID string.
        /// </summary>
        private int _lcid;
        /// <summary>
        /// The controller ID and every nonzero station ID must appear in this list, or
        /// CheckSupportedDevice rejects the instrument.
        /// </summary>
        private static readonly byte[] _supportedIDs = { (byte)0x5F, (byte)0x5C,
            (byte)0x8F, (byte)0x8C,
            (byte)0xBE, (byte)0xBB,
            (byte)0x3D, (byte)0x3B, (byte)0x3E,
            (byte)0x35, (byte)0x36, (byte)0x37,
            (byte)0xF5, (byte)0xF6, (byte)0xF8, (byte)0xF9, (byte)0xFA, (byte)0xFB};
        /// <summary>
        /// Channel numbers are 1-based and the station table is indexed with CH - 1, so CH_PUMP
        /// reads StInf[9].
        /// </summary>
        private const int CH_DETB = 1;  // CH1: Detector <Fluorescence/RID>
        private const int CH_SAMPLER = 9;  // CH9: Autosampler
        private const int CH_PUMP = 10; // CH10: Pump
        private const int CH_DETA = 11; // CH11: Detector <UV/PDA>
        private const int CH_OVEN = 12; // CH12: Column oven

        /// <summary>
        /// LC-2030C AutoConfiguration Interfaceクラスのデフォルトのコンストラクタです。
        /// </summary>
        public AutoConfigIF() : this("CalvetixLC") { }
        /// <summary>
        /// LC-2030C AutoConfiguration Interfaceクラスのコンストラクタです。
        /// </summary>
        /// <param name="systemType">システムの種類</param>
        public AutoConfigIF(string systemType)
        {
            _systemType = systemType;
        }

        #region IUCSilentAutoConfig メンバ

        /// <summary>
        /// 通訳（CommunicationDriver）情報を設定します。
        /// </summary>
        /// <param name="connectionInfo">通訳（CommunicationDriver）情報</param>
        public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            // Only the address is taken from the connection info; the device is read at once, so
            // this call blocks and throws if the instrument cannot be reached.
            _address = connectionInfo.Address;
            GetInfoFromDevice();
        }

        /// <summary>
        /// 接続機器情報と状態設定情報を取得します。
        /// </summary>
        /// <param name="deviceID">接続デバイス情報</param>
        /// <param name="autoConfigSettings">状態設定情報</param>
        public void GetDeviceInformation(out string[] deviceID, out string[] autoConfigSettings)
        {
            // Both fields are filled only by a device read, so calling this before
            // SetConnectionInfo or SetAutoConfigInfo throws.
            if (_cnf == null || _env == null)
            {
                throw ExceptionHelper.CreateInvalidOperationException();
            }
            // Fresh lists on every call keep repeated calls from accumulating records.
            _deviceIDList = new List<string>();
            _deviceSettingsList = new List<AutoConfigData>();

            try
            {
                GetAutoConfigSettings(_deviceIDList, _deviceSettingsList);
            }
            catch (Exception ex)
            {
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, ex);
            }

            // Each record is serialized on its own; the order matches _deviceIDList because the
            // builders append an ID and its record together.
            List<string> deviceSettings = new List<string>();
            XmlSerializer ser = AutoConfigData.Serializer;
            foreach (var setting in _deviceSettingsList)
            {
                string xml = XmlUtil.GetSerializedString(ser, setting);
                deviceSettings.Add(xml);
            }

            deviceID = _deviceIDList.ToArray();
            autoConfigSettings = deviceSettings.ToArray();
        }

        /// <summary>
        /// カスタム情報を設定します。 
        /// </summary>
        /// <param name="xmlAutoConfigInfo">カスタム情報</param>
        public void SetAutoConfigInfo(string xmlAutoConfigInfo)
        {
            AutoConfigUIData uiData;
            // DTDs are rejected and no external resolver is used while the caller-supplied XML is
            // parsed.
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            using (StringReader reader = new StringReader(xmlAutoConfigInfo))
            using (XmlReader xmlReader = XmlReader.Create(reader, readerSettings))
            {
                XmlSerializer ser = AutoConfigUIData.Serializer;
                try
                {
                    uiData = (AutoConfigUIData)ser.Deserialize(xmlReader);
                }
                catch (System.Xml.XmlException ex)
                {
                    throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, ex);
                }
            }
            // Here the address comes from the XML instead of a connection object; the device is
            // then read the same way as in SetConnectionInfo.
            _address = uiData.IPAddress;
            _useCombinedConfig = uiData.UseCombinedConfig;

            GetInfoFromDevice();
        }
        #endregion

        #region IUCAutoConfigControlIFBaseEvents メンバ

        /// <summary>
        /// CommunicationDriverにリクエストを送信するイベントです。
        /// </summary>
        public event DriverRequestEventHandler driverRequest;

        /// <summary>
        /// driverRequestイベントを発生させます。
        /// </summary>
        protected void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            // Raised only when a handler is attached; the handler can replace driverRequestList
            // through the ref parameter.
            if (driverRequest != null)
            {
                driverRequest(identifiers, ref driverRequestList);
            }
        }
        #endregion

        /// <summary>
        /// Gathers everything the later calls need over a single connection. lcnf. must be read
        /// before the key and module checks because both use _cnf. Every failing step after Open
        /// closes the device before throwing.
        /// </summary>
        private void GetInfoFromDevice()
        {
            byte[] buff = new byte[BUFFSIZE];
            int ret;

            WSAProtNET wsa = new WSAProtNET();
            CBMDevice device = new CBMDevice(false);
            ret = device.Open(_address, wsa);
            if (ret != CRError.NOERROR)
            {
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected);
            }

            CBMFile cnfFile = new CBMFile(device);
            CBMFile envFile = new CBMFile(device);
            CBMCommand cmd = new CBMCommand(device);

            // FIX.CH -1 is sent first, then the code waits 0.8 s before asking for the handle; an
            // error at either step is reported as not connected.
            ret = cmd.Exec("FIX.CH -1");
            if (ret != CRError.NOERROR)
            {
                device.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected);
            }

            Thread.Sleep(800);  // 0.8秒待ち

            string handle;
            ret = cmd.GetHandleID(out handle);
            if (ret != CRError.NOERROR)
            {
                device.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected);
            }

            // システムコンフィグレーションデータ(Read)
            ret = cnfFile.Open("lcnf.", 'R');
            // ret carries the result of Open or of Read to the check below, so a failure at either
            // step ends in the same error, and _cnf is set only when the read succeeds.
            if (ret == CRError.NOERROR)
            {
                ret = cnfFile.Read(buff, buff.Length);
                if (ret == CRError.NOERROR)
                {
                    _cnf = LCNF.FromByteArray(buff);
                }
                cnfFile.Close();
            }
            if (ret != CRError.NOERROR)
            {
                device.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected);
            }

            // 認定キーのチェック
            if (!CheckConnectionKey(ref cmd))
            {
                // 連結キーが不一致
                device.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, CommonData.Resources.MessageString.Message_ConnectKeyIsWrong);
            }

            // Receives the message chosen by CheckSupportedDevice, which is either not supported
            // or names the failing channel or station.
            string error;
            // サポートされているデバイスかチェック
            if (!CheckSupportedDevice(out error))
            {
                // サポートされていないデバイス
                device.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, error);
            }

            // lmon. is read straight into _mon's own buffer; its result is not tested, and ret is
            // reassigned by the lenv. open below.
            _mon = new LMON();
            CBMFile monFile = new CBMFile(device);

            ret = monFile.Open("lmon.", 'R');
            if (ret == CRError.NOERROR)
            {
                ret = monFile.Read(_mon.Buffer, _mon.Buffer.Length);
                monFile.Close();
            }

            // 環境パラメータ(Read)
            ret = envFile.Open("lenv.", 'R');
            if (ret == CRError.NOERROR)
            {
                ret = envFile.Read(buff, buff.Length);
                if (ret == CRError.NOERROR)
                {
                    _env = LENV_LC2030.FromByteArray(buff);
                }
                envFile.Close();
            }
            if (ret != CRError.NOERROR)
            {
                device.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected);
            }

            // Must be read before GetSystemID, which uses _clinf to choose between the plain and C
            // variants.
            _clinf = _mon.GetUI1(419);

            // コンビネーション用情報
            _lcid = GetSystemID();
            if (_lcid == 0)
            {
                device.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotSupported);
            }

            // SLOOP.V is added only when GetText succeeds, while RACKODR, CLINF and SVUNIT are
            // always added, in that order.
            _paramList = new List<CbmParamData>();
            string val;
            CbmParamData data = new CbmParamData();
            data.Command = "SLOOP.V";
            ret = cmd.GetText(data.Command, out val);
            if (ret == CRError.NOERROR)
            {
                data.Value = val;
                _paramList.Add(data);
            }

            data = new CbmParamData();
            data.Command = "RACKODR";
            // Bit 1 of STATUS4 gives RACKODR: for example 0x06 & 0x02 = 2 gives 1, and 0x05 & 0x02
            // = 0 gives 0.
            int rackOder = (_mon.STATUS4 & 0x02) == 0 ? 0 : 1;
            data.Value = CBMCommand.MakeValueText(rackOder);
            _paramList.Add(data);

            data = new CbmParamData();
            data.Command = "CLINF";
            data.Value = CBMCommand.MakeValueText(_clinf);
            _paramList.Add(data);

            data = new CbmParamData();
            data.Command = "SVUNIT";
            // Taken from the lcnf. option data rather than from the monitor.
            int svUnit = _cnf.Op2Inf.SVunit;
            data.Value = CBMCommand.MakeValueText(svUnit);
            _paramList.Add(data);

            // 送液方式
            _mode = _mon.SLVMOD == 0 ? EnumSolventDeliveryMode.ISO : EnumSolventDeliveryMode.BGE;

            // The CBM connection is closed before the PDA connection is opened, so the two
            // connections to this address are never open at once.
            device.Close();

            // PDAが接続されていたらPDAの情報を取得する
            if (_cnf.StInf[CH_DETA - 1].StID == 0x3E)
            {
                // Appends PDALAMP to _paramList, which must already have been built above.
                GetInfoFromPdaDevice();
            }
        }

        /// <summary>
        /// Opens a second connection of the PDA kind to the same address and records the lamp
        /// attribute; a failure closes the device and aborts like the main read.
        /// </summary>
        private void GetInfoFromPdaDevice()
        {
            WSAProtNET wsa = new WSAProtNET();
            PDADevice device = new PDADevice(false);
            // 2030と2040CTOを識別するために、modeの指定が必要
            device.LC2030Mode = true;

            int ret = device.Open(_address, wsa);
            if (ret != CRError.NOERROR)
            {
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected);
            }

            PDACommand cmd = new PDACommand(device);
            int lampType;
            ret = cmd.GetLampAttribute(out lampType);
            if (ret != CRError.NOERROR)
            {
                device.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected);
            }

            CbmParamData data = new CbmParamData();
            data.Command = "PDALAMP";
            data.Value = CBMCommand.MakeValueText(lampType);
            _paramList.Add(data);

            device.Close();

        }

        /// <summary>
        /// The combined record always comes first and the CH1 detector record second, when there is
        /// one. The loop then gives every record the same connection, mode, pressure unit,
        /// parameter array and installation flags, which are final only after both builders have
        /// run.
        /// </summary>
        private void GetAutoConfigSettings(List<string> idList, List<AutoConfigData> configList)
        {
            GetCombinedSetting(idList, configList);

            // DetB
            GetDetbSetting(idList, configList);

            CbmConnectionInfo connInfo = new CbmConnectionInfo();
            connInfo.Address = _address;
            connInfo.Type = CbmConnectionType.TCPIP;
            connInfo.SubAddress = GetSubAddress();
            connInfo.ControllerType = CbmControllerType.LC2030;

            // One array is shared by all records.
            CbmParamData[] paramArray = _paramList.ToArray();
            EnumPressureUnit[] supportedunits = CommonData.OptionalSettings.Settings.SupportedPressureUnitTypes;
            foreach (var config in configList)
            {
                config.ConnectionInfo = connInfo;
                config.Mode = _mode;
                // The pressure unit from lenv. is kept when it is among the supported units;
                // otherwise the first supported unit is used.
                config.PressureUnit = supportedunits.Contains((EnumPressureUnit)_env.Press) ? (EnumPressureUnit)_env.Press : supportedunits[0];
                config.FastLC = false;
                config.AuxEnv = paramArray;
                config.InjectionType = _injectionType;
                config.IsInstalledOven = _isInstalledOven;
                config.IsInstalledPump = _isInstalledPump;
                config.IsInstalledPDA = _isInstalledPDA;
                config.IsInstalledRID = _isInstalledRID;
            }
        }

        /// <summary>
        /// Builds one IntegratedLC record whose Configurations list the controller at CH 0, then
        /// the pump, sampler, oven and UV/PDA detector in that order, skipping any channel whose
        /// StID is 0.
        /// </summary>
        private void GetCombinedSetting(List<string> idList, List<AutoConfigData> configList)
        {
            AutoConfigData config = new AutoConfigData();
            config.ComponentID = EnumComponentID.IntegratedLC;
            config.ID = (int)_lcid;

            List<CbmConfigData> cfgList = new List<CbmConfigData>();
            // SysCon
            GetCombinedSysconSetting(cfgList);

            // Pump
            GetCombinedPumpSetting(cfgList);

            // Autosampler
            GetCombinedSamplerSetting(cfgList);

            // ColunmOven
            GetCombinedOvenSetting(cfgList);

            // Detector
            GetCombinedDetSetting(cfgList);

            config.Configurations = cfgList.ToArray();
            config.Option = _cnf.OpInf.ToByteArray();
            config.EnvPar = _env.ToByteArray();
            // The ID string and the record are appended together so the two lists stay aligned.
            idList.Add(GetCombinedAutoConfigID(_lcid));
            configList.Add(config);
        }

        /// <summary>
        /// The controller entry comes from SclInf and is forced to CH 0; GetConfigData gives it
        /// CbmData 0xFFFFFFFF when IsSyscon is set.
        /// </summary>
        private void GetCombinedSysconSetting(List<CbmConfigData> dataList)
        {
            CbmConfigData data = new CbmConfigData();
            GetConfigData(data, _cnf.SclInf);
            data.CH = 0;

            dataList.Add(data);
        }

        private void GetCombinedPumpSetting(List<CbmConfigData> dataList)
        {
            // A StID of 0 means nothing is fitted on that channel.
            _isInstalledPump = false;
            // Pump
            if (_cnf.StInf[CH_PUMP - 1].StID != 0)
            {
                CbmConfigData data = new CbmConfigData();
                GetConfigData(data, _cnf.StInf[CH_PUMP - 1]);
                data.CH = CH_PUMP;
                // Overrides the NoOfABC value copied by GetConfigData; the sampler entry is the
                // one combined entry that keeps NoOfABC as its Port.
                data.Port = 0;

                dataList.Add(data);
                _isInstalledPump = true;
            }
        }

        private void GetCombinedSamplerSetting(List<CbmConfigData> dataList)
        {
            // Sampler
            if (_cnf.StInf[CH_SAMPLER - 1].StID != 0)
            {
                CbmConfigData data = new CbmConfigData();
                GetConfigData(data, _cnf.StInf[CH_SAMPLER - 1]);
                data.CH = CH_SAMPLER;

                dataList.Add(data);
            }
        }

        private void GetCombinedOvenSetting(List<CbmConfigData> dataList)
        {
            _isInstalledOven = false;
            // COLUMN OVEN
            if (_cnf.StInf[CH_OVEN - 1].StID != 0)
            {
                CbmConfigData data = new CbmConfigData();
                GetConfigData(data, _cnf.StInf[CH_OVEN - 1]);
                data.CH = CH_OVEN;
                data.Port = 0;

                dataList.Add(data);
                _isInstalledOven = true;
            }
        }

        private void GetCombinedDetSetting(List<CbmConfigData> dataList)
        {
            _isInstalledPDA = false;
            // DETA
            if (_cnf.StInf[CH_DETA - 1].StID != 0)
            {
                CbmConfigData data = new CbmConfigData();
                GetConfigData(data, _cnf.StInf[CH_DETA - 1]);
                data.CH = CH_DETA;
                data.Port = 0;

                dataList.Add(data);
                // The flag is true only for StID 0x3E, so a UV detector of another ID is still
                // listed but leaves _isInstalledPDA false.
                _isInstalledPDA = _cnf.StInf[CH_DETA - 1].StID == 0x3E;
            }
        }

        /// <summary>
        /// Combines the controller ID, the CH11 detector ID and _clinf into a code that puts a 1, 2
        /// or 3 in front of the controller byte. Example: controller 0xF5 with detector 0x3D and
        /// _clinf 1 gives 0x1F5, with detector 0x3E gives 0x2F5, and with detector 0 gives 0x3F5. A
        /// combination that is not listed keeps the start value 0xF5, and 0xF7 ignores the
        /// detector.
        /// </summary>
        private int GetSystemID()
        {
            int id = 0xF5;     // 標準 LC-2030と判断
            int detId = _cnf.StInf[CH_DETA - 1].StID;
            if (_cnf.SclInf.StID == 0xF5)
            {
                // LC-2030
                if (detId == 0x3D)
                {
                    if (_clinf == 1)
                    {
                        // LC-2030C
                        id = 0x1F5;
                    }
                    else
                    {
                        id = 0xF5;
                    }
                }
                else if (detId == 0x3E)
                {
                    // 3D
                    id = 0x2F5;
                }
                else if (detId == 0)
                {
                    // CLT
                    id = 0x3F5;
                }
            }
            else if (_cnf.SclInf.StID == 0xF6)
            {
                // LC-2040
                if (detId == 0x3B)
                {
                    id = 0x1F6;
                }
                else if (detId == 0x3E)
                {
                    // 3D
                    id = 0x2F6;
                }
                else if (detId == 0)
                {
                    // CLT
                    id = 0x3F6;
                }
            }
            else if (_cnf.SclInf.StID == 0xF7)
            {
                // OEM
                id = 0x1F7;
            }
            else if (_cnf.SclInf.StID == 0xF8)
            {
                // LC-2040CMT
                if (detId == 0x3B)
                {
                    id = 0x1F8;
                }
                else if (detId == 0x3E)
                {
                    // 3D
                    id = 0x2F8;
                }
            }
            else if (_cnf.SclInf.StID == 0xF9)
            {
                // LC-2030 Plus
                if (detId == 0x3D)
                {
                    if (_clinf == 1)
                    {
                        // LC-2030C Plus
                        id = 0x1F9;
                    }
                    else
                    {
                        id = 0xF9;
                    }
                }
                else if (detId == 0x3E)
                {
                    // 3D
                    id = 0x2F9;
                }
                else if (detId == 0)
                {
                    // CLT
                    id = 0x3F9;
                }
            }
            else if (_cnf.SclInf.StID == 0xFA)
            {
                // LC-2040 Plus
                if (detId == 0x3B)
                {
                    id = 0x1FA;
                }
                else if (detId == 0x3E)
                {
                    // 3D
                    id = 0x2FA;
                }
                else if (detId == 0)
                {
                    // CLT
                    id = 0x3FA;
                }
            }
            else if (_cnf.SclInf.StID == 0xFB)
            {
                // LC-2040CMT Plus
                if (detId == 0x3B)
                {
                    id = 0x1FB;
                }
                else if (detId == 0x3E)
                {
                    // 3D
                    id = 0x2FB;
                }
            }

            return id;
        }

        /// <summary>
        /// Maps each code to the constant with the same hex digits, for example 0x2F9 to "2F9";
        /// 0xF5 and any code not listed fall to the default LC2030.
        /// </summary>
        private string GetCombinedAutoConfigID(int lcid)
        {
            switch (lcid)
            {
                case 0x1F5:
                    return AutoConfigID.LC2030C;
                case 0x2F5:
                    return AutoConfigID.LC2030C3D;
                case 0x1F6:
                    return AutoConfigID.LC2040C;
                case 0x2F6:
                    return AutoConfigID.LC2040C3D;
                case 0x1F7:
                    return AutoConfigID.LC2030OEM;
                case 0x3F5:
                    return AutoConfigID.LC2030CLT;
                case 0x3F6:
                    return AutoConfigID.LC2040CLT;
                case 0x1F8:
                    return AutoConfigID.LC2040CMT;
                case 0x2F8:
                    return AutoConfigID.LC2040C3DMT;
                case 0xF9:
                    return AutoConfigID.LC2030Plus;
                case 0x1F9:
                    return AutoConfigID.LC2030CPlus;
                case 0x2F9:
                    return AutoConfigID.LC2030C3DPlus;
                case 0x1FA:
                    return AutoConfigID.LC2040CPlus;
                case 0x2FA:
                    return AutoConfigID.LC2040C3DPlus;
                case 0x3F9:
                    return AutoConfigID.LC2030CLTPlus;
                case 0x3FA:
                    return AutoConfigID.LC2040CLTPlus;
                case 0x1FB:
                    return AutoConfigID.LC2040CMTPlus;
                case 0x2FB:
                    return AutoConfigID.LC2040C3DMTPlus;
                default:
                    return AutoConfigID.LC2030; // LC-2030
            }
        }

        /// <summary>
        /// The CH1 detector gets its own record instead of joining the combined one, with Port
        /// forced to 1. LCID decides whether it is listed as RF with the FLD ID or as RID with the
        /// RID ID, and only the RID case sets _isInstalledRID.
        /// </summary>
        private void GetDetbSetting(List<string> idList, List<AutoConfigData> configList)
        {
            _isInstalledRID = false;
            if (_cnf.StInf[CH_DETB - 1].StID != 0)
            {
                CbmConfigData data = new CbmConfigData();
                GetConfigData(data, _cnf.StInf[CH_DETB - 1]);
                data.CH = CH_DETB;
                data.Port = 1;  // DetBは1固定

                AutoConfigData config = new AutoConfigData();
                string autoConfigId = string.Empty;
                if (LCID.IsFld(data.ID))
                {
                    config.ComponentID = EnumComponentID.RF;
                    autoConfigId = AutoConfigID.FLD;
                }
                else if (LCID.IsRid(data.ID))
                {
                    config.ComponentID = EnumComponentID.RID;
                    autoConfigId = AutoConfigID.RID;
                    _isInstalledRID = true;
                }

                config.Configurations = new[] { data };
                // Option and EnvPar come from the same lcnf. and lenv. data as the combined
                // record.
                config.Option = _cnf.OpInf.ToByteArray();
                config.EnvPar = _env.ToByteArray();

                idList.Add(autoConfigId);
                configList.Add(config);
            }
        }

        /// <summary>
        /// Copies one station entry; callers then set CH, and all except the sampler overwrite
        /// Port.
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
            if (inf.IsSyscon)
            {
                // The controller entry always carries all bits set instead of unit data.
                data.CbmData = 0xFFFFFFFF;
            }
            else
            {
                data.CbmData = inf.CbmUnitData;
            }
        }

#region private

        /// <summary>
        /// Checks the controller first, then each nonzero station in table order, and stops at the
        /// first failure. The unsupported-module message gets the 1-based channel number, so a bad
        /// entry at StInf[10] is reported as channel 11.
        /// </summary>
        private bool CheckSupportedDevice(out string error)
        {
            error = string.Empty;
            if (!CheckSupportedDevice(_cnf.SclInf.StID))
            {
                error = Resources.Message_InstNotSupported;
                return false;
            }

            for (int i = 1; i <= _cnf.StInf.Length; i++)
            {
                if (_cnf.StInf[i - 1].StID != 0)
                {
                    if (!CheckSupportedDevice(_cnf.StInf[i - 1].StID))
                    {
                        error = string.Format(Resources.Message_UnsupportedModule , i);
                        return false;
                    }

                    // A supported ID can still fail on its attributes, and CheckDeviceAttr then
                    // supplies the error text.
                    if (!CheckDeviceAttr(_cnf.StInf[i - 1], out error))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// With no configured key the check passes without asking the device anything. Otherwise
        /// the device's PCKEY$ text and the controller serial number go to RSAKeyEncryptorWrapper;
        /// a mismatch is logged as Fatal and the caller aborts.
        /// </summary>
        private bool CheckConnectionKey(ref CBMCommand cmd)
        {
            // 認定キーが指定されていない場合はチェックを飛ばす。
            if (string.IsNullOrEmpty(CommonData.OptionalSettings.Settings.ConnectionKey)) return true;

            string keyInfo = "";
            string modelInfo = "";

            // 製品情報取得
            cmd.MonitText("PCKEY$", out keyInfo);

            // If _cnf or its controller entry is null, there is no serial number to check, so the
            // check passes.
            if (_cnf == null || _cnf.SclInf == null) return true;

            // 連結キー用にコンバインドしてない場合のシリアルナンバーを使用
            modelInfo = _cnf.SclInf.StSerial;
            // Filled by the wrapper and logged only when the check fails.
            string message;
            bool ret = RSAKeyEncryptorWrapper.CheckConnectionKey(keyInfo, modelInfo, out message);
            if (!ret)
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Fatal, message);
            }

            return ret;
        }

        /// <summary>
        /// A linear search of _supportedIDs; because the table holds bytes, an id outside 0 to 255
        /// never matches.
        /// </summary>
        private bool CheckSupportedDevice(int id)
        {
            foreach (byte supId in _supportedIDs)
            {
                if (id == supId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only stations 0x35 and 0x36 are examined: CheckAttr receives the OR of the two RF
        /// attribute flags with true, and a false result names the station in the old-ROM message.
        /// Every other ID passes.
        /// </summary>
        private bool CheckDeviceAttr(LcnfSt stInf, out string error)
        {
            error = string.Empty;
            if ((stInf.StID == 0x35) || (stInf.StID == 0x36))
            {
                if (!stInf.CheckAttr(CbmAttr.ATTR_RF_ACQ10MS | CbmAttr.ATTR_RF_RF4CH, true))
                {
                    error = string.Format(Resources.Message_OldRomVersion_RF20A, stInf.StName);
                    return false;
                }
            }
            return true;
        }

        private string GetSubAddress()
        {
            return string.Empty;
        }

#endregion

    }
}
