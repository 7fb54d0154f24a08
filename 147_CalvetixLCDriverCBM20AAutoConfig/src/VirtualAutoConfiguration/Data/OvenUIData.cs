/*
 * Builds the oven's entries for the virtual configuration UI. CreateDetailData adds two valve
 * selectors, left then right, after the base entries; both come from CreateOvenValve and differ
 * only in their resource ID and label. The choices come from the virtual GetValveSettings, which
 * derived classes override to offer fewer choices. Each selector gets its own copy of the list of
 * types whose valves can be set.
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
    public class OvenUIData : VirtualAutoConfigUIDataBase
    {
        /// <summary>
        /// コンポーネント２が取り付け可能な機種のリスト
        /// </summary>
        private readonly List<int> _valveSettableTypes;

        /// <summary>
        /// このクラスを初期化する
        /// </summary>
        /// <param name="romVersions">ROMバージョンのリスト</param>
        /// <param name="possibleTypes">機種情報のリスト</param>
        /// <param name="maxCount">コンポーネントが設定可能な数</param>
        /// <param name="defaultTypeID">デフォルトの機種コードに割り当てられているインデックス</param>
        /// <param name="valveSettableTypes">ValveL/Rを設定できる機種のリスト</param>
        public OvenUIData(
          List<VirtualRomVersionInformation> romVersions, List<int> possibleTypes,
          List<int> valveSettableTypes,
          int maxCount, int defaultTypeID) :
            base(romVersions, possibleTypes, ComponentName.OVEN, maxCount, defaultTypeID)
        {
            _valveSettableTypes = valveSettableTypes;
        }

        /// <summary>
        /// 詳細データを作成する
        /// </summary>
        public override List<DetailDataBase> CreateDetailData()
        {
            var result = base.CreateDetailData();
            result.Add(CreateOvenValve());
            result.Add(CreateOvenValve(true));
            return result;
        }

        /// <summary>
        /// オーブンバルブのLRセレクタを作成
        /// </summary>
        private DetailDataBase CreateOvenValve(bool valveR = false)
        {
            // Only the ID and label depend on valveR; choices, range and settable types are the
            // same for both sides.
            string detailId = valveR ? _Properties.Resources.VirtualConfigDetailID_OvenValveR : _Properties.Resources.VirtualConfigDetailID_OvenValveL;
            string text = valveR ? _Properties.Resources.VirtualConfigDetail_OvenValveR : _Properties.Resources.VirtualConfigDetail_OvenValveL;
            var item = new List<int>();

            var strItem = new List<string>();
            // Keys and texts are added pair by pair, so the value and text at each position belong
            // together.
            foreach (var valveSetting in GetValveSettings())
            {
                item.Add(valveSetting.Key);
                strItem.Add(valveSetting.Value);
            }
            var setTypes = new List<int>();
            // Copied so the entry does not share the stored list; a null list throws here.
            foreach (var i in _valveSettableTypes)
            {
                setTypes.Add(i);
            }
            return DetailDataBase.Create(detailId, text, 0, 1, 2, item, strItem, "", setTypes);
        }

        /// <summary>
        /// オーブンバルブのディクショナリ取得
        /// </summary>
        protected virtual Dictionary<int, string> GetValveSettings()
        {
            // Called on every CreateOvenValve call, so an override takes effect in both selectors.
            // The base offers keys 0 to 2.
            return new Dictionary<int, string>()
            {
                { 0, _Properties.Resources.VirtualConfigDetail_OvenValveTypeNone },
                { 1, _Properties.Resources.VirtualConfigDetail_OvenValveTypeTwoPosition },
                { 2, _Properties.Resources.VirtualConfigDetail_OvenValveTypeSixPosition }
            };
        }
    }
}
