/*
 * Configuration UI that passes "OEM_AB" to its base.
 */
namespace Calvetix.LCDriver.CBM20A.RID
{
    public class Oem2ConfigUI : ConfigUI
    {
        public Oem2ConfigUI() : base("OEM_AB")
        {
        }
    }
}
