/*
 * Builds a fixed demonstration method, with configuration from DefaultConfigDataCreator plus one
 * string data item, as new objects on each call.
 */
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCUCDriverDomain
{
    public class DefaultMethodDataCreator
    {
        public IMethodData Create()
        {
            var configCreator = new DefaultConfigDataCreator();
            IConfigData configData = configCreator.Create();

            var dataValue = new StringData("DemoData", "Demo data", "DEMO", true, false);

            var methodData = new DefaultMethodData("DemoMethod", "Demo Method", true, false, configData, new IIDData[] { dataValue });
            return methodData;
        }
    }
}
