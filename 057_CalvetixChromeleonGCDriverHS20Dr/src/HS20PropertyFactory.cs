/*
 * Builds the Chromeleon DDK properties for an HS20 device from its unit-control interfaces. Create
 * must run first, because it sets the custom factory that every helper dereferences. Create then
 * produces config, method and status properties from interfaces made by a UCCreator, and finally
 * optional and command properties that come only from the custom factory. A single createdIDs list
 * is shared across the config, method and status passes, so a name already used by an earlier
 * category gets that later category as a prefix. Each UC key's name is mapped to a DDK name
 * through the per-category XML map converters.
 */
using Calvetix.ChromeleonGCDriver.CMDriver;

using System;

using System.Collections.Generic;


using System.Linq;


using Dionex.Chromeleon.DDK;

using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.UniversalControl.ResourceInterfaces;

using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

using Calvetix.UniversalControl.KeyValueInterfaces;

using Calvetix.ChromeleonGCDriver.DataConverter;

using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.CMDriver.Properties;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;

using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;



namespace Calvetix.ChromeleonGCDriver.HS20.Driver
{
    public class HS20PropertyFactory : ICMPropertyFactory
    {

        /// <summary>
        /// Map file names, one per category; the constructor hands each one to its own
        /// MapConverterFactory.
        /// </summary>
        private const string ConfigPropertyMap = "ConfigPropertyMap.xml";

        private const string MethodPropertyMap = "MethodPropertyMap.xml";

        private const string StatusPropertyMap = "StatusPropertyMap.xml";



        /// <summary>
        /// Keyed by category so CreateDDKID can pick the right name map; a category with no entry
        /// here maps no names, so it gets no properties.
        /// </summary>
        private Dictionary<PropertyCategory, MapConverterFactory> _mapConverterFactories =

        new Dictionary<PropertyCategory, MapConverterFactory>();

        /// <summary>
        /// Assigned only in Create; every private helper calls into it, so none of them may run
        /// before Create.
        /// </summary>
        private HS20CustomPropertyFactory _customFactory;

        /// <summary>
        /// Passed both to the custom factory and to every CM property built in CreateProperties.
        /// </summary>
        private IPropertyUpdator _updator;

        private IDeviceControl _deviceControl;

        private DriverLogger _logger;

        /// <summary>
        /// An empty key makes Create return an empty list before any interface is opened.
        /// </summary>
        private string _packageKey = string.Empty;

        /// <summary>
        /// Used by CreateDDKProperty to turn a string key with possible values into an integer
        /// enumeration table.
        /// </summary>
        private IEnumValueTableFactory _valueTableFactory;



        /// <summary>
        /// Stores the collaborators and builds three converter factories, one each for Config,
        /// Method and Status, all sharing the same value table factory.
        /// </summary>
        public HS20PropertyFactory(

        string packageKey,

        IPropertyUpdator updator,

        IEnumValueTableFactory valueTableFactory)

        {

            _packageKey = packageKey;

            _updator = updator;



            _valueTableFactory = valueTableFactory;

            _mapConverterFactories[PropertyCategory.Config] =

            new MapConverterFactory(ConfigPropertyMap, valueTableFactory);

            _mapConverterFactories[PropertyCategory.Method] =

            new MapConverterFactory(MethodPropertyMap, valueTableFactory);

            _mapConverterFactories[PropertyCategory.Status] =

            new MapConverterFactory(StatusPropertyMap, valueTableFactory);

        }



        /// <summary>
        /// Collects properties in a fixed order: config, method, status, optional, then commands.
        /// Config runs first, so its names stay unprefixed; a method or status key with the same
        /// DDK name becomes, for example, "Method_Temp".
        /// </summary>
        public List<ICMProperty> Create(

        IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, IDeviceSettings config,

        List<ICMChannel> cmChannels,

        DriverLogger logger)

