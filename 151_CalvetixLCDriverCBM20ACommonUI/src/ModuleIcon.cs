/*
 * Maps a hardware component ID to a picture from the project's embedded resources, with one lookup
 * for module icons and a parallel one for configuration icons. Both switches cover the same IDs
 * and group related hardware onto shared pictures. A component added to one switch but not the
 * other gets a picture in one view and null in the other. No state is kept between calls.
 */
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    public static class ModuleIcon
    {
        /// <summary>
        /// Picks the module picture by grouping IDs. For example, BGE falls through the pump cases
        /// to icon_pump, while AD gets its own analog picture.
        /// </summary>
        public static System.Drawing.Image GetModuleIcon(EnumComponentID componentID)
        {
            // Starts as null, so an ID that matches no case reaches the return unchanged.
            System.Drawing.Image icon = null;
            switch (componentID)
            {
                case Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON:
                    icon = Properties.Resources.icon_CBM;
                    break;
                // Every pump type shows the pump picture.
                case Calvetix.LCDriver.CommonData.EnumComponentID.PUMP:
                case Calvetix.LCDriver.CommonData.EnumComponentID.ISO:
                case Calvetix.LCDriver.CommonData.EnumComponentID.BGE:
                case Calvetix.LCDriver.CommonData.EnumComponentID.TGE:
                case Calvetix.LCDriver.CommonData.EnumComponentID.LPGE:
                case Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP:
                    icon = Properties.Resources.icon_pump;
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER:
                    icon = Properties.Resources.icon_autosampler;
                    break;
                case EnumComponentID.OVEN:
                    icon = Properties.Resources.icon_oven;
                    break;
                case EnumComponentID.UV:
                case EnumComponentID.UVD2:
                case EnumComponentID.PDA:
                    icon = Properties.Resources.icon_detector;
                    break;
                case EnumComponentID.AD:
                    icon = Properties.Resources.icon_Analog;
                    break;
				// Both sub-controllers share the sub-controller picture.
				case EnumComponentID.SUBCON:
                case EnumComponentID.SUBCONB:
                    icon = Properties.Resources.icon_subcon;
                    break;
            }
            // Null for any component ID that has no case above, so callers receive no image for
            // it.
            return icon;
        }
        /// <summary>
        /// Uses the same grouping as GetModuleIcon but draws from the configuration picture set.
        /// For example, ISO resolves to pump and SYSCON resolves to scl.
        /// </summary>
        public static System.Drawing.Image GetModuleConfigIcon(EnumComponentID componentID)
        {
            System.Drawing.Image icon = null;
            switch (componentID)
            {
                case Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON:
                    icon = Properties.Resources.scl;
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.PUMP:
                case Calvetix.LCDriver.CommonData.EnumComponentID.ISO:
                case Calvetix.LCDriver.CommonData.EnumComponentID.BGE:
                case Calvetix.LCDriver.CommonData.EnumComponentID.TGE:
                case Calvetix.LCDriver.CommonData.EnumComponentID.LPGE:
                case Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP:
                    icon = Properties.Resources.pump;
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER:
                    icon = Properties.Resources.autosamp;
                    break;
                case EnumComponentID.OVEN:
                    icon = Properties.Resources.oven;
                    break;
                case EnumComponentID.UV:
                case EnumComponentID.UVD2:
                case EnumComponentID.PDA:
                    icon = Properties.Resources.det;
                    break;
                // Unlike GetModuleIcon, here AD shares det with UV, UVD2 and PDA, so the two views
                // show different pictures for this component.
                case EnumComponentID.AD:
                    icon = Properties.Resources.det;
                    break;
                case EnumComponentID.SUBCON:
                case EnumComponentID.SUBCONB:
                    icon = Properties.Resources.subcon;
                    break;
            }
            // Any component ID without a case returns null, as in GetModuleIcon.
            return icon;
        }
    }
}
