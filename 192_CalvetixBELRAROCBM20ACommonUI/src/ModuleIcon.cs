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
            // Stays null for any module without a case, so callers get no picture for unknown
            // modules and must handle null.
            Image icon = null;

            // Every module listed here also needs a case in GetModuleConfigIcon, or it gets a
            // status icon but no configuration image.
            switch (componentID)
            {
                case EnumComponentID.COMPONENT_ID_SCL:
                    icon = Properties.Resources.icon_CBM;
                    break;

                // All five pump kinds share one pump icon.
                case EnumComponentID.COMPONENT_ID_LC_PMP1:
                case EnumComponentID.COMPONENT_ID_LC_PMP2:
                case EnumComponentID.COMPONENT_ID_LC_GPMP:
                case EnumComponentID.COMPONENT_ID_LC_BPMP:
                case EnumComponentID.COMPONENT_ID_LC_BIPMP:
                    icon = Properties.Resources.icon_pump;
                    break;

                case EnumComponentID.COMPONENT_ID_LC_ATS:
                    icon = Properties.Resources.icon_autosampler;
                    break;
                case EnumComponentID.COMPONENT_ID_LC_DET1:
                case EnumComponentID.COMPONENT_ID_LC_DET2:
                    icon = Properties.Resources.icon_detector;
                    break;
                // TDETECTOR gets the analog icon here, although the configuration set shows it
                // with the ordinary detector image.
                case EnumComponentID.COMPONENT_ID_LC_DET_TDETECTOR:
                    icon = Properties.Resources.icon_Analog;
                    break;

                case EnumComponentID.COMPONENT_ID_LC_SUBCON:
                case EnumComponentID.COMPONENT_ID_LC_SUBCON_A:
                    icon = Properties.Resources.icon_subcon;
                    break;

                case EnumComponentID.COMPONENT_ID_LC_OVEN:
                    icon = Properties.Resources.icon_oven;
                    break;

            }
            return icon;
        }
        /// <summary>
        /// Returns the larger configuration image for a module, or null for any module without a
        /// case.
        /// </summary>
        public static Image GetModuleConfigIcon(EnumComponentID componentID)
        {
            Image icon = null;

            switch (componentID)
            {
                case EnumComponentID.COMPONENT_ID_SCL:
                    icon = Properties.Resources.scl;
                    break;

                case EnumComponentID.COMPONENT_ID_LC_PMP1:
                case EnumComponentID.COMPONENT_ID_LC_PMP2:
                case EnumComponentID.COMPONENT_ID_LC_GPMP:
                case EnumComponentID.COMPONENT_ID_LC_BPMP:
                case EnumComponentID.COMPONENT_ID_LC_BIPMP:
                    icon = Properties.Resources.pump;
                    break;

                case EnumComponentID.COMPONENT_ID_LC_ATS:
                    icon = Properties.Resources.autosamp;
                    break;
                case EnumComponentID.COMPONENT_ID_LC_DET1:
                case EnumComponentID.COMPONENT_ID_LC_DET2:
                    icon = Properties.Resources.det;
                    break;
                // Kept as a separate case from DET1 and DET2 even though it returns the same
                // image, mirroring the status-icon switch where this module differs.
                case EnumComponentID.COMPONENT_ID_LC_DET_TDETECTOR:
                    icon = Properties.Resources.det;
                    break;

                case EnumComponentID.COMPONENT_ID_LC_SUBCON:
                case EnumComponentID.COMPONENT_ID_LC_SUBCON_A:
                    icon = Properties.Resources.subcon;
                    break;

                case EnumComponentID.COMPONENT_ID_LC_OVEN:
                    icon = Properties.Resources.oven;
                    break;

            }
            // Null when no case matched.
            return icon;
        }

    }
}
