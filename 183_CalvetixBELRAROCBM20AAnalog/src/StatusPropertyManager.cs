/*
 * Loads display names and descriptions for StatusData properties from resources; StatusResources
 * pairs StatusData with this manager.
 */
namespace Calvetix.BELRARO.CBM20A.Analog
{
    using System.Resources;

    using CommonUI;
    using Calvetix.BELRARO.CBM20A.Analog.ValDat;
    using Calvetix.BELRARO.CBM20A.Analog.Resources;
    using Calvetix.BELRARO.DataHelper;

    using CommonData;

    public class StatusPropertyManager : RCPropertiyManager<StatusData>
    {
        /// <summary>
        /// Sealed, so subclasses cannot change which resources are loaded.
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            ResourceManager canLoadCommonPropertyDesc = CommonData.Resources.NamedStrings.ResourceManager;
            ResourceManager analogStatusDesc = AnalogStatus.ResourceManager;
            ResourceManager analogStatusNameDesc = Analog.Resources.NamedStrings.ResourceManager;
            // Analog named strings are loaded before the common ones, and descriptions come from
            // the AnalogStatus resource.
            base.LoadNamedStrings(analogStatusNameDesc);
            base.LoadNamedStrings(canLoadCommonPropertyDesc);
            base.LoadDescriptions(analogStatusDesc);
        }
    }

    class StatusResources :
        RCResources<StatusData, StatusPropertyManager>
    {
    }
}
