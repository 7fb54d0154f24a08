/*
 * Supplies the property-name and description resources used to describe StatusData properties.
 */
using Calvetix.LCDriver.CBM20A.RID.Resources;
using Calvetix.LCDriver.CBM20A.RID.ValDat;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// プロパティ管理クラス
    /// </summary>
    public class StatusPropertyManager : UCPropertiyManager<StatusData>
    {
        #region Overriden methods

        /// <summary>
        /// 単純型プロパティ記述読み込み
        /// </summary>
        protected override sealed void LoadPropertyDescriptionSimpleType()
        {
            // Loads the shared named strings, then the RID-specific named strings, then the
            // property descriptions from RidStatus.
            LoadNamedStrings(Calvetix.LCDriver.CommonData.Resources.NamedStrings.ResourceManager);
            LoadNamedStrings(CBM20A.RID.Resources.NamedStrings.ResourceManager);
            LoadDescriptions(RidStatus.ResourceManager);
        }

        # endregion
    }
}
