/*
 * Extends the named system-check parameter with a typed current value, range limits, initial value
 * and decimal places.
 */
namespace Calvetix.LCDriver.LC2030.IntegratedBaseData
{
    public interface IConfigUISystemCheckParameterValue<Type> : IConfigUISystemCheckParameter
    {
        Type Parameter { get; set; }

        Type Min { get; set; }

        Type Max { get; set; }

        int DecimalPlaces { get; set; }

        Type InitValue { get; set; }
    }
}
