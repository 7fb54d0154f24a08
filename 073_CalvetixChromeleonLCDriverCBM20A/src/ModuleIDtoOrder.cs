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
        /// share one slot; for example, all four pumps and the DGU go to Pump.
        /// </summary>
        public EditorViewOrder ToEditViewOrder(string moduleID)
        {
            // An unparsable string is treated as ModuleID.LC, so it sorts first as the LC page.
            switch (moduleID.ToEnum(ModuleID.LC))
            {
                case ModuleID.LC:
                    return EditorViewOrder.LC;
                case ModuleID.PumpA:
                case ModuleID.PumpB:
                case ModuleID.PumpC: 
                case ModuleID.PumpD:
                case ModuleID.DGU:
                    return EditorViewOrder.Pump;
                case ModuleID.Mixer:
                    return EditorViewOrder.Mixer;
                case ModuleID.AutoSampler:
                    return EditorViewOrder.AutoSampler;
                case ModuleID.PhotoDiode1:
                case ModuleID.Spectra1:
                case ModuleID.PhotoDiode2:
                case ModuleID.Spectra2:
                case ModuleID.Spectra3:
                    return EditorViewOrder.UVDetector;
                case ModuleID.ColumnOvenAssy1:
                case ModuleID.ColumnOvenAssy2:
                    return EditorViewOrder.ColumnOvenAssy;
                // Any other module ID is placed with the column oven pages.
                default:
                    return EditorViewOrder.ColumnOvenAssy;
            }
        }

        /// <summary>
        /// Must stay in step with ToEditViewOrder so that wizard and editor pages keep the same
        /// order.
        /// </summary>
        public WizardPageOrder ToWizardPageOrder(string moduleID)
        {
            switch (moduleID.ToEnum(ModuleID.LC))
            {
                case ModuleID.LC:
                    return WizardPageOrder.LC;
                case ModuleID.PumpA:
                case ModuleID.PumpB:
                case ModuleID.PumpC: 
                case ModuleID.PumpD:
                case ModuleID.DGU:
                    return WizardPageOrder.Pump;
                case ModuleID.Mixer:
                    return WizardPageOrder.Mixer;
                case ModuleID.AutoSampler:
                    return WizardPageOrder.AutoSampler;
                case ModuleID.PhotoDiode1:
                case ModuleID.Spectra1:
                case ModuleID.PhotoDiode2:
                case ModuleID.Spectra2:
                case ModuleID.Spectra3:
                    return WizardPageOrder.UVDetector;
                case ModuleID.ColumnOvenAssy1:
                case ModuleID.ColumnOvenAssy2:
                    return WizardPageOrder.ColumnOvenAssy;
                default:
                    return WizardPageOrder.ColumnOvenAssy;
            }
        }


    }
}