        {

            // Kept in fields: _logger is later handed to every CM property that CreateProperties
            // builds.
            _deviceControl = deviceControl;

            _logger = logger;



            var ret = new List<ICMProperty>();

            // With no package key, no custom factory is created and no UC interfaces are made, so
            // the result is empty.
            if (string.IsNullOrEmpty(_packageKey))

            {

                return ret;

            }

            //Custom Property Factory を作成する

            _customFactory = new HS20CustomPropertyFactory(_updator);

            // Must come before the category passes, since they need GetModuleID, IsCustomProperty,
            // IsReadOnly and the other custom-factory lookups.
            _customFactory.Initialize(ddk, ddkDevice, deviceControl, config, cmChannels, logger);



            //UC Unified Creator

            var creator = new UCCreator(_packageKey);



            //作成したプロパティのIDリスト

            var createdIDs = new List<string>();



            //config プロパティ作成

            var configProps = CreateConfigProperties(ddk, ddkDevice, deviceControl, config, creator, createdIDs, logger);

            // Each pass is checked for null and for being empty before AddRange, because AddRange
            // throws on a null argument.
            if (configProps != null && 0 < configProps.Count)

            {

                ret.AddRange(configProps);

            }



            //method プロパティ作成

            var methodProps = CreateMethodProperties(ddk, ddkDevice, deviceControl, config, creator, createdIDs, logger);

            if (methodProps != null && 0 < methodProps.Count)

            {

                ret.AddRange(methodProps);

            }



            //status プロパティ作成

            var statusProps = CreateStatusProperties(ddk, ddkDevice, deviceControl, config, creator, createdIDs, logger);

            if (statusProps != null && 0 < statusProps.Count)

            {

                ret.AddRange(statusProps);

            }



            //config, staus or method 属性だが、ユニットには存在しないプロパティ

            var optionalProps = CreateOptionalProperties(ddk, ddkDevice, deviceControl, logger);

            // Optional properties bypass CreateDDKID, so they neither add to nor are checked
            // against createdIDs.
            if (optionalProps != null && 0 < optionalProps.Count)

            {

                ret.AddRange(optionalProps);

            }



            // command プロパティ作成

            var commandProps = CreateCommand(ddk, ddkDevice, deviceControl, config, creator, createdIDs, logger);

            // Commands are added last and, like the optional properties, do not take part in the
            // name de-duplication.
            if (commandProps != null && 0 < commandProps.Count)

            {

                ret.AddRange(commandProps);

            }



            return ret;

        }



        /// <summary>
        /// Config properties are writable unless the key or the custom factory says otherwise. When
        /// no resources are obtained, the result is empty and no custom config properties are added
        /// either.
        /// </summary>
        private List<ICMProperty> CreateConfigProperties(

        IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, IDeviceSettings config, UCCreator creator, List<string> createdIDs,

        DriverLogger logger)

        {

            ModuleUniqueID moduleID = _customFactory.GetModuleID();

            var result = new List<ICMProperty>();

            //config IF を取得する

            IUCConfigIFBase ucConfigIF = null;

            var configResources = GetConfigResources(creator, config, out ucConfigIF);



            if (configResources != null)

            {

                var cps = CreateProperties(ddk, ddkDevice, deviceControl,

                moduleID, configResources, PropertyCategory.Config, createdIDs,

                string.Empty, true, logger);

                result.AddRange(cps);



                // Reached only with non-null resources, and in that case GetConfigResources has
                // set ucConfigIF to the created interface.
                var customConfigs = CreateCustomConfigProperties(ucConfigIF);

                result.AddRange(customConfigs);



            }



            return result;

        }



        /// <summary>
        /// A null interface gives an empty list; otherwise the custom factory's list is returned as
        /// is.
        /// </summary>
        private List<ICMProperty> CreateCustomConfigProperties(IUCConfigIFBase ucConfigIF)

        {

            if (ucConfigIF == null)

            {

                return new List<ICMProperty>();

            }



            List<ICMProperty> ret = null;



            ret = this._customFactory.CreateCustomConfigProperties(ucConfigIF);

            return ret;

        }



