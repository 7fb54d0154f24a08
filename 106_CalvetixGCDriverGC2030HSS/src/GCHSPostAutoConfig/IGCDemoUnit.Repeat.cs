/*
 * Contract for a demo unit: it reports its InstRequirements and applies itself to a GCZConfigData.
 */
using Calvetix.GCDriver.GC2030Config;

namespace Calvetix.GCDriver.GC2030HSS.GCHSPostAutoConfig {
    internal interface IGCDemoUnit {
        InstRequirements GetRequirements();
        void Update(GC2030Config.GCZConfigData gcConfig);
    }
}
