/*
 * Method UI that passes "OEM_AB" to its base.
 */
namespace Calvetix.LCDriver.CBM20A.RID
{
    public class Oem2MethodUI : MethodUI
    {
        public Oem2MethodUI() : base("OEM_AB")
        {
        }
    }
}
