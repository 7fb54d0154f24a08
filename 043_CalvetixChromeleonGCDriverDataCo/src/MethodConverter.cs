/*
 * Converts between internal property values and a method XML held by a process interface, in both
 * directions. ConvertAndCreate builds DDK-to-UC converters for the given values, runs them and
 * renders the converted values into method XML. Store goes the other way: it loads a method XML,
 * reads the requested UC IDs through the property value factory, adds related values from other
 * method UIs and runs UC-to-DDK converters. Both need the process interface to provide a "method"
 * resource with descriptions, and both report not-found and failed IDs in a StoreResult.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    public class MethodConverter
    {
        /// <summary>
        /// Resource name looked up on the process interface; it matches the one used by
        /// DefaultPropertyValueFactoryUC.
        /// </summary>
        private readonly string RESOURCE_ID = "method";


        private IUCProcessIFMethod _processIF;
        private IConverterFactory _converterFactory;

        private IIDResolverKeyValue _idResolverForkeyValue;
        private IPropertyValueInternalToXML _propertyValueToXML;
        private IPropertyValueFactoryUC _propertyValueFactory;

        public MethodConverter(IUCProcessIFMethod processIF,
            IConverterFactory converterFactory,
            IIDResolverKeyValue idResolverForkeyValue,
            IPropertyValueInternalToXML propertyValueToXML,
            IPropertyValueFactoryUC propertyValueFactory)
        {
            _processIF = processIF;
            _converterFactory = converterFactory;

            _idResolverForkeyValue = idResolverForkeyValue;
            _propertyValueToXML = propertyValueToXML;

            _propertyValueFactory = propertyValueFactory;
        }

        public StoreResult ConvertAndCreate(IDeviceSettings deviceSettings, List<IPropertyValueInternal> srcCommandPropertyValues, DriverLogger logger, out string methodXML)
        {
            var uID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);

            var resourceProvider = _processIF as IUCResourcesProvider;
            // Without a resource provider or descriptions nothing can be converted. Every source
            // ID is reported as not found, the failed list is empty and methodXML is empty.
            if (resourceProvider == null)
            {
                var allIDs = new List<string>();
                srcCommandPropertyValues.ForEach(one => allIDs.Add(one.ID));
                methodXML = string.Empty;
                return new StoreResult(false, allIDs, new List<string>());
            }

            IUCResources iucResources;
            resourceProvider.GetResourceInterface(RESOURCE_ID, out iucResources);
            var resourceDescriptions = iucResources as IUCResourceDescriptions;
            if (iucResources == null || resourceDescriptions == null)
            {
                var allIDs = new List<string>();
                srcCommandPropertyValues.ForEach(one => allIDs.Add(one.ID));
                methodXML = string.Empty;
                return new StoreResult(false, allIDs, new List<string>());
            }

            var symbolStepIDs = new List<string>();
            srcCommandPropertyValues.ForEach(one => symbolStepIDs.Add(one.ID));

            // The converters are chosen from the IDs of the incoming values, which are the same
            // values converted next.
            var converterCollection = _converterFactory.CreateDDKtoUC(deviceSettings, symbolStepIDs, resourceDescriptions);

            var overallResult = converterCollection.ConvertDDKtoUC(srcCommandPropertyValues);

            var failedUCIDCollection = overallResult.GetFailList();
            var notFoundUCIDCollection = overallResult.GetNotFound();

            // The result is marked OK even when some IDs failed or were not found, so callers must
            // read both lists.
            var updatedPropertyValues = overallResult.GetConverted().FindAll(one => (one != null));

            // Only the non-null converted values reach the XML writer, together with the process
            // interface and logger.
            methodXML = _propertyValueToXML.GetMethodXML(deviceSettings, _processIF, updatedPropertyValues, logger);

            return new StoreResult(true, notFoundUCIDCollection, failedUCIDCollection);
        }


        /// <summary>
        /// Copies the value from item into value only when both have the same runtime type, so each
        /// cast on item succeeds whenever the cast on value does. Other key-value types are left
        /// unchanged, and the reference itself is never replaced.
        /// </summary>
        private void UpdateKeyValue(ref IUCKeyValue value, IUCKeyValue item)
        {
            if (value.GetType() != item.GetType())
            {
                return;
            }

            var uint_kv = value as IUCKeyValueInt;
            if (uint_kv != null)
            {
                uint_kv.Value = (item as IUCKeyValueInt).Value;
                return;
            }

            var double_kv = value as IUCKeyValueDouble;
            if (double_kv != null)
            {
                double_kv.Value = (item as IUCKeyValueDouble).Value;
                return;
            }

            var bool_kv = value as IUCKeyValueBool;
            if (bool_kv != null)
            {
                bool_kv.Value = (item as IUCKeyValueBool).Value;
                return;
            }

            var string_kv = value as IUCKeyValueString;
            if (string_kv != null)
            {
                string_kv.Value = (item as IUCKeyValueString).Value;
                return;
            }
        }

        /// <summary>
        /// Resolves the UC IDs to read from the device settings and the process interface, then
        /// uses the overload below.
        /// </summary>
        public StoreResult Store(IDeviceSettings deviceSettings, string methodXML, IRelatedValueFactory relatedValueFactory,out List<IPropertyValueInternal> convertedValues)
        {
            var ids = _idResolverForkeyValue.CreatePropertyValueIDs(deviceSettings, _processIF);

            return this.Store(deviceSettings, methodXML, relatedValueFactory, ids, out convertedValues);
        }

        public StoreResult Store(IDeviceSettings deviceSetting, string methodXML, IRelatedValueFactory relatedValueFactory, List<string> ucIDCollection, out List<IPropertyValueInternal> convertedValues)
        {
            var uID = new ModuleUniqueID(deviceSetting.UnitID, deviceSetting.DeviceOrder);

            // The XML is loaded before the resource lookup so that the resources reflect this
            // method. CreateByResources then saves and restores this same XML, so the process
            // interface still holds methodXML after Store returns.
            _processIF.SetMethodSettings(methodXML);

            var resourceProvider = _processIF as IUCResourcesProvider;
            // On this failure both ID lists are empty, unlike in ConvertAndCreate, and
            // convertedValues is an empty list rather than null.
            if (resourceProvider == null)
            {
                convertedValues = new List<IPropertyValueInternal>();
                return new StoreResult(false, new List<string>(), new List<string>());
            }

            IUCResources iucResources;
            resourceProvider.GetResourceInterface(RESOURCE_ID, out iucResources);
            var resourceDescriptions = iucResources as IUCResourceDescriptions;
            if (iucResources == null || resourceDescriptions == null)
            {
                convertedValues = new List<IPropertyValueInternal>();
                return new StoreResult(false, new List<string>(), new List<string>());
            }


            var sourcePropertyValues = _propertyValueFactory.CreateByResources(uID, _processIF, methodXML, ucIDCollection);

            // Related values come from the method UIs registered with the factory; every converter
            // receives them alongside the source values.
            var relatedValue = relatedValueFactory.CreatePropertyValue(_propertyValueFactory);
            var converterCollection = _converterFactory.CreateUCtoDDK(deviceSetting, ucIDCollection, resourceDescriptions);

            var overallResult = converterCollection.ConvertUCtoDDK(sourcePropertyValues,relatedValue);

            var failedUCIDCollection = overallResult.GetFailList();
            var notFoundUCIDCollection = overallResult.GetNotFound();

            // ConverterCollection has already removed nulls from this list.
            convertedValues = overallResult.GetConverted();

            return new StoreResult(true, notFoundUCIDCollection, failedUCIDCollection);
        }
    }





}
