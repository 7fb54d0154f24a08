/*
 * Contract for a demo unit that reports its instrument requirements and writes its settings into a
 * GC configuration.
 */
using GCZConfigData = Calvetix.GCDriver.GC2030Config.GCZConfigData;
using GC2030Config = Calvetix.GCDriver.GC2030Config;

namespace Calvetix.GCDriver.GC2030HSS.GCHSPostAutoConfig
{
    interface IGCDemoUnit
    {
        InstRequirements GetRequirements();

        void Update(GCZConfigData gcConfig);
    }
}
