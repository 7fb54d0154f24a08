/*
 * Builds a fixed demonstration configuration "DemoConfig" with one writable string entry
 * "DemoData" whose default is "DEMO". Each call returns new instances.
 */
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCUCDriverDomain
{
    public class DefaultConfigDataCreator
    {
        public IConfigData Create()
        {
            StringData stringData = new StringData("DemoData", "Demo data", "DEMO", available: true, isReadonly: false);
            IConfigData configData = new DefaultConfigData("DemoConfig", "Demo Configuration",
                isAvailable: true, isReadOnly: false, members: new IIDData[]{stringData});
            return configData;
        }
    }
}