        /// <summary>
        /// Same pattern as the config pass, but it uses the process interface, with method defaults
        /// applied in GetMethodResources.
        /// </summary>
        private List<ICMProperty> CreateMethodProperties(

        IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, IDeviceSettings config, UCCreator creator, List<string> createdIDs,

        DriverLogger logger)

        {

            ModuleUniqueID moduleID = _customFactory.GetModuleID();

            var result = new List<ICMProperty>();

            //method IF を取得する

            IUCProcessIFBase ucProcessIF = null;

            var methodResources = GetMethodResources(creator, config, out ucProcessIF);



            if (methodResources != null)

            {

                var mps = CreateProperties(ddk, ddkDevice, deviceControl,

                moduleID, methodResources, PropertyCategory.Method, createdIDs,

                string.Empty, true, logger);

                result.AddRange(mps);



                var customMethods = CreateCustomMethodProperties(ucProcessIF);

                result.AddRange(customMethods);

            }



            return result;



        }



        /// <summary>
        /// A null interface gives an empty list; otherwise the result comes straight from the
        /// custom factory.
        /// </summary>
        private List<ICMProperty> CreateCustomMethodProperties(IUCProcessIFBase ucProcessIF)

        {

            if (ucProcessIF == null)

            {

                return new List<ICMProperty>();

            }



            List<ICMProperty> ret = null;



            ret = this._customFactory.CreateCustomMethodProperties(ucProcessIF);

            return ret;

        }



        /// <summary>
        /// Status properties are created with writable false, so they are read-only whatever access
        /// mode a key reports. Exactly one of the two out interfaces is set when resources are
        /// found, so one of the two custom calls returns an empty list.
        /// </summary>
        private List<ICMProperty> CreateStatusProperties(

        IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, IDeviceSettings config, UCCreator creator, List<string> createdIDs,

        DriverLogger logger)

        {

            ModuleUniqueID moduleID = _customFactory.GetModuleID();

            var result = new List<ICMProperty>();



            // status IF を取得する

            IUCControlIFBase ucControlIF = null;

            IUCUnifiedControlIFBase ucUnifiedControlIF = null;

            var statusResources = GetStatusResources(creator, config, out ucControlIF, out ucUnifiedControlIF);

            if (statusResources != null)

            {

                var sps = CreateProperties(ddk, ddkDevice, deviceControl,

                moduleID, statusResources, PropertyCategory.Status, createdIDs,

                string.Empty, false, logger);

                result.AddRange(sps);



                // Both overloads are called; the one given the null interface returns an empty
                // list, so only the active interface contributes.
                var customStatusControls = CreateCustomStatusProperties(ucControlIF);

                var customStatusUnifiedControls = CreateCustomStatusProperties(ucUnifiedControlIF);

                result.AddRange(customStatusControls);

                result.AddRange(customStatusUnifiedControls);

            }

            // Disposal happens after all resource-driven and custom status properties are built,
            // and also when no resources were found.
            var idisposibleControl = ucControlIF as IDisposable;

            if (idisposibleControl != null)

            {

                idisposibleControl.Dispose();

            }

            var idisposibleUnifiedControl = ucUnifiedControlIF as IDisposable;

            if (idisposibleUnifiedControl != null)

            {

                idisposibleUnifiedControl.Dispose();

            }

            return result;

        }



        /// <summary>
        /// Custom status properties for the plain control interface; null gives an empty list.
        /// </summary>
        private List<ICMProperty> CreateCustomStatusProperties(IUCControlIFBase ucControlIF)

        {

            if (ucControlIF == null)

            {

                return new List<ICMProperty>();

            }



            List<ICMProperty> ret = null;



            ret = this._customFactory.CreateCustomStatusProperties(ucControlIF);

            return ret;

        }



        /// <summary>
        /// Overload for the unified control interface; null gives an empty list.
        /// </summary>
        private List<ICMProperty> CreateCustomStatusProperties(IUCUnifiedControlIFBase ucUnifiedControlIF)

