/*
 * Builds one ChangeIDValidator for each property of a device that can be resolved from the
 * process's default method settings. Per-unit skip lists remove chosen properties. Resolution runs
 * with the default settings swapped into the method interface, and the caller's settings are
 * always put back afterwards. Processes without a method interface get an empty collection.
 */
using System;
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.DataValidator
{
    /// <summary>
    /// 個々の Driver 用の Factory を作るの面倒だから、デフォルト用を作るわ
    /// </summary>
    public class DefaultValidatorFactory : IValidatorFactory
    {
        private MapConverterFactory _mapConverterFactory;
        private IIDResolverKeyValue _idResolverKeyValue;
        private Dictionary<string, List<string>> _skipDefaultValidators = new Dictionary<string,List<string>>();

        public DefaultValidatorFactory(IIDResolverKeyValue idResolverKeyValue, MapConverterFactory mapConverterFactory, Dictionary<string, List<string>> skipDefaultValidators)
        {
            _idResolverKeyValue = idResolverKeyValue;
            _mapConverterFactory = mapConverterFactory;
            // Entries are copied into a new dictionary, but each skip list is the caller's own
            // List object.
            foreach (KeyValuePair<string, List<string>> item in skipDefaultValidators)
            {
                _skipDefaultValidators.Add(item.Key, item.Value);
            }
        }

        public ValidatorCollection CreateDDKValidator(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            ModuleUniqueID deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            IValidatorFactory nullFactory = new NullValidatorFactory();
            IUCProcessIFMethod method = processIF as IUCProcessIFMethod;
            // Without a method interface nothing can be resolved, so an empty collection is
            // returned and any validation through it reports no errors.
            if (method == null)
            {
                return nullFactory.CreateDDKValidator(deviceSettings, idsForSymbolStep, processIF);
            }
            string orgMethodSettings;
            method.GetMethodSettings(out orgMethodSettings);
            string defaultMethodSettings;
            method.GetDefaultMethodSettings(out defaultMethodSettings);
            // The property IDs below are resolved against the default method settings. The
            // settings read just before are restored in the finally block, even if resolution
            // throws.
            method.SetMethodSettings(defaultMethodSettings);
            try
            {
                List<string> propertyIDs = _idResolverKeyValue.CreatePropertyValueIDs(deviceSettings, processIF);
                List<PropertyIDMap> ddkKeyValue = _mapConverterFactory.CreateUCtoDDKIDConverters(deviceUID, propertyIDs);
                List<string> ddkNames = new List<string>();
                // Every UC-to-DDK map is turned into the DDK ID for this device's order, giving
                // the list that converters are built from.
                ddkKeyValue.ForEach(delegate(PropertyIDMap one) { ddkNames.Add(one.GetDDKID(deviceUID.GetDeviceOrder())); } );
                if (_skipDefaultValidators.ContainsKey(deviceUID.GetUnitID()))
                {
                    List<string> skips = _skipDefaultValidators[deviceUID.GetUnitID()];
                    foreach (string one in skips)
                    {
                        // Skip names are relative. They become full DDK IDs by combining them with
                        // the unit ID and device order. Remove drops only the first match, so a
                        // DDK ID listed twice keeps one copy.
                        string ddkId = PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, one);
                        if (ddkNames.Contains(ddkId))
                        {
                            ddkNames.Remove(ddkId);
                        }
                    }
                }
                List<IPropertyConverter> converters = _mapConverterFactory.CreateDDKtoUCConverters(deviceSettings, ddkNames, processIF);
                List<IPropertyValidator> validators = new List<IPropertyValidator>();
                foreach (IPropertyConverter one in converters)
                {
                    // A converter that is not a ChangeIDConverter reaches the validator as null.
                    // The validator is added whatever InitialiezeUsingUCInfo returns.
                    ChangeIDValidator validator = new ChangeIDValidator(one.ConverterID, one as ChangeIDConverter, deviceSettings);
                    validator.InitialiezeUsingUCInfo(processIF);
                    validators.Add(validator);
                }
                return new ValidatorCollection(validators);
            }
            finally
            {
                // Restores the method settings that were current before the defaults were loaded.
                method.SetMethodSettings(orgMethodSettings);
            }
        }
    }
}
