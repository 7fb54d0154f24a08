/*
 * Builds a fixed demonstration status "DemoStatus" whose members are the demo configuration from
 * DefaultConfigDataCreator and a separate "DemoData" string entry, with the configuration's ID
 * also passed to the status.
 */
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;

namespace Calvetix.GCUCDriverDomain
{
    public class DefaultStatusDataCreator
    {
        public IStatusData Create()
        {
            DefaultConfigDataCreator configDataCreator = new DefaultConfigDataCreator();
            IConfigData configData = configDataCreator.Create();
            StringData stringData = new StringData("DemoData", "Demo data", "DEMO", available: true, isReadonly: false);

            IStatusData statusData = new DefaultStatusData("DemoStatus", "Demo Status", true, false,
                configData.GetID(), new IIDData[]{configData, stringData});
            return statusData;
        }
    }
}
