/*
 * Method UI variant that passes the fixed key "OEM_AB" to MethodUI.
 */
using Calvetix.LCDriver.CommonData;


namespace Calvetix.LCDriver.CBM20A.UVD
{
    public class Oem2MethodUI : MethodUI
    {
        public Oem2MethodUI()
            : base("OEM_AB")
        {
        }
    }
}
