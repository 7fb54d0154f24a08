/*
 * Rack factory that always yields null, so devices built with it have no rack and no Rack element.
 */
namespace Calvetix.ChromeleonGCDriver.InstrumentDomain
{
    public class NullRackSettingsFactory : IRackSettingsFactory
    {
        public RackSetting Create(string moduleID, string unitID, string packageKey, string configXML)
        {
            return null;
        }
    }
}
