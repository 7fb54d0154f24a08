/*
 * Maps a module ID string to the DeviceIcon image shown on its tab page. Matching is exact and
 * case-sensitive on the raw ID, and any ID not listed gives null.
 */
using System.Drawing;

using Calvetix.ChromeleonLCDriver.CMMethodUI;

using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.PGMEditor
{
    /// <summary>
    /// タブページのアイコンを管理するクラス
    /// </summary>
    public class MethodPageIconProvider : IMethodPageIconProvider
    {
        /// <summary>
        /// アイコンを得る。
        /// </summary>
        /// <param name="moduleID"></param>
        /// <returns></returns>
        public Icon GetIcon(string moduleID)
        {
            Icon ret = null;

            // A null moduleID matches no case, so ret stays null.
            switch (moduleID)
            {
            case "PUMP":
                ret = DeviceIcon.Pump;
                break;
            case "SAMPLER":
                ret = DeviceIcon.Sampler;
                break;
            case "OVEN":
                ret = DeviceIcon.ColumnCompartment;
                break;
            // DET, UVD, RID and PDA all fall through to the same UV detector icon.
            case "DET":    // 互換性のため見た目はUVDと一緒に。
            case "UVD":
            case "RID":    // 未サポートだが、使えるようにしておいてもよい。
            case "PDA":
                ret = DeviceIcon.UvDetector;
                break;
            case "FLD":
                ret = DeviceIcon.FluorescenceDetector;
                break;
            case "SYSCON":      // システムコントローラ
                ret = DeviceIcon.LcSystem;
                break;
            }

            // Null for unknown IDs. Unlike ModuleIDtoOrder, this method compares the ID as given,
            // without ModuleID.ToUnitID.
            return ret;
        }
    }
}
