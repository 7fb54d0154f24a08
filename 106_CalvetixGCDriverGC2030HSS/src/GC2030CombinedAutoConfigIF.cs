/*
 * Assembles a combined auto-configuration interface by handing the base class the combined IDs, a
 * GC2030Logger, and a list that pairs each XML id with its own auto-config interface, in the order
 * GC2030, HS20, HS10.
 */
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.GC2030;
using Calvetix.GCDriver.HS10;
using Calvetix.GCDriver.HS20;
using Calvetix.GCUCDriver;
using Calvetix.GCUCDriverDomain;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030HSS
{
    public class GC2030CombinedAutoConfigIF : CombinedAutoConfigIF
    {
        /// <summary>
        /// Each instance builds its own list and its own per-device interfaces.
        /// </summary>
        public GC2030CombinedAutoConfigIF()
            : base(IDDefinitions.COMBINED_AUTOCONFIG_ID, IDDefinitions.COMBINED_XML_ID, new List<CombinedAutoConfigIFElement>()
                {
                    new CombinedAutoConfigIFElement(IDDefinitions.GC_XML_ID, new GC2030AutoConfigIF()),
                    new CombinedAutoConfigIFElement(IDDefinitions.HS20_XML_ID, new HS20AutoConfigIF()),
                    new CombinedAutoConfigIFElement(IDDefinitions.HS10_XML_ID, new HS10AutoConfigIF())
                }, new GC2030Logger())
        { }
    }
}
