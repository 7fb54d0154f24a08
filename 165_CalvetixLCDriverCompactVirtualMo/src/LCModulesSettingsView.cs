/*
 * Lists the configured LC modules as one summary row each, with an add button centred below them.
 * SetModel wraps the module model in a view model and binds it. Whenever that view model reports a
 * ModuleInformations change, the rows are rebuilt, the button is moved under the table and the
 * control's height is refitted, so the list's space in its parent grows or shrinks with it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    internal partial class LCModulesSettingsView : UserControl
    {
        private IVirtualLCModulesConfigurationModel _model;
        private LCModulesSettingsViewModel _lCModulesSettingsViewModel;
        /// <summary>
        /// Rows created by AddSummaryViews, kept so they can be disposed on the next rebuild.
        /// </summary>
        private List<LCModulesSummaryView> _summaryViews;

        /// <summary>コンストラクタ</summary>
        public LCModulesSettingsView()
        {
            this.InitializeComponent();

            //Designer時にBindingSourceに値を入れないとタイトルのみの表示となる。
            //下記は、Designer専用であり、実行される事は無い。
            this.lCModulesSettingsViewModelBindingSource.DataSource = new LCModulesSettingsViewModel(null);


            //スタイルを設定
            AppStyleProcedure.SetStyle(this);
        }
        public void SetModel(IVirtualLCModulesConfigurationModel model)
        {
            this._model = model;

            this._summaryViews = new List<LCModulesSummaryView>();

            this._lCModulesSettingsViewModel = new LCModulesSettingsViewModel(model);
            this._lCModulesSettingsViewModel.PropertyChanged += this._lCModulesSettingsViewModel_PropertyChanged;

            this.lCModulesSettingsViewModelBindingSource.DataSource = this._lCModulesSettingsViewModel;
        }

        private void _lCModulesSettingsViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other property changes are left to data binding; only a new module list affects
            // layout.
            if (e.PropertyName != "ModuleInformations"){ return; }

            this.AddSummaryViews();

            this.RelocateAddButton();

            // Height ends 10 pixels below the add button; for example, a button at Y 130 with
            // height 30 gives a height of 170.
            this.Size = new Size(this.Width, this.ultraButtonAdd.Location.Y + this.ultraButtonAdd.Height+10);
        }

        private void RelocateAddButton()
        {
            // Centres the button horizontally using integer division: a panel width of 290 and a
            // button width of 30 give X = 145 - 15 = 130. Y sits 30 pixels below the table's
            // height.
            var posX = this.ultraPanel.Width / 2 - this.ultraButtonAdd.Width / 2;
            this.ultraButtonAdd.Location = new Point(posX, this.tableLayoutPanelLCModules.Height + 30);
        }

        private void AddSummaryViews()
        {
            // Old rows are removed from the table first and then disposed, so no disposed control
            // stays in the layout.
            this.tableLayoutPanelLCModules.Controls.Clear();

            this._summaryViews.ForEach(delegate(LCModulesSummaryView item) { item.Dispose(); });
            this._summaryViews.Clear();

            foreach (var moduleInformation in this._lCModulesSettingsViewModel.ModuleInformations)
            {
                var view = new LCModulesSummaryView(new LCModulesSummaryViewModel(this._model, moduleInformation));
                view.Anchor = AnchorStyles.Left | AnchorStyles.Right;

                this._summaryViews.Add(view);
                this.tableLayoutPanelLCModules.Controls.Add(view);
            }
        }

        //--------------------------- フォーム部品イベント定義 ---------------------------

        private void ultraButtonAdd_Click(object sender, EventArgs e)
        {
            var moduleConfigurationView = new LCModuleConfigurationView(new LCModuleConfigurationViewModel(this._model, null), false);
            moduleConfigurationView.ShowDialog(this);
        }

        private void ultraPanel_SizeChanged(object sender, EventArgs e)
        {
            this.RelocateAddButton();
        }
    }
}
