/*
 * Binds the generic RCResources base to MethodData and MethodPropertyManager, adding only an empty
 * constructor.
 */
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    internal class MethodResources : Calvetix.BELRARO.DataHelper.RCResources<MethodData, MethodPropertyManager>
    {
        public MethodResources()
        {
        }
    }
}
