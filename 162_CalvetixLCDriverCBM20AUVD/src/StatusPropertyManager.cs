/*
 * Supplies the display names and descriptions for the UVD status properties, taken from resource
 * sets. Names come from two sets, the shared common strings and then the UVD strings, and
 * descriptions come from a separate status resource set.
 */
using System.Resources;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.UVD.Resources;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// CBM-20A UVD状态浏览属性管理类
    /// </summary>
    public class StatusPropertyManager : UCPropertiyManager<StatusData>
    {
        /// <summary>
        /// 读取各类属性的描述信息和属性名称(不进行复杂类型处理)
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            var commonStrRm = global::Calvetix.LCDriver.CommonData.Resources.NamedStrings.ResourceManager;
            var uvNameResRm = Resources.NamedStrings.ResourceManager;
            var methodResRm = ValDat.UvdStatus.ResourceManager;

            // 属性显示名称
            LoadNamedStrings(commonStrRm);
            // The UVD-specific name set is loaded after the shared common set.
            LoadNamedStrings(uvNameResRm);

            // 属性描述
            LoadDescriptions(methodResRm);
        }
    }
}
