/*
 * Declares a single method that yields an int through an out parameter and returns nothing.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    public interface IDoDirectControlRecentIntValueAcquirable
    {
        void GetRecentEnabledValue(out int recentValue);
    }
}
