using System.Windows.Forms;
namespace Calvetix.GCDriver.GCUIControl
{
	public class DoubleUIHideValueOnDisable : UserControl
		, Calvetix.GCGenericUI.IIDDataUIDesigner
		, IIDDataUIValueChanged
		, Calvetix.GCGenericUI.IIDDataUI
	{

        bool _isEnabled = true;
        readonly int ORIGINAL_SPACE_LENGTH = 5;
		public bool UIEnabled
		{
			get
			{
				return _isEnabled;
			}
			set
			{
				_isEnabled = value;
				this.Enabled = _isEnabled;
				this.space.Width = _isEnabled ? ORIGINAL_SPACE_LENGTH : _txValue.Width + ORIGINAL_SPACE_LENGTH;
				this._txValueDisabled.Visible = !_isEnabled;
				this._txValue.Visible = _isEnabled;
			}
		}

		#region 必要なフィールド

		/// <summary>
		/// 必要なデザイナ変数
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._txValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._lbKey = new Infragistics.Win.Misc.UltraLabel();
            this._lbUnit = new Infragistics.Win.Misc.UltraLabel();
            this.space = new Infragistics.Win.Misc.UltraLabel();
            this._txValueDisabled = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._txValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._txValueDisabled)).BeginInit();
            this.SuspendLayout();
            // 
            // _errorProvider
            // 
            this._errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this._errorProvider.ContainerControl = this;
            // 
            // _txValue
            // 
            appearance3.TextHAlignAsString = "Right";
            this._txValue.Appearance = appearance3;
            this._txValue.Dock = System.Windows.Forms.DockStyle.Left;
            this._txValue.Location = new System.Drawing.Point(140, 0);
            this._txValue.Name = "_txValue";
            this._txValue.Size = new System.Drawing.Size(100, 21);
            this._txValue.TabIndex = 10;
            // 
            // _lbKey
            // 
            appearance2.TextVAlignAsString = "Middle";
            this._lbKey.Appearance = appearance2;
            this._lbKey.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbKey.Location = new System.Drawing.Point(0, 0);
            this._lbKey.Name = "_lbKey";
            this._lbKey.Size = new System.Drawing.Size(140, 22);
            this._lbKey.TabIndex = 11;
            this._lbKey.Text = "lbKey";
            // 
            // _lbUnit
            // 
            appearance1.TextVAlignAsString = "Middle";
            this._lbUnit.Appearance = appearance1;
            this._lbUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbUnit.Location = new System.Drawing.Point(245, 0);
            this._lbUnit.Name = "_lbUnit";
            this._lbUnit.Size = new System.Drawing.Size(72, 22);
            this._lbUnit.TabIndex = 12;
            this._lbUnit.Text = "lbUnit";
            // 
            // space
            // 
            appearance4.TextVAlignAsString = "Middle";
            this.space.Appearance = appearance4;
            this.space.Dock = System.Windows.Forms.DockStyle.Left;
            this.space.Location = new System.Drawing.Point(240, 0);
            this.space.Name = "space";
            this.space.Size = new System.Drawing.Size(5, 22);
            this.space.TabIndex = 13;
            // 
            // _txValueDisabled
            // 
            this._txValueDisabled.Location = new System.Drawing.Point(140, 0);
            this._txValueDisabled.Name = "_txValueDisabled";
            this._txValueDisabled.ReadOnly = true;
            this._txValueDisabled.Size = new System.Drawing.Size(100, 21);
            this._txValueDisabled.TabIndex = 14;
            // 
            // DoubleUIHideValueOnDisable
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._txValueDisabled);
            this.Controls.Add(this._lbUnit);
            this.Controls.Add(this.space);
            this.Controls.Add(this._txValue);
            this.Controls.Add(this._lbKey);
            this.Name = "DoubleUIHideValueOnDisable";
            this.Size = new System.Drawing.Size(300, 22);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._txValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._txValueDisabled)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _txValue;
        private Infragistics.Win.Misc.UltraLabel _lbKey;
        private Infragistics.Win.Misc.UltraLabel _lbUnit;
        private Infragistics.Win.Misc.UltraLabel space;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _txValueDisabled;

        private string _id;
        private Calvetix.GCGenericUI.IViewModelDouble _viewModel;

		public event OnUIValueChangedEventHandler UIValueChanged;

        public DoubleUIHideValueOnDisable()
        {
            InitializeComponent();
            this.ReadOnly = false;
        }

        public DoubleUIHideValueOnDisable(Calvetix.GCGenericUI.IViewModelDouble viewModel) : this()
        {
            Initialize(viewModel);
        }

        private void Initialize(Calvetix.GCGenericUI.IViewModelDouble viewModel)
        {
            _viewModel = viewModel;
            this._lbKey.Text = viewModel.DisplayName + ":";
            var valueBinding = new Binding("Text", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            valueBinding.BindingComplete += new BindingCompleteEventHandler(valueBinding_BindingComplete);
            this._txValue.DataBindings.Clear();
            this._txValue.DataBindings.Add(valueBinding);
            this._txValue.DataFilter = new DoubleDataFilter(viewModel);
            this.DataBindings.Clear();
            this.DataBindings.Add("ReadOnly", _viewModel, "Readonly");
            this.DataBindings.Add("UIEnabled", _viewModel, "Enabled");
            Calvetix.GCGenericUI.IViewModelUnit unitViewModel = viewModel;
            this._lbUnit.Text = unitViewModel != null ? unitViewModel.Unit : string.Empty;
            _id = viewModel.ID;
            this._txValueDisabled.Top = this._txValue.Top;
            this._txValueDisabled.Left = this._txValue.Left;
            this._txValueDisabled.Width = this._txValue.Width;
        }

        private void valueBinding_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (!_viewModel.InErrorState && _viewModel.Enabled)
            {
                _viewModel.InErrorState = !(e.BindingCompleteState == BindingCompleteState.Success);
            }
            string errorText = e.BindingCompleteState != BindingCompleteState.Exception ? e.ErrorText : _viewModel.GetRangeDisplayInfo();
            _errorProvider.SetError(e.Binding.Control, errorText);
            if (UIValueChanged != null)
            {
                var args = new OnUIValueChangedEventArgs();
                args.ErrorText = errorText;
                args.ID = _id;
                args.TabOrder = this.TabIndex;
                UIValueChanged(this, args);
            }
        }

        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string DisplayString
        {
            get { return this._lbKey.Text; }
            set { this._lbKey.Text = value; }
        }

        public bool ReadOnly
        {
            get { return this._txValue.ReadOnly; }
            set { this._txValue.ReadOnly = value; }
        }

        public void UpdateViewModel(Calvetix.GCGenericUI.IViewModel viewModel)
        {
            var doubleViewModel = viewModel as Calvetix.GCGenericUI.IViewModelDouble;
            if (doubleViewModel == null)
            {
                this.Visible = false;
                return;
            }
            this.Visible = true;
            Initialize(doubleViewModel);
        }

        public int LabelWidth
        {
            get { return this._lbKey.Width; }
            set { this._lbKey.Width = value; }
        }

        public int TextBoxWidth
        {
            get { return this._txValue.Width; }
            set { this._txValue.Width = value; }
        }
	}
}
