/*
 * Rack settings factory that creates nothing: Create returns null for every input, so devices
 * built with it have no rack.
 */
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
    /// <summary>
    /// null object pattern
    /// </summary>
    public class NullRackSettingsFactory : IRackSettingsFactory
    {
        public RackSetting Create(string moduleID, string unitID, string packageKey, string configXML)
        {
            return null;
        }
    }
}
