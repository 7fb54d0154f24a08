/*
 * Builds the operators a method editor uses for one device. Converters and validators are
 * delegated to a MethodConverterValidatorFactory, which is built once from the injected converter,
 * ID resolver, XML, property value and validator factories. Method stores are built on each call
 * from the device information, the script updator and the ignore list. The property value factory
 * is both passed into the inner factory and exposed directly, so both paths share one instance. A
 * default ignore list that stores every value is also provided.
 */
using Calvetix.UniversalControl.ProcessInterfaces;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using Calvetix.ChromeleonGCDriver.CMClientInfrastructure;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.DataValidator;
using Calvetix.ChromeleonGCDriver.MethodOperator;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using System.Collections.Generic;


namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    public class MethodOperatorFactoryBase : IMethodOperatorFactory, IMethodConverterValidatorFactory
    {
        private IValueUpdator _ddkScriptUpdator;
        private IPropertyValueFactory _propertyValueFactory;
        private IMethodStoreIgnoreList _ignoreList;
        private MethodConverterValidatorFactory _converterValidatorFactory;

        public MethodOperatorFactoryBase( IConverterFactory converterFactory,
                                          IIDResolverKeyValue idResolverForkeyValue,
                                          IValueUpdator ddkScriptUpdator,
                                          IPropertyValueInternalToXML proeprtyValueToXML,
                                          IPropertyValueFactory propertyValueFactory,
                                          IValidatorFactory validatorFactory,
                                          IMethodStoreIgnoreList ignoreList)
        {
            // Only CreateStore uses the updator and ignore list; the inner factory never receives
            // them.
            _ddkScriptUpdator = ddkScriptUpdator;
            _propertyValueFactory = propertyValueFactory;
            _ignoreList = ignoreList;

            _converterValidatorFactory = new MethodConverterValidatorFactory(
                                                                                converterFactory,
                                                                                idResolverForkeyValue,
                                                                                proeprtyValueToXML,
                                                                                propertyValueFactory,
                                                                                validatorFactory
                                                                             );
        }

        public MethodConverter CreateConverter(string instrumentName, IUCProcessIFBase processIF)
        {

            return _converterValidatorFactory.CreateConverter(instrumentName, processIF);
        }

        public MethodValidator CreateValidator(string instrumentName, IUCProcessIFBase processIF)
        {
            return _converterValidatorFactory.CreateValidator(instrumentName, processIF);
        }
        
        /// <summary>
        /// Each call constructs a new MethodStore bound to the given device information.
        /// </summary>
        public MethodStore CreateStore(string instrumentName, DeviceInformation deviceInformation)
        {
            return new MethodStore(deviceInformation, _ddkScriptUpdator, _ignoreList);
        }

        public IPropertyValueFactory PropertyValueFactory
        {
            get { return _propertyValueFactory; }
        }

        /// <summary>
        /// Returns a NullMethodPreValidator unless a derived factory overrides this to supply
        /// another.
        /// </summary>
        public virtual IMethodPreValidator CreatePreValidator()
        {
            return new NullMethodPreValidator();
        }
    }

    /// <summary>
    /// Returns true for every device, mode, DDK ID and value list, so this list never excludes a
    /// converted value from storing.
    /// </summary>
    public class DefaultMethodStoreIgnoreList : IMethodStoreIgnoreList
    {
        public bool IsToBeStored(DeviceInformation deviceInfo, bool isInWizard, string internalDDKId, List<IPropertyValueInternal> convertedValues)
        {
            return true;
        }
        
    }
}
