/*
 * Provides a group box, built on the Infragistics expandable group box, that takes its caption and
 * ID from a view model and can restyle its header with arrow images. UpdateViewModel passes the
 * view model to Initialize, which stores it, copies DisplayName into Text unless BindDisplayName
 * is false, and then copies the view model's ID. The constructor runs InitializeComponent, which
 * loads the image list and names its images. UseCustomStyle looks up those named images, so it
 * relies on the constructor having run.
 */
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCGenericUI;
using Infragistics.Win.Misc;
using Infragistics.Win;

namespace Calvetix.GCDriver.GCUIControl
{
    /// <summary>
    /// Calvetix製あるいは製ではないカスタム UI制御からイベントの処理を行う対象にされる UI：CustomExpandableGroupBox　クラス。
    /// </summary>
    public class CustomExpandableGroupBox : UltraExpandableGroupBox, IIDDataUIDesigner
    {
        private string _id;
        private IViewModel _viewModel;
        private bool _isReadOnly;
        private ImageList _imageList;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Defaults to true, so the caption follows the view model unless this is turned off before
        /// the view model is bound.
        /// </summary>
        private bool _bindDisplayName = true;
        #region Constractor and Initializer
        /// <summary>
        /// Calvetix製あるいは製ではないカスタム UI制御からイベントの処理を行う対象にされる UI：CustomExpandableGroupBox　クラスの新しいインスタンスを初期化します。
        /// </summary>
        public CustomExpandableGroupBox() : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// バインドしている ViewModel の各要素から、表示するラベルテキストを生成します。 
        /// 得られたラベルテキストを Text プロパティに設定します。 
        /// </summary>
        /// <param name="viewModel">ラベルテキストを生成する元となった ViewModel。</param>
        private void Initialize(IViewModel viewModel)
        {
            _viewModel = viewModel;
			// The flag is read only here, so changing BindDisplayName after binding neither
			// restores nor clears the current Text.
			if(_bindDisplayName){
	            this.Text = viewModel.DisplayName;
			}
            // Each rebind overwrites any ID set earlier through the ID property.
            _id = _viewModel.ID;
        }
        /// <summary>
        /// GroupBoxを独自UIに修正する
        /// </summary>
        public void UseCustomStyle()
        {
            // Header backcolor
            this.HeaderAppearance.BackColor = Color.FromArgb( 250, 250, 250 );
            this.HeaderAppearance.BackColor2 = Color.Silver;

            // The header position is read once, at call time, so moving the header later does not
            // re-pick the arrows or gradient unless this method is called again.
            switch ( this.HeaderPosition )
            {
                case GroupBoxHeaderPosition.Default:
                case GroupBoxHeaderPosition.TopInsideBorder:
                case GroupBoxHeaderPosition.TopOnBorder:
                case GroupBoxHeaderPosition.TopOutsideBorder:
                    this.ExpansionIndicator = GroupBoxExpansionIndicator.Near;
                    // These keys must match the names given in InitializeComponent, and the
                    // collection returns null for an unknown key, which would leave the header
                    // without an arrow.
                    this.HeaderCollapsedAppearance.Image = _imageList.Images[ "Expand_Right" ];
                    this.HeaderExpandedAppearance.Image = _imageList.Images[ "Expand_Down" ];
                    this.TabStop = false; // Prevent image move by Tab key.
                    this.HeaderAppearance.BackGradientStyle = GradientStyle.Vertical;
                    break;
                // For a bottom header, the arrow points down while collapsed and left while
                // expanded; side headers use a horizontal gradient instead of a vertical one.
                case GroupBoxHeaderPosition.BottomInsideBorder:
                case GroupBoxHeaderPosition.BottomOnBorder:
                case GroupBoxHeaderPosition.BottomOutsideBorder:
                    this.ExpansionIndicator = GroupBoxExpansionIndicator.Near;
                    this.HeaderCollapsedAppearance.Image = _imageList.Images[ "Expand_Down" ];
                    this.HeaderExpandedAppearance.Image = _imageList.Images[ "Expand_Left" ];
                    this.TabStop = false; // Prevent image move by Tab key.
                    this.HeaderAppearance.BackGradientStyle = GradientStyle.Horizontal;
                    break;
                case GroupBoxHeaderPosition.RightInsideBorder:
                case GroupBoxHeaderPosition.RightOnBorder:
                case GroupBoxHeaderPosition.RightOutsideBorder:
                    this.ExpansionIndicator = GroupBoxExpansionIndicator.Near;
                    this.HeaderCollapsedAppearance.Image = _imageList.Images[ "Expand_Down" ];
                    this.HeaderExpandedAppearance.Image = _imageList.Images[ "Expand_Right" ];
                    this.TabStop = false; // Prevent image move by Tab key.
                    this.HeaderAppearance.BackGradientStyle = GradientStyle.Horizontal;
                    break;
            }
        }
        #endregion

        #region IIDDataUIDesigner member

        /// <summary>
        /// CustomExpandableGroupBox のID を取得または設定します。
        /// </summary>
        public string ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        /// <summary>
        ///  CustomExpandableGroupBox の表示文字列を取得または設定します。
        /// </summary>
        public string DisplayString
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }
        /// <summary>
        /// GUI の書き込みを禁止するかどうかを設定または取得します。
        /// </summary>
        /// <remarks>書き込み禁止にした場合、Enableプロパティをfalseにして、GUIを操作不能にします。</remarks>
        public bool ReadOnly
        {
            get
            {
                return _isReadOnly;
            }
            set
            {
                // The stored flag and Enabled stay in step only through this setter, so setting
                // Enabled directly leaves ReadOnly reporting the old value.
                _isReadOnly = value;

                // 書き込み禁止の場合は、Enable プロパティを false にして、GUIを操作不能にします。
                this.Enabled = !value;
            }
        }
        #endregion

        #region -- IViewModelUpdatable member --
        /// <summary>
        /// GUIに結びつける(もしくは再結合させる) ViewModelを指定します。
        /// </summary>
        /// <param name="viewModel">GUIに結びつける ViewModel。</param>
        public void UpdateViewModel(IViewModel viewModel)
        {
            Initialize(viewModel);
        }
        #endregion
        #region Designer generated code
        /// <summary>
        /// The key names are applied by index, so entries 0 to 2 of the resource image stream must
        /// be the down, right and left arrows in that order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomExpandableGroupBox));
            this._imageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // _imageList
            // 
            this._imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageList.ImageStream")));
            this._imageList.TransparentColor = System.Drawing.Color.Transparent;
            this._imageList.Images.SetKeyName(0, "Expand_Down");
            this._imageList.Images.SetKeyName(1, "Expand_Right");
            this._imageList.Images.SetKeyName(2, "Expand_Left");
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

		/// <summary>
		/// Designer でのデータ結合イベントに渡されるデータに対して、ViewModel の DisplayName を使用するかを指示します。
		/// </summary>
		public bool BindDisplayName {
			get {
				return _bindDisplayName;
			}
			set {
				// Takes effect only on the next UpdateViewModel call.
				_bindDisplayName = value;
			}
		}
	}
}
