/*
 * Shows a boolean view-model value as a pair of option buttons between a caption label and a
 * settings button, and turns two user actions into events. Initialize copies the model's display
 * name, with a colon appended, and both choice texts. It binds the option set's Value to the
 * model's Value, binds the settings button's Enabled to that same Value, and binds the control's
 * ReadOnly and Enabled to the model. Clicking the button raises SettingClick, and a change of the
 * option set to true raises RadioTrue. UpdateViewModel reruns Initialize for a boolean model and
 * hides the control for any other kind.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.GCGenericUI;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GCUIControl
{
    /// <summary>
    /// Every child control is created in InitializeComponent, so the constructor calls it before
    /// anything reads the fields below.
    /// </summary>
    public class HS20ConfigOverlapUI : UserControl, IIDDataUIDesigner, IIDDataUI
    {
        private IContainer components = null;
        private UltraOptionSet _radioButton;
        private UltraLabel _label;
        private UltraButton _SetButton;

        /// <summary>
        /// ID
        /// </summary>
        private string _id = null;

        /// <summary>
        /// このUIが使用する ViewModel に対応したモデルクラスのインスタンス
        /// </summary>
        private IViewModelBool _viewModel = null;

        /// <summary>
        /// Backing field for ReadOnly; the getter returns this flag, not the option set's Enabled
        /// state.
        /// </summary>
        private bool _isReadOnly;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the label, option set and button out left to right in a single 24-pixel row. It
        /// also wires the option set's ValueChanged and the button's Click to the handlers at the
        /// end of the class.
        /// </summary>
        private void InitializeComponent()
        {
            ValueListItem valueListItem1 = new ValueListItem();
            ValueListItem valueListItem2 = new ValueListItem();
            this._radioButton = new UltraOptionSet();
            this._label = new UltraLabel();
            this._SetButton = new UltraButton();
            ((ISupportInitialize)(this._radioButton)).BeginInit();
            this.SuspendLayout();
            // 
            // _radioButton
            // 
            this._radioButton.BorderStyle = UIElementBorderStyle.None;
            valueListItem1.DataValue = true;
            valueListItem1.DisplayText = "True";
            valueListItem2.DataValue = false;
            valueListItem2.DisplayText = "False";
            this._radioButton.Items.AddRange(new ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._radioButton.Location = new System.Drawing.Point(140, 5);
            this._radioButton.Name = "_radioButton";
            this._radioButton.Size = new System.Drawing.Size(101, 18);
            this._radioButton.TabIndex = 2;
            this._radioButton.ValueChanged += new EventHandler(this._radioButton_ValueChanged);
            // 
            // _label
            // 
            this._label.Location = new System.Drawing.Point(0, 5);
            this._label.Name = "_label";
            this._label.Size = new System.Drawing.Size(134, 18);
            this._label.TabIndex = 3;
            this._label.Text = "オーバーラップ:";
            // 
            // _SetButton
            // 
            this._SetButton.Location = new System.Drawing.Point(261, 0);
            this._SetButton.Name = "_SetButton";
            this._SetButton.Size = new System.Drawing.Size(110, 23);
            this._SetButton.TabIndex = 4;
            this._SetButton.Text = "動作設定...";
            this._SetButton.Click += new EventHandler(this._SetButton_Click);
            // 
            // HS20ConfigOverlapUI
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._SetButton);
            this.Controls.Add(this._radioButton);
            this.Controls.Add(this._label);
            this.Name = "HS20ConfigOverlapUI";
            this.Size = new System.Drawing.Size(393, 24);
            ((ISupportInitialize)(this._radioButton)).EndInit();
            this.ResumeLayout(false);
        }

        public HS20ConfigOverlapUI()
        {
            // InitializeComponent must come first, because the ReadOnly setter writes to
            // _radioButton.
            this.InitializeComponent();

            // 初期化  
            this.ReadOnly = false;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="viewModel">ViewModel</param>
        public HS20ConfigOverlapUI(IViewModelBool viewModel)
            : this()
        {
            this.Initialize(viewModel);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="viewModel"></param>
        private void Initialize(IViewModelBool viewModel)
        {
            this._viewModel = viewModel;
            // The colon is added only here; setting DisplayString afterwards writes the text
            // exactly as given.
            this._label.Text = viewModel.DisplayName + ":";
            // Index 0 holds DataValue true and index 1 holds false, so the true text goes to the
            // first item.
            this._radioButton.Items[0].DisplayText = this._viewModel.TrueDisplayValue;
            this._radioButton.Items[1].DisplayText = this._viewModel.FalseDisplayValue;

            var valDataBinding = new Binding("Value", this._viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            // The button's Enabled follows the model's boolean Value, so the settings button can
            // be used only while true is selected.
            var EnableBinding = new Binding("Enabled", this._viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            // Each collection is cleared before the new binding is added, so repeated Initialize
            // calls replace bindings instead of adding a second one on the same property, which
            // WinForms rejects.
            this._radioButton.DataBindings.Clear();
            this._radioButton.DataBindings.Add(valDataBinding);
            this._SetButton.DataBindings.Clear();
            this._SetButton.DataBindings.Add(EnableBinding);


            // The control's own bindings are replaced as well, so ReadOnly and Enabled track only
            // the current model.
            this.DataBindings.Clear();
            this.DataBindings.Add("ReadOnly", this._viewModel, "Readonly");
            this.DataBindings.Add("Enabled", this._viewModel, "Enabled");

            this._id = viewModel.ID;
        }

        #region プロパティ
        /// <summary>  
        /// このUIインスタンスを一意に識別するためのID  
        /// </summary>  
        public string ID
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        /// <summary>  
        /// このUIの表示名  
        /// </summary>  
        public string DisplayString
        {
            set
            {
                this._label.Text = value;
            }
            get
            {
                return this._label.Text;
            }
        }
    
        /// <summary>        
        /// 読み取り専用か否かを取得・設定する。            
        /// </summary>        
        public bool ReadOnly
        {
            get
            {
                return this._isReadOnly;
            }
            set
            {
                this._isReadOnly = value;
                // Read-only disables only the option set; the settings button still follows its
                // own Enabled binding.
                this._radioButton.Enabled = !value;
            }
        }
        #endregion

        /// <summary>  
        /// 表示している ViewModel を更新する  
        /// </summary>  
        /// <param name="viewModel">置き換える ViewModel</param>  
        public void UpdateViewModel(IViewModel viewModel)
        {
            IViewModelBool vm = viewModel as IViewModelBool;
            // A model that is not boolean hides the control and leaves the earlier bindings in
            // place.
            if (vm == null)
            {
                this.Visible = false;
                return;
            }

            this.Visible = true;
            Initialize(vm);
        }

        /// <summary>        
        /// RadioTrueDisplayValue        
        /// </summary>        
        public string radioTrueDisplayText
        {
            get
            {
                return this._radioButton.Items[0].DisplayText;
            }
            set
            {
                this._radioButton.Items[0].DisplayText = value;
            }
        }

        /// <summary>        
        /// RadioFalseDisplayValue        
        /// </summary>        
        public string radioFalseDisplayText
        {
            get
            {
                return this._radioButton.Items[1].DisplayText;
            }
            set
            {
                this._radioButton.Items[1].DisplayText = value;
            }
        }
        public string setButtonDisplayText
        {
            get
            {
                return this._SetButton.Text;
            }
            set
            {
                this._SetButton.Text = value;
            }
        }

        /// <summary>
        /// Handlers receive this control as sender and null event arguments, so they must not read
        /// e.
        /// </summary>
        public delegate void SettingClickEventHandler(object sender, EventArgs e);
        /// <summary>
        /// 動作設定ボタンが押されたイベント
        /// </summary>
        public event SettingClickEventHandler SettingClick;
        private void _SetButton_Click(object sender, EventArgs e)
        {
            // The delegate is copied to a local first, so the null check and the call see the same
            // subscriber list.
            SettingClickEventHandler handler = this.SettingClick;
            if (handler != null) handler(this, null);
        }

        public delegate void RadioValueChangedToTrue(object sender, EventArgs e);
        public event RadioValueChangedToTrue RadioTrue;
        private void _radioButton_ValueChanged(object sender, EventArgs e)
        {
            // ValueChanged can fire when nothing is selected, and a null value is skipped before
            // the bool cast.
            if (this._radioButton.Value == null)
            {
                return;
            }
            // Only a change to true raises RadioTrue; a change to false raises no event.
            if ((bool)this._radioButton.Value)
            {
                RadioValueChangedToTrue handler = this.RadioTrue;
                if (handler != null) handler(this, null);
            }
        }
    }
}
