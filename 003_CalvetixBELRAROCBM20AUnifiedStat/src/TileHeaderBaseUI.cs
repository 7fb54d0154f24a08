/*
 * Builds the header strip of a status tile: a module label, a minimize button, a change-module
 * button, an about button and three detector selector buttons. Setting ComponentID maps the
 * component to a frame type, and UpdateHeader then shows the controls that frame type needs,
 * reading the IsContain flags, StandAlone and CanShowInstrumentInformation at that moment.
 * TileState picks the minimize button image and whether the about button is visible. ResizePanel
 * sizes and places the buttons for Normal or Large tiles, each step reading positions that the
 * previous step set. Button clicks become the class's public events, which the owning tile
 * handles.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.UnifiedStatus.Properties;

namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    public partial class TileHeaderBaseUI : UnifiedStatusBaseUI
    {
        /// <summary>
        /// Indexes into whichever image list the minimize button currently uses; both lists hold
        /// two images, so only 0 and 1 are valid.
        /// </summary>
        private static readonly int ImageIndex_Normal = 0;
        private static readonly int ImageIndex_Detail = 1;

        /// <summary>
        /// Header heights in pixels that ResizePanel applies for Normal and Large tiles.
        /// </summary>
        private static readonly int NormalHeight = 19;
        private static readonly int LargeHeight = 25;
        /// <summary>
        /// ノーマルサイズ時の最小化ボタンサイズ
        /// </summary>
        private static readonly Size MinimizeButtonSizeNormal = new Size(13, 13);
        /// <summary>
        /// 大サイズ時の最小化ボタンサイズ
        /// </summary>
        private static readonly Size MinimizeButtonSizeLarge = new Size(18, 18);
        /// <summary>
        /// ノーマルサイズ時の最小化ボタンイメージサイズ
        /// </summary>
        private static readonly Size MinimizeButtonImageSizeNormal = new Size(11, 11);
        /// <summary>
        /// 大サイズ時の最小化ボタンイメージサイズ
        /// </summary>
        private static readonly Size MinimizeButtonImageSizeLarge = new Size(16, 16);
        /// <summary>
        /// ノーマルサイズ時の切り替えボタンサイズ
        /// </summary>
        private static readonly Size ChangeModuleButtonSizeNormal = new Size(14, 14);
        /// <summary>
        /// 大サイズ時の切り替えボタンサイズ
        /// </summary>
        private static readonly Size ChangeModuleButtonSizeLarge = new Size(20, 20);



        /// <summary>
        /// Starts as ISO, which ConvertComponentID maps to Base, matching the initial
        /// _tileFrameType.
        /// </summary>
        private EnumComponentID _componentID = EnumComponentID.ISO;
        /// <summary>
        /// コンポーネントID
        /// </summary>
        public EnumComponentID ComponentID
        {
            get 
            {
                return this._componentID;
            }
            // Recomputes the frame type and reapplies visibility. UpdateHeader reads the IsContain
            // flags, StandAlone and CanShowInstrumentInformation only here, so set those before
            // ComponentID; changing them later refreshes nothing.
            set
            {
                this._componentID = value;
                this._tileFrameType = ConvertComponentID(this._componentID);
                this.UpdateHeader();
            }
        }
        /// <summary>
        /// モジュール名
        /// </summary>
        public string ModuleName
        {
            get
            {
                return this._ultraLabelModule.Text;
            }
            set
            {
                this._ultraLabelModule.Text = value;
            }
        }

        /// <summary>
        /// Groups components into three frame types, and any ID not listed falls to Base, so
        /// Unknown is never returned. Example: OVEN gives Page and UV gives Detector.
        /// </summary>
        public static TileFrameData.EnumTileFrameType ConvertComponentID(EnumComponentID componentID)
        {
            TileFrameData.EnumTileFrameType frameType = TileFrameData.EnumTileFrameType.Unknown;
            switch (componentID)
            {
                case EnumComponentID.ISO:
                case EnumComponentID.SUBCON:
                case EnumComponentID.SUBCONB:
                    frameType = TileFrameData.EnumTileFrameType.Base;
                    break;
                case EnumComponentID.SAMPLER:
                case EnumComponentID.OVEN:
                    frameType = TileFrameData.EnumTileFrameType.Page;
                    break;
                case EnumComponentID.AD:
                case EnumComponentID.UV:
                case EnumComponentID.RF:
                case EnumComponentID.PDA:
                    frameType = TileFrameData.EnumTileFrameType.Detector;
                    break;
                default:
                    frameType = TileFrameData.EnumTileFrameType.Base;
                    break;
            }
            return frameType;
        }
        /// <summary>
        ///  モジュール名を縮小表示できるように短くする
        /// </summary>
        /// <param name="tileFrameData"></param>
        /// <returns></returns>
        internal static string CreateMinimizeModuleName(TileFrameData tileFrameData)
        {
            // Components not listed in the switch keep this empty string.
            string minModuleName = "";
            EnumComponentID componentID = tileFrameData.ComponentID;
            switch (componentID)
            {
                case EnumComponentID.SAMPLER:
                case EnumComponentID.OVEN:
                case EnumComponentID.ISO:
                    // Keeps at most the first four characters of ModuleName, and fails on null.
                    // Example: "CTO-20" becomes "CTO-".
                    minModuleName = tileFrameData.ModuleName.Substring(0, Math.Min(4, tileFrameData.ModuleName.Length));
                    break;
                case EnumComponentID.AD:
                case EnumComponentID.UV:
                case EnumComponentID.RF:
                case EnumComponentID.PDA:
                    minModuleName = CreateCurrentDetetorName(tileFrameData);
                    break;
                case EnumComponentID.SUBCON:
                case EnumComponentID.SUBCONB:
                    minModuleName = "SubC";
                    break;
                default:
                    break;
            }
            return minModuleName;
        }
        /// <summary>
        /// Only port A keys are matched, and the third GetKey argument is false. Every other key,
        /// including the generic detector, yields "Det".
        /// </summary>
        static string CreateCurrentDetetorName(TileFrameData tileFrameData)
        {
            if (tileFrameData.CurrentKey == TileFrameData.GetKey(EnumComponentID.AD, EnumModulePort.A, false))
            {
                return "AD";
            }
            else if (tileFrameData.CurrentKey == TileFrameData.GetKey(EnumComponentID.PDA, EnumModulePort.A, false))
            {
                return "PDA";
            }
            else
            {
                return "Det";
            }
        }

        /// <summary>
        /// Raised with this control as sender when the minimize button is clicked.
        /// </summary>
        public event EventHandler Click_ChangePanelState;

        /// <summary>
        /// Raised by the change-module button, passing that button through as sender.
        /// </summary>
        public event EventHandler Click_ChangePort;

        /// <summary>
        /// Raised by the about button, always with this control as sender.
        /// </summary>
        public event EventHandler Click_ShowInstrumentInformation;

        /// <summary>
        /// Chooses which controls UpdateHeader shows; only the ComponentID setter changes it.
        /// </summary>
        private TileFrameData.EnumTileFrameType _tileFrameType = TileFrameData.EnumTileFrameType.Base;

        private EnumTileState _tileState = EnumTileState.Normal;

        /// <summary>
        /// Last size given to ResizePanel, reused by UpdateHeader to lay out the detector buttons
        /// again; until ResizePanel runs it holds the enum's default value.
        /// </summary>
        private EnumTileSize _panelSize;

        public EnumTileState TileState
        {
            get { return _tileState; }
            // Only the minimize image and the about button are refreshed here; the controls that
            // UpdateHeader shows are left as they are.
            set
            {
                _tileState = value;
                UpdateButtonState();
            }
        }

        /// <summary>
        /// Raised with this control as sender and the type of the clicked detector button.
        /// </summary>
        public event EventHandler<ChangedDetectorEventArgs> Click_ChangeDetector;

        public ChangedDetectorEventArgs.EnumDetectorType DetectorType
        {
            // Checks the buttons in the order Detector, AD, PDA and returns the first one that is
            // on. When none is on it also reports Detector, so the getter can't tell "none" from
            // Detector.
            get
            {
                if (_ultraButtonDetector.IsStatusOn)
                {
                    return ChangedDetectorEventArgs.EnumDetectorType.Detector;
                }
                else if (_ultraButtonAD.IsStatusOn)
                {
                    return ChangedDetectorEventArgs.EnumDetectorType.AnalogInput;
                }
                else if (_ultraButtonPDA.IsStatusOn)
                {
                    return ChangedDetectorEventArgs.EnumDetectorType.PDA;
                }
                else
                {
                    return ChangedDetectorEventArgs.EnumDetectorType.Detector;
                }
            }
            set
            {
                // Turns exactly one button on for a known type; any other value turns all three
                // off.
                switch (value)
                {
                    case ChangedDetectorEventArgs.EnumDetectorType.Detector:
                        _ultraButtonDetector.IsStatusOn = true;
                        _ultraButtonAD.IsStatusOn = false;
                        _ultraButtonPDA.IsStatusOn = false;
                        break;
                    case ChangedDetectorEventArgs.EnumDetectorType.AnalogInput:
                        _ultraButtonAD.IsStatusOn = true;
                        _ultraButtonDetector.IsStatusOn = false;
                        _ultraButtonPDA.IsStatusOn = false;
                        break;
                    case ChangedDetectorEventArgs.EnumDetectorType.PDA:
                        _ultraButtonPDA.IsStatusOn = true;
                        _ultraButtonDetector.IsStatusOn = false;
                        _ultraButtonAD.IsStatusOn = false;
                        break;
                    default:
                        _ultraButtonPDA.IsStatusOn = false;
                        _ultraButtonDetector.IsStatusOn = false;
                        _ultraButtonAD.IsStatusOn = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Read only by UpdateHeader for Detector frames, to decide which selector buttons are
        /// visible; setting these does not refresh the header.
        /// </summary>
        public bool IsContainDetactor { get; set; }
        public bool IsContainAnalogInput { get; set; }
        public bool IsContainPDA { get; set; }
        /// <summary>
        /// 単体動作用のコンポーネントかどうか
        /// </summary>
        public bool StandAlone { get; set; }
        /// <summary>
        /// Click_ShowInstrumentInformationイベントの発火許可制御
        /// </summary>
        public bool ShowInstrumentInformationEnabled
        {
            get
            {
                return this._aboutButton.Enabled;
            }
            set
            {
                this._aboutButton.Enabled = value;
            }
        }

        /// <summary>
        /// Read by UpdateHeader and UpdateButtonState as the about button's visibility flag; like
        /// the IsContain flags, it takes effect only on the next ComponentID or TileState
        /// assignment.
        /// </summary>
        public bool CanShowInstrumentInformation { get; set; }

        public TileHeaderBaseUI()
        {
            InitializeComponent();

            IsContainDetactor   = false;
            IsContainAnalogInput = false;
            IsContainPDA        = false;

            this.StandAlone     = false;

            this.CanShowInstrumentInformation = false;
            // Runs with CanShowInstrumentInformation false, so the about button starts hidden and
            // the minimize button shows image index 0.
            this.UpdateButtonState();
        }

        /// <summary>
        /// Unknown, Base and any other frame type show only the label, while Detector swaps the
        /// label for the selector buttons.
        /// </summary>
        private void UpdateHeader()
        {
            switch (this._tileFrameType)
            {
                case TileFrameData.EnumTileFrameType.Unknown:
                case TileFrameData.EnumTileFrameType.Base:
                    this._ultraButtonDetector.Visible = false;
                    this._ultraButtonAD.Visible = false;
                    this._ultraButtonPDA.Visible = false;
                    this._ultraLabelModule.Visible = true;
                    this._ultraButtonChangeModule.Visible = false;
                    this._aboutButton.Visible = this.CanShowInstrumentInformation;
                    break;
                // Page leaves the change-module button's visibility untouched, so
                // ShowChangePortButton decides it.
                case TileFrameData.EnumTileFrameType.Page:
                    this._ultraButtonDetector.Visible = false;
                    this._ultraButtonAD.Visible = false;
                    this._ultraButtonPDA.Visible = false;
                    this._ultraLabelModule.Visible = true;
                    this._aboutButton.Visible = this.CanShowInstrumentInformation;
                    break;
                case TileFrameData.EnumTileFrameType.Detector:
                    this._ultraButtonDetector.Visible = this.IsContainDetactor;
                    this._ultraButtonAD.Visible = this.IsContainAnalogInput;
                    this._ultraButtonPDA.Visible = this.IsContainPDA;
                    this._ultraLabelModule.Visible = false;
                    this._ultraButtonChangeModule.Visible = false;
                    this._aboutButton.Visible = this.CanShowInstrumentInformation;
                    // The change-module button is hidden in this case, so the about button takes
                    // its horizontal slot.
                    this._aboutButton.Left = this._ultraButtonChangeModule.Left;
                    break;
                default:
                    this._ultraButtonDetector.Visible = false;
                    this._ultraButtonAD.Visible = false;
                    this._ultraButtonPDA.Visible = false;
                    this._ultraLabelModule.Visible = true;
                    this._ultraButtonChangeModule.Visible = false;
                    this._aboutButton.Visible = this.CanShowInstrumentInformation;
                    break;
            }
            // A stand-alone component has no minimize button.
            this._ultraButtonPanelMinimize.Visible = !this.StandAlone;
            // Layout depends on the Visible values just set, so it is redone here with the last
            // panel size.
            this.ResizeChangeDetectorButton(_panelSize);
        }

        private void UpdateButtonState()
        {
            // The minimize button image follows TileState: Detail selects index 1 and every other
            // state selects index 0.
            int imageIndex =TileHeaderBaseUI.ImageIndex_Normal;
            if (this._tileState == EnumTileState.Detail)
            {
                    imageIndex = TileHeaderBaseUI.ImageIndex_Detail;
            }
            this._ultraButtonPanelMinimize.Appearance.Image = imageIndex;
            // This can override the visibility UpdateHeader gave the about button, and whichever
            // of the two ran last decides. Example: with CanShowInstrumentInformation true and
            // TileState Minimize, the button is hidden here even though UpdateHeader shows it.
            this._aboutButton.Visible = TileHeaderBaseUI.IsVisibleAboutButton(this._tileState, this.CanShowInstrumentInformation);
        }

        /// <summary>
        /// These Fire methods raise their event only when a handler is attached, so a click with no
        /// subscriber is dropped.
        /// </summary>
        protected void FireChangePanelStateEvent(object sender, EventArgs e)
        {
            if (Click_ChangePanelState != null)
            {
                Click_ChangePanelState(sender, e);
            }
        }

        protected void FireChangePortEvent(object sender, EventArgs e)
        {
            if (Click_ChangePort != null)
            {
                Click_ChangePort(sender, e);
            }
        }

        protected void FireChangeDetectorEvent(object sender, ChangedDetectorEventArgs e)
        {
            if (Click_ChangeDetector != null)
            {
                Click_ChangeDetector(sender, e);
            }
        }

        protected void FireShowInstrumentInformationEvent(object sender, EventArgs e)
        {
            if(this.Click_ShowInstrumentInformation != null)
            {
                // Uses this control as sender and ignores the sender argument.
                this.Click_ShowInstrumentInformation(this, e);
            }
        }


        private void _ultraButtonPanelMinimize_Click(object sender, EventArgs e)
        {
            this.FireChangePanelStateEvent(this, e);
        }

        /// <summary>
        /// Shared Click handler of the three detector buttons, wired in InitializeComponent. The
        /// sender says which button was clicked, and any other sender raises nothing. The handler
        /// doesn't change IsStatusOn, so the highlighted button moves only when DetectorType is
        /// set.
        /// </summary>
        private void _ultraButtonDetector_Click(object sender, EventArgs e)
        {
            ChangedDetectorEventArgs.EnumDetectorType detectortype = ChangedDetectorEventArgs.EnumDetectorType.Detector;
            if (sender == _ultraButtonDetector)
            {
                detectortype = ChangedDetectorEventArgs.EnumDetectorType.Detector;
            }
            else if (sender == _ultraButtonAD)
            {
                detectortype = ChangedDetectorEventArgs.EnumDetectorType.AnalogInput;
            }
            else if (sender == _ultraButtonPDA)
            {
                detectortype = ChangedDetectorEventArgs.EnumDetectorType.PDA;
            }
            else
            {
                return;
            }
            this.FireChangeDetectorEvent(this, new ChangedDetectorEventArgs(detectortype));
        }

        private void _ultraButtonChangeModulePort_Click(object sender, EventArgs e)
        {
            FireChangePortEvent(sender, e);
        }

        private void _aboutButton_Click(object sender, EventArgs e)
        {
            this.FireShowInstrumentInformationEvent(sender, e);
        }

        /// <summary>
        /// The steps must stay in this order: the change-module button is placed relative to the
        /// minimize button, and the about button copies the change-module button's size and
        /// position. Sizes other than Normal and Large leave the height and the label font
        /// unchanged.
        /// </summary>
        internal void ResizePanel(EnumTileSize panelSize, bool isMinimize=false)
        {
            _panelSize = panelSize;
            this.ResizeMimimizeButton(panelSize,isMinimize);
            this.ResizeChangeModuleButton(panelSize);
            this.ResizeChangeDetectorButton(panelSize);

            this._aboutButton.Size = this._ultraButtonChangeModule.Size;
            this._aboutButton.Left = this._ultraButtonChangeModule.Left;

            // Runs after the size is copied, so the about button applies its own size-dependent
            // changes on top.
            _aboutButton.ResizeButton(panelSize);

            switch (panelSize)
            {
                case EnumTileSize.Normal:
                    this.Height = TileHeaderBaseUI.NormalHeight;
                    this._ultraLabelModule.Appearance.FontData.SizeInPoints = 9.0f;
                    break;
                case EnumTileSize.Large:
                    this.Height = TileHeaderBaseUI.LargeHeight;
                    this._ultraLabelModule.Appearance.FontData.SizeInPoints = 12.0f;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Right-aligns the button against the control's current width, using the image width
        /// rather than the button width. Example: with Width 200, Margin.Right 3 and the Normal
        /// image width 11, Left is 186; for Large it is 200 - 4 - 16 = 180.
        /// </summary>
        private void ResizeMimimizeButton(EnumTileSize panelSize, bool isMinimize)
        {
            switch (panelSize)
            {
                case EnumTileSize.Normal:
                    this._ultraButtonPanelMinimize.Size = TileHeaderBaseUI.MinimizeButtonSizeNormal;
                    this._ultraButtonPanelMinimize.ImageSize = TileHeaderBaseUI.MinimizeButtonImageSizeNormal;
                    this._ultraButtonPanelMinimize.ImageList = this._imageListButton;
                    this._ultraButtonPanelMinimize.Top = 3;
                    this._ultraButtonPanelMinimize.Left = this.Width - this._ultraButtonPanelMinimize.Margin.Right - _ultraButtonPanelMinimize.ImageSize.Width;
                    break;
                case EnumTileSize.Large:
                    this._ultraButtonPanelMinimize.Size = TileHeaderBaseUI.MinimizeButtonSizeLarge;
                    this._ultraButtonPanelMinimize.ImageSize = TileHeaderBaseUI.MinimizeButtonImageSizeLarge;
                    this._ultraButtonPanelMinimize.ImageList = this._imageListButtonLarge;
                    this._ultraButtonPanelMinimize.Top = 4;
                    this._ultraButtonPanelMinimize.Left = this.Width - (this._ultraButtonPanelMinimize.Margin.Right+1) - _ultraButtonPanelMinimize.ImageSize.Width;
                    break;
                default:
                    break;
            }
            // A minimized tile lifts the button, so Top becomes 2 for both sizes (3 - 1 and 4 -
            // 2).
            if (isMinimize)
            {
                switch (panelSize)
                {
                    case EnumTileSize.Normal:
                        this._ultraButtonPanelMinimize.Top -= 1;
                        break;
                    case EnumTileSize.Large:
                        this._ultraButtonPanelMinimize.Top -= 2;
                        break;
                    default:
                        break;
                }
            }
        }

        private void ResizeChangeModuleButton(EnumTileSize panelSize)
        {
            switch (panelSize)
            {
                case EnumTileSize.Normal:
                    this._ultraButtonChangeModule.Size = TileHeaderBaseUI.ChangeModuleButtonSizeNormal;
                    this._ultraButtonChangeModule.ImageSize = TileHeaderBaseUI.ChangeModuleButtonSizeNormal;
                    this._ultraButtonChangeModule.Appearance.ImageBackground = Properties.Resources.Min_ChangeUnit_N;
                    break;
                case EnumTileSize.Large:
                    this._ultraButtonChangeModule.Size = TileHeaderBaseUI.ChangeModuleButtonSizeLarge;
                    this._ultraButtonChangeModule.ImageSize = TileHeaderBaseUI.ChangeModuleButtonSizeLarge;
                    this._ultraButtonChangeModule.Appearance.ImageBackground = Properties.Resources.L_Min_ChangeUnit_N;
                    break;
                default:
                    break;
            }
            this._ultraButtonChangeModule.Top = 3;
            // Sits just left of the minimize button, so ResizeMimimizeButton must run first.
            // Example: minimize Left 186, Margin.Right 3 and the Normal image width 14 give Left
            // 169.
            this._ultraButtonChangeModule.Left = _ultraButtonPanelMinimize.Left - this._ultraButtonChangeModule.Margin.Right - this._ultraButtonChangeModule.ImageSize.Width;
        }

        /// <summary>
        /// Packs the visible selector buttons from the left edge in the order PDA, Detector, AD,
        /// skipping hidden ones. Example: at Normal size with PDA 28 wide and Detector visible, PDA
        /// goes to 2 and Detector to 30. Control.Visible reads false while the header itself is
        /// hidden, so in that case the buttons are skipped and keep their old Left.
        /// </summary>
        private void ResizeChangeDetectorButton(EnumTileSize panelSize)
        {
            // Each button sizes itself first, because the packing below uses the resulting widths.
            _ultraButtonDetector.ResizePanel(panelSize);
            _ultraButtonAD.ResizePanel(panelSize);
            _ultraButtonPDA.ResizePanel(panelSize);
            int left = 2;
            switch (panelSize)
            {
                case EnumTileSize.Normal:
                    left = 2;
                    break;
                case EnumTileSize.Large:
                    left = 3;
                    break;
                default:
                    break;
            }
            if (_ultraButtonPDA.Visible)
            {
                _ultraButtonPDA.Left = left;
                left += _ultraButtonPDA.Width;
            }
            if (_ultraButtonDetector.Visible)
            {
                _ultraButtonDetector.Left = left;
                left += _ultraButtonDetector.Width;
            }
            if (_ultraButtonAD.Visible)
            {
                _ultraButtonAD.Left = left;
            }
        }

        /// <summary>
        /// Only Page frames use the change-module button. For other frame types the call is
        /// ignored, since UpdateHeader keeps the button hidden there.
        /// </summary>
        internal void ShowChangePortButton(bool isShow)
        {
            if (this._tileFrameType != TileFrameData.EnumTileFrameType.Page )
            {
                return;
            }
            this._ultraButtonChangeModule.Visible = isShow;
        }

        /// <summary>
        /// Returns the flag only in the Normal and Detail states; Minimize, NonVisible, Simple and
        /// any unlisted state give false. UpdateButtonState passes CanShowInstrumentInformation as
        /// the flag.
        /// </summary>
        internal static bool IsVisibleAboutButton(EnumTileState tileState, bool isContainPDA)
        {
            bool isVisibleAboutButton = false;

            switch (tileState)
            {
                case EnumTileState.Normal:
                case EnumTileState.Detail:
                    isVisibleAboutButton = isContainPDA;
                    break;
                case EnumTileState.Minimize:
                case EnumTileState.NonVisible:
                case EnumTileState.Simple:
                    isVisibleAboutButton = false;
                    break;
            }
            return isVisibleAboutButton;
        }

    }
}
