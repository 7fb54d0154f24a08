/*
 * Builds the PDA converter/validator factory by giving the base class the PDA converter and
 * validator factories along with the default ID resolver, XML value writer and UC value factory,
 * so no package key is involved.
 */
using Calvetix.ChromeleonLCDriver.MethodOperator;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;


namespace Calvetix.ChromeleonLCDriver.CBM20A.MethodOperator
{
    public class PDAConverterValidatorFactory : MethodConverterValidatorFactory
    {
        public PDAConverterValidatorFactory()
            : base(new PDAConverterFactory(),
                   new DefaultIDResolverForKeyValue(),
                   new DefaultPropertyValueInternalToXML(),
                   new DefaultPropertyValueFactoryUC(),
                   new PDAValidatorFactory())
        {
        }
    }
}