        {

            if (ucUnifiedControlIF == null)

            {

                return new List<ICMProperty>();

            }



            List<ICMProperty> ret = null;



            ret = this._customFactory.CreateCustomStatusProperties(ucUnifiedControlIF);

            return ret;

        }



        /// <summary>
        /// The result is whatever the custom factory's command list is; none of the arguments are
        /// consulted.
        /// </summary>
        private List<ICMProperty> CreateCommand(

        IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, IDeviceSettings config, UCCreator creator, List<string> createdIDs,

        DriverLogger logger)

        {

            var result = new List<ICMProperty>();

            // command 作成

            result = _customFactory.CreateCustomCommand();



            return result;



        }



        /// <summary>
        /// Delegates to the custom factory for properties that the unit's resources do not
        /// describe.
        /// </summary>
        private List<ICMProperty> CreateOptionalProperties(

        IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl,

        DriverLogger logger)

        {

            //デフォルト属性を設定できないプロパティを作成する

            List<ICMProperty> optionalProps = _customFactory.CreateOptionalProperties();

            return optionalProps;

        }



        //ConfigResources を取得する

        private IUCResources GetConfigResources(UCCreator creator, IDeviceSettings config, out IUCConfigIFBase ucConfigIF)

        {

            // The category identifier names which resource interface the provider should return.
            string category = GetUCIdentifierString(PropertyCategory.Config);

            //IF作成

            var configIF = creator.CreateConfigIF(config.ModuleID) as IUCConfigIFBase;

            // If creation fails or the interface is not a resources provider, both the result and
            // ucConfigIF are null, so the caller skips config properties entirely.
            if (configIF == null)

            {

                ucConfigIF = null;

                return null;

            }

            //configSettings設定

            configIF.SetConfigSettings(config.CBMConfiguration);

            //リソース取得

            var configResourcesProv = configIF as IUCResourcesProvider;

            if (configResourcesProv == null)

            {

                ucConfigIF = null;

                return null;

            }

            IUCResources ucResources = null;

            // ucResources may still come back null here; CreateConfigProperties then treats it the
            // same as a failed creation.
            configResourcesProv.GetResourceInterface(category, out ucResources);

            ucConfigIF = configIF;

            return ucResources;

        }



        //MethodResources を取得する

        private IUCResources GetMethodResources(UCCreator creator, IDeviceSettings config, out IUCProcessIFBase ucProcessIF)

        {

            // Resources are requested under the method category identifier.
            string category = GetUCIdentifierString(PropertyCategory.Method);



            //IF 作成

            var methodIF = creator.CreateProcessIF(config.ModuleID) as IUCProcessIFMethod;

            // The process interface must also be a method interface (IUCProcessIFMethod);
            // otherwise no method properties are built.
            if (methodIF == null)

            {

                ucProcessIF = null;

                return null;

            }

            //configSettings 設定

            methodIF.SetConfigSettings(config.CBMConfiguration);



            //デフォルトのメソッド設定を適用する

            string defcategory = "";

            // The default settings string is applied only when non-empty, and before resources are
            // requested, so the resource values are read after the defaults are set.
            methodIF.GetDefaultMethodSettings(out defcategory);

            if (!string.IsNullOrEmpty(defcategory))

            {

                methodIF.SetMethodSettings(defcategory);

            }



            //リソースプロバイダを取得する

            var methodResourcesProv = methodIF as IUCResourcesProvider;

            if (methodResourcesProv == null)

            {

                ucProcessIF = null;

                return null;

            }

            IUCResources ucResources = null;

            methodResourcesProv.GetResourceInterface(category, out ucResources);



            ucProcessIF = methodIF;

            return ucResources;

        }



        //StatusResouces を取得する

        private IUCResources GetStatusResources(UCCreator creator, IDeviceSettings config, out IUCControlIFBase ucControlIF, out IUCUnifiedControlIFBase ucUnifiedControlIF)

