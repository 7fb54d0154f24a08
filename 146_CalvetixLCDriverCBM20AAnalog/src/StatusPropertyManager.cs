using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    /// <summary>
    /// ステータスのプロパティ管理
    /// </summary>
    public class StatusPropertyManager : UCPropertiyManager<StatusData>
    {
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            // Named strings load before descriptions, so descriptions can refer to them.
            LoadNamedStrings(Resources.NamedStrings.ResourceManager);
            LoadDescriptions(ValDat.AnalogStatus.ResourceManager);
        }
    }

    /// <summary>
    /// ステータスのリソース（ControlIF assigns the property manager and data source）
    /// </summary>
    class StatusResources : UCResources<StatusData, StatusPropertyManager>
    {
    }
}
