/*
 * Shows the settings panel for one line's column. The constructor picks the column method for its
 * line from the shared method data and lists that column's ID as the only method data ID the panel
 * covers. It then hands the column to the embedded settings control. UpdateUI refreshes the base
 * class first and then passes the base view model to that control.
 */
using Calvetix.GCGenericUI;
using System.Collections.Generic;
using System.Windows.Forms;

using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Method;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// カラム
    /// </summary>
    public partial class ColumnNormalUIContents : DeviceMethodUIBase
    {
        private ELineNo _lineNo;
        private GCZMethodData _gczMethodData;

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="gczMethodData"></param>
        /// <param name="lineNo"></param>
        public ColumnNormalUIContents(GCZMethodData gczMethodData, ELineNo lineNo)
        {
            // This must run first, because it creates _columnSettings, which the constructor uses
            // below.
            InitializeComponent();

            this._gczMethodData = gczMethodData;
            this.MethodUITitle = MethodUIResources.Title_Column;
            this._lineNo = lineNo;
            base.LineNo = (int)_lineNo;

            ColumnMethod cm;
            // Any line number other than Line1 selects Column2.
            if (_lineNo == ELineNo.Line1)
            {
                cm = _gczMethodData.ColumnsMethod.Column1;
            }
            else
            {
                cm = _gczMethodData.ColumnsMethod.Column2;
            }

            this.MethodDataIDList = new List<string>() { cm.GetID() };

            _columnSettings.Initialize(cm);

            this._helpID = GC2030HelpID.Method_Column;
        }

        /// <summary>
        /// Viewを更新します。
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();

            _columnSettings.UpdateUI(base.MethodViewModelStruct);
        }
    }
}