        {

            // Tries the plain control interface first and falls back to the unified one, so at
            // most one out parameter is non-null.
            string category = GetUCIdentifierString(PropertyCategory.Status);



            //IF 作成

            var statusIF = creator.CreateControlIF(config.ModuleID) as IUCControlIFBase;

            if (statusIF != null)

            {

                statusIF.SetConfigSettings(config.CBMConfiguration);

                var resourcesProv = statusIF as IUCResourcesProvider;

                IUCResources ret = null;

                // The plain control path asks for resources by category alone.
                resourcesProv.GetResourceInterface(category, out ret);

                ucControlIF = statusIF;

                ucUnifiedControlIF = null;

                return ret;

            }



            //Create ControlIF Fail

            var unifiedControlIF = creator.CreateUnifiedControlIF(config.ModuleID) as IUCUnifiedControlIFBase;

            if (unifiedControlIF != null)

            {

                // The unified interface needs the device order both for its settings and for its
                // resource lookup, unlike the plain control path.
                unifiedControlIF.SetConfigSettings(config.DeviceOrder, config.CBMConfiguration);



                var resourcesProv = unifiedControlIF as IUCUnifiedControlResourcesProvider;

                IUCResources ret = null;

                resourcesProv.GetResourceInterface(config.DeviceOrder, category, out ret);

                ucControlIF = null;

                ucUnifiedControlIF = unifiedControlIF;

                return ret;

            }



            // Neither interface could be created, so both outs and the result are null and the
            // status pass is skipped.
            ucControlIF = null;

            ucUnifiedControlIF = null;

            return null;

        }



        private String GetUCIdentifierString(PropertyCategory propertyCategory)

        {

            // The identifier strings are owned by the custom factory, so all category lookups here
            // go through it.
            return HS20CustomPropertyFactory.GetUCIdentifierString(propertyCategory);

        }



        /// <summary>
        /// Turns every described resource key into CM properties. A key whose lookup is not OK is
        /// skipped, and a collection key expands into one property per table entry. Every caller
        /// shown passes an empty ucCommandCategory.
        /// </summary>
        private List<ICMProperty> CreateProperties(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, ModuleUniqueID moduleID, IUCResources resources, PropertyCategory propertyCategory, List<string> createdIDs, string ucCommandCategory, bool writable, DriverLogger logger)

        {

            string category = GetUCIdentifierString(propertyCategory);

            // An empty identifier or resources without descriptions yield no properties rather
            // than an error.
            if (string.IsNullOrEmpty(category))

            {

                return new List<ICMProperty>();

            }



            IUCResourceDescriptions resourceDescs = resources as IUCResourceDescriptions;

            if (resourceDescs == null)

            {

                return new List<ICMProperty>();

            }



            List<ICMProperty> ret = new List<ICMProperty>();



            // プロパティ取得

            IUCKeyIdentification[] keys = resourceDescs.GetResourceDescriptions(ucCommandCategory);

            if (keys == null)

            {

                return new List<ICMProperty>();

            }

            foreach (IUCKeyIdentification key in keys)

            {



                // UcProperty

                IUCKeyValue keyVal = null;

                // Only keys whose value can be read are used; the value also feeds the initial
                // property value.
                var ucret = resources.GetResourceProperty(key.ID, out keyVal);

                if (ucret.ResourceResult != EResourceResult.OK) continue;



                // 配列ではない場合[0]、配列の場合そのコレクションの個数分のヘルパを作る。

                var valueCol = keyVal as IUCKeyValueCollection;

                List<UCKeyIdentificationHelper> idHelpers = new List<UCKeyIdentificationHelper>();

                // For a collection key "Temp" whose table has an entry "Zone1", the helper's ID
                // becomes "Temp.Zone1", and that dotted ID is what gets mapped to a DDK name.
                if (valueCol != null)

                {

                    var tableDescCol = resourceDescs.GetResourceDescription(valueCol.ID) as IUCKeyIdentificationCollection;

                    foreach (var table in tableDescCol.Entries)

                    {

                        UCKeyIdentificationHelper tableHelper = new UCKeyIdentificationHelper(table, valueCol);

                        tableHelper.ChangeID(String.Format("{0}.{1}", key.ID, table.ID));

                        idHelpers.Add(tableHelper);

                    }

                }

                else

                {

                    idHelpers.Add(new UCKeyIdentificationHelper(key, keyVal));

                }



                //DDKPropertyを作る

                foreach (var idHelper in idHelpers)

                {

                    // A null result means the ID is custom, unmapped or of an unsupported value
                    // type, and nothing is added for it.
                    var prop = CreateDDKProperty(ddk, ddkDevice, idHelper, createdIDs, propertyCategory, moduleID);

                    if (prop != null)

                    {

                        // The access mode is read from the outer key, so every entry of a
                        // collection shares the collection's mode.
                        var keyAccess = key as IUCKeyIdentificationAccessMode;

                        // The key's ReadOnly mode always wins; otherwise the category's writable
                        // flag applies, and the custom factory can still force read-only
                        // afterwards.
                        prop.Writeable = keyAccess.AccessMode == eKeyIdentificationAccessModeTypes.ReadOnly ? false : writable;

                        if (this._customFactory.IsReadOnly(prop.Name))

                        {

                            prop.Writeable = false;

                        }

                        // The ID is recomputed with a fresh empty list, so it is the mapped name
                        // without any category prefix. It can therefore differ from prop.Name,
                        // which may carry a prefix or be changed by GetOwnerSymbol.
                        string ID = CreateDDKID(idHelper.ID, new List<string>(), propertyCategory, moduleID);

                        // The outer key ID, not the dotted entry ID, is passed as the UC key,
                        // together with the unprefixed DDK ID.
                        var cmProperty = _customFactory.CreateCmCustomProperty(this._updator, propertyCategory, ID, key.ID, prop, _logger, PropertyOption.None);

                        ret.Add(cmProperty);

                    }

                }

            }

            return ret;

        }



