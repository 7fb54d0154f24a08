/*
 * Edits a string view-model value in a text editor beside a caption label, and shows an error icon
 * when a binding pass does not succeed. Initialize sets the caption to the model's display name
 * plus a colon and binds the control's ReadOnly and Enabled to the model. It then binds the
 * editor's Text to Value with a BindingComplete handler and copies the ID. Each binding pass runs
 * that handler, which may raise the model's error flag and sets or clears the error provider's
 * message on the editor.
 */
using System;
using System.Windows.Forms;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.SupportedDevices;

namespace Calvetix.GCDriver.GCUIControl
{
	/// <summary>
	/// StringUI(グラフィカルに定義します)
	/// GCデータに依存しないデータ型(string)に対するUIです。
	/// </summary>
	public class StringUI : System.Windows.Forms.UserControl, IIDDataUIDesigner
	{
		private System.ComponentModel.IContainer components;

		private string _id = "";
		/// <summary>
		/// Set by Initialize and read by the BindingComplete handler.
		/// </summary>
		private IViewModelString _viewModel = null;
		/// <summary>
		/// コンストラクター
		/// </summary>
		public StringUI()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
			ReadOnly = false;
		}

		/// <summary>
		///  コンストラクタ
		/// </summary>
		/// <param name="viewModel">ViewModelを指定する</param>
		public StringUI(IViewModelString viewModel) :  this()
		{
			Initialize(viewModel);
		}
		/// <summary>
		/// ViewModelを元にUIを初期化します。
		/// </summary>
		/// <param name="viewModel">ViewModel</param>
		private void Initialize(IViewModelString viewModel)
		{
			this._viewModel = viewModel;

			// Example: display name "Column" gives "Column:".
			this._lbKey.Text = viewModel.DisplayName + ":";

			this.DataBindings.Clear();
			this.DataBindings.Add("ReadOnly", _viewModel, "Readonly");
			this.DataBindings.Add("Enabled", _viewModel, "Enabled");
			Binding valueBinding = new Binding("Text", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
			// The handler sets InErrorState only when the model is enabled and not already in
			// error, so it raises the flag but never clears it. An Exception result shows the
			// model's range text. Any other result, success included, shows e.ErrorText, and an
			// empty string removes the icon.
			valueBinding.BindingComplete += new BindingCompleteEventHandler(valueBinding_BindingComplete);
			_txValue.DataBindings.Clear();
			_txValue.DataBindings.Add(valueBinding);

			_id = _viewModel.ID;
		}

		/// <summary>
		/// データバインディングに依存し、不正なエラー状態の場合にエラープロバイダにエラーを設定します
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void valueBinding_BindingComplete(object sender, BindingCompleteEventArgs e)
		{
			// バリデーションを行う
			if (!_viewModel.InErrorState && _viewModel.Enabled)
				_viewModel.InErrorState = !(e.BindingCompleteState == BindingCompleteState.Success);

			// バインディングが失敗した場合の原因に応じてメッセージを変更する
			var message = e.BindingCompleteState == BindingCompleteState.Exception
						  ? _viewModel.GetRangeDisplayInfo()
						  : e.ErrorText;

			// エラー表示を切り替える
			_errorProvider.SetError(e.Binding.Control, message);
		}

		/// <summary>
		/// IDを取得する
		/// </summary>
		public string ID
		{
			get{ return _id; }
			set{_id = value;}
		}
		/// <summary>
		/// 表示文字列を取得・設定する
		/// </summary>
		public string DisplayString
		{
			get{ return this._lbKey.Text; }
			// Writes the caption directly; the next Initialize replaces it with the display name
			// and colon.
			set{ this._lbKey.Text = value; }
		}
		/// <summary>
		/// 読み取り専用プロパティ
		/// </summary>
		public bool ReadOnly
		{
			get { return this._txValue.ReadOnly; }
			// Delegates to the editor, so both the constructor's ReadOnly = false and the model's
			// Readonly binding act on it.
			set { this._txValue.ReadOnly = value; }
		}
		/// <summary>
		/// モデルの更新
		/// </summary>
		/// <param name="viewModel"></param>
		public void UpdateViewModel(IViewModel viewModel)
		{
			var model = viewModel as IViewModelString;
			// A model that is not a string model hides the control and leaves the earlier bindings
			// in place.
			if (model == null)
			{
				this.Visible = false;
				return;
			}
			this.Visible = true;
			Initialize(model);
		}

		public int LabelWidth
		{
			get { return this._lbKey.Width; }
			// The label and editor both dock left, so widening the label pushes the editor to the
			// right.
			set { this._lbKey.Width = value; }
		}

		public int TextBoxWidth
		{
			get { return this._txValue.Width; }
			set { this._txValue.Width = value; }
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// This disposes the error provider, which InitializeComponent registers in
				// components.
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナの生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。この部分のコードを変更すると、
		/// コード エディタで変更した内容が失われることがあります。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._txValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._lbKey = new Infragistics.Win.Misc.UltraLabel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._txValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _txValue
            // 
            this._txValue.Dock = System.Windows.Forms.DockStyle.Left;
            this._txValue.Location = new System.Drawing.Point(140, 0);
            this._txValue.Name = "_txValue";
            this._txValue.Size = new System.Drawing.Size(100, 21);
            this._txValue.TabIndex = 1;
            // 
            // _lbKey
            // 
            appearance1.TextVAlignAsString = "Middle";
            this._lbKey.Appearance = appearance1;
            this._lbKey.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbKey.Location = new System.Drawing.Point(0, 0);
            this._lbKey.Name = "_lbKey";
            this._lbKey.Size = new System.Drawing.Size(140, 22);
            this._lbKey.TabIndex = 2;
            this._lbKey.Text = "lbKey";
            // 
            // errorProvider
            // 
            this._errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this._errorProvider.ContainerControl = this;
            // 
            // StringUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._txValue);
            this.Controls.Add(this._lbKey);
            this.Name = "StringUI";
            this.Size = new System.Drawing.Size(277, 22);
            ((System.ComponentModel.ISupportInitialize)(this._txValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _txValue;
        private Infragistics.Win.Misc.UltraLabel _lbKey;
        /// <summary>
        /// Uses this control as its container and shows the icon beside the editor.
        /// </summary>
        private System.Windows.Forms.ErrorProvider _errorProvider;
	}
}
