/*
 * A borderless WinForms dialog for editing PDA detector settings: a model choice, an IP address
 * and a list of detail rows. The fixed fields are bound through a BindingSource to the view model.
 * Model ID and IP address are pushed on each property change, and their Enabled state follows
 * SettingsEnable. The detail rows are rebuilt whenever the view model reports a change to
 * DetailDataList, and the form height grows to fit them. OK first has each row write back its
 * values with GetData, then calls EditCompleted, then closes with DialogResult.OK.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// PDA検出器の設定編集View
    /// </summary>
    internal class PDADetectorSettingsEditView : Form
    {
        private PDADetectorSettingsEditViewModel _viewModel;
        /// <summary>
        /// Height of the form as designed, before any detail rows are added; every resize is
        /// computed from this base.
        /// </summary>
        private int _originalHeight;
        /// <summary>
        /// Detail row controls currently shown, kept so they can be disposed on rebuild and read
        /// back on OK.
        /// </summary>
        private List<DetailSettingUI> _uiList;

        private IContainer components;
        private Infragistics.Win.Misc.UltraLabel ultraLabelModel;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorModels;
        private TableLayoutPanel tableLayoutPanelModuleSettings;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private BindingSource pDADetectorSettingsEditViewModelBindingSource;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit ultraMaskedEditIPAddress;
        private Infragistics.Win.Misc.UltraLabel ultraLabelIPAddress;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PDADetectorSettingsEditView(PDADetectorSettingsEditViewModel viewModel)
        {
            _viewModel = viewModel;

            InitializeComponent();
            // Captured right after InitializeComponent and before rows exist, so repeated rebuilds
            // do not keep adding to the height.
            _originalHeight = Height;
            AppStyleProcedure.SetStyle(this);

            _uiList = new List<DetailSettingUI>();

            InitializeModelTypesCombo();
            InitializeDetailDataListView();

            // Lets a replaced DetailDataList in the view model rebuild the rows while the dialog
            // is open.
            _viewModel.PropertyChanged += _viewModel_PropertyChanged;

            pDADetectorSettingsEditViewModelBindingSource.DataSource = _viewModel;
        }

        /// <summary>
        /// モデルタイプコンボを初期化
        /// </summary>
        private void InitializeModelTypesCombo()
        {
            ultraComboEditorModels.DataSource = _viewModel.ModelTypes;
            ultraComboEditorModels.DisplayMember = "Text";
            ultraComboEditorModels.ValueMember = "ID";
        }

        /// <summary>
        /// 詳細データリストビューを初期化
        /// </summary>
        private void InitializeDetailDataListView()
        {
            SuspendLayout();

            // Clearing the panel only detaches the old rows, so they are disposed explicitly
            // below.
            tableLayoutPanelModuleSettings.Controls.Clear();
            _uiList.ForEach(item =>
            {
                item.Dispose();
            });
            _uiList.Clear();

            foreach (DetailDataBase item in _viewModel.DetailDataList)
            {
                var ui = DetailSettingUI.Create(item);
                tableLayoutPanelModuleSettings.Controls.Add(ui);
                _uiList.Add(ui);
            }
            AppStyleProcedure.SetStyle(this);

            // For example, three rows of 40 px with an original height of 200 give 120 + 200 + 10
            // = 330.
            var height = _uiList.Sum(ui => ui.Height) +
                _originalHeight + 10;
            Size = new Size(Width, height);
            ResumeLayout();
        }

        /// <summary>
        /// プロパティ変更ハンドラ
        /// </summary>
        void _viewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "DetailDataList")
            {
                InitializeDetailDataListView();
            }
        }

        /// <summary>
        /// OKボタンクリックハンドラ
        /// </summary>
        private void ultraButtonOK_Click(object sender, System.EventArgs e)
        {
            // Rows are read back before EditCompleted, so the view model sees the final edited
            // values.
            _uiList.ForEach(item =>
            {
                item.GetData();
            });
            _viewModel.EditCompleted();

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Cancelボタンクリックハンドラ
        /// </summary>
        private void ultraButtonCancel_Click(object sender, System.EventArgs e)
        {
            // Closes without GetData or EditCompleted, so row edits are not read back; the
            // designer sets this button's DialogResult to Cancel.
            Close();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDADetectorSettingsEditView));
            this.ultraLabelModel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorModels = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.pDADetectorSettingsEditViewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanelModuleSettings = new System.Windows.Forms.TableLayoutPanel();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraMaskedEditIPAddress = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ultraLabelIPAddress = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorModels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pDADetectorSettingsEditViewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabelModel
            // 
            resources.ApplyResources(this.ultraLabelModel, "ultraLabelModel");
            this.ultraLabelModel.Name = "ultraLabelModel";
            // 
            // ultraComboEditorModels
            // 
            this.ultraComboEditorModels.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.pDADetectorSettingsEditViewModelBindingSource, "ModelID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraComboEditorModels.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pDADetectorSettingsEditViewModelBindingSource, "SettingsEnable", true));
            this.ultraComboEditorModels.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ultraComboEditorModels, "ultraComboEditorModels");
            this.ultraComboEditorModels.Name = "ultraComboEditorModels";
            // 
            // tableLayoutPanelModuleSettings
            // 
            resources.ApplyResources(this.tableLayoutPanelModuleSettings, "tableLayoutPanelModuleSettings");
            this.tableLayoutPanelModuleSettings.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pDADetectorSettingsEditViewModelBindingSource, "SettingsEnable", true));
            this.tableLayoutPanelModuleSettings.Name = "tableLayoutPanelModuleSettings";
            // 
            // ultraButtonCancel
            // 
            resources.ApplyResources(this.ultraButtonCancel, "ultraButtonCancel");
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.ShowFocusRect = false;
            // 
            // ultraButtonOK
            // 
            resources.ApplyResources(this.ultraButtonOK, "ultraButtonOK");
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.ShowFocusRect = false;
            this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            // 
            // ultraMaskedEditIPAddress
            // 
            this.ultraMaskedEditIPAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pDADetectorSettingsEditViewModelBindingSource, "IPAddress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraMaskedEditIPAddress.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pDADetectorSettingsEditViewModelBindingSource, "SettingsEnable", true));
            this.ultraMaskedEditIPAddress.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiteralsWithPadding;
            this.ultraMaskedEditIPAddress.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.UseSpecifiedMask;
            this.ultraMaskedEditIPAddress.InputMask = "nnn\\.nnn\\.nnn\\.nnn";
            resources.ApplyResources(this.ultraMaskedEditIPAddress, "ultraMaskedEditIPAddress");
            this.ultraMaskedEditIPAddress.Name = "ultraMaskedEditIPAddress";
            this.ultraMaskedEditIPAddress.PromptChar = ' ';
            // 
            // ultraLabelIPAddress
            // 
            resources.ApplyResources(this.ultraLabelIPAddress, "ultraLabelIPAddress");
            this.ultraLabelIPAddress.Name = "ultraLabelIPAddress";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraMaskedEditIPAddress);
            this.ultraGroupBox1.Controls.Add(this.ultraLabelIPAddress);
            this.ultraGroupBox1.Controls.Add(this.ultraButtonOK);
            this.ultraGroupBox1.Controls.Add(this.ultraLabelModel);
            this.ultraGroupBox1.Controls.Add(this.ultraButtonCancel);
            this.ultraGroupBox1.Controls.Add(this.ultraComboEditorModels);
            this.ultraGroupBox1.Controls.Add(this.tableLayoutPanelModuleSettings);
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // PDADetectorSettingsEditView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PDADetectorSettingsEditView";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorModels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pDADetectorSettingsEditViewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
