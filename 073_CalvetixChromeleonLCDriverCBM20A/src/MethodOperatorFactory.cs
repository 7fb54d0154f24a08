/*
 * Supplies CBM20A-specific parts to the shared method operator base: converters, an ID resolver,
 * validators, a value updater and a property value factory, with the keyed parts all built with
 * Config.PACKAGE_KEY. It also adds its own pre-validator.
 */
using Calvetix.ChromeleonLCDriver.CMMethodUI;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;

namespace Calvetix.ChromeleonLCDriver.CBM20A.PGMEditor
{
    public class MethodOperatorFactory : MethodOperatorFactoryBase
    {
        public MethodOperatorFactory() : base(
            new CBM20A.MethodOperator.ConverterFactory( Config.PACKAGE_KEY),
            new CBM20A.CustomConverters.IDResolver(Config.PACKAGE_KEY),
            new DefaultValueUpdator(),
            new CBM20A.MethodOperator.PropertyValueInternalToXML(), new PropertyValueFactory(),
            new CBM20A.MethodOperator.ValidatorFactory(Config.PACKAGE_KEY), new DefaultMethodStoreIgnoreList())
        {
        }

        /// <summary>
        /// Each call returns a new MethodPreValidator instead of reusing one instance.
        /// </summary>
        public override IMethodPreValidator CreatePreValidator()
        {
            return new MethodPreValidator();
        }
    }
}
