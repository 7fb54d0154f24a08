/*
 * Returns a new list of the fourteen virtual units OEM#2 mode offers: two system controllers, one
 * integrated LC unit, three pumps, three autosamplers, two ovens, a UV detector, a PDA and a rack
 * changer. Each entry pairs integer literals with resource strings for its names. Nothing is
 * cached, so every call builds new objects.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
    /// <summary>
    /// OEM#2モードのデータ生成クラスです。
    /// </summary>
    public class Oem2VirtualAutoConfigDataCreator : IVirtualAutoConfigDataCreator
    {
        /// <summary>
        /// データを生成します。
        /// </summary>
        /// <returns>生成したデータ</returns>
        public List<IVirtualAutoConfigData> Create()
        {
            // IntegratedLCData gets 247 and 5. Oem2VirtualAutoConfigurationIF gives its system
            // controller record ID 247 and treats type ID 5 as integrated LC, so these numbers
            // line up with that class. Among the autosamplers, only the AC model passes true as
            // its last argument. RackChangerData takes a single integer.
            return new List<IVirtualAutoConfigData>
            {
                new SystemControllerData(125, 2, Resources.VirtualConfigModelName_CBM20A_Oem2),
                new SystemControllerData(124, 3, Resources.VirtualConfigModelName_CBM20ALite_Oem2),
                new IntegratedLCData(247, 5, Resources.VirtualConfigModelName_Exion100),
                new PumpData(91, 6, Resources.VirtualConfigModelName_ADPump, Resources.VirtualConfigShortName_ADPump),
                new PumpData(90, 7, Resources.VirtualConfigModelName_ACPump, Resources.VirtualConfigShortName_ACPump),
                new PumpData(89, 8, Resources.VirtualConfigModelName_HPLCPump, Resources.VirtualConfigShortName_HPLCPump),
                new AutosamplerData(135, 8, Resources.VirtualConfigModelName_ACSampler, Resources.VirtualConfigShortName_ACSampler, true),
                new AutosamplerData(136, 7, Resources.VirtualConfigModelName_ADSampler, Resources.VirtualConfigShortName_ADSampler, false),
                new AutosamplerData(137, 6, Resources.VirtualConfigModelName_ADMPSampler, Resources.VirtualConfigShortName_ADMPSampler, false),
                new OvenData(15, 4, Resources.VirtualConfigModelName_ADOven, Resources.VirtualConfigShortName_ADOven),
                new OvenData(14, 5, Resources.VirtualConfigModelName_ACOven, Resources.VirtualConfigShortName_ACOven),
                new DetectorData(74, EnumVirtualComponent.UVD, 5, Resources.VirtualConfigModelName_SPD20AV_Oem2, Resources.VirtualConfigShortName_SPD20AV_Oem2, false),
                new PDAData(75, 2, Resources.VirtualConfigModelName_SPDM30A_Oem2, Resources.VirtualConfigShortName_SPDM30A_Oem2),
                new RackChangerData(158),
            };
        }
    }
}
