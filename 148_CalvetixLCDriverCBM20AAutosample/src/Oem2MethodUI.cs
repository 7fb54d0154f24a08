/*
 * Two MethodUI subclasses whose only behaviour is passing "OEM_AB" or "JASPER" to the MethodUI
 * base constructor.
 */
namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    public class Oem2MethodUI : MethodUI
    {
        public Oem2MethodUI()
            : base("OEM_AB")
        {

        }
    }

    public class JasperMethodUI : MethodUI
    {
        public JasperMethodUI()
            : base("JASPER")
        {

        }
    }
}
