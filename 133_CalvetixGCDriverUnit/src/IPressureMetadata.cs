/*
 * Declares what a pressure input asks its metadata for: the ID of the value holding the selected
 * unit, unit converters, converted limits and unit display text.
 */
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.Unit
{
    public interface IPressureMetaData
    {
        PressureUnitConverter CreateConverter(EPressureUnit srcUnit, EPressureUnit destUnit);

        string GetPressureDataID();

        double GetMax(EPressureUnit pressureUnit, double internalmaxValue, EPressureUnit internalUnit);

        double GetMin(EPressureUnit pressureUnit, double internalminValue, EPressureUnit internalUnit);

        string GetDiplayUnit(EPressureUnit pressureUnit);
    }
}
