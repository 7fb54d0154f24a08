/*
 * Builds the system controller's entries for the virtual configuration UI under
 * ComponentName.SYSCON. It adds no entries of its own. The constructor passes its ROM versions,
 * possible types, maximum count and default type ID to the base unchanged, and CreateDetailData is
 * inherited.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.VirtualMode;
using Calvetix.LCDriver.CompactVirtualMode;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;

using _Properties = Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data
{
    public class SystemControllerUIData : VirtualAutoConfigUIDataBase
    {
        /// <summary>
        /// このクラスを初期化する
        /// </summary>
        /// <param name="romVersions">ROMバージョンのリスト</param>
        /// <param name="possibleTypes">機種情報のリスト</param>
        /// <param name="maxCount">コンポーネントが設定可能な数</param>
        /// <param name="defaultTypeID">デフォルトの機種コードに割り当てられているインデックス</param>
        public SystemControllerUIData(
            List<VirtualRomVersionInformation> romVersions, List<int> possibleTypes,
            int maxCount, int defaultTypeID) :
            base(romVersions, possibleTypes, ComponentName.SYSCON, maxCount, defaultTypeID)
        {
        }
    }
}
