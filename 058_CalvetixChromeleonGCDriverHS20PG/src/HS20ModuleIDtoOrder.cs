/*
 * Tells the method editor where HS20 pages are placed. Both methods first turn the module ID into
 * a unit ID through HS20ModuleID.ToUnitID, which yields SAMPLER for any input. Each then maps that
 * unit ID to the autosampler position.
 */
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Calvetix.ChromeleonGCDriver.CMMethodUI;

namespace Calvetix.ChromeleonGCDriver.HS20.PGMEditor {
    /// <summary>
    /// ユニットIDから順序を得る実装クラス
    /// </summary>
    public class HS20ModuleIDtoOrder : IModuleIDtoOrder {
        /// <summary>
        /// ユニットIDから順序を得る。
        /// </summary>
        /// <param name="moduleID">ユニットID</param>
        /// <returns>順序</returns>
        public EditorViewOrder ToEditViewOrder( string moduleID ) {
            string unitID = HS20ModuleID.ToUnitID( moduleID );

            switch ( unitID ) {
                case "SAMPLER":
                    return EditorViewOrder.Autosampler;

                default:
                    return EditorViewOrder.Autosampler;
            }
        }

        /// <summary>
        /// ユニットIDから順序を得る。
        /// </summary>
        /// <param name="moduleID">ユニットID</param>
        /// <returns>順序</returns>
        public WizardPageOrder ToWizardPageOrder( string moduleID ) {
            // Same mapping as the editor view order, used for wizard page placement.
            string unitID = HS20ModuleID.ToUnitID( moduleID );
            switch ( unitID ) {
                case "SAMPLER":
                    return WizardPageOrder.Autosampler;
                default:
                    return WizardPageOrder.Autosampler;
            }
        }
    }
}
