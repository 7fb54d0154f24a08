/*
 * Builds the fixed catalogue the configuration editor uses in Calvetix mode. For each kind of unit
 * it pairs channel numbers with ROM versions, then wraps those lists in one UI data object per
 * unit kind. Create keeps no state and builds new lists on every call, so changes a caller makes
 * to one result never reach another.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
    /// <summary>
    /// Calvetixモードの構成画面用データ生成クラスです。
    /// </summary>
    public class CalvetixVirtualAutoConfigUIDataCreator : IVirtualAutoConfigUIDataCreator
    {
        /// <summary>
        /// 構成編集を行うためのデータを生成を行います。
        /// </summary>
        /// <returns>生成データリスト</returns>
        public List<IVirtualAutoConfigUIData> Create()
        {

            // Each entry pairs a one-element int array with a ROM version. Here 0 maps to CBM20A
            // and 1 to CBM20Alite, and the same numbers are repeated inline as { 0, 1 } when
            // SystemControllerUIData is built below.
            var cbmInfo = new List<VirtualRomVersionInformation>
            {
                new VirtualRomVersionInformation(new int[] { 0 }, VirualConfigRomVersion.RomVersion_CBM20A),
                new VirtualRomVersionInformation(new int[] { 1 }, VirualConfigRomVersion.RomVersion_CBM20Alite)
            };

            var ldcInfo = new List<VirtualRomVersionInformation>
            {
                new VirtualRomVersionInformation(new int[] { 2 }, VirualConfigRomVersion.RomVersion_LC20AD),
                new VirtualRomVersionInformation(new int[] { 1 }, VirualConfigRomVersion.RomVersion_LC20ADXR),
                new VirtualRomVersionInformation(new int[] { 4 }, VirualConfigRomVersion.RomVersion_LC20Ai),
                new VirtualRomVersionInformation(new int[] { 3 }, VirualConfigRomVersion.RomVersion_LC20AT),
                new VirtualRomVersionInformation(new int[] { 5 }, VirualConfigRomVersion.RomVersion_LC20AB),
                new VirtualRomVersionInformation(new int[] { 0 }, VirualConfigRomVersion.RomVersion_LC30AD)
            };

            // ldcCh holds the same six numbers, in the same order, as the arrays in ldcInfo. slCh,
            // ol1Ch, rfCh, subCh and pdaCh follow the same pattern for their own info lists.
            var ldcCh = new List<int> { 2, 1, 4, 3, 5, 0 };

            // Four numbers (4, 5, 3, 2) share RomVersion_SIL20Ax, so one ROM version can appear
            // under several numbers. Only 1 and 0 have versions of their own.
            var slInfo = new List<VirtualRomVersionInformation>
            {
                new VirtualRomVersionInformation(new int[] { 4 }, VirualConfigRomVersion.RomVersion_SIL20Ax),
                new VirtualRomVersionInformation(new int[] { 5 }, VirualConfigRomVersion.RomVersion_SIL20Ax),
                new VirtualRomVersionInformation(new int[] { 3 }, VirualConfigRomVersion.RomVersion_SIL20Ax),
                new VirtualRomVersionInformation(new int[] { 2 }, VirualConfigRomVersion.RomVersion_SIL20Ax),
                new VirtualRomVersionInformation(new int[] { 1 }, VirualConfigRomVersion.RomVersion_SIL30AC),
                new VirtualRomVersionInformation(new int[] { 0 }, VirualConfigRomVersion.RomVersion_SIL30ACMP)
            };
            var slCh = new List<int> { 4, 5, 3, 2, 1, 0 };
            // slDefaultCh holds five of the six autosampler numbers, leaving out 0, in a different
            // order from slCh.
            var slDefaultCh = new List<int> { 1, 4, 5, 2, 3 };
            // The per-device lists differ in size. slDevice2Ch and slDevice5Ch hold one number
            // each (1 and 0), while slDevice3Ch and slDevice4Ch hold all six numbers in the same
            // order.
            var slDevice2Ch = new List<int> { 1 };
            var slDevice3Ch = new List<int> { 1, 0, 4, 5, 2, 3 };
            var slDevice4Ch = new List<int> { 1, 0, 4, 5, 2, 3 };
            var slDevice5Ch = new List<int> { 0 };

            var ctoInfo = new List<VirtualRomVersionInformation>
            {
                new VirtualRomVersionInformation(new int[] { 2 }, VirualConfigRomVersion.RomVersion_CTO20A),
                new VirtualRomVersionInformation(new int[] { 3 }, VirualConfigRomVersion.RomVersion_CTO20AC),
                new VirtualRomVersionInformation(new int[] { 0 }, VirualConfigRomVersion.RomVersion_CTO30A),
                new VirtualRomVersionInformation(new int[] { 1 }, VirualConfigRomVersion.RomVersion_CTO30AS)
            };
            // ol2ph keeps 2, 3 and 0 from ol1Ch and drops 1, the number mapped to CTO30AS.
            var ol1Ch = new List<int> { 2, 3, 0, 1 };
            var ol2ph = new List<int> { 2, 3, 0 };

            var rfInfo = new List<VirtualRomVersionInformation>
            {
                new VirtualRomVersionInformation(new int[] { 2 }, VirualConfigRomVersion.RomVersion_RF20Ax),
                new VirtualRomVersionInformation(new int[] { 3 }, VirualConfigRomVersion.RomVersion_RF20Ax),
                new VirtualRomVersionInformation(new int[] { 4 }, VirualConfigRomVersion.RomVersion_RID20A),
                new VirtualRomVersionInformation(new int[] { 0 }, VirualConfigRomVersion.RomVersion_SPD20Ax),
                new VirtualRomVersionInformation(new int[] { 1 }, VirualConfigRomVersion.RomVersion_SPD20Ax)
            };
            var rfCh = new List<int> { 2, 3, 4, 0, 1 };
            // rfPhCh keeps only 2 and 3, the two numbers mapped to RomVersion_RF20Ax. The 0 and 1
            // entries share SPD20Ax instead.
            var rfPhCh = new List<int> { 2, 3 };

            var subInfo = new List<VirtualRomVersionInformation>
            {
                new VirtualRomVersionInformation(new int[] { 0 }, VirualConfigRomVersion.RomVersion_SubController),
                new VirtualRomVersionInformation(new int[] { 1 }, VirualConfigRomVersion.RomVersion_SubController)
            };
            var subCh = new List<int> { 0, 1 };

            var pdaInfo = new List<VirtualRomVersionInformation>
            {
                new VirtualRomVersionInformation(new int[] { 1 }, VirualConfigRomVersion.RomVersion_SPDM20A),
                new VirtualRomVersionInformation(new int[] { 0 }, VirualConfigRomVersion.RomVersion_SPDM30A)
            };
            var pdaCh = new List<int> { 1, 0 };

            // The two trailing integers are literals per unit kind. The autosampler alone gets 1,
            // 1, while the others end in 0. The order of this list is the order callers receive.
            var retValue = new List<IVirtualAutoConfigUIData>
            {
                new SystemControllerUIData(cbmInfo, new List<int> { 0, 1 }, 1, 0),
                new PumpUIData(ldcInfo, ldcCh, 4, 0),
                new AutosamplerUIData(slInfo, slCh, slDefaultCh, slDevice2Ch, slDevice3Ch, slDevice4Ch, slDevice5Ch, 1, 1),
                new OvenUIData(ctoInfo, ol1Ch, ol2ph, 4, 0),
                new DetectorUIData(rfInfo, rfCh, rfPhCh, 2, 0),
                new SubControllerUIData(subInfo, subCh, 2, 0),
                new PDAUIData(pdaInfo, pdaCh, 1, 0)
            };

            return retValue;
        }
    }
}
