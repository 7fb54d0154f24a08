using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// Maps each module type to its pictures from the assembly resources; both methods must list
    /// the same cases so a module never gets one picture but not the other.
    /// </summary>
    public static class ModuleIcon
    {
        /// <summary>
        /// Returns the small status picture, or null for any module type not listed, so callers
        /// must handle a missing picture.
        /// </summary>
        public static System.Drawing.Image GetModuleIcon(EnumComponentID componentID)
        {
            System.Drawing.Image icon = null;
            switch (componentID)
            {
                case Calvetix.LCDriver.CommonData.EnumComponentID.CBM20A:
                    icon = Properties.Resources.icon_CBM;
                    break;
                // CPU falls through with the pumps and shows the pump picture, as do all pump
                // channels.
                case Calvetix.LCDriver.CommonData.EnumComponentID.CPU:
                case Calvetix.LCDriver.CommonData.EnumComponentID.Pump:
                case Calvetix.LCDriver.CommonData.EnumComponentID.Pump2:
                case Calvetix.LCDriver.CommonData.EnumComponentID.Pump2_Channel3:
                case Calvetix.LCDriver.CommonData.EnumComponentID.Pump2_Channel4:
                    icon = Properties.Resources.icon_pump;
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.Autosampler:
                    icon = Properties.Resources.icon_autosampler;
                    break;
                case EnumComponentID.Column_Oven:
                    icon = Properties.Resources.icon_oven;
                    break;
                case EnumComponentID.SPD_20A:
                case EnumComponentID.SPD_30A:
                case EnumComponentID.SPD_BELRARO:
                    icon = Properties.Resources.icon_detector;
                    break;
                case EnumComponentID.ADChannel:
                    icon = Properties.Resources.icon_Analog;
                    break;
				// IO and Waters channels share the sub-controller picture.
				case EnumComponentID.IOChannel:
                case EnumComponentID.WatersChannel:
                    icon = Properties.Resources.icon_subcon;
                    break;
            }
            return icon;
        }
        /// <summary>
        /// Returns the larger configuration picture, or null for any module type not listed.
        /// </summary>
        public static System.Drawing.Image GetModuleConfigIcon(EnumComponentID componentID)
        {
            System.Drawing.Image icon = null;
            switch (componentID)
            {
                case Calvetix.LCDriver.CommonData.EnumComponentID.CBM20A:
                    icon = Properties.Resources.scl;
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.CPU:
                case Calvetix.LCDriver.CommonData.EnumComponentID.Pump:
                case Calvetix.LCDriver.CommonData.EnumComponentID.Pump2:
                case Calvetix.LCDriver.CommonData.EnumComponentID.Pump2_Channel3:
                case Calvetix.LCDriver.CommonData.EnumComponentID.Pump2_Channel4:
                    icon = Properties.Resources.pump;
                    break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.Autosampler:
                    icon = Properties.Resources.autosamp;
                    break;
                case EnumComponentID.Column_Oven:
                    icon = Properties.Resources.oven;
                    break;
                case EnumComponentID.SPD_20A:
                case EnumComponentID.SPD_30A:
                case EnumComponentID.SPD_BELRARO:
                    icon = Properties.Resources.det;
                    break;
                // The analog input reuses the detector configuration picture, unlike its status
                // picture, which has its own.
                case EnumComponentID.ADChannel:
                    icon = Properties.Resources.det;
                    break;
                // Keep this case list matching GetModuleIcon, or a module would show a status
                // picture but no configuration picture.
                case EnumComponentID.IOChannel:
                case EnumComponentID.WatersChannel:
                    icon = Properties.Resources.subcon;
                    break;
            }
            return icon;
        }
    }
}
