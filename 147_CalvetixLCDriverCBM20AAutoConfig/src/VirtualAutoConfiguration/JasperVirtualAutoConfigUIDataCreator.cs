/*
 * Builds the editor catalogue for Jasper mode. Each unit kind has a single number and ROM version:
 * 4 for the system controller, 9 for both pump and sampler, and 6 and 7 for the two ovens. It
 * yields four entries, and the oven list alone goes to JasperOvenUIData.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
    /// <summary>
    /// Jasperモードの構成画面用データ生成クラスです。
    /// </summary>
    public class JasperVirtualAutoConfigUIDataCreator : IVirtualAutoConfigUIDataCreator
    {
        /// <summary>
        /// 構成編集を行うためのデータを生成を行います。
        /// </summary>
        /// <returns>生成データリスト</returns>
        public List<IVirtualAutoConfigUIData> Create()
        {
            var syscon = new List<VirtualRomVersionInformation>
            {
                new VirtualRomVersionInformation(new int[] { 4 }, VirualConfigRomVersion.RomVersion_DX_CBM20A)
            };
            var syscon_ch = new List<int> { 4 };

            var pump = new List<VirtualRomVersionInformation>
            {
                new VirtualRomVersionInformation(new int[] { 9 }, VirualConfigRomVersion.RomVersion_DX_Pump)
            };
            var pump_ch = new List<int> { 9 };

            var sampler = new List<VirtualRomVersionInformation>
            {
                new VirtualRomVersionInformation(new int[] { 9 }, VirualConfigRomVersion.RomVersion_DX_Sampler)
            };
            var sampler_ch = new List<int> { 9 };

            // The default, device 2 and device 5 lists are empty. Devices 3 and 4 each hold only
            // the sampler's number 9, and all five lists reach the constructor as given.
            var sampler_defaut = new List<int>();
            var sampler_dvc2 = new List<int>();
            var sampler_dvc3 = new List<int> { 9 };
            var sampler_dvc4 = new List<int> { 9 };
            var sampler_dvc5 = new List<int>();

            var oven = new List<VirtualRomVersionInformation>
            {
                new VirtualRomVersionInformation(new int[] { 6 }, VirualConfigRomVersion.RomVersion_DX_Oven),
                new VirtualRomVersionInformation(new int[] { 7 }, VirualConfigRomVersion.RomVersion_DX_Oven2)
            };

            // The last argument of each constructor equals that unit's sole number (4, 9, 9),
            // whereas the Calvetix creator passes 0 or 1 in that place.
            var retValue = new List<IVirtualAutoConfigUIData>
            {
                new SystemControllerUIData(syscon, syscon_ch, 1, 4),
                new PumpUIData(pump, pump_ch, 4, 9),
                new AutosamplerUIData(sampler, sampler_ch, 
                    sampler_defaut, sampler_dvc2,
                    sampler_dvc3, sampler_dvc4, sampler_dvc5, 1, 9),
                new JasperOvenUIData(oven)
            };

            return retValue;
        }
    }
}
