using System.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.Oven.ValDat;

namespace Calvetix.LCDriver.LC2030.Oven
{
    /// <summary>
    /// ステータスクラスに対応するPropertiyManagerです。
    /// </summary>
    public class StatusPropertyManager : UCPropertiyManager<StatusData>
    {
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            // Common names first, then the oven's own, then the status descriptions.
            LoadNamedStrings(Calvetix.LCDriver.CommonData.Resources.NamedStrings.ResourceManager);
            LoadNamedStrings(Calvetix.LCDriver.LC2030.Oven.Resources.NamedStrings.ResourceManager);
            LoadDescriptions(OvenStatus.ResourceManager);
        }
    }
}
