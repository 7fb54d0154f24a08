/*
 * Binds MethodData to MethodPropertyManager through the generic RCResources base.
 */
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    class MethodResources : RCResources<MethodData, MethodPropertyManager>
    {

    }
}
