/*
 * Builds the subcontroller's entries for the virtual configuration UI. Its component name comes
 * from a resource rather than ComponentName. CreateDetailData adds one flow channel valve type
 * selector after the base entries, built exactly as in PumpUIData: values 0, 1 and 2 with matching
 * texts, default 0, range 0 to 2, no unit and a null settable-type list.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.VirtualMode;
using Calvetix.LCDriver.CompactVirtualMode;
using Calvetix.LCDriver.CommonData;

using _Properties = Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data
{
    public class SubControllerUIData : VirtualAutoConfigUIDataBase
    {
        /// <summary>
        /// このクラスを初期化する
        /// </summary>
        /// <param name="romVersions">ROMバージョンのリスト</param>
        /// <param name="possibleTypes">機種情報のリスト</param>
        /// <param name="maxCount">コンポーネントが設定可能な数</param>
        /// <param name="defaultTypeID">デフォルトの機種コードに割り当てられているインデックス</param>
        public SubControllerUIData(List<VirtualRomVersionInformation> romVersions, List<int> possibleTypes, int maxCount, int defaultTypeID) :
            base(romVersions, possibleTypes, _Properties.Resources.VirtualConfig_SubcontrollerName, maxCount, defaultTypeID)
        {
        }

        /// <summary>
        /// サブコントローラの詳細データを作成する
        /// </summary>
        public override List<DetailDataBase> CreateDetailData()
        {
            var detailData = base.CreateDetailData();
            detailData.Add(CreateFlowChannelValve());
            return detailData;
        }

        /// <summary>
        /// フローチャンネルバルブのセレクター作成
        /// </summary>
        private DetailDataBase CreateFlowChannelValve()
        {
            var detailID = _Properties.Resources.VirtualConfigDetailID_FlowChannelValveType;
            var text = _Properties.Resources.VirtualConfigDetail_FcvType;
            var defaultIndex = 0;
            var minimum = 0;
            var maximum = 2;
            var item = new List<int>();
            var stringItem = new List<string>();

            // Values and texts must stay in the same order, since each value's label is the text
            // at the same position.
            item.Add(0);
            item.Add(1);
            stringItem.Add(_Properties.Resources.VirtualConfigDetail_FcvType0);
            stringItem.Add(_Properties.Resources.VirtualConfigDetail_FcvType1);

            item.Add(2);
            stringItem.Add(_Properties.Resources.VirtualConfigDetail_FcvType2);
            // Shares its detail ID with the pump's selector, as both read
            // VirtualConfigDetailID_FlowChannelValveType.
            return DetailDataBase.Create(detailID, text, defaultIndex, minimum, maximum, item, stringItem, "", null);
        }
    }
}
