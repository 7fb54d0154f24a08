/*
 * Identity converter: ToUCPosition and ToUCVolume ignore the sample type and wrap the given
 * position or volume unchanged, with no error message, so nothing is ever logged for them.
 */
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class DefaultInjectionInfoConverter : IInjectionInfoConverter
    {
        public InjInfoConvertResult<string> ToUCPosition(string ddkPosition, SampleType ddkSampleType)
        {
            return new InjInfoConvertResult<string>(ddkPosition);
        }

        public InjInfoConvertResult<double> ToUCVolume(double ddkVolume, SampleType ddkSampleType)
        {
           return new InjInfoConvertResult<double>(ddkVolume);
        }
    }
}
