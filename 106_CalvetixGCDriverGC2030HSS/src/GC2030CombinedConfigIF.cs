/*
 * Builds the combined configuration interface around a CombinedConfigData tagged EDllID.GCZ that
 * wraps a new GCZConfigData, and logs through GC2030HSSLogger.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCUCDriver;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.GC2030HSS
{
    public class GC2030CombinedConfigIF : CombinedConfigIF
    {
        public GC2030CombinedConfigIF()
            : base(new CombinedConfigData(EDllID.GCZ, new GCZConfigData()), new GC2030HSSLogger())
        { }
    }
}
