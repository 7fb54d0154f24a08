/*
 * Shows one column method's settings for editing. The constructor builds the designer layout and
 * hides the comment group unless the optional settings enable column comments. Initialize binds
 * each field control to the ID of the matching ColumnMethod member and subscribes to type changes,
 * which show or hide the film-thickness panel. UpdateUI finds view-model metadata by those IDs to
 * show or hide the activation-date and option panels, so Initialize must run before UpdateUI or
 * the lookups use the null IDs set by the designer.
 */
namespace Calvetix.GCDriver.GC2030UI.Method
{
    using System;
    using System.Windows.Forms;

    using Infragistics.Win.UltraWinGrid;

    using Calvetix.GCDriver.GC2030Definitions;
    using Calvetix.GCDriver.GC2030Method;
    using Calvetix.GCDriver.GCUIControl;
    using Calvetix.GCGenericUI;
    using Calvetix.TalleDex.GC2Def;

    public partial class ColumnSettingsControl : UserControl
    {
        public ColumnSettingsControl()
        {
            this.InitializeComponent();

            // for カラムコメント欄非表示
            var optionalSettings = new GC2030OptionalSettings();
            // The setting is read once here, so a later change to it does not affect a control
            // that already exists.
            this._grpComment.Visible = optionalSettings.EnableColumnComment;
        }

        //-----------------------------------------------------------------------
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="columnMethod">カラムメソッド</param>
        public void Initialize(ColumnMethod columnMethod)
        {
            // These IDs are the keys that UpdateUI passes to ViewModelFindService.Find.
            this._txtName.ID = columnMethod.Name.GetID();
            this._txtColumnID.ID = columnMethod.ID.GetID();
            this._edropType.ID = columnMethod.ColumnType.GetID();
            this._dblInnerDiameter.ID = columnMethod.Diameter.GetID();
            this._dblLength.ID = columnMethod.Length.GetID();
            this._dblFilmThickness.ID = columnMethod.Thickness.GetID();
            this._dblMaxTemp.ID = columnMethod.MaxTemp.GetID();
            this._dateActiveDate.ID = columnMethod.Date.GetID();
            this._txtComment.ID = columnMethod.Comment.GetID();
            this._gridOption.ID = columnMethod.Option.GetID();

            // event
            this._edropType.ValueChanged += this._edropType_ValueChanged;
        }

        /// <summary>
        /// Type変更時
        /// </summary>
        private void _edropType_ValueChanged(object sender, EventArgs e)
        {
            // 現在値
            string column = this._edropType.GetCurrentValue();

            // A value that is not a ColumnType name makes Enum.Parse throw, and the empty catch
            // leaves the panel as it was.
            try
            {
                // Capillary以外ならフィルム厚表示
                ColumnType type = (ColumnType)Enum.Parse(typeof(ColumnType), column);
                // Capillary hides the film-thickness panel, and any other type shows it.
                this._pnlFilmThickness.Visible = !(type == ColumnType.Capillary);
            }
            catch
            {
            }
        }

        //-----------------------------------------------------------------------
        /// <summary>
        /// 制御更新
        /// </summary>
        /// <param name="viewModelStruct">ビューモデル</param>
        public void UpdateUI(IViewModelStruct viewModelStruct)
        {
            // アクティブ日
            var findService = new ViewModelFindService();
            var metaData = findService.Find(this._dateActiveDate.ID, viewModelStruct);
            // When no metadata is found, the panel is hidden rather than left in its designer
            // state.
            this._pnlActiveDate.Visible = metaData != null ? metaData.Visible : false;

            // カラムオプション
            metaData = findService.Find(this._gridOption.ID, viewModelStruct);
            this._pnlOption.Visible = metaData != null ? metaData.Visible : false;
        }
    }
}
