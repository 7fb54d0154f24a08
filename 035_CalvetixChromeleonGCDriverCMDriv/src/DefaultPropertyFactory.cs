/*
 * Builds Chromeleon properties for a device from the method and status resources of a Universal
 * Control package that the package key names. Create reads method resources first and status
 * resources second, and passes both to CreateProperties with one shared list of created IDs.
 * Because of that shared list, a status ID that repeats a method ID, or any reserved ID, gets a
 * category prefix. CreateDDKProperty maps each description's value kind onto a DDK type with
 * clamped ranges, and the category picks the wrapper class. Controller devices also get a Ready
 * property.
 */
using System;
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMDriver.Resources;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// 標準のCMPropertyFactory。
    /// </summary>
    public class DefaultPropertyFactory : ICMPropertyFactory
    {
        #region ユーザー追加プロパティの呼び出し口の実装

        
        /// <summary> 更新担当 </summary>
        private IPropertyUpdator _updator;

        /// <summary>
        /// Supplies enum value tables for string resources that list their possible values.
        /// </summary>
        private IEnumValueTableFactory _enumValueTableFactory;

        /// <summary> パッケージキー </summary>
        private string _packageKey = string.Empty;

        /// <summary> デフォルトの予約ID </summary>
        private readonly List<string> _systemReservedIDs = new List<string>() { "PercentA", "PercentB", "PercentC", "PercentD", "Flow", "Volume", "SerialNo", "Step" };

        public DefaultPropertyFactory(string packageKey, IPropertyUpdator updator, IEnumValueTableFactory enumValueTableFactory)
        {
            _packageKey = packageKey;
            _updator = updator;
            _enumValueTableFactory = enumValueTableFactory;
        }

        /// <summary>
        /// プロパティを生成する
        /// </summary>
        public List<ICMProperty> Create(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, IDeviceSettings config, List<ICMChannel> cmChannels, DriverLogger logger)
        {
            List<ICMProperty> properties = new List<ICMProperty>();

            // Without a package key no UC creator can be made, so the device gets an empty list.
            if (string.IsNullOrEmpty(_packageKey))
                return properties;

            UCCreator uccreator = new UCCreator(_packageKey);
            // This list is shared by both categories, so each new ID is checked against every ID
            // created before it.
            List<string> createdIDs = new List<string>();

            //Method
            IUCResources methodResources = GetMethodResources(uccreator, config);
            // If there are no method resources, the whole build ends, so status properties and
            // Ready are skipped as well.
            if (methodResources == null)
                return properties;

            // Identifies this module by unit ID and device order, and is handed on to the enum
            // table factory for string properties.
            var uniqueID = new ModuleUniqueID(config.UnitID, config.DeviceOrder);
            List<ICMProperty> methodProperties = CreateProperties(uniqueID,ddk, ddkDevice, deviceControl, methodResources, PropertyCategory.Method,
                                                      createdIDs, string.Empty, true, logger);
            properties.AddRange(methodProperties);

            //Status
            IUCResources statusResources = GetStatusResources(uccreator, config);
            // Missing status resources keep the method properties already gathered, but Ready is
            // then never added.
            if (statusResources == null)
                return properties;
            // Status properties are built with writable set to false, so none of them can be
            // written.
            List<ICMProperty> statusProperties = CreateProperties(uniqueID,ddk, ddkDevice, deviceControl, statusResources, PropertyCategory.Status,
                                 createdIDs, string.Empty, false, logger);
            properties.AddRange(statusProperties);

             
            //readyプロパティ
            if(deviceControl.IsController())
                properties.Add(CreateReadyProperty(ddk, ddkDevice, deviceControl, logger));

            return properties;
        }

        /// <summary>
        /// Public and static so a Ready property can be made without the rest of the factory, using
        /// the Ready help text from the resources.
        /// </summary>
        public static ReadyProperty CreateReadyProperty(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, DriverLogger logger)
        {
            return new ReadyProperty(ddk, ddkDevice, deviceControl, logger, PropertyHelp.Ready);
        }

        #endregion

        #region プロパティ作成支援メソッド

        /// <summary>
        /// メソッドリソースを取得する
        /// </summary>
        /// <param name="creator"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        private IUCResources GetMethodResources(UCCreator creator, IDeviceSettings config)
        {
            string methodIdentifier = GetUCIdentifierString(PropertyCategory.Method);

            // Method resources come through the process interface, so a module without one, or one
            // that cannot provide resources, yields null.
            var ucProcessIf = creator.CreateProcessIF(config.ModuleID) as IUCProcessIFMethod;
            if (ucProcessIf == null)
            {
                return null;
            }
            ucProcessIf.SetConfigSettings(config.CBMConfiguration);

            string methodSettingsString;
            // The module's default method settings are applied only when it returns a non-empty
            // string.
            ucProcessIf.GetDefaultMethodSettings(out methodSettingsString);
            if (!string.IsNullOrEmpty(methodSettingsString))
                ucProcessIf.SetMethodSettings(methodSettingsString);

            var ucProcessIfProvider = ucProcessIf as IUCResourcesProvider;
            if (ucProcessIfProvider == null)
            {
                return null;
            }
            IUCResources methodResources;
            ucProcessIfProvider.GetResourceInterface(methodIdentifier, out methodResources);

            return methodResources;
        }

        /// <summary>
        /// ステータスリソースを取得する
        /// </summary>
        /// <param name="creator"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        private IUCResources GetStatusResources(UCCreator creator, IDeviceSettings config)
        {
            string statusIdentifier = GetUCIdentifierString(PropertyCategory.Status);

            //拡張プロパティ
            //単機として定義
            IUCControlIFBase ucStatusIf = creator.CreateControlIF(config.ModuleID) as IUCControlIFBase;
            if (ucStatusIf != null)
            {
                ucStatusIf.SetConfigSettings(config.CBMConfiguration);
                var provider = ucStatusIf as IUCResourcesProvider;
                IUCResources statusResources;
                provider.GetResourceInterface(statusIdentifier, out statusResources);
                var d = ucStatusIf as IDisposable;
                // The interface is disposed once its resources have been fetched, and the
                // resources are still returned.
                if (d != null)
                    d.Dispose();
                return statusResources;
            }

            //DEXCSオーナー
            IUCUnifiedControlIFBase ucUnifiedStatusIf = creator.CreateUnifiedControlIF(config.ModuleID) as IUCUnifiedControlIFBase;
            if (ucUnifiedStatusIf != null)
            {
                ucUnifiedStatusIf.SetConfigSettings(config.DeviceOrder, config.CBMConfiguration);
                var provider = ucUnifiedStatusIf as IUCUnifiedControlResourcesProvider;
                IUCResources statusResources;
                provider.GetResourceInterface(config.DeviceOrder, statusIdentifier, out statusResources);
                var d = ucUnifiedStatusIf as IDisposable;
                if (d != null)
                    d.Dispose();
                return statusResources;
            }
            // Null here makes Create return only the method properties.
            return null;
        }

        /// <summary>
        /// プロパティを作成する
        /// </summary>
        /// <param name="ddk"></param>
        /// <param name="ddkDevice"></param>
        /// <param name="deviceControl"></param>
        /// <param name="resources"></param>
        /// <param name="propertyCategory"></param>
        /// <param name="createdIDs"></param>
        /// <param name="ucCategory"></param>
        /// <param name="writable"></param>
        /// <param name="logger"></param>
        /// <returns></returns>
        private List<ICMProperty> CreateProperties(ModuleUniqueID uid,IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, IUCResources resources, PropertyCategory propertyCategory,
                                                          List<string> createdIDs, string ucCategory, bool writable, DriverLogger logger)
        {
            // A category other than Method, Config or Status has no identifier and yields an empty
            // list before any resource is read.
            string identifier = GetUCIdentifierString(propertyCategory);
            if (string.IsNullOrEmpty(identifier))
                return new List<ICMProperty>();

            var descProvider = resources as IUCResourceDescriptions;
            if (descProvider == null)
                return new List<ICMProperty>();

            var properties = new List<ICMProperty>();
            // Both calls from Create pass string.Empty as ucCategory.
            var identifications = descProvider.GetResourceDescriptions(ucCategory);
            if (identifications == null)
                return new List<ICMProperty>();
            foreach (var identification in identifications)
            {
                IUCKeyValue keyValue;
                IUCResourceResult result = resources.GetResourceProperty(identification.ID, out keyValue);
                // A description whose value cannot be read is skipped, and no DDK property is made
                // for it.
                if (result.ResourceResult != EResourceResult.OK)
                    continue;

                // Value kinds other than double, int, bool and string give null and are skipped.
                var prop = CreateDDKProperty(uid,ddk, ddkDevice, identification, createdIDs, propertyCategory);
                if (prop == null)
                    continue;

                // The name is recorded before the category checks, so a method entry skipped below
                // still counts for later collisions.
                createdIDs.Add(prop.Name);

                var ucmode = identification as IUCKeyIdentificationAccessMode;
                // A read-only resource is never writable; any other access mode takes the writable
                // flag passed in for the category.
                prop.Writeable = ucmode.AccessMode == eKeyIdentificationAccessModeTypes.ReadOnly ? false : writable;
                
                //プロパティの型によって作るクラスを変える
                if (propertyCategory == PropertyCategory.Status)
                {
                    //Status
                    PropertyType type   = new PropertyType(propertyCategory, PropertyOption.NeedsMonitoring);
                    // Status properties are marked as needing monitoring and receive the shared
                    // updator and the device control.
                    var statusProperty = new CMStatusProperty(type, prop.Name, prop, identification.ID, deviceControl, _updator, logger, null);
                    properties.Add(statusProperty);
                }
                else if (propertyCategory == PropertyCategory.Config)
                {
                    //Config
                    var cmConfigProperty = new CMConfigProperty(prop.Name, prop, identification.ID);
                    properties.Add(cmConfigProperty);
                }
                else if (propertyCategory == PropertyCategory.Method)
                {
                    //Method
                    if (ucmode.AccessMode == eKeyIdentificationAccessModeTypes.ReadOnly
                           || ucmode.AccessMode == eKeyIdentificationAccessModeTypes.WriteOnly)
                    {
                        // Read-only and write-only method entries are left out of the returned
                        // list after their DDK property has been created.
                        continue;
                    }
                    var methodProperty = new CMMethodProperty(prop.Name, prop, identification.ID, logger);
                    properties.Add(methodProperty);
                }
                else
                {
                    //Common
                    var commonType = new PropertyType(propertyCategory, PropertyOption.None);
                    var statusProperty = new CMDemoProperty(commonType, prop.Name, prop, identification.ID);
                    properties.Add(statusProperty);
                }
            }

            return properties;
        }

        /// <summary>
        /// カテゴリをUCの識別子の文字列に変換
        /// </summary>
        /// <param name="propertyCategory"></param>
        /// <returns></returns>
        private string GetUCIdentifierString(PropertyCategory propertyCategory)
        {
            // These lower-case keys are the identifiers used to request resources from the UC
            // interfaces.
            if (propertyCategory == PropertyCategory.Method)
                return "method";
            else if (propertyCategory == PropertyCategory.Config)
                return "config";
            else if (propertyCategory == PropertyCategory.Status)
                return "status";
            return string.Empty;
        }

        /// <summary>
        /// DDKのプロパティを作成する
        /// </summary>
        /// <param name="ddk"></param>
        /// <param name="ddkDevice"></param>
        /// <param name="identification"></param>
        /// <param name="createdIDs"></param>
        /// <param name="category">IDの衝突回避時に付ける接頭辞</param>
        /// <returns></returns>
        private IProperty CreateDDKProperty(ModuleUniqueID uid,IDDK ddk, IDevice ddkDevice, IUCKeyIdentification identification, List<string> createdIDs, PropertyCategory category)
        {
            //IDの衝突回避
            string propID = identification.ID;
            // A reserved or already used ID gets the category name as a prefix, so Flow in the
            // Method category becomes Method_Flow. The check looks only at the raw ID.
            if (_systemReservedIDs.Contains(identification.ID) || createdIDs.Contains(identification.ID))
                propID = category.ToString() + "_" + identification.ID;

            if (identification is IUCKeyIdentificationDouble)
            {
                //数値型
                var uciType = identification as IUCKeyIdentificationDouble;
                var formating = uciType as IUCKeyIdentificationFormattingDouble;
                // Three decimal places are used when the resource gives no formatting.
                var decimalPlaces = formating != null ? formating.DecimalPlaces : 3;

                var limit = uciType as IUCKeyIdentificationLimitDouble;
                // Limits are clamped to the float range, which is also used when no limit is
                // given; a MaxValue of 1e40 becomes float.MaxValue, about 3.4e38.
                double maxValue = limit != null && limit.MaxValue <= Convert.ToDouble(float.MaxValue) ? limit.MaxValue : Convert.ToDouble(float.MaxValue);
                double minValue = limit != null && Convert.ToDouble(float.MinValue) <= limit.MinValue ? limit.MinValue : Convert.ToDouble(float.MinValue);

                var doubleType = ddk.CreateDouble(minValue, maxValue, decimalPlaces);
                return ddkDevice.CreateProperty(propID, uciType.Name, doubleType);
            }
            
            if (identification is IUCKeyIdentificationInt)
            {
                //整数型
                var uciType = identification as IUCKeyIdentificationInt;
                var limit = uciType as IUCKeyIdentificationLimitInt;
                // Integer limits are clamped to the short range: a MaxValue of 100000 becomes
                // 32767, and a missing limit gives -32768 to 32767.
                int maxValue = limit != null && limit.MaxValue <= Convert.ToInt32(short.MaxValue) ? limit.MaxValue : Convert.ToInt32(short.MaxValue);
                int minValue = limit != null && Convert.ToInt32(short.MinValue) <= limit.MinValue ? limit.MinValue : Convert.ToInt32(short.MinValue);
                var intType = ddk.CreateInt(minValue, maxValue);
                return ddkDevice.CreateProperty(propID, uciType.Name, intType);
            }
            
            if (identification is IUCKeyIdentificationBool)
            {
                //ブール型
                var uciType = identification as IUCKeyIdentificationBool;
                // A boolean becomes an int limited to 0 and 1, with the names False and True that
                // bool.ToString produces.
                var intType = ddk.CreateInt(0, 1);
                intType.AddNamedValue(false.ToString(), 0);
                intType.AddNamedValue(true.ToString(), 1);
                intType.NamedValuesOnly = true;
                return ddkDevice.CreateProperty(propID, uciType.Name, intType);
            }
            
            if (identification is IUCKeyIdentificationString)
            {
                //文字列型
                var uciType = identification as IUCKeyIdentificationString;
                var uciPossibleType = uciType as IUCKeyIdentificationPossibleValuesString;
                // The enum table is requested for every string resource, but it is used only when
                // the resource also lists possible values.
                var provider = _enumValueTableFactory.Create(uid,uciType.ID, uciType) as IEnumValueTableProvider<string, int>;
                if (uciPossibleType != null && provider != null)
                {
                    var dicttable = provider.GetTable();
                    // For a table of 3 entries this passes (0, 2), so the first argument is zero
                    // and the second is the count minus one.
                    var intType = ddk.CreateInt(0, dicttable.Count - 1);
                    foreach (var keyValue in dicttable)
                    {
                        // Each table key becomes the display name for its int value.
                        intType.AddNamedValue(keyValue.Key, keyValue.Value);
                    }
                    intType.NamedValuesOnly = true;
                    return ddkDevice.CreateProperty(propID, uciType.Name, intType);
                }
                else
                {
                    // Without a table, the property is a DDK string of length 32.
                    var stringType = ddk.CreateString(32);
                    return ddkDevice.CreateProperty(propID, uciType.Name, stringType);
                }
            }
            // Null tells CreateProperties to skip this resource.
            return null;
        }
        #endregion
    }
}
