/*
 * Adapts a shared CustomPropertyFactory to one detector model by handling a fixed set of UC keys
 * itself and forwarding everything else to that wrapped instance. IsCustomProperty claims the
 * extra keys. CreateCmCustomProperty routes listed keys to set-style properties by matching them
 * against three static lists in turn. CreateCustomMethodProperties hand-builds integer method
 * properties whose named possible values map display strings to device codes. Only the lamp takes
 * its range from UC resource descriptions; the others use fixed ranges and initial values.
 * Initialize must run before the creation methods, because it initializes the wrapped factory and
 * stores the logger they pass to each new property.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using System;
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.LCiCustomConverters;
using Calvetix.ChromeleonLCDriver.LCiSeries.Driver.DDKProperties;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;
using Calvetix.ChromeleonLCDriver.LCiSeries.Driver.Properties;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    /// <summary>
    /// カスタムプロパティ生成クラス
    /// </summary>
    public class CustomPropertyFactoryFLD : ICustomPropertyFactory
    {
        //DDKとUCの対応で使用する文字列
        #region ---[定数]

        // 波長系
        private const string DDKNameWavelengthMode = "Mode";                //波長モード
        /// <summary>
        /// This UC key is matched in IsCustomProperty and passed as the UC key when the wavelength
        /// mode set property is created; its DDK counterpart is the shorter "Mode".
        /// </summary>
        private const string UCNameWavelengthMode = "WavelengthMode";       //波長モード

        //データ収集レート
        private const string UCNameSamplingRate = "SamplingRate";           //データ収集レート

        //光源系
        private const string DDKNameLamp = "Lamp";                          //光源制御
        /// <summary>
        /// Both sides use the same text but keep separate constants: DDKNameLamp names the DDK
        /// symbol and the resource description read for the lamp limits, while UCNameLamp is the UC
        /// key.
        /// </summary>
        private const string UCNameLamp = "Lamp";                           //光源制御

        // 検出器 Out-put 系
        private const string DDKNameSensitivity = "Output.Sensitivity";     //Sensitivity
        /// <summary>
        /// DDK names under "Output." are dotted paths while UC keys stay flat, so the Sensitivity
        /// and Gain builders pass both forms and each side sees its own key.
        /// </summary>
        private const string UCNameSensitivity = "Sensitivity";             //Sensitivity

        private const string DDKNameGain = "Output.Gain";                   //Gain
        private const string UCNameGain = "Gain";                           //Gain

        //アナログ出力系
        private const string UCNameAnalogOutputMode = "AnalogOutput{0}Mode"; // {0}の部分にアナログ出力番号(1,2)が入る
        /// <summary>
        /// CreateFLDetectorOutputMode formats this with "1" and "2" to give Analog1.OutputMode and
        /// Analog2.OutputMode, the DDK counterparts of the UC keys AnalogOutput1Mode and
        /// AnalogOutput2Mode.
        /// </summary>
        private const string DDKNameOutputMode = "Analog{0}.OutputMode";     //アナログ出力モード
        #endregion


        /// <summary>
        /// 標準的なプロパティを生成するクラスのインスタンス
        /// </summary>
        private static readonly List<CustomPropertyFactory.CmCustomPropertyData> SetableMethodPropertyList =
                new List<CustomPropertyFactory.CmCustomPropertyData>
                {
                    //波長
                    new CustomPropertyFactory.CmCustomPropertyData("EmissionWavelength1"),
                    new CustomPropertyFactory.CmCustomPropertyData("EmissionWavelength2"),
                    new CustomPropertyFactory.CmCustomPropertyData("EmissionWavelength3"),
                    new CustomPropertyFactory.CmCustomPropertyData("EmissionWavelength4"),
                    new CustomPropertyFactory.CmCustomPropertyData("ExcitationWavelength1"),
                    new CustomPropertyFactory.CmCustomPropertyData("ExcitationWavelength2"),
                    new CustomPropertyFactory.CmCustomPropertyData("ExcitationWavelength3"),
                    new CustomPropertyFactory.CmCustomPropertyData("ExcitationWavelength4"),

                    //温度調節系
                    new CustomPropertyFactory.CmCustomPropertyData(
                        "CellTemperature",
                        new DoDirectControlUpdator("CellTemperature", "UseTemperatureControl", DoDirectControlData.EnumSetPropertyType.Normal, true)),

                    //モード系
                    new CustomPropertyFactory.CmCustomPropertyData("WavelengthMode"),
                    //増感系
                    new CustomPropertyFactory.CmCustomPropertyData("Gain"),
                    new CustomPropertyFactory.CmCustomPropertyData("Sensitivity"),
                };

        /// <summary>
        /// 標準的なBool値のプロパティを生成するクラスのインスタンス
        /// </summary>
        private static readonly List<CustomPropertyFactory.CmCustomPropertyData> SetableBooleanMethodPropertyList
            = new List<CustomPropertyFactory.CmCustomPropertyData>
                {
                    //ゼロオーダー
                    new CustomPropertyFactory.CmCustomPropertyData("EmissionWavelength1_ZeroOrder"),
                    //温調制御
                    new CustomPropertyFactory.CmCustomPropertyData("UseTemperatureControl"),
                };
        /// <summary>
        /// 標準的な可能値ありのプロパティを生成するクラスのインスタンス
        /// </summary>
        private static readonly List<CustomPropertyFactory.CmCustomPropertyData> SetablePossibleValueMethodPropertyList
            = new List<CustomPropertyFactory.CmCustomPropertyData>()
                {
                    //光源制御
                    new CustomPropertyFactory.CmCustomPropertyData("Lamp"),
                };

        /// <summary>
        /// Customの標準プロパティを作成するためのインスタンス
        /// </summary>
        private CustomPropertyFactory _default;

        /// <summary>
        /// ログ出力クラス
        /// </summary>
        private DriverLogger _logger;

        private UCCreator _creator;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="packageKey"></param>
        /// <param name="updator">コマンド設定用のクラス</param>
        public CustomPropertyFactoryFLD(string packageKey, IPropertyUpdator updator)
        {
            // All delegated behaviour runs through this wrapped factory, which shares the caller's
            // updator; it stays uninitialized until Initialize is called.
            _default = new CustomPropertyFactory(updator);
            _creator = new UCCreator(packageKey);
        }

        /// <summary>
        /// Initializeを実行する
        /// </summary>
        /// <param name="ddk">ドキュメント識別キー</param>
        /// <param name="ddkDevice">DDKのデバイス</param>
        /// <param name="deviceControl">処理クラス</param>
        /// <param name="config">デバイス設定機能</param>
        /// <param name="cmChannels">CMのPage</param>
        /// <param name="logger">ロガー機能</param>
        public void Initialize(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, IDeviceSettings config, List<ICMChannel> cmChannels, DriverLogger logger)
        {
            // The wrapped factory is initialized first and then the logger is stored; both must
            // happen before any Create method, since the builders call _default's helpers and hand
            // _logger to each new property.
            _default.Initialize(ddk, ddkDevice, deviceControl, config, cmChannels, logger);
            _logger = logger;
        }

        /// <summary>
        /// ModuleUniqueのIDを作成する
        /// </summary>
        /// <returns>ModuleUniqueのインスタンス</returns>
        public ModuleUniqueID GetModuleID()
        {
            // The module ID comes unchanged from the wrapped factory.
            return _default.GetModuleID();
        }

        /// <summary>
        /// ChromeleonのComポート番号用のDDKのシンボルを作成する(共通化DDK版)
        /// </summary>
        /// <param name="ddkID">DDK側のID</param>
        /// <returns>作成したDDKのインスタンス</returns>
        public ISymbol GetOwnerSymbol(ref string ddkID)
        {
            // ddkID is passed by reference, so the wrapped factory can change the caller's
            // variable as well as return the symbol.
            return _default.GetOwnerSymbol(ref ddkID);
        }

        /// <summary>
        ///  カスタムプロパティに該当するか
        /// </summary>
        /// <param name="ucID">UC側のID</param>
        /// <param name="category">処理対象のカテゴリ</param>
        /// <returns>true:カスタムプロパティ</returns>
        public bool IsCustomProperty(string ucID, PropertyCategory category)
        {
            // The wrapped factory's answer takes precedence; only keys it rejects are checked
            // against this detector's own names.
            bool retValue = _default.IsCustomProperty(ucID, category);
            if (retValue)
            {
                return retValue;
            }
            // The analog keys are formatted on each call, e.g. "AnalogOutput{0}Mode" with "1"
            // gives "AnalogOutput1Mode"; only outputs 1 and 2 are recognized, so any other output
            // number falls through to false.
            string analogMode1 = string.Format(UCNameAnalogOutputMode, "1");
            string analogMode2 = string.Format(UCNameAnalogOutputMode, "2");
            // The comparison is ordinal and case-sensitive, so "gain" is not accepted even though
            // "Gain" is.
            if (ucID == UCNameWavelengthMode ||
                ucID == UCNameSamplingRate ||
                ucID == UCNameSensitivity ||
                ucID == UCNameGain ||
                ucID == UCNameLamp ||
                ucID == analogMode1 ||
                ucID == analogMode2)
            {
                return true;
            }

            return false;
        }

        public bool IsReadOnly(string ddkID)
        {
            // Read-only status is decided entirely by the wrapped factory and is keyed by the DDK
            // ID, not the UC key.
            return _default.IsReadOnly(ddkID);
        }

        /// <summary>
        /// カスタムプロパティを生成する(Command/Method/Statusで共用)
        /// </summary>
        /// <param name="updator">コマンド設定用のクラス</param>
        /// <param name="category">プロパティの種類</param>
        /// <param name="ddkFullKey">DDK側のKey(フルパス)</param>
        /// <param name="ucKey">UC側のKey</param>
        /// <param name="property">対応するDDKのシンボル</param>
        /// <param name="logger">ロガー機能</param>
        /// <param name="option">優先度や必須プロパティかどうか</param>
        /// <returns>作成したICMPropertyのインスタンス(CMMethodProperty/CMStatusProperty/CMCommand)</returns>
        public ICMProperty CreateCmCustomProperty(IPropertyUpdator updator, PropertyCategory category, string ddkFullKey, string ucKey, IProperty property, DriverLogger logger, PropertyOption option = 0)
        {
            // The three list checks run in a fixed order and the first match wins, so a key placed
            // in more than one list gets the set type of the earliest; whatever converter
            // EnableSetProperty returns for the match is passed on unchanged.
            IDoDirectControlUpdator converter = null;

            // Setable method properties
            if (CustomPropertyFactory.EnableSetProperty(category, ucKey, SetableMethodPropertyList, out converter))
            {
                // Numeric and plain-value keys such as the wavelengths, CellTemperature,
                // WavelengthMode, Gain and Sensitivity are created with the Normal set type.
                return _default.CreateCmSetProperty(category, ddkFullKey, ucKey, property, converter, logger, false, option, DoDirectControlData.EnumSetPropertyType.Normal);
            }

            // Setable boolean properties
            if (CustomPropertyFactory.EnableSetProperty(category, ucKey, SetableBooleanMethodPropertyList, out converter))
            {
                // The zero-order flag and UseTemperatureControl are created with the Boolean set
                // type.
                return _default.CreateCmSetProperty(category, ddkFullKey, ucKey, property, converter, logger, false, option, DoDirectControlData.EnumSetPropertyType.Boolean);
            }

            // Setable possible value properties
            if (CustomPropertyFactory.EnableSetProperty(category, ucKey, SetablePossibleValueMethodPropertyList, out converter))
            {
                // Lamp is the only key created with the UsePossibleValues set type.
                return _default.CreateCmSetProperty(category, ddkFullKey, ucKey, property, converter, logger, false, option, DoDirectControlData.EnumSetPropertyType.UsePossibleValues);
            }
            // Keys in none of the lists fall back to the wrapped factory with the caller's
            // updator, including keys that IsCustomProperty claims but no list names, e.g.
            // SamplingRate.
            return _default.CreateCmCustomProperty(updator, category, ddkFullKey, ucKey, property, logger, option);
        }

        /// <summary>
        /// UCのコンフィグ用インターフェースからカスタムプロパティを作成する
        /// </summary>
        /// <param name="ucConfigIF">コンフィグ用インターフェース</param>
        /// <returns>作成したICMPropertyのインスタンスのリスト</returns>
        public List<ICMProperty> CreateCustomConfigProperties(IUCConfigIFBase ucConfigIF)
        {
            // Config properties are not specialized for this detector.
            return _default.CreateCustomConfigProperties(ucConfigIF);
        }

        /// <summary>
        /// UCのメソッド用インターフェースからカスタムプロパティを作成する
        /// </summary>
        /// <param name="ucProcessIF">メソッド用インターフェース</param>
        /// <returns>作成したICMPropertyのインスタンスのリスト</returns>
        public List<ICMProperty> CreateCustomMethodProperties(IUCProcessIFBase ucProcessIF)
        {
            // Without a resource provider no method properties are built at all, not even those
            // that need no resources, and the caller gets an empty list.
            IUCResourcesProvider resourceProvider = ucProcessIF as IUCResourcesProvider;
            if (resourceProvider == null)
            {
                return new List<ICMProperty>();
            }
            IUCResources resource = null;
            // The resource interface is looked up by the Method category's identifier; only
            // CreateFLDetectorLamp uses the result, casting it to IUCResourceDescriptions.
            string ucID = CustomPropertyFactory.GetUCIdentifierString(PropertyCategory.Method);
            resourceProvider.GetResourceInterface(ucID, out resource);
            //プロパティ情報作成
            List<ICMProperty> customProperties = new List<ICMProperty>()
                {
                    CreateFLDetectorDataCollectionRate("Data_Collection_Rate"),
                    CreateFLDetectorResponse(),
                    CreateFLDetectorGain(),
                    CreateFLDetectorSensitivity(),
                    CreateWavelengthMode(),
                    CreateFLDetectorLamp(resource),
                };
            //アナログ出力モード
            customProperties.AddRange(CreateFLDetectorOutputMode());
            // The list holds eight entries: the six single properties in the order above, then
            // analog output 1 and analog output 2.
            return customProperties;
        }

        /// <summary>
        /// 波長モードに対応するプロパティを生成
        /// </summary>
        /// <returns>生成したプロパティ</returns>
        private ICMProperty CreateWavelengthMode()
        {
            // The updator is keyed by the UC name with an empty second key, unlike the
            // CellTemperature list entry, which links its value to UseTemperatureControl.
            IDoDirectControlUpdator directControlUpdator = new DoDirectControlUpdator(UCNameWavelengthMode, String.Empty, DoDirectControlData.EnumSetPropertyType.Normal, false);//変換の方法が特殊なのでConvert系のフラグはなし
            //ファクトリで作成
            Dictionary<string, int> possibleValues = new Dictionary<string, int>();
            // The names are the digits themselves, so display "3" maps to code 3; with the initial
            // value 1 and the range 1-4 below, each allowed code has a name.
            possibleValues["1"] = 1;
            possibleValues["2"] = 2;
            possibleValues["3"] = 3;
            possibleValues["4"] = 4;
            IIntProperty property = _default.CreateIntProperty(DDKNameWavelengthMode, 1, 1,
                4, String.Empty, possibleValues, true);

            property.Writeable = true;

            //作成する
            return _default.CreateCmSetProperty(PropertyCategory.Method, DDKNameWavelengthMode, UCNameWavelengthMode, property, directControlUpdator, _logger, false, 0, DoDirectControlData.EnumSetPropertyType.Normal);
        }

        /// <summary>
        /// カスタムステータスプロパティを作成する
        /// </summary>
        /// <param name="ucControlIF">コントロール用インターフェース I/F</param>
        /// <returns>作成したICMPropertyのインスタンスのリスト</returns>
        public List<ICMProperty> CreateCustomStatusProperties(IUCControlIFBase ucControlIF)
        {
            // Status properties for both control interface kinds come unchanged from the wrapped
            // factory; this detector adds none of its own.
            return _default.CreateCustomStatusProperties(ucControlIF);
        }

        /// <summary>
        /// カスタムステータスプロパティを作成する
        /// </summary>
        /// <param name="ucUnifiedControlIF">コントロール用インターフェース I/F</param>
        /// <returns>作成したICMPropertyのインスタンスのリスト</returns>
        public List<ICMProperty> CreateCustomStatusProperties(IUCUnifiedControlIFBase ucUnifiedControlIF)
        {
            return _default.CreateCustomStatusProperties(ucUnifiedControlIF);
        }

        /// <summary>
        /// カスタムコマンドを作成する
        /// </summary>
        /// <returns>作成したICMPropertyのインスタンスのリスト</returns>
        public List<ICMProperty> CreateCustomCommand()
        {
            // Each command is added only when the wrapped factory returns one, so the list holds
            // zero to three commands in the order Autozero, RFPlot, Mark.
            List<ICMProperty> ret = new List<ICMProperty>();

            ICMCommand command = _default.CreateCmCommand("Autozero", "Zero", string.Empty);
            if (command != null)
                ret.Add(command);

            command = _default.CreateCmCommand("RFPlot", string.Empty, string.Empty);
            if (command != null)
                ret.Add(command);

            command = _default.CreateCmCommand("Mark", string.Empty, string.Empty);
            if (command != null)
                ret.Add(command);

            return ret;
        }


        /// <summary>
        /// オプショナルプロパティを作成する
        /// </summary>
        /// <returns>オプショナル プロパティのリスト</returns>
        public List<ICMProperty> CreateOptionalProperties()
        {
            return _default.CreateOptionalProperties();
        }

        /// <summary>
        /// チャンネルデバイスの更新を行う
        /// </summary>
        public void UpdateChannelDevice()
        {
            return;
        }

        /// <summary>
        /// DDKIDで指定したDDKのシンボルの長さを返す。
        /// </summary>
        /// <param name="ddkID">DDK側のID（フルパス）</param>
        /// <returns>プロパティの文字列の長さ</returns>
        public int GetPropertyTextLength(string ddkID)
        {
            return _default.GetPropertyTextLength(ddkID);
        }

        /// <summary>
        /// データ収集レートのプロパティ作成
        /// </summary>
        /// <param name="ddkID">ddkID側のID</param>
        /// <returns>データ収集レートのプロパティ</returns>
        private ICMProperty CreateFLDetectorDataCollectionRate(string ddkID)
        {
            // Possible values
            Dictionary<string, int> possibleValues = CreateFLDetectorDataCollectionRatePossibleValues();
            // The initial value 2 selects "10Hz", and the range 0-3 covers exactly the four named
            // codes; faster rates have smaller codes, so 100Hz is 0 and 1Hz is 3.
            IIntProperty property = _default.CreateIntProperty(ddkID, 2, 0, 3, string.Empty, possibleValues, true);
            property.Writeable = true;
            // This is wrapped directly as a CMMethodProperty with the DDK ID rather than going
            // through CreateCmSetProperty, so no DoDirectControlUpdator is attached; the two
            // analog output modes are built the same way.
            return new CMMethodProperty(ddkID, property, String.Empty, _logger);
        }

        private static Dictionary<string, int> CreateFLDetectorDataCollectionRatePossibleValues()
        {
            Dictionary<string, int> possibleValues = new Dictionary<string, int>
                {
                    {"1Hz", 3},
                    {"10Hz", 2},
                    {"50Hz", 1},
                    {"100Hz", 0},
                };
            return possibleValues;
        }

        /// <summary>
        /// レスポンスのプロパティを作成
        /// </summary>
        /// <returns>レスポンスのプロパティ</returns>
        private ICMProperty CreateFLDetectorResponse()
        {
            int min;
            int max;
            int init;
            bool isNamedValueOnly;
            // The helper returns min, max, the initial value and the named-only flag through out
            // parameters, keeping all Response limits next to its table.
            Dictionary<string, int> possibleValues = CreateFLDetectorResponsePossibleValues(out min, out max, out init, out isNamedValueOnly);

            // The unit string comes from the project resources; it is the only property built here
            // that shows a unit.
            IIntProperty property = _default.CreateIntProperty("Response", init, min, max, Properties.Resources.UnitSec, possibleValues, isNamedValueOnly);
            return _default.CreateCmSetProperty(PropertyCategory.Method, "Response", "Response", property, new DoDirectControlUpdator("Response", String.Empty, DoDirectControlData.EnumSetPropertyType.Normal, false), _logger, false, PropertyOption.None);
        }

        private static Dictionary<string, int> CreateFLDetectorResponsePossibleValues(out int min, out int max, out int init, out bool isNamedValueOnly)
        {
            // The codes are not in display order: 2p00 is 10, while 3p00 to 10p00 are 6 to 9, so
            // edits must keep each name paired with its device code, not its list position.
            Dictionary<string, int> possibleNamedValues = new Dictionary<string, int>
                {
                    {"No_Filter", 0},
                    {"0p05", 1},
                    {"0p10", 2},
                    {"0p50", 3},
                    {"1p00", 4},
                    {"1p50", 5},
                    {"2p00", 10},
                    {"3p00", 6},
                    {"6p00", 7},
                    {"8p00", 8},
                    {"10p00", 9},
                };

            // The limits are read back from the table so they follow its codes: min is 0
            // (No_Filter) and max is 10 (2p00), the largest code, so the range 0-10 covers every
            // entry.
            min = possibleNamedValues["No_Filter"];
            max = possibleNamedValues["2p00"];
            // The initial value 10 selects 2p00.
            init = possibleNamedValues["2p00"];
            isNamedValueOnly = true;
            return possibleNamedValues;
        }

        /// <summary>
        /// ゲインのプロパティを作成
        /// </summary>
        /// <returns>ゲインのプロパティ</returns>
        private ICMProperty CreateFLDetectorGain()
        {
            Dictionary<string, int> possibleValues = CreateFLDetectorGainPossibleValues();

            // The initial value 2 selects x4, and the range 1-3 matches the codes of x1, x4 and
            // x16 exactly.
            IIntProperty property = _default.CreateIntProperty(DDKNameGain, 2, 1, 3, string.Empty, possibleValues, true);
            property.Writeable = true;
            // The updator is keyed by the UC name Gain, while the property and DDK key use the
            // path Output.Gain.
            return _default.CreateCmSetProperty(PropertyCategory.Method, DDKNameGain, UCNameGain, property, new DoDirectControlUpdator(UCNameGain, String.Empty, DoDirectControlData.EnumSetPropertyType.Normal, false), _logger, false, PropertyOption.None);
        }

        private static Dictionary<string, int> CreateFLDetectorGainPossibleValues()
        {
            Dictionary<string, int> possibleValues = new Dictionary<string, int>
                 {
                    { "x1" , 1 },
                    { "x4" , 2 },
                    { "x16", 3 },
                 };
            return possibleValues;
        }

        /// <summary>
        /// 感度のプロパティを作成
        /// </summary>
        /// <returns>感度のプロパティ</returns>
        private ICMProperty CreateFLDetectorSensitivity()
        {
            Dictionary<string, int> possibleValues = CreateFLDetectorSensitivityPossibleValues();
            // The initial value 2 selects Medium; higher sensitivity has the lower code, so High
            // is 1 and Low is 3.
            IIntProperty property = _default.CreateIntProperty(DDKNameSensitivity, 2, 1, 3, string.Empty, possibleValues, true);
            property.Writeable = true;
            return _default.CreateCmSetProperty(PropertyCategory.Method, DDKNameSensitivity, UCNameSensitivity, property, new DoDirectControlUpdator(UCNameSensitivity, String.Empty, DoDirectControlData.EnumSetPropertyType.Normal, false), _logger, false, PropertyOption.None);
        }

        private static Dictionary<string, int> CreateFLDetectorSensitivityPossibleValues()
        {
            Dictionary<string, int> possibleValues = new Dictionary<string, int>
                {
                    {"High", 1},
                    {"Medium", 2},
                    {"Low", 3},
                };
            return possibleValues;
        }

        /// <summary>
        /// FLDetector出力モードのプロパティを作成
        /// </summary>
        /// <returns>FLDetector出力モードのプロパティ</returns>
        private List<ICMProperty> CreateFLDetectorOutputMode()
        {
            List<ICMProperty> retValue = new List<ICMProperty>();

            string DDKNameAnalogOnput1 = string.Format(DDKNameOutputMode, "1");
            string DDKNameAnalogOnput2 = string.Format(DDKNameOutputMode, "2");
            // Both analog output properties share this one dictionary instance.
            Dictionary<string, int> possibleValues = CreateFLDetectorOutputModePossibleValues();

            // Output 1 starts at code 0 (Ch1_Integrator) and output 2 at code 1 (Ch1_Recorder);
            // both allow 0-8, the full table.
            IIntProperty property = _default.CreateIntProperty(DDKNameAnalogOnput1, 0, 0, 8, string.Empty, possibleValues, true);
            property.Writeable = true;
            retValue.Add(new CMMethodProperty(DDKNameAnalogOnput1, property, string.Empty, _logger));

            property = _default.CreateIntProperty(DDKNameAnalogOnput2, 1, 0, 8, string.Empty, possibleValues, true);
            property.Writeable = true;
            retValue.Add(new CMMethodProperty(DDKNameAnalogOnput2, property, string.Empty, _logger));

            return retValue;
        }

        private static Dictionary<string, int> CreateFLDetectorOutputModePossibleValues()
        {
            // Channel n pairs its integrator with code 2(n-1) and its recorder with 2(n-1)+1, e.g.
            // Ch3_Recorder is 5; code 8, Cell_temperature, is the maximum used above.
            Dictionary<string, int> possibleValues = new Dictionary<string, int>
                 {
                     { "Ch1_Integrator", 0 },
                     { "Ch1_Recorder", 1 },
                     { "Ch2_Integrator", 2 },
                     { "Ch2_Recorder", 3 },
                     { "Ch3_Integrator", 4 },
                     { "Ch3_Recorder", 5 },
                     { "Ch4_Integrator", 6 },
                     { "Ch4_Recorder", 7 },
                     { "Cell_temperature", 8 },
                 };
            return possibleValues;
        }
        /// <summary>
        /// 検出部光源制御プロパティを作成
        /// </summary>
        /// <param name="resource">UCのリソース</param>
        /// <returns>検出部光源制御プロパティ</returns>
        private ICMProperty CreateFLDetectorLamp(IUCResources resource)
        {
            int min;
            int max;
            int init;
            // Unlike the other builders, min, max and init come from the UC resource description
            // for Lamp, not from constants.
            Dictionary<string, int> possibleValues = CreateFLDetectorLampPossibleValues(resource, out min, out max, out init);

            // The named values Off and On are fixed at 0 and 1, whatever range the resource
            // description reports.
            IIntProperty property = _default.CreateIntProperty(DDKNameLamp, init, min, max, String.Empty, possibleValues, true);
            property.Writeable = true;
            return _default.CreateCmSetProperty(PropertyCategory.Method, DDKNameLamp, UCNameLamp, property, new DoDirectControlUpdator(UCNameLamp, String.Empty, DoDirectControlData.EnumSetPropertyType.Normal, false), _logger, false, PropertyOption.None);
        }

        private Dictionary<string, int> CreateFLDetectorLampPossibleValues(IUCResources resources, out int min, out int max, out int init)
        {
            string unitStr;
            List<int> btnValues;
            // The cast uses as, so a resource that lacks descriptions reaches
            // GetResourceDescription as null.
            IUCResourceDescriptions description = resources as IUCResourceDescriptions;
            CustomPropertyFactory.GetResourceDescription(description, DDKNameLamp, out min, out max, out init, out unitStr, out btnValues);
            Dictionary<string, int> possibleValues = new Dictionary<string, int>
            {
                {"Off", 0},
                {"On", 1},
            };
            // The possible values are built here rather than read from the resource, so changing
            // the lamp states means editing this table.
            return possibleValues;
        }
    }
}
