/*
 * Shows a view model's display name as the caption of a group box that fills the control. The ID
 * also comes from the view model. UpdateViewModel rebinds the control to a new view model, or
 * hides it when it gets null.
 */
using Calvetix.GCGenericUI;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GCUIControl
{
    public partial class GroupLabelUI : UserControl, IIDDataUIDesigner, IIDDataUI
    {
        #region メンバ
        /// <summary>
        /// UIのID
        /// </summary>
        private string _id;
        /// <summary>
        /// ビューモデル
        /// </summary>
        private IViewModel _viewModel;
       
        /// <summary>
        /// Backing value for ReadOnly; the parameterless constructor sets it to false.
        /// </summary>
        private bool _isReadOnly;
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GroupLabelUI()
        {
            // Must run first so that _label exists before Initialize or DisplayString writes its
            // Text.
            InitializeComponent();

            ReadOnly = false;
        }

        /// <summary>
        /// コンストラクタ(ビューモデル付き)
        /// </summary>
        /// <param name="viewModel">ビューモデル</param>
        public GroupLabelUI(IViewModel viewModel)
            : this()
        {
            // The this() chain has already built the group box by this point, so Initialize can
            // set its caption.
            Initialize(viewModel);
        }

        /// <summary>
        /// Reads DisplayName and ID straight from viewModel, so callers must pass a non-null model;
        /// UpdateViewModel screens out null before calling.
        /// </summary>
        private void Initialize(IViewModel viewModel)
        {
            _viewModel = viewModel;

            _label.Text = viewModel.DisplayName;

            // Each rebind replaces any ID set earlier through the ID property.
            _id = _viewModel.ID;
        }

        #endregion
        #region IIDDataUIDesigner メンバ
        /// <summary>
        /// UIのID
        /// </summary>
        public string ID
        {
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// 表示文字列
        /// </summary>
        public string DisplayString
        {
            // Reads and writes the same caption that Initialize sets, so whichever wrote last
            // wins.
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        /// <summary>
        /// 読み取り専用
        /// </summary>
        public bool ReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                _isReadOnly = value;
            }
        }

        #endregion

        #region IIDDataUI メンバ

        /// <summary>
        /// ビューモデルの更新があれば通知する
        /// </summary>
        public void UpdateViewModel(IViewModel viewModel)
        {
            //グループ化ＵＩはVisibilityの設定に従い、バインドされたビューモデルを表示する
            if (viewModel == null)
            {
                // The caption and ID of the previous model stay as they were; only visibility
                // changes.
                this.Visible = false;
                return;
            }

            this.Visible = true;
            Initialize(viewModel);
        }

        #endregion
    }
}
