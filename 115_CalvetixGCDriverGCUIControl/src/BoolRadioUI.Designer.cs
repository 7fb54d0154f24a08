using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GCUIControl
{
	public class BoolRadioUI : UserControl
		, Calvetix.GCGenericUI.IIDDataUIDesigner
		, Calvetix.GCGenericUI.IIDDataUI
	{

		#region プロパティ定義

        private string _id;
        private IViewModelBool _viewModel;
        private bool _isReadOnly;

		#endregion

        public BoolRadioUI()
        {
            InitializeComponent();
            this.ReadOnly = false;
        }

        public BoolRadioUI(IViewModelBool viewModel) : this()
        {
            Initialize(viewModel);
        }

        private void Initialize(IViewModelBool viewModel)
        {
            _viewModel = viewModel;
            this._label.Text = viewModel.DisplayName + ":";
            this._radioButton.Items[0].DisplayText = _viewModel.TrueDisplayValue;
            this._radioButton.Items[1].DisplayText = _viewModel.FalseDisplayValue;
            var valueBinding = new Binding("Value", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            this._radioButton.DataBindings.Clear();
            this._radioButton.DataBindings.Add(valueBinding);
            this.DataBindings.Clear();
            this.DataBindings.Add("ReadOnly", _viewModel, "Readonly");
            this.DataBindings.Add("Enabled", _viewModel, "Enabled");
            _id = _viewModel.ID;
        }

        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string DisplayString
        {
            get { return this._label.Text; }
            set { this._label.Text = value; }
        }

        public bool ReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                _isReadOnly = value;
                this._radioButton.Enabled = !value;
            }
        }

        public void UpdateViewModel(IViewModel viewModel)
        {
            var boolViewModel = viewModel as IViewModelBool;
            if (boolViewModel == null)
            {
                this.Visible = false;
                return;
            }
            this.Visible = true;
            Initialize(boolViewModel);
        }

        public int LabelWidth
        {
            get { return this._label.Width; }
            set { this._label.Width = value; }
        }

        public string RadioTrueDisplayText
        {
            get { return this._radioButton.Items[0].DisplayText; }
            set { this._radioButton.Items[0].DisplayText = value; }
        }

        public string RadioFalseDisplayText
        {
            get { return this._radioButton.Items[1].DisplayText; }
            set { this._radioButton.Items[1].DisplayText = value; }
        }

        #region 必要なフィールド

        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _radioButton;
        private Infragistics.Win.Misc.UltraLabel _label;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;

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
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._radioButton = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._label = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            ((System.ComponentModel.ISupportInitialize)(this._radioButton)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _radioButton
            // 
            this._radioButton.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            valueListItem3.DataValue = true;
            valueListItem3.DisplayText = "Yes";
            valueListItem4.DataValue = false;
            valueListItem4.DisplayText = "No";
            this._radioButton.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this._radioButton.Location = new System.Drawing.Point(6, 4);
            this._radioButton.Name = "_radioButton";
            this._radioButton.Size = new System.Drawing.Size(179, 15);
            this._radioButton.TabIndex = 5;
            // 
            // _label
            // 
            appearance5.TextVAlignAsString = "Middle";
            this._label.Appearance = appearance5;
            this._label.Dock = System.Windows.Forms.DockStyle.Left;
            this._label.Location = new System.Drawing.Point(0, 0);
            this._label.Name = "_label";
            this._label.Size = new System.Drawing.Size(140, 22);
            this._label.TabIndex = 15;
            this._label.Text = "lbKey";
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this._radioButton);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraPanel1.Location = new System.Drawing.Point(140, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(187, 22);
            this.ultraPanel1.TabIndex = 16;
            // 
            // BoolRadioUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this._label);
            this.Name = "BoolRadioUI";
            this.Size = new System.Drawing.Size(350, 22);
            ((System.ComponentModel.ISupportInitialize)(this._radioButton)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
