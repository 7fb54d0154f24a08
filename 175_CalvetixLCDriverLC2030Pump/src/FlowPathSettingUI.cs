/*
 * Lets the user choose a method's flow line through a combo box. Its Value is bound to the
 * FlowLine property of a MethodUIData object and written back on each change. The caller supplies
 * the data object, the two line names listed as items, and whether the combo is read-only.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// 流路設定UI
    /// </summary>
    public partial class FlowPathSettingUI : UserControl
    {
        #region [ Fields ]
        /// <summary>
        /// 流路表示形式
        /// </summary>
        private static readonly string _flowLineNameFormat = "{0}: {1}";

        /// <summary>
        /// データ
        /// </summary>
        private MethodUIData _data;
        #endregion


        #region [ Initialize ]
        /// <summary>
        /// コンストラクター
        /// </summary>
        public FlowPathSettingUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// UI初期データ
        /// </summary>
        internal MethodUIData BindingData
        {
            set
            {
                // Calls in design mode and null values are ignored, so the binding source keeps
                // its type-only schema until a real object arrives.
                if (DesignMode || value == null) return;

                _data = value;
                _bindingSource.DataSource = _data;

            }
        }

        /// <summary>
        /// 流路名称の初期化
        /// </summary>
        /// <param name="lineNames">流路名称配列</param>
        internal void SetFlowLineNames(string[] lineNames)
        {
            _ultraComboEditorFlowLine.Clear();
            // Each item is labelled "<number>: <name>", so the first becomes "1: " followed by
            // lineNames[0]. lineNames must have at least two entries, otherwise the indexing
            // throws.
            _ultraComboEditorFlowLine.Items.Add(MethodUIData.EnumFlowLine.Line1,
                string.Format(_flowLineNameFormat, "1", lineNames[0]));
            _ultraComboEditorFlowLine.Items.Add(MethodUIData.EnumFlowLine.Line2,
                string.Format(_flowLineNameFormat, "2", lineNames[1]));
        }

        /// <summary>
        /// 入力UIのリードオンリーを調整
        /// </summary>
        /// <param name="readOnly">リードオンリー</param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            _ultraComboEditorFlowLine.ReadOnly = readOnly;
        }
        #endregion
    }
}
