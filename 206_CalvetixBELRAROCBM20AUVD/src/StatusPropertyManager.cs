/*
 * Loads the UV detector status property descriptions from three resource tables in order: the
 * common named strings, the module's own named strings, then the UvdStatus descriptions.
 */
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.UVD
{
    /// <summary>
    /// Names and descriptions of the UVD status properties.
    /// </summary>
    public class StatusPropertyManager : RCPropertiyManager<StatusData>
    {
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            LoadNamedStrings(CommonData.Resources.NamedStrings.ResourceManager);
            LoadNamedStrings(Resources.NamedStrings.ResourceManager);
            LoadDescriptions(ValDat.UvdStatus.ResourceManager);
        }
    }
}
