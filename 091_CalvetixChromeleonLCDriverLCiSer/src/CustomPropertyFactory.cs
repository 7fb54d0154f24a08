/*
 * Turns a module's UC resource descriptions and settings into DDK symbols (int, double,
 * boolean-as-int and string properties, structs, commands, a flow handler) and wraps them in CM
 * property or command objects chosen by PropertyCategory. CreateCustomFactory picks a factory type
 * from config.UnitID and falls back to this class, whose interface list methods return empty
 * lists. Initialize must run before the helpers, because they read the stored DDK, device, device
 * control, logger and module ID. Each property key first goes through GetOwnerSymbol, which routes
 * it to a channel device, a struct cached in _structList or the module device, and may shorten the
 * key by ref. The static CreateProperty overloads then create the property on that owner and give
 * it its first value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;

using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKCommands;
using Calvetix.ChromeleonLCDriver.LCiSeries.Driver.DDKProperties;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    /// <summary>
    /// LCUnitドライバ全体で利用する Factory
    /// </summary>
    public class CustomPropertyFactory : ICustomPropertyFactory
    {
        #region - DDK内のプロパティ名(あるいはkey)が固有のもの -

        /// <summary>データ収集・ホールド間隔 [s] </summary>
        internal const string DDKNameDataCollectionRate = "Data_Collection_Rate";
        /// <summary>
        /// DDK key of the detector response property built in CreateDetectorResponse.
        /// IsCustomProperty also compares UC IDs against this same constant, so a change here moves
        /// both the DDK key and that check.
        /// </summary>
        internal const string DDKNameResponse = "Response";
        /// <summary>
        /// DDK key of the polarity property. CreateDetectorPolarity passes it to
        /// CreateBoolCmProperty, which resolves its owner symbol through GetOwnerSymbol.
        /// </summary>
        internal const string DDKNamePolarity = "Polarity";

        #endregion - DDK内のプロパティ名(あるいはkey)が固有のもの -

        #region - UC内のプロパティ名(あるいはkey)が固有のもの -

        /// <summary>
        /// UC resource key read by GetPolarityPossibleValues and listed in IsCustomProperty. It
        /// holds the same text as DDKNamePolarity but is used on the UC side.
        /// </summary>
        internal const string UCNamePolarity = "Polarity";

        #endregion - UC内のプロパティ名(あるいはkey)が固有のもの -

        /// <summary>モジュールid生成/status監視機構</summary>
        private IPropertyUpdator _updator;

        /// <summary>モジュールから提供されるddkデータ</summary>
        private IDDK _ddk;

        /// <summary>ddk内でモジュールを表現するデバイス</summary>
        private IDevice _ddkDevice;

        /// <summary>構造体リスト</summary>
        private List<IStruct> _structList = new List<IStruct>();

        /// <summary>このドライバが乗っているモジュールのid</summary>
        ModuleUniqueID _moduleID;

        /// <summary>モジュールの設定情報</summary>
        IDeviceSettings _deviceSettings;

        /// <summary>DeviceControlのアクセスメソッド</summary>
        IDeviceControl _deviceControl;

        /// <summary>PDAなどのchannel.資料を含むモジュールが提供するChannel</summary>
        List<ICMChannel> _channelDevices;

        /// <summary>メッセージレポート用</summary>
        DriverLogger _logger;

        /// <summary>
        /// ddk内に作成する文字列型プロパティの最大長を格納する。
        /// </summary>
        readonly Dictionary<string, int> DDKTextPropertyMaxLengthMap
            = new Dictionary<string, int>() {
                { "SerialNo", 15 },
                { "UnitID", 15 },
                { "ModelNo", 15 },
                { "FirmwareVersion", 15 },
                { "IPAddress", 15 },
                { "ModulePort", 1 },
            };

        /// <summary>DeviceControlのアクセスメソッド</summary>
        internal IDeviceControl DeviceControl
        {
            // Returns null until Initialize has stored the device control.
            get { return this._deviceControl; }
        }

        #region - コンストラクタ -

        /// <summary>
        /// Factoryクラスのインスタンスを生成する。
        /// 通常はこのクラスかその子クラスのCreateCustomFactoryメソッドからのみ呼ばれる。
        /// </summary>
        /// <param name="updator">モジュールから渡されるステータス監視機構</param>
        public CustomPropertyFactory(IPropertyUpdator updator)
        {
            // Only the updator is set here. Every other field is filled by Initialize, so the
            // property and command helpers need Initialize to have run first.
            this._updator = updator;
        }

        /// <summary>
        /// モジュールのUnitIDに応じたFactoryを生成する。
        /// </summary>
        /// <param name="packageKey">パッケージのキー</param>
        /// <param name="config">モジュールの設定情報</param>
        /// <param name="updator">モジュールから渡されるステータス監視機構</param>
        /// <param name="deviceControl">モジュールと通信するのに必要なデバイス</param>
        /// <param name="deviceNumber">システム状態で参照するデバイス情報</param>
        /// <returns>モジュールに対応したFactory</returns>
        public static ICustomPropertyFactory CreateCustomFactory(string packageKey, IDeviceSettings config,
            IPropertyUpdator updator, IDeviceControl deviceControl,
            ref DDKProperties.CMSystemStatusProperty.DeviceNumbers deviceNumber)
        {
            // The null start value is always replaced, because the switch has a default branch.
            ICustomPropertyFactory factory = null;
            // Exact, case-sensitive match on the configured unit ID. For example, "PUMP" gives the
            // pump factory, which also receives deviceNumber by ref. "pump", or any unlisted ID,
            // falls to the default branch and gets this class, whose list methods return empty
            // lists.
            switch (config.UnitID) {
                case "SYSCON":
                    factory = new CustomPropertyFactorySyscon(packageKey, updator, ref deviceNumber);
                    break;
                case "PUMP":
                    factory = new CustomPropertyFactoryPump(packageKey, updator, ref deviceNumber);
                    break;
                case "SAMPLER":
                    factory = new CustomPropertyFactoryAutosampler(packageKey, updator);
                    break;
                case "OVEN":
                    factory = new CustomPropertyFactoryColumnOven(packageKey, updator);
                    break;
                case "UVD":
                    factory = new CustomPropertyFactoryUVD(packageKey, updator);
                    break;
                case "PDA":
                    factory = new CustomPropertyFactoryPDA(packageKey, updator);
                    // deviceNumber is passed by ref, so storing the PDA's device control here is
                    // visible in the caller's variable after this method returns. No other branch
                    // writes this field here.
                    deviceNumber.PDADevice = deviceControl;
                    break;
                case "FLD":
                    factory = new CustomPropertyFactoryFLD(packageKey, updator);
                    break;
                case "RID":
                    factory = new CustomPropertyFactoryRID(packageKey, updator);
                    break;
                default:
                    // Default factory for unrecognised unit IDs; every custom list it returns is
                    // empty.
                    factory = new CustomPropertyFactory(updator);
                    break;
            }
            return factory;
        }

        #endregion - コンストラクタ -

        #region - ICustomPropertyFactory 実装 -

        /// <summary>
        /// Initialize(システム初期化時)から呼ばれるInitializeメソッドの実体。
        /// 各モジュールのメソッドで必要としている設定値、ログ出力機能、DeviceControl、
        /// DDKなどをドライバ各所がアクセスしやすい形式でキープしておく。
        /// </summary>
        /// <param name="ddk">モジュールから提供される情報</param>
        /// <param name="ddkDevice">UC/DDK変換対象のモジュール</param>
        /// <param name="deviceControl">こちらからUCデバス経由でモジュールと通信するのに必要なデバイス</param>
        /// <param name="config">モジュールの設定情報</param>
        /// <param name="channelList">モジュールが保持するChannel Device</param>
        /// <param name="logger">ログ出力機能</param>
        public void Initialize(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl,
            IDeviceSettings config, List<ICMChannel> channelList, DriverLogger logger)
        {
            // The references are stored as given and not checked for null. Later helpers
            // dereference _ddk, _ddkDevice, _deviceSettings and _logger directly.
            _ddk = ddk;
            _ddkDevice = ddkDevice;
            _deviceSettings = config;
            _deviceControl = deviceControl;
            _channelDevices = channelList;
            _logger = logger;
            // The module ID combines UnitID and DeviceOrder. GetOwnerSymbol prefixes every key
            // with its unique-ID string, and CreateHelpText and the command builders pass its unit
            // ID on.
            _moduleID = new ModuleUniqueID(config.UnitID, config.DeviceOrder);
            // Empties the struct cache, so a repeated Initialize builds fresh structs through
            // _ddkDevice.CreateStruct instead of returning ones made for the earlier device.
            _structList.Clear();
        }

        /// <summary>
        /// 各モジュールが持っているだろう コマンド を CMプロパティ化する。
        /// </summary>
        /// <returns>特性の無いモジュールは空のリストが返る</returns>
        public List<ICMProperty> CreateCustomCommand()
        {
            // This class has no custom commands; other factories return their own lists.
            return new List<ICMProperty>();
        }

        /// <summary>
        /// 各モジュールが持っているだろう オプション特性 を CMプロパティ化する。
        /// </summary>
        /// <returns>特性の無いモジュールは空のリストが返る</returns>
        public List<ICMProperty> CreateOptionalProperties()
        {
            return new List<ICMProperty>();
        }

        /// <summary>
        /// Channel Deviceを更新する。
        /// </summary>
        public void UpdateChannelDevice()
        {
        }

        /// <summary>
        /// ddk内に作成する文字列型プロパティの最大長を取得する。
        /// </summary>
        /// <param name="ddkID">DDK特性のKey</param>
        /// <returns>最大長</returns>
        public int GetPropertyTextLength(string ddkID)
        {
            // Passes a null priority map, so only the class table and then the fallback of 32
            // apply.
            return this.GetPropertyTextLength(ddkID, null);
        }

        /// <summary>
        /// ddk内に作成する文字列型プロパティの最大長を取得する。
        /// </summary>
        /// <param name="ddkID">DDK特性のKey</param>
        /// <param name="textLengthMap">優先して参照する最大長の一覧(指定なしはnull)</param>
        /// <returns>最大長(見つからなければ32)</returns>
        internal int GetPropertyTextLength(string ddkID, Dictionary<string, int> textLengthMap)
        {
            // Lookup order: caller map, then class table, then 32. With a null map, "SerialNo"
            // gives 15 and "ModulePort" gives 1. With a map holding {"SerialNo", 20}, the result
            // is 20. A key in neither table, such as "Comment", gives 32. Keys match
            // case-sensitively because both dictionaries use the default comparer.
            if (textLengthMap != null && textLengthMap.ContainsKey(ddkID)) {
                return textLengthMap[ddkID];
            }
            if (this.DDKTextPropertyMaxLengthMap.ContainsKey(ddkID)) {
                return this.DDKTextPropertyMaxLengthMap[ddkID];
            }
            // Fallback length for any key not found in either table.
            return 32;
        }

        /// <summary>
        /// 「状態空間種別・モジュール名・0始まり順序」を凝縮したid。
        /// </summary>
        /// <returns>中身のstring</returns>
        public ModuleUniqueID GetModuleID()
        {
            // _moduleID is null only before Initialize. In that case an error is logged and a
            // fresh SYSCON/1 ID is returned on each call; it is not stored in the field.
            if (this._moduleID == null) {
                // このクラスに入ることはあり得ない。
                _logger.LogMessage(EAuditLevel.Error, "LCiCustomPropertyFactory is NOT Initialized.");
                return new ModuleUniqueID("SYSCON", 1);
            }
            return this._moduleID;
        }

        /// <summary>
        /// 指定した構造名の構造体を取得する
        /// </summary>
        /// <param name="structName">構造名</param>
        /// <returns>見つからなければ新たに構造体を作成する。</returns>
        public IStruct GetStructList(string structName)
        {
            // 構造体がリストになければ作成して返す
            if (this._structList.Count == 0 || this._structList.All(m => m.Name != structName)) {
                // A struct is created only when no cached struct has exactly this name. Its help
                // text comes from CreateHelpText, which needs _moduleID. For example, the first
                // call with "Temperature" creates and caches it, and later calls return that same
                // instance.
                IStruct newStructure = this._ddkDevice.CreateStruct(structName, this.CreateHelpText(structName));
                this._structList.Add(newStructure);
            }
            // Finds either the cached struct or the one just added, so this First call cannot come
            // up empty.
            return this._structList.First(m => m.Name == structName);
        }

        /// <summary>
        /// プロパティリストに子タイプのシンボルを格納する。
        /// </summary>
        /// <param name="symbol">構造体としてリストに保存する子タイプ</param>
        public void AddStruct(IStruct symbol)
        {
            // A null symbol is ignored rather than cached.
            if (symbol == null) {
                return;
            }

            // Names are deduplicated: the first struct cached under a name is kept. A later
            // instance with the same name is dropped, and GetStructList keeps returning the
            // earlier one.
            if (this._structList.Count == 0 || this._structList.All(m => m.Name != symbol.Name)) {
                this._structList.Add(symbol);
            }
        }

        /// <summary>
        /// 各モジュールが持っているだろう コンフィグ画面状態 を CMプロパティ化する。
        /// </summary>
        /// <param name="ucConfigIF">モジュールの設定値、リソース、UC/DDK特性への参照</param>
        /// <returns>特性の無いモジュールは空のリストが返る</returns>
        public List<ICMProperty> CreateCustomConfigProperties(IUCConfigIFBase ucConfigIF)
        {
            // No config properties at this level; the list is empty, not null.
            return new List<ICMProperty>();
        }

        /// <summary>
        /// 各モジュールが持っているだろう メソッド編集 メニューで変更できる特性を CMプロパティ化におく。
        /// </summary>
        /// <param name="ucProcessIF">メソッド情報、リソース情報・UC/DDK特性への参照</param>
        /// <returns>特性の無いモジュールは空のリストが返る</returns>
        public List<ICMProperty> CreateCustomMethodProperties(IUCProcessIFBase ucProcessIF)
        {
            // No method properties at this level; the list is empty, not null.
            return new List<ICMProperty>();
        }

        /// <summary>
        ///  Chromeleon に表示する RID のメソッド一覧を作る。
        /// </summary>
        /// <param name="ucProcessIF">uc の RID のメソッド一覧</param>
        /// <returns>DDK 版 RID のメソッド一覧</returns>
        private List<ICMProperty> CreateRIDetectorMethodProperties(IUCProcessIFBase ucProcessIF)
        {
            // Returns an empty list.
            return new List<ICMProperty>();
        }

        /// <summary>
        /// Chromeleon に表示する検出器の応答性を作る。
        /// </summary>
        /// <param name="min">応答性の最小値(負はなし)</param>
        /// <param name="max">応答性の最大値(負はなし)</param>
        /// <param name="current">応答性の値</param>
        /// <param name="unit">応答性の値の単位文字列</param>
        /// <param name="possibleValues">選択可能値(指定なしはnull)</param>
        /// <param name="isNamedValueOnly">true:選択可能値のみ指定可能</param>
        /// <returns>応答性のプロパティ。未使用の場合はnull</returns>
        public ICMProperty CreateDetectorResponse(int min, int max, int current, string unit,
            Dictionary<string, int> possibleValues, bool isNamedValueOnly)
        {
            // Starts from the fixed DDK key "Response".
            string ddkID = DDKNameResponse;
            // The owner returned here is discarded; only the possible ref rewrite of the key is
            // kept. CreateIntProperty, reached through CreateIntCmProperty, resolves the owner
            // again from the rewritten key.
            this.GetOwnerSymbol(ref ddkID);
            // Response is built as a writeable Method property, so it appears in method editing.
            // The caller's min, max, unit and named values define the DDK int type.
            return this.CreateIntCmProperty(
                ddkID, current, min, max, unit,
                possibleValues, PropertyCategory.Method, true, isNamedValueOnly
            );
        }

        /// <summary>
        /// Chromeleon に表示する検出器の極性を作る。
        /// </summary>
        /// <param name="resource">極性の定義</param>
        /// <returns>応答性のプロパティ。未使用の場合はnull</returns>
        public ICMProperty CreateDetectorPolarity(IUCResources resource)
        {
            // Both texts are overwritten by the out parameters below; these initial values only
            // satisfy definite assignment.
            string polarityValue1st = "";
            string polarityValue2nd = "";
            // resource 中の 極性特性取得し、DDK 規定文字列に変換
            this.GetPolarityPossibleValues(resource as IUCResourceDescriptions, out polarityValue1st, out polarityValue2nd);
            // The first possible value becomes the false text (0) and the second becomes the true
            // text (1). The current value is false, so the property starts at the first value;
            // with the defaults, it starts at the positive state.
            return this.CreateBoolCmProperty(
                DDKNamePolarity, polarityValue1st, polarityValue2nd, false, PropertyCategory.Method, true
            );
        }

        /// <summary>
        /// resourceから取得した取りうる値を元に極性の文字列を引く
        /// </summary>
        /// <param name="resourceDescription">資産情報</param>
        /// <param name="polarityValue1st">極性の一方を表す文字列</param>
        /// <param name="polarityValue2nd">極性の他方を表す文字列</param>
        private void GetPolarityPossibleValues(IUCResourceDescriptions resourceDescription,
            out string polarityValue1st, out string polarityValue2nd)
        {
            IUCKeyIdentificationPossibleValuesString possibles = null;
            // The description is cast to the string possible-values type. A description of another
            // kind yields null and leads to the defaults below.
            if (resourceDescription != null) {
                possibles = resourceDescription.GetResourceDescription(UCNamePolarity)
                    as IUCKeyIdentificationPossibleValuesString;
            }
            // Fewer than two possible values also falls back to the defaults. With three or more,
            // only the first two are used.
            if ((possibles == null) || (possibles.PossibleValues.Length < 2)) {
                // とれなかったらデフォルト値に戻る
                polarityValue1st = Properties.Resources.DDKPolarityStatePositive;
                polarityValue2nd = Properties.Resources.DDKPolarityStateNegative;
                return;
            }
            // Index order is kept, so resource order decides which text maps to 0 and which to 1.
            polarityValue1st = this.ConvertPolarityValueToDDK(possibles.PossibleValues[0].Value);
            polarityValue2nd = this.ConvertPolarityValueToDDK(possibles.PossibleValues[1].Value);
        }

        /// <summary>
        /// UCの極性文字列をDDKの極性文字列に変換する。
        /// </summary>
        /// <param name="ucValue">UCの極性文字列</param>
        /// <returns>DDKの極性文字列</returns>
        private string ConvertPolarityValueToDDK(string ucValue)
        {
            // Only the exact UC text "Reversed" is translated, to the DDK negative-state resource
            // text. Any other string, for example "Normal", is passed through unchanged as the DDK
            // label.
            if (ucValue == "Reversed") {

                return Properties.Resources.DDKPolarityStateNegative;
            }

            return ucValue;
        }

        /// <summary>
        /// 各モジュールが持っているだろう Unified状態 を CMプロパティ化する。
        /// ここが空だとオンライン監視では状態表示されない。
        /// </summary>
        /// <param name="ucControlIF">モジュールへの制御告示クラスIFクラス</param>
        /// <returns>特性の無いモジュールは空のリストが返る</returns>
        public List<ICMProperty> CreateCustomStatusProperties(IUCControlIFBase ucControlIF)
        {
            // Returns a new empty list; the comment above says no status is then shown in online
            // monitoring.
            List<ICMProperty> customPropertyList = new List<ICMProperty>();

            return customPropertyList;
        }

        /// <summary>
        /// 各モジュールが持っているだろう 状態管理モジュールのinterfaceで渡される状態 を CMプロパティ化する。
        /// ここが空だとオンライン監視では状態表示されない。
        /// </summary>
        /// <param name="ucUnifiedControlIF">モジュールへのUnified制御告示クラスIFクラス</param>
        /// <returns>特性の無いモジュールは空のリストが返る</returns>
        public List<ICMProperty> CreateCustomStatusProperties(IUCUnifiedControlIFBase ucUnifiedControlIF)
        {
            // Unified-control overload; also returns an empty list at this level.
            return new List<ICMProperty>();
        }

        #endregion - ICustomPropertyFactory 実装 -

        #region - 各モジュールで呼ぶ機会のあるメソッド -

        /// <summary>
        /// Boolean型のプロパティ を作る。GUIに取り入れたときの表示文字列も指定する。
        /// ここで作ったプロパティはドライバが扱うCMPropertyの配列に保存される。
        /// </summary>
        /// <param name="ddkID">DDK特性のKey</param>
        /// <param name="falseText">GUIのfalseに対応する文字列(指定なしはnull)</param>
        /// <param name="trueText">GUIのtrueに対応する文字列(指定なしはnull)</param>
        /// <param name="currentValue">初期状態に設定する値</param>
        /// <param name="category">配置場所(configやstatus)</param>
        /// <returns></returns>
        internal ICMProperty CreateBoolCmProperty(string ddkID, string falseText, string trueText,
            bool currentValue, PropertyCategory category, bool writeable = false, PropertyOption option = PropertyOption.None, string ucKey = "")
        {
            // The boolean is modelled as a DDK int limited to 0 and 1 with named values. The
            // overloads below return null when no symbol is produced, so callers must handle a
            // null CM property.
            IIntProperty symbol = this.CreateBoolProperty(ddkID, falseText, trueText, currentValue);
            if (symbol == null) {
                return null;
            }
            // Writeable must be set on the DDK symbol before it is wrapped, because the wrapper
            // receives this same symbol.
            symbol.Writeable = writeable;
            // The instance device control, updator and logger are used, so Initialize must have
            // run.
            return CreateCmProperty(this._deviceControl, this._updator, category, ddkID, ucKey, symbol, this._logger, option);
        }

        /// <summary>
        /// Boolean型のプロパティ を作る。GUIに取り入れたときの表示文字列は‘false’、‘true’になる
        /// ここで作ったプロパティはドライバが扱うCMPropertyの配列に保存される。
        /// createCmPropertyメソッドを使って作ったBoolType用
        /// </summary>
        /// <param name="ddkID">DDK特性のKey</param>
        /// <param name="currentValue">初期状態に設定する値</param>
        /// <param name="category">配置場所(configやstatus)</param>
        /// <returns></returns>
        internal ICMProperty CreateBoolCmProperty(string ddkID,
            bool currentValue, PropertyCategory category, bool writeable = false, PropertyOption option = PropertyOption.None, string ucKey = "")
        {
            // bool.ToString() gives "False" and "True", so these two texts become the GUI labels
            // for 0 and 1.
            return this.CreateBoolCmProperty(ddkID, false.ToString(), true.ToString(), currentValue, category, writeable, option, ucKey);
        }

        /// <summary>
        /// Boolean型のプロパティ を作る。
        /// ここで作ったプロパティはドライバが扱うCMPropertyの配列に保存される。
        /// createCmPropertyメソッドを使って作ったBoolType用。UC特性を参照します。
        /// </summary>
        /// <param name="resourceProvider">uc特性</param>
        /// <param name="ucID">UC特性のID</param>
        /// <param name="ddkID">DDK特性のKey</param>
        /// <param name="falseText">GUIのfalseに対応する文字列</param>
        /// <param name="trueText">GUIのtrueに対応する文字列</param>
        /// <param name="category">配置場所(configやstatus)</param>
        /// <returns></returns>
        internal ICMProperty CreateBoolCmProperty(IUCResourcesProvider resourceProvider, string ucID,
            string ddkID, string falseText, string trueText, PropertyCategory category, bool writeable = false, PropertyOption option = PropertyOption.None)
        {
            // The current value is read from the category's UC resources, defaulting to false when
            // the provider, key or value is missing. ucID is passed on as the UC key of the CM
            // property.
            var currentValue = GetResourcePropertyBool(resourceProvider, category, ucID, false);
            return this.CreateBoolCmProperty(ddkID, falseText, trueText, currentValue, category, writeable, option, ucID);
        }

        /// <summary>
        /// Int型の数値 を作る。
        /// 状態（ステータス）に使われる数値は、range のみ指定で最低値を初期値に使う。
        /// 基本は設定値・メソッドの数値を作る状況に使う。
        /// ここで作ったプロパティはドライバが扱うCMPropertyの配列に保存される。
        /// </summary>
        /// <param name="ddkID">DDK特性のKey</param>
        /// <param name="min">設定できる最低値</param>
        /// <param name="max">設定できる最大値</param>
        /// <param name="unit">単位文字列</param>
        /// <param name="possibleValues">rangeで指定した範囲のなかに設定を許可する値(指定なしはnull)</param>
        /// <param name="isNamedValuesOnly">true:possibleValues以外の値を指定できないようにする</param>
        /// <param name="category">配置場所(設定値かメソッド値かステータス)</param>
        /// <returns></returns>
        internal ICMProperty CreateIntCmProperty(
            string ddkID, int currentValue, int min, int max, string unit,
            Dictionary<string, int> possibleValues, PropertyCategory category,
            bool writeable = false, bool isNamedValuesOnly = false, PropertyOption option = PropertyOption.None, string ucKey = "")
        {
            // Builds the DDK int symbol, including the owner lookup and help text, before wrapping
            // it for the given category.
            IIntProperty symbol = this.CreateIntProperty(ddkID, currentValue, min, max, unit, possibleValues, isNamedValuesOnly);
            if (symbol == null) {
                return null;
            }
            // Writeable is applied on the DDK symbol itself. The default is false, so status-style
            // properties stay read-only unless the caller asks otherwise.
            symbol.Writeable = writeable;
            return CreateCmProperty(this._deviceControl, this._updator, category, ddkID, ucKey, symbol, this._logger, option);
        }

        /// <summary>
        /// Int型の数値 を作る。
        /// 状態（ステータス）に使われる数値は、range のみ指定で最低値を初期値に使う。
        /// 基本は設定値・メソッドの数値を作る状況に使う。
        /// ここで作ったプロパティはドライバが扱うCMPropertyの配列に保存される。
        /// </summary>
        /// <param name="ddkID">DDK特性のKey</param>
        /// <param name="possibleValues">rangeで指定した範囲のなかに設定を許可する値(指定なしはnull)</param>
        /// <param name="category">配置場所(設定値かメソッド値かステータス)</param>
        /// <returns>CMプロパティ</returns>
        internal ICMProperty CreateIntCmProperty(IUCResourcesProvider resourceProvider, string ucID,
            string ddkID, Dictionary<string, int> possibleValues, PropertyCategory category,
            bool writeable = false, bool isNamedValuesOnly = false, PropertyOption option = PropertyOption.None)
        {
            // The resource interface is looked up by the category string from
            // GetUCIdentifierString, for example "method" for PropertyCategory.Method.
            IUCResources resources = null;
            var uciId = GetUCIdentifierString(category);
            resourceProvider.GetResourceInterface(uciId, out resources);

            IUCResourceDescriptions resourceDescripter = resources as IUCResourceDescriptions;
            // A missing interface, or one that is not a description, makes this overload return
            // null instead of a property.
            if (resourceDescripter == null) {
                return null;
            }

            int min, max, init;
            string unit;
            List<int> possibleIntValues;
            // Fills min, max, initial value and unit from the description of ucID. For a LimitInt
            // of 0..100 with no default, the result is min 0, max 100 and init 0.
            GetResourceDescription(
                resourceDescripter, ucID, out min, out max, out init, out unit, out possibleIntValues
            );

            // The described initial value becomes the current value. The named values come from
            // the possibleValues argument, not from the resource.
            var symbol = this.CreateIntProperty(ddkID, init, min, max, unit, possibleValues, isNamedValuesOnly);

            if (symbol == null) {
                return null;
            }

            symbol.Writeable = writeable;
            // ucID is recorded as the UC key, linking the CM property back to its resource entry.
            return CreateCmProperty(this._deviceControl, this._updator, category, ddkID, ucID, symbol, this._logger, option);
        }

        /// <summary>
        /// Double型の数値 を作る。
        /// 状態（ステータス）に使われる数値は、range のみ指定で最低値を初期値に使う。
        /// 基本は設定値・メソッドの数値を作る状況に使う。
        /// ここで作ったプロパティはドライバが扱うCMPropertyの配列に保存される。
        /// </summary>
        /// <param name="ddkID">DDK特性のKey</param>
        /// <param name="min">設定できる最低値</param>
        /// <param name="max">設定できる最大値</param>
        /// <param name="unit">単位文字列</param>
        /// <param name="possibleValues">rangeで指定した範囲のなかに設定を許可する値(指定なしはnull)</param>
        /// <param name="isNamedValueOnly">true:possibleValues以外の値を指定できないようにする</param>
        /// <param name="category">配置場所(設定値かメソッド値かステータス)</param>
        /// <returns>CMプロパティ</returns>
        internal ICMProperty CreateDoubleCmProperty(string ddkID, double currentValue,
            double min, double max, int decimalPlaces, string unit,
            Dictionary<string, double> possibleValues, bool isNamedValueOnly,
            PropertyCategory category, bool writeable = false, PropertyOption option = PropertyOption.None, string ucKey = "")
        {
            // Note the argument order: decimalPlaces comes before min and max in
            // CreateDoubleProperty, unlike in this method's own signature.
            IDoubleProperty symbol = this.CreateDoubleProperty(ddkID, currentValue, decimalPlaces, min, max, unit,
                possibleValues, isNamedValueOnly);
            if (symbol == null) {
                return null;
            }
            // The writeable flag goes on the DDK symbol before the CM wrapper is created.
            symbol.Writeable = writeable;
            return CreateCmProperty(this._deviceControl, this._updator, category, ddkID, ucKey, symbol, this._logger, option);
        }

        /// <summary>
        /// Double型の数値 を作る。
        /// 状態（ステータス）に使われる数値は、range のみ指定で最低値を初期値に使う。
        /// 基本は設定値・メソッドの数値を作る状況に使う。
        /// ここで作ったプロパティはドライバが扱うCMPropertyの配列に保存される。
        /// </summary>
        /// <param name="ddkID">DDK特性のKey</param>
        /// <param name="possibleValues">rangeで指定した範囲のなかに設定を許可する値(指定なしはnull)</param>
        /// <param name="isNamedValuesOnly">true:possibleValues以外の値を指定できないようにする</param>
        /// <returns>CMプロパティ</returns>
        internal ICMProperty CreateDoubleCmProperty(IUCResourcesProvider resourceProvider, string ucID, string ddkID,
            Dictionary<string, double> possibleValues,
            PropertyCategory category, bool writeable = false, bool isNamedValuesOnly = false, PropertyOption option = PropertyOption.None)
        {
            IUCResources resource = null;
            var uciId = GetUCIdentifierString(category);
            // Same lookup as the int overload: the category picks the resource interface, and the
            // interface is then cast to descriptions.
            resourceProvider.GetResourceInterface(uciId, out resource);

            IUCResourceDescriptions resourceDescripter = resource as IUCResourceDescriptions;
            if (resourceDescripter == null) {
                return null;
            }

            double min, max, init;
            string unit;
            int decimalPlace;
            List<double> possibleDoubleValues;
            // Adds decimal places from a formatting description to min, max, init and unit.
            // Without one, decimalPlace stays 0, so values show as whole numbers.
            GetResourceDescription(
                resourceDescripter, ucID, out min, out max, out init, out unit, out decimalPlace
                , out possibleDoubleValues
            );

            // The described init and decimal places define the property. Named values again come
            // from the caller's possibleValues.
            var symbol = this.CreateDoubleProperty(ddkID, init, decimalPlace, min, max, unit,
                possibleValues, isNamedValuesOnly);

            if (symbol == null) {
                return null;
            }

            symbol.Writeable = writeable;
            return CreateCmProperty(this._deviceControl, this._updator, category, ddkID, ucID, symbol, this._logger, option);
        }

        /// <summary>
        /// String型の数値 を作る。
        /// ここで作ったプロパティはドライバが扱うCMPropertyの配列に保存される。
        /// </summary>
        /// <param name="ddkID">DDK特性のKey</param>
        /// <param name="maxLength">GUIに表示する最大文字数</param>
        /// <param name="currentValue">現状態の値</param>
        /// <param name="category">設定値かステータスに配置するか</param>
        /// <returns></returns>
        internal ICMProperty CreateStringCmProperty(string ddkID, int maxLength, string currentValue,
            PropertyCategory category, bool writeable = false, PropertyOption option = PropertyOption.None, string ucKey = "")
        {
            // A maxLength of 0 is raised to 1 inside CreateStringProperty. The current value is
            // applied only when it is non-empty.
            IStringProperty symbol = this.CreateStringProperty(ddkID, maxLength, currentValue);
            if (symbol == null) {
                return null;
            }

            symbol.Writeable = writeable;
            PropertyType type = new PropertyType(category, option);
            // The category and option are passed to the shared CreateCmProperty switch.
            return CreateCmProperty(this._deviceControl, this._updator, category, ddkID, ucKey, symbol, this._logger, option);
        }

        /// <summary>
        /// 引数の情報から、CMプロパティを生成する
        /// </summary>
        /// <returns>CMプロパティ</returns>
        public static ICMProperty CreateCmProperty(IDeviceControl deviceControl, IPropertyUpdator updator,
            PropertyCategory category, string ddkFullKey, string ucKey, IProperty property, DriverLogger logger, PropertyOption option = PropertyOption.None)
        {
            // Always replaced by the switch below, because it has a default branch.
            ICMProperty cmProperty = null;

            // The category decides the wrapper type. Config wraps only the symbol and UC key,
            // Method also takes the logger, and Status additionally gets the device control and
            // updator for monitoring.
            switch (category) {
                case PropertyCategory.Config:
                    cmProperty = new CMConfigProperty(ddkFullKey, property, ucKey);
                    break;
                case PropertyCategory.Method:
                    cmProperty = new CMMethodProperty(ddkFullKey, property, ucKey, logger);
                    break;
                case PropertyCategory.Status:
                    // Status properties are always typed NeedsMonitoring, whatever option the
                    // caller passed, and get no ramp action.
                    cmProperty = new CMStatusProperty(new PropertyType(category, PropertyOption.NeedsMonitoring), ddkFullKey, property, ucKey
                        , deviceControl, updator, logger, (ISetRampAction)null);
                    break;
                case PropertyCategory.None:
                default:
                    // None and any other category, including SystemCheck, become demo properties
                    // typed with PropertyOption.None.
                    cmProperty = new CMDemoProperty(new PropertyType(category, PropertyOption.None), ddkFullKey, property, ucKey);
                    break;
            }
            return cmProperty;
        }

        /// <summary>
        /// ランプ見積もり切り替え用の特別な場合に対応したCMプロパティ作成メソッド
        /// </summary>
        /// <param name="category">プロパティカテゴリータイプ</param>
        /// <param name="ddkFullKey">フルキー</param>
        /// <param name="ucKey">UC文字列</param>
        /// <param name="property">値</param>
        /// <returns>作成したCMプロパティ</returns>
        public ICMProperty CreateCmRampProperty(PropertyCategory category, string ddkFullKey, string ucKey
            , IDoubleProperty property, IDoDirectControlUpdator statusUpdator, DriverLogger logger, PropertyOption option = PropertyOption.None)
        {
            //モジュール状態->装置状態(ステータス)と考える
            if (category == PropertyCategory.Status) {
                // Status ramps are monitored CMStatusProperty objects with a SetRampAction
                // attached, built from the instance device control and updator.
                return new CMStatusProperty(new PropertyType(category, PropertyOption.NeedsMonitoring), ddkFullKey, property, ucKey
                        , this._deviceControl, this._updator, logger, new SetRampAction());
            }

            // Any other category becomes a direct-control ramp driven by the caller's
            // statusUpdator rather than the instance updator.
            return DoDirectControlProperty.CreateRamp(ddkFullKey, ucKey, property, this._deviceControl, statusUpdator, logger, false);
        }

        /// <summary>
        /// DDKReadyプロパティの作成
        /// </summary>
        /// <returns>DDKのReadyプロパティ</returns>
        internal ReadyProperty CreateReadyProperty()
        {
            // The Ready property is built by the default factory from the stored DDK, device,
            // device control and logger, so Initialize must have run.
            return DefaultPropertyFactory.CreateReadyProperty(_ddk, _ddkDevice, _deviceControl, _logger);
        }

        /// <summary>
        /// Int型の数値 を作る。
        /// 状態（ステータス）に使われる数値は、range のみ指定で最低値を初期値に使う。
        /// 基本は設定値・メソッドの数値を作る状況に使う。
        /// ここで作ったプロパティはドライバが扱うCMPropertyの配列に保存される。
        /// </summary>
        /// <param name="ddkID">DDK特性のKey</param>
        /// <param name="min">設定できる最低値</param>
        /// <param name="max">設定できる最大値</param>
        /// <param name="unit">単位文字列</param>
        /// <param name="possibleValues">rangeで指定した範囲のなかに設定を許可する値(指定なしはnull)</param>
        /// <param name="helpText">ヘルプ文字列(DDKが参照。指定なしはnull)</param>
        /// <param name="isNamedValuesOnly">true:possibleValues以外の値を指定できないようにする</param>
        /// <returns></returns>
        public IIntProperty CreateIntProperty(string ddkID, int currentValue, int min, int max, string unit, Dictionary<string, int> possibleValues, string helpText, bool isNamedValuesOnly = false)
        {
            // The ref call may replace ddkID with the shorter name under its owner, so the
            // property is created under that name. The help text passed in was made beforehand
            // from the full key.
            var ownerSymbol = this.GetOwnerSymbol(ref ddkID);
            // The DDK int type carries the allowed range. The value applied later by
            // CreateProperty has to fit it.
            ITypeInt type = this._ddk.CreateInt(min, max);

            // A null or empty unit leaves the DDK type's unit untouched.
            if (!string.IsNullOrEmpty(unit)) {

                type.Unit = unit;
            }

            // A non-null dictionary, even an empty one, sets NamedValuesOnly from the flag. The
            // double version below also requires at least one entry.
            if (possibleValues != null) {
                foreach (KeyValuePair<string, int> keyValue in possibleValues) {
                    type.AddNamedValue(keyValue.Key, keyValue.Value);
                }
                type.NamedValuesOnly = isNamedValuesOnly;
            }

            // Dispatches to the static int CreateProperty, which places the symbol on the resolved
            // owner and writes currentValue.
            return CreateProperty(ownerSymbol, ddkID, helpText, type, currentValue);
        }

        /// <summary>
        /// 上記IntPropertyを作るメソッドのオーバーロード。
        /// </summary>
        /// <param name="ddkID">DDK特性のKey</param>
        /// <param name="currentValue">現在値</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <param name="unit">単位</param>
        /// <param name="possibleValues">取りうる値の配列</param>
        /// <param name="isNamedValuesOnly">取りうる値のみ設定できるか否か</param>
        /// <returns>作成したDDKプロパティ</returns>
        public IIntProperty CreateIntProperty(string ddkID, int currentValue, int min, int max, string unit,
            Dictionary<string, int> possibleValues, bool isNamedValuesOnly = false)
        {
            // The help text is built from the key before GetOwnerSymbol can shorten it, so it is
            // looked up under the full key.
            string helpText = this.CreateHelpText(ddkID);
            return this.CreateIntProperty(ddkID, currentValue, min, max, unit, possibleValues, helpText, isNamedValuesOnly);
        }

        /// <summary>
        /// Double型の数値 を作る。
        /// 状態（ステータス）に使われる数値は、range のみ指定で最低値を初期値に使う。
        /// 基本は設定値・メソッドの数値を作る状況に使う。
        /// ここで作ったプロパティはドライバが扱うCMPropertyの配列に保存される。
        /// </summary>
        /// <param name="ddkID">DDK特性のKey</param>
        /// <param name="decimalPlaces">小数点以下の桁数</param>
        /// <param name="minValue">設定できる最低値</param>
        /// <param name="maxValue">設定できる最大値</param>
        /// <param name="unit">単位文字列</param>
        /// <param name="possibleValues">rangeで指定した範囲のなかに設定を許可する値(指定なしはnull)</param>
        /// <param name="helpText">ヘルプ文字列(DDKが参照。指定なしはnull)</param>
        /// <param name="isNamedValuesOnly">true:possibleValues以外の値を指定できないようにする</param>
        /// <returns>CMプロパティ</returns>
        public IDoubleProperty CreateDoubleProperty(string ddkID, double currentValue, int decimalPlaces, double minValue, double maxValue, string unit, Dictionary<string, double> possibleValues,
            string helpText, bool isNamedValuesOnly = false)
        {
            // Same ref rewrite as for ints: the owner is resolved first, and the shortened key is
            // used for creation.
            var ownerSymbol = this.GetOwnerSymbol(ref ddkID);
            // decimalPlaces sets the display precision of the DDK double type.
            ITypeDouble type = this._ddk.CreateDouble(minValue, maxValue, decimalPlaces);

            if (!string.IsNullOrEmpty(unit)) {

                type.Unit = unit;
            }

            // A null or empty dictionary adds no named values and leaves NamedValuesOnly at the
            // DDK type's own setting.
            if (possibleValues != null && 0 < possibleValues.Count) {
                foreach (KeyValuePair<string, double> keyValue in possibleValues) {
                    type.AddNamedValue(keyValue.Key, keyValue.Value);
                }
                type.NamedValuesOnly = isNamedValuesOnly;
            }

            // Dispatches to the static double CreateProperty overload.
            return CreateProperty(ownerSymbol, ddkID, helpText, type, currentValue);
        }

        /// <summary>
        /// 上記DoublePropertyを作るメソッドのオーバーロード。
        /// </summary>
        /// <param name="ddkID">DDK特性のKey</param>
        /// <param name="currentValue">現在値</param>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        /// <param name="unit">単位</param>
        /// <param name="possibleValues">取りうる値の配列</param>
        /// <param name="isNamedValuesOnly">取りうる値のみ設定できるか否か</param>
        /// <returns>作成したDDKプロパティ</returns>
        public IDoubleProperty CreateDoubleProperty(string ddkID, double currentValue, int decimalPlaces, double minValue, double maxValue, string unit,
            Dictionary<string, double> possibleValues, bool isNamedValuesOnly = false)
        {
            // Help text again comes from the unshortened key.
            string helpText = this.CreateHelpText(ddkID);
            return this.CreateDoubleProperty(ddkID, currentValue, decimalPlaces, minValue, maxValue, unit,
                possibleValues, helpText, isNamedValuesOnly);
        }

        /// <summary>
        /// Boolean型(trueとfalse)の状態 を作る。GUIに取り入れたときの表示文字列は‘false’、‘true’になる
        /// ここで作ったプロパティはドライバが扱うCMPropertyの配列に保存される。
        /// </summary>
        /// <param name="ddkID">DDK特性のKey</param>
        /// <param name="value">初期状態に設定する値</param>
        /// <returns></returns>
        public IIntProperty CreateBoolProperty(string ddkID, bool value = false)
        {
            // Uses "False" and "True" as labels, from bool.ToString().
            return this.CreateBoolProperty(ddkID, false.ToString(), true.ToString(), value);
        }

        /// <summary>
        /// Boolean型の状態 を作る。
        /// ここで作ったプロパティはドライバが扱うCMPropertyの配列に保存される。
        /// </summary>
        /// <param name="ddkID">DDK特性のKey</param>
        /// <param name="falseText">GUIのfalseに対応する文字列</param>
        /// <param name="trueText">GUIのtrueに対応する文字列</param>
        /// <param name="value">初期状態に設定する値</param>
        /// <returns></returns>
        public IIntProperty CreateBoolProperty(string ddkID, string falseText, string trueText, bool value = false)
        {
            // The help text must be computed before the next line, because GetOwnerSymbol may
            // rewrite ddkID by ref.
            var helpText = this.CreateHelpText(ddkID);
            var ownerSymbol = this.GetOwnerSymbol(ref ddkID);
            // A 0..1 int type stands in for a boolean.
            ITypeInt type = this._ddk.CreateInt(0, 1);

            type.AddNamedValue(falseText, 0);
            type.AddNamedValue(trueText, 1);
            // Only the two named values are accepted, so the GUI offers exactly falseText (0) and
            // trueText (1).
            type.NamedValuesOnly = true;

            // Maps the boolean to the int value: true gives 1, false gives 0.
            int newValue = value ? 1 : 0;

            return CreateProperty(ownerSymbol, ddkID, helpText, type, newValue);
        }

        /// <summary>
        /// String型の数値 を作る。
        /// ここで作ったプロパティはドライバが扱うCMPropertyの配列に保存される。
        /// </summary>
        /// <param name="ddkID">DDK特性のKey</param>
        /// <param name="maxLength">GUIに表示する最大文字数</param>
        /// <param name="value">現状態の値</param>
        /// <param name="helpText">ヘルプ文字列(DDKが参照。指定なしはnull)</param>
        /// <returns></returns>
        public IStringProperty CreateStringProperty(string ddkID, int maxLength, string value, string helpText)
        {
            // A null or empty helpText is replaced by a generated one, built before the key is
            // shortened.
            helpText = string.IsNullOrEmpty(helpText) ? this.CreateHelpText(ddkID) : helpText;
            var ownerSymbol = this.GetOwnerSymbol(ref ddkID);
            if (maxLength == 0) {
                // DDKの仕様上maxLengthに0が入れば値の自由度が0になり、以後の値設定で常に入力値無効となる。
                // 値の自由度が0になるのを避けるために1にする。
                maxLength = 1;
            }
            // maxLength here is at least 1 when 0 was passed; any other value is used unchanged.
            ITypeString type = this._ddk.CreateString(maxLength);
            return CreateProperty(ownerSymbol, ddkID, helpText, type, value);
        }

        /// <summary>
        /// 上記StringPropertyを作るメソッドのオーバーロード。
        /// </summary>
        /// <param name="ddkID">DDK特性のKey</param>
        /// <param name="maxLength">GUIに表示する最大文字数</param>
        /// <param name="value">現状態の値</param>
        /// <returns>CMプロパティ</returns>
        public IStringProperty CreateStringProperty(string ddkID, int maxLength, string value)
        {
            // Always builds the help text, then delegates; the four-argument overload keeps it
            // because it is non-empty.
            var helpText = this.CreateHelpText(ddkID);
            return this.CreateStringProperty(ddkID, maxLength, value, helpText);
        }

        /// <summary>
        /// Nominal/Valueのプロパティであれば構造体のデフォルトのプロパティに設定する
        /// </summary>
        /// <param name="structSymbol">設定対象の構造体</param>
        /// <param name="standardID">特性定義のキー情報</param>
        /// <param name="property">設定対象のプロパティ</param>
        private static void SetStructDefaultValue(IStruct structSymbol, StandardPropertyID standardID, IProperty property)
        {
            // A property outside any struct owner has no struct defaults to set.
            if (structSymbol == null) {

                return;
            }

            if (standardID == StandardPropertyID.Value) {
                // The standard Value property becomes the struct's default read property.
                structSymbol.DefaultGetProperty = property;
            }

            if (standardID == StandardPropertyID.Nominal) {
                // The standard Nominal property becomes the struct's default write property. Any
                // other standard ID leaves both defaults unchanged.
                structSymbol.DefaultSetProperty = property;
            }
        }

        /// <summary>
        /// IntPropertyを作るメソッド。
        /// </summary>
        /// <param name="ownerSymbol">結びつける親シンボル。モジュールか構造体</param>
        /// <param name="ddkID">DDK特性Key</param>
        /// <param name="helpText">プロパティのヘルプテキスト</param>
        /// <param name="type">プロパティの型</param>
        /// <param name="newValue">現在値（取りうる値になければ作成後のアップデート時に例外が発生する）</param>
        /// <returns>作成したDDKプロパティ</returns>
        public static IIntProperty CreateProperty(ISymbol ownerSymbol, string ddkID, string helpText, ITypeInt type, int newValue)
        {
            IIntProperty property = null;
            StandardPropertyID standardID;

            // The key is standard when it exactly names a StandardPropertyID member. Standard
            // properties are created by ID and get their help text afterwards; others receive the
            // help text at creation.
            if (IsStandardProperty(ddkID, out standardID)) {
                // ownerSymbol must be non-null and one of the four symbol types tested here. A
                // null channel from GetChannelDevice or another symbol type would leave nothing to
                // call Update on.
                if (ownerSymbol.Type == SymbolType.Device) {

                    property = (ownerSymbol as IDevice).CreateStandardProperty(standardID, type);
                    property.HelpText = helpText;

                } else if (ownerSymbol.Type == SymbolType.Structure) {

                    IStruct stuck = (ownerSymbol as IStruct);
                    property = stuck.CreateStandardProperty(standardID, type);
                    // Only the struct branch sets struct defaults, so a standard Value or Nominal
                    // made on a device or channel does not touch any struct.
                    SetStructDefaultValue(stuck, standardID, property);
                    property.HelpText = helpText;

                } else if (ownerSymbol.Type == SymbolType.Channel) {

                    property = (ownerSymbol as IChannel).CreateStandardProperty(standardID, type);
                    property.HelpText = helpText;

                } else if (ownerSymbol.Type == SymbolType.PdaChannel) {

                    property = (ownerSymbol as IPDAChannel).CreateStandardProperty(standardID, type);
                    property.HelpText = helpText;
                }

            } else {

                if (ownerSymbol.Type == SymbolType.Device) {

                    property = (ownerSymbol as IDevice).CreateProperty(ddkID, helpText, type);

                } else if (ownerSymbol.Type == SymbolType.Structure) {

                    property = (ownerSymbol as IStruct).CreateProperty(ddkID, helpText, type);

                } else if (ownerSymbol.Type == SymbolType.Channel) {

                    property = (ownerSymbol as IChannel).CreateProperty(ddkID, helpText, type);

                } else if (ownerSymbol.Type == SymbolType.PdaChannel) {

                    property = (ownerSymbol as IPDAChannel).CreateProperty(ddkID, helpText, type);
                }
            }

            // Writes the initial value. The doc above notes that a value outside the type's
            // allowed values raises an exception during this update.
            property.Update(newValue);

            return property;
        }

        /// <summary>
        /// DoublePropertyを作るメソッド。
        /// </summary>
        /// <param name="ownerSymbol">結びつける親シンボル。モジュールか構造体</param>
        /// <param name="ddkID">DDK特性Key</param>
        /// <param name="helpText">プロパティのヘルプテキスト</param>
        /// <param name="type">プロパティの型</param>
        /// <param name="newValue">現在値（取りうる値になければ作成後のアップデート時に例外が発生する）</param>
        /// <returns>作成したDDKプロパティ</returns>
        public static IDoubleProperty CreateProperty(ISymbol ownerSymbol, string ddkID, string helpText, ITypeDouble type, double newValue)
        {
            IDoubleProperty property = null;
            StandardPropertyID standardID;

            // Same owner and standard-ID dispatch as the int overload, producing an
            // IDoubleProperty.
            if (IsStandardProperty(ddkID, out standardID)) {
                if (ownerSymbol.Type == SymbolType.Device) {

                    property = (ownerSymbol as IDevice).CreateStandardProperty(standardID, type);
                    property.HelpText = helpText;

                } else if (ownerSymbol.Type == SymbolType.Structure) {

                    IStruct stuck = (ownerSymbol as IStruct);
                    property = stuck.CreateStandardProperty(standardID, type);
                    // Registers a Value or Nominal double as the struct's default get or set
                    // property.
                    SetStructDefaultValue(stuck, standardID, property);
                    property.HelpText = helpText;

                } else if (ownerSymbol.Type == SymbolType.Channel) {

                    property = (ownerSymbol as IChannel).CreateStandardProperty(standardID, type);
                    property.HelpText = helpText;

                } else if (ownerSymbol.Type == SymbolType.PdaChannel) {

                    property = (ownerSymbol as IPDAChannel).CreateStandardProperty(standardID, type);
                    property.HelpText = helpText;
                }

            } else {

                if (ownerSymbol.Type == SymbolType.Device) {

                    property = (ownerSymbol as IDevice).CreateProperty(ddkID, helpText, type);

                } else if (ownerSymbol.Type == SymbolType.Structure) {

                    property = (ownerSymbol as IStruct).CreateProperty(ddkID, helpText, type);

                } else if (ownerSymbol.Type == SymbolType.Channel) {

                    property = (ownerSymbol as IChannel).CreateProperty(ddkID, helpText, type);

                } else if (ownerSymbol.Type == SymbolType.PdaChannel) {

                    property = (ownerSymbol as IPDAChannel).CreateProperty(ddkID, helpText, type);
                }
            }

            // The initial double is written immediately after creation.
            property.Update(newValue);

            return property;
        }

        /// <summary>
        /// StringPropertyを作るメソッド。
        /// </summary>
        /// <param name="ownerSymbol">結びつける親シンボル。モジュールか構造体</param>
        /// <param name="ddkID">DDK特性Key</param>
        /// <param name="helpText">プロパティのヘルプテキスト</param>
        /// <param name="type">プロパティの型</param>
        /// <param name="newValue">現在値</param>
        /// <returns>作成したDDKプロパティ</returns>
        public static IStringProperty CreateProperty(ISymbol ownerSymbol, string ddkID, string helpText,
            ITypeString type, string newValue)
        {
            IStringProperty property = null;
            StandardPropertyID standardID;

            // Same dispatch again, for string types.
            if (IsStandardProperty(ddkID, out standardID)) {
                if (ownerSymbol.Type == SymbolType.Device) {

                    property = (ownerSymbol as IDevice).CreateStandardProperty(standardID, type);
                    property.HelpText = helpText;

                } else if (ownerSymbol.Type == SymbolType.Structure) {

                    IStruct stuck = (ownerSymbol as IStruct);
                    property = stuck.CreateStandardProperty(standardID, type);
                    SetStructDefaultValue(stuck, standardID, property);
                    property.HelpText = helpText;

                } else if (ownerSymbol.Type == SymbolType.Channel) {

                    property = (ownerSymbol as IChannel).CreateStandardProperty(standardID, type);
                    property.HelpText = helpText;

                } else if (ownerSymbol.Type == SymbolType.PdaChannel) {

                    property = (ownerSymbol as IPDAChannel).CreateStandardProperty(standardID, type);
                    property.HelpText = helpText;
                }

            } else {

                if (ownerSymbol.Type == SymbolType.Device) {

                    property = (ownerSymbol as IDevice).CreateProperty(ddkID, helpText, type);

                } else if (ownerSymbol.Type == SymbolType.Structure) {

                    property = (ownerSymbol as IStruct).CreateProperty(ddkID, helpText, type);

                } else if (ownerSymbol.Type == SymbolType.Channel) {

                    property = (ownerSymbol as IChannel).CreateProperty(ddkID, helpText, type);

                } else if (ownerSymbol.Type == SymbolType.PdaChannel) {

                    property = (ownerSymbol as IPDAChannel).CreateProperty(ddkID, helpText, type);

                }
            }

            // IntPropertyを作るメソッドとの違いはここのみ
            if (!string.IsNullOrEmpty(newValue)) {

                // Null or empty strings are not written, so the property keeps whatever initial
                // value the DDK gives it.
                property.Update(newValue);
            }

            return property;
        }

        /// <summary>
        /// 新規にDDKのコマンドを作る(.ddk.xmlの記述に沿って)。
        /// </summary>
        /// <param name="ddkName">DDK特性のKey</param>
        /// <param name="ucName">UC特性が持っているコマンド名(記述可能)</param>
        /// <param name="argument">DDKコマンドの引数</param>
        /// <returns>DDKコマンド</returns>
        public ICMCommand CreateCmCommand(string ddkName, string ucName = "", string argument = "")
        {
            // ucName defaults to the key before GetOwnerSymbol can shorten ddkName. The UC name
            // therefore keeps the full key, while the DDK command may be created under the
            // shortened one.
            if (string.IsNullOrEmpty(ucName)) {
                ucName = ddkName;
            }

            IDevice ddkDevice = this.GetOwnerSymbol(ref ddkName) as IDevice;
            // When the resolved owner does not implement IDevice, or a channel lookup gives null,
            // no command is created and null is returned.
            if (ddkDevice == null) {
                return null;
            }

            // The module's unit ID is passed so the command is tied to this module. The false
            // argument is the notUseInDemo flag of the other overload.
            return Command.CreateCommand(
                ddkDevice, this._deviceControl, ddkName, ucName, argument, this._moduleID.GetUnitID()
                , false, this._logger);
        }

        /// <summary>
        /// 新規にDDKのコマンドを作る(.ddk.xmlの記述に沿って)。
        /// このコマンドはメソッドで使用するコマンドリストに表示させることは不可
        /// </summary>
        /// <param name="ddkName">DDK特性のKey</param>
        /// <param name="ucName">UC特性が持っているコマンド名(記述可能)</param>
        /// <param name="argument">DDKコマンドの引数</param>
        /// <returns>DDKコマンド</returns>
        public ICMCommand CreateCmCommandNotUseInMethod(string ddkName, string ucName = "", string argument = "", bool notUseInDemo = false)
        {
            // Same defaulting of ucName from the unshortened key as in CreateCmCommand.
            if (string.IsNullOrEmpty(ucName)) {
                ucName = ddkName;
            }

            IDevice ddkDevice = this.GetOwnerSymbol(ref ddkName) as IDevice;
            if (ddkDevice == null) {
                return null;
            }

            // Differs from CreateCmCommand only by passing the caller's notUseInDemo flag.
            return Command.CreateCommand(
                ddkDevice, this._deviceControl, ddkName, ucName, argument, this._moduleID.GetUnitID()
                , notUseInDemo, this._logger);
        }

        /// <summary>
        /// 新規にDDKのタイムプログラム用コマンドを作る(.ddk.xmlの記述に沿って)。
        /// </summary>
        /// <param name="ddkName">DDK特性のKey</param>
        /// <param name="ucName">UC特性が持っているコマンド名(記述可能)</param>
        /// <returns>DDKコマンド</returns>
        public ICMCommand CreateCmTimeProgramCommand(string ddkName, string ucName = "")
        {
            if (string.IsNullOrEmpty(ucName)) {
                ucName = ddkName;
            }

            IDevice ddkDevice = this.GetOwnerSymbol(ref ddkName) as IDevice;
            // A null or non-IDevice owner again results in null.
            if (ddkDevice == null) {
                return null;
            }

            // Time-program commands are built by TimeProgramCommand and take no argument string.
            return TimeProgramCommand.CreateCommand(
                ddkDevice, this._deviceControl, ddkName, ucName, this._moduleID.GetUnitID(), this._logger);
        }

        /// <summary>
        /// CMのリンスコマンドを作る。
        /// </summary>
        /// <param name="ddkName">DDK特性のKey</param>
        /// <param name="ucName">UC特性が持っているコマンド名(空文字列の場合ddkName)</param>
        /// <returns>DDKコマンド</returns>
        public ICMCommand CreateCmRinseCommand(string ddkName, string ucName = "")
        {
            if (string.IsNullOrEmpty(ucName)) {
                ucName = ddkName;
            }

            IDevice ddkDevice = this.GetOwnerSymbol(ref ddkName) as IDevice;
            if (ddkDevice == null) {
                return null;
            }

            // Rinse commands are built by RinseCommand with the same device, control, unit ID and
            // logger inputs.
            return RinseCommand.CreateCommand(
                ddkDevice, this._deviceControl, ddkName, ucName, this._moduleID.GetUnitID(), this._logger);
        }

        /// <summary>
        /// ddkとUC用のリソースからヘルプ文字列を作る。
        /// </summary>
        /// <param name="ddkID">DDK特性のKey</param>
        /// <returns>ヘルプ文字列</returns>
        public string CreateHelpText(string ddkID)
        {
            // The help text is looked up per unit ID and key, so the same key can have different
            // help for different module types.
            var helpText = PropertyHelpFactory.CreateHelpText(this._moduleID.GetUnitID(), ddkID);
            // An empty result is replaced by "Error::" plus the key, for example "Error::Flow",
            // and a warning is logged. The method therefore never returns null or empty.
            if (string.IsNullOrEmpty(helpText)) {
                // 生成失敗
                helpText = "Error::" + ddkID;
                this._logger.LogMessage(
                    EAuditLevel.Warning,
                    string.Format("Fail to create {0}'s ddk help text.", ddkID)
                );
            }

            return helpText;
        }

        /// <summary>
        /// DDK標準特性かどうか。
        /// </summary>
        /// <param name="ddkID">DDK特性のKey</param>
        /// <param name="standardID">DDK標準特性のListに保持されている標準ID</param>
        /// <returns></returns>
        public static bool IsStandardProperty(string ddkID, out StandardPropertyID standardID)
        {
            // Enum.IsDefined with a string matches member names exactly and case-sensitively, so
            // "Nominal" counts as standard and "nominal" does not.
            bool isSdPropertyID = Enum.IsDefined(typeof(StandardPropertyID), ddkID);

            if (isSdPropertyID) {
                standardID = (StandardPropertyID)Enum.Parse(typeof(StandardPropertyID), ddkID);
            } else {
                // For non-standard keys the out value is just 0; callers must rely on the return
                // value, not on standardID.
                standardID = 0;
            }

            return isSdPropertyID;
        }

        /// <summary>
        /// Maps a category to its UC resource interface identifier: "config", "method", "status" or
        /// "SystemCheck". Any other category, such as None, gives an empty string.
        /// </summary>
        public static string GetUCIdentifierString(PropertyCategory propertyCategory)
        {
            string categoryString = "";

            switch (propertyCategory) {
                case PropertyCategory.Config:
                    categoryString = "config";
                    break;
                case PropertyCategory.Method:
                    categoryString = "method";
                    break;
                case PropertyCategory.Status:
                    categoryString = "status";
                    break;
                case PropertyCategory.SystemCheck:
                    categoryString = "SystemCheck";
                    break;
                default:
                    break;
            }

            return categoryString;
        }

        /// <summary>
        /// 指定したIDに該当する IDevice or IStruct を取得する
        /// </summary>
        /// <param name="ddkID">設定対象のID</param>
        /// <returns>IDeviceまたはIStruct</returns>
        public ISymbol GetOwnerSymbol(ref string ddkID)
        {
            #region 位置づけ判定
            //--------------------------------------
            //位置づけ判定
            //--------------------------------------

            string signalManageKey = "";
            // Filled by PropertyIDCreator from the module-qualified key.
            string channelName = "";
            string ddkShortKey = "";
            // The full key is the module's unique-ID string, a dot, and ddkID. PropertyIDCreator
            // splits it into a signal key, an optional channel name and the short key used below.
            PropertyIDCreator.CreatePropertyName($"{this._moduleID.GetUniqueIDString()}.{ddkID}",
                out signalManageKey, out channelName, out ddkShortKey);

            // A channel name routes the property to that channel's IDevice, and ddkID becomes the
            // short key. The returned device can be null when the channel is not configured.
            if (!string.IsNullOrEmpty(channelName)) {
                // 元々のddkIDが 0_Detector.XXXXX のようになっていたもの（channelNameが存在）は
                // IDeviceを子に持つIChannelにに対して設定する。
                IDevice channel = this.GetChannelDevice(channelName);
                ddkID = ddkShortKey;
                return channel;
            }

            // A dot in the short key means the property lives in a struct. For
            // "Temperature.Nominal", the struct "Temperature" is fetched or created and ddkID
            // becomes "Nominal". Segments after the second are dropped.
            if (ddkShortKey.Contains('.')) {
                // ddk.xml の Device 直下にないプロパティか 
                var data = ddkShortKey.Split('.');
                string structureName = data[0];
                IStruct structure = this.GetStructList(structureName);
                ddkID = data[1];
                return structure;
            }

            //位置づけがDeviceのもの
            return this._ddkDevice;
            #endregion
        }

        /// <summary>
        /// 配置先のIDeviceを取得する。
        /// </summary>
        /// <param name="signalID">UCコントロールが認識している信号ID（e.g."Detector"など）</param>
        /// <returns>
        /// IDeviceクラス（見つからなければnull）
        /// </returns>
        public IDevice GetChannelDevice(string signalID)
        {
            // Resolution needs all of the following: a signal settings list, an entry with this
            // SignalID and a non-empty Name, and a channel device with the same SignalID. Any
            // missing step returns null.
            var signalSettingsList = this._deviceSettings.SignalSettingsList;
            if (signalSettingsList == null) {
                return null;
            }

            // If several settings share a SignalID, only the first one is checked.
            ISignalSettings signalSettings = signalSettingsList.FirstOrDefault(one => one.SignalID == signalID);
            if (signalSettings == null || string.IsNullOrEmpty(signalSettings.Name)) {
                return null;
            }

            if (this._channelDevices == null || this._channelDevices.Count == 0) {

                return null;
            }

            // The empty comment path means an unmatched signal is left for each module to handle,
            // with null returned here.
            if (this._channelDevices.All(channel => channel.SignalID != signalID)) {
                // 見つからなかったら各モジュールで解釈する。
                return null;
            }

            // The first channel with the SignalID is converted to an IDevice.
            return this._channelDevices.First(channel => channel.SignalID == signalID).AsIDevice();
        }

        /// <summary>
        /// ddkで作る特性のうちでddkのkeyに依存するステータスやメソッドプロパティを作ろうとしているのか(これらはドライバ汎用的に対応しない)
        /// </summary>
        /// <param name="ucID">uc特性のKey</param>
        /// <param name="category">作ろうとしているプロパティの配置先カテゴリ</param>
        /// <returns>true:ドライバ汎用的な特性ではない</returns>
        public bool IsCustomProperty(string ucID, PropertyCategory category)
        {
            // Exact, case-sensitive match against seven UC IDs. "Response" and "Polarity" come
            // from the class constants. A true result marks keys the generic path must not build;
            // the category argument does not affect the result.
            if (ucID == "Vial"
                || ucID == "Volume"
                || ucID == DDKNameResponse
                || ucID == "FromWavelength3D" /*PdaChannel用検出波長レンジ始点*/
                || ucID == "ToWavelength3D" /*PdaChannel用検出波長レンジ終点*/
                || ucID == "Step" /*PdaChannel用検出波長レンジ間隔*/
                || ucID == UCNamePolarity
                ) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ddkで作る特性が画面設定不可能な項目かどうか判定を行う
        /// </summary>
        /// <param name="ddkID"></param>
        /// <returns></returns>
        public bool IsReadOnly(string ddkID)
        {
            // Nothing is read-only at this level.
            return false;
        }

        /// <summary>
        /// UC/DDKの標準的な特性と合致していないためドライバ汎用的に作成できない特性を作る。
        /// </summary>
        /// <param name="updator">ステータス監視</param>
        /// <param name="category">カテゴリ</param>
        /// <param name="ddkFullKey">ddkのキー</param>
        /// <param name="ucKey">ucのキー</param>
        /// <param name="property">設定可能項目の場合は提供されるIntPropertyやDoublePropertyなど</param>
        /// <returns></returns>
        public ICMProperty CreateCmCustomProperty(IPropertyUpdator updator
            , PropertyCategory category, string ddkFullKey, string ucKey, IProperty property, DriverLogger logger, PropertyOption option = PropertyOption.None)
        {
            // Uses the caller's updator and logger but the instance device control.
            ICMProperty cmProperty = CreateCmProperty(this._deviceControl, updator, category, ddkFullKey, ucKey, property, logger, option);
            return cmProperty;
        }

        /// <summary>
        /// Column TemperatureのDO<int>に当たる特性を設定する。
        /// </summary>
        /// <param name="ddkName">Column Temperatureなどのキー</param>
        /// <param name="commandMap">DDK>コマンドキーと、DDKコマンドの引数(数値をイメージ)</param>
        /// <param name="falseText">Column Temperatureに当たる bool(値)の'false'に対応する文字列</param>
        /// <param name="trueText">Column Temperatureに当たる bool(値)の'true'に対応する文字列</param>
        /// <param name="current">初期状態に設定する値</param>
        /// <param name="updator">特性値を監視して変更を反映させる機構</param>
        /// <returns>作成した特性値</returns>
        public ICMProperty CreateCmBoolPropertyWithDirectCommand(string ddkName, Dictionary<bool, string> commandMap
            , string falseText, string trueText, bool current, IDoDirectControlUpdator updator, bool notUseInMethod)
        {
            // The bool property is created through CreateBoolProperty, so the owner and help text
            // are resolved as usual. The commandMap picks the command argument for the false and
            // true values.
            IIntProperty property = this.CreateBoolProperty(ddkName, falseText, trueText, current);
            property.Writeable = true;//メソッド編集画面で変更可能にするため
            // The final false and the caller's notUseInMethod flag are passed straight to
            // DoDirectControlProperty.Create.
            return DoDirectControlProperty.Create(ddkName, commandMap, property, this._deviceControl, updator, this._logger, notUseInMethod, false);
        }

        /// <summary>
        /// Column TemperatureのDO<int>に当たる特性を設定する。
        /// </summary>
        /// <param name="ddkName">Column Temperatureなどのキー</param>
        /// <param name="commandMap">DDK>コマンドキーと、DDKコマンドの引数(数値をイメージ)</param>
        /// <param name="falseText">Column Temperatureに当たる bool(値)の'false'に対応する文字列</param>
        /// <param name="trueText">Column Temperatureに当たる bool(値)の'true'に対応する文字列</param>
        /// <param name="current">初期状態に設定する値</param>
        /// <param name="updator">特性値を監視して変更を反映させる機構</param>
        /// <returns>作成した特性値</returns>
        public ICMProperty CreateCmBoolPropertyWithDirectSysCommand(string ddkName, Dictionary<bool, string> commandMap
            , string falseText, string trueText, bool current, IDoDirectControlUpdator updator, bool notUseInMethod)
        {
            // Built the same way as the previous method, but through CreateAction, so the value is
            // sent as a direct-control action.
            IIntProperty property = this.CreateBoolProperty(ddkName, falseText, trueText, current);
            property.Writeable = true;//メソッド編集画面で変更可能にするため
            //The action is for direct control command
            return DoDirectControlProperty.CreateAction(ddkName, commandMap, property, this._deviceControl, updator, this._logger, notUseInMethod, false);
        }

        /// <summary>
        /// ddkのdoubleまたはintのプロパティから、値を直接設定する特性を作る。
        /// </summary>
        /// <param name="category">ddkのPropertyCategoryと同一</param>
        /// <param name="ddkFullKey">ddkのキー、フルキー(ddk)</param>
        /// <param name="ucKey">ucのキー</param>
        /// <param name="property">ddkのdoubleまたはintを渡す</param>
        /// <param name="statusUpdator">ステータスの更新クラス</param>
        /// <param name="logger">ログ出力先</param>
        /// <param name="notUseInMethod">メソッドに取り込まない</param>
        /// <returns>doubleでもintでもなければnull</returns>
        public ICMProperty CreateCmSetProperty(PropertyCategory category, string ddkFullKey, string ucKey
            , IProperty property, IDoDirectControlUpdator statusUpdator, DriverLogger logger, bool notUseInMethod, PropertyOption option,
            DoDirectControlData.EnumSetPropertyType setType = DoDirectControlData.EnumSetPropertyType.Normal)
        {
            //メソッド編集画面に表示させるため
            property.Writeable = true;

            // Writeable is set before the type check, so a property of an unsupported type is
            // still marked writeable even though null is returned.
            if (property.Type == SymbolType.DoubleProperty) {
                return DoDirectControlProperty.Create(ddkFullKey, ucKey, property as IDoubleProperty
                    , this._deviceControl, statusUpdator, logger, notUseInMethod);

            } else if (property.Type == SymbolType.IntProperty) {
                // Only int properties take the setType option; doubles are created without it.
                return DoDirectControlProperty.Create(ddkFullKey, ucKey, property as IIntProperty
                    , this._deviceControl, statusUpdator, logger, notUseInMethod, setType);
            }

            return null;

        }

        /// <summary>
        /// ポンプのvalveのプロパティのuc/ddk設定を行う。
        /// </summary>
        /// <param name="category">プロパティの配置場所</param>
        /// <param name="ddkFullKey">ddkのキー</param>
        /// <param name="ucKey">ucのキー</param>
        /// <param name="property">値の入れ物</param>
        /// <param name="statusUpdator">ddkのステータスの更新クラス</param>
        /// <param name="logger">エラー情報の出力先</param>
        /// <param name="notUseInMethod">メソッドに取り込まない</param>
        /// <param name="option">オプション</param>
        /// <param name="action">特性のgetterとsetterを備えた本体dilegate</param>
        /// <returns></returns>
        public ICMProperty CreateCmSetPropertyPumpValve(PropertyCategory category, string ddkFullKey, string ucKey
            , IProperty property, IDoDirectControlUpdator statusUpdator, DriverLogger logger, bool notUseInMethod, PropertyOption option
            , ref ISetPropertyAction action)
        {
            // The property is made writeable, and only an int property produces a pump-valve
            // wrapper, which may also fill the ref action.
            property.Writeable = true;
            if (property.Type == SymbolType.IntProperty) {
                return DoDirectControlProperty.CreatePumpValve(ddkFullKey, ucKey, property as IIntProperty
                    , this._deviceControl, statusUpdator, logger, notUseInMethod, ref action);
            }
            // For non-int properties the ref action is cleared so the caller does not keep a stale
            // delegate.
            action = null;
            return null;
        }

        #region - 位置または設定可能かの判定をするメソッド、コンストラクタで作る識別名を扱うメソッドなど -

        /// <summary>
        /// UC のResourcesから、bool値を取得するメソッド
        /// </summary>
        /// <param name="resourceProvider">UCのリソース情報</param>
        /// <param name="propertyCategory">プロパティのカテゴリー</param>
        /// <param name="ucKey">ucのキー名</param>
        /// <param name="defaultValue">取得できなかった場合の値</param>
        /// <returns>リソースの値</returns>
        public static bool GetResourcePropertyBool(IUCResourcesProvider resourceProvider, PropertyCategory propertyCategory
            , string ucKey, bool defaultValue = false)
        {
            // Each failure falls back to defaultValue: no provider, empty key, no resource
            // interface for the category, a result other than OK, or a value that is not a bool.
            if (resourceProvider == null || string.IsNullOrEmpty(ucKey)) {
                return defaultValue;
            }
            IUCResources resources = null;
            string uciId = GetUCIdentifierString(propertyCategory);
            resourceProvider.GetResourceInterface(uciId, out resources);
            if (resources == null) {
                return defaultValue;
            }
            IUCKeyValue value = null;
            IUCResourceResult result = resources.GetResourceProperty(ucKey, out value);
            // The cast yields null for a non-bool value, and that also returns the default.
            IUCKeyValueBool newValue = value as IUCKeyValueBool;
            if (result.ResourceResult != EResourceResult.OK || newValue == null) {
                return defaultValue;
            }
            return newValue.Value;
        }

        /// <summary>
        /// String counterpart of GetResourcePropertyBool, with the same fallbacks and an
        /// empty-string default.
        /// </summary>
        public static string GetResourcePropertyString(IUCResourcesProvider resourceProvider, PropertyCategory propertyCategory
            , string ucKey, string defaultValue = "")
        {
            if (resourceProvider == null || string.IsNullOrEmpty(ucKey)) {
                return defaultValue;
            }
            IUCResources resources = null;
            string uciId = GetUCIdentifierString(propertyCategory);
            resourceProvider.GetResourceInterface(uciId, out resources);
            if (resources == null) {
                return defaultValue;
            }
            IUCKeyValue value = null;
            IUCResourceResult result = resources.GetResourceProperty(ucKey, out value);
            IUCKeyValueString newValue = value as IUCKeyValueString;
            if (result.ResourceResult != EResourceResult.OK || newValue == null) {
                return defaultValue;
            }
            return newValue.Value;
        }

        /// <summary>
        /// Double counterpart, defaulting to 0 when the provider, key, interface, result or value
        /// type does not fit.
        /// </summary>
        public static double GetResourcePropertyDouble(IUCResourcesProvider resourceProvider,
            PropertyCategory propertyCategory, string ucKey, double defaultValue = 0)
        {
            if (resourceProvider == null || string.IsNullOrEmpty(ucKey)) {
                return defaultValue;
            }
            IUCResources resources = null;
            string uciId = GetUCIdentifierString(propertyCategory);
            resourceProvider.GetResourceInterface(uciId, out resources);
            if (resources == null) {
                return defaultValue;
            }
            IUCKeyValue value = null;
            IUCResourceResult result = resources.GetResourceProperty(ucKey, out value);
            IUCKeyValueDouble newValue = value as IUCKeyValueDouble;
            if (result.ResourceResult != EResourceResult.OK || newValue == null) {
                return defaultValue;
            }
            return newValue.Value;
        }

        /// <summary>
        /// リソース記述から整数値の最小値・最大値・初期値・単位・取りうる値を取得する
        /// </summary>
        /// <param name="descriptions">リソース</param>
        /// <param name="id">対象のキー名</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <param name="init">初期値</param>
        /// <param name="unit">単位</param>
        /// <param name="possibles">取りうる値の一覧</param>
        internal static void GetResourceDescription(IUCResourceDescriptions descriptions,
            string id, out int min, out int max, out int init, out string unit, out List<int> possibles)
        {
            // All out values start at zero or empty, so a null descriptions object gives a 0..0
            // range, init 0 and no unit.
            min = 0;
            max = 0;
            init = 0;
            unit = string.Empty;
            possibles = null;
            if (descriptions == null) {
                return;
            }
            // A missing description fails every cast below and leaves those zero values.
            IUCKeyIdentification description = descriptions.GetResourceDescription(id);
            var limitInt = description as IUCKeyIdentificationLimitInt;
            if (limitInt != null) {
                // 最大最小が整数の場合取得
                min = limitInt.MinValue;
                max = limitInt.MaxValue;
            }
            var possibleInt = description as IUCKeyIdentificationPossibleValuesInt;
            // Possible values override any limit range. For the values {5, 10, 20}, min becomes 5
            // and max becomes 20. An empty array makes the LINQ Min call throw
            // InvalidOperationException.
            if (possibleInt != null) {
                // 取りうる値の一覧が整数の場合取得
                min = possibleInt.PossibleValues.Min();
                max = possibleInt.PossibleValues.Max();
                possibles = new List<int>(possibleInt.PossibleValues);
            }
            // The initial value defaults to the minimum. It is replaced only by an int default
            // value from the description.
            init = min;
            var unitDescription = description as IUCKeyIdentificationUnit;
            if (unitDescription != null) {
                // 単位を取得
                unit = unitDescription.Unit;
            }
            var defaultValue = description as IUCKeyIdentificationDefault;
            if (defaultValue == null) {
                return;
            }
            // A default that is not an IUCKeyValueInt leaves init at min.
            var intValue = defaultValue.CreateDefaultValue() as IUCKeyValueInt;
            if (intValue == null) {
                return;
            }
            init = intValue.Value;
        }

        /// <summary>
        /// リソース記述からDouble値の最小値・最大値・初期値・単位・桁数・取りうる値を取得する
        /// </summary>
        /// <param name="descriptions">リソース</param>
        /// <param name="id">対象のキー名</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <param name="init">初期値</param>
        /// <param name="unit">単位</param>
        /// <param name="possibles">取りうる値の一覧</param>
        /// <param name="decimalPlace">出力小数点桁数</param>
        internal static void GetResourceDescription(IUCResourceDescriptions descriptions,
            string id, out double min, out double max, out double init, out string unit,
            out int decimalPlace, out List<double> possibles)
        {
            // Same zero defaults as the int version, plus decimal places 0.
            min = 0;
            max = 0;
            init = 0;
            unit = "";
            decimalPlace = 0;
            possibles = null;
            if (descriptions == null) {
                return;
            }
            IUCKeyIdentification description = descriptions.GetResourceDescription(id);
            var limitDouble = description as IUCKeyIdentificationLimitDouble;
            if (limitDouble != null) {
                // 最大最小がdoubleの場合取得
                min = limitDouble.MinValue;
                max = limitDouble.MaxValue;
            }
            var possibleDouble = description as IUCKeyIdentificationPossibleValuesDouble;
            // As with ints, a possible-values list replaces the limit range; an empty list makes
            // Min throw.
            if (possibleDouble != null) {
                // 取りうる値の一覧がdoubleの場合取得
                min = possibleDouble.PossibleValues.Min();
                max = possibleDouble.PossibleValues.Max();
                possibles = new List<double>(possibleDouble.PossibleValues);
            }
            // Without a double default from the description, the initial value is the minimum.
            init = min;
            var unitDescription = description as IUCKeyIdentificationUnit;
            if (unitDescription != null) {
                // 単位を取得
                unit = unitDescription.Unit;
            }
            var formatDescription = description as IUCKeyIdentificationFormattingDouble;
            // The decimal places come from the formatting description; otherwise 0.
            if (formatDescription != null) {
                // 精度を取得
                decimalPlace = formatDescription.DecimalPlaces;
            }
            var defaultValue = description as IUCKeyIdentificationDefault;
            if (defaultValue == null) {
                return;
            }
            // Only an IUCKeyValueDouble default replaces init.
            var doubleValue = defaultValue.CreateDefaultValue() as IUCKeyValueDouble;
            if (doubleValue == null) {
                return;
            }
            init = doubleValue.Value;
        }

        #endregion - 位置または設定可能かの判定をするメソッド、コンストラクタで作る識別名を扱うメソッドなど -

        /// <summary>
        /// Method のプロパティが設定可能か確認し、設定に使う更新クラスを取得する。
        /// </summary>
        /// <param name="category">プロパティのカテゴリー</param>
        /// <param name="ucName">ucのキー名</param>
        /// <param name="ucCommandMethodNameList">設定可能なプロパティの一覧</param>
        /// <param name="updator">設定に使う更新クラス</param>
        /// <returns>true:設定可能</returns>
        public static bool EnableSetProperty(PropertyCategory category, string ucName, List<CmCustomPropertyData> ucCommandMethodNameList, out IDoDirectControlUpdator updator)
        {
            // The out updator is null whenever the result is false.
            updator = null;
            bool setable = false;
            // Config properties are never settable through this path.
            if (category == PropertyCategory.Config) {
                return false;
            }
            if (category == PropertyCategory.Method) {
                // For Method, the first entry whose UCName matches exactly decides the updator.
                // Status and other categories fall through and return false.
                var propertyData = ucCommandMethodNameList.FirstOrDefault(m => m.UCName == ucName);
                if (propertyData != null) {
                    setable = true;
                    updator = propertyData.Updator;
                }
            }
            return setable;
        }

        /// <summary>
        /// Channel のhelpTextの再作成
        /// </summary>
        /// <param name="signalID"></param>
        public void UpdateChannelHelpText(string signalID)
        {
            // A null channel device leaves both casts below null, so nothing is assigned.
            var deviceChannel = this.GetChannelDevice(signalID);
            // The signal ID itself is used as the help key, so the text is looked up the same way
            // as for a property key.
            var helpText = this.CreateHelpText(signalID);
            if (string.IsNullOrEmpty(helpText)) {
                return;
            }

            // 登録できる helpText は channel か pda channel のどちらか。
            IChannel iChannel = deviceChannel as IChannel;
            // A channel receives the help text as IChannel, or as IPDAChannel, whichever interface
            // it implements.
            if (iChannel != null) {
                iChannel.HelpText = helpText;
            }
            IPDAChannel iPdaChannel = deviceChannel as IPDAChannel;
            if (iPdaChannel != null) {
                iPdaChannel.HelpText = helpText;
            }
        }

        #region - FlowHandler -

        /// <summary>
        /// FlowとPercentのResouce記述からフローハンドラを作る
        /// </summary>
        /// <param name="resourceDescription">Resource記述</param>
        /// <param name="ucFlowID">Flowの対象にするUCのキー</param>
        /// <param name="ucPercentID">Precentの対象にするUCのキー</param>
        /// <param name="solventNumbers">溶媒数</param>
        /// <returns>Flow/Percentで使用するフローハンドラ</returns>
        internal IFlowHandler CreateFlowHandler(IUCResourceDescriptions resourceDescription,
            string ucFlowID, string ucPercentID, int solventNumbers)
        {
            // No handler is built without descriptions, a flow ID, or at least one solvent.
            if (resourceDescription == null || string.IsNullOrEmpty(ucFlowID)
                || string.IsNullOrEmpty(ucFlowID) || (solventNumbers < 1)) {
                return null;
            }

            // GetResourceDescription assigns every out argument, so after the calls these hold the
            // described values, or zeros and empty units when a key is not described.
            double flowMin = 0;
            double flowMax = 10;
            double flowInit = 0;
            int digit = 4; // Flow特性の推奨表示桁数(小数点以下)
            string flowUnit = "";
            double percentMin = 0;
            double percentMax = 100;
            double percentInit = 0;
            int maxDecimal = 1;
            string percentUnit = "";
            List<double> possibles = null;

            // Flowのリソース
            GetResourceDescription(resourceDescription, "Flow",
                out flowMin,
                out flowMax,
                out flowInit,
                out flowUnit,
                out digit,
                out possibles);

            // Percentのリソース
            GetResourceDescription(resourceDescription, "PercentB",
                out percentMin,
                out percentMax,
                out percentInit,
                out percentUnit,
                out maxDecimal,
                out possibles);

            // 戻り値型合わせの為のテンポラリ
            ITypeDouble flowTyped = this._ddk.CreateDouble(flowMin, flowMax, digit);
            // The flow's own unit is set on the DDK double type; the percent values do not reach
            // this type.
            flowTyped.Unit = flowUnit;

            // The decimal places read for "PercentB" are passed as the flow handler's maximum
            // decimals, together with the solvent count.
            return this._ddkDevice.CreateFlowHandler(flowTyped, solventNumbers, maxDecimal);
        }

        #endregion - FlowHandler -

        #region - Rid関連 -

        /// <summary>
        /// RIDのセル温度のプロパティを作る
        /// </summary>
        /// <param name="resources"></param>
        /// <returns></returns>
        public ICMProperty CreateRIDCellTempProperties(IUCResources resources)
        {
            // A resource that is not a description set yields null.
            var resouceDescription = resources as IUCResourceDescriptions;
            if (resouceDescription == null) {
                return null;
            }

            const string ucID = "CellTemperature";
            // A result other than OK for "CellTemperature" means this RID does not support the
            // property, so none is made.
            if (resouceDescription.CheckResource(ucID).ResourceResult != EResourceResult.OK) {
                // 資産対応不可
                return null;
            }

            double min, max, init;
            string unit;
            int decimalPlace;
            List<double> possibles = null;

            GetResourceDescription(resouceDescription, ucID
                , out min, out max, out init, out unit, out decimalPlace, out possibles);

            // The dotted key resolves in GetOwnerSymbol to the "Temperature" struct and the
            // standard "Nominal" property. That property then becomes the struct's
            // DefaultSetProperty.
            const string ddID = "Temperature.Nominal";
            // propertyのインスタンスを作る
            var cmProperty = this.CreateDoubleProperty(ddID, init, decimalPlace, min, max, unit, null, false);
            // Writeable, so the nominal temperature can be changed from method editing.
            cmProperty.Writeable = true;

            const string controllerState = "UseTemperatureControl";

            // The set action writes the value under the UC ID "CellTemperature" and also names the
            // controller-state key.
            var setAction = new SetPropertyDoubleAction(
                ucID, ddID, this._deviceControl, this._logger, controllerState, true);

            const bool notUseInMethod = true;
            // The updator watches the same UC ID and controller state. Its notUseInMethod flag is
            // true.
            var updator = new DoDirectControlUpdator(ucID, controllerState,
                DoDirectControlData.EnumSetPropertyType.Normal, notUseInMethod);

            var preAction = new PreflightDoDirectControlAction(this._deviceControl, this._logger, false);

            // The UC key is empty and the category is Method. The preflight action is built with
            // false.
            return new DoDirectControlProperty(
                ddID, cmProperty, string.Empty, this._deviceControl, setAction, preAction, updator, this._logger
                , PropertyCategory.Method);
        }
        #endregion

        #endregion

        /// <summary>
        /// モデル名から公開するモデル種別を取得する
        /// </summary>
        /// <param name="modelName">モデル名</param>
        /// <returns>モデル種別(該当なしはNone)</returns>
        public static ModelType GetModelType(string modelName)
        {
            // Exact string match on the model name. Each listed string maps to one enum member,
            // names with a '+' suffix map to the Plus members, and any other text, including null,
            // gives None.
            switch (modelName) {
                case "LC-2030":
                    return ModelType.LC2030;
                case "LC-2030C":
                    return ModelType.LC2030C;
                case "LC-2030C LT":
                    return ModelType.LC2030CLT;
                case "LC-2030C 3D":
                    return ModelType.LC2030C3D;
                case "LC-2040C":
                    return ModelType.LC2040C;
                case "LC-2040C 3D":
                    return ModelType.LC2040C3D;
                case "LC-2040C LT":
                    return ModelType.LC2040CLT;
                case "LC-2040C MT":
                    return ModelType.LC2040CMT;
                case "LC-2040C 3D MT":
                    return ModelType.LC2040C3DMT;
                case "LC-2030+":
                    return ModelType.LC2030Plus;
                case "LC-2030C+":
                    return ModelType.LC2030CPlus;
                case "LC-2030C LT+":
                    return ModelType.LC2030CLTPlus;
                case "LC-2030C 3D+":
                    return ModelType.LC2030C3DPlus;
                case "LC-2040C+":
                    return ModelType.LC2040CPlus;
                case "LC-2040C 3D+":
                    return ModelType.LC2040C3DPlus;
                case "LC-2040C LT+":
                    return ModelType.LC2040CLTPlus;
                case "LC-2040C MT+":
                    return ModelType.LC2040CMTPlus;
                case "LC-2040C 3D MT+":
                    return ModelType.LC2040C3DMTPlus;
                default:
                    return ModelType.None;
            }
        }

        /// <summary>
        /// Chromeleonに公開するモデル名を管理するEnum
        /// </summary>
        public enum ModelType
        {
            /// <summary>
            /// None is the last member, numbered 18, so default(ModelType) is LC2030 (0). Code that
            /// needs "no model" must assign None explicitly.
            /// </summary>
            LC2030,     // LC2030
            LC2030C,    // LC2030C
            LC2030CLT,  // LC2030C LT
            LC2030C3D,  // LC2030C 3D
            LC2040C,    // LC2040C
            LC2040C3D,  // LC2040C 3D
            LC2040CLT,  // LC2040C LT
            LC2040CMT,  // LC2040C MT
            LC2040C3DMT,// LC2040C 3D MT
            LC2030Plus, //　LC2030+
            LC2030CPlus,//　LC2030C+
            LC2030CLTPlus,//　LC2030C LT+
            LC2030C3DPlus,//　LC2030C 3D+
            LC2040CPlus,//　LC2040C+
            LC2040C3DPlus,//　LC2040C 3D+
            LC2040CLTPlus,//　LC2040C LT+
            LC2040CMTPlus,//　LC2040C MT+
            LC2040C3DMTPlus,//　LC2040C 3D MT+
            /// <summary>
            /// Returned by GetModelType for unrecognised names.
            /// </summary>
            None        // None（初期値） 
        }

        /// <summary>
        /// 設定可能なプロパティのUC名と更新クラスを格納したクラス
        /// </summary>
        public class CmCustomPropertyData
        {
            /// <summary>
            /// Both properties are set only in the constructors.
            /// </summary>
            public string UCName { get; private set; }
            public IDoDirectControlUpdator Updator { get; private set; }

            /// <summary>
            /// Tune..など、UC名=DDK名の特性の場合のコンストラクタ
            /// </summary>
            /// <param name="ucName">UC名</param>
            public CmCustomPropertyData(string ucName)
            {
                this.UCName = ucName;
                // The UC name also serves as the updator's key, with an empty second argument, the
                // Normal set type and false.
                this.Updator = new DoDirectControlUpdator(ucName, "", DoDirectControlData.EnumSetPropertyType.Normal, false);
            }

            /// <summary>
            /// ステータスのノード名を指定する場合のコンストラクタ
            /// </summary>
            /// <param name="ucName">UC名</param>
            /// <param name="statusXmlNode">ステータスのノード名</param>
            /// <param name="setType">設定種別</param>
            public CmCustomPropertyData(string ucName, string statusXmlNode, DoDirectControlData.EnumSetPropertyType setType = DoDirectControlData.EnumSetPropertyType.Normal)
            {
                this.UCName = ucName;
                // The updator is keyed by the given status node name instead of the UC name, with
                // the chosen set type.
                this.Updator = new DoDirectControlUpdator(statusXmlNode, "", setType, false);
            }

            public CmCustomPropertyData(string ucName, IDoDirectControlUpdator updator)
            {
                this.UCName = ucName;
                // The supplied updator is stored as given. EnableSetProperty returns it as the out
                // value when this entry's UCName matches.
                this.Updator = updator;
            }
        }
    }
}
