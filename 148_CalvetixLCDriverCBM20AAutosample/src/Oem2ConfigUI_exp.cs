/*
 * Two ConfigUI subclasses that differ only in the string each passes to the base constructor:
 * "OEM_AB" or "JASPER".
 */
namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    public class Oem2ConfigUI : ConfigUI
    {
        public Oem2ConfigUI()
            : base("OEM_AB")
        {

        }
    }

    public class JasperConfigUI : ConfigUI
    {
        public JasperConfigUI()
            : base("JASPER")
        {

        }
    }
}
