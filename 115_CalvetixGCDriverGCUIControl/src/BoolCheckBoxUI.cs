/*
 * Shows one boolean view-model value as a labeled check box and keeps the two in step through
 * WinForms data binding. Initialize is reached from the view-model constructor or from
 * UpdateViewModel. It stores the model, builds the caption with UpdateLabelText, binds Checked to
 * Value and binds the control's ReadOnly and Enabled to the model, then copies the model's ID. The
 * caption is the model's display name or OverrideDisplayString, placed into DisplayNameFormat when
 * that is set.
 */
using System.Windows.Forms;
using Calvetix.GCGenericUI;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;


namespace Calvetix.GCDriver.GCUIControl
{
	/// <summary>
	/// BoolCheckBoxUI の概要の説明です。
	/// </summary>
	public class BoolCheckBoxUI : System.Windows.Forms.UserControl, IIDDataUIDesigner
	{
		private System.ComponentModel.IContainer components;

		private string _id = "";
		/// <summary>
		/// Null until Initialize runs; UpdateLabelText reads its DisplayName whenever the override
		/// is off.
		/// </summary>
		private IViewModelBool _viewModel = null;
		private bool _isReadOnly = false;
        private bool _useOverrideDisplayString = false;
        private string _displayNameFormat = string.Empty;
        private string _overrideDisplayString = string.Empty; 

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BoolCheckBoxUI()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
			ReadOnly = false;
		}

		/// <summary>
		///  コンストラクタ
		/// </summary>
		/// <param name="viewModel">ViewModelを指定する</param>
		public BoolCheckBoxUI(IViewModelBool viewModel) :  this()
		{
			Initialize(viewModel);
		}

        /// <summary>
        /// Builds the caption from the override string or the model's display name, inserted at {0}
        /// of DisplayNameFormat when the format is non-empty. Example: format "{0} on" with name
        /// "Heater" gives "Heater on". With the override off and no model set yet, reading
        /// DisplayName fails on the null field.
        /// </summary>
        private void UpdateLabelText()
        {
            var displayName = this._useOverrideDisplayString ? this._overrideDisplayString : this._viewModel.DisplayName;
            var text = 
				string.IsNullOrEmpty(this._displayNameFormat)
				? displayName
				: string.Format(this._displayNameFormat, displayName);
            this._checkBox.Text = text;
        }

		/// <summary>
		/// ViewModelを元にUIを初期化する
		/// </summary>
		/// <param name="viewModel">ViewModel</param>
		private void Initialize(IViewModelBool viewModel)
		{
			this._viewModel = viewModel;
			this.UpdateLabelText();

			// Formatting is enabled and the update mode is OnPropertyChanged, so each toggle of
			// Checked writes Value back at once rather than waiting for validation.
			Binding valueBinding = new Binding("Checked", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
			// Clearing first lets Initialize run again from UpdateViewModel, because WinForms
			// throws ArgumentException when the same property is bound twice.
			_checkBox.DataBindings.Clear();
			_checkBox.DataBindings.Add(valueBinding);

			this.DataBindings.Clear();
			this.DataBindings.Add("ReadOnly", _viewModel, "Readonly");
            this.DataBindings.Add("Enabled", _viewModel, "Enabled");

			_id = _viewModel.ID;
		}

        /// <summary>
        /// 表示名をフォーマットする文字列
        /// </summary>
        public string DisplayNameFormat
        {
            get{ return this._displayNameFormat;}
            // Setting the format does not redraw the caption; it takes effect at the next
            // Initialize or at a change of UseOverrideDisplayString.
            set{ this._displayNameFormat = value;}
        }

		#region IGCStateOptionAdapter メンバ
		/// <summary>
		/// IDを取得する
		/// </summary>
		public string ID
		{
			get{ return _id; }	
			set{_id = value;}
		}
		/// <summary>
		/// 表示文字列
		/// </summary>
        public string DisplayString
        {
            get
            {
                return this._checkBox.Text;
            }
            set
            {
                // Writes the caption directly and bypasses the format; the next UpdateLabelText
                // overwrites it.
                this._checkBox.Text = value;
            }
        }
		/// <summary>
		/// 読み取り専用プロパティ
		/// </summary>
		public bool ReadOnly
		{
			get { return this._isReadOnly; }
			set 
			{
				this._isReadOnly = value;
				// Read-only is shown by disabling the inner check box; the control-level Enabled
				// binding acts separately.
				this._checkBox.Enabled = !value;
 			}
		}
		#endregion

		/// <summary>
		/// モデルの更新
		/// </summary>
		/// <param name="viewModel"></param>
		public void UpdateViewModel(IViewModel viewModel)
		{
			var model = viewModel as IViewModelBool;
			// A model of the wrong type hides the control and keeps the earlier bindings and ID.
			if (model == null)
			{
				this.Visible = false;
				return;
			}
			this.Visible = true;
			Initialize(model);
		}

        public bool UseOverrideDisplayString
        {
            get { return this._useOverrideDisplayString; }
            set
            {
                // Only a real change rebuilds the caption.
                if (this._useOverrideDisplayString == value) return;
                this._useOverrideDisplayString = value;
                this.UpdateLabelText();
            }
        }

        public string OverrideDisplayString
        {
            get { return this._overrideDisplayString; }
            // Like DisplayNameFormat, new text here shows only after the caption is rebuilt, for
            // example by toggling UseOverrideDisplayString.
            set { this._overrideDisplayString = value; }
        }

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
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
            this._checkBox = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this._checkBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _checkBox
            // 
            this._checkBox.AutoSize = true;
            this._checkBox.Dock = System.Windows.Forms.DockStyle.Left;
            this._checkBox.Location = new System.Drawing.Point(0, 0);
            this._checkBox.Name = "_checkBox";
            this._checkBox.Size = new System.Drawing.Size(114, 22);
            this._checkBox.TabIndex = 2;
            this._checkBox.Text = "ultraCheckEditor1";
            // 
            // BoolCheckBoxUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._checkBox);
            this.Name = "BoolCheckBoxUI";
            this.Size = new System.Drawing.Size(450, 22);
            ((System.ComponentModel.ISupportInitialize)(this._checkBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
        private UltraCheckEditor _checkBox;
	}
}
