/*
 * Binds the RCResources base to StatusData and StatusPropertyManager and adds nothing else.
 */
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    internal class StatusResources : RCResources<StatusData, StatusPropertyManager>
    {
        public StatusResources(): base()
        {
        }
    }
}
