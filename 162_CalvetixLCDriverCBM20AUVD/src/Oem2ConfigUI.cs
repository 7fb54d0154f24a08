/*
 * Configuration UI variant that passes the fixed key "OEM_AB" to ConfigUI.
 */
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    public class Oem2ConfigUI : ConfigUI
    {
        public Oem2ConfigUI()
            : base("OEM_AB")
        {
        }
    }
}
