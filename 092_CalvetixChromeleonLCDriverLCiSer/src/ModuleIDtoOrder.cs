/*
 * Converts a module ID into two page positions: EditorViewOrder for the method editor pages and
 * WizardPageOrder for the method wizard pages. Both methods pass the ID through ModuleID.ToUnitID
 * and switch on the result, so comparison happens after that conversion. They list the same six
 * unit IDs, put DET and PDA in the UV detector slot, and send anything else to Sccontroller.
 * Editing one switch usually means editing the other in step.
 */
using Calvetix.ChromeleonLCDriver.LCiSeries.Configuration;
using Calvetix.ChromeleonLCDriver.CMMethodUI;

using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.PGMEditor
{
    /// <summary>
    /// モジュールＩＤからページオーダを変換する
    /// </summary>
    public class ModuleIDtoOrder : IModuleIDtoOrder
    {
        /// <summary>
        /// モジュールＩＤからページオーダを変換する
        /// </summary>
        /// <param name="moduleID"></param>
        /// <returns></returns>
        public EditorViewOrder ToEditViewOrder(string moduleID)
        {
            // The unit ID from ModuleID.ToUnitID is compared, not the raw module ID.
            switch (ModuleID.ToUnitID(moduleID))
            {
            case "SYSCON":    // システムコントローラ
                return EditorViewOrder.Sccontroller;
            case "PUMP":    // ポンプ
                return EditorViewOrder.Pump;
            case "SAMPLER":    // サンプラ
                return EditorViewOrder.Sampler;
            case "OVEN":    // オーブン
                return EditorViewOrder.ColumnCompartment;
            case "DET":    // 検出器
                return EditorViewOrder.UvDetector;
            case "PDA":    // ＰＤＡ
                return EditorViewOrder.UvDetector;
            // Any unlisted unit ID is given the system controller position instead of raising an
            // error.
            default:
                return EditorViewOrder.Sccontroller;
            }
        }

        /// <summary>
        /// メソッドページテンプレートオーダを返す
        /// </summary>
        /// <returns></returns>
        public WizardPageOrder ToWizardPageOrder(string moduleID)
        {
            // This mapping is the same as ToEditViewOrder except for the wizard enum names:
            // SAMPLER gives AutoSampler and OVEN gives ColumnOrigin.
            switch (ModuleID.ToUnitID(moduleID))
            {
            case "SYSCON":    // システムコントローラ
                return WizardPageOrder.Sccontroller;
            case "PUMP":    // ポンプ
                return WizardPageOrder.Pump;
            case "SAMPLER":    // サンプラ
                return WizardPageOrder.AutoSampler;
            case "OVEN":    // オーブン
                return WizardPageOrder.ColumnOrigin;
            case "DET":    // 検出器
                return WizardPageOrder.UVDetector;
            case "PDA":         // ＰＤＡ検出器
                return WizardPageOrder.UVDetector;
            // Unlisted unit IDs fall back to the system controller page, as in ToEditViewOrder.
            default:
                return WizardPageOrder.Sccontroller;
            }
        }
    }
}