        /// <summary>
        /// Picks the DDK type by testing the value as double, then int, then bool, then string, and
        /// returns the first match. An empty name from CreateDDKID means no property, and that name
        /// is also recorded in the shared createdIDs list.
        /// </summary>
        private IProperty CreateDDKProperty(IDDK ddk, IDevice ddkDevice, UCKeyIdentificationHelper identification, List<string> createdIDs, PropertyCategory category, ModuleUniqueID moduleID)

        {

            string name = CreateDDKID(identification.ID, createdIDs, category, moduleID);

            if (string.IsNullOrEmpty(name))

            {

                return null;

            }



            string unit = identification.GetUnit();

            // The help text is keyed by the unit ID and the name before GetOwnerSymbol can rewrite
            // the name.
            string helpId = HS20PropertyHelpFactory.CreateHelpText(moduleID.GetUnitID(), name);



            //ownerSymbol を取得

            var ownerSymbol = _customFactory.GetOwnerSymbol(ref name);

            // keyValType for IUCKeyIdentificationValue Type

            var crtType = identification.Value as IUCKeyIdentificationDouble;

            if (crtType != null)

            {

                // 小数第何位まで表示するか

                var decrangerd = crtType as IUCKeyIdentificationFormattingDouble;

                // Without formatting information, values show three decimal places.
                var decimals = (decrangerd != null) ? decrangerd.DecimalPlaces : 3;

                // FloatType Rangeを決定する

                var floatRange = crtType as IUCKeyIdentificationLimitDouble;

                // Limits are clamped into the float range: a max of 1e40 becomes float.MaxValue,
                // and a key with no limit interface gets the full float range.
                double maxval = floatRange != null && floatRange.MaxValue <= (double)float.MaxValue ?

                floatRange.MaxValue : (double)float.MaxValue;

                double minval = floatRange != null && (double)float.MinValue <= floatRange.MinValue ?

                floatRange.MinValue : (double)float.MinValue;



                // A possible-values list replaces the limit range with its own extremes, even when
                // limits exist: values {50, 100, 150} give 50 to 150.
                var floatNamedMap = crtType as IUCKeyIdentificationPossibleValuesDouble;

                if (floatNamedMap != null)

                {

                    maxval = floatNamedMap.PossibleValues.Max();

                    minval = floatNamedMap.PossibleValues.Min();

                }



                // RangeからReal型の変数を作成

                var ctx = ddk.CreateDouble(minval, maxval, decimals);

                ctx.Unit = unit;



                // NamedMapにRangeと同様の値を追加

                if (floatNamedMap != null)

                {

                    // Each possible value is labelled by its own text. The property is restricted
                    // to these values unless both formatting and limit interfaces are present.
                    foreach (var crt in floatNamedMap.PossibleValues)

                    {

                        double value = crt;

                        ctx.AddNamedValue(value.ToString(), value);

                    }

                    // NamedMapだけで良いか否か

                    ctx.NamedValuesOnly = (decrangerd == null || floatRange == null);

                }



                // そのプロパティの値の初期化を行う値を決定

                var initValue = (double)identification.GetCurrentValue(0.0);

                // DDKのpropertyを作成して返す

                var prop = HS20CustomPropertyFactory.CreateProperty(ownerSymbol, name, helpId, ctx, initValue);



                return prop;

            }



            // Int型

            var cit = identification.Value as IUCKeyIdentificationInt;

            if (cit != null)

            {

                var intRange = cit as IUCKeyIdentificationLimitInt;

                // The upper bound is capped at 10,000,000 and the lower at short.MinValue: limits
                // of -100000 to 20000000 become -32768 to 10000000, and a key with no limits gets
                // that same range.
                int maxval = intRange != null && intRange.MaxValue <= 10000000 ? intRange.MaxValue : 10000000;

                int minval = intRange != null && (int)short.MinValue <= intRange.MinValue ? intRange.MinValue : (int)short.MinValue;

                var intNamedMap = cit as IUCKeyIdentificationPossibleValuesInt;

                // Unlike the double case, possible values set the range only when no limit
                // interface exists.
                if (intNamedMap != null && intRange == null)

                {

                    maxval = intNamedMap.PossibleValues.Max();

                    minval = intNamedMap.PossibleValues.Min();

                }



                var cti = ddk.CreateInt(minval, maxval);

                cti.Unit = unit;



                // NamedMapにRangeと同様の値を追加

                if (intNamedMap != null)

                {

                    // Named values are labelled by their decimal text. Input is restricted to them
                    // only when there are no limits, so with limits they act as suggestions within
                    // the range.
                    foreach (var ci in intNamedMap.PossibleValues)

                    {

                        cti.AddNamedValue("" + ci, (int)ci);

                    }

                    // NamedMapだけで良いか否か

                    cti.NamedValuesOnly = (intRange == null);



                }



                // そのプロパティの値の初期化を行う値を決定

                var initValue = (int)identification.GetCurrentValue(0);

                var prop = HS20CustomPropertyFactory.CreateProperty(ownerSymbol, name, helpId, cti, initValue);



                return prop;

            }



            // Bool型

            var cb = identification.Value as IUCKeyIdentificationBool;

            if (cb != null)

            {

                // A bool becomes a 0/1 integer with localized No/Yes labels, and only those two
                // values are accepted.
                var cti = ddk.CreateInt(0, 1);

                cti.AddNamedValue(CMDriver.Properties.Resources.FalseLabelNo, 0);

                cti.AddNamedValue(CMDriver.Properties.Resources.TrueLabelYes, 1);

                cti.NamedValuesOnly = true;



                // true,falseでboolに変換した結果の整数値0/1（true/false）を渡す

                var currentBool = (bool)identification.GetCurrentValue(false);

                // true maps to 1 and false to 0, matching the named values above.
                var currentI = currentBool == true ? 1 : 0;

                var prop = HS20CustomPropertyFactory.CreateProperty(ownerSymbol, name, helpId, cti, currentI);

                return prop;

            }



            // String型

            var cs = identification.Value as IUCKeyIdentificationString;

            if (cs != null)

            {

                var strNamedMap = cs as IUCKeyIdentificationPossibleValuesString;

                // The string key becomes an enumeration only if it has possible values and the
                // value table factory gives a string-to-int table.
                var tableProvider = _valueTableFactory.Create(moduleID, cs.ID, cs) as IEnumValueTableProvider<string, int>;

                // 選択肢があり、値テーブルが取得できる場合

                if (strNamedMap != null && tableProvider != null)

                {

                    var enumerate = tableProvider.GetTable();

                    var keys = new List<string>();

                    // The range runs from 0 to the table count minus one; three entries give 0 to
                    // 2.
                    var cti = ddk.CreateInt(0, enumerate.Count() - 1);

                    foreach (var idt in enumerate)

                    {

                        cti.AddNamedValue(idt.Key, idt.Value);

                        keys.Add(idt.Key);

                    }

                    cti.NamedValuesOnly = true;



                    // そのプロパティの値の初期化を行う値を決定

                    string textInit = (string)identification.GetCurrentValue("");

                    int initValue = 0;

                    // The initial value is the position of the current text among the keys: keys
                    // ["Off", "On"] with text "On" give 1, and unknown text gives 0.
                    if (keys.Contains(textInit))

                    {

                        initValue = keys.FindIndex(m => m == textInit);



                    }

                    var prop = HS20CustomPropertyFactory.CreateProperty(ownerSymbol, name, helpId, cti, initValue);



                    return prop;

                }



                // Stringの表示

                int maxSize = _customFactory.GetPropertyTextLength(name);



                // Free text is limited to the length the custom factory reports for this name,
                // which is the name after GetOwnerSymbol.
                var cts = ddk.CreateString(maxSize);

                // そのプロパティの値の初期化を行う値を決定

                string initText = (string)(identification.GetCurrentValue(""));



                var stringProp = HS20CustomPropertyFactory.CreateProperty(ownerSymbol, name, helpId, cts, initText);



                return stringProp;

            }

            // Any other value type gets no property, and its key is silently left out.
            return null;



        }



