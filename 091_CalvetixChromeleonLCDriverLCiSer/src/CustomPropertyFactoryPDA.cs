/*
 * Builds the PDA detector's custom Chromeleon properties by wrapping a default
 * CustomPropertyFactory and passing most calls straight to it. Initialize must run first, because
 * it hands the DDK objects to the default factory and stores the logger that every PDA-specific
 * property is built with. CreateCmCustomProperty sends the keys in the two static settable lists
 * to set-type properties and stores the cell-temperature updator. CreateTempCtrlProperty later
 * reads that stored updator. CreateCustomMethodProperties adds the PDA method properties
 * (temperature control, data collection rate, response, slit width, polarity and two output
 * ranges) and leaves config, status and command properties to the default factory.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.MethodOperator;

using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Calvetix.ChromeleonLCDriver.LCiSeries.Driver.Properties;
using Calvetix.ChromeleonLCDriver.LCiSeries.Driver.DDKProperties;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    /// <summary>
    /// PDA向けのカスタムプロパティを生成する機能を提供するクラス
    /// </summary>
    public class CustomPropertyFactoryPDA : ICustomPropertyFactory
    {
        #region 定数

        #region 温調設定値: (UC,DDK,CM)

        // 温度設定値
        private const string UCNameCellTemperature = "CellTemperature";
        // 温調可否
        private const string UCNameTempCtrl = "UseTemperatureControl";
        /// <summary>
        /// DDK identifier of the temperature-control on/off property built by
        /// CreateTempCtrlProperty; its UC counterpart is UCNameTempCtrl.
        /// </summary>
        private const string DDKNameTempCtrl = "TempCtrl";
        //データ取得周期
        private const string UCNameSamplingPeriod = "SamplingPeriod";
        //分解能
        private const string DDKNameSlitWidth = "SlitWidth";
        private const string UCNameSlitWidth = "SlitWidth";

        #endregion 

        #region 検出器設定値: (UC,DDK,CM)
        // ダイナミックレンジ
        private const string DDKNameOutputRange = "Analog_{0}.OutputRange";
        /// <summary>
        /// Format pattern filled with a channel number, for example "1" gives
        /// "WavelengthSettingAnalog_Ch1.OutputRange"; IsCustomProperty claims the Ch1 and Ch2
        /// forms.
        /// </summary>
        private const string UCNameOutputRange = "WavelengthSettingAnalog_Ch{0}.OutputRange";
        #endregion


        #region Settable property lists.

        /// <summary>
        /// 設定可能なメソッドプロパティリスト
        /// </summary>
        private static readonly List<CustomPropertyFactory.CmCustomPropertyData> SetableMethodPropertyList = new List<CustomPropertyFactory.CmCustomPropertyData>(new CustomPropertyFactory.CmCustomPropertyData[] {
            new CustomPropertyFactory.CmCustomPropertyData("CellTemperature", new DoDirectControlTempUpdator("CellTemperature", "UseTemperatureControl", "CellTemperature", "UseTemperatureControl", true)),
            new CustomPropertyFactory.CmCustomPropertyData("Lamp"),
        });

        /// <summary>
        /// 設定可能な真偽値メソッドプロパティリスト
        /// </summary>
        private static readonly List<CustomPropertyFactory.CmCustomPropertyData> SetableBooleanMethodPropertyList = new List<CustomPropertyFactory.CmCustomPropertyData>(new CustomPropertyFactory.CmCustomPropertyData[] {
            new CustomPropertyFactory.CmCustomPropertyData("UseTemperatureControl"),
        });
        #endregion Settable property lists.

        #endregion


        #region フィールド

        /// <summary>
        /// Holds the default factory that every interface method delegates to, either wholly or as
        /// the fallback after the PDA checks.
        /// </summary>
        private CustomPropertyFactory _default;
        /// <summary>
        /// Set only in Initialize; until then the PDA-specific properties would receive a null
        /// logger.
        /// </summary>
        private DriverLogger _logger;
        private UCCreator _creator;

        /// <summary>
        /// Updator for "CellTemperature", captured in CreateCmCustomProperty. It is null until that
        /// key has been processed. The list entry is static, so every factory instance captures the
        /// same updator object.
        /// </summary>
        private IDoDirectControlUpdator _temperatureUpdator;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomPropertyFactoryPDA(string packageKey, IPropertyUpdator updator)
        {
            // The same updator is given to the default factory, which later uses it for the
            // standard custom properties.
            this._default = new CustomPropertyFactory(updator);
            this._creator = new UCCreator(packageKey);
        }

        #endregion

        #region インターフェース メソッド

        /// <summary>
        /// Must come before any Create call, because the default factory and the PDA builders
        /// depend on what is passed here.
        /// </summary>
        public void Initialize(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, IDeviceSettings config, List<ICMChannel> cmChannels, DriverLogger logger)
        {
            this._default.Initialize(ddk, ddkDevice, deviceControl, config, cmChannels, logger);
            this._logger = logger;
        }

        public ModuleUniqueID GetModuleID()
        {
            return this._default.GetModuleID();
        }

        /// <summary>
        /// Because ddkID is passed by ref, the default factory can change the caller's identifier
        /// along with returning the owner symbol.
        /// </summary>
        public ISymbol GetOwnerSymbol(ref string ddkID)
        {
            return this._default.GetOwnerSymbol(ref ddkID);
        }

        /// <summary>
        /// Returns true if the default factory claims the key, or if the key is one of five PDA
        /// keys: "SlitWidth", "UseTemperatureControl", "SamplingPeriod", or the Ch1 or Ch2
        /// output-range names.
        /// </summary>
        public bool IsCustomProperty(string ucID, PropertyCategory category)
        {
            // 標準のカスタムプロパティを判定する。
            bool result = this._default.IsCustomProperty(ucID, category);
            if (result == true)
            {
                return result;
            }

            // 検出器毎に可変のカスタムプロパティを判定する。
            string ucNameOutputRangeCh1 = string.Format(UCNameOutputRange, "1");
            string ucNameOutputRangeCh2 = string.Format(UCNameOutputRange, "2");
            if (ucID == DDKNameSlitWidth || ucID == UCNameTempCtrl || ucID == UCNameSamplingPeriod  ||
                ucID == ucNameOutputRangeCh1 || ucID == ucNameOutputRangeCh2)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The PDA adds no read-only properties, so the result is exactly the default factory's
        /// answer.
        /// </summary>
        public bool IsReadOnly(string ddkID)
        {
            // 標準のリードオンリープロパティを判定する。
            bool result = this._default.IsReadOnly(ddkID);
            if (result == true)
            {
                return result;
            }

            // 検出器毎に可変のリードオンリープロパティを判定する。
            return false;
        }

        /// <summary>
        /// Keys are checked in a fixed order: first the numeric settable list, then the boolean
        /// settable list, then the default factory. A key found in the first list never reaches the
        /// boolean check.
        /// </summary>
        public ICMProperty CreateCmCustomProperty(IPropertyUpdator updator, PropertyCategory category, string ddkFullKey, string ucKey, IProperty property, DriverLogger logger, PropertyOption option = default(PropertyOption))
        {
            // Set 系を含むプロパティを判定（PDA固有）
            IDoDirectControlUpdator ddkUpdator;
            // EnableSetProperty reports the matching list entry's updator through ddkUpdator. For
            // "Lamp" no updator is supplied in the list entry.
            if (CustomPropertyFactory.EnableSetProperty(category, ucKey, SetableMethodPropertyList, out ddkUpdator) == true)
            {
                if (ucKey == UCNameCellTemperature)
                {
                    // Stored so that the TempCtrl action built in CreateTempCtrlProperty can read
                    // the most recent temperature value.
                    this._temperatureUpdator = ddkUpdator;
                }
                return this._default.CreateCmSetProperty(category, ddkFullKey, ucKey, property, ddkUpdator, logger, false, option, DoDirectControlData.EnumSetPropertyType.Normal);
            }
            // Only "UseTemperatureControl" matches here, and it becomes a Boolean-type set
            // property instead of a Normal one.
            if (CustomPropertyFactory.EnableSetProperty(category, ucKey, SetableBooleanMethodPropertyList, out ddkUpdator) == true)
            {
                return this._default.CreateCmSetProperty(category, ddkFullKey, ucKey, property, ddkUpdator, logger, false, option, DoDirectControlData.EnumSetPropertyType.Boolean);
            }

            // 標準
            return this._default.CreateCmCustomProperty(updator, category, ddkFullKey, ucKey, property, logger, option);
        }

        public List<ICMProperty> CreateCustomConfigProperties(IUCConfigIFBase ucConfigIF)
        {
            return this._default.CreateCustomConfigProperties(ucConfigIF);
        }

        /// <summary>
        /// A process interface that does not also implement IUCResourcesProvider produces an empty
        /// list, so no PDA method properties are added for it.
        /// </summary>
        public List<ICMProperty> CreateCustomMethodProperties(IUCProcessIFBase ucProcessIF)
        {
            // PDA固有の処理//
            IUCResourcesProvider resourcesProvider = ucProcessIF as IUCResourcesProvider;
            if (resourcesProvider == null)
            {
                return new List<ICMProperty>();
            }
            IUCResources ucResources = null;
            string identifier = CustomPropertyFactory.GetUCIdentifierString(PropertyCategory.Method);
            // The method-category resources fetched here are used only for the detector polarity
            // property from the default factory.
            resourcesProvider.GetResourceInterface(identifier, out ucResources);

            // CreateTempCtrlProperty is the first entry, so its action sees whatever
            // _temperatureUpdator holds when this method is called.
            List<ICMProperty> methodPropertyList = new List<ICMProperty>()
            {               
                this.CreateTempCtrlProperty(),    
                this.CreatePDADataCollectionRate("Data_Collection_Rate"),
                this.CreatePDADetectorResponse(),
                this.CreatePDADetectorSlitWidth(),     //「SlitWidth」
                this._default.CreateDetectorPolarity(ucResources)
            };

            // ドライバー定義の Wavelength.OutputRange の置き換え(ドライバーから見ると alias定義)
            methodPropertyList.AddRange(this.CreatePDADetectorOutputRange()); // PDA

            return methodPropertyList;
        }
        
        public List<ICMProperty> CreateCustomStatusProperties(IUCControlIFBase ucControlIF)
        {
            return this._default.CreateCustomStatusProperties(ucControlIF);
        }
        
        public List<ICMProperty> CreateCustomStatusProperties(IUCUnifiedControlIFBase ucUnifiedControlIF)
        {
            return this._default.CreateCustomStatusProperties(ucUnifiedControlIF);
        }

        public List<ICMProperty> CreateCustomCommand()
        {
            return this._default.CreateCustomCommand();
        }

        public List<ICMProperty> CreateOptionalProperties()
        {
            return this._default.CreateOptionalProperties();
        }

        /// <summary>
        /// Refreshes the help text of ten channels: eight signal channels, the reference channel
        /// and the spectrum channel.
        /// </summary>
        public void UpdateChannelDevice()
        {
            this._default.UpdateChannelHelpText("Signal1");
            this._default.UpdateChannelHelpText("Signal2");
            this._default.UpdateChannelHelpText("Signal3");
            this._default.UpdateChannelHelpText("Signal4");
            this._default.UpdateChannelHelpText("Signal5");
            this._default.UpdateChannelHelpText("Signal6");
            this._default.UpdateChannelHelpText("Signal7");
            this._default.UpdateChannelHelpText("Signal8");
            this._default.UpdateChannelHelpText("Reference");
            this._default.UpdateChannelHelpText("Spectrum");
        }

        public int GetPropertyTextLength(string ddkID)
        {
            return this._default.GetPropertyTextLength(ddkID);
        }

        #endregion

        #region プライベート メソッド

        /// <summary>
        /// 従来の「Data_Collection_Rate」プロパティCMを作成する。（PDA固有)
        /// </summary>
        /// <param name="ddkID">
        /// カスタムプロパティのキー値。
        /// </param>
        /// <returns>
        /// 生成した CMプロパティする。
        /// </returns>
        private ICMProperty CreatePDADataCollectionRate(string ddkID)
        {
            // The key uses "p" for the decimal point, so "12p5Hz" stands for 12.5 Hz and maps to
            // an 80 ms period.
            Dictionary<string, int> possibleValues = CreatePDADataCollectionRatePossibleValues();
            // The numbers 10, 10 and 2000 match the table, whose periods run from 10 ms at 100 Hz
            // to 2000 ms at 0.5 Hz.
            IIntProperty samplingPeriodProperty = this._default.CreateIntProperty(ddkID, 10, 10, 2000, "", possibleValues, true);
            // The property is made writable so the rate can be set from a method.
            samplingPeriodProperty.Writeable = true;

            return new CMMethodProperty(samplingPeriodProperty.Name, samplingPeriodProperty, string.Empty, this._logger);
        }

        /// <summary>
        /// 従来の「Data_Collection_Rate」プロパティの可能な値を返す。 (PDA固有)
        /// </summary>
        /// <returns>
        /// HD表示を表すキーと周期 [1000ms/Hz] で構成されるハッシュを返す。
        /// </returns>
        private static Dictionary<string, int> CreatePDADataCollectionRatePossibleValues()
        {
            // 分解能 [Hz] と周期 [ms] の換算は、1000/Hz で求めた値を切り下げて、
            // ms 単位の整数として算出する。
            Dictionary<string, int> result = new Dictionary<string, int>()
            {
                { "100Hz",  10 },          // 1000/100             = 10
                { "40Hz",   25 },          // 1000/40              = 25
                { "12p5Hz",      80 },     // 1000/12.5            = 80
                { "6p25Hz",      160 },    // 1000/6.25            = 160
                { "4p1667Hz",    240 },    // 1000/4.1667          = 240
                { "3p125Hz",     320 },    // 1000/3.125           = 320
                { "1p5625Hz",    640 },    // 1000/1.56250         = 640
                { "0p78125Hz",   1280 },   // 1000/0.78125         = 1280
                { "0p5Hz",       2000 }    // 1000/0.5 = 2000ms    = 2000
            };

            // Nine entries, ordered from the shortest period to the longest. The keys are the
            // display names and the values are periods in ms.
            return result;
        }

        /// <summary>
        /// 従来の「Detector_Response」プロパティCMを作成する。（PDA固有）
        /// </summary>
        /// <returns>
        /// 生成した CMプロパティする。
        /// </returns>
        private ICMProperty CreatePDADetectorResponse()
        {
            int min = 0;
            int max = 0;
            int init = 0;
            bool isNamedValueOnly = false;

            // The out values fix the limits: min 1 (No_Filter), max 2000, initial value 2 (Fast),
            // with the unit set to ms.
            Dictionary<string, int> possibleValues = CreatePDADetectorResponsePossibleValues(out min, out max, out init, out isNamedValueOnly);
            return this._default.CreateDetectorResponse(min, max, init, Properties.Resources.UnitMs, possibleValues, isNamedValueOnly);
        }

        /// <summary>
        /// 従来の「Detector_Response」プロパティの可能な値を名前（キー）と整数値の Hash にして返す。 (PDA固有)
        /// </summary>
        /// <param name="min">
        /// 数値の最小値を格納するオブジェクト。 
        /// </param>
        /// <param name="max">
        /// 数値の最大値を格納するオブジェクト。 
        /// </param>
        /// <param name="init">
        /// 数値の初期値を格納するオブジェクト。 
        /// </param>
        /// <param name="isNamedValueOnly">
        /// VALIDVALUES に名前キーを与えて数値としての直接設定を拒否する場合は真。それ以外は偽。 
        /// </param>
        /// <returns>
        /// 迅速性（応答）プロパティの可能値。キー（表示名）と整数値で構成されるハッシュ。 
        /// </returns>
        private static Dictionary<string, int> CreatePDADetectorResponsePossibleValues(out int min, out int max, out int init, out bool isNamedValueOnly)
        {
            // The named levels are 1 to 4. Because isNamedValueOnly is false, numbers from 5 up to
            // 2000 can also be set directly.
            Dictionary<string, int> result = new Dictionary<string, int>();
            result["No_Filter"] = 1;
            result["Fast"] = 2;
            result["Standard"] = 3;
            result["Slow"] = 4;

            // min and init are read back from the dictionary, so renumbering a named level also
            // moves these limits.
            min = result["No_Filter"];
            max = 2000;
            init = result["Fast"];
            isNamedValueOnly = false;

            return result;
        }

        /// <summary>
        /// 「SlitWidth」プロパティCMを作成する。（PDA固有）
        /// </summary>
        /// <returns>
        /// 生成した CMプロパティする。
        /// </returns>
        private ICMProperty CreatePDADetectorSlitWidth()
        {
            Dictionary<string, int> possibleValues = CreatePDASlitWidthPossibleValues();
            // Initial value 1 with range 0 to 1 matches the two entries of the table, so the
            // default is the "8p0" entry.
            IIntProperty slitWidthProperty = this._default.CreateIntProperty(DDKNameSlitWidth, 1, 0, 1, string.Empty, possibleValues, true);
            slitWidthProperty.Writeable = true;

            return new CMMethodProperty(slitWidthProperty.Name, slitWidthProperty, string.Empty, this._logger);
        }

        /// <summary>
        /// 「SlitWidth」プロパティの可能な値を返す。
        /// </summary>
        /// <returns>
        /// 帯域幅を表すキーと値で構成されるハッシュ（キーは帯域幅（単位：nm） 、値が帯域幅（単位値））を返す。
        /// </returns>
        private static Dictionary<string, int> CreatePDASlitWidthPossibleValues()
        {
            // Keys are bandwidths written with "p" for the decimal point, for example "1p2" stands
            // for 1.2 nm. The values 0 and 1 are the codes that get stored.
            return new Dictionary<string, int>()
            {
                { "1p2", 0 },
                { "8p0", 1 },
            };
        }

        /// <summary>
        /// 「Detector_OutputRange」プロパティCMを作成する。（PDA固有）
        /// </summary>
        /// <returns>
        /// 生成したCMプロパティを格納したリスト。
        /// </returns>
        private List<ICMProperty> CreatePDADetectorOutputRange()
        {
            List<ICMProperty> ddkIDandProperty = new List<ICMProperty>();

            // Channel 1 gives "Analog_1.OutputRange". These DDK names take the place of the
            // driver's own output-range definition for the two analog channels.
            string ddkIDCh1 = string.Format(DDKNameOutputRange, "1");
            string ddkIDCh2 = string.Format(DDKNameOutputRange, "2");

            Dictionary<string, int> possibleValues = CreatePDAOutputRangePossibleValues();
            // Initial value 2 ("1p0") within the range 1 to 6. Both channels share the same
            // possibleValues dictionary object.
            IIntProperty outputRangeProperty = this._default.CreateIntProperty(ddkIDCh1, 2, 1, 6, "AU/V", possibleValues, true);
            outputRangeProperty.Writeable = true;
            ddkIDandProperty.Add(new CMMethodProperty(ddkIDCh1, outputRangeProperty, string.Empty, this._logger));

            // A separate IIntProperty is created for channel 2, so the two channels can be set
            // independently.
            outputRangeProperty = this._default.CreateIntProperty(ddkIDCh2, 2, 1, 6, "AU/V", possibleValues, true);
            outputRangeProperty.Writeable = true;
            ddkIDandProperty.Add(new CMMethodProperty(ddkIDCh2, outputRangeProperty, string.Empty, this._logger));

            return ddkIDandProperty;
        }

        /// <summary>
        /// 「Detector_OutputRange」プロパティの可能な値を返す。
        /// </summary>
        /// <returns>
        /// Dynamic Range を表すキー（単位AU/V）と値で構成されるハッシュ（キーは AU/V単位値文字列、値が整数値）を返す。
        /// </returns>
        private static Dictionary<string, int> CreatePDAOutputRangePossibleValues()
        {
            // The codes do not follow the order of the AU/V values. For example, 1.25 AU/V is 5
            // and 2.0 AU/V is 3, so a value must be looked up by key rather than inferred from its
            // position.
            return new Dictionary<string, int>()
            {
                { "0p5", 1 },
                { "1p0", 2 },
                { "1p25", 5 },
                { "2p0", 3 },
                { "2p5", 6 },
                { "4p0", 4 },
            };
        }

        private ICMProperty CreateTempCtrlProperty()
        {
            // Maps the boolean state to its display label. The action uses it, and the false entry
            // also supplies the initial title.
            Dictionary<bool, string> possibleValue = new Dictionary<bool, string>()
            {
                { false, CMDriver.Properties.Resources.DefaultFalseLabel },
                { true, CMDriver.Properties.Resources.DefaultTrueLabel },
            };
            // The boolean property is registered under the DDK name "TempCtrl" with the default
            // Off and On labels and is made writable.
            IIntProperty prop = this._default.CreateBoolProperty(DDKNameTempCtrl, CMDriver.Properties.Resources.DefaultFalseLabel, CMDriver.Properties.Resources.DefaultTrueLabel, true);
            prop.Writeable = true;

            // The temperature action reads the recent value through _temperatureUpdator, which is
            // assigned only when CreateCmCustomProperty has handled the "CellTemperature" key. If
            // this runs first, the field is still null, and the cast also yields null when the
            // stored updator does not implement IDoDirectControlRecentDoubleValueAcquirable.
            ISetPropertyAction action = new DoDirectControlPDATempCtrlAction(possibleValue, DDKNameTempCtrl, this._default.DeviceControl, this._logger, this._temperatureUpdator as IDoDirectControlRecentDoubleValueAcquirable);
            // The preflight action is built with false and runs against the same device control as
            // the main action.
            PreflightDoDirectControlAction preAction = new PreflightDoDirectControlAction(this._default.DeviceControl, this._logger, false);
            string title = possibleValue[false];    // 温調タイトルは、明示的な OFF (="Off") で初期化
            // This updator is tied to the UC name "UseTemperatureControl" and uses the Normal set
            // type, not the Boolean type used for the same key in CreateCmCustomProperty.
            IDoDirectControlUpdator ductdcr = new DoDirectControlUpdator(UCNameTempCtrl, "", DoDirectControlData.EnumSetPropertyType.Normal, false);

            // Combines the property, the action, the preflight action and the updator into one
            // method-category property for "TempCtrl".
            return new DoDirectControlProperty(DDKNameTempCtrl, prop, title, this._default.DeviceControl, action, preAction, ductdcr, this._logger, PropertyCategory.Method);
        }

        #endregion
    }
}
