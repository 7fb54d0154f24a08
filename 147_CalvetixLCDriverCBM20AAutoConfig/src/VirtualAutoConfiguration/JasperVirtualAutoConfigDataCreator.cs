/*
 * Lists the virtual units Jasper mode offers: a system controller, a pump, an autosampler and two
 * ovens, each built from resource strings for its model and short name. The second integers 9, 9,
 * 6 and 7 equal the numbers JasperVirtualAutoConfigUIDataCreator uses for the pump, sampler and
 * the two ovens. Only the autosampler takes a flag, passed as false.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
    /// <summary>
    /// Jasperモードのデータ生成クラスです。
    /// </summary>
    public class JasperVirtualAutoConfigDataCreator : IVirtualAutoConfigDataCreator
    {
        /// <summary>
        /// データを生成します。
        /// </summary>
        /// <returns>生成したデータ</returns>
        public List<IVirtualAutoConfigData> Create()
        {
            var retValue = new List<IVirtualAutoConfigData>
            {
                new JasperSystemControllerData(),
                new PumpData(88, 9, Resources.VirtualConfigModelName_JasperPump, Resources.VirtualConfigShortName_JasperPump),
                new AutosamplerData(138, 9, Resources.VirtualConfigModelName_JasperSampler, Resources.VirtualConfigShortName_JasperSampler, false),
                new OvenData(12, 6, Resources.VirtualConfigModelName_JasperOven, Resources.VirtualConfigShortName_JasperOven),
                new OvenData(11, 7, Resources.VirtualConfigModelName_JasperOven2, Resources.VirtualConfigShortName_JasperOven2)
            };

            return retValue;
        }
    }
}
