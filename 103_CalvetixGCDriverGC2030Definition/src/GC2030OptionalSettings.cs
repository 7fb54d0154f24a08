/*
 * GCドライバオプション情報
 * 
 * 　このファイルでは、各インスタンスFROM・TOPをオプション情報として公開します。
 * 　オプション情報を追加する場合は、以下のクラスをコピーあるいは
 * 　参考に追加を行ってください。
 */

using System;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;
using System.IO;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.GC2030Definitions
{
    /// <summary>
    /// GC2030から使われるオプション設定
    /// </summary>
    public class GC2030OptionalSettings
    {
        #region オプションキー
        /// <summary>
        /// Process-wide flag set only after a load completes, so later instances skip the file;
        /// while the file is absent it stays false and every new instance checks the disk again.
        /// </summary>
        private static bool _isLoaded = false;
        /// <summary>
        /// Each option field is static and starts as its built-in default; the constructor may
        /// replace it with an object built from the XML file, and every instance then reads that
        /// same replaced object.
        /// </summary>
        private static StringValue _driverName 
            = new StringValue("DriverName", "Calvetix GC-2030 Driver");
        /// <summary>
        /// Keeps this default unless the file has a child element named by its ID that parses into
        /// a StringValue.
        /// </summary>
        private static StringValue _version 
            = new StringValue("Version", "1.0.0");

        // ExportSettingsOption.xml 上で利用する
        private static BoolValue _demomode
            = new BoolValue("DemoMode", false);
        /// <summary>
        /// Loaded independently of DemoMode, so the file can set either flag without the other.
        /// </summary>
        private static BoolValue _showDemoMode
            = new BoolValue("ShowDemoMode", false);

        // システムチェック
        private static StringValue _systemCheckFolderName
            = new StringValue("SystemCheckFolderName", @"Calvetix\GCDriver\SystemCheck");
        /// <summary>
        /// The system-check name options are plain strings returned as stored; this class neither
        /// joins them into a path nor validates them.
        /// </summary>
        private static StringValue _systemCheckLatestFileName
            = new StringValue("SystemCheckLatestFileName", "SystemCheck");
        private static StringValue _systemCheckSettingFileName 
            = new StringValue("SystemCheckSettingFileName", @"Setting.xml");
        /// <summary>
        /// The default is a .NET custom date-time pattern giving four-digit year, month, day,
        /// 24-hour hour, minute and second, separated by underscores.
        /// </summary>
        private static StringValue _systemCheckTitleFormat
            = new StringValue("SystemCheckTitleFormat", "yyyy_MM_dd_HH_mm_ss");
        /// <summary>
        /// The default value carries its leading dot.
        /// </summary>
        private static StringValue _systemCheckFileExtension 
            = new StringValue("SystemCheckFileExtension", @".gscx");

        /// <summary>
        /// Defaults to true, unlike most flags here, so the file must set it explicitly to turn it
        /// off.
        /// </summary>
        private static BoolValue _enableDetectorDelayTime
            = new BoolValue("EnableDetectorDelayTime", true);
        private static BoolValue _checkLine1Detector
            = new BoolValue("CheckLine1Detector", false);
        private static BoolValue _supportIUCControlReadSampleIdentifier
            = new BoolValue("SupportIUCControlReadSampleIdentifier", false);
        /// <summary>
        /// 全てのInjを指定時、InjNameにDeviceを表示
        /// </summary>
        private static BoolValue _allInjNameIsDevice
            = new BoolValue("AllInjNameIsDevice", false);

        /// <summary>
        /// エラーメッセージの表示時間
        /// </summary>
        private static IntValue _errorTTL
            = new IntValue("ErrorTTL", 10);

        /// <summary>
        /// データ取込パネルの検出器収集時間の選択を可能とする
        /// 
        /// </summary>
        private static BoolValue _externalSpecifyDetectorAcqTime
            = new BoolValue("ExternalSpecifyDetectorAcqTime", false);
        /// <summary>
        /// 2ラインのAOCを未使用とする
        /// </summary>
        private static BoolValue _notConfigAutoInjectorLine2
            = new BoolValue("NotConfigAutoInjectorLine2", false);
        /// <summary>
        /// Line2のデータは無視します
        /// </summary>
        private static BoolValue _ignoreLine2Data
            = new BoolValue("IgnoreLine2Data", false);
        /// <summary>
        /// メソッドの主要クロマト条件をマルチインジェクションサンプル情報の注入量で上書きしない
        /// </summary>
        private static BoolValue _hideMethodInjectionVolume
            = new BoolValue("HideMethodInjectionVolume", false);

        /// <summary>
        /// LSChromatographic が DataInterface.exeに接続・切断ボタンを増やすか
        /// </summary>
        private static BoolValue _useConnectDisconnect 
            = new BoolValue("UseConnectDisconnectButton", false);

        /// <summary>
        /// オートスタートにて、ドライバでのCheckSystem処理を無しにする。
        /// (ソリューションで処理しているので、2重で行う必要はない)
        /// </summary>
        private static BoolValue _enableSilentSystemCheck
           = new BoolValue("EnableSilentSystemCheck", false);

        /// <summary>
        /// モニターのトレースデータを保存しない
        /// </summary>
        private static BoolValue _notStoreMonitorTraceData
           = new BoolValue("NotStoreMonitorTraceData", false);

        /// <summary>
        /// 溶媒未接続で自動注入時、シリンジ注入量未入力エラーを出す。
        /// ドライバごとに処理を買える必要があるが、現状、要求が無いのでオプションで見送る。
        /// 本オプションを使う際は、『ドライバ対応優先順位一覧』シートの件数に制限を受けている
        /// </summary>
        private static BoolValue _disableVolumeCheckInNoAOC
            = new BoolValue("DisableVolumeCheckInNoAOC", false);

        /// <summary>
        /// コントロールパネルに表示するステータスを、試運転:ステータス(新GC)のように
        /// 試運転かどうかを含めた文字列を表示する
        /// PGC-2 CreateStatusDisplayString
        /// </summary>
        private static BoolValue _changeStatusDisplayStringPreview
            = new BoolValue("ChangeStatusDisplayStringPreview", false);

        /// <summary>
        /// 試運転時にも実際に起動コマンドを送信し状態を更新する
        /// </summary>
        private static BoolValue _pseudoRunOnPreviewRun
            = new BoolValue("PseudoRunOnPreviewRun", false);

        /// <summary>
        /// PGC-3の試運転動作を再現するためのオプション
        /// ドライバ側で準備中かを、引数にもつ。
        /// (C4041用)
        /// </summary>
        private static BoolValue _directControlOnPseudoRun
            = new BoolValue("DirectControlOnPseudoRun", false);

        /// <summary>
        /// オートコンフィグ時にステータス情報も取得する(PGC-3用)
        /// </summary>
        private static BoolValue _statusTraceOnAutoConfig
            = new BoolValue("StatusTraceOnAutoConfig", false);

        /// <summary>
        /// HSS+IUC構成にした時にメソッド転送を無効にする
        /// </summary>
        private static BoolValue _disableUploadMethodWithHSS
             = new BoolValue("DisableUploadMethodWithHSS", false);

        /// <summary>
        /// USB通信を無効にする(ユーザ様・要求レベルB
        /// 実機稼働後、リモートIO対応などで構成が変更となり、
        /// USB対応が不要になります。
        /// </summary>
        private static BoolValue _hideUSB
             = new BoolValue("HideUSB", false);


        /// <summary>
        /// Also defaults to true; EnableLinkOvenProgramAndAcqTime returns it unchanged.
        /// </summary>
        private static BoolValue _enableLinkOvenProgramAndAcqTime
            = new BoolValue("EnableLinkOvenProgramAndAcqTime", true);

        /// <summary>
        /// 通信チェック以外の機能を無効にする
        /// </summary>
        private static BoolValue _disableConfigConnectionInfo
             = new BoolValue("DisableConfigConnectionInfo", false);

        /// <summary>
        /// GCカラム配置パネルにて開始日をUIで変更可能にする
        /// (PGC-3機能追加分)
        /// </summary>
        private static BoolValue _enableColumnStartDate
             = new BoolValue("EnableColumnStartDate", true);

        /// <summary>
        /// GCカラム配置パネルにてカラム配置オプションをUIで変更可能にする
        /// (PGC-3機能追加分)
        /// </summary>
        private static BoolValue _enableColumnOption
             = new BoolValue("EnableColumnOption", true);

        /// <summary>
        /// GCカラム配置パネルにてカラムのコメントをUIで変更可能にする
        /// (PGC-3機能追加分)
        /// </summary>
        private static BoolValue _enableColumnComment
             = new BoolValue("EnableColumnComment", true);

        /// <summary>
        /// GCオートコンフィグ画面で、USBドライバが存在していない場合にインストーラを起動するかどうか
        /// 標準搭載方法(WHICH?)次第では、機能交換が必要になる。
        /// (This should be exchanged, following with the last delivery style.)
        /// </summary>
        private static BoolValue _checkUSBDriverAtAutoConfigUI
             = new BoolValue("CheckUSBDriverAtAutoConfigUI", false);

        /// <summary>
        /// USBドライバインストーラの 32 ビット環境のGUID
        /// </summary>
        private static StringValue _usbDriverInstallerGUID32
            = new StringValue("USBDriverInstallerGUID32", @"{9969ECE2-1DC1-4485-ADF7-85E6FB03E01E}");

        /// <summary>
        /// USBドライバインストーラの 64 ビット環境のGUID
        /// </summary>
        private static StringValue _usbDriverInstallerGUID64
            = new StringValue("USBDriverInstallerGUID64", @"{2F8D96F3-A374-4BF9-A382-EBE37775489C}");

        /// <summary>
        /// USB ドライバのドライバ名
        /// </summary>
        private static StringValue _usbDriverName
            = new StringValue("USBDriverName", "Calvetix GC-2030 USB Driver");

        /// <summary>
        /// Declared on one line but loaded by the constructor and exposed through
        /// UseDelayCorrection like the other flags.
        /// </summary>
        private static BoolValue _useDelayCorrection = new BoolValue( "UseDelayCorrection", false);

        private static BoolValue _injMethodCtrlOnly
            = new BoolValue("InjMethodCtrlOnly", false);

        /// <summary>
        /// KeyValueIDisXMLID and the following ShowTooltipOnGraph both default to true, so only a
        /// file entry can disable them.
        /// </summary>
        private static BoolValue _keyValueIDisXMLID
            = new BoolValue("KeyValueIDisXMLID", true);
        private static BoolValue _showTooltipOnGraph 
            = new BoolValue("ShowTooltipOnGraph", true);

        #endregion

        #region プロパティ

        /// <summary>
        /// Each getter reads the static field at call time, so it returns whatever object the
        /// constructor last stored; since these are instance properties, an instance, and with it a
        /// load attempt, must exist before any value can be read.
        /// </summary>
        public string DriverName
        {
            get
            {
                return _driverName.GetValue();
            }
        }

        public string Version
        {
            get
            {
                return _version.GetValue();
            }
        }

        public bool SupportIUCControlReadSampleIdentifier
        {
            get
            {
                return _supportIUCControlReadSampleIdentifier.GetValue();
            }
        }

        public bool AllInjNameIsDevice
        {
            get
            {
                return _allInjNameIsDevice.GetValue();
            }
        }

        public bool IgnoreLine2Data
        {
            get
            {
                return _ignoreLine2Data.GetValue();
            }
        }

        public bool UseConnectDisconnectButton
        {
            get
            {
                return _useConnectDisconnect.GetValue();
            }
        }

        public bool EnableLinkOvenProgramAndAcqTime
        {
            get
            {
                return _enableLinkOvenProgramAndAcqTime.GetValue();
            }
        }

        public bool ExternalSpecifyDetectorAcqTime
        {
            get
            {
                return _externalSpecifyDetectorAcqTime.GetValue();
            }
        }

        public bool NotConfigAutoInjectorLine2
        {
            get
            {
                return _notConfigAutoInjectorLine2.GetValue();
            }
        }

        public bool HideMethodInjectionVolume
        {
            get
            {
                return _hideMethodInjectionVolume.GetValue() ;
            }
        }

        public bool NotStoreMonitorTraceData
        {
            get
            {
                return _notStoreMonitorTraceData.GetValue();
            }
        }

        public bool DisableVolumeCheckInNoAOC
        {
            get
            {
                return _disableVolumeCheckInNoAOC.GetValue();
            }
        }

        public bool ChangeStatusDisplayStringPreview
        {
            get
            {
                return _changeStatusDisplayStringPreview.GetValue();
            }
        }

        public bool PseudoRunOnPreviewRun
        {
            get
            {
                return _pseudoRunOnPreviewRun.GetValue();
            }
        }

        public bool DirectControlOnPseudoRun
        {
            get
            {
                return _directControlOnPseudoRun.GetValue();
            }
        }

        public bool StatusTraceOnAutoConfig
        {
            get
            {
                return _statusTraceOnAutoConfig.GetValue();
            }
        }

        public bool DisableUploadMethodWithHSS
        {
            get
            {
                return _disableUploadMethodWithHSS.GetValue();
            }
        }

        public bool DisableConfigConnectionInfo
        {
            get
            {
                return _disableConfigConnectionInfo.GetValue();
            }
        }

        /// <summary>
        /// Read from its own element; nothing ties it to ShowDemoMode, so the two flags can
        /// disagree.
        /// </summary>
        public bool DemoMode
        {
            get
            {
                return _demomode.GetValue();
            }
        }

        public bool ShowDemoMode
        {
            get
            {
                return _showDemoMode.GetValue();
            }
        }

        /// <summary>
        /// Returns the integer as loaded; no range check is applied here, so a zero or negative
        /// value from the file passes straight through to callers.
        /// </summary>
        public int ErrorTTL
        {
            get
            {
                return _errorTTL.GetValue();
            }
        }

        public bool EnableSilentSystemCheck
        {
            get
            {
                return _enableSilentSystemCheck.GetValue();
            }
        }

        /// <summary>
        /// Returned as stored, including the backslash separators of the default.
        /// </summary>
        public string SystemCheckFolderName
        {
            get
            {
                return _systemCheckFolderName.GetValue();
            }
        }

        public string SystemCheckLatestFileName
        {
            get
            {
                return _systemCheckLatestFileName.GetValue();
            }
        }

        public string SystemCheckSettingFileName
        {
            get
            {
                return _systemCheckSettingFileName.GetValue();
            }
        }

        public string SystemCheckTitleFormat
        {
            get
            {
                return _systemCheckTitleFormat.GetValue();
            }
        }

         public string SystemCheckFileExtension
        {
            get
            {
                return _systemCheckFileExtension.GetValue();
            }
        }

        public bool EnableDetectorDelayTime
        {
            get
            {
                return _enableDetectorDelayTime.GetValue();
            }
        }

        public bool CheckLine1Detector
        {
            get
            {
                return _checkLine1Detector.GetValue();
            }
        }

        /// <summary>
        /// Defaults to false, so USB stays available unless the file sets this flag.
        /// </summary>
        public bool HideUSB
        {
            get
            {
                return _hideUSB.GetValue();
            }
        }

        public bool EnableColumnStartDate
        {
            get
            {
                return _enableColumnStartDate.GetValue();
            }
        }

        public bool EnableColumnOption
        {
            get
            {
                return _enableColumnOption.GetValue();
            }
        }

        public bool EnableColumnComment
        {
            get
            {
                return _enableColumnComment.GetValue();
            }
        }

        public bool CheckUSBDriverAtAutoConfigUI
        {
            get
            {
                return _checkUSBDriverAtAutoConfigUI.GetValue();
            }
        }

        /// <summary>
        /// The GUID options are returned verbatim as strings; nothing here parses them as Guid
        /// values, so a malformed file entry surfaces only where a caller parses it.
        /// </summary>
        public string USBDriverInstallerGUID32
        {
            get
            {
                return _usbDriverInstallerGUID32.GetValue();
            }
        }

        public string USBDriverInstallerGUID64
        {
            get
            {
                return _usbDriverInstallerGUID64.GetValue();
            }
        }

        public string USBDriverName
        {
            get
            {
                return _usbDriverName.GetValue();
            }
        }

        public bool UseDelayCorrection
        {
            get
            {
                return _useDelayCorrection.GetValue();
            }
        }

        public bool InjMethodCtrlOnly
        {
            get
            {
                return _injMethodCtrlOnly.GetValue();
            }
        }

        public bool KeyValueIDisXMLID
        {
            get
            {
                return _keyValueIDisXMLID.GetValue();
            }
        }

        public bool ShowTooltipOnGraph
        {
            get
            {
                return _showTooltipOnGraph.GetValue();
            }
        }

        #endregion


        #region IValueXelementCreator メンバ


        /// <summary>
        /// Returns either src or a replacement of the same type built from the file. It falls back
        /// to src on a null src, on no child element named by the value's ID, on a failed parse and
        /// on a result of another type. The caller can therefore always assign the result back to
        /// the field without a null check.
        /// </summary>
        private T TryCreateChanged<T>( T src, System.Xml.Linq.XElement element)where T : class, IValueXelementCreator
        {

            // The explicit cast yields null for a null src, and the next check returns it
            // unchanged.
            IValueAbstruct srcValue = (IValueAbstruct)src;
            if (srcValue == null)
            {
                return src;
            }

            // Searches only the direct children of the root element for a name equal to GetID();
            // nested elements are ignored, and if several children share the name Element returns
            // the first.
            var xelem = element.Element(srcValue.GetID());
            if (xelem == null)
            {
                return src;
            }

            IValueAbstruct dest;
            // The value object decides whether the element's content is usable; on false the field
            // keeps its current object.
            if ( ! src.TryCreateChanged(xelem, out dest))
            {
                return src;
            }

            // 成功時の処理
            T typedDest = dest as T;
            // The as-cast guards against a result of a different type; the field then keeps its
            // current object instead of becoming null.
            return typedDest != null ? typedDest : src;
        }

        #endregion

        /// <summary>
        /// An instance field initialised before the constructor body runs, so it is ready when the
        /// constructor builds the path.
        /// </summary>
        public readonly string FILE_NAME = "Calvetix.GC2030Driver.OptionalSettings.xml";

        /// <summary>
        /// Loads the option file at most once per process. It resolves the path, returns early if
        /// the file is missing, parses the file, and passes every option field through
        /// TryCreateChanged. It sets _isLoaded only at the end. Each instance created after that
        /// returns immediately and shares the static values.
        /// </summary>
        public GC2030OptionalSettings()
        {
            if (_isLoaded)
            {
                return;
            }

            // PathCreator.CreateUnderThis turns the bare file name into the path that is checked
            // and loaded.
            string filename = PathCreator.CreateUnderThis(FILE_NAME);

         
            // A missing file keeps every default and leaves _isLoaded false.
            if(! File.Exists(filename))
            {
                return;
            }


            // XElement.Load parses the whole file first; a malformed file throws here before any
            // field changes, and _isLoaded stays false so the next instance tries again.
            System.Xml.Linq.XElement element = System.Xml.Linq.XElement.Load(filename);



            // Each option is overridden independently: if the file has an element only for the
            // error TTL key, only _errorTTL can change and every other field keeps its default.
            _driverName = TryCreateChanged(_driverName, element);
            _version = TryCreateChanged(_version, element);
            _supportIUCControlReadSampleIdentifier = TryCreateChanged(_supportIUCControlReadSampleIdentifier, element);
            _allInjNameIsDevice = TryCreateChanged(_allInjNameIsDevice, element);

            _useConnectDisconnect = TryCreateChanged(_useConnectDisconnect, element);
            _ignoreLine2Data = TryCreateChanged(_ignoreLine2Data, element);
            _enableLinkOvenProgramAndAcqTime = TryCreateChanged(_enableLinkOvenProgramAndAcqTime, element);
            _externalSpecifyDetectorAcqTime = TryCreateChanged(_externalSpecifyDetectorAcqTime, element);
            _notConfigAutoInjectorLine2 = TryCreateChanged(_notConfigAutoInjectorLine2, element);
            _hideMethodInjectionVolume = TryCreateChanged(_hideMethodInjectionVolume, element);
            _notStoreMonitorTraceData = TryCreateChanged(_notStoreMonitorTraceData, element);
            _disableVolumeCheckInNoAOC = TryCreateChanged(_disableVolumeCheckInNoAOC, element);
            _changeStatusDisplayStringPreview = TryCreateChanged(_changeStatusDisplayStringPreview, element);
            _pseudoRunOnPreviewRun = TryCreateChanged(_pseudoRunOnPreviewRun, element);
            _directControlOnPseudoRun = TryCreateChanged(_directControlOnPseudoRun, element);
            _statusTraceOnAutoConfig = TryCreateChanged(_statusTraceOnAutoConfig, element);
            _disableUploadMethodWithHSS = TryCreateChanged(_disableUploadMethodWithHSS, element);
            _disableConfigConnectionInfo = TryCreateChanged(_disableConfigConnectionInfo, element);

            // Every option field declared above is passed through TryCreateChanged somewhere in
            // this list, so a new option must be added here too or the file can never override its
            // default.
            _demomode = TryCreateChanged(_demomode, element);
            _showDemoMode = TryCreateChanged(_showDemoMode, element);

            _errorTTL = TryCreateChanged(_errorTTL, element);

            _enableSilentSystemCheck = TryCreateChanged(_enableSilentSystemCheck, element);
            _systemCheckFolderName = TryCreateChanged(_systemCheckFolderName, element);
            _systemCheckLatestFileName = TryCreateChanged(_systemCheckLatestFileName, element);
            _systemCheckSettingFileName = TryCreateChanged(_systemCheckSettingFileName, element);
            _systemCheckTitleFormat = TryCreateChanged(_systemCheckTitleFormat, element);
            _systemCheckFileExtension = TryCreateChanged(_systemCheckFileExtension, element);

            _enableDetectorDelayTime = TryCreateChanged(_enableDetectorDelayTime, element);
            _checkLine1Detector = TryCreateChanged(_checkLine1Detector, element);
            _hideUSB = TryCreateChanged(_hideUSB, element);

            _enableColumnStartDate = TryCreateChanged(_enableColumnStartDate, element);
            _enableColumnOption = TryCreateChanged(_enableColumnOption, element);
            _enableColumnComment = TryCreateChanged(_enableColumnComment, element);

            _checkUSBDriverAtAutoConfigUI = TryCreateChanged(_checkUSBDriverAtAutoConfigUI, element);
            _usbDriverInstallerGUID32 = TryCreateChanged(_usbDriverInstallerGUID32, element);
            _usbDriverInstallerGUID64 = TryCreateChanged(_usbDriverInstallerGUID64, element);
            _usbDriverName = TryCreateChanged(_usbDriverName, element);
            _useDelayCorrection = TryCreateChanged(_useDelayCorrection,element) ;
            _injMethodCtrlOnly = TryCreateChanged(_injMethodCtrlOnly, element);
            _keyValueIDisXMLID = TryCreateChanged(_keyValueIDisXMLID, element);
            _showTooltipOnGraph = TryCreateChanged(_showTooltipOnGraph, element);
        
            // Set last, so an exception from any earlier step leaves the class marked unloaded and
            // a later constructor retries the load.
            _isLoaded = true;
        }
    }





}
