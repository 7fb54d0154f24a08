/*
 * Pairs a module's configuration text with the ID of its device.
 */
namespace Calvetix.LCDriver.LC2030.CombinedConfiguration
{
    class CombinedConfigModuleInfo
    {
        public string ModuleConfiguration { get; set; }
        public string ModuleDeviceID { get; set; }
    }
}
