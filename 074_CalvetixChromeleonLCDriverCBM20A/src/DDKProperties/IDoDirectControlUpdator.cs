/*
 * Pairs a bool-returning Update over a property, status XML and logger with a read-only string.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    public interface IDoDirectControlUpdator
    {
        bool Update(IProperty property, string statusXml, DriverLogger logger);

        string CheckDoDirectControl { get; }
    }
}
