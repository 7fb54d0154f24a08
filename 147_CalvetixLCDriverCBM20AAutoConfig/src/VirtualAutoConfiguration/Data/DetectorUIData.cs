/*
 * Builds the detector's entries for the virtual configuration UI, adding one cell temperature
 * control setting after the base entries. The list of type IDs for which that setting can be set
 * is stored at construction and copied into the entry each time it is built.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.VirtualMode;
using Calvetix.LCDriver.CompactVirtualMode;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using System.Windows.Forms;

using _Properties = Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data
{
    public class DetectorUIData : VirtualAutoConfigUIDataBase
    {
        /// <summary>
        /// セル温度制御を設定できる機種のリスト。
        /// </summary>
        private readonly List<int> _cellTemperatureSettableTypes;

        /// <summary>
        /// このクラスを初期化する
        /// </summary>
        /// <param name="romVersions">ROMバージョンのリスト</param>
        /// <param name="possibleTypes">機種情報のリスト</param>
        /// <param name="cellTemperatureSettableTypes">セル温度制御を設定できる機種のリスト。</param>
        /// <param name="maxCount">コンポーネントが設定可能な数</param>
        /// <param name="defaultTypeID">デフォルトの機種コードに割り当てられているインデックス</param>
        public DetectorUIData(
             List<VirtualRomVersionInformation> romVersions, List<int> possibleTypes,
             List<int> cellTemperatureSettableTypes,
             int maxCount, int defaultTypeID) :
            base(romVersions, possibleTypes, ComponentName.DET, maxCount, defaultTypeID)
        {
            // Stored by reference; a null list makes CreateCellTemperature throw when ConvertAll
            // runs on it.
            _cellTemperatureSettableTypes = cellTemperatureSettableTypes;
        }

        /// <summary>
        /// 詳細データを作成する。
        /// </summary>
        public override List<DetailDataBase> CreateDetailData()
        {
            var result = base.CreateDetailData();
            result.Add(CreateCellTemperature());
            return result;
        }

        /// <summary>
        /// Public, so it can be called apart from CreateDetailData. Each call copies the
        /// settable-type list anew.
        /// </summary>
        public DetailDataBase CreateCellTemperature()
        {
            string cellDetailId = _Properties.Resources.VirtualConfigDetailID_FLDetectorCellTemperatureControl;
            string cellDetailText = _Properties.Resources.VirtualConfigDetail_FLDetectorCellTemperatureControl;
            // Boolean entry passing true as default, false as minimum and true as maximum, with no
            // choice lists and no unit.
            return DetailDataBase.Create(cellDetailId, cellDetailText, true, false, true, null, null, string.Empty, _cellTemperatureSettableTypes.ConvertAll(id => id));
        }
    }
}