        /// <summary>

        /// プロパティIDを作成する

        /// </summary>

        /// <param name="ucID">IDを作成するプロパティのUCプロパティ値</param>

        /// <param name="createdIDs">すでに作成されているプロパティIDの一覧</param>

        /// <param name="category">プロパティのカテゴリ</param>

        /// <returns>作成されたプロパティの値</returns>

        private string CreateDDKID(string ucID, List<string> createdIDs, PropertyCategory category, ModuleUniqueID moduleID)

        {



            // Custom properties and IDs with no entry in the category map give an empty string.
            // Otherwise the mapped name is returned, and it is also recorded in createdIDs.
            var targets = new List<string>();

            List<PropertyIDMap> converters = null;

            //カスタムプロパティの対象であれば空文字を返す

            if (_customFactory.IsCustomProperty(ucID, category))

            {

                return "";

            }

            targets.Add(ucID);



            //コンバータを作成する

            if (_mapConverterFactories.ContainsKey(category))

            {

                // The converter list is built for the single target ID, so at most its first entry
                // is consulted below.
                converters = _mapConverterFactories[category].CreateUCtoDDKIDConverters(moduleID, targets);

            }



            //プロパティ ID を取得する

            if (converters == null || converters.Count == 0)

            {

                // An empty result tells CreateDDKProperty to create nothing for this key.
                return "";

            }



            //DDK のプロパティ名を取得する

            if (ucID == converters[0].UCID)

            {

                // If the first converter's UCID does not match, the UC ID is kept unmapped. A name
                // already in createdIDs then gets the category as a prefix: "Temp" created by
                // Config and met again in Status becomes "Status_Temp".
                ucID = converters[0].DDKName;

            }



            //すでに作成されている場合はcategoryをプレフィックスにして、返す

            string ret = !createdIDs.Contains(ucID) ? ucID : category.ToString() + "_" + ucID;



            //作成された ID リストに IDを追加する

            createdIDs.Add(ret);



            //プロパティ ID を返す

            return ret;



        }



    }

}
