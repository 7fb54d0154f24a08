using System.Collections.Generic;

namespace Calvetix.ChromeleonDriver.DataHelper.DDKProperties
{
    /// <summary>
    /// このクラスは、Boolを置き換えるEnumTypeの表示名マップを保持します。
    /// </summary>
    public class EnumPropertyItem : GeneralPropertyItem
    {
        /// <summary>
        /// ラベルのリスト
        /// </summary>
        private List<EnumLabel> _labels;

        /// <summary>
        /// 項目を初期化します。
        /// </summary>
        /// <param name="ddk">DDK側の名前</param>
        /// <param name="rc">CBM側の名前</param>
        /// <param name="labels">ラベルの表示名のマップ</param>
        public EnumPropertyItem(string ddk, string rc, List<EnumLabel> labels)
            : base(ddk, rc)
        {
            // The list is stored as given; the DDKValue in each label is what matches a DDK
            // setting to its label.
            _labels = labels;
        }

        /// <summary>
        /// ラベルのリスト
        /// </summary>
        public List<EnumLabel> Labels
        {
            get
            {
                return _labels;
            }
        }

    }
}
