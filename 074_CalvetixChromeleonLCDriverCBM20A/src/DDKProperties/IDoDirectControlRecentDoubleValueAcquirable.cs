/*
 * Declares a single method that yields a double through an out parameter and returns nothing.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    public interface IDoDirectControlRecentDoubleValueAcquirable
    {
        void GetRecentEnabledValue(out double recentValue);
    }
}
