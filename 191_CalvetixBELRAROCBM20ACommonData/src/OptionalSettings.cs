/*
 * Loads optional settings once per process from an XML file in the executing assembly's folder. If
 * the file is missing or cannot be read, built-in defaults are used instead. The static
 * constructor first fills the shared field with a default instance and then tries to replace it
 * with the deserialized file. Settings exposes that one instance through the interface.
 * OptionalSettingsType holds the values, and its field initializers and constructor supply the
 * defaults. XmlSerializer builds a new object through that constructor before applying the
 * elements the file contains.
 */
using System;
using System.Xml.Serialization;
using System.Reflection;
using System.IO;
using System.Xml;


namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// 任意設定XMLファイルが存在する場合、その内容で設定を上書きする。
    /// </summary>
    public static class OptionalSettings
    {
        /// <summary>
        /// LoadSettings joins this name to the folder of the executing assembly, so the file must
        /// sit next to the assembly. The current working directory is not searched.
        /// </summary>
        const string OPTIONAL_SETTINGS_XML_FILENAME = "Calvetix.BELRARO.CBM20A.OptionalSettings.xml";

        /// <summary>
        /// オプション設定
        /// </summary>
        private static OptionalSettingsType _settings;

        /// <summary>
        /// オプション設定の読み込み
        /// </summary>
        static OptionalSettings()
        {
            // A default instance is assigned before loading, so Settings never returns null, even
            // when the file cannot be read.
            _settings = new OptionalSettingsType();

            // This runs once, the first time the class is used. LoadSettings is private and is
            // called only here, so later edits to the file are not picked up by this class.
            LoadSettings();
        }

        /// <summary>
        /// 設定情報にアクセスする。
        /// </summary>
        public static IOptionalSettings Settings
        {
            get
            {
                // This returns the shared instance itself, not a copy, so every caller sees the
                // same object.
                return _settings;
            }
        }

        /// <summary>
        /// 任意設定情報の読み込みを行う。
        /// </summary>
        private static void LoadSettings()
        {
            // This stays null unless deserialization finishes without throwing, which is what
            // keeps the defaults in place on any failure.
            OptionalSettingsType deserializedSettings = null;

            try
            {
                // Taking the directory of the loaded assembly's path makes the lookup independent
                // of the current working directory.
                string directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // The parts are joined with a backslash, so the path uses Windows separators.
                string filePath = directoryName + @"\" + OPTIONAL_SETTINGS_XML_FILENAME;

                // A missing or unreadable file throws here, and the empty catch below turns that
                // into keeping the defaults.
                XmlReader reader = XmlReader.Create(filePath);

                // This uses a serializer class from the CommonData.Serializers namespace rather
                // than creating an XmlSerializer for the type at run time.
                XmlSerializer serializer = new CommonData.Serializers.OptionalSettingsType.OptionalSettingsTypeSerializer();

                // Malformed XML, or a root element other than the one named in
                // OptionalSettingsType's XmlRoot attribute, throws and leaves deserializedSettings
                // null.
                deserializedSettings = (OptionalSettingsType)serializer.Deserialize(reader);

            }
            catch
            {
                // 読み込めない場合は既定値を使う。
            }

            // 読めたらセットを上書き。
            if (deserializedSettings != null)
            {
                // This replaces the whole default instance. Any element absent from the file keeps
                // the value that the initializers and constructor set on the deserialized object.
                _settings = deserializedSettings;
            }
        }
    }

    /// <summary>
    /// NexeraLC固有の設定情報。
    /// </summary>
    [XmlRootAttribute("OptionalSettings")]
    [Serializable]
    public class OptionalSettingsType : IOptionalSettings
    {

        // [OptionalSettingsの要素一覧]

        /// <summary>
        /// <para>サポートする圧力単位</para>
        /// <para>Supported pressure unit</para>
        /// </summary>
        private EnumPressureUnitType[] _supportedPressureUnitTypes;

        //メンテナンス機能
        /// <summary>
        /// システムチェックアクションを非表示にして実行するか
        /// </summary>
        private bool _nonInteractiveSystemCheckActionEnabled;

        /// <summary>
        /// <para>機器接続ボタンの可否</para>
        /// <para>Connecting device can be interupted</para>
        /// </summary>
        private bool _connectActionEnabled;

        /// <summary>
        /// PDA検出器モジュールの設定情報において、AuxDetectorRangeBを設定する
        /// </summary>
        private bool _auxRangeSettingsEbabled;

        /// <summary>
        /// タイムプログラム条件の行単位コメント表示モードを有効にするかどうか
        /// </summary>
        private bool _timeProgramCommentEnabled;

        /// <summary>
        /// 前処理サブアプリのプログラムモードを有効にするかどうか
        /// </summary>
        private bool _pretreatmentProgramProgramModeEnabled;

        /// <summary>
        /// 前処理最適化条件設定の改造ボタンを有効にするかどうか
        /// </summary>
        private bool _pretreatmentOptimizationEnabled;

        /// <summary>
        /// 仮想構成オートコンフィグが可能・不可能を切り替えるための項目
        /// </summary>
        private bool _virtualAutoConfigurationEnabled;

        /// <summary>
        /// 報告書出力モード（研究用、分析用）
        /// </summary>
        private EnumReportMode _reportMode;


        //メンテナンス機能
        /// <summary>
        /// <para>システムチェック結果保存フォルダ</para>
        /// <para>System check result save folder</para>
        /// </summary>
        private string _systemCheckResultStoreFolder = "Calvetix\\LCDriver\\SystemCheck";

        /// <summary>
        /// PDA検出器と解析装置を分ける場合のオートコンフィグレーションを可能にするかどうか
        /// </summary>
        private bool _offlineAutoConfigurationEnabled = true;

        /// <summary>
        /// 仮想機器の有効可否判定
        /// </summary>
        private string _supportedVirtualSysconTypes = string.Format("{0},{1}", EnumSysconType.CBM20A, EnumSysconType.CBM20Alite);
        /// <summary>
        /// 仮想機器の有効可否判定
        /// </summary>
        private string _supportedVirtualPumpTypes = string.Format("{0},{1},{2}", EnumPumpType.LC30AD, EnumPumpType.LC20AD, EnumPumpType.LC20AT);
        /// <summary>
        /// 仮想機器の有効可否判定
        /// </summary>
        private string _supportedVirtualSamplerTypes = string.Format("{0},{1},{2},{3}", EnumSamplerType.SIL30AC, EnumSamplerType.SIL30ACMP, EnumSamplerType.SIL20A, EnumSamplerType.SIL20AC);
        /// <summary>
        /// 仮想機器の有効可否判定
        /// </summary>
        private string _supportedVirtualOvenTypes = string.Format("{0},{1},{2},{3}", EnumOvenType.CTO30A, EnumOvenType.CTO30AS, EnumOvenType.CTO20A, EnumOvenType.CTO20AC);
        /// <summary>
        /// 仮想機器の有効可否判定
        /// </summary>
        private string _supportedVirtualDetectorTypes = string.Format("{0},{1},{2},{3}", EnumFldType.RF20A, EnumFldType.RF20AXS, EnumUvdType.SPD20A, EnumUvdType.SPD20AV);
        /// <summary>
        /// 仮想機器の有効可否判定
        /// </summary>
        private string _supportedVirtualAnalogTypes = string.Format("{0},{1}", EnumAnalogType.AD1, EnumAnalogType.AD2);
        /// <summary>
        /// 仮想機器の有効可否判定
        /// </summary>
        private string _supportedVirtualSubControllerTypes = string.Format("{0},{1}", EnumSubControllerType.OptionBoxVp, EnumSubControllerType.OptionBoxVpB);
        /// <summary>
        /// 仮想機器の有効可否判定
        /// </summary>
        private string _supportedVirtualPDADetectorTypes = "SPDM30A";

        /// <summary>
        /// 対応可能なシステム種類。
        /// </summary>
        private EnumSystemType[] _supportedSystemTypes = new EnumSystemType[]{EnumSystemType.Nexera, EnumSystemType.Prominence };


        /// <summary>
        /// ヘルプファイルの名称
        /// </summary>
        private string _helpFileName = "ShimNexeraLC.chm";

        /// <summary>
        /// 設定ファイルを作成する
        /// </summary>
        public OptionalSettingsType()
        {

            // Every new instance shares the static default array. The getter hands out clones, so
            // callers cannot alter that shared array through it.
            this._supportedPressureUnitTypes = DEFAULT_SUPPORTTED_PRESSURE_UNIT_TYPES;
            // The non-interactive system check and the connect restriction start off. The Aux
            // range, time program comment and both pretreatment options start on. The virtual auto
            // configuration flag and the report mode are not set here and keep false and the
            // enum's zero value.
            this._nonInteractiveSystemCheckActionEnabled = false;
            this._connectActionEnabled = false;
            this._auxRangeSettingsEbabled = true;
            this._timeProgramCommentEnabled = true;
            this._pretreatmentProgramProgramModeEnabled = true;
            this._pretreatmentOptimizationEnabled = true;
        }
        #region IOptionalSettings メンバ

        /// <summary>
        /// サポートする圧力単位
        ///  Supported pressure unit
        /// </summary>
        public EnumPressureUnitType[] SupportedPressureUnitTypes
        {
            get
            {
                // A copy is returned, so changing elements of the returned array leaves the stored
                // list untouched.
                return (EnumPressureUnitType[])this._supportedPressureUnitTypes.Clone();
            }
            set
            {
                // Null or empty input is ignored and the previous list is kept, so this setter
                // cannot make the supported units empty.
                if (value != null && value.Length > 0)
                {
                    // The caller's array is stored without copying, so later changes to that array
                    // show through the getter's clones.
                    this._supportedPressureUnitTypes = value;
                }
            }
        }


        //メンテナンス機能
        /// <summary>
        /// 非標準システムチェックを実行する
        /// </summary>
        public bool NonInteractiveSystemCheckActionEnabled
        {
            get
            {
                return this._nonInteractiveSystemCheckActionEnabled;
            }
            set
            {
                this._nonInteractiveSystemCheckActionEnabled = value;
            }
        }

        /// <summary>
        /// 機器接続(Connect Device)操作を制限する可否を取得、設定する
        /// </summary>
        /// <value>
        /// <para>true:制限する場合(不可/中断ボタンは表示しない)</para>
        /// <para>Restriction</para>
        /// <para>false:制限しない場合</para>
        /// <para>No restriction</para>
        /// </value>
        public bool ConnectActionEnabled
        {
            get
            {
                // The default is false, the no-restriction case described above.
                return this._connectActionEnabled;
            }
            set
            {
                this._connectActionEnabled = value;
            }
        }

        /// <summary>
        /// PDA検出器モジュールの設定情報において、AuxDetectorRangeBを設定可能な場合に
        /// 真を返す
        /// </summary>
        public bool AuxRangeSettingsEbabled
        {
            get
            {
                return this._auxRangeSettingsEbabled;
            }
            set
            {
                this._auxRangeSettingsEbabled = value;
            }
        }

        /// <summary>
        /// タイムプログラム条件の行単位コメント表示モードをenableにする
        /// </summary>
        public bool TimeProgramCommentEnabled
        {
            get
            {
                return this._timeProgramCommentEnabled;
            }
            set
            {
                this._timeProgramCommentEnabled = value;
            }
        }

        /// <summary>
        /// 前処理サブアプリのプログラムモードをenableにする
        /// </summary>
        public bool PretreatmentProgramProgramModeEnabled
        {
            get
            {
                return this._pretreatmentProgramProgramModeEnabled;
            }
            set
            {
                this._pretreatmentProgramProgramModeEnabled = value;
            }
        }

        /// <summary>
        /// 前処理最適化条件設定の改造ボタンのenable設定
        /// </summary>
        public bool PretreatmentOptimizationEnabled
        {
            get
            {
                return this._pretreatmentOptimizationEnabled;
            }
            set
            {
                this._pretreatmentOptimizationEnabled = value;
            }
        }

        /// <summary>
        /// PDA検出器と解析装置を分けるモジュール構成
        /// </summary>
        public bool OfflineAutoConfigurationEnabled
        {
            get
            {
                // This starts true from its field initializer, unlike the flags that are set in
                // the constructor.
                return this._offlineAutoConfigurationEnabled;
            }
            set
            {
                this._offlineAutoConfigurationEnabled = value;
            }
        }

        /// <summary>
        /// 仮想構成オートコンフィグの可否
        /// </summary>
        public bool VirtualAutoConfigurationEnabled
        {
            get
            {
                // This is not assigned in the constructor, so it is false unless the XML file or a
                // caller sets it.
                return this._virtualAutoConfigurationEnabled;
            }
            set
            {
                this._virtualAutoConfigurationEnabled = value;
            }
        }

        public string SupportedVirtualSysconTypes
        {
            get
            {
                // A comma-separated list built from enum names in the field initializer. For
                // example, formatting CBM20A and CBM20Alite with "{0},{1}" gives
                // "CBM20A,CBM20Alite", with no spaces.
                return this._supportedVirtualSysconTypes;
            }
            set
            {
                this._supportedVirtualSysconTypes = value;
            }
        }

        public string SupportedVirtualPumpTypes
        {
            get
            {
                // The default holds three pump type names joined by commas, in the order LC30AD,
                // LC20AD, LC20AT.
                return this._supportedVirtualPumpTypes;
            }
            set
            {
                this._supportedVirtualPumpTypes = value;
            }
        }

        public string SupportedVirtualSamplerTypes
        {
            get
            {
                // The default lists four sampler type names, built the same way as the other
                // virtual type lists.
                return this._supportedVirtualSamplerTypes;
            }
            set
            {
                this._supportedVirtualSamplerTypes = value;
            }
        }

        public string SupportedVirtualOvenTypes
        {
            get
            {
                return this._supportedVirtualOvenTypes;
            }
            set
            {
                this._supportedVirtualOvenTypes = value;
            }
        }

        /// <summary>
        /// <see cref="Calvetix.BELRARO.CBM20A.CommonData.IOptionalSettings.SupportedVirtualDetectorTypes"/>
        /// </summary>
        public string SupportedVirtualDetectorTypes
        {
            get
            {
                // The default list is built from two different enums, EnumFldType and EnumUvdType,
                // joined into one comma-separated string.
                return this._supportedVirtualDetectorTypes;
            }
            set
            {
                this._supportedVirtualDetectorTypes = value;
            }
        }

        public string SupportedVirtualAnalogTypes
        {
            get
            {
                // The default holds the two analog type names, AD1 and AD2, separated by a comma.
                return this._supportedVirtualAnalogTypes;
            }
            set
            {
                this._supportedVirtualAnalogTypes = value;
            }
        }

        public string SupportedVirtualSubControllerTypes
        {
            get
            {
                return this._supportedVirtualSubControllerTypes;
            }
            set
            {
                this._supportedVirtualSubControllerTypes = value;
            }
        }


        /// <summary>
        /// 対応可能なシステム種類。
        /// </summary>
        public EnumSystemType[] SupportedSystemTypes
        {
            get
            {
                // This returns the stored array itself, unlike SupportedPressureUnitTypes, so
                // changing its elements changes these settings. The setter stores whatever it is
                // given, including null.
                return this._supportedSystemTypes;
            }
            set
            {
                this._supportedSystemTypes = value;
            }
        }

        /// <summary>
        /// 報告書出力モード（Standard)
        /// </summary>
        public EnumReportMode ReportMode
        {
            get
            {
                // This is the zero value of EnumReportMode unless it is set, because neither an
                // initializer nor the constructor assigns it.
                return this._reportMode;
            }
            set
            {
                this._reportMode = value;
            }
        }

        /// <summary>
        /// <para>システムチェック結果保存フォルダ</para>
        /// <para>System check result save folder</para>
        /// </summary>
        public string SystemCheckResultStoreFolder
        {
            get
            {
                // The default is a relative folder path written with backslash separators.
                return this._systemCheckResultStoreFolder;
            }
            set
            {
                this._systemCheckResultStoreFolder = value;
            }
        }

        public string SupportedVirtualPDADetectorTypes
        {
            get
            {
                // The default is a single type name with no commas, unlike the other virtual type
                // lists, which start with several names.
                return this._supportedVirtualPDADetectorTypes;
            }
            set
            {
                this._supportedVirtualPDADetectorTypes = value;
            }
        }

        /// <summary>
        /// ヘルプファイルの名称
        /// </summary>
        public string HelpFileName
        {
            get
            {
                // The default comes from the field initializer and can be replaced by a
                // HelpFileName element in the XML file.
                return this._helpFileName;
            }
            set
            {
                this._helpFileName = value;
            }
        }
        #endregion

        /// <summary>
        /// 圧力単位の既定値
        /// </summary>
        private static readonly EnumPressureUnitType[] DEFAULT_SUPPORTTED_PRESSURE_UNIT_TYPES = new EnumPressureUnitType[]
        {
            EnumPressureUnitType.Unit_kgf,
            EnumPressureUnitType.Unit_psi,
            EnumPressureUnitType.Unit_MPa,
            EnumPressureUnitType.Unit_bar,
        };



    }
}
