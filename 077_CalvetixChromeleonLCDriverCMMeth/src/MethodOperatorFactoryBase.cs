/*
 * Builds the converter, validator, store and pre-validator used to handle instrument methods.
 * Converter and validator creation is handed to one MethodConverterValidatorFactory built in the
 * constructor from most of the arguments. Stores are built directly from the device information,
 * script updater and ignore list. CreatePreValidator is virtual and returns a
 * NullMethodPreValidator here.
 */
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.MethodOperator;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.ChromeleonLCDriver.DataValidator;

namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
    public class MethodOperatorFactoryBase : IMethodOperatorFactory, IMethodConverterValidatorFactory
    {
        private MethodConverterValidatorFactory _converterValidatorFactory = null;
        private IPropertyValueFactory _propertyValueFactory = null;
        private IValueUpdator _ddkScriptUpdator;
        private IMethodStoreIgnoreList _ignoreList;
         

        public MethodOperatorFactoryBase(IConverterFactory converterFactory, IIDResolverKeyValue idResolverForkeyValue, IValueUpdator ddkScriptUpdator, IPropertyValueInternalToXML proeprtyValueToXML, IPropertyValueFactory propertyValueFactory, IValidatorFactory validatorFactory, IMethodStoreIgnoreList ignoreList)
        {
            _ddkScriptUpdator = ddkScriptUpdator;
            _propertyValueFactory = propertyValueFactory;
            _ignoreList = ignoreList;
            // The same property value factory instance goes to this sub-factory and is exposed
            // through PropertyValueFactory.
            _converterValidatorFactory = new MethodConverterValidatorFactory(converterFactory, idResolverForkeyValue, proeprtyValueToXML, propertyValueFactory, validatorFactory);

        }
        public MethodConverter CreateConverter(string instrumentName, IUCProcessIFBase processIF)
        {
            return this._converterValidatorFactory.CreateConverter(instrumentName, processIF);
        }
        public MethodValidator CreateValidator(string instrumentName, IUCProcessIFBase processIF)
        {
            return this._converterValidatorFactory.CreateValidator(instrumentName, processIF);
        }
        public MethodStore CreateStore(string instrumentName, DeviceInformation deviceInformation)
        {
            // instrumentName is not passed on; only the device information, updater and ignore
            // list reach the store.
            return new MethodStore( deviceInformation, _ddkScriptUpdator, this._ignoreList);
        }

        public IPropertyValueFactory PropertyValueFactory
        {
            get
            {
                return _propertyValueFactory;
            }
        }
        public virtual IMethodPreValidator CreatePreValidator()
        {
            return new NullMethodPreValidator();
        }
    }
}
