using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.DDKProperties
{
    /// <summary>
    /// Enum型のDDKataのデータ
    /// </summary>
    public class EnumPropertyItem : GeneralPropertyItem
    {
        /// <summary> Enum型パラメータを持つ. </summary>
        private List<EnumLabel> _labels;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ddk">Ddkプロパティ名</param>
        /// <param name="uc">Ucプロパティ名</param>
        /// <param name="labels">列挙型のEnum値文字一覧</param>
        public EnumPropertyItem(string ddk, string uc, List<EnumLabel> labels): base(ddk, uc)
        {
            // The list is stored by reference, so later changes by the caller show through Labels.
            _labels = labels;
        }

        /// <summary>
        /// Labelの名前
        /// </summary>
        public List<EnumLabel> Labels
        {
            get { return _labels; }
        }
    }
}
