/*
 * Translates a module ID string into the slot that the method editor uses to order its pages,
 * through two methods that use the same grouping: one for the editor view and one for the wizard.
 * Related modules go into one slot. Five pump types go to Pump, five detector types go to
 * UVDetector, and the oven and SUBCONB share ColumnOvenAssy. The two switches must be changed
 * together; otherwise the editor and the wizard would order the same module differently.
 */
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.CMMethodUI;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CBM20A.PGMEditor
{
    public class ModuleIDtoOrder : IModuleIDtoOrder
    {
        /// <summary>
        /// Maps a module ID string to the page's position in the method editor. Several modules
        /// share one slot; for example, all five pump kinds go to Pump.
        /// </summary>
        public EditorViewOrder ToEditViewOrder(string moduleID)
        {
            // An unparsable string is treated as ModuleID.SYSCON, so it sorts first as the LC page.
            switch (moduleID.ToEnum(ModuleID.SYSCON))
            {
                case ModuleID.SYSCON:
                    return EditorViewOrder.LC;
                case ModuleID.ISO:
                case ModuleID.BGE:
                case ModuleID.TGE: 
                case ModuleID.LPGE:
                case ModuleID.BINPUMP:
                    return EditorViewOrder.Pump;
                // SUBCON goes to the Mixer slot, while SUBCONB is grouped with the oven further
                // down.
                case ModuleID.SUBCON:
                    return EditorViewOrder.Mixer;
                case ModuleID.SAMPLER:
                    return EditorViewOrder.AutoSampler;
                case ModuleID.PDA:
                case ModuleID.UVD:
                case ModuleID.FLD:
                case ModuleID.RID:
                case ModuleID.AD:
                    return EditorViewOrder.UVDetector;
                // OVEN and SUBCONB both land in ColumnOvenAssy, so their relative order within
                // that slot is not decided here.
                case ModuleID.OVEN:
                case ModuleID.SUBCONB:
                    return EditorViewOrder.ColumnOvenAssy;
                // Any parsed ModuleID not listed above gets the same slot as the oven.
                default:
                    return EditorViewOrder.ColumnOvenAssy;
            }
        }

        /// <summary>
        /// Mirrors ToEditViewOrder case for case, but returns WizardPageOrder values. An unparsable
        /// string again falls back to SYSCON and the LC page.
        /// </summary>
        public WizardPageOrder ToWizardPageOrder(string moduleID)
        {
            switch (moduleID.ToEnum(ModuleID.SYSCON))
            {
                case ModuleID.SYSCON:
                    return WizardPageOrder.LC;
                case ModuleID.ISO:
                case ModuleID.BGE:
                case ModuleID.TGE: 
                case ModuleID.LPGE:
                case ModuleID.BINPUMP:
                    return WizardPageOrder.Pump;
                case ModuleID.SUBCON:
                    return WizardPageOrder.Mixer;
                case ModuleID.SAMPLER:
                    return WizardPageOrder.AutoSampler;
                case ModuleID.PDA:
                case ModuleID.UVD:
                case ModuleID.FLD:
                case ModuleID.RID:
                case ModuleID.AD:
                    return WizardPageOrder.UVDetector;
                case ModuleID.OVEN:
                case ModuleID.SUBCONB:
                    return WizardPageOrder.ColumnOvenAssy;
                default:
                    return WizardPageOrder.ColumnOvenAssy;
            }
        }


    }
}
