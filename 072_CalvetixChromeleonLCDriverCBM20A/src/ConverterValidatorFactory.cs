/*
 * Connects the package-keyed converter factory, ID resolver and validator factory with the XML
 * value writer and UC value factory by passing them to the base method converter/validator
 * factory, which does all of the work.
 */
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.MethodOperator;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.MethodOperator
{
    public class ConverterValidatorFactory : MethodConverterValidatorFactory
    {
        /// <summary>
        /// The same Config.PACKAGE_KEY goes to the converter factory, the ID resolver and the
        /// validator factory, so all three are keyed to one package.
        /// </summary>
        public ConverterValidatorFactory()
            : base(new ConverterFactory(Config.PACKAGE_KEY),
                   new CustomConverters.IDResolver(Config.PACKAGE_KEY),
                   new PropertyValueInternalToXML(),
                   new PropertyValueFactoryUC(),
                   new ValidatorFactory(Config.PACKAGE_KEY))

        {
        }
    }
}
