/*
 * A filter that never treats a value as a time-step-only value or an id or name as a ramp step:
 * every query returns false.
 */
namespace Calvetix.ChromeleonLCDriver.DataConverter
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
