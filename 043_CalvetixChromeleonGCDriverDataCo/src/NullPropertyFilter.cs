/*
 * A property filter that answers false to every query, so no value is treated as time-step-only
 * and no ID or DDK name as a ramp step.
 */
namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    public class NullPropertyFilter : IPropertyFilter
    {
        public bool IsTimeStepOnly(IPropertyValueInternal ddkInternalValue)
        {
            return false;
        }


        public bool IsRampStep(string internalDDKid)
        {
            return false;
        }


        public bool IsRampStepDDKName(string ddkName)
        {
            return false;
        }
    }
}
