/*
 * Scans a CBM20A or LC2030 liquid-chromatography controller over TCP/IP and turns what it reports
 * into auto-configuration entries for the UI. SetAutoConfigInfo, or SetConnectionInfo, runs the
 * scan. The scan reads the controller's handle ID and branches to a separate LC2030 path when that
 * ID contains "LC2030". Otherwise it loads the LCNF, LMON and LENV blocks, checks every unit
 * against the ID list for the chosen system type, collects auxiliary parameters and queries any
 * linked PDA. All of this lands in instance fields, which GetDeviceInformation later reads to
 * build one AutoConfigData per component and serialize each to XML. The scan must therefore
 * succeed before GetDeviceInformation is called, except in Virtual or Offline mode, where a
 * virtual configuration object supplies the data.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CBM20A.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.Logger;
using Calvetix.UniversalControl.AutoConfigControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties;

using CBM = Calvetix.LCDriver.CBM20A.CommonData;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration
{
    /// <summary>
    /// LCDriver自動コンフィグクラス
    /// </summary>
    public class AutoConfigIF : IUCSilentAutoConfig
    {
        // 通信バッファサイズ
        private const int BUFFSIZE = 2048;

        /// <summary>system種別</summary>
        private string _systemType;                            // システム種別
        /// <summary>IPアドレス</summary>
        private string _address;                               // IPアドレス
        /// <summary>機器IDリスト</summary>
        private List<string> _deviceIDList;
        /// <summary>機器情報リスト</summary>
        private List<AutoConfigData> _deviceSettingsList;
        /// <summary>CNF情報</summary>
        private LCNF _cnf;
        /// <summary>ENV情報</summary>
        private LENV _env;
        /// <summary>ENV情報(LC-2030利用時)</summary>
        private LENV_LC2030 _env2030;
        /// <summary>命令情報</summary>
        private LMON _mon;
        /// <summary>パラメータリスト</summary>
        private List<CbmParamData> _paramList;
        /// <summary>溶媒輸送モード</summary>
        private EnumSolventDeliveryMode _mode;
        /// <summary>Oven装置の有無</summary>
        private bool _isInstalledOven;
        /// <summary>Pump装置の有無</summary>
        private bool _isInstalledPump;
        /// <summary>PDA装置の有無</summary>
        private bool _isInstalledPDA;
        /// <summary>SystemManager設定の利用</summary>
        private bool _useCombinedConfig;
        /// <summary>
        /// LineIDの保持
        /// </summary>
        private int _lcid;

        /// <summary>LC2030利用可否</summary>
        private bool _isInstalled2030;

        /// <summary>CLINF値</summary>
        private int _clinf;

        /// <summary>
        /// RID有無
        /// </summary>
        private bool _isInstalledRID;

        /// <summary>オプションタイプ</summary>
        private AutoConfigUIData.EnumOption _optionType;
        /// <summary>仮想オートコンフィグIFクラス</summary>
        private VirtualAutoConfiguration.IVirtualAutoConfigurationIF _virtualAutoConfigIF;
        /// <summary>PDAアドレス</summary>
        private string _pdaAddress;
        /// <summary>接続PDAの機器ID</summary>
        private byte _pdaDeviceID;
        /// <summary>接続PDAの機器名</summary>
        private string _pdaName;
        /// <summary>接続PDAのROMバージョン</summary>
        private string _pdaRomVersion;
        /// <summary>接続PDAの機械番号</summary>
        private string _pdaSerialNo;
        /// <summary>接続PDAの機器略称</summary>
        private string _pdaShortName;

        /// <summary>検出器B</summary>
        private const int CH_DETB = 1;
        /// <summary>オートサンプラ</summary>
        private const int CH_SAMPLER = 9;
        /// <summary>ポンプ</summary>
        private const int CH_PUMP = 10;
        /// <summary>検出器A</summary>
        private const int CH_DETA = 11;
        /// <summary>Oven</summary>
        private const int CH_OVEN = 12;

        /// <summary>サポートしている機器のIDリスト(一般用)</summary>
        private static readonly byte[] _supportedIDs =
        {
            21, 18, 28, 29, 82, 30, 128, 129,
            156, 157, 154, 155, 181, 182, 184, 185,
            51, 52, 53, 54, 55, 66, 67, 193,
            112, 113, 89, 90, 91, 135, 136, 137,
            14, 15, 74, 75
        };

        /// <summary>サポートしている機器のIDリスト(OEM_GLS用)</summary>
        private static readonly byte[] _supportedIDs_OEM =
        {
            94, 141, 142, 188, 189, 77, 78, 79, 76, 69, 127, 126
        };

        /// <summary>サポートしている機器のIDリスト(OEM_AB用)</summary>
        private static readonly byte[] _supportedIDs_OEM2 =
        {
            89, 90, 91, 135, 136, 137, 14, 15, 74, 75, 125, 124, 186, 247, 93, 139
        };
        /// <summary>サポートしている機器のIDリスト(LCシステムマネージャ用)</summary>
        private static readonly byte[] _supportedIDs_2030OEM =
        {
            186, 247, 93, 139
        };
        /// <summary>サポートしている機器のIDリスト(JASPER用)のIDリスト</summary>
        private static readonly byte[] _supportedIDs_JASPER =
        {
            88, 138, 13, 12, 11, 122
        };

        /// <summary>サポートしているGradient用バルブ機器のIDリスト</summary>
        private static readonly byte[] _supportedIDs_FRC =
        {
            160
        };

        /// <summary>インジェクションタイプ</summary>
        private int _injectionType = -1;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutoConfigIF()
            : this("CalvetixLC")
        {
        }
        #endregion

        /// <summary>
        /// _systemType chooses the supported-ID list and the simulator. The parameterless
        /// constructor uses "CalvetixLC", which falls into the general list.
        /// </summary>
        public AutoConfigIF(string systemType)
        {
            // The string is compared case-sensitively against "OEM_GLS", "OEM_AB" and "JASPER" in
            // the support checks and when the virtual configuration object is chosen. Any other
            // value, null included, takes the default branches in both places.
            _systemType = systemType;
        }

        #region <IUCAutoConfigControlIF メンバ>

        /// <summary>
        /// UIより接続情報を取得し、自動コンフィグに設定する
        /// </summary>
        /// <param name="connectionInfo">接続情報</param>
        public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            // Unlike SetAutoConfigInfo, this leaves _optionType and _virtualAutoConfigIF as they
            // were, so a later GetDeviceInformation takes whichever online or virtual branch the
            // last option selected.
            _address = connectionInfo.Address;

            // The scan throws a UCControlException when any controller or PDA step fails. Fields
            // assigned before the failing step, such as _cnf, keep their new values.
            GetInfoFromDevice();
        }

        /// <summary>
        /// UIへ接続機器のリストとLCDriver機器設定情報のリストを渡す
        /// </summary>
        /// <param name="deviceID">接続機器のIDリスト</param>
        /// <param name="autoConfigSettings">機器設定情報</param>
        public void GetDeviceInformation(out string[] deviceID, out string[] autoConfigSettings)
        {
            // The LC2030 flag from the most recent scan takes priority over _optionType, so an
            // LC2030 system is always reported from live data and never from the virtual object.
            if (_isInstalled2030)
            {
                GetDeviceInformation2030(out deviceID, out autoConfigSettings);
                return;
            }

            if (_optionType == AutoConfigUIData.EnumOption.Online)
            {
                // Both blocks are filled only by a successful CBM20A scan. Before any scan they
                // are null and the call fails at once.
                if (_cnf == null || _env == null)
                {
                    throw ExceptionHelper.CreateInvalidOperationException(true);
                }
                // New lists on every call, so calling GetDeviceInformation repeatedly does not
                // accumulate entries from earlier calls.
                _deviceIDList = new List<string>();
                _deviceSettingsList = new List<AutoConfigData>();

                try
                {
                    // The builders append IDs and settings in matching order. Any exception raised
                    // while building is wrapped as a LogAndAbortSequence control exception.
                    GetAutoConfigSettings(_deviceIDList, _deviceSettingsList);
                }
                catch (Exception ex)
                {
                    throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, ex, true);
                }
            }
            else
            {
                // A virtual object exists only after SetAutoConfigInfo has been called with the
                // Virtual or Offline option. Online mode sets it back to null.
                if (_virtualAutoConfigIF == null)
                {
                    throw ExceptionHelper.CreateInvalidOperationException(true);
                }
                // The virtual object supplies both lists outright. They then go through the same
                // XML conversion as the online lists.
                _virtualAutoConfigIF.GetDeviceInformation(out _deviceIDList, out _deviceSettingsList);
            }

            // AutoConfigDataをXML形式に変換
            List<string> autoConfigSettingList = new List<string>();
            // A single serializer instance, taken from AutoConfigData, is reused for every entry.
            XmlSerializer serializer = AutoConfigData.Serializer;
            // One XML string per entry, so autoConfigSettings[i] always describes the component
            // whose ID is deviceID[i].
            foreach (AutoConfigData data in _deviceSettingsList)
            {
                using (StringWriter sw = new StringWriter())
                {
                    try
                    {
                        // Only XmlException is translated into a control exception here. Other
                        // exceptions from Serialize reach the caller unchanged.
                        serializer.Serialize(sw, data);
                        autoConfigSettingList.Add(sw.ToString());
                    }
                    catch (XmlException ex)
                    {
                        throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, ex, true);
                    }
                }
            }

            // The two arrays are copied from lists of equal length, which keeps the index pairing
            // described above.
            deviceID = _deviceIDList.ToArray();
            autoConfigSettings = autoConfigSettingList.ToArray();
        }

        /// <summary>
        /// UIより機器のIPアドレス、オプションを設定する
        /// </summary>
        /// <param name="xmlAutoConfigInfo">UIから渡される構成情報</param>
        public void SetAutoConfigInfo(string xmlAutoConfigInfo)
        {
            // An LC2030 found by the previous scan sends the call to the LC2030 handler. That
            // handler reads only the address and the combined-config flag, and ignores the option
            // type.
            if (_isInstalled2030)
            {
                SetAutoConfigInfo2030(xmlAutoConfigInfo);
                return;
            }

            AutoConfigUIData uiData;
            StringReader reader = new StringReader(xmlAutoConfigInfo);
            XmlSerializer serializer = AutoConfigUIData.Serializer;

            try
            {
                // Only an XmlException raised during deserialization is converted into a control
                // exception.
                uiData = (AutoConfigUIData)serializer.Deserialize(reader);
            }
            catch (XmlException ex)
            {
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, ex, true);
            }

            // Address and option are stored before the switch. An option value that matches no
            // case updates both fields and does nothing else.
            _address = uiData.IPAddress;
            _optionType = uiData.OptionType;
            switch (_optionType)
            {
                case AutoConfigUIData.EnumOption.Online:                        // 装置と接続:ノーマルモード
                    // Clearing the virtual object means a later switch back to Virtual or Offline
                    // creates a fresh one instead of reusing state from before the online scan.
                    _virtualAutoConfigIF = null;
                    // 装置から情報を取得する
                    GetInfoFromDevice();
                    break;

                case AutoConfigUIData.EnumOption.Virtual:                       // 仮想オートコンフィグ:シミュレーション
                case AutoConfigUIData.EnumOption.Offline:                        // 仮想オートコンフィグ:カスタム
                    // The object is created once and then reused by later Virtual or Offline
                    // calls. Because _systemType is fixed at construction, reuse never mixes
                    // implementations.
                    if (_virtualAutoConfigIF == null)
                    {
                        // "OEM_AB" and "JASPER" get their own implementations; every other system
                        // type falls through to the default one.
                        switch (_systemType)
                        {
                            case "OEM_AB":
                                _virtualAutoConfigIF = new VirtualAutoConfiguration.Oem2VirtualAutoConfigurationIF();
                                break;
                            case "JASPER":
                                _virtualAutoConfigIF = new VirtualAutoConfiguration.JasperVirtualAutoConfigurationIF();
                                break;
                            default:
                                _virtualAutoConfigIF = new VirtualAutoConfiguration.CalvetixVirtualAutoConfigurationIF();
                                break;
                        }
                    }

                    // The PDA address is taken from the UI's virtual configuration data and stored
                    // in the same field the online scan fills. It is read before the full UI data
                    // is handed over.
                    _pdaAddress = _virtualAutoConfigIF.GetPdaAddress(uiData.VirtualAutoConfigData);
                    _virtualAutoConfigIF.SetAutoConfigInfo(uiData);
                    break;
            }
        }

        /// <summary>
        /// LC2030 counterpart of GetDeviceInformation. It requires the CNF block and the
        /// LC2030-specific ENV block from a successful LC2030 scan, and it has no virtual branch.
        /// </summary>
        private void GetDeviceInformation2030(out string[] deviceID, out string[] autoConfigSettings)
        {
            
            if (_cnf == null || _env2030 == null)
            {
                throw ExceptionHelper.CreateInvalidOperationException(true);
            }
            _deviceIDList = new List<string>();
            _deviceSettingsList = new List<AutoConfigData>();

            try
            {
                GetAutoConfigSettings2030(_deviceIDList, _deviceSettingsList);
            }
            catch (Exception ex)
            {
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, ex, true);
            }

            // AutoConfigDataをXML形式に変換
            List<string> autoConfigSettingList = new List<string>();
            XmlSerializer serializer = AutoConfigData.Serializer;
            foreach (AutoConfigData data in _deviceSettingsList)
            {
                // Serialization goes through XmlUtil rather than an inline try/catch, so
                // exceptions raised here are not wrapped by this method.
                string serializeString = XmlUtil.GetSerializedString(serializer,data);
                autoConfigSettingList.Add(serializeString);
            }

            deviceID = _deviceIDList.ToArray();
            autoConfigSettings = autoConfigSettingList.ToArray();
        }

        /// <summary>
        /// Deserializes the UI data, keeps the address and the combined-config flag, then rescans
        /// the instrument.
        /// </summary>
        private void SetAutoConfigInfo2030(string xmlAutoConfigInfo)
        {
            AutoConfigUIData uiData;
            StringReader reader = new StringReader(xmlAutoConfigInfo);
            XmlSerializer serializer = AutoConfigUIData.Serializer;

            try
            {
                uiData = (AutoConfigUIData)serializer.Deserialize(reader);
            }
            catch (XmlException ex)
            {
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, ex, true);
            }

            _address = uiData.IPAddress;
            _useCombinedConfig = uiData.UseCombinedConfig;

            // The rescan decides the branch again. If the controller no longer reports LC2030, the
            // CBM20A path runs and resets _isInstalled2030 to false.
            GetInfoFromDevice();
        }

        /// <summary>
        /// LCDriverよりのリクエスト
        /// </summary>
        public event DriverRequestEventHandler driverRequest = null;

        /// <summary>
        /// UIよりのリクエスト処理
        /// </summary>
        /// <param name="identifiers">リクエスト識別子</param>
        /// <param name="driverRequestList">リクエストリスト</param>
        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            // Without subscribers nothing happens. Handlers get the array by ref, but a
            // replacement array stays local to this call.
            if (driverRequest != null)
            {
                driverRequest(identifiers, ref driverRequestList);
            }
        }
        #endregion <IUCAutoConfigControlIF メンバ>

        #region privateメソッド

        /// <summary>
        /// 構成情報を取得する
        /// </summary>
        private void GetInfoFromDevice()
        {
            // Fixed order: connect, FIX.CH, handle ID, SETCBM, LCNF, connection key, support
            // check, LMON, LENV, auxiliary parameters, PDA link. Later steps rely on blocks loaded
            // by earlier ones.
            int ret;
            // A PDA found by an earlier scan is not reported again, also when an LC2030 answers.
            _isInstalledPDA = false;

            //装置に接続する
            WSAProtNET device = new WSAProtNET();
            CBMDevice cbm = new CBMDevice(false);
            // Open returns 0 on success. Every failure after this point closes cbm before
            // throwing.
            ret = cbm.Open(_address, device);
            if (ret != 0)
            {
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected, true); ;
            }

            CBMFile cnf = new CBMFile(cbm);
            CBMFile env = new CBMFile(cbm);
            CBMCommand command = new CBMCommand(cbm);

            //機器の情報を取得する
            ret = command.Exec("FIX.CH -1");
            // FIX.CH -1 must be accepted. A non-zero result aborts with the not-connected message.
            if (ret != 0)
            {
                cbm.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected, true); ;
            }

            // An 800 ms pause sits between the FIX.CH command and the handle-ID query. Removing it
            // changes when the query reaches the controller.
            Thread.Sleep(800);
            string handleID;
            // The handle-ID text decides which controller family is handled. On failure the else
            // branch below closes the connection and throws.
            ret = command.GetHandleID(out handleID);
            if (ret == 0)
            {
                // An LC2030 is detected by substring. This connection is closed first, because
                // GetInfoFromDevice2030 opens its own connection and repeats FIX.CH and the wait.
                if (handleID.Contains("LC2030"))
                {
                    _isInstalled2030 = true;
                    cbm.Close();

                    GetInfoFromDevice2030();
                    return;
                }
                else
                {
                    // Resetting the flag means a CBM20A scan cancels an LC2030 result left by an
                    // earlier scan.
                    _isInstalled2030 = false;
                }
            }
            else
            {
                cbm.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected, true); ;
            }

            // The handle ID must also contain "CBM20A". For example, an ID containing neither
            // "LC2030" nor "CBM20A" ends here with the not-connected message.
            if (ret != 0 || !handleID.Contains("CBM20A"))
            {
                cbm.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected, true);
            }

            // SETCBM must be accepted before any controller file is opened.
            ret = command.Exec("SETCBM");
            if (ret != 0)
            {
                cbm.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected, true);
            }

            // The LCNF file is read with a Read overload that sizes the buffer itself. _cnf
            // changes only when the read succeeds, and either an open or a read failure leaves ret
            // non-zero and aborts below.
            ret = cnf.Open("lcnf.", 'R');
            if (ret == 0)
            {
                byte[] buff;
                ret = cnf.Read(out buff);
                if (ret == 0)
                {
                    _cnf = LCNF.FromByteArray(buff);
                }
                cnf.Close();
            }
            if (ret != 0)
            {
                cbm.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected, true);
            }

            //接続キーを取得、接続キーを確かめる
            if (!CheckConnectionKey(command))
            {
                // The connection-key check comes after LCNF is loaded because it compares against
                // the controller serial in _cnf.SclInf.
                cbm.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Calvetix.LCDriver.CommonData.Resources.MessageString.Message_ConnectKeyIsWrong, true);
            }

            //NOTE:必要なモジュールがサポートされているかどうか調べる
            string error;
            // Checks the controller ID and every occupied unit slot against the list for
            // _systemType, plus the attribute rules. The error text comes back from the check
            // itself.
            if (!CheckSupportedDevice(out error))
            {
                cbm.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, error, true);
            }

            // Scanning requires the controller attribute LMONLVL2, otherwise it aborts with the
            // old-ROM message. When the attribute is present, LMONLVL is set to 2 before lmon is
            // read. A non-zero result from Set, Open or Read does not stop the scan, and _mon
            // keeps its buffer as it stands.
            _mon = new LMON();
            if (_cnf.SclInf.CheckCbmAttr(CbmAttr.ATTR_CBM_LMONLVL2))
            {
                //LMONのバージョンを設定
                ret = command.Set("LMONLVL", 2);
                if (ret == 0)
                {
                    CBMFile mon = new CBMFile(cbm);

                    //LMONを読み出す
                    ret = mon.Open("lmon.", 'R');
                    if (ret == 0)
                    {
                        // Reads exactly the length of the LMON buffer straight into _mon.
                        ret = mon.Read(_mon.Buffer, _mon.Buffer.Length);
                        mon.Close();
                    }
                }
            }
            else
            {
                cbm.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_OldRomVersion, true);
            }

            // Unlike LCNF, LENV is read with a fixed length taken from an empty LENV instance.
            // _env is replaced only when the read succeeds.
            ret = env.Open("lenv.", 'R');
            if (ret == 0)
            {
                byte[] buff;
                // The empty instance only supplies the buffer length.
                LENV emptyEnv = new LENV();
                buff = new byte[emptyEnv.Buffer.Length];
                ret = env.Read(buff, emptyEnv.Buffer.Length);
                if (ret == 0)
                {
                    _env = LENV.FromByteArray(buff);
                }
                env.Close();
            }
            if (ret != 0)
            {
                cbm.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected, true);
            }

            // Rebuilt on each scan. The same list goes into every AutoConfigData as AuxEnv.
            _paramList = new List<CbmParamData>();

            CbmParamData param = new CbmParamData();
            param.Command = "VLOOP.V";
            // Each text query adds its entry only when it succeeds, so VLOOP.V, VLV.LPV and
            // SLOOP.V may be missing. RACKODR below is always added. handleID is reused here only
            // as the text output variable.
            if (command.GetText(param.Command, out handleID) == 0)
            {
                param.Value = handleID;
                _paramList.Add(param);
            }

            param = new CbmParamData();
            param.Command = "VLV.LPV";
            if (command.GetText(param.Command, out handleID) == 0)
            {
                param.Value = handleID;
                _paramList.Add(param);
            }

            param = new CbmParamData();
            param.Command = "SLOOP.V";
            if (command.GetText(param.Command, out handleID) == 0)
            {
                param.Value = handleID;
                _paramList.Add(param);
            }

            param = new CbmParamData();
            param.Command = "RACKODR";
            // Bit 1 of STATUS4 gives the rack order. For example, STATUS4 = 0x0006 gives 0x0006 &
            // 0x0002 = 2, so the order is 1; STATUS4 = 0x0004 gives 0, so the order is 0.
            int rackOrder = (_mon.STATUS4 & 0x0002) == 0 ? 0 : 1;
            param.Value = CBMCommand.MakeValueText(rackOrder);
            _paramList.Add(param);


            // Clearing the PDA ID and address first keeps values from a previous scan out of the
            // result when no link is reported now.
            _pdaDeviceID = 0;
            _pdaAddress = string.Empty;
            int value;
            // A PDA is looked for only when SETLNK reads exactly 1. Its address comes from SETLNK$
            // with surrounding blanks trimmed, and its ID from PDAID cast to byte, which keeps
            // only the low 8 bits.
            ret = command.Monit("SETLNK", out value);
            if (ret == 0 && value == 1)
            {
                ret = command.Monit("SETLNK$", out handleID);
                if (ret == 0 && !string.IsNullOrEmpty(handleID))
                {
                    _pdaAddress = handleID.Trim();
                    ret = command.Monit("PDAID", out value);
                    if (ret == 0)
                    {
                        _pdaDeviceID = (byte)value;
                    }
                }
            }

            // The controller connection is closed before the PDA is contacted, because the PDA is
            // opened on a separate connection at its own address.
            cbm.Close();

            //PDAのIP情報を取得する
            if (_pdaDeviceID != 0)  //PDAの機械番号が決められた値か
            {
                // The PDA ID must appear in the same system-type list as the other units.
                // Otherwise the scan aborts with the unsupported-PDA message.
                if (!CheckSupportedDevice(_pdaDeviceID))
                {
                    //PDAのIP情報が取得できない
                    throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_UnsupportedPDA, true);
                }

                // IDs 66 and 69 use the M20A query path, and 67 and 75 use the standard one. Any
                // other supported ID matches no case, so _isInstalledPDA stays false and no PDA
                // component is built.
                switch (_pdaDeviceID)
                {
                    case 66:
                    case 69:
                        GetInfoFromPdaDevice_M20A();
                        break;
                    case 67:
                    case 75:
                        GetInfoFromPdaDevice();
                        break;

                }
            }
        }

        /// <summary>
        /// PDAから必要情報を取得する
        /// </summary>
        private void GetInfoFromPdaDevice()
        {
            // Queries product name, ROM version and serial number in that order; each one must
            // succeed, or the method closes the PDA and throws. _isInstalledPDA becomes true only
            // at the end, so a throw leaves it false.
            int ret;

            //装置に接続する
            WSAProtNET device = new WSAProtNET();
            PDADevice pda = new PDADevice(false);
            ret = pda.Open(_pdaAddress, device);
            if (ret != 0)
            {
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected, true);
            }

            PDACommand command = new PDACommand(pda);

            //製品名を取得する
            PdaInstInfo instInfo;
            ret = command.GetInstInfo(out instInfo);
            if (ret != 0)
            {
                pda.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected, true);
            }

            _pdaName = instInfo.ProductIdLC;

            //ROMバージョンを取得する
            string romVersion;
            ret = command.GetRomVersion(out romVersion);
            if (ret != 0)
            {
                pda.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected, true);
            }

            _pdaRomVersion = romVersion;

            //機械番号を取得する
            string serialNo;
            ret = command.GetSerialNumber(out serialNo);
            if (ret != 0)
            {
                pda.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected, true);
            }

            _pdaSerialNo = serialNo;

            string shortName;
            // The short name is asked for through the M20A command set on the same PDA connection.
            // If that fails, the short name becomes null and the scan does not abort.
            ret = new PDACommand_M20A(pda).GetShortName(out shortName);
            if (ret != 0)
            {
                shortName = null;
            }

            _pdaShortName = shortName;

            _isInstalledPDA = true;
            pda.Close();
        }

        /// <summary>
        /// PDAから必要情報を取得する(M20A)
        /// </summary>
        private void GetInfoFromPdaDevice_M20A()
        {
            // M20A variant: M20AMode is set before Open, and every command goes through
            // PDACommand_M20A. The short name is not queried here.
            int ret;

            //装置に接続する
            WSAProtNET device = new WSAProtNET();
            PDADevice pda = new PDADevice(false);
            pda.M20AMode = true;
            ret = pda.Open(_pdaAddress, device);
            if (ret != 0)
            {
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected, true);
            }

            //PDA M20A系のコマンドを実行
            PDACommand_M20A command = new PDACommand_M20A(pda);

            //製品名を取得する
            PdaInstInfo instInfo;
            ret = command.GetInstInfo(out instInfo);
            if (ret != 0)
            {
                pda.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected, true);
            }

            _pdaName = instInfo.ProductIdLC;

            //ROMバージョンを取得する
            string romVersion;
            ret = command.GetRomVersion(out romVersion);
            if (ret != 0)
            {
                pda.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected, true);
            }

            _pdaRomVersion = romVersion;

            //機械番号を取得する
            string serialNo;
            ret = command.GetSerialNumber(out serialNo);
            if (ret != 0)
            {
                pda.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected, true);
            }

            _pdaSerialNo = serialNo;

            _isInstalledPDA = true;
            pda.Close();
        }

        /// <summary>
        /// AutoConfigData情報を取得する
        /// </summary>
        /// <param name="idList">機器IDリスト</param>
        /// <param name="configList">機器情報リスト</param>
        private void GetAutoConfigSettings(List<string> idList, List<AutoConfigData> configList)
        {
            // The order matters. GetPumpSetting sets _mode and _isInstalledPump, GetSamplerSetting
            // sets _injectionType, and GetOvenSetting sets _isInstalledOven, all before the loop
            // below copies them into every entry. GetPdaSetting reads the PDA fields filled by the
            // scan.
            GetPumpSetting(idList, configList);
            GetSamplerSetting(idList, configList);
            GetOvenSetting(idList, configList);
            GetPdaSetting(idList, configList);
            GetDetSetting(idList, configList);
            GetAdSetting(idList, configList);
            GetSubconSetting(idList, configList);
            GetFrcSetting(idList, configList);
            GetSysconSetting(idList, configList);

            // One connection-info object is built and assigned to every entry, so all entries
            // share the same instance.
            CbmConnectionInfo connetionInfo = new CbmConnectionInfo();
            connetionInfo.Address = _address;
            connetionInfo.Type = CbmConnectionType.TCPIP;
            // Gives "PDA:" followed by the PDA address when the scan found a PDA link, otherwise
            // an empty string.
            connetionInfo.SubAddress = GetSubAddress();
            connetionInfo.ControllerType = CbmControllerType.CBM20A;

            // Also a single array shared by every entry.
            CbmParamData[] paramList = _paramList.ToArray();

            foreach (AutoConfigData data in configList)
            {
                data.ConnectionInfo = connetionInfo;
                data.Mode = _mode;
                // The pressure unit is the raw LENV Press value cast to the enum. FastLC is true
                // only when the LENV FastLC value equals 2.
                data.PressureUnit = (EnumPressureUnit)_env.Press;
                data.FastLC = (_env.FastLC == 2);
                data.AuxEnv = paramList;
                data.InjectionType = _injectionType;
                data.IsInstalledOven = _isInstalledOven;
                data.IsInstalledPump = _isInstalledPump;
                data.IsInstalledPDA = _isInstalledPDA;
            }
        }

        /// <summary>
        /// Builds the controller entry, ID "70". Configuration 0 is the controller on channel 0
        /// with its short name. After it comes one configuration per occupied unit slot, on its
        /// 1-based channel and without a short name. For example, occupied slots 0 and 2 give
        /// channels 0, 1 and 3.
        /// </summary>
        private void GetSysconSetting(List<string> idList, List<AutoConfigData> configList)
        {
            string id = "70";
            AutoConfigData data = new AutoConfigData();
            data.ComponentID = EnumComponentID.SYSCON;

            List<CbmConfigData> stInfList = new List<CbmConfigData>();
            CbmConfigData configData = new CbmConfigData();
            // Passing SclInf through GetConfigData sets CbmData to uint.MaxValue whenever that
            // block reports IsSyscon.
            GetConfigData(configData, _cnf.SclInf);
            configData.CH = 0;
            GetShortName(configData, _cnf, 0);
            stInfList.Add(configData);
            for (int i = 1; i <= _cnf.StInf.Length; i++)
            {
                if (_cnf.StInf[i - 1].StID != 0)
                {
                    configData = new CbmConfigData();
                    GetConfigData(configData, _cnf.StInf[i - 1]);
                    configData.CH = (byte)i;
                    stInfList.Add(configData);
                }
            }
            data.Configurations = stInfList.ToArray();
            data.Option = _cnf.OpInf.ToByteArray();
            data.EnvPar = _env.ToByteArray();

            idList.Add(id);
            configList.Add(data);
        }

        /// <summary>
        /// ポンプ設定を取得する
        /// </summary>
        /// <param name="idList">機器IDリスト</param>
        /// <param name="configList">機器情報リスト</param>
        private void GetPumpSetting(List<string> idList, List<AutoConfigData> configList)
        {
            // Pump slots are collected with 1-based channels. They are then ordered by Port: for
            // each j from 0 to count-1, the first pump with Port == j is taken. Pumps on ports 0,
            // 2, 1 come out as 0, 1, 2. Two pumps on ports 1 and 2 leave only the port-1 pump,
            // because j only reaches 1.
            List<CbmConfigData> portList = new List<CbmConfigData>();
            List<CbmConfigData> sortedPortList = new List<CbmConfigData>();

            for (int i = 1; i <= _cnf.StInf.Length; i++)
            {
                if (_cnf.StInf[i - 1].IsPump)
                {
                    CbmConfigData configData = new CbmConfigData();
                    GetConfigData(configData, _cnf.StInf[i - 1]);
                    configData.CH = (byte)i;
                    GetShortName(configData, _cnf, i);
                    portList.Add(configData);
                }
            }

            int count = portList.Count;          // ポンプの個数を得る

            // ポート№順に接続ポンプを並び替える
            for (int j = 0; j < count; j++)
            {
                for (int k = 0; k < count; k++)
                {
                    if (portList[k].Port == j)
                    {
                        sortedPortList.Add(portList[k]);
                        break;
                    }
                }
            }

            int index = 0;
            count = sortedPortList.Count;
            // At most four sorted pumps are turned into components. Pumps beyond the fourth are
            // ignored.
            if (count > 4)
            {
                count = 4;                                                         // 最大装着台数は4台までとする
            }

             // When the first two sorted pumps are both non-binary, they are combined into one
             // gradient component, ID "11", with two configurations, and _mode becomes BGE. For
             // example, sorted [iso, iso, binary] gives "11" from pumps 0 and 1, then "14" for
             // pump 2.
             if (count > 1 && !LCID.IsBinaryPump((int)sortedPortList[0].ID) && !LCID.IsBinaryPump((int)sortedPortList[1].ID))
            {
                // ポンプコンポーネント（LCGradientPumpControl(2ポンプ構成)を生成する
                _mode = EnumSolventDeliveryMode.BGE;
                string id = "11";
                AutoConfigData data = new AutoConfigData();
                data.ComponentID = EnumComponentID.BGE;
                data.Configurations = new CbmConfigData[2];

                data.Configurations[0] = sortedPortList[0];
                data.Configurations[1] = sortedPortList[1];
                data.Option = _cnf.OpInf.ToByteArray();
                data.EnvPar = _env.ToByteArray();

                idList.Add(id);
                configList.Add(data);
                index = index + 2;
            }

            // ポンプコンポーネント（LCIsoPumpControl）を生成する
            while (index < count)
            {
                // Every pump not consumed above becomes its own component: "10"/ISO by default, or
                // "14"/BINPUMP when LCID classifies its ID as binary.
                string id = "10";
                EnumComponentID component = EnumComponentID.ISO;
                if (LCID.IsBinaryPump((int)sortedPortList[index].ID))
                {
                    id = "14";
                    component = EnumComponentID.BINPUMP;
                }

                AutoConfigData data = new AutoConfigData();
                data.ComponentID = component;
                data.Configurations = new CbmConfigData[1];

                data.Configurations[0] = sortedPortList[index];
                data.Option = _cnf.OpInf.ToByteArray();
                data.EnvPar = _env.ToByteArray();

                idList.Add(id);
                configList.Add(data);

                index++;
            }

            // Uses the count after the four-pump cap, so the flag is true whenever at least one
            // pump survived sorting.
            _isInstalledPump = (count != 0);
        }

        /// <summary>
        /// オートサンプラ設定を取得する
        /// </summary>
        /// <param name="idList">機器IDリスト</param>
        /// <param name="configList">機器情報リスト</param>
        private void GetSamplerSetting(List<string> idList, List<AutoConfigData> configList)
        {
            // Only the first slot flagged as a sampler is used; later sampler slots are ignored.
            CbmConfigData samplerConfig = null;

            for (int i = 1; i <= _cnf.StInf.Length; i++)
            {
                if (_cnf.StInf[i - 1].IsSampler)
                {
                    CbmConfigData configData = new CbmConfigData();
                    GetConfigData(configData, _cnf.StInf[i - 1]);
                    configData.CH = (byte)i;
                    GetShortName(configData, _cnf, i);
                    samplerConfig = configData;
                    break;
                }
            }

            if (samplerConfig != null)
            {
                string id = "90";
                AutoConfigData data = new AutoConfigData();
                data.ComponentID = EnumComponentID.SAMPLER;

                // When the changer block has a non-zero ID, a second configuration is added on
                // channel 0xFF with a resource display name. The sampler itself always sits at
                // index 0.
                if (_cnf.CngInf.StID != 0)
                {
                    data.Configurations = new CbmConfigData[2];

                    //ラック交換機のデータを作成する
                    CbmConfigData chnData = new CbmConfigData();
                    GetConfigData(chnData, _cnf.CngInf);
                    chnData.CH = 0xFF;
                    chnData.Name = Resources.ModelName_RackChanger;     //UI表示用に名前を上書きする

                    data.Configurations[1] = chnData;
                }
                else
                {
                    data.Configurations = new CbmConfigData[1];
                }

                data.Configurations[0] = samplerConfig;
                data.Option = _cnf.OpInf.ToByteArray();
                data.EnvPar = _env.ToByteArray();

                // After the entry is added, the injection type is derived from the sampler's
                // loop-injection attribute: 1 when set, 0 otherwise. Without a sampler it is -1.
                idList.Add(id);
                configList.Add(data);

                //インジェクションのタイプを取得する
                _injectionType = (data.Configurations[0].CheckAttr(CbmAttr.ATTR_SIL_LOOPINJECTION, true))  //ループインジェクションタイプか？
                 ? 1 : 0;

            }
            else
            {
                _injectionType = -1;
            }
        }

        /// <summary>
        /// Oven設定を取得する
        /// </summary>
        /// <param name="idList">機器IDリスト</param>
        /// <param name="configList">機器情報リスト</param>
        private void GetOvenSetting(List<string> idList, List<AutoConfigData> configList)
        {
            // Ovens go through the same collect, sort-by-port and four-unit cap as pumps. Each
            // becomes a separate component with ID "B0", so several ovens share that ID.
            List<CbmConfigData> portList = new List<CbmConfigData>();
            List<CbmConfigData> sortedPortList = new List<CbmConfigData>();

            for (int i = 1; i <= _cnf.StInf.Length; i++)
            {
                if (_cnf.StInf[i - 1].IsOven)
                {
                    CbmConfigData configData = new CbmConfigData();
                    GetConfigData(configData, _cnf.StInf[i - 1]);
                    configData.CH = (byte)i;
                    GetShortName(configData, _cnf, i);
                    portList.Add(configData);
                }
            }

            int count = portList.Count;          // Ovenの個数を得る
            // ポート№順に接続Ovenを並び替える
            for (int j = 0; j < count; j++)
            {
                for (int k = 0; k < count; k++)
                {
                    if (portList[k].Port == j)
                    {
                        sortedPortList.Add(portList[k]);
                        break;
                    }
                }
            }

            int index = 0;
            count = sortedPortList.Count;
            // 最大装着台数は4台までとする
            if (count > 4)
            {
                count = 4;
            }

            // Ovenコンポーネント（LCCtoControl）を生成する
            while (index < count)
            {
                string id = "B0";

                AutoConfigData data = new AutoConfigData();
                data.ComponentID = EnumComponentID.OVEN;
                data.Configurations = new CbmConfigData[1];

                data.Configurations[0] = sortedPortList[index];
                data.Option = _cnf.OpInf.ToByteArray();
                data.EnvPar = _env.ToByteArray();

                idList.Add(id);
                configList.Add(data);

                index++;
            }

            // Uses the capped count, as the pump flag does.
            _isInstalledOven = (count != 0);
        }

        /// <summary>
        /// 検出器設定を取得する
        /// </summary>
        /// <param name="idList">機器IDリスト</param>
        /// <param name="configList">機器情報リスト</param>
        private void GetDetSetting(List<string> idList, List<AutoConfigData> configList)
        {
            // Detector slots are taken in slot order, without port sorting, and at most the first
            // two are used.
            List<CbmConfigData> configDataList = new List<CbmConfigData>();

            for (int i = 1; i <= _cnf.StInf.Length; i++)
            {
                if (_cnf.StInf[i - 1].IsDet)
                {
                    CbmConfigData configData = new CbmConfigData();
                    GetConfigData(configData, _cnf.StInf[i - 1]);
                    configData.CH = (byte)i;
                    GetShortName(configData, _cnf, i);
                    configDataList.Add(configData);
                }
            }

            int index = 0;
            int count = configDataList.Count;
            // 最大装着台数は2台までとする
            if (count > 2)
            {
                count = 2;
            }

            // GLGDetectorControlを生成する
            while (index < count)
            {
                string id = "20";
                AutoConfigData data = new AutoConfigData();
                data.ComponentID = EnumComponentID.UV;
                // CH is the 1-based channel, so CH - 1 indexes back into StInf. A fluorescence
                // slot becomes "21"/RF, an RID slot "22"/RID, anything else "20"/UV.
                if (_cnf.StInf[configDataList[index].CH - 1].IsFld)
                {
                    id = "21";
                    data.ComponentID = EnumComponentID.RF;
                }
                else if (_cnf.StInf[configDataList[index].CH - 1].IsRid)
                {
                    id = "22";
                    data.ComponentID = EnumComponentID.RID;
                }

                data.Configurations = new CbmConfigData[1];
                data.Configurations[0] = configDataList[index];
                data.Option = _cnf.OpInf.ToByteArray();
                data.EnvPar = _env.ToByteArray();

                idList.Add(id);
                configList.Add(data);
                index++;
            }
        }

        /// <summary>
        /// AD設定を取得する
        /// </summary>
        /// <param name="idList">機器IDリスト</param>
        /// <param name="configList">機器情報リスト</param>
        private void GetAdSetting(List<string> idList, List<AutoConfigData> configList)
        {
            // AD1
            if (_cnf.OpInf.Ad1 == 1)
            {
                // Each AD option flag equal to 1 adds a synthetic configuration that is not read
                // from a unit slot. AD1 uses ID and SubID 243 on port 0, AD2 uses 244 on port 1,
                // and both entries carry the component ID string "01".
                string id = "01";

                AutoConfigData data = new AutoConfigData();
                CbmConfigData cbmdata = new CbmConfigData();

                cbmdata.ID = 243;
                cbmdata.Port = 0;
                cbmdata.Name = Resources.ModelName_AD1;
                cbmdata.SubID = 243;

                data.ComponentID = EnumComponentID.AD;
                data.Configurations = new CbmConfigData[1];

                data.Configurations[0] = cbmdata;
                data.Option = _cnf.OpInf.ToByteArray();
                data.EnvPar = _env.ToByteArray();

                idList.Add(id);
                configList.Add(data);
            }

            // AD2
            if (_cnf.OpInf.Ad2 == 1)
            {
                string id = "01";

                AutoConfigData data = new AutoConfigData();
                CbmConfigData cbmdata = new CbmConfigData();

                cbmdata.ID = 244;
                cbmdata.Port = 1;
                cbmdata.Name = Resources.ModelName_AD2;
                cbmdata.SubID = 244;

                data.ComponentID = EnumComponentID.AD;
                data.Configurations = new CbmConfigData[1];

                data.Configurations[0] = cbmdata;
                data.Option = _cnf.OpInf.ToByteArray();
                data.EnvPar = _env.ToByteArray();

                idList.Add(id);
                configList.Add(data);
            }
        }

        /// <summary>
        /// 周辺ユニット設定を取得する
        /// </summary>
        /// <param name="idList">機器IDリスト</param>
        /// <param name="configList">機器情報リスト</param>
        private void GetSubconSetting(List<string> idList, List<AutoConfigData> configList)
        {
            // Only the first two sub-controller slots, in slot order, become components.
            List<CbmConfigData> configDataList = new List<CbmConfigData>();

            for (int i = 1; i <= _cnf.StInf.Length; i++)
            {
                if (_cnf.StInf[i - 1].IsSubcon)
                {
                    CbmConfigData configData = new CbmConfigData();
                    GetConfigData(configData, _cnf.StInf[i - 1]);
                    configData.CH = (byte)i;
                    GetShortName(configData, _cnf, i);
                    configDataList.Add(configData);
                }
            }

            int count = configDataList.Count;

            if (count > 0)
            {
                string id = "C0";

                AutoConfigData data = new AutoConfigData();
                data.ComponentID = EnumComponentID.SUBCON;
                data.Configurations = new CbmConfigData[1];

                data.Configurations[0] = configDataList[0];
                // The resource name is written into the configuration object itself, replacing the
                // unit name read from LCNF.
                data.Configurations[0].Name = Resources.ModelName_SUBCON;
                data.Option = _cnf.OpInf.ToByteArray();
                data.EnvPar = _env.ToByteArray();

                idList.Add(id);
                configList.Add(data);
            }

            if (count > 1)
            {
                // The second sub-controller gets its own ID "C1" and the SUBCONB component type.
                string id = "C1";

                AutoConfigData data = new AutoConfigData();
                data.ComponentID = EnumComponentID.SUBCONB;
                data.Configurations = new CbmConfigData[1];

                data.Configurations[0] = configDataList[1];
                data.Configurations[0].Name = Resources.ModelName_SUBCONB;
                data.Option = _cnf.OpInf.ToByteArray();
                data.EnvPar = _env.ToByteArray();

                idList.Add(id);
                configList.Add(data);
            }
        }

        /// <summary>
        /// PDA設定を取得する
        /// </summary>
        /// <param name="idList">機器IDリスト</param>
        /// <param name="configList">機器情報リスト</param>
        private void GetPdaSetting(List<string> idList, List<AutoConfigData> configList)
        {
            // Runs only after a PDA query finished. The entry is built from the stored PDA fields
            // rather than an LCNF slot, so it has no channel, port or sub ID, and its ID string is
            // "120".
            if (_isInstalledPDA)
            {

                CbmConfigData data = new CbmConfigData();
                data.ID = _pdaDeviceID;
                data.Name = _pdaName;
                data.RomVersion = _pdaRomVersion;
                data.SerialNo = _pdaSerialNo;
                data.ShortName = _pdaShortName;
                AutoConfigData config = new AutoConfigData();
                config.ComponentID = EnumComponentID.PDA;
                config.Configurations = new CbmConfigData[1];
                config.Configurations[0] = data;
                config.Option = _cnf.OpInf.ToByteArray();
                config.EnvPar = _env.ToByteArray();

                idList.Add("120");
                configList.Add(config);
            }
        }

        /// <summary>
        /// グラジエントユニットを取得する
        /// </summary>
        /// <param name="idList">機器IDリスト</param>
        /// <param name="configList">機器情報リスト</param>
        private void GetFrcSetting(List<string> idList, List<AutoConfigData> configList)
        {
            // Only the first slot flagged as a gradient valve unit is used. Its fields are copied
            // inline; unlike GetConfigData, CbmData is always the unit value, and the short name
            // comes from the string-returning overload.
            CbmConfigData data = null;

            for (int i = 1; i <= _cnf.StInf.Length; i++)
            {
                if (_cnf.StInf[i - 1].IsFrc)
                {
                    LcnfSt inf = _cnf.StInf[i - 1];
                    data = new CbmConfigData()
                    {
                        CH = (byte)i,
                        ID = (ushort)inf.StID,
                        Port = (ushort)inf.NoOfABC,
                        Name = inf.StName,
                        ShortName = GetShortName(i),
                        RomVersion = inf.StRevision,
                        SerialNo = inf.StSerial,
                        SubID = inf.SubCode,
                        Data = inf.UnitData,
                        CbmData = inf.CbmUnitData
                    };
                    break;
                }
            }

            if (data != null)
            {
                string id = "A0";
                EnumComponentID ev = EnumComponentID.FRC;

                List<CbmConfigData> datalist = new List<CbmConfigData>() { data };
                AutoConfigData autoConfig = new AutoConfigData()
                {
                    ComponentID = ev,
                    Configurations = datalist.ToArray(),
                    Option = _cnf.OpInf.ToByteArray(),
                    EnvPar = _env.ToByteArray(),
                };

                idList.Add(id);
                configList.Add(autoConfig);
            }
        }

        /// <summary>
        /// コンフィグデータの取得を行う
        /// </summary>
        /// <param name="data">コンフィグデータ</param>
        /// <param name="inf">LCNFのStを格納した情報</param>
        private void GetConfigData(CbmConfigData data, LcnfSt inf)
        {
            // Port is taken from NoOfABC. IDs and ports are narrowed to ushort. Units reporting
            // IsSyscon get uint.MaxValue in CbmData instead of their unit data.
            data.ID = (ushort)inf.StID;
            data.Port = (ushort)inf.NoOfABC;
            data.Name = inf.StName;
            data.RomVersion = inf.StRevision;
            data.SerialNo = inf.StSerial;
            data.SubID = inf.SubCode;
            data.Data = inf.UnitData;
            if (inf.IsSyscon)
            {
                data.CbmData = uint.MaxValue;
            }
            else
            {
                data.CbmData = inf.CbmUnitData;
            }
        }

        /// <summary>
        /// 略称を格納する
        /// </summary>
        /// <param name="data">CblConfigData</param>
        /// <param name="cnf">LCNF</param>
        /// <param name="channel">対象Channel</param>
        private void GetShortName(CbmConfigData data, LCNF cnf, int channel)
        {
            //実装機リスト(Ver4.20.01以降)
            if (cnf.Op3Inf.ChkStr == "AFDP")
            {
                // Display names are used only when Op3Inf.ChkStr equals "AFDP"; otherwise
                // ShortName is left unchanged. Channel 0 reads the controller entry, and channel n
                // reads DispInf[n - 1]. The test uses the cnf argument, but the read uses _cnf;
                // every caller passes _cnf, so both are the same object.
                if (channel == 0)
                {
                    data.ShortName = _cnf.DispCbmInf.DispModelName;
                }
                else
                {
                    data.ShortName = _cnf.DispInf[channel - 1].DispModelName;
                }
            }
        }

        /// <summary>
        /// 略称を取得する
        /// </summary>
        /// <param name="channel">チャンネル番号</param>
        /// <returns>略称</returns>
        private string GetShortName(int channel)
        {
            // Same lookup as the overload above, but it returns an empty string when no display
            // list is present instead of leaving a field untouched.
            string shortName = "";

            //実装機リスト(Ver4.20.01以降)
            if (_cnf.Op3Inf.ChkStr == "AFDP")
            {
                if (channel == 0)
                {
                    shortName = _cnf.DispCbmInf.DispModelName;
                }
                else
                {
                    shortName = _cnf.DispInf[channel - 1].DispModelName;
                }
            }

            return shortName;
        }

        /// <summary>
        /// 接続キーをチェックする
        /// </summary>
        /// <param name="cmd">CBMCommand</param>
        /// <returns>True:正常,False:接続キーエラー</returns>
        private bool CheckConnectionKey(CBMCommand cmd)
        {
            // An empty configured connection key skips the check entirely.
            if (string.IsNullOrEmpty(OptionalSettings.Settings.ConnectionKey))  //接続キーが空の場合にはスルーとする
            {
                return true;
            }

            string pcKeyData = "";
            string pcKeyValue = "";

            // The controller's PCKEY$ text is compared with the controller serial number from LCNF
            // by the RSAKeyEncryptorWrapper check. A missing LCNF or controller block also passes.
            cmd.MonitText("PCKEY$", out pcKeyData);

            //つなぐ機器は単体CBMになるのでCBMの場合の処理とする
            if (_cnf == null || _cnf.SclInf == null)
            {
                return true;
            }

            pcKeyValue = _cnf.SclInf.StSerial;
            string errorMessage = "";

            // On mismatch the wrapper's message is logged at Error level and the scan aborts with
            // the wrong-key message.
            if (!RSAKeyEncryptorWrapper.CheckConnectionKey(pcKeyData, pcKeyValue, out errorMessage))
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Error, errorMessage);

                //不一致の場合はドライバパラメータ変更失敗 
                return false;
            }

            return true;
        }

        /// <summary>
        /// サポートされている機器かどうかをチェックする
        /// </summary>
        /// <param name="error">エラーメッセージ</param>
        /// <returns>チェック結果(True:OK, False:NG)</returns>
        private bool CheckSupportedDevice(out string error)
        {
            // The controller ID is checked first, then each occupied slot's ID and attributes; the
            // first failure returns. A module error carries the 1-based slot number. Both OEM
            // system types also reject either AD option.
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
                        error = string.Format(Resources.Message_UnsupportedModule, i);
                        return false;
                    }

                    if (!CheckDeviceAttr(_cnf.StInf[i - 1], out error))
                    {
                        return false;
                    }
                }
            }

            //OEM用であればADのOptionは利用出来ない
            if (_systemType == "OEM_GLS" || _systemType == "OEM_AB")
            {
                if (_cnf.OpInf.Ad1 == 1 || _cnf.OpInf.Ad2 == 1)
                {
                    error = Resources.Message_UnsupportedOption;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 対象機器がサポートされているかどうかを判定する
        /// </summary>
        /// <param name="id">対象機器の機器ID</param>
        /// <returns>Boolean</returns>
        private bool CheckSupportedDevice(int id)
        {
            // OEM_GLS, OEM_AB and JASPER each accept only their own list. Any other system type
            // uses the general list, plus the gradient valve list when that option is enabled. For
            // example, ID 160 passes under "CalvetixLC" with the option on, but fails under
            // "JASPER".
            if (_systemType == "OEM_GLS") //GLS
            {
                for (int i = 0; i < _supportedIDs_OEM.Length; i++)
                {
                    if (id == _supportedIDs_OEM[i])
                    {
                        return true;
                    }
                }
                return false;
            }

            if (_systemType == "OEM_AB") //AB社仕様
            {
                for (int i = 0; i < _supportedIDs_OEM2.Length; i++)
                {
                    if (id == _supportedIDs_OEM2[i])
                    {
                        return true;
                    }
                }
                return false;
            }

            if (_systemType == "JASPER") //Jasper
            {

                for (int i = 0; i < _supportedIDs_JASPER.Length; i++)
                {
                    if (id == _supportedIDs_JASPER[i])
                    {
                        return true;
                    }
                }
                return false;
            }


            for (int i = 0; i < _supportedIDs.Length; i++)
            {
                if (id == _supportedIDs[i])
                {
                    return true;
                }
            }

            //FractionCollectorオプション対応の場合
            if (CBM.OptionalSettings_CBM20A.Settings.FractionCollectorSupported)
            {
                for (int i = 0; i < _supportedIDs_FRC.Length; i++)
                {
                    if (id == _supportedIDs_FRC[i])
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 対象機器が必要なAttributeを持つかどうかを判定する
        /// </summary>
        /// <param name="stInf">機器情報</param>
        /// <param name="error">エラーメッセージ</param>
        /// <returns>Boolean</returns>
        private bool CheckDeviceAttr(LcnfSt stInf, out string error)
        {
            error = string.Empty;

            // Only IDs 21, 51, 52, 53 and 54 have attribute requirements. Each needs the listed
            // attribute, or the combined mask for 53 and 54, and fails with a model-specific
            // old-ROM message. Any other ID passes.
            switch (stInf.StID)
            {
                case 21:
                    if (!stInf.CheckAttr(CbmAttr.ATTR_PUMP_BLENDING, true))//混合比運転を行うか
                    {
                        error = string.Format(Resources.Message_OldRomVersion_LC30AD, stInf.StName);
                        return false;
                    }
                    break;

                case 51:
                case 52:
                    //データ取り込み時間が10msecかどうか
                    if (!stInf.CheckAttr(CbmAttr.ATTR_SPD_ACQ10MS, true))
                    {
                        error = string.Format(Resources.Message_OldRomVersion_SPD20A, stInf.StName);
                        return false;
                    }
                    break;

                case 53:
                case 54:
                    //データ取り込み時間が10msecかどうか
                    if (!stInf.CheckAttr(CbmAttr.ATTR_RF_ACQ10MS | CbmAttr.ATTR_RF_RF4CH, true))
                    {
                        error = string.Format(Resources.Message_OldRomVersion_RF20A, stInf.StName);
                        return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// PDAのアドレスに使用するネットワークアドレスを取得する
        /// </summary>
        /// <returns>ネットワークアドレス</returns>
        private string GetSubAddress()
        {
            // Empty when no PDA link was found; otherwise the PDA address prefixed with "PDA:".
            if (string.IsNullOrEmpty(_pdaAddress))
            {
                return string.Empty;
            }
            return "PDA:" + _pdaAddress;
        }
        #endregion

        #region LC2030関連


        /// <summary>
        /// 構成情報を取得する
        /// </summary>
        private void GetInfoFromDevice2030()
        {
            // LC2030 scan order: connect, FIX.CH, wait, handle ID, LCNF, support check, LMON,
            // LENV, parameters, system ID, solvent mode, then the optional PDA lamp query. Each
            // failure after Open closes cbm before throwing, except around LMON, whose result is
            // overwritten by the LENV open.
            int ret;

            //装置に接続する
            WSAProtNET device = new WSAProtNET();
            CBMDevice cbm = new CBMDevice(false);
            ret = cbm.Open(_address, device);
            if (ret != 0)
            {
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected, true); ;
            }

            CBMFile cnf = new CBMFile(cbm);
            CBMFile env = new CBMFile(cbm);
            CBMCommand command = new CBMCommand(cbm);

            //機器の情報を取得する
            ret = command.Exec("FIX.CH -1");
            if (ret != 0)
            {
                cbm.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected, true); ;
            }

            Thread.Sleep(800);
            string handleID;
            // The handle ID is only required to be readable here. The LC2030 match was already
            // made by the caller.
            ret = command.GetHandleID(out handleID);
            if (ret != 0)
            {
                cbm.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected, true);
            }

            ret = cnf.Open("lcnf.", 'R');
            if (ret == 0)
            {
                byte[] buff;
                ret = cnf.Read(out buff);
                if (ret == 0)
                {
                    _cnf = LCNF.FromByteArray(buff);
                }
                cnf.Close();
            }
            if (ret != 0)
            {
                cbm.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected, true);
            }

            //NOTE:必要なモジュールがサポートされているかどうか調べる
            string error;
            // Every ID here must be in the LC2030 list, whatever _systemType is.
            if (!CheckSupportedDevice2030(out error))
            {
                cbm.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, error, true);
            }

            _mon = new LMON();

            CBMFile monFile = new CBMFile(cbm);

            //LMONを読み出す
            ret = monFile.Open("lmon.", 'R');
            if (ret == 0)
            {
                ret = monFile.Read(_mon.Buffer, _mon.Buffer.Length);
                monFile.Close();
            }

            //LENVを読み出す
            ret = env.Open("lenv.", 'R');
            if (ret == 0)
            {
                byte[] buff;
                LENV emptyEnv = new LENV();
                buff = new byte[emptyEnv.Buffer.Length];
                ret = env.Read(buff, emptyEnv.Buffer.Length);
                if (ret == 0)
                {
                    // The LENV length comes from the CBM20A LENV type, but the bytes are parsed as
                    // the LC2030 layout.
                    _env2030 = LENV_LC2030.FromByteArray(buff);
                }
                env.Close();
            }
            if (ret != 0)
            {
                cbm.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected, true);
            }

            // SLOOP.V is added only when its query succeeds. RACKODR, CLINF and SVUNIT are always
            // added.
            _paramList = new List<CbmParamData>();

            CbmParamData param = new CbmParamData();
            param.Command = "SLOOP.V";
            if (command.GetText(param.Command, out handleID) == 0)
            {
                param.Value = handleID;
                _paramList.Add(param);
            }

            param = new CbmParamData();
            param.Command = "RACKODR";
            // Same bit test as the CBM20A scan: STATUS4 bit 1 set gives 1, clear gives 0.
            int rackOrder = (_mon.STATUS4 & 0x0002) == 0 ? 0 : 1;
            param.Value = CBMCommand.MakeValueText(rackOrder);
            _paramList.Add(param);

            param = new CbmParamData();
            param.Command = "CLINF";
            // CLINF is the LMON byte at offset 419. It must be stored before GetSystemId2030,
            // which reads _clinf.
            _clinf = _mon.GetUI1(419);
            param.Value = CBMCommand.MakeValueText(_clinf);
            _paramList.Add(param);

            // Needs both _cnf and _clinf, so it runs only after they are loaded.
            _lcid = GetSystemId2030();

            param = new CbmParamData();
            param.Command = "SVUNIT";
            // The SVUNIT parameter is taken from the LCNF Op2Inf block, not from LMON.
            int svUnit = _cnf.Op2Inf.SVunit;
            param.Value = CBMCommand.MakeValueText(svUnit);
            _paramList.Add(param);

            // LMON SLVMOD 0 selects LPGE; any other value selects BGE.
            _mode = _mon.SLVMOD == 0 ?                                                            // SLVMOD参照
                EnumSolventDeliveryMode.LPGE :                                // 低圧ポンプ
                EnumSolventDeliveryMode.BGE;                                // 高圧ポンプ

            cbm.Close();

            // StInf[CH_PUMP] is index 10, which holds channel 11 (CH_DETA). Only unit ID 62 there
            // triggers the PDA lamp query.
            if (_cnf.StInf[CH_PUMP].StID == 62)
            {
                GetInfoFromPdaDevice2030();
            }
        }

        private int GetSystemId2030()
        {
            // Starts at 0xF5 and is chosen from the controller ID and the unit ID at
            // StInf[CH_PUMP]. For example, 245 with unit 61 and _clinf 1 gives 0x01F5, but 0xF5
            // when _clinf is not 1. 245 with 62 gives 0x02F5, and 247 gives 0x1F7 whatever the
            // unit. A combination that matches no branch, such as 248 with an empty slot, keeps
            // 0xF5.
            int ret = 0xF5;

            if (_cnf.SclInf.StID == 245)
            {
                if (_cnf.StInf[CH_PUMP].StID == 61)
                {
                    if (_clinf == 1)
                    {
                        ret = 0x01F5;
                    }
                    else
                    {
                        ret = 0xF5;
                    }
                }
                else if (_cnf.StInf[CH_PUMP].StID == 62)
                {
                    ret = 0x02F5;
                }
                else if (_cnf.StInf[CH_PUMP].StID == 0) //LCIsoSampleControl(ポンプ無し)の場合
                {
                    ret = 0x03F5;
                }
            }
            else if (_cnf.SclInf.StID == 246)
            {
                if (_cnf.StInf[CH_PUMP].StID == 59)
                {
                    ret = 0x1F6;
                }
                else if (_cnf.StInf[CH_PUMP].StID == 62)
                {
                    ret = 0x02F6;
                }
                else if (_cnf.StInf[CH_PUMP].StID == 0) //LCIsoSampleControl(ポンプ無し)の場合
                {
                    ret = 0x03F6;
                }
            }
            else if (_cnf.SclInf.StID == 247)
            {
                ret = 0x1F7;
            }
            else if (_cnf.SclInf.StID == 248)
            {
                if (_cnf.StInf[CH_PUMP].StID == 59)
                {
                    ret = 0x1F8;
                }
                else if (_cnf.StInf[CH_PUMP].StID == 62)
                {
                    ret = 0x02F8;
                }
            }
            else if (_cnf.SclInf.StID == 249)
            {
                if (_cnf.StInf[CH_PUMP].StID == 61)
                {
                    if (_clinf == 1)
                    {
                        ret = 0x01F9;
                    }
                    else
                    {
                        ret = 0xF9;
                    }
                }
                else if (_cnf.StInf[CH_PUMP].StID == 62)
                {
                    ret = 0x02F9;
                }
                else if (_cnf.StInf[CH_PUMP].StID == 0) //LCIsoSampleControl(ポンプ無し)の場合
                {
                    ret = 0x03F9;
                }

            }
            else if (_cnf.SclInf.StID == 250)
            {
                if (_cnf.StInf[CH_PUMP].StID == 59)
                {
                    ret = 0x1FA;
                }
                else if (_cnf.StInf[CH_PUMP].StID == 62)
                {
                    ret = 0x02FA;
                }
                else if (_cnf.StInf[CH_PUMP].StID == 0) //LCIsoSampleControl(ポンプ無し)の場合
                {
                    ret = 0x03FA;
                }

            }
            else if (_cnf.SclInf.StID == 251)
            {
                if (_cnf.StInf[CH_PUMP].StID == 59)
                {
                    ret = 0x1FB;
                }
                else if (_cnf.StInf[CH_PUMP].StID == 62)
                {
                    ret = 0x02FB;
                }

            }

            return ret;
        }

        /// <summary>
        /// PDAから必要情報を取得する
        /// </summary>
        private void GetInfoFromPdaDevice2030()
        {
            // The PDA is opened at the controller's own address with LC2030Mode set. Its lamp
            // attribute is appended to _paramList as PDALAMP, so this must run after _paramList is
            // rebuilt. _isInstalledPDA is not changed here.
            int ret;

            //装置に接続する
            WSAProtNET device = new WSAProtNET();
            PDADevice pda = new PDADevice(false);
            pda.LC2030Mode = true;
            ret = pda.Open(_address, device);
            if (ret != 0)
            {
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected, true);
            }

            PDACommand command = new PDACommand(pda);

            //ランプ種別情報を取得する
            int lampAttribute;
            ret = command.GetLampAttribute(out lampAttribute);
            if (ret != 0)
            {
                pda.Close();
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, Resources.Message_InstNotConnected, true);
            }
            CbmParamData param = new CbmParamData();
            param.Command = "PDALAMP";
            // The lamp value is converted with the same text helper as the controller parameters
            // and is then carried like them in AuxEnv.
            param.Value = CBMCommand.MakeValueText(lampAttribute);
            _paramList.Add(param);

            pda.Close();
        }


        /// <summary>
        /// AutoConfigData情報を取得する
        /// </summary>
        /// <param name="idList">機器IDリスト</param>
        /// <param name="configList">機器情報リスト</param>
        private void GetAutoConfigSettings2030(List<string> idList, List<AutoConfigData> configList)
        {
            // The combined builder sets _isInstalledPump and _isInstalledOven, and the detector-B
            // builder sets _isInstalledRID, before the loop copies them. FastLC is always false on
            // this path, and the sub-address is always empty.
            GetCombinedSetting(idList, configList);
            GetDetbSetting(idList, configList);

            CbmConnectionInfo connetionInfo = new CbmConnectionInfo();
            connetionInfo.Address = _address;
            connetionInfo.Type = CbmConnectionType.TCPIP;
            connetionInfo.SubAddress = GetSubAddress2030();
            connetionInfo.ControllerType = CbmControllerType.LC2030;

            CbmParamData[] paramList = _paramList.ToArray();

            foreach (AutoConfigData data in configList)
            {
                data.ConnectionInfo = connetionInfo;
                data.Mode = _mode;
                data.PressureUnit = (EnumPressureUnit)_env2030.Press;
                data.FastLC = false;
                data.AuxEnv = paramList;
                data.InjectionType = _injectionType;
                data.IsInstalledOven = _isInstalledOven;
                data.IsInstalledPump = _isInstalledPump;
                data.IsInstalledPDA = _isInstalledPDA;
                data.IsInstalledRID = _isInstalledRID;
            }
        }

        private void GetCombinedSetting(List<string> idList, List<AutoConfigData> configList)
        {
            // A single IntegratedLC entry carries every main unit. Its configurations are appended
            // in the order controller, pump, sampler, oven, detector, and its numeric ID is _lcid.
            AutoConfigData data = new AutoConfigData();
            data.ComponentID = EnumComponentID.IntegratedLC;
            data.ID = _lcid;

            List<CbmConfigData> stInfList = new List<CbmConfigData>();
            GetCombinedSysconSetting(stInfList);
            GetCombinedPumpSetting(stInfList);
            GetCombinedSamplerSetting(stInfList);
            GetCombinedOvenSetting(stInfList);
            GetCombinedDetSetting(stInfList);

            data.Configurations = stInfList.ToArray();
            data.Option = _cnf.OpInf.ToByteArray();
            data.EnvPar = _env2030.ToByteArray();

            // The ID string is the text form of _lcid. For example, 0x2F9 becomes "2F9".
            idList.Add(GetCombinedAutoConfigID(_lcid));
            configList.Add(data);
        }

        private void GetCombinedSysconSetting(List<CbmConfigData> dataList)
        {
            // The controller always comes first, on channel 0, with its short name.
            CbmConfigData configData = new CbmConfigData();
            GetConfigData2030(configData, _cnf.SclInf);
            configData.CH = 0;
            GetShortName2030(configData, _cnf, 0);
            dataList.Add(configData);
        }

        private void GetCombinedPumpSetting(List<CbmConfigData> dataList)
        {
            // StInf index 9 (CH_SAMPLER) holds channel 10, so its unit is reported on channel
            // CH_PUMP with port 0. An empty slot leaves _isInstalledPump false.
            _isInstalledPump = false;
            if (_cnf.StInf[CH_SAMPLER].StID != 0)
            {
                CbmConfigData configData = new CbmConfigData();
                GetConfigData2030(configData, _cnf.StInf[CH_SAMPLER]);
                configData.CH = CH_PUMP;
                configData.Port = 0;
                dataList.Add(configData);

                _isInstalledPump = true;
            }
        }

        private void GetCombinedSamplerSetting(List<CbmConfigData> dataList)
        {
            // Index 8 is channel 9, the sampler channel. The unit keeps the port read from LCNF.
            if (_cnf.StInf[8].StID != 0)
            {
                CbmConfigData configData = new CbmConfigData();
                GetConfigData2030(configData, _cnf.StInf[8]);
                configData.CH = 9;
                dataList.Add(configData);
            }
        }

        private void GetCombinedOvenSetting(List<CbmConfigData> dataList)
        {
            _isInstalledOven = false;

            // Index 11 (CH_DETA) holds channel 12, so its unit is reported on channel CH_OVEN with
            // port 0, and its presence sets _isInstalledOven.
            if (_cnf.StInf[CH_DETA].StID != 0)
            {
                CbmConfigData configData = new CbmConfigData();
                GetConfigData2030(configData, _cnf.StInf[CH_DETA]);
                configData.CH = CH_OVEN;
                configData.Port = 0;
                dataList.Add(configData);

                _isInstalledOven = true;
            }
        }

        private void GetCombinedDetSetting(List<CbmConfigData> dataList)
        {
            // Index 10 (CH_PUMP) holds channel 11, so its unit is reported on channel CH_DETA with
            // port 0.
            if (_cnf.StInf[CH_PUMP].StID != 0)
            {
                CbmConfigData configData = new CbmConfigData();
                GetConfigData2030(configData, _cnf.StInf[CH_PUMP]);
                configData.CH = CH_DETA;
                configData.Port = 0;
                dataList.Add(configData);
            }
        }

        private string GetCombinedAutoConfigID(int lcid)
        {
            // Each listed value maps to its uppercase hex text without leading zeros. Any unlisted
            // value falls back to "F5".
            switch (lcid)
            {
                case 0x1F5:
                    return "1F5";

                case 0x2F5:
                    return "2F5";

                case 0x1F6:
                    return "1F6";

                case 0x2F6:
                    return "2F6";

                case 0x1F7:
                    return "1F7";

                case 0x3F5:
                    return "3F5";

                case 0x3F6:
                    return "3F6";

                case 0x1F8:
                    return "1F8";

                case 0x2F8:
                    return "2F8";

                case 0xF5:
                    return "F5";

                case 0x3F9:
                    return "3F9";

                case 0xF9:
                    return "F9";

                case 0x1F9:
                    return "1F9";

                case 0x2F9:
                    return "2F9";

                case 0x1FA:
                    return "1FA";

                case 0x2FA:
                    return "2FA";

                case 0x3FA:
                    return "3FA";

                case 0x1FB:
                    return "1FB";

                case 0x2FB:
                    return "2FB";

                default:
                    return "F5";
            }
        }

        private void GetDetbSetting(List<string> idList, List<AutoConfigData> configList)
        {
            // Detector B sits at index 0, channel 1. It gets port 1 and the display name from
            // DispInf[0]. LCID decides between "21"/RF and "22"/RID, and only the RID case sets
            // _isInstalledRID.
            _isInstalledRID = false;
            if (_cnf.StInf[CH_DETB - 1].StID != 0)
            {
                CbmConfigData configData = new CbmConfigData();
                GetConfigData2030(configData, _cnf.StInf[CH_DETB - 1]);
                configData.CH = CH_DETB;
                configData.Port = 1;
                GetShortName2030(configData, _cnf, 1);

                AutoConfigData data = new AutoConfigData();
                string id = string.Empty;
                // The classification uses LCID on the ID copied into configData, rather than the
                // slot flags that the CBM20A detector builder uses.
                if (LCID.IsFld(configData.ID))
                {
                    data.ComponentID = EnumComponentID.RF;
                    id = "21";
                }
                else if (LCID.IsRid(configData.ID))
                {
                    data.ComponentID = EnumComponentID.RID;
                    id = "22";
                    _isInstalledRID = true;
                }
                data.Configurations = new CbmConfigData[] { configData };
                data.Option = _cnf.OpInf.ToByteArray();
                data.EnvPar = _env2030.ToByteArray();

                idList.Add(id);
                configList.Add(data);
            }
        }

        /// <summary>
        /// Field-for-field the same copy as GetConfigData, including uint.MaxValue in CbmData for
        /// controller blocks.
        /// </summary>
        private void GetConfigData2030(CbmConfigData data, LcnfSt inf)
        {
            data.ID = (ushort)inf.StID;
            data.Port = (ushort)inf.NoOfABC;
            data.Name = inf.StName;
            data.RomVersion = inf.StRevision;
            data.SerialNo = inf.StSerial;
            data.SubID = inf.SubCode;
            data.Data = inf.UnitData;
            if (inf.IsSyscon)
            {
                data.CbmData = uint.MaxValue;
            }
            else
            {
                data.CbmData = inf.CbmUnitData;
            }
        }

        /// <summary>
        /// Same lookup as GetShortName, except that controller ID 247 on channel 0 always gets the
        /// fixed short name "100". Both the test and the reads use the cnf argument.
        /// </summary>
        private void GetShortName2030(CbmConfigData data, LCNF cnf, int channel)
        {
            //実装機リスト(Ver4.20.01以降)
            if (cnf.Op3Inf.ChkStr == "AFDP")
            {
                if (channel == 0)
                {
                    if(cnf.SclInf.StID == 247)
                    {
                        data.ShortName = "100";
                        return;
                    }

                    data.ShortName = cnf.DispCbmInf.DispModelName;
                }
                else
                {
                    data.ShortName = cnf.DispInf[channel - 1].DispModelName;
                }
            }
        }

        /// <summary>
        /// サポートされている機器かどうかをチェックする
        /// </summary>
        /// <param name="error">エラーメッセージ</param>
        /// <returns>チェック結果(True:OK, False:NG)</returns>
        private bool CheckSupportedDevice2030(out string error)
        {
            // Same flow as the CBM20A check, but against the LC2030 list only. There is no AD
            // option rule, and attributes are checked only for IDs 53 and 54.
            error = string.Empty;
            if (!CheckSupportedDevice2030(_cnf.SclInf.StID))
            {
                error = Resources.Message_InstNotSupported;
                return false;
            }

            for (int i = 1; i <= _cnf.StInf.Length; i++)
            {
                if (_cnf.StInf[i - 1].StID != 0)
                {
                    if (!CheckSupportedDevice2030(_cnf.StInf[i - 1].StID))
                    {
                        error = string.Format(Resources.Message_UnsupportedModule, i);
                        return false;
                    }

                    if (!CheckDeviceAttr2030(_cnf.StInf[i - 1], out error))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 対象機器がサポートされているかどうかを判定する
        /// </summary>
        /// <param name="id">対象機器の機器ID</param>
        /// <returns>Boolean</returns>
        private bool CheckSupportedDevice2030(int id)
        {
            // A linear search of the LC2030 list; any ID not in it, zero included, fails.
            for (int i = 0; i < _supportedIDs_2030OEM.Length; i++)
            {
                if (id == _supportedIDs_2030OEM[i])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 対象機器が必要なAttributeを持つかどうかを判定する
        /// </summary>
        /// <param name="stInf">機器情報</param>
        /// <param name="error">エラーメッセージ</param>
        /// <returns>Boolean</returns>
        private bool CheckDeviceAttr2030(LcnfSt stInf, out string error)
        {
            error = string.Empty;

            // Only IDs 53 and 54 have a requirement: the combined RF attribute mask. Every other
            // ID passes.
            switch (stInf.StID)
            {
                case 53:
                case 54:
                    //データ取り込み時間が10msecかどうか
                    if (!stInf.CheckAttr(CbmAttr.ATTR_RF_ACQ10MS | CbmAttr.ATTR_RF_RF4CH, true))
                    {
                        error = string.Format(Resources.Message_OldRomVersion_RF20A, stInf.StName);
                        return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// PDAのアドレスに使用するネットワークアドレスを取得する
        /// </summary>
        /// <returns>ネットワークアドレス</returns>
        private string GetSubAddress2030()
        {
            // The LC2030 path never uses a sub-address. Its PDA is reached through the
            // controller's own address instead.
            return string.Empty;
        }

        #endregion
    }
}
