/*
 * Queries that classify values, internal DDK IDs and DDK names as time-step-only or as ramp steps.
 */
namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    public interface IPropertyFilter
    {
        bool IsTimeStepOnly(IPropertyValueInternal ddkInternalValue);
        bool IsRampStep(string internalDDKid);

        bool IsRampStepDDKName(string ddkName);
    }
}
