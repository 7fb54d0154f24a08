/*
 * Collects injector information from each configured config interface that implements
 * IGCConfigIFInjector, concatenated in list order with duplicates kept; other interfaces are
 * skipped.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.UniversalControl.ConfigInterfaces;

namespace Calvetix.ChromeleonGCDriver.GC2030.Configuration
{
    class GCInjectorInfoList
    {
        private List<GCInjectorInfo> _gcInjectorInfoList = new List<GCInjectorInfo>();

        public GCInjectorInfoList(List<ConfiguredUCIF<IUCConfigIFBase>> configuredConfigIfs)
        {
            foreach (var oneConfig in configuredConfigIfs)
            {
                var configIfMod = oneConfig.UCIF as IGCConfigIFInjector;
                if (configIfMod == null) continue;
                var infoList = configIfMod.GetInjectorInfo();
                _gcInjectorInfoList.AddRange(infoList);
            }
        }

        public List<GCInjectorInfo> GetList()
        {
            // Returns a new list on each call, so callers can add or remove items without changing
            // the stored collection.
            var result = new List<GCInjectorInfo>();
            result.AddRange(_gcInjectorInfoList);
            return result;
        }
    }
}
