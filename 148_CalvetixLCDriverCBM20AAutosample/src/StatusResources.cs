/*
 * Binds StatusData to StatusPropertyManager through the generic UCResources base and adds no
 * members.
 */
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    internal class StatusResources : UCResources<StatusData, StatusPropertyManager>
    {
    }
}
