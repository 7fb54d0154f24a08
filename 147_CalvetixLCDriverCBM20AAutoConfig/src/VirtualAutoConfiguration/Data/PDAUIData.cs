/*
 * Builds the PDA's entries for the virtual configuration UI, adding one IP address entry after the
 * base entries. The entry uses the literal detail ID "PDA_Address" and empty strings for its
 * default, minimum and maximum. It has no choice lists or unit, and its settable-type list holds
 * only int.MaxValue.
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
    public class PDAUIData : VirtualAutoConfigUIDataBase
    {
        /// <summary>
        /// このクラスを初期化する
        /// </summary>
        /// <param name="romVersions">ROMバージョンのリスト</param>
        /// <param name="possibleTypes">機種情報のリスト</param>
        /// <param name="maxCount">コンポーネントが設定可能な数</param>
        /// <param name="defaultTypeID">デフォルトの機種コードに割り当てられているインデックス</param>
        public PDAUIData(List<VirtualRomVersionInformation> romVersions, List<int> possibleTypes, int maxCount, int defaultTypeID) :
            base(romVersions, possibleTypes, ComponentName.PDA, maxCount, defaultTypeID)
        {
        }

        /// <summary>
        /// 詳細データを作成する
        /// </summary>
        public override List<DetailDataBase> CreateDetailData()
        {
            var result = base.CreateDetailData();
            result.Add(CreateIPAddress());
            return result;
        }

        /// <summary>
        /// IPアドレスのピボットを作成
        /// </summary>
        private DetailDataBase CreateIPAddress()
        {
            // This ID is a literal, while the other entries in these classes take their IDs from
            // resources.
            var detailID = "PDA_Address";
            // One empty string serves as default, minimum and maximum, so the entry carries no
            // preset address.
            var iPAddressConstStr = string.Empty;

            var item = new List<int>();
            // int.MaxValue is the only element; no other type ID is passed.
            item.Add(int.MaxValue);
            var result = DetailDataBase.Create(detailID, _Properties.Resources.VirtualConfigDetail_PDA_IPaddress
                , iPAddressConstStr, iPAddressConstStr , iPAddressConstStr , null, null, string.Empty,  item);
            return result;
        }
    }
}
