/*
 * Maps a component identifier to an image from the project's embedded resources, using two
 * parallel switches that draw on two separate image sets. Both switches group the five pump
 * identifiers on one image, the two detector identifiers on another and the two sub-controller
 * identifiers on a third. Neither has a default case, so any identifier without a case gets null
 * back. The two methods share no state and can be called in any order.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using System.Drawing;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
    /// <summary>
    /// Provides access to modules icon
    /// </summary>
    public static class ModuleIcon
    {
        /// <summary>
        /// Create the module icon
        /// </summary>
        public static Image GetModuleIcon(EnumComponentID componentID)
        {
            // Starting at null means an identifier with no case, or a value outside the enum,
            // falls through the switch and comes back as null instead of throwing, so callers must
            // check for null.
            Image icon = null;

            switch (componentID)
            {
                case EnumComponentID.SYSCON:
                    icon = Properties.Resources.icon_CBM;
                    break;

                // A new pump identifier needs a case both here and in GetModuleConfigIcon, or one
                // of the two methods returns null for it.
                case EnumComponentID.ISO:
                case EnumComponentID.BGE:
                case EnumComponentID.LPGE:
                case EnumComponentID.TGE:
                case EnumComponentID.BINPUMP:
                    icon = Properties.Resources.icon_pump;
                    break;

                case EnumComponentID.SAMPLER:
                    icon = Properties.Resources.icon_autosampler;
                    break;
                case EnumComponentID.UV:
                case EnumComponentID.RF:
                    icon = Properties.Resources.icon_detector;
                    break;
                // AD (the analog board) gets the analog icon here, although the configuration set shows it
                // with the ordinary detector image.
                case EnumComponentID.AD:
                    icon = Properties.Resources.icon_Analog;
                    break;

                // Both sub-controller variants share a single image.
                case EnumComponentID.SUBCON:
                case EnumComponentID.SUBCONB:
                    icon = Properties.Resources.icon_subcon;
                    break;

                case EnumComponentID.OVEN:
                    icon = Properties.Resources.icon_oven;
                    break;

            }
            // This is null for identifiers with no case, such as any value added to the enum
            // later.
            return icon;
        }
        /// <summary>
        /// Uses the same grouping as GetModuleIcon but draws on a separate resource set, so the two
        /// case lists must be kept aligned by hand.
        /// </summary>
        public static Image GetModuleConfigIcon(EnumComponentID componentID)
        {
            Image icon = null;

            switch (componentID)
            {
                case EnumComponentID.SYSCON:
                    icon = Properties.Resources.scl;
                    break;

                case EnumComponentID.ISO:
                case EnumComponentID.BGE:
                case EnumComponentID.LPGE:
                case EnumComponentID.TGE:
                case EnumComponentID.BINPUMP:
                    icon = Properties.Resources.pump;
                    break;

                case EnumComponentID.SAMPLER:
                    icon = Properties.Resources.autosamp;
                    break;
                case EnumComponentID.UV:
                case EnumComponentID.RF:
                    icon = Properties.Resources.det;
                    break;
                // Kept as a separate case from UV and RF even though it returns the same
                // image, mirroring the status-icon switch where this module differs.
                case EnumComponentID.AD:
                    icon = Properties.Resources.det;
                    break;

                case EnumComponentID.SUBCON:
                case EnumComponentID.SUBCONB:
                    icon = Properties.Resources.subcon;
                    break;

                case EnumComponentID.OVEN:
                    icon = Properties.Resources.oven;
                    break;

            }
            // This is null for any identifier not listed above.
            return icon;
        }

    }
}
