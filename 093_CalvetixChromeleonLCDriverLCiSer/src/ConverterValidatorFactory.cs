/*
 * Gives the base method converter-validator factory its iSeries parts: a ConverterFactory and a
 * ValidatorFactory both keyed "iSeries", plus the LCi ID resolver and property value helpers.
 */
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.MethodOperator;

namespace Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator
{
    public class ConverterValidatorFactory : MethodConverterValidatorFactory
    {
        public ConverterValidatorFactory()
            : base(new ConverterFactory("iSeries"), new Calvetix.ChromeleonLCDriver.LCiCustomConverters.IDResolver(), new PropertyValueInternalToXML(), new PropertyValueFactory(), new ValidatorFactory("iSeries"))
        {
        }
    }
}
