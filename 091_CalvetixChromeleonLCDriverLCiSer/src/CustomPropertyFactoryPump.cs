/*
 * Builds the pump-specific custom properties for an LC-i series pump and forwards every other
 * request to a general CustomPropertyFactory held in _default. CreateCustomConfigProperties needs
 * to run before the method, status and set-property builders. Through CheckConfiguration it
 * records whether valves are installed, the valve model, the port-to-valve mapping and gradient
 * support in fields that those builders later read. The valve flags are also written into
 * _deviceNumbers. Method properties come from the UC method resources: flow, percent and curve
 * ramps, compressibility values, gradient mode and volume, flow path and the solenoid valve table.
 * Status properties add pressure and remaining solvent, and commands add the motor switch and the
 * flow program stop time.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.CMDriver.Properties;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.LCiCustomConverters;
using Calvetix.ChromeleonLCDriver.LCiSeries.Driver.DDKProperties;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;
using CMSystemStatusProperty = Calvetix.ChromeleonLCDriver.LCiSeries.Driver.DDKProperties.CMSystemStatusProperty;
using CMPercentAProperty = Calvetix.ChromeleonLCDriver.LCiSeries.Driver.DDKProperties.CMPercentAProperty;

using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;

using Dionex.Chromeleon.Symbols;

#endregion

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    /// <summary>
    /// LC-i系Pumpドライバーカスタムプロパティ生成機能
    /// </summary>
    public class CustomPropertyFactoryPump : ICustomPropertyFactory
    {
        #region Private Constants

        /// <summary>
        /// 機器プロパティ NameSpaceの定義
        /// </summary>
        private const string DDKNamePercentValue = "%{0}.Value";

        /// <summary>
        /// Like the Value pattern above, {0} takes a port letter, so PortB gives "%B.Equate".
        /// </summary>
        private const string DDKNamePercentEquate = "%{0}.Equate";
        /// <summary>
        /// DDK ID of the pump pressure reading, used both as the property ID and as the ID handed
        /// to CMParseXmlProperty in CreatePressureCmProperty.
        /// </summary>
        private const string DDKNamePressureValue = "Pressure.Value";

        /// <summary>
        /// Joins a port letter with a bottle number to name a solvent line, e.g. PortA and 2 give
        /// "A2".
        /// </summary>
        private const string PortName = "{0}{1}";

        /// <summary>
        /// Filled with a PortName result, e.g. "A2" gives "RemainingMobilePhaseA2".
        /// </summary>
        private const string DDKNameRemainingMobilePhase = "RemainingMobilePhase{0}";

        /// <summary>
        /// DDK ID of the pump on/off command built by CreateMotorProperty.
        /// </summary>
        private const string DDKNameMotor = "Motor";

        /// <summary>
        /// DDK and UC IDs of the time program command that stops the flow program, built in
        /// CreateCustomCommand.
        /// </summary>
        private const string DDKNameFlowProgramStop = "FlowProgram_Stop";
        private const string UCNameFlowProgramStop = "StopTime";

        /// <summary>
        /// UC and DDK IDs of the gradient adjustment mode and volume; both UC names are also
        /// accepted by IsCustomProperty.
        /// </summary>
        private const string UCNameGradirntMode = "GradientAdjustmentMode";
        private const string DDKNameGradirntMode = "GradientCondition.Mode";
        private const string UCNameGradirntVolume = "GradientAdjustmentValue_Volume";
        private const string DDKNameGradirntVolume = "GradientCondition.Volume";

        /// <summary>
        /// The UC "Channel" value maps to the DDK FlowPath property built by CreateChannelProperty.
        /// </summary>
        private const string UCNameFlowPath = "Channel";
        private const string DDKNameFlowPath = "FlowPath";

        /// <summary>
        /// Port letters serve as keys of _connectionPort, as input to the ID format strings and as
        /// the values compared against the valve connected-port settings.
        /// </summary>
        private const string PortA = "A";
        private const string PortB = "B";
        private const string PortC = "C";
        private const string PortD = "D";
        /// <summary>
        /// {0} is a 1-based valve number, e.g. 2 gives "Valve2_ConnectedPort".
        /// </summary>
        private const string UCNameValveConnectedPort = "Valve{0}_ConnectedPort";
        /// <summary>
        /// Marks a port that no valve is connected to; real valve numbers start at 1, so -1 cannot
        /// clash with one.
        /// </summary>
        private const int NoConnectionPort = -1;
        /// <summary>
        /// Number of connected-port settings read for the FCV11AL valve model.
        /// </summary>
        private const int MaxNumberConnectedPort = 3;

        /// <summary>
        /// {0} is a port letter and {1} is 1 or 2, e.g. B and 2 give "CompressB2_Value" in UC and
        /// "CompressibilityB2" in DDK.
        /// </summary>
        private const string UCCompressibilityValue = "Compress{0}{1}_Value";
        private const string DDKCompressibilityValue = "Compressibility{0}{1}";

        #endregion Private Constants

        #region Private Valuables

        /// <summary>
        /// デフォルトメニュー作成クラス
        /// </summary>
        private CustomPropertyFactory _default = null;

        /// <summary>
        /// Set by Initialize; the private builders pass it to the properties they create and
        /// CreateSolventSettings writes to it, so Initialize has to run before them.
        /// </summary>
        private DriverLogger _logger = null;

        private UCCreator _creator = null;

        /// <summary>
        /// Set by CheckValveInstalled to true only when that port letter is one of the valve
        /// connected-port values. A true flag adds a second remaining-solvent property for the
        /// port.
        /// </summary>
        private bool _valveAInstalled;
        private bool _valveBInstalled;
        private bool _valveCInstalled;
        private bool _valveDInstalled;
        /// <summary>
        /// Read from Attribute_GradientAdjustmentSupported in CheckConfiguration. It stays false
        /// until then, which hides the gradient method properties.
        /// </summary>
        private bool _gradientSupported;

        /// <summary>
        /// Receives the four per-port valve flags each time CheckValveInstalled runs.
        /// </summary>
        private CMSystemStatusProperty.DeviceNumbers _deviceNumbers;

        /// <summary>
        /// Passed by ref to CreateCmSetPropertyPumpValve for each of the five port and
        /// valve-position keys, so the default factory can read or replace the one shared value.
        /// </summary>
        private ISetPropertyAction _portValveAction;

        /// <summary>
        /// Valve model read from the Valve_Model config value. It stays empty when no valve is
        /// installed, and an empty value skips the SolenoidValve property.
        /// </summary>
        private string _valveType = "";
        /// <summary>
        /// Maps each port letter to the 1-based valve number feeding it, or NoConnectionPort.
        /// CheckValveInstalled resets and refills it, and SetValvePosition hands it to valve
        /// position updators.
        /// </summary>
        private Dictionary<string, int> _connectionPort = new Dictionary<string, int>
        {
            { PortA, NoConnectionPort },
            { PortB, NoConnectionPort },
            { PortC, NoConnectionPort },
            { PortD, NoConnectionPort },
        };

        #region カスタムプロパティ化すべきメソッドプロパティ

        /// <summary>
        /// カスタムプロパティ化すべきメソッドプロパティ
        /// </summary>
        private readonly List<string> IsCustomPropertyUCID = new List<string>
        {
            "Flow",
            "PercentB",
            "PercentC",
            "PercentD",
            "CurveB",
            "CurveC",
            "CurveD"
        };

        #endregion カスタムプロパティ化すべきメソッドプロパティ

        /// <summary>
        ///  UCのステータス値を動的に値を返すプロパティのうち、
        /// 参照先ステータスを固定できるプロパティのリスト
        /// </summary>
        /// <remarks>
        /// 固定値はDDKのプロパティの値となるので、生成時に参照できない可能性があります。
        /// よって、定義しておき初期値で設定しておきます。
        /// それ以外はUCのステータス値を動的に値を返すプロパティとなるので、
        /// カテゴリ値を見て判定します
        /// </remarks>
        private readonly Dictionary<string, string> DDKIDtoUCID = new Dictionary<string, string>
        {
            { "%" + PortA + ".Value", "PercentA" },
            { "%" + PortB + ".Value", "PercentB" },
            { "%" + PortC + ".Value", "PercentC" },
            { "%" + PortD + ".Value", "PercentD" },
            { "%" + PortB + ".Curve", "CurveB" },
            { "%" + PortC + ".Curve", "CurveC" },
            { "%" + PortD + ".Curve", "CurveD" },
        };

        /// <summary>
        /// Text型プロパティのうちの、ID別の最大文字数を獲得するマップ
        /// </summary>
        private readonly Dictionary<string, int> DDKTextPropertyMaxLengthMap
                                                    = new Dictionary<string, int>
        {
            { "Valve_SerialNumber", 50 },
            { "CompressibilityA1_Name", 50 },
            { "CompressibilityA2_Name", 50 },
            { "CompressibilityB1_Name", 50 },
            { "CompressibilityB2_Name", 50 },
            { "CompressibilityC1_Name", 50 },
            { "CompressibilityC2_Name", 50 },
            { "CompressibilityD1_Name", 50 },
            { "CompressibilityD2_Name", 50 },
        };

        #endregion Private Valuables

        #region Public Constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="packageKey">UC生成用パッケージキー</param>
        /// <param name="updator">カスタムプロパティのアップデートを通知する通知先オブジェクト</param>
        /// <param name="deviceNumbers">デバイス構成情報</param>
        public CustomPropertyFactoryPump( string packageKey, IPropertyUpdator updator, ref CMSystemStatusProperty.DeviceNumbers deviceNumbers )
        {
            // Every request that this class does not handle itself goes to this default factory,
            // which keeps the updator for properties it builds.
            _default = new CustomPropertyFactory(updator);

            _creator = new UCCreator(packageKey);

            // Kept so that CheckValveInstalled can record which ports have a valve.
            _deviceNumbers = deviceNumbers;
        }

        #endregion Public Constructors

        #region Public_Interface_Methods

        /// <summary>
        /// カスタムプロパティ生成クラスをイニシャライズする。
        /// モジュールが持つプロパティ情報と、ドライバからDDKへのアップデーター、UCのリソース情報を取得する。
        /// </summary>
        /// <param name="ddk">DDK</param>
        /// <param name="ddkDevice"> DDKデバイスインスタンス</param>
        /// <param name="deviceControl">デバイスコントロール</param>
        /// <param name="config">Driverコンフィグレーション</param>
        /// <param name="cmChannels">ChannelId - チャンネル名のリスト</param>
        /// <param name="logger">ログ出力系</param>
        public void Initialize(Dionex.Chromeleon.DDK.IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl,
            IDeviceSettings config, List<ICMChannel> cmChannels, DriverLogger logger)
        {
            // The default factory is initialized with the full context. Only the logger is also
            // kept here, for the pump-specific builders.
            _default.Initialize(ddk, ddkDevice, deviceControl, config, cmChannels, logger);
            _logger = logger;
        }

        /// <summary>
        /// 上位分カスタムプロパティのIDを返す
        /// </summary>
        /// <returns>上位クラスカスタムプロパティのID</returns>
        public ModuleUniqueID GetModuleID()
        {
            // Also supplies the device order used by CreatePressureValueDescription when it asks
            // the unified control provider for resources.
            return _default.GetModuleID();
        }

        /// <summary>
        /// 指定されたIDのDDKプロパティのDDK上でのオーナーシンボルを返す
        /// </summary>
        /// <param name="ddkID">オーナーシンボルを返すDDKのプロパティのID</param>
        /// <returns>IDで指定されたプロパティのオーナーとなるDDKのシンボルを返す</returns>
        public ISymbol GetOwnerSymbol(ref string ddkID)
        {
            return _default.GetOwnerSymbol(ref ddkID);
        }

        /// <summary>
        /// 指定された分類・IDのUCのプロパティがカスタムプロパティであるかを返す
        /// </summary>
        /// <param name="ucID">指定するDDKのプロパティのID</param>
        /// <param name="category">生成したCMプロパティのカテゴリ</param>
        /// <returns>指定IDのプロパティはカスタムプロパティであればTrueを返す</returns>
        public bool IsCustomProperty(string ucID, PropertyCategory category)
        {
            // リストに生成可能なリストがあれば真を返す。
            if ( IsCustomPropertyUCID.Contains(ucID) ||
                ucID == string.Format(UCNameValveConnectedPort, 1) ||
                ucID == string.Format(UCNameValveConnectedPort, 2) ||
                ucID == string.Format(UCNameValveConnectedPort, 3) ||
                ucID == CreateCompressValueUCID(PortA, 1) ||
                ucID == CreateCompressValueUCID(PortB, 1) ||
                ucID == CreateCompressValueUCID(PortC, 1) ||
                ucID == CreateCompressValueUCID(PortD, 1) ||
                ucID == CreateCompressValueUCID(PortA, 2) ||
                ucID == CreateCompressValueUCID(PortB, 2) ||
                ucID == CreateCompressValueUCID(PortC, 2) ||
                ucID == CreateCompressValueUCID(PortD, 2) ||
                ucID == UCNameGradirntMode ||
                ucID == UCNameGradirntVolume ||
                ucID == UCNameFlowPath )
            {
                // True for Flow, the percent and curve IDs, the three valve connected-port IDs,
                // the eight compressibility IDs (ports A to D, numbers 1 and 2), gradient mode and
                // volume, and Channel. The IDs are formatted on each call, e.g.
                // CreateCompressValueUCID(PortC, 2) gives "CompressC2_Value".
                return true;
            }
            // Any other UC ID is left to the default factory's own list.
            return _default.IsCustomProperty(ucID, category);
        }

        /// <summary>
        /// 指定されたIDのプロパティが読み込み専用のプロパティであるか返す
        /// </summary>
        /// <param name="ddkID">指定するDDKのプロパティのID</param>
        /// <returns>指定したデータアイテムが読み込み専用である場合はTrueを返す</returns>
        public bool IsReadOnly(string ddkID)
        {
            // Read-only status is decided by the default factory alone; no pump ID is treated
            // differently here.
            return _default.IsReadOnly(ddkID);
        }

        /// <summary>
        /// UC分類・IDのカスタムプロパティからCMドライバプロパティを生成して返す。
        /// </summary>
        /// <param name="updator">ドライバからDDKへのアップデーター</param>
        /// <param name="category">生成するプロパティの対象UC分類</param>
        /// <param name="ddkFullKey">生成するプロパティのDDK上でのID</param>
        /// <param name="ucKey">生成するプロパティーのUC上でのID</param>
        /// <param name="property">生成するプロパティにアタッチするDDKプロパティ</param>
        /// <param name="logger">ログ出力系</param>
        /// <param name="option">生成するプロパティにセットするオプション</param>
        /// <returns>指定した分類/IDのカスタムプロパティを返す</returns>
        public ICMProperty CreateCmCustomProperty( IPropertyUpdator updator, PropertyCategory category, string ddkFullKey, string ucKey, IProperty property, DriverLogger logger, PropertyOption option = PropertyOption.None )
        {
            // EnableSetProperty is tried against SetableMethodPropertyList first and then against
            // SetablePossibleValueMethodPropertyList. The list that matches supplies the updator
            // for a set property, and only when neither matches is the request built as an
            // ordinary custom property.
            IDoDirectControlUpdator setMethodPropertyUpdator = null;
            if ( CustomPropertyFactory.EnableSetProperty(category, ucKey, SetableMethodPropertyList, out setMethodPropertyUpdator) )
            {
                // ポンプチューブ切替の候補IDを決定する
                SetValvePosition(setMethodPropertyUpdator);

                // Pumpチューブ設定UCのステータス値更新用アップデータを登録
                if ( ucKey == "MobilePhasePort" ||
                    ucKey == "PortA_ValvePosition" ||
                    ucKey == "PortB_ValvePosition" ||
                    ucKey == "PortC_ValvePosition" ||
                    ucKey == "PortD_ValvePosition" )
                {
                    // The mobile phase port and the four PortX_ValvePosition keys take the pump
                    // valve builder, which shares _portValveAction by ref. SetValvePosition has
                    // already given a valve position updator the current port mapping.
                    return _default.CreateCmSetPropertyPumpValve(category, ddkFullKey, ucKey, property, setMethodPropertyUpdator, logger, false, option, ref _portValveAction);
                }

                // Other keys in the first list, such as Flow, PercentB or Channel, become set
                // properties of the Normal type.
                return _default.CreateCmSetProperty(category, ddkFullKey, ucKey, property, setMethodPropertyUpdator, logger, false, option, DoDirectControlData.EnumSetPropertyType.Normal);
            }

            if ( CustomPropertyFactory.EnableSetProperty(category, ucKey, SetablePossibleValueMethodPropertyList, out setMethodPropertyUpdator) )
            {
                // Only OperationMode is in this list; its set property uses the UsePossibleValues
                // type with the pump mode updator.
                return _default.CreateCmSetProperty(category, ddkFullKey, ucKey, property, setMethodPropertyUpdator, logger, false, option, DoDirectControlData.EnumSetPropertyType.UsePossibleValues);
            }

            // Keys in neither set list get the default factory's custom property, built with the
            // updator given by the caller.
            ICMProperty cmProperty = _default.CreateCmCustomProperty(updator, category, ddkFullKey, ucKey, property, logger, option);
            return cmProperty;
        }

        /// <summary>
        /// ポンプチューブ切替UCのステータス値更新用アップデータにバルブ接続ポートを登録する（未来商品対応）
        /// </summary>
        /// <param name="propertyUpdator">ポンプチューブ切替UCのステータス値更新用アップデータ</param>
        private void SetValvePosition( IDoDirectControlUpdator propertyUpdator )
        {
            // Only updators that implement the pump valve position interface take the mapping; any
            // other updator, such as the one for Flow, returns here unchanged.
            IDoDirectControlPumpValvePositionUpdator pumpValveUpdator = propertyUpdator as IDoDirectControlPumpValvePositionUpdator;
            if ( pumpValveUpdator == null )
            {
                return;
            }

            // The mapping handed over is whatever CheckValveInstalled last wrote, so configuration
            // needs to be read before valve set properties are created.
            pumpValveUpdator.SetValveConfiguration(_connectionPort);
        }

        /// <summary>
        /// カスタムなConfigプロパティを返す
        /// </summary>
        /// <param name="ucConfigIF">UCのConfigIFのハンドル</param>
        /// <returns>生成されたCM用プロパティオブジェクト配列を返す。</returns>
        public List<ICMProperty> CreateCustomConfigProperties(IUCConfigIFBase ucConfigIF)
        {
            List<ICMProperty> valveProperties;
            // Runs before the default config properties so that the valve and gradient fields are
            // set; the valve connected-port properties are then appended after the default ones.
            CheckConfiguration(ucConfigIF, out valveProperties);
            List<ICMProperty> results = _default.CreateCustomConfigProperties(ucConfigIF);

            // The valve list is empty when ValveInstalled is false or the valve model has no
            // connected-port settings.
            if ( valveProperties != null && 0 < valveProperties.Count )
            {
                results.AddRange(valveProperties);
            }

            return results;
        }

        /// <summary>
        ///  カスタムなMethodプロパティを返す
        /// </summary>
        /// <param name="ucProcessIF">UCのprocessIFのハンドル</param>
        /// <returns>生成されたCM用プロパティオブジェクト配列を返す。
        /// 生成できなければ空のリストを返す。</returns>
        public List<ICMProperty> CreateCustomMethodProperties(IUCProcessIFBase ucProcessIF)
        {
            // UCのリソースプロバイダを取得する
            // 取得できなければ終了
            IUCResourcesProvider provider = ucProcessIF as IUCResourcesProvider;
            if ( provider == null )
            {
                // Without a resource provider no method property can be described, so an empty
                // list is returned rather than null.
                return new List<ICMProperty>();
            }

            IUCResources resource = null;
            string ucIdentifierString = CustomPropertyFactory.GetUCIdentifierString(PropertyCategory.Method);
            // Asks for the Method category resources; every method builder below reads its limits
            // and possible values from this one resource.
            provider.GetResourceInterface(ucIdentifierString, out resource);

            if ( resource == null )
            {
                // A provider that returns no Method resource also yields an empty list.
                return new List<ICMProperty>();
            }

            // カスタムプロパティを生成する
            List<ICMProperty> results = new List<ICMProperty>();

            // Flow and percent ramps are built first, then up to eight compressibility values,
            // each only if defined in the resource.
            results.AddRange(CreateFlowProperties(resource));

            // 繋がっているバルブ種別に応じてリソースから取得した値でカスタムプロパティを生成する
            results.AddRange(CreateCompressValues(resource));

            // Gradient properties depend on _gradientSupported, which is false unless
            // CheckConfiguration saw gradient support.
            if ( _gradientSupported )
            {
                ICMProperty gradientMode = CreateGradientMode(resource);
                if ( null != gradientMode )
                {
                    results.Add(gradientMode);
                }

                // The volume property is described by the default factory directly from the
                // provider rather than from the resource fetched above.
                ICMProperty gradientVolume = _default.CreateDoubleCmProperty(provider, UCNameGradirntVolume, DDKNameGradirntVolume, null, PropertyCategory.Method, true);
                if ( null != gradientVolume )
                {
                    results.Add(gradientVolume);
                }
            }

            // Returns null when the resource has no Channel value, in which case no flow path
            // property is added.
            ICMProperty flowPath = CreateChannelProperty(resource);
            if ( null != flowPath )
            {
                results.Add(flowPath);
            }

            EnumValueTableFactory factory = new EnumValueTableFactory();

            // ValveTypeが空文字かnullの場合は生成しない
            if ( string.IsNullOrEmpty(_valveType) )
            {
                // With no valve model the solenoid valve property is skipped, and the list so far
                // is returned.
                return results;
            }

            // The table for this valve model may be null, which also skips the property.
            EnumValueTableStringInt table = factory.CreatePumpSolenoidValveTable(_valveType);
            if ( table != null )
            {
                Dictionary<string, int> tableValue = table.GetTable();

                // Tableが空のときは生成しない
                if ( 0 != tableValue.Count )
                {
                    // Table要素のキーを"-"から"_"に変換
                    Dictionary<string, int> tableKey = new Dictionary<string, int>();
                    // Keys have '-' replaced by '_' for the labels, e.g. a key "X-1" becomes
                    // "X_1", while the integer values stay the same.
                    foreach ( KeyValuePair<string, int> prKeyValue in tableValue )
                    {
                        tableKey.Add(prKeyValue.Key.Replace('-', '_'), prKeyValue.Value);
                    }

                    // Integer property "SolenoidValve" with default 0 and range 0 to the largest
                    // table value; Max is only reached with a non-empty table, as checked above.
                    results.Add(
                    _default.CreateIntCmProperty
                    (
                        "SolenoidValve",
                        0,
                        0,
                        tableValue.Values.Max(),
                        string.Empty,
                        tableKey,
                        PropertyCategory.Method,
                        true,
                        true,
                        PropertyOption.None,
                        ""
                     )
                    );
                }
            }
            // The solenoid valve property, when built, is the last entry of the list.
            return results;
        }

        /// <summary>
        ///  カスタムなControlステータス　プロパティを返す
        /// </summary>
        /// <param name="ucControlIF">UCのControlIFのハンドル</param>
        /// <returns>生成されたCM用プロパティオブジェクト配列を返す。</returns>
        public List<ICMProperty> CreateCustomStatusProperties(IUCControlIFBase ucControlIF)
        {
            // Control status properties are entirely the default factory's.
            return _default.CreateCustomStatusProperties(ucControlIF);
        }

        /// <summary>
        ///  カスタムなUnifiedControlStatusプロパティを返す
        /// </summary>
        /// <param name="ucUnifiedControlIF">UCのUnifiedControlStatusIFのハンドル</param>
        /// <returns>生成されたCM用プロパティオブジェクト配列を返す。
        /// 生成できなければ空のリストを返す。</returns>
        public List<ICMProperty> CreateCustomStatusProperties(IUCUnifiedControlIFBase ucUnifiedControlIF)
        {
            // UCからデーターを取る
            // 取れなければ終了
            IUCUnifiedControlResourcesProvider provider = ucUnifiedControlIF as IUCUnifiedControlResourcesProvider;
            if ( provider == null )
            {
                // A handle without a unified control resource provider yields an empty list.
                return new List<ICMProperty>();
            }

            // カスタムプロパティを生成する
            List<ICMProperty> results = new List<ICMProperty>();

            // Pressure ドライバーのPressure Value から Gradientプログラムの時に進める前に入る送液圧力
            ICMProperty pressure = CreatePressureCmProperty(provider);
            // CreatePressureCmProperty returns null when the double property cannot be built, and
            // then no pressure entry is added.
            if ( pressure != null )
            {
                results.Add(pressure);
            }

            // 残り溶媒量ドライバー
            CreateSolventRemaining().ForEach(m => { if ( null != m ) results.Add(m); });

            // Remaining-solvent properties follow pressure, with any null entries filtered out
            // before they are added.
            return results;
        }

        /// <summary>
        /// カスタムなCommand プロパティを返す
        /// </summary>
        /// <returns>生成されたCM用プロパティオブジェクト配列を返す。</returns>
        public List<ICMProperty> CreateCustomCommand()
        {
            // The motor on/off property comes first and the stop time command second; either is
            // left out when its builder returns null.
            List<ICMProperty> result = new List<ICMProperty>();
            ICMProperty motor = CreateMotorProperty();
            if ( null != motor )
            {
                result.Add(motor);
            }

            // Stop Time
            ICMCommand stopTime = _default.CreateCmTimeProgramCommand(DDKNameFlowProgramStop, UCNameFlowProgramStop);
            if ( null != stopTime )
            {
                result.Add(stopTime);
            }

            return result;
        }

        /// <summary>
        /// オプション・プロパティのプロパティ一覧のうち、生成したカスタムプロパティを返す。
        /// </summary>
        /// <returns>生成したカスタムプロパティのリストを返す</returns>
        public List<ICMProperty> CreateOptionalProperties()
        {
            return _default.CreateOptionalProperties();
        }

        /// <summary>
        /// Driver情報の更新はチャンネル名は持たないので呼ばない
        /// </summary>
        public void UpdateChannelDevice()
        {
        }

        /// <summary>
        /// text型propertyを作る時の最大文字数を返却する
        /// </summary>
        /// <param name="ddkID">text型propertyのddkid</param>
        /// <returns>text型propertyの最大文字数 取得できない場合は0</returns>
        public int GetPropertyTextLength(string ddkID)
        {
            // Valve_SerialNumber and each of the eight compressibility name IDs are capped at 50
            // characters; the default factory looks up every ID against this map.
            return _default.GetPropertyTextLength(ddkID, DDKTextPropertyMaxLengthMap);
        }

        #endregion Public_Interface_Methods

        #region カスタムプロパティ生成ヘルパー用のStaticメソッド

        /// <summary>
        /// ポンプコンフィグ用プロパティ生成の為の共通特性を解析する
        /// </summary>
        /// <param name="ucConfigIF"></param>
        /// <param name="valveProperties"></param>
        private void CheckConfiguration(IUCConfigIFBase ucConfigIF,
            out List<ICMProperty> valveProperties)
        {
            // Valve state is read before gradient support; both come from the same config
            // resources and set fields that later builders read.
            IUCResourcesProvider repository = ucConfigIF as IUCResourcesProvider;

            //バルブ接続状態を取得する
            valveProperties = CheckValveInstalled(repository);

            //グラジエント搭載かどうか判断する
            _gradientSupported = CustomPropertyFactory.GetResourcePropertyBool(repository, PropertyCategory.Config, "Attribute_GradientAdjustmentSupported", false);
        }

        /// <summary>
        /// バルブ接続状態を取得する
        /// </summary>
        /// <returns>PumpConnectedPortIDを返す</returns>
        private List<ICMProperty> CheckValveInstalled(IUCResourcesProvider configResourceProvider)
        {
            // ValveInstalled false, or missing, clears all four flags in both this class and
            // _deviceNumbers, marks every port unconnected and returns no properties.
            if ( !CustomPropertyFactory.GetResourcePropertyBool(configResourceProvider, PropertyCategory.Config, "ValveInstalled", false) )
            {
                _valveAInstalled = false;
                _valveBInstalled = false;
                _valveCInstalled = false;
                _valveDInstalled = false;
                _deviceNumbers.HasValvePumpPortA = _valveAInstalled;
                _deviceNumbers.HasValvePumpPortB = _valveBInstalled;
                _deviceNumbers.HasValvePumpPortC = _valveCInstalled;
                _deviceNumbers.HasValvePumpPortD = _valveDInstalled;

                _connectionPort[PortA] = NoConnectionPort;
                _connectionPort[PortB] = NoConnectionPort;
                _connectionPort[PortC] = NoConnectionPort;
                _connectionPort[PortD] = NoConnectionPort;

                return new List<ICMProperty>();
            }

            // Valve model defaults to empty when the setting is absent, which gives zero connected
            // ports below.
            _valveType = CustomPropertyFactory.GetResourcePropertyString(configResourceProvider, PropertyCategory.Config,
                                                    "Valve_Model", "");
            // FCV11AL gives 3 settings to read, FCV11ALS gives 1 and any other model gives 0, so
            // no port ends up flagged.
            int valveMax = GetMaxNumberConnectionPort(_valveType);

            List<ICMProperty> results = new List<ICMProperty>();
            ICMProperty property = null;
            List<string> connectionList = new List<string>();

            // The mapping is reset before it is refilled, so a port connected in an earlier read
            // does not stay connected.
            _connectionPort[PortA] = NoConnectionPort;
            _connectionPort[PortB] = NoConnectionPort;
            _connectionPort[PortC] = NoConnectionPort;
            _connectionPort[PortD] = NoConnectionPort;
            for ( int i = 0; i < valveMax; ++i )
            {
                string ucID = string.Format(UCNameValveConnectedPort, i + 1);
                string currentValue = CustomPropertyFactory.GetResourcePropertyString(configResourceProvider, PropertyCategory.Config, ucID, "");
                connectionList.Add(currentValue);
                // Each setting maps its port to the valve number, e.g. Valve1 = "B" and Valve2 =
                // "D" give B = 1 and D = 2, while A and C stay at -1.
                _connectionPort[currentValue] = i + 1;

                // Each connected-port setting also becomes a config property whose default is the
                // current value.
                property = CreateConnectionPortProperty(configResourceProvider, ucID, currentValue);
                if ( null != property )
                {
                    results.Add(property);
                }
            }

            // A flag is true when its letter appears in any setting read; with the example above,
            // only B and D get a second solvent bottle.
            _valveAInstalled = connectionList.Contains(PortA);
            _valveBInstalled = connectionList.Contains(PortB);
            _valveCInstalled = connectionList.Contains(PortC);
            _valveDInstalled = connectionList.Contains(PortD);
            _deviceNumbers.HasValvePumpPortA = _valveAInstalled;
            _deviceNumbers.HasValvePumpPortB = _valveBInstalled;
            _deviceNumbers.HasValvePumpPortC = _valveCInstalled;
            _deviceNumbers.HasValvePumpPortD = _valveDInstalled;

            return results;
        }

        /// <summary>
        /// Builds an integer config property whose labels are the setting's possible string values,
        /// numbered by their position.
        /// </summary>
        private ICMProperty CreateConnectionPortProperty(IUCResourcesProvider resourceProvider, string ucID, string currentValue)
        {
            IUCResources resource = null;
            string ucIdentifierString = CustomPropertyFactory.GetUCIdentifierString(PropertyCategory.Config);
            resourceProvider.GetResourceInterface(ucIdentifierString, out resource);

            IUCResourceDescriptions resourceDescription = resource as IUCResourceDescriptions;
            if ( resourceDescription == null )
            {
                return null;
            }

            IUCKeyIdentification keyObject = resourceDescription.GetResourceDescription(ucID);
            Dictionary<string, int> possibleValues = new Dictionary<string, int>();

            IUCKeyIdentificationPossibleValuesString stringPossibles = keyObject as IUCKeyIdentificationPossibleValuesString;

            int minimum = 0;
            // Possible values "A", "B", "C", "D" would give indexes 0 to 3 and maximum 3, and the
            // current value's index becomes the default.
            int maximum = stringPossibles.PossibleValues.Length - 1;
            for ( int i = 0; i < stringPossibles.PossibleValues.Length; ++i )
            {
                possibleValues[stringPossibles.PossibleValues[i].Value] = i;
            }

            // The property is created in the Config category under the UC ID itself, which is also
            // passed as its last argument.
            return _default.CreateIntCmProperty(ucID, possibleValues[currentValue], minimum, maximum, "", possibleValues, PropertyCategory.Config, false, true, PropertyOption.None, ucID );
        }

        private int GetMaxNumberConnectionPort(string valveType)
        {
            if ( string.IsNullOrEmpty(valveType) )
            {
                // An empty model means no valve, so no connected-port settings are read.
                return 0;
            }

            int ret = 0;
            switch (valveType)
            {
                // FCV11AL reads MaxNumberConnectedPort settings and FCV11ALS reads one; any other
                // model leaves ret at 0.
                case "FCV11AL":
                    ret = MaxNumberConnectedPort;
                    break;
                case "FCV11ALS":
                    ret = 1;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Pressureの上下限を取得する
        /// </summary>
        /// <param name="provider"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="decimalPoint"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        private bool CreatePressureValueDescription(IUCUnifiedControlResourcesProvider provider,
            out double min, out double max, out int decimalPoint, out string unit)
        {
            // Outputs are zeroed first, so the caller has defined values even when the description
            // is missing.
            min = 0;
            max = 0;
            decimalPoint = 0;
            unit = "";

            IUCResources resource = null;
            string ucIdentifierString = CustomPropertyFactory.GetUCIdentifierString(PropertyCategory.Method);
            // The unified control provider is asked by device order as well as category, using
            // this module's position.
            provider.GetResourceInterface(this.GetModuleID().GetDeviceOrder(), ucIdentifierString, out resource);

            IUCResourceDescriptions resourceDescription = resource as IUCResourceDescriptions;
            if ( resourceDescription == null )
            {
                // With no description the outputs are the zero values and false is returned.
                min = 0;
                max = 0;
                decimalPoint = 0;
                unit = "";
                return false;
            }

            //DecimalTypeKeyを取得
            IUCKeyIdentification keyObj = resourceDescription.GetResourceDescription("MinimumPressureLimit");
            // Min, max and decimals of the pressure status come from the MinimumPressureLimit
            // description, and the unit from the same key.
            UCKeyIdentificationHelper.GetLimit(keyObj, out min, out max, out decimalPoint);
            unit = UCKeyIdentificationHelper.GetUnit(keyObj);

            return true;
        }

        /// <summary>
        /// SolventRemainingを作る
        /// </summary>
        /// <returns></returns>
        private List<ICMProperty> CreateSolventRemaining()
        {
            // Ports go in the order A, B, C, D. Each adds bottle 1, plus bottle 2 when a valve
            // feeds it, so a valve on B only gives A1, B1, B2, C1 and D1.
            List<ICMProperty> results = CreateSolventRemaingPort(PortA, _valveAInstalled);
            results.AddRange(CreateSolventRemaingPort(PortB, _valveBInstalled));
            results.AddRange(CreateSolventRemaingPort(PortC, _valveCInstalled));
            results.AddRange(CreateSolventRemaingPort(PortD, _valveDInstalled));

            return results;
        }

        /// <summary>
        /// SolventRemainingPortごとにproperty を作る
        /// </summary>
        /// <param name="port">A-D</param>
        /// <param name="portValveInstalled">true...separate valve</param>
        /// <returns></returns>
        private List<ICMProperty> CreateSolventRemaingPort(string port, bool portValveInstalled)
        {
            List<ICMProperty> result = new List<ICMProperty>();

            // E.g. port "C" gives "C1" and "C2"; the second name is only used when the port has a
            // valve.
            string solventName1 = string.Format(PortName, port, 1);
            string solventName2 = string.Format(PortName, port, 2);

            result.Add(CreateSolventRemainingCmProperty(solventName1));

            if ( portValveInstalled )
            {
                // Bottle 2 exists only behind a valve, so without one the port reports a single
                // remaining value.
                result.Add(CreateSolventRemainingCmProperty(solventName2));
            }
            return result;
        }

        /// <summary>
        /// ポートごとのsolventRemainingを作る
        /// </summary>
        /// <param name="portName"></param>
        /// <returns></returns>
        private ICMProperty CreateSolventRemainingCmProperty(string portName)
        {
            // Percentage property from 0.0 to 100.0 with default 0 and no decimals, under the
            // formatted RemainingMobilePhase ID.
            string id = string.Format(DDKNameRemainingMobilePhase, portName);
            IDoubleProperty property = _default.CreateDoubleProperty(id, 0, 0, 0.0, 100.0, "%", null);

            return new CMSolventRemainingProperty(_default.DeviceControl, id, portName, property, _logger);
        }

        /// <summary>
        /// Pressure用プロパティを作る
        /// </summary>
        /// <returns></returns>
        private ICMProperty CreatePressureCmProperty(IUCUnifiedControlResourcesProvider statusProvider)
        {
            double min;
            double max;
            int decimalPoint;
            string unit;
            // The return value is not checked; on failure min and max are both 0 and the unit is
            // empty.
            CreatePressureValueDescription(statusProvider, out min, out max, out decimalPoint, out unit);

            // The initial value is the lower pressure limit, with the range and unit read above.
            IDoubleProperty property = _default.CreateDoubleProperty(DDKNamePressureValue, min, decimalPoint, min, max, unit, null);
            if ( null == property )
            {
                return null;
            }

            // The pressure reading is exposed under the name "Pressure" through
            // CMParseXmlProperty.
            return new CMParseXmlProperty(_default.DeviceControl, DDKNamePressureValue, "Pressure", property, _logger);
        }

        /// <summary>
        /// SolventSetting用プロパティを作る
        /// </summary>
        /// <param name="resources"></param>
        /// <returns></returns>
        private List<ICMProperty> CreateSolventSettings(IUCResources resources)
        {
            // Writes the ID and name of each SolventSetting description to the debug log; the list
            // it returns stays empty.
            IUCResourceDescriptions res = resources as IUCResourceDescriptions;
            if ( null == res )
            {
                return new List<ICMProperty>();
            }

            List<ICMProperty> resut = new List<ICMProperty>();
            foreach ( IUCKeyIdentification ki in res.GetResourceDescriptions("SolventSetting") )
            {
                _logger.LogMessage(EAuditLevel.Debug, string.Format("{0}-{1}", ki.ID, ki.Name));
            }

            return resut;
        }

        private List<ICMProperty> CreateFlowProperties(IUCResources methodResources)
        {
            List<ICMProperty> results = new List<ICMProperty>();
            // The flow handler is asked for four percent components; with no handler no flow or
            // percent property is built.
            IFlowHandler handler = _default.CreateFlowHandler(methodResources as IUCResourceDescriptions, "Flow", "Percent", 4);
            if ( handler == null )
            {
                return results;
            }

            IDoDirectControlUpdator methodPropertyUpdator = null;
            // When Flow is not in the settable list, the updator is cleared so the nominal ramp
            // gets none.
            if ( !CustomPropertyFactory.EnableSetProperty(PropertyCategory.Method, "Flow", SetableMethodPropertyList, out methodPropertyUpdator) )
            {
                methodPropertyUpdator = null;
            }

            IDoubleProperty nominalProperty = handler.FlowNominalProperty;
            // The nominal flow ramp carries the set updator, while the Flow.Value ramp below gets
            // null and so no set action.
            ICMProperty flowNominal = _default.CreateCmRampProperty(
                            PropertyCategory.Method, "Flow.Nominal", "Flow", nominalProperty,
                            methodPropertyUpdator, _logger);
            if ( flowNominal != null )
            {
                results.Add(flowNominal);
            }

            IDoubleProperty equatedProperty = handler.FlowValueProperty;
            ICMProperty flowValue = _default.CreateCmRampProperty(
                        PropertyCategory.Method, "Flow.Value", "Flow", equatedProperty, null, _logger);
            if ( flowValue != null )
            {
                results.Add(flowValue);
            }

            // The first component is wrapped as CMPercentAProperty under "%A.Value"; the loop
            // below skips that ID so it is not built twice.
            ICMProperty percentB = CreatePercentA(handler.ComponentProperties[0]);
            if ( percentB != null )
            {
                results.Add(percentB);
            }

            foreach ( IDoubleProperty item in handler.ComponentProperties )
            {
                // Each component's owner struct is registered with the default factory, including
                // the one skipped below.
                IStruct owner = item.Owner as IStruct;
                _default.AddStruct(owner as IStruct);

                // The DDK ID joins owner and member names, e.g. owner "%B" and member "Value" give
                // "%B.Value", which DDKIDtoUCID maps to PercentB.
                string ddkID = item.Owner.Name + "." + item.Name;
                if ( ddkID == string.Format(DDKNamePercentValue, PortA) )
                {
                    continue;
                }

                // Components whose ID has no UC mapping are skipped without a property.
                if ( !DDKIDtoUCID.ContainsKey(ddkID) )
                {
                    continue;
                }

                string ucid = DDKIDtoUCID[ddkID];
                // Each percent gets its own updator from the settable list, or null when its UC ID
                // is not listed there.
                if ( !CustomPropertyFactory.EnableSetProperty(PropertyCategory.Method, ucid, SetableMethodPropertyList, out methodPropertyUpdator) )
                {
                    methodPropertyUpdator = null;
                }

                ICMProperty property = _default.CreateCmRampProperty(PropertyCategory.Method, ddkID, ucid, item, methodPropertyUpdator, _logger);
                if ( property != null )
                {
                    results.Add(property);
                }
                // A curve is built for the same owner, e.g. "%B.Curve" becomes CurveB; owners with
                // no curve mapping add nothing.
                ICMProperty curve = CreateCurve(item, methodResources as IUCResourceDescriptions);
                if ( curve != null )
                {
                    results.Add(curve);
                }
            }

            return results;
        }

        private ICMProperty CreateCurve(IDoubleProperty item, IUCResourceDescriptions description)
        {
            // A component with no struct owner has no curve ID to build.
            if ( item == null || !(item.Owner is IStruct) )
            {
                return null;
            }

            string ddkId = (item.Owner as IStruct).Name + ".Curve";
            if ( !DDKIDtoUCID.ContainsKey(ddkId) )
            {
                return null;
            }

            string key = DDKIDtoUCID[ddkId];
            int min = 0;
            int max = 0;
            int decimalPoint = 0;
            string unit = string.Empty;
            List<int> possibleValues = null;
            // Min, max and decimals are read from the curve's resource description, and the
            // property uses that range with default 0.
            CustomPropertyFactory.GetResourceDescription(description, key, out min, out max, out decimalPoint, out unit, out possibleValues);

            return _default.CreateIntCmProperty(ddkId, 0, min, max, "", null, PropertyCategory.Method, true,
                                            true, PropertyOption.None, key);
        }

        private ICMProperty CreatePercentA(IDoubleProperty property)
        {
            // A null first component gives no %A property.
            string ddkId = string.Format(DDKNamePercentValue, PortA);
            if ( property == null )
            {
                return null;
            }

            return new CMPercentAProperty(_default.DeviceControl, ddkId, property, _logger);
        }

        private List<ICMProperty> CreateCompressValues(IUCResources resource)
        {
            // Four ports times two numbers give eight candidates; each is built only if its UC ID
            // is defined in the resource.
            List<ICMProperty> result = new List<ICMProperty>();

            // ポート別 & 項目別のPropertyを生成
            string[] ports = { PortA, PortB, PortC, PortD };
            for ( int i = 0; i < ports.Length; ++i )
            {
                for ( int j = 0; j < 2; j++ )
                {
                    // j runs 0 and 1, so numbers 1 and 2 are used, e.g. "CompressA1_Value" then
                    // "CompressA2_Value".
                    ICMProperty cmProperty = CreateCompressValue(ports[i], j + 1, resource);
                    if ( null != cmProperty )
                    {
                        result.Add(cmProperty);
                    }
                }
            }

            return result;
        }

        private ICMProperty CreateCompressValue(string port, int number, IUCResources resources)
        {
            string ucID = CreateCompressValueUCID(port, number);
            string ddkID = CreateCompressValueDDKID(port, number);

            // Pumpの接続バルブごとに定義されているか判定
            // Resourceに定義されていない場合は生成しない
            if ( EResourceResult.OK != resources.CheckResource(ucID).ResourceResult )
            {
                // A compressibility ID that the method resource does not define is skipped.
                return null;
            }

            IUCResourceDescriptions resourceDescriptions = resources as IUCResourceDescriptions;
            if ( null == resourceDescriptions )
            {
                return null;
            }
            // UCのResourceから「Compressibility A1」のDescriptionを取得する
            IUCKeyIdentificationDouble keyObject = resourceDescriptions.GetResourceDescription(ucID) as IUCKeyIdentificationDouble;
            if ( null == keyObject )
            {
                // Descriptions that are not double-typed are skipped as well.
                return null;
            }

            IUCKeyIdentificationUnit keyUnit = keyObject as IUCKeyIdentificationUnit;
            IUCKeyIdentificationLimitDouble keyLimit = keyObject as IUCKeyIdentificationLimitDouble;
            IUCKeyIdentificationDefault keyDefault = keyObject as IUCKeyIdentificationDefault;
            IUCKeyIdentificationFormattingDouble keyFormat = keyObject as IUCKeyIdentificationFormattingDouble;

            // Missing parts fall back to a 0.0 to 0.0 range, default 0.0, an empty unit and one
            // decimal place.
            double minValue = (null != keyLimit ? keyLimit.MinValue : 0.0);
            double maxValue = (null != keyLimit ? keyLimit.MaxValue : 0.0);

            IUCKeyValueDouble defaultValue = (null == keyDefault ? null : keyDefault.CreateDefaultValue() as IUCKeyValueDouble);
            double defaultDoubleValue = (defaultValue == null ? 0.0 : defaultValue.Value);

            string unit = (null != keyUnit ? keyUnit.Unit : "");
            int decimalPlaces = (null != keyFormat ? keyFormat.DecimalPlaces : 1);

            // コンビネーションボックスのpossibleValues作成
            Dictionary<string, double> possibleValues = CreateCompressPossibleValue();

            // The property is built under the DDK ID, e.g. "CompressibilityA1", and the UC ID is
            // passed as its last argument.
            return _default.CreateDoubleCmProperty(ddkID, defaultDoubleValue, minValue, maxValue, decimalPlaces, unit,
                        possibleValues, false, PropertyCategory.Method, true, PropertyOption.None, ucID);
        }

        private ICMProperty CreateGradientMode(IUCResources resource)
        {
            //  UCからのValueを取る
            IUCKeyValue stValValue = null;
            // Gradient mode is built only when the resource holds a GradientAdjustmentMode value.
            resource.GetResourceProperty(UCNameGradirntMode, out stValValue);

            if ( null == stValValue )
            {
                return null;
            }
            Dictionary<string, int> gradientModePossible = new Dictionary<string, int>();
            // Fixed labels: None = 0, Auto = 1, Before_Injection = 2, After_Injection = 3,
            // matching the 0 to 3 range below with default 0.
            gradientModePossible["None"] = 0;
            gradientModePossible["Auto"] = 1;
            gradientModePossible["Before_Injection"] = 2;
            gradientModePossible["After_Injection"] = 3;

            return _default.CreateIntCmProperty(DDKNameGradirntMode, 0, 0, 3, "", gradientModePossible, PropertyCategory.Method, true, true, PropertyOption.None, "");
        }

        private ICMProperty CreateChannelProperty(IUCResources resource)
        {
            //  UCからのValueを取る
            IUCKeyValue stValValue = null;
            // The flow path is built only when the resource holds a Channel value.
            resource.GetResourceProperty(UCNameFlowPath, out stValValue);

            if ( null == stValValue )
            {
                return null;
            }

            // A new Normal-type updator for Channel is made here instead of one taken from the
            // settable lists.
            IDoDirectControlUpdator SetPropertyUpdator = new DoDirectControlUpdator(UCNameFlowPath, "", DoDirectControlData.EnumSetPropertyType.Normal, false);

            Dictionary<string, int> solenoidPathPossible = new Dictionary<string, int>();
            solenoidPathPossible["Path_1"] = 0;
            solenoidPathPossible["Path_2"] = 1;

            // Path_1 = 0 and Path_2 = 1, range 0 to 1; the property is made writeable before it is
            // wrapped as a set property.
            IIntProperty prConnectionPath = _default.CreateIntProperty(DDKNameFlowPath, 0, 0, 1, "", solenoidPathPossible, true);
            prConnectionPath.Writeable = true;

            return _default.CreateCmSetProperty(PropertyCategory.Method, DDKNameFlowPath, UCNameFlowPath, prConnectionPath, SetPropertyUpdator, _logger, false, PropertyOption.None, DoDirectControlData.EnumSetPropertyType.Normal);
        }

        /// <summary>
        /// Compressibilityのコンビネーションボックス用possibleValueを作成する
        /// </summary>
        /// <returns></returns>
        private static Dictionary<string, double> CreateCompressPossibleValue()
        {
            // Each key and value of the pump compressibility table is copied into a new dictionary
            // for the caller.
            Dictionary<string, double> possibleValues = new Dictionary<string, double>();
            //変換表を取得
            var table = new EnumValueTableFactory().CreatePumpCompress().GetTable();

            foreach ( string s in table.Keys )
            {
                possibleValues[s] = table[s];
            }

            return possibleValues;
        }

        private ICMProperty CreateMotorProperty()
        {
            // False sends the PumpOff command ID and true sends PumpOn, with the default false and
            // true labels and a PumpOn updator.
            var possibleValues = new Dictionary<bool, string>();
            possibleValues[false] = DoDirectControlData.CreateSysconCommandID(DoDirectControlData.EnumSysconCommand.PumpOff);
            possibleValues[true] = DoDirectControlData.CreateSysconCommandID(DoDirectControlData.EnumSysconCommand.PumpOn);
            return _default.CreateCmBoolPropertyWithDirectCommand(DDKNameMotor, possibleValues, Properties.Resources.DefaultFalseLabel, Properties.Resources.DefaultTrueLabel, true, new DoDirectControlUpdator("PumpOn", "", DoDirectControlData.EnumSetPropertyType.Normal, false), true);
        }

        #endregion カスタムプロパティ生成ヘルパー用のStaticメソッド
        #region CompressibilityのUCID/DDKIDを作成するメソッド

        private static string CreateCompressValueUCID(string port, int number)
        {
            // E.g. port "D" and number 1 give "CompressD1_Value"; IsCustomProperty and
            // CreateCompressValue both rely on this ID.
            return string.Format(UCCompressibilityValue, port, number);
        }

        private static string CreateCompressValueDDKID(string port, int number)
        {
            // E.g. port "D" and number 1 give "CompressibilityD1", the DDK ID paired with the UC
            // ID above.
            return string.Format(DDKCompressibilityValue, port, number);
        }

        #endregion CompressibilityのUCID/DDKIDを作成するメソッド

        #region カスタムプロパティ関係

        #region Set機能用プロパティリスト

        /// <summary>
        /// Setコマンド機能用のプロパティで、値変更はしないもののリスト
        /// </summary>
        private static readonly List<CustomPropertyFactory.CmCustomPropertyData> SetableMethodPropertyList =
        new List<CustomPropertyFactory.CmCustomPropertyData>
        {
            new CustomPropertyFactory.CmCustomPropertyData("Flow"),
            new CustomPropertyFactory.CmCustomPropertyData("MinimumPressureLimit"),
            new CustomPropertyFactory.CmCustomPropertyData("MaximumPressureLimit"),
            new CustomPropertyFactory.CmCustomPropertyData("PercentB"),
            new CustomPropertyFactory.CmCustomPropertyData("PercentC"),
            new CustomPropertyFactory.CmCustomPropertyData("PercentD"),
            new CustomPropertyFactory.CmCustomPropertyData("MobilePhasePort", new DoDirectControlPumpPortUpdator()),
            new CustomPropertyFactory.CmCustomPropertyData("PortA_ValvePosition", new DoDirectControlPumpValvePositionUpdator(PortA)),
            new CustomPropertyFactory.CmCustomPropertyData("PortB_ValvePosition", new DoDirectControlPumpValvePositionUpdator(PortB)),
            new CustomPropertyFactory.CmCustomPropertyData("PortC_ValvePosition", new DoDirectControlPumpValvePositionUpdator(PortC)),
            new CustomPropertyFactory.CmCustomPropertyData("PortD_ValvePosition", new DoDirectControlPumpValvePositionUpdator(PortD)),
            new CustomPropertyFactory.CmCustomPropertyData("Channel"),
        };

        #endregion Set機能用プロパティリスト

        #region Set機能用PossibleValueプロパティリスト

        /// <summary>
        /// Setコマンド機能用のプロパティでで、値変更できるリスト
        /// </summary>
        private static readonly List<CustomPropertyFactory.CmCustomPropertyData>
                                        SetablePossibleValueMethodPropertyList =
                new List<CustomPropertyFactory.CmCustomPropertyData>
        {
           new CustomPropertyFactory.CmCustomPropertyData("OperationMode", new DoDirectControlPumpModeUpdator()),
        };

        #endregion Set機能用PossibleValueプロパティリスト

        #endregion カスタムプロパティ関係
    }
}
