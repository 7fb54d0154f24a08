/*
 * Wires the HS20 pieces into the shared method converter/validator base class. It passes the HS20
 * converter and validator factories together with the default key-value ID resolver, the
 * internal-to-XML value writer and the UC value factory.
 */
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.DataValidator;
using Calvetix.ChromeleonGCDriver.MethodOperator;

namespace Calvetix.ChromeleonGCDriver.HS20MethodOperator
{
    public class HS20MethodConverterValidatorFactory : MethodConverterValidatorFactory
    {
        //***********************************
        //*Constructors 
        //***********************************
        public HS20MethodConverterValidatorFactory()
            : base(new HS20ConverterFactory("HS20"),
                new DefaultIDResolverForKeyValue(),
                new DefaultPropertyValueInternalToXML(),
                new DefaultPropertyValueFactoryUC(),
                new HS20ValidatorFactory())
        { }
    }

}
