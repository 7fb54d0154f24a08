/*
 * Configuration UI that only passes the fixed "OEM_AB" argument to ConfigUI.
 */
namespace Calvetix.LCDriver.CBM20A.FLD
{
    public class Oem2ConfigUI : ConfigUI
    {
        public Oem2ConfigUI() : base("OEM_AB")
        {
        }
    }
}
