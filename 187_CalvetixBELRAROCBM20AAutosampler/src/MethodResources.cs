/*
 * Supplies the RCResources base with MethodData and MethodPropertyManager; adds no behavior of its
 * own.
 */
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    class MethodResources : RCResources<MethodData, MethodPropertyManager>
    {
        public MethodResources()
        {
        }
    }
}
