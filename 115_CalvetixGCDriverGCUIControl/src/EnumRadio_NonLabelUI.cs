/*
 * Presents a string view-model value as a set of radio options whose choices arrive from the model
 * at run time. Initialize stores the model and, when the model also implements
 * IViewModelPossibleString, registers this control with it through SetRangeUpdatableUI. It then
 * binds the option set's Value to the model's Value and the control's ReadOnly to the model's
 * Readonly flag, and copies the ID. The model then supplies choices through UpdateRange as
 * key/value pairs: keys are what gets stored and values are what the user reads.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using Calvetix.GCGenericUI;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.GCDriver.GCUIControl
{
	/// <summary>
	/// EnumRadio_NonLabelUI の概要の説明です。
	/// </summary>
	public class EnumRadio_NonLabelUI : System.Windows.Forms.UserControl, IIDDataUIDesigner, IPossibleStringUIRangeUpdate
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private string _id = "";
		private IViewModelString _viewModel = null;
		private bool _isReadOnly = false;
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public EnumRadio_NonLabelUI()
		{
			// この呼び出しは、Windows フォーム デザイナで必要です。
			InitializeComponent();
			ReadOnly = false;
		}

		/// <summary>
		///  コンストラクタ
		/// </summary>
		/// <param name="viewModel">ViewModelを指定する</param>
		public EnumRadio_NonLabelUI(IViewModelString viewModel) :  this()
		{
			Initialize(viewModel);
		}

		/// <summary>
		/// ViewModelを元にUIを初期化する
		/// </summary>
		/// <param name="viewModel">ViewModel</param>
		private void Initialize(IViewModelString viewModel)
		{
			this._viewModel = viewModel;

			IViewModelPossibleString pViewModel = viewModel as IViewModelPossibleString;
			if (pViewModel != null) 
			{
				// Registration lets the model push its list of choices by calling UpdateRange. A
				// plain string model never does this, so the designer's two placeholder items
				// stay.
				pViewModel.SetRangeUpdatableUI(this);
			}

			// Changing the selection writes the selected key to the model right away.
			Binding valueBinding = new Binding("Value", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
			this._radioButton.DataBindings.Clear();
			this._radioButton.DataBindings.Add(valueBinding);

            this.DataBindings.Clear();
            // Only ReadOnly is bound at control level here; Enabled is not tied to the model.
            this.DataBindings.Add("ReadOnly", _viewModel, "Readonly");

			_id = _viewModel.ID;
		}
		/// <summary>
		/// IDを取得する
		/// </summary>
		public string ID
		{
			get{ return _id; }	
			set{_id = value;}
		}
		#region IGCStateOptionAdapter メンバ
		/// <summary>
		/// 表示文字列
		/// </summary>
        public string DisplayString { get; set; }
		/// <summary>
		/// 読み取り専用プロパティ
		/// </summary>
		public bool ReadOnly
		{
			get { return this._isReadOnly; }
			set 
			{
				this._isReadOnly = value;
                // Read-only disables the whole option set.
                this._radioButton.Enabled = !value;
 			}
		}
		#endregion

		/// <summary>
		/// モデルの更新
		/// </summary>
		/// <param name="viewModel"></param>
		public void UpdateViewModel(IViewModel viewModel)
		{
			var model = viewModel as IViewModelString;
			// A model that is not a string model hides the control and leaves the earlier bindings
			// and ID in place.
			if (model == null)
			{
				this.Visible = false;
				return;
			}
			this.Visible = true;
			Initialize(model);
		}
		/// <summary>
		/// 列挙の値を更新する(すべて文字列で定義されています。)
		/// </summary>
		/// <param name="rangeTable"></param>
		public void UpdateRange(List<KeyValuePair<string, string>> rangeTable)
		{
			// Each pair becomes one option: Key is the value bound to the model and Value is the
			// shown text. For example, ("H", "High") displays High and writes "H".
			this._radioButton.DataSource = rangeTable;
			this._radioButton.ValueMember = "Key";
			this._radioButton.DisplayMember = "Value";
		}

		/// <summary>
		/// 縦方向のスペース
		/// </summary>
		public int radioVerticalSpace
		{
			get
			{
				// Gap between options, which the designer sets to 10.
				return _radioButton.ItemSpacingVertical;
			}
			set
			{
				_radioButton.ItemSpacingVertical = value;
			}
		}

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.ValueListItem valueListItem0 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            this._radioButton = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            ((System.ComponentModel.ISupportInitialize)(this._radioButton)).BeginInit();
            this.SuspendLayout();
            // 
            // _radioButton
            // 
            this._radioButton.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._radioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            valueListItem0.DataValue = "ValueListItem0";
            valueListItem0.DisplayText = "ValueListItem0";
            valueListItem1.DataValue = "ValueListItem1";
            valueListItem1.DisplayText = "ValueListItem1";
            this._radioButton.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem0,
            valueListItem1});
            this._radioButton.ItemSpacingVertical = 10;
            this._radioButton.Location = new System.Drawing.Point(0, 0);
            this._radioButton.Name = "_radioButton";
            this._radioButton.Size = new System.Drawing.Size(295, 128);
            this._radioButton.TabIndex = 0;
            // 
            // EnumRadio_NonLabelUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._radioButton);
            this.Name = "EnumRadio_NonLabelUI";
            this.Size = new System.Drawing.Size(295, 128);
            ((System.ComponentModel.ISupportInitialize)(this._radioButton)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
        private UltraOptionSet _radioButton;
	}
}
