/*
 * Shows one LC module's model name and serial number as a clickable row with a delete button,
 * bound to its LCModulesSummaryViewModel. A click anywhere on the row asks the view model to edit
 * the setting with this row as owner, and the delete button asks it to delete.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    internal partial class LCModulesSummaryView : UserControl
    {
        private LCModulesSummaryViewModel _viewModel;


        /// <summary>コンストラクタ</summary>
        public LCModulesSummaryView()
            : this(null)
        {
            //Designer時にBindingSourceに値を入れないとタイトルのみの表示となる。
            //下記は、Designer専用であり、実行される事は無い。
            this.bindingSourceLCModulesSummaryViewModel.DataSource = new LCModulesSummaryViewModel(null, null);
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="viewModel">ViewModel</param>
        public LCModulesSummaryView(LCModulesSummaryViewModel viewModel)
        {
            this.InitializeComponent();

            //スタイルを設定
            AppStyleProcedure.SetStyle(this);
            this.BackColor = Color.White;

            // The parameterless constructor comes through here with null, so only the design-time
            // data source is bound.
            if (viewModel == null) { return; }

            this._viewModel = viewModel;
            this.bindingSourceLCModulesSummaryViewModel.DataSource = this._viewModel;
        }

        //--------------------------- フォーム部品イベント定義 ---------------------------

        private void ModuleSummaryView_Click(object sender, EventArgs e)
        {
            // パネル全体
            this._viewModel.EditSetting(this);
        }

        private void ultraButtonDelete_Click(object sender, EventArgs e)
        {
            // 削除ボタン
            this._viewModel.Delete();
        }

        private void OnMouseEnter(object sender, EventArgs e)
        {
            // The labels and the delete button share these handlers, so the light grey highlight
            // follows the pointer across the whole row.
            this.BackColor = Color.FromArgb(226,226,226);
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            this.BackColor = Color.White;
        }
    }
}
