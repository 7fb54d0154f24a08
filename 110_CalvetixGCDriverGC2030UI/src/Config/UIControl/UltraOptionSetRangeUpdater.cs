/*
 * Refills an UltraOptionSet's choices from a list of key/value pairs. Each pair's Key becomes the
 * stored value and its Value the shown text. The option set is given once to the constructor, and
 * every UpdateRange call rebinds it.
 */
using Infragistics.Win.UltraWinEditors;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using System.Collections.Generic;

using System.Security.Permissions;
using System.Windows.Forms;
using Infragistics.Shared;

using Infragistics.Win.UltraWinMaskedEdit;

namespace Calvetix.GCDriver.GC2030UI.Config.UIControl
{
    /// <summary>
    /// UltraOptionSetのレンジ更新クラスです。
    /// </summary>
    public class UltraOptionSetRangeUpdater : IPossibleStringUIRangeUpdate
    {
        /// <summary>
        /// The option set whose binding UpdateRange replaces in place.
        /// </summary>
        UltraOptionSet _optionset;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="optionset">オプションセット</param>
        public UltraOptionSetRangeUpdater(UltraOptionSet optionset)
        {
            _optionset = optionset;
        }

        /// <summary>
        /// レンジの更新を行います。
        /// </summary>
        /// <param name="rangeTable">レンジデータ</param>
        public void UpdateRange(List<KeyValuePair<string, string>> rangeTable)
        {
            _optionset.DataSource = null;
            _optionset.DataSource = rangeTable;
            _optionset.ValueMember = "Key";
            _optionset.DisplayMember = "Value";
        }
    }
}
