/*
 * Labelled single-line field that shows a string view model's value and edits it only through a
 * drop-down button that opens InputTextForm, since the editor itself is read-only. The view model
 * comes from the constructor or from UpdateViewModel; both go through Initialize, which sets the
 * label from the display name, binds Enabled, ReadOnly and the text to the model, and copies its
 * ID. The ReadOnly property shows or hides the edit button, so a read-only model leaves only the
 * displayed value.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GC2030UI.Method.UIControl;

namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
    /// <summary>
    /// シングルラインテキスト
    /// </summary>
    public partial class SingleLineTextUI : UserControl, IIDDataUIDesigner, IIDDataUI
    {
        #region 定数・メンバー変数定義

        /// <summary>
        /// Copied from the view model in Initialize, but can be overwritten through ID afterwards.
        /// </summary>
        private string _id;

        #endregion

        #region 定数・メンバー変数定義

        private IViewModelString _stringVM;
        private bool _isReadOnly;
        #endregion

        #region コンストラクタ 

        /// <summary>
        /// 指定なしコンストラクタ
        /// </summary>
        public SingleLineTextUI()
        {
            InitializeComponent();

            // Goes through the setter so the designer-added edit button starts visible.
            this.ReadOnly = false;
        }

        /// <summary>
        /// 文字列ビューモデル指定コンストラクタ
        /// </summary>
        /// <param name="viewModel">文字列ビューモデル</param>
        public SingleLineTextUI(IViewModelString viewModel)
            : this()
        {
            this.Initialize(viewModel);
        }

        #endregion

        #region その他のメンバー

        #region 初期化

        private void Initialize(IViewModelString viewModel)
        {
            this._stringVM = viewModel;
            this._lbKey.Text = this._stringVM.DisplayName + ":";

            // データバインディングの設定
            this.DataBindings.Clear();
            this.DataBindings.Add("Enabled", this._stringVM, "Enabled");
            this.DataBindings.Add("ReadOnly", this._stringVM, "Readonly");

            // The box is read-only, so its text changes come from the model side, including edits
            // made in the dialog.
            Binding valueBinding = new Binding("Text", this._stringVM, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            _txValue.DataBindings.Clear();
            _txValue.DataBindings.Add(valueBinding);

            this._id = this._stringVM.ID;
        }

        #endregion

        #endregion

        #region IIDDataUIDesigner Member

        public string ID
        {
            get { return this._id; }
            set { this._id = value; }
        }

        public string DisplayString
        {
            get { return this._lbKey.Text; }
            set { this._lbKey.Text = value; }
        }

        public bool ReadOnly
        {
            get { return this._isReadOnly; }
            set 
            {
                this._isReadOnly = value;
                // Guarded for an empty button collection; index 0 is the edit button added in the
                // designer.
                if (this._txValue.ButtonsRight.Count > 0)
                {
                    this._txValue.ButtonsRight[0].Visible = !this._isReadOnly;
                }
            }
        }

        public void UpdateViewModel(IViewModel viewModel)
        {
            var stringViewModel = viewModel as IViewModelString;
            if (stringViewModel == null)
            {
                // Any model that is not a string view model hides the control instead of binding
                // it.
                this.Visible = false;
                return;
            }
            this.Visible = true;
            this.Initialize(stringViewModel);
        }

        public int LabelWidth
        {
            get
            {
                return _lbKey.Width;
            }
            set
            {
                _lbKey.Width = value;
            }
        }

        #endregion

        private void _txValue_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            using (InputTextForm textform = new InputTextForm())
            {
                // Opens single-line with the display name as caption; the dialog snapshots and
                // binds to this same model, so its edits land directly in it and Cancel restores
                // the snapshot.
                textform.Initialize(_stringVM, false, _stringVM.DisplayName);

                textform.ShowDialog();
            }
        }
    }
}
