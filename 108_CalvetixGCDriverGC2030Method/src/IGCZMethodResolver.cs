/*
 * A data resolver that can also rebuild method data from method XML for a given current
 * configuration.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCKeyValueMetaData;
namespace Calvetix.GCDriver.GC2030Method
{
    public interface IGCZMethodResolver : IDataResolver
    {
        GCZMethodData CreateConfigChangeResolved(string methodXML, GCZConfigData currentConfig);
    }
}
