/*
 * Builds the autosampler's Chromeleon properties and commands for an LC instrument driver on top
 * of a shared default property factory. Nearly every interface member first asks that default
 * factory and only adds autosampler cases: wash mode, on-time injection, pretreatment settings on
 * Plus models, rack temperatures and rack codes. Initialize must run before the other members,
 * because it fixes the model type and the Plus flag that decide which properties exist.
 * CreateCustomConfigProperties stores the configured maximum injection volume. The pretreatment
 * volume limits built later by CreateCustomMethodProperties read that stored value, so config
 * properties must be created before method properties for those limits to apply.
 */
using System;
using System.Collections.Generic;

using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.LCiCustomConverters;
using Calvetix.ChromeleonLCDriver.LCiSeries.Driver.DDKProperties;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;
using Calvetix.ChromeleonLCDriver.LCiSeries.Driver.Properties;
using Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator;
using Calvetix.ChromeleonLCDriver.MethodOperator;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using RinseMode = Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseMode;
using SourceVialMode = Calvetix.LCDriver.CommonData.PretreatData.EnumSourceVialMode;


namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver {
    /// <summary>
    /// オートサンプラのカスタムプロパティを提供するクラスです。
    /// </summary>
    public class CustomPropertyFactoryAutosampler : ICustomPropertyFactory {

        #region Fields
        #region static members
        #region SetableMethodPropertyList
        /// <summary>
        /// UC keys passed to EnableSetProperty in CreateCmCustomProperty; a key that passes becomes
        /// a set property of the Normal type.
        /// </summary>
        private static readonly List<CustomPropertyFactory.CmCustomPropertyData> SetableMethodPropertyList = new List<CustomPropertyFactory.CmCustomPropertyData>(new CustomPropertyFactory.CmCustomPropertyData[]{
            new CustomPropertyFactory.CmCustomPropertyData("CoolerTemperature")
        });
        #endregion SetableMethodPropertyList
        #region SetableBooleanMethodPropertyList
        /// <summary>
        /// Same role as the list above, but keys that pass here become set properties of the
        /// Boolean type, one per rack's temperature-control switch.
        /// </summary>
        private static readonly List<CustomPropertyFactory.CmCustomPropertyData> SetableBooleanMethodPropertyList = new List<CustomPropertyFactory.CmCustomPropertyData>(new CustomPropertyFactory.CmCustomPropertyData[]{
            new CustomPropertyFactory.CmCustomPropertyData("RackL_UseTemperatureControl"),
            new CustomPropertyFactory.CmCustomPropertyData("RackR_UseTemperatureControl")
        });
        #endregion SetableBooleanMethodPropertyList
        /// <summary>
        /// Lower bound of the rack temperature properties, also used as their default value.
        /// </summary>
        private const double MinTemperatureValue = 4.0;
        /// <summary>
        /// Upper bound of the rack temperature properties.
        /// </summary>
        private const double MaxTemperatureValue = 90.0;
        /// <summary>
        /// Number of decimal places shown for the rack temperatures, so values such as 25.5 are
        /// allowed.
        /// </summary>
        private const int DecimalPointTemperatureValue = 1;
        private const string DDKNameRackL_Temperature = "RackL_TempValue";
        private const string DDKNameRackR_Temperature = "RackR_TempValue";
        private const string DDKNameRackL_Code = "RackL_Code";
        private const string DDKNameRackR_Code = "RackR_Code";
        /// <summary>
        /// IsReadOnly reports this ID as read-only even when the default factory does not.
        /// </summary>
        private const string DDKNameRackOrder = "RackOrder";
        private const string DDKNameOnTimeInj = "UseOnTimeInjection";
        /// <summary>
        /// The DDK and UC names of on-time injection are the same text, while wash mode, wash and
        /// rinse below use different DDK and UC names.
        /// </summary>
        private const string UCNameOnTimeInj = "UseOnTimeInjection";
        private const string DDKNameWashMode = "WashMode";
        /// <summary>
        /// UC-side name paired with the DDK name "WashMode"; IsCustomProperty matches on this UC
        /// name.
        /// </summary>
        private const string UCNameWashMode = "RinseMode";
        private const string DDKNameWash = "Wash";
        /// <summary>
        /// UC name given to the rinse command that is created under the DDK name "Wash".
        /// </summary>
        private const string UCNameWash = "Rinse";
        private const string DDKNamePurge = "Purge";
        private const string DDKNameStopInject = "StopInject";
        private const string DDKNamePerformInject = "PerformInject";
        /// <summary>
        /// Maximum text lengths per DDK ID, handed to the default factory by GetPropertyTextLength;
        /// for example "Comment" is limited to 200.
        /// </summary>
        private readonly Dictionary<string, int> DDKTextPropertyMaxLengthMap = new Dictionary<string, int>()
            {
                { "Aspiration", 100 },
                { "Comment", 200 },
                { "RinseSolutionName", 50 }
            };
        #endregion static members

        /// <summary>
        /// Shared factory that every interface member delegates to; this class only adds or
        /// overrides autosampler-specific cases.
        /// </summary>
        private CustomPropertyFactory _default;
        private DriverLogger _logger;
        private UCCreator _creator;
        private CustomPropertyFactory.ModelType _modelType;
        /// <summary>
        /// Starts true and is recomputed by Initialize from the configured model name.
        /// </summary>
        private bool _isPlusModel = true;
        /// <summary>
        /// Stays 0 until CheckConfiguration runs; the pretreatment volume limits fall back to other
        /// maxima while it is 0.
        /// </summary>
        private int _maxInjectionVolume;
        #endregion Fields

        #region Construction
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="updator">CMプロパティの更新通知を行うクラスのインスタンス。</param>
        public CustomPropertyFactoryAutosampler(string packageKey, IPropertyUpdator updator) {
            // The updator is handed only to the default factory.
            _default = new CustomPropertyFactory(updator);
            _creator = new UCCreator(packageKey);
        }
        #endregion Construction

        #region Methods
        #region implements ICustomPropertyFactory
        /// <summary>
        /// カスタムプロパティ作成に必要な情報を提供事前に提供します。
        /// </summary>
        /// <param name="ddk">プロパティに接続するための DDK 本体</param>
        /// <param name="deviceControl">制御クラスのインスタンス</param>
        public void Initialize(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl,
            IDeviceSettings config, List<ICMChannel> cmChannels, DriverLogger logger) {
            // The default factory is initialized first so that later delegated calls have the DDK,
            // device and configuration.
            _default.Initialize(ddk, ddkDevice, deviceControl, config, cmChannels, logger);
            _logger = logger;
            // The model type is derived from the configured model name and drives IsCustomProperty
            // and CreateCustomMethodProperties.
            _modelType = CustomPropertyFactory.GetModelType(config.ModelName);
            // Nine Plus model types are listed; only these get the pretreatment properties.
            _isPlusModel = _modelType == CustomPropertyFactory.ModelType.LC2030Plus ||
                _modelType == CustomPropertyFactory.ModelType.LC2030CPlus ||
                _modelType == CustomPropertyFactory.ModelType.LC2030C3DPlus ||
                _modelType == CustomPropertyFactory.ModelType.LC2030CLTPlus ||
                _modelType == CustomPropertyFactory.ModelType.LC2040CPlus ||
                _modelType == CustomPropertyFactory.ModelType.LC2040C3DPlus ||
                _modelType == CustomPropertyFactory.ModelType.LC2040CLTPlus ||
                _modelType == CustomPropertyFactory.ModelType.LC2040CMTPlus ||
                _modelType == CustomPropertyFactory.ModelType.LC2040C3DMTPlus;
        }

        /// <summary>
        /// カスタムプロパティにモジュールIDを渡します。
        /// </summary>
        /// <returns>モジュールID</returns>
        public ModuleUniqueID GetModuleID() {
            // Delegates directly to the default factory.
            return _default.GetModuleID();
        }

        /// <summary>
        /// DDK ID を渡してツリーのトップ位置のシンボルを渡す。
        /// もしそのIDのシンボルが無ければ nullを渡す。
        /// その時は、パスを含んで渡さなければならない。
        /// 無かったら、nullで、 既存のを活かす。
        /// </summary>
        public ISymbol GetOwnerSymbol(ref string ddkID) {
            // ddkID is passed by reference, so the default factory may rewrite it, for example to
            // a path, and the caller sees that change.
            return _default.GetOwnerSymbol(ref ddkID);
        }


        /// <summary>
        /// UC プロパティのうち、独自に作成したものであるなら、それが特定のカテゴリであるかどうかを判定して返します。
        /// </summary>
        /// <param name="ucID">判定したいUCプロパティのID。</param>
        /// <param name="category">判定したいカテゴリ。</param>
        /// <returns>判定したいカテゴリに属するUCプロパティなら true、そうでなければ false。</returns>
        public bool IsCustomProperty(string ucID, PropertyCategory category) {
            // The default factory's answer wins; the autosampler checks below only add further
            // true cases.
            bool result = _default.IsCustomProperty(ucID, category);
            if (result == true) {
                return result;
            }
            // Wash mode and on-time injection are custom for every model, whatever the category.
            if (ucID == UCNameWashMode || ucID == "UseOnTimeInjection") {
                return true;
            }
            // DelayCorrectionVolume counts as custom only for the LC2040CMT and LC2040C3DMT types,
            // not for their Plus variants.
            if (_modelType == CustomPropertyFactory.ModelType.LC2040CMT ||
                _modelType == CustomPropertyFactory.ModelType.LC2040C3DMT) {
                if (ucID == "DelayCorrectionVolume") {
                    return true;
                }
            }
            // These seven pretreatment IDs match the UC IDs of the properties that
            // CreateCustomMethodProperties adds for Plus models.
            if (_isPlusModel) {
                if (ucID == "Pretreat_Dilution_SourceMode" ||
                    ucID == "Pretreat_Dilution_MixingVolume" ||
                    ucID == "Pretreat_Reagent_SourceMode" ||
                    ucID == "Pretreat_Reagent_MixingVolume" ||
                    ucID == "Pretreat_CoInjection_UseAdvancedSetting" ||
                    ucID == "Pretreat_CoInjection_ReagentVolume" ||
                    ucID == "Pretreat_CoInjection_MixingVolume"
                ) {
                    return true;
                }
            }
            // Any other ID, or a pretreatment ID on a non-Plus model, is not custom.
            return false;
        }

        /// <summary>
        /// 指定したDDK IDのプロパティが読み取り専用なら true、そうでなければ false を返します。
        /// </summary>
        /// <param name="ddkID">読み取り専用かどうかを判定する DDK プロパティの ID。</param>
        /// <returns>DDK プロパティが読み取り専用なら true、そうでなければ false。</returns>
        public bool IsReadOnly(string ddkID) {
            // The default factory's read-only answer is kept; RackOrder is added as read-only on
            // top of it.
            bool result = _default.IsReadOnly(ddkID);
            if (result == true) {
                return result;
            }
            if (ddkID == DDKNameRackOrder) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// UC プロパティのReadnWrite込で、独自に作成したものか,
        /// SetPropertyかどうかを判定して返します。
        /// </summary>
        /// <param name="updator">プロパティ更新通知を送るInterface</param>
        /// <param name="category">判定したいカテゴリ。</param>
        /// <param name="ddkFullKey">判定したいDDKプロパティの完全なキー。</param>
        /// <param name="ucKey">判定したいUCプロパティのキー。</param>
        /// <param name="property">判定したいプロパティデータ。</param>
        /// <param name="logger">プロパティ設定の情報渡し用ロガー</param>
        /// <param name="option">プロパティ作成時のオプション</param>
        /// <returns>CMプロパティのインスタンス。カスタムプロパティでなければnullを返す。</returns>
        public ICMProperty CreateCmCustomProperty(IPropertyUpdator updator, PropertyCategory category,
            string ddkFullKey, string ucKey,
            IProperty property, DriverLogger logger, PropertyOption option = PropertyOption.None) {
            // Filled by EnableSetProperty when a list accepts the key; it then drives the set
            // property instead of the updator argument.
            IDoDirectControlUpdator controller = null;
            // The numeric list is checked before the Boolean list, so a key present in both would
            // become a Normal set property.
            if (CustomPropertyFactory.EnableSetProperty(category, ucKey, SetableMethodPropertyList, out controller)) {
                return _default.CreateCmSetProperty(category, ddkFullKey, ucKey, property, controller, logger,
                    false, option, DoDirectControlData.EnumSetPropertyType.Normal);
            }
            if (CustomPropertyFactory.EnableSetProperty(category, ucKey, SetableBooleanMethodPropertyList, out controller)) {
                return _default.CreateCmSetProperty(category, ddkFullKey, ucKey, property, controller, logger,
                    false, option, DoDirectControlData.EnumSetPropertyType.Boolean);
            }
            // Keys that neither list accepts go to the default factory, which is the only path
            // that uses the updator argument.
            return _default.CreateCmCustomProperty(updator, category, ddkFullKey, ucKey, property, logger, option);
        }

        /// <summary>
        /// 様々なコンフィギュレーション（ディバイス設定）画面に表示されるカスタムプロパティのリストを作成して返します。
        /// ここで作成したプロパティは、ユーザーが Chromeleon のコンフィギュレーション インターフェイス（ディバイスを右クリックしてコンフィギュレーションをクリック）を使用して変更できます。
        /// </summary>
        /// <param name="ucConfigIF">UCが実装したコンフィギュレーションに関するインターフェースを使用して、現在のコンフィギュレーションを取得できます。</param>
        /// <returns>ユーザーが編集可能なカスタムプロパティのリスト。</returns>
        public List<ICMProperty> CreateCustomConfigProperties(IUCConfigIFBase ucConfigIF) {
            // The maximum injection volume is stored before the config properties are built.
            CheckConfiguration(ucConfigIF);
            return _default.CreateCustomConfigProperties(ucConfigIF);
        }

        /// <summary>
        /// Reads the configured maximum injection volume and truncates it to int, so 100.7 becomes
        /// 100; the value 0.0 is passed as the default for when none is found.
        /// </summary>
        private void CheckConfiguration(IUCConfigIFBase ucConfigIF) {
            IUCResourcesProvider resourcesProvider = ucConfigIF as IUCResourcesProvider;
            _maxInjectionVolume = (int)CustomPropertyFactory.GetResourcePropertyDouble(resourcesProvider, PropertyCategory.Config, "MaximumInjectionVolume", 0.0);
        }

        /// <summary>
        /// 様々なメソッド SDとメソッド PP画面に表示されるカスタムプロパティのリストを作成して返します。
        /// ここで作成したプロパティは、メソッドひいてはデータベースに保存されるもので、制御時にシステムにより制御インターフェイス＝ UC へ通知されます。
        /// </summary>
        /// <param name="ucProcessIF">UCが実装したプロセス(メソッド)に関するインターフェースを使用して、現在のメソッドを取得できます。</param>
        /// <returns>メソッドに識別子付きで保存されるカスタムプロパティのリスト。</returns>
        public List<ICMProperty> CreateCustomMethodProperties(IUCProcessIFBase ucProcessIF) {
            // Without a resources provider, no method properties are produced at all.
            IUCResourcesProvider resourcesProvider = ucProcessIF as IUCResourcesProvider;
            if (resourcesProvider == null) {
                return new List<ICMProperty>();
            }

            IUCResources resources = null;
            // Method-category resources are requested here; later steps need them to implement
            // IUCResourceDescriptions.
            string identifier = CustomPropertyFactory.GetUCIdentifierString(PropertyCategory.Method);
            resourcesProvider.GetResourceInterface(identifier, out resources);

            List<ICMProperty> result = new List<ICMProperty>();

            // Wash mode is an integer drop-down whose default is rinsing before and after
            // aspiration; NoRinsing and BeforeAfterAspiration bound the range.
            var washMode = CreatePossibleValuesWashMode();
            result.Add(_default.CreateIntCmProperty(DDKNameWashMode, (int)RinseMode.BeforeAfterAspiration,
                (int)RinseMode.NoRinsing, (int)RinseMode.BeforeAfterAspiration,
                string.Empty, washMode, PropertyCategory.Method, true, true, PropertyOption.None, string.Empty));

            // On-time injection is a Boolean shown as Off or On; it is skipped if the default
            // factory returns null.
            var onTimeInj = _default.CreateBoolCmProperty(resourcesProvider, DDKNameOnTimeInj, UCNameOnTimeInj,
                "Off", "On", PropertyCategory.Method, true);
            if (onTimeInj != null) {
                result.Add(onTimeInj);
            }

            // If the method resources give no descriptions, only wash mode and on-time injection
            // are returned, even on Plus models.
            IUCResourceDescriptions desc = resources as IUCResourceDescriptions;
            if (desc == null) {
                return result;
            }

            if (_isPlusModel) {
                // LC2030 Plus types cap mixing volume at 25; other Plus types use the maximum
                // injection volume minus 5, so 100 gives 95. Before CheckConfiguration has run
                // this is -5, and CreateMixingVolumeProperty then falls back to the resource
                // maximum.
                int maxValue = (_modelType == CustomPropertyFactory.ModelType.LC2030Plus ||
                    _modelType == CustomPropertyFactory.ModelType.LC2030CPlus ||
                    _modelType == CustomPropertyFactory.ModelType.LC2030C3DPlus ||
                    _modelType == CustomPropertyFactory.ModelType.LC2030CLTPlus) ? 25 : _maxInjectionVolume - 5;
                // Each call pairs a UC ID (underscore form) with its DDK ID (dotted form).
                result.Add(CreateMixingVolumeProperty(desc, "Pretreat_Dilution_MixingVolume", "Pretreat_Dilution.MixingVolume", maxValue));
                result.Add(CreateMixingVolumeProperty(desc, "Pretreat_Reagent_MixingVolume", "Pretreat_Reagent.MixingVolume", maxValue));
                result.Add(CreateCoInjMixingVolumeProperty(desc));
                result.Add(CreateSourceMode("Pretreat_Dilution.SourceVial", "Pretreat_Dilution_SourceMode"));
                result.Add(CreateSourceMode("Pretreat_Reagent.SourceVial", "Pretreat_Reagent_SourceMode"));
                result.Add(CreateAdvancedSetting());
                // These seven additions match the Plus-only pretreatment IDs that IsCustomProperty
                // reports as custom.
                result.Add(CreatePretreatCoInjectionReagentVolume(desc));
            }
            return result;
        }

        /// <summary>
        /// Builds a two-choice drop-down, Auto or SpecifyVial, with Auto as the default, and links
        /// the DDK ID to the UC ID through a writable method property.
        /// </summary>
        private CMMethodProperty CreateSourceMode(string ddkID, string ucID) {
            var items = new Dictionary<string, int>();
            items["Auto"] = (int)SourceVialMode.Auto;
            items["SpecifyVial"] = (int)SourceVialMode.SpecifyVial;
            // The arguments are default, minimum and maximum, so the range runs from Auto to
            // SpecifyVial.
            var iProp = _default.CreateIntProperty(ddkID, (int)SourceVialMode.Auto, (int)SourceVialMode.Auto, (int)SourceVialMode.SpecifyVial, string.Empty, items, true);
            // Marked writable so the value can be edited in the method.
            iProp.Writeable = true;
            return new CMMethodProperty(ddkID, iProp, ucID, _logger);
        }

        /// <summary>
        /// Links the DDK ID "Pretreat_CoInjection.Mode" to the UC ID
        /// "Pretreat_CoInjection_UseAdvancedSetting" as a Simple/Advanced drop-down with Simple as
        /// the default.
        /// </summary>
        private CMMethodProperty CreateAdvancedSetting() {
            var items = new Dictionary<string, int>();
            items["Simple"] = (int)CoInjectionMode.Simple;
            items["Advanced"] = (int)CoInjectionMode.Advanced;
            var iProp = _default.CreateIntProperty("Pretreat_CoInjection.Mode", (int)CoInjectionMode.Simple, (int)CoInjectionMode.Simple, (int)CoInjectionMode.Advanced, string.Empty, items, true);
            iProp.Writeable = true;
            return new CMMethodProperty("Pretreat_CoInjection.Mode", iProp, "Pretreat_CoInjection_UseAdvancedSetting", _logger);
        }

        /// <summary>
        /// Takes minimum, maximum, precision and unit from the UC resource description of ucID,
        /// then replaces the maximum with maxVolume when that is positive.
        /// </summary>
        private ICMProperty CreateMixingVolumeProperty(IUCResourceDescriptions descriptions, string ucID, string ddkID, int maxVolume) {
            int min, max, prec;
            string unit;
            List<int> list;
            CustomPropertyFactory.GetResourceDescription(descriptions, ucID, out min, out max, out prec, out unit, out list);

            // For example, maxVolume 25 gives a maximum of 25, while maxVolume -5 keeps the
            // resource's own maximum.
            var curMax = maxVolume > 0 ? maxVolume : max;
            var symbol = _default.CreateIntProperty(ddkID, prec, min, curMax, unit, null, false);
            symbol.Writeable = true;
            var result = new CMMethodProperty(ddkID, symbol, ucID, _logger);
            return result;
        }

        /// <summary>
        /// Builds the co-injection mixing volume as a double property using the resource
        /// description's range, default, unit and precision.
        /// </summary>
        private ICMProperty CreateCoInjMixingVolumeProperty(IUCResourceDescriptions descriptions) {
            string ucID = "Pretreat_CoInjection_MixingVolume";
            string ddkID = "Pretreat_CoInjection.MixingVolume";
            double min, max, defaultValue;
            int precision;
            string unit;
            List<double> list;
            CustomPropertyFactory.GetResourceDescription(descriptions, ucID, out min, out max, out defaultValue, out unit, out precision, out list);

            // The maximum injection volume minus 5 replaces the resource maximum only when
            // positive; for example 50 gives 45, while 0 before configuration keeps the resource
            // maximum.
            var maxByModel = _maxInjectionVolume - 5;
            var curMax = maxByModel > 0 ? maxByModel : max;
            var symbol = _default.CreateDoubleProperty(ddkID, defaultValue, precision, min, curMax, unit, null, false);
            symbol.Writeable = true;
            var result = new CMMethodProperty(ddkID, symbol, ucID, _logger);
            return result;
        }

        /// <summary>
        /// Reagent volume for co-injection; the named choice SameAsSample maps to -0.1, which is
        /// also the lower bound.
        /// </summary>
        private ICMProperty CreatePretreatCoInjectionReagentVolume(IUCResourceDescriptions descriptions) {
            var items = new Dictionary<string, double>();
            items["SameAsSample"] = -0.1;
            // With a maximum injection volume of 50 the limit is 45; below 5, including the
            // unconfigured 0, there is no practical upper limit.
            var max = _maxInjectionVolume < 5 ? int.MaxValue : _maxInjectionVolume - 5;
            // The default is 1.0 µL with one decimal place.
            var result = _default.CreateDoubleProperty("Pretreat_CoInjection.ReagentVolume", 1.0, 1, -0.1, max, "µL", items, false);
            result.Writeable = true;
            return new CMMethodProperty("Pretreat_CoInjection.ReagentVolume", result, "Pretreat_CoInjection_ReagentVolume", _logger);

        }

        /// <summary>
        /// Chromeleon のステータス インターフェイス（デバイスを右クリックしてステータスをクリック）を使用して取得可能なカスタムプロパティを作成して返します。
        /// バイナリ形式のカスタムステータスなどを取り扱う必要がある場合、通信ドライバ経由では不可能なため、CMへ独自にアクセス権を与えたカスタムプロパティを提供して使用できるようにします。
        /// 大量の通信が発生するため頻繁に使用しないでください。
        /// </summary>
        /// <param name="ucControlIF">UCが実装したステータスに関するインターフェースを使用して、現在のステータスを取得できます。</param>
        /// <returns>ユーザーが取得できるカスタムステータスのリスト。</returns>
        public List<ICMProperty> CreateCustomStatusProperties(IUCControlIFBase ucControlIF) {
            // Delegates directly to the default factory.
            return _default.CreateCustomStatusProperties(ucControlIF);
        }

        /// <summary>
        /// Unified Chromatography System インターフェイスを使用して取得可能なカスタムプロパティを作成して返します。
        /// </summary>
        /// <param name="ucUnifiedControlIF">UCが実装したUnified Chromatography Systemインターフェイスを使用して、現在のリソース時刻情報を取得できます。</param>
        /// <returns>ユーザーが取得できるカスタムステータスのリスト。</returns>
        public List<ICMProperty> CreateCustomStatusProperties(IUCUnifiedControlIFBase ucUnifiedControlIF) {
            // Without a unified-control resources provider, no status properties are returned.
            IUCUnifiedControlResourcesProvider resourcesProvider = ucUnifiedControlIF as IUCUnifiedControlResourcesProvider;
            if (resourcesProvider == null) {
                return new List<ICMProperty>();
            }

            IUCResources resources = null;
            string identifier = CustomPropertyFactory.GetUCIdentifierString(PropertyCategory.Config);
            // Config resources are looked up for this device's order within the system.
            resourcesProvider.GetResourceInterface(this.GetModuleID().GetDeviceOrder(), identifier, out resources);
            // 特定のトレイのみ操作できないものに対する対応のため、温度調整可能モデルかを判定する
            bool isSpecialModel = false;
            if (resources != null) {
                IUCKeyValue resource;
                resources.GetResourceProperty("ModelName", out resource);
                IUCKeyValueString mdlName = resource as IUCKeyValueString;
                if (mdlName != null) {
                    // Only a model name starting with LC-2030C or LC-2040C gets the two rack
                    // temperature properties; for example "LC-2040C 3D Plus" matches and "LC-2030"
                    // does not.
                    if (mdlName.Value.StartsWith("LC-2030C") || mdlName.Value.StartsWith("LC-2040C")) {
                        isSpecialModel = true;
                    }
                }
            }
            List<ICMProperty> result = new List<ICMProperty>();
            // Temperatures are added before rack codes, so their order in the list depends on the
            // model.
            if (isSpecialModel == true) {
                result.Add(CreateCmTemperatureValue(DDKNameRackL_Temperature, "RackL_Temperature"));
                result.Add(CreateCmTemperatureValue(DDKNameRackR_Temperature, "RackR_Temperature"));
            }
            // Rack codes are added for every model; each DDK name also serves as its status node
            // name.
            result.Add(CreateCmRackCode(DDKNameRackL_Code, DDKNameRackL_Code));
            result.Add(CreateCmRackCode(DDKNameRackR_Code, DDKNameRackR_Code));
            return result;
        }

        /// <summary>
        /// Chromeleon のコマンド インターフェイス（デバイスを右クリックしてコマンドをクリック）を使用して実行可能なカスタムプロパティを作成して返します。
        /// このプロパティでは値の取り扱いはないが、Chromeleon 側でイベント通知を受けこれを制御できます。
        /// </summary>
        /// <returns>ユーザーが実行できるカスタムコマンドのリスト。</returns>
        public List<ICMProperty> CreateCustomCommand() {
            // Each command is added only if the default factory created it, so the list may hold
            // fewer than four.
            List<ICMProperty> result = new List<ICMProperty>();
            // The wash command is built as a rinse command under the UC name "Rinse".
            var wash = _default.CreateCmRinseCommand(DDKNameWash, UCNameWash);
            if (wash != null) {  
                result.Add(wash);
            }
            // Purge, StopInject and PerformInject are plain commands with empty second and third
            // arguments.
            var purge = _default.CreateCmCommand(DDKNamePurge, string.Empty, string.Empty);
            if (purge != null) {
                result.Add(purge);
            }
            var stop = _default.CreateCmCommand(DDKNameStopInject, string.Empty, string.Empty);
            if (stop != null) {
                result.Add(stop);
            }
            var perform = _default.CreateCmCommand(DDKNamePerformInject, string.Empty, string.Empty);
            if (perform != null) {
                result.Add(perform);
            }
            return result;
        }

        /// <summary>
        /// 様々な画面に表示されるカスタムプロパティのリストを作成して返します。
        /// TrueResult-PB以外の、メソッド ウィザードでユーザーが表示設定しない限り、表示されないプロパティです。
        /// </summary>
        /// <returns>様々な画面で表示されるカスタムプロパティのリスト。</returns>
        public List<ICMProperty> CreateOptionalProperties() {
            // Delegates directly to the default factory.
            return _default.CreateOptionalProperties();
        }

        /// <summary>ドライバークラスからドライバ初期化タイミングでCMチャンネル設定する際に
        /// このファクトリクラスを介して、初期化完了を通知する
        /// </summary>
        public void UpdateChannelDevice() {
        }

        /// <summary>
        /// テキスト似合わせメソッドを介して、プロパティ情報からテキスト長を取得するテキストの長さ制限を返す。
        /// </summary>
        /// <param name="ddkID">問い合わせDDKID</param>
        /// <returns>文字列テキスト最大長</returns>
        public int GetPropertyTextLength(string ddkID) {
            // Passes this class's length map so that Aspiration, Comment and RinseSolutionName get
            // 100, 200 and 50.
            return _default.GetPropertyTextLength(ddkID, DDKTextPropertyMaxLengthMap);
        }

        #endregion implements ICustomPropertyFactory

        /// <summary>
        /// Builds a read-back rack temperature from 4.0 to 90.0 with one decimal and a degree unit,
        /// then wraps it so its value is parsed from the status node through the device control.
        /// </summary>
        private ICMProperty CreateCmTemperatureValue(string ddkName, string statusNode) {
            IDoubleProperty ddkProperty = _default.CreateDoubleProperty(ddkName, MinTemperatureValue,
                DecimalPointTemperatureValue, MinTemperatureValue, MaxTemperatureValue, Properties.Resources.UnitDegree, null, false);
            // If the double property cannot be created, null is returned instead of a wrapper.
            if (ddkProperty == null) {
                return null;
            }

            CMParseXmlProperty prop = new CMParseXmlProperty(_default.DeviceControl, ddkName, statusNode, ddkProperty, _logger);
            return prop;
        }

        /// <summary>
        /// Builds a rack code drop-down whose value is read from the status node through the device
        /// control.
        /// </summary>
        private ICMProperty CreateCmRackCode(string ddkName, string statusNode) {
            int min;
            int max;
            // Fills min and max from the list of possible values, here 81 and 87.
            var items = CreatePossibleValuesRackCode(out min, out max);

            // minとして Invalidを入れることはドライバでは出来ない、最初の値を初期値としてロード時にセットする
            IIntProperty ddkProperty = _default.CreateIntProperty(ddkName, min, min, max, string.Empty, items, true);
            // If the int property cannot be created, null is returned instead of a wrapper.
            if (ddkProperty == null) {
                return null;
            }

            CMParseXmlProperty prop = new CMParseXmlProperty(_default.DeviceControl, ddkName, statusNode, ddkProperty, _logger);
            return prop;
        }

        /// <summary>
        /// ドロップダウンのプロパティの値一覧を作成して返します。
        /// </summary>
        /// <param name="min">レンジする値の範囲の最小値。</param>
        /// <param name="max">レンジする値の範囲の最大値。</param>
        /// <returns>ドロップダウンのプロパティの値と表示文字列を対応付けた辞書。</returns>
        private static Dictionary<string, int> CreatePossibleValuesRackCode(out int min, out int max) {
            // Seven rack codes fill the whole range 81 to 87 with no gaps, so the minimum 81
            // doubles as the initial value.
            Dictionary<string, int> items = new Dictionary<string, int>();

            items["MTP_96"] = 84;
            items["DWP_96"] = 86;
            items["Vial_1p5mL"] = 83;
            items["MTP_384"] = 85;
            items["DWP_384"] = 87;
            items["Vial_1mL"] = 81;
            items["Vial_4mL"] = 82;

            min = 81;
            max = 87;

            return items;
        }

        /// <summary>
        /// Gives the four wash-mode drop-down entries, named for rinsing never, before, after, or
        /// before and after aspiration.
        /// </summary>
        private static Dictionary<string, int> CreatePossibleValuesWashMode() {
            Dictionary<string, int> items = new Dictionary<string, int>();

            items["No_rinsing"] = (int)RinseMode.NoRinsing;
            items["Before_aspiration"] = (int)RinseMode.BeforeAspiration;
            items["After_aspiration"] = (int)RinseMode.AfterAspiration;
            items["Before_and_after_aspiration"] = (int)RinseMode.BeforeAfterAspiration;

            return items;
        }
        #endregion Methods
    }
}
