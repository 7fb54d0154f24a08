/*
 * Loads the display names and property descriptions for oven status data from resources. The
 * common CBM-20A named strings go first, then the oven's own named strings, then the descriptions
 * from the OvenStatus resource. The override is sealed, so derived classes cannot change this set
 * or order.
 */
namespace Calvetix.BELRARO.CBM20A.Oven
{
    using System.Resources;
    using Calvetix.BELRARO.DataHelper;
    using Calvetix.BELRARO.CBM20A.CommonData.Resources;
    using Calvetix.BELRARO.CBM20A.Oven.Resources;
    using Calvetix.BELRARO.CBM20A.Oven.ValDat;
    /// <summary>
    /// オーブンのステータスデータのプロパティ情報を保持しているクラスです。
    /// </summary>
    public class StatusPropertyManager : RCPropertiyManager<StatusData>
    {
        /// <summary>
        /// このクラスが使用する一連の名称の情報を読み込みます。
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {

            ResourceManager rmngCommonNamedString = Calvetix.BELRARO.CBM20A.CommonData.Resources.NamedStrings.ResourceManager;
            ResourceManager rmngOvenNamedString = Calvetix.BELRARO.CBM20A.Oven.Resources.NamedStrings.ResourceManager;

            ResourceManager rmngStatusPropertyDescript = Calvetix.BELRARO.CBM20A.Oven.ValDat.OvenStatus.ResourceManager;

            // All named strings are loaded before the descriptions.
            this.LoadNamedStrings(rmngCommonNamedString);
            this.LoadNamedStrings(rmngOvenNamedString);
            this.LoadDescriptions(rmngStatusPropertyDescript);
        }
    }
}
