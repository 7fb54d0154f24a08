/*
 * Shows one PDA detector as a clickable panel whose module name and serial number labels are bound
 * through a BindingSource to a PDADetectorSettingsViewModel. SetViewModel swaps in the working
 * view model and subscribes to its PropertyChanged, so the delete button's visibility follows
 * DeleteButtonVisible. Clicking the panel or either label opens the edit dialog through
 * EditSetting, and the delete button calls DeletePDA. Entering or leaving any of these controls
 * switches the background color. Dispose unsubscribes from the view model.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// PDA検出器設定表示View
    /// </summary>
    class PDADetectorSettingsView : UserControl
    {
        private PDADetectorSettingsViewModel _viewModel;

        /// <summary>
        /// 初期化
        /// </summary>
        public PDADetectorSettingsView()
        {
            InitializeComponent();

            AppStyleProcedure.SetStyle(this);

            // A view model built without a model returns empty strings for ModelName and
            // SerialNumber, so the labels have a data source before SetViewModel is called.
            pDADetectorSettingsViewModelBindingSource.DataSource = new PDADetectorSettingsViewModel(null);
        }

        /// <summary>
        /// 各種モデル処理クラスのセット
        /// </summary>
        /// <param name="viewModel"></param>
        public void SetViewModel(PDADetectorSettingsViewModel viewModel)
        {
            _viewModel = viewModel;
            pDADetectorSettingsViewModelBindingSource.DataSource = _viewModel;

            // データ受信時の対応
            _viewModel.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_viewModel_PropertyChanged);
        }

        private void _viewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other property names are ignored here because the bound labels already react to
            // them.
            if (e.PropertyName == "DeleteButtonVisible")
            {
                ultraButtonDelete.Visible = _viewModel.DeleteButtonVisible;
            }
        }

        /// <summary>
        /// Viewクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PDADetectorSettingsView_Click(object sender, System.EventArgs e)
        {
            _viewModel.EditSetting();
        }

        /// <summary>
        /// マウスがEnter状態の時の背景色設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseEnter(object sender, EventArgs e)
        {
            // Moving from the panel onto a child control fires the panel's Leave and then the
            // child's Enter, so the highlight stays on while the pointer is anywhere inside.
            this.BackColor = Color.FromArgb(0xE2, 0xE2, 0xE2);
        }

        /// <summary>
        /// マウスがLeave状態の時の背景色設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseLeave(object sender, EventArgs e)
        {
            this.BackColor = Color.White;
        }

        /// <summary>
        /// 削除ボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraButtonDelete_Click(object sender, EventArgs e)
        {
            _viewModel.DeletePDA();
        }

        /// <summary>
        /// 後処理
        /// </summary>
        private void OnDispose()
        {
            // _viewModel is null when SetViewModel was never called, and then there is no handler
            // to detach.
            if (_viewModel != null)
            {
                // Removing a newly created delegate works because delegate equality compares the
                // target and the method.
                _viewModel.PropertyChanged -= new PropertyChangedEventHandler(_viewModel_PropertyChanged);
            }
        }

        /// <summary>
        /// 終了（後処理）
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Runs after base disposal, so the view model handler is detached last.
            OnDispose();
        }

        /// <summary>
        /// Creates the labels, grid and delete button, applies localized resources, and wires the
        /// click and mouse events. The BindingSource is first typed to PDADetectorSettingsViewModel
        /// so that the SerialNumber and ModelName bindings can be declared.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDADetectorSettingsView));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.ultraLabelSerialNumber = new Infragistics.Win.Misc.UltraLabel();
            this.pDADetectorSettingsViewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraLabelModuleName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraButtonDelete = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.pDADetectorSettingsViewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabelSerialNumber
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.ultraLabelSerialNumber.Appearance = appearance1;
            this.ultraLabelSerialNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pDADetectorSettingsViewModelBindingSource, "SerialNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraLabelSerialNumber, "ultraLabelSerialNumber");
            this.ultraLabelSerialNumber.Name = "ultraLabelSerialNumber";
            this.ultraLabelSerialNumber.Click += new EventHandler(PDADetectorSettingsView_Click);
            this.ultraLabelSerialNumber.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.ultraLabelSerialNumber.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // pDADetectorSettingsViewModelBindingSource
            // 
            this.pDADetectorSettingsViewModelBindingSource.DataSource = typeof(Calvetix.LCDriver.CompactVirtualMode.PDADetectorSettingsViewModel);
            // 
            // ultraLabelModuleName
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.ultraLabelModuleName.Appearance = appearance2;
            this.ultraLabelModuleName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.pDADetectorSettingsViewModelBindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraLabelModuleName, "ultraLabelModuleName");
            this.ultraLabelModuleName.Name = "ultraLabelModuleName";
            this.ultraLabelModuleName.Click += new EventHandler(PDADetectorSettingsView_Click);
            this.ultraLabelModuleName.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.ultraLabelModuleName.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // ultraGrid1
            // 
            resources.ApplyResources(this.ultraGrid1, "ultraGrid1");
            this.ultraGrid1.Name = "ultraGrid1";
            // 
            // ultraButtonDelete
            // 
            resources.ApplyResources(this.ultraButtonDelete, "ultraButtonDelete");
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            appearance3.Image = global::Calvetix.LCDriver.CompactVirtualMode.Properties.Resources.Delete_N;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraButtonDelete.Appearance = appearance3;
            this.ultraButtonDelete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.Image = global::Calvetix.LCDriver.CompactVirtualMode.Properties.Resources.Delete_Hot2;
            this.ultraButtonDelete.HotTrackAppearance = appearance5;
            this.ultraButtonDelete.ImageSize = new System.Drawing.Size(24, 24);
            this.ultraButtonDelete.Name = "ultraButtonDelete";
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            appearance4.Image = global::Calvetix.LCDriver.CompactVirtualMode.Properties.Resources.Delete_Hot3;
            this.ultraButtonDelete.PressedAppearance = appearance4;
            this.ultraButtonDelete.ShowFocusRect = false;
            this.ultraButtonDelete.ShowOutline = false;
            this.ultraButtonDelete.UseAppStyling = false;
            this.ultraButtonDelete.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonDelete.Click += new EventHandler(this.ultraButtonDelete_Click);
            this.ultraButtonDelete.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.ultraButtonDelete.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // PDADetectorSettingsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraButtonDelete);
            this.Controls.Add(this.ultraLabelSerialNumber);
            this.Controls.Add(this.ultraLabelModuleName);
            this.Controls.Add(this.ultraGrid1);
            this.Name = "PDADetectorSettingsView";
            this.Click += new EventHandler(PDADetectorSettingsView_Click);
            this.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.pDADetectorSettingsViewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel ultraLabelSerialNumber;
        private Infragistics.Win.Misc.UltraLabel ultraLabelModuleName;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private Infragistics.Win.Misc.UltraButton ultraButtonDelete;
        /// <summary>
        /// Replacing its DataSource rebinds both labels to the new view model at once.
        /// </summary>
        private BindingSource pDADetectorSettingsViewModelBindingSource;
    }
}
