/*
 * Builds the header strip shown at the top of each status tile, and subclasses reuse it. The
 * header holds a module label, detector/AD/PDA selector buttons, a change-module button, an
 * instrument-information button and a minimize/detail toggle. Setting ComponentID maps the
 * component to a frame type and then shows or hides controls for that type. ResizePanel places the
 * controls for the Normal or Large tile size, working from the right edge: minimize button first,
 * then change-module button, then the information button. Button clicks are not handled here; they
 * are re-raised as the public Click_* events. The owner reacts to those events and pushes state
 * back through TileState, DetectorType and the flag properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;

using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.UnifiedStatus.Properties;

namespace Calvetix.LCDriver.LC2030.UnifiedStatus
{
    /// <summary>
    /// 各タイル共通のヘッダUIのベースクラス
    /// </summary>
    public class TileHeaderBaseUI : UnifiedStatusBaseUI
    {
        /// <summary>
        /// Index into whichever image list the minimize button currently uses. Both the normal and
        /// the large list hold two images, so index 0 and index 1 work in either size.
        /// </summary>
        private static readonly int ImageIndex_Normal = 0;
        private static readonly int ImageIndex_Detail = 1;

        /// <summary>
        /// Header height in pixels that ResizePanel applies for EnumTileSize.Normal and
        /// EnumTileSize.Large; any other size leaves Height unchanged.
        /// </summary>
        private static readonly int NormalHeight = 19;
        private static readonly int LargeHeight = 25;
        /// <summary>
        /// Outer sizes of the minimize button, paired with the smaller image sizes below it;
        /// ResizeMimimizeButton picks one pair per tile size.
        /// </summary>
        private static readonly Size MinimizeButtonSizeNormal = new Size(13, 13);
        private static readonly Size MinimizeButtonSizeLarge = new Size(18, 18);
        private static readonly Size MinimizeButtonImageSizeNormal = new Size(11, 11);
        private static readonly Size MinimizeButtonImageSizeLarge = new Size(16, 16);
        /// <summary>
        /// For the change-module button the same value sets both the button size and its ImageSize,
        /// and ImageSize.Width drives its horizontal placement.
        /// </summary>
        private static readonly Size ChangeModuleButtonSizeNormal = new Size(14, 14);
        private static readonly Size ChangeModuleButtonSizeLarge = new Size(20, 20);

        /// <summary>
        /// The PUMP default matches the Base frame type on the next line, because
        /// ConvertComponentID(PUMP) returns Base. The two fields agree before ComponentID is first
        /// set.
        /// </summary>
        private EnumComponentID _componentID = EnumComponentID.PUMP;
        private TileFrameData.EnumTileFrameType _tileFrameType = TileFrameData.EnumTileFrameType.Base;
        /// <summary>
        /// Last size passed to ResizePanel. UpdateHeader reuses it to re-lay out the detector
        /// buttons. Until ResizePanel runs, it holds the enum's zero value.
        /// </summary>
        private EnumTileSize _panelSize;
        /// <summary>
        /// Read by UpdateButtonState to choose the minimize image and the information-button
        /// visibility.
        /// </summary>
        private EnumTileState _tileState = EnumTileState.Normal;

        #region パブリックイベント

        /// <summary>
        /// パネルサイズ変更時発生イベント
        /// </summary>
        public event EventHandler Click_ChangePanelState;

        /// <summary>
        /// モジュールポート変更時発生イベント
        /// </summary>
        public event EventHandler Click_ChangePort;

        /// <summary>
        /// 装置情報ボタン押下時発生イベント
        /// </summary>
        public event EventHandler Click_ShowInstrumentInformation;

        /// <summary>
        /// 検出器種別変更時発生イベント
        /// </summary>
        public event EventHandler<ChangedDetectorEventArgs> Click_ChangeDetector;
        #endregion

        #region プロパティ
        /// <summary>
        /// コンポーネントID
        /// </summary>
        public EnumComponentID ComponentID
        {
            get { return _componentID; }
            set
            {
                // Frame type must be recomputed before UpdateHeader, which switches on it.
                // UpdateHeader also reads IsContainDetactor, IsContainAnalogInput, IsContainPDA,
                // StandAlone and CanShowInstrumentInformation, so set those first: later changes
                // to them are not applied until ComponentID is assigned again.
                _componentID = value;
                _tileFrameType = ConvertComponentID(_componentID);
                UpdateHeader();
            }
        }

        /// <summary>
        /// 表示モジュール名
        /// </summary>
        public string ModuleName
        {
            // Forwards straight to the label. It holds no separate state, so the label text is the
            // only copy.
            get { return _ultraLabelModule.Text; }
            set { _ultraLabelModule.Text = value; }
        }

        /// <summary>
        /// パネルの状態
        /// </summary>
        public EnumTileState TileState
        {
            get { return _tileState; }
            set
            {
                // Stores the state, then refreshes the minimize image and information-button
                // visibility from it.
                _tileState = value;
                UpdateButtonState();
            }
        }

        /// <summary>
        /// 検出器の状態
        /// </summary>
        public ChangedDetectorEventArgs.EnumDetectorType DetectorType
        {
            get
            {
                // Checks the buttons in a fixed priority (Detector, AD, PDA), so if several are
                // on, the first one wins. If none is on, the getter falls through to Detector, so
                // it cannot tell "nothing selected" apart from Detector.
                if (_ultraButtonDetector.IsStatusOn == true)
                {
                    return ChangedDetectorEventArgs.EnumDetectorType.Detector;
                }
                else if (_ultraButtonAD.IsStatusOn == true)
                {
                    return ChangedDetectorEventArgs.EnumDetectorType.AnalogInput;
                }
                else if (_ultraButtonPDA.IsStatusOn == true)
                {
                    return ChangedDetectorEventArgs.EnumDetectorType.PDA;
                }
                return ChangedDetectorEventArgs.EnumDetectorType.Detector;
            }
            set
            {
                // Turns on only the requested button and turns off the other two, so the three act
                // as a radio group. An unlisted value turns all three off, and the getter then
                // reports Detector.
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
        /// 検出器有無
        /// </summary>
        public bool IsContainDetactor { get; set; }

        /// <summary>
        /// ADポート有無
        /// </summary>
        public bool IsContainAnalogInput { get; set; }

        /// <summary>
        /// PDA有無
        /// </summary>
        public bool IsContainPDA { get; set; }

        /// <summary>
        /// タイル単体表示か
        /// </summary>
        public bool StandAlone { get; set; }

        /// <summary>
        /// 装置情報ボタンの使用可否
        /// </summary>
        public bool ShowInstrumentInformationEnabled
        {
            // Controls only whether the button is enabled. Whether it is visible is set separately
            // by UpdateHeader and UpdateButtonState.
            get { return _aboutButton.Enabled; }
            set { _aboutButton.Enabled = value; }
        }
        /// <summary>
        /// 装置情報表示可否
        /// </summary>
        public bool CanShowInstrumentInformation { get; set; }
        #endregion

        #region 変換

        /// <summary>
        /// コンポーネントから、ヘッダータイプへ変換
        /// </summary>
        /// <param name="componentID">コンポーネントID</param>
        /// <returns>ヘッダータイプ</returns>
        public static TileFrameData.EnumTileFrameType ConvertComponentID(EnumComponentID componentID)
        {
            // Every branch, including default, overwrites this Unknown start value, so the method
            // never returns Unknown. Unlisted or future component IDs get a Base header.
            var headerType = TileFrameData.EnumTileFrameType.Unknown;
            switch (componentID)
            {
                case EnumComponentID.Unknown:
                case EnumComponentID.PUMP:
                case EnumComponentID.SYSCON:
                case EnumComponentID.SUBCON:
                    headerType = TileFrameData.EnumTileFrameType.Base;
                    break;
                case EnumComponentID.SAMPLER:
                case EnumComponentID.SAMPLER2:
                case EnumComponentID.FRC:
                case EnumComponentID.OVEN:
                case EnumComponentID.IntegratedLC:
                case EnumComponentID.UVD2:
                    headerType = TileFrameData.EnumTileFrameType.Page;
                    break;
                case EnumComponentID.UV:
                case EnumComponentID.RF:
                case EnumComponentID.RID:
                case EnumComponentID.AD:
                case EnumComponentID.PDA:
                    headerType = TileFrameData.EnumTileFrameType.Detector;
                    break;
                default:
                    headerType = TileFrameData.EnumTileFrameType.Base;
                    break;
            }
            return headerType;
        }

        #endregion

        #region ミニマイズ名称

        /// <summary>
        /// ミニマイズ時の名称の作成
        /// 先頭4文字
        /// </summary>
        /// <param name="tileFrameData">モジュール情報クラス</param>
        /// <returns>ミニマイズ時の名称</returns>
        internal static string CreateMinimizeModuleName(TileFrameData tileFrameData)
        {
            // Component IDs with no case here, and Unknown, keep this empty string as the result.
            var moduleName = "";

            switch (tileFrameData.ComponentID)
            {
                case EnumComponentID.SAMPLER:
                case EnumComponentID.SAMPLER2:
                case EnumComponentID.FRC:
                case EnumComponentID.OVEN:
                case EnumComponentID.IntegratedLC:
                case EnumComponentID.PUMP:
                case EnumComponentID.UVD2:
                    // Keeps at most the first four characters of the module name.
                    moduleName = tileFrameData.ModuleName.Substring(0, Math.Min(4, tileFrameData.ModuleName.Length));
                    break;
                case EnumComponentID.UV:
                case EnumComponentID.RF:
                case EnumComponentID.RID:
                case EnumComponentID.AD:
                case EnumComponentID.PDA:
                    // Detector-type components get a short label for the detector currently shown
                    // on the tile instead of a shortened module name.
                    moduleName = CreateCurrentDetetorName(tileFrameData);
                    break;
                case EnumComponentID.SYSCON:
                case EnumComponentID.SUBCON:
                    // SYSCON and SUBCON both get the same fixed short label.
                    moduleName = "SubC";
                    break;
                case EnumComponentID.Unknown:
                    break;
            }
            return moduleName;
        }

        /// <summary>
        /// 現在の検出器名を返す
        /// </summary>
        /// <param name="tileFrameData">モジュール情報クラス</param>
        /// <returns>検出器名</returns>
        private static string CreateCurrentDetetorName(TileFrameData tileFrameData)
        {
            // Compares CurrentKey with the key that TileFrameData.GetKey builds for AD, and then
            // for PDA, each on port A with false. Any other key, including one for another port,
            // gives the generic "Det".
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
        #endregion

        #region コンストラクタ
        public TileHeaderBaseUI()
        {
            // Child controls must exist before UpdateButtonState touches them, so
            // InitializeComponent has to run first.
            this.InitializeComponent();

            this.IsContainDetactor = false;
            this.IsContainAnalogInput = false;
            this.IsContainPDA = false;
            this.StandAlone = false;

            // Because this flag is false here, the next call hides the information button until
            // the owner sets the flag and triggers an update. The header layout in UpdateHeader is
            // not applied until ComponentID is set.
            this.CanShowInstrumentInformation = false;

            this.UpdateButtonState();            
        }
        #endregion

        #region UI表示更新

        /// <summary>
        /// Headerの情報を更新
        /// </summary>
        private void UpdateHeader()
        {
            // Unknown, Base and default all give the label-only layout. Page leaves
            // _ultraButtonChangeModule.Visible untouched, so the value last set by
            // ShowChangePortButton survives. Detector hides the label and shows only the selector
            // buttons whose matching IsContain flag is set.
            switch (_tileFrameType)
            {
                case TileFrameData.EnumTileFrameType.Unknown:
                case TileFrameData.EnumTileFrameType.Base:
                    _ultraButtonDetector.Visible = false;
                    _ultraButtonAD.Visible = false;
                    _ultraButtonPDA.Visible = false;
                    _ultraLabelModule.Visible = true;
                    _ultraButtonChangeModule.Visible = false;
                    // UpdateHeader sets visibility from CanShowInstrumentInformation alone.
                    // UpdateButtonState also takes TileState into account, and whichever of the
                    // two runs last decides the button's visibility.
                    _aboutButton.Visible = this.CanShowInstrumentInformation;
                    break;
                case TileFrameData.EnumTileFrameType.Page:
                    _ultraButtonDetector.Visible = false;
                    _ultraButtonAD.Visible = false;
                    _ultraButtonPDA.Visible = false;
                    _ultraLabelModule.Visible = true;
                    _aboutButton.Visible = this.CanShowInstrumentInformation;
                    break;
                case TileFrameData.EnumTileFrameType.Detector:
                    _ultraButtonDetector.Visible = IsContainDetactor;
                    _ultraButtonAD.Visible = IsContainAnalogInput;
                    _ultraButtonPDA.Visible = IsContainPDA;
                    _ultraLabelModule.Visible = false;
                    _ultraButtonChangeModule.Visible = false;
                    _aboutButton.Visible = this.CanShowInstrumentInformation;
                    // In the Detector layout the change-module button is hidden, so the
                    // information button moves into its slot at the right-hand end.
                    _aboutButton.Left = _ultraButtonChangeModule.Left;
                    break;
                default:
                    _ultraButtonDetector.Visible = false;
                    _ultraButtonAD.Visible = false;
                    _ultraButtonPDA.Visible = false;
                    _ultraLabelModule.Visible = true;
                    _ultraButtonChangeModule.Visible = false;
                    _aboutButton.Visible = this.CanShowInstrumentInformation;
                    break;
            }

            // A stand-alone tile cannot be minimized or expanded, so the toggle is hidden.
            _ultraButtonPanelMinimize.Visible = !StandAlone;
            // Detector-button positions depend on which buttons are visible, so they are
            // recomputed after the visibility changes above, using the size last stored by
            // ResizePanel.
            this.ResizeChangeDetectorButton(this._panelSize);
        }

        /// <summary>
        /// ボタン状態の更新
        /// </summary>
        private void UpdateButtonState()
        {
            // Only Detail selects image 1; Normal, Minimize and any other state use image 0.
            var setImageIndex = TileHeaderBaseUI.ImageIndex_Normal; //初期値は通常
            if (_tileState == EnumTileState.Detail)
            {
                setImageIndex = TileHeaderBaseUI.ImageIndex_Detail;
            }

            _ultraButtonPanelMinimize.Appearance.Image = setImageIndex;
            // The information button appears only in Normal or Detail state, and only when
            // CanShowInstrumentInformation is true.
            _aboutButton.Visible = IsVisibleAboutButton(_tileState, CanShowInstrumentInformation);
        }
        #endregion

        #region イベント発火

        /// <summary>
        /// パネルサイズ変更時イベント発火
        /// </summary>
        /// <param name="sender">イベント発火元</param>
        /// <param name="e">イベント</param>
        protected void FireChangePanelStateEvent(object sender, EventArgs e)
        {
            // Null check skips raising the event when nothing has subscribed.
            if (Click_ChangePanelState != null)
            {
                Click_ChangePanelState(sender, e);
            }
        }

        /// <summary>
        /// モジュールポート変更時イベント発火
        /// </summary>
        /// <param name="sender">イベント発火元</param>
        /// <param name="e">イベント</param>
        protected void FireChangePortEvent(object sender, EventArgs e)
        {
            if (Click_ChangePort != null)
            {
                Click_ChangePort(sender, e);
            }
        }

        /// <summary>
        /// 検出器種別変更時イベント発火
        /// </summary>
        /// <param name="sender">イベント発火元</param>
        /// <param name="e">イベント</param>
        protected void FireChangeDetectorEvent(object sender, ChangedDetectorEventArgs e)
        {
            if (Click_ChangeDetector != null)
            {
                Click_ChangeDetector(sender, e);
            }
        }

        /// <summary>
        /// 装置情報表示イベント発火
        /// </summary>
        /// <param name="sender">イベント発火元</param>
        /// <param name="e">イベント</param>
        protected void FireShowInstrumentInformationEvent(object sender, EventArgs e)
        {
            if (Click_ShowInstrumentInformation != null)
            {
                // The header itself is passed as sender, not the clicked button, so subscribers
                // always receive the TileHeaderBaseUI instance.
                Click_ShowInstrumentInformation(this, e);
            }
        }
        #endregion

        #region イベント

        /// <summary>
        /// パネルサイズ変更ボタン
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void _ultraButtonPanelMinimize_Click(object sender, EventArgs e)
        {
            // Reports the header as sender. TileState is not changed here; the subscriber is
            // expected to set it, which then swaps the image.
            FireChangePanelStateEvent(this, e);
        }

        /// <summary>
        /// 検出器種別変更ボタン
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void _ultraButtonDetector_Click(object sender, EventArgs e)
        {
            // Shared Click handler for the Detector, AD and PDA buttons. It works out which one
            // was clicked by comparing sender with each field. It only requests the change:
            // IsStatusOn is not updated here, and the subscriber applies it through DetectorType.
            var detType = ChangedDetectorEventArgs.EnumDetectorType.Detector;
            if (sender == _ultraButtonDetector)
            {
                detType = ChangedDetectorEventArgs.EnumDetectorType.Detector;
            }
            else if (sender == _ultraButtonAD)
            {
                detType = ChangedDetectorEventArgs.EnumDetectorType.AnalogInput;
            }
            else if (sender == _ultraButtonPDA)
            {
                detType = ChangedDetectorEventArgs.EnumDetectorType.PDA;
            }
            else
            {
                // A sender that is none of the three buttons raises no event.
                return;
            }
            FireChangeDetectorEvent(this, new ChangedDetectorEventArgs(detType));
        }

        /// <summary>
        /// モジュールポート変更ボタン
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void _ultraButtonChangeModulePort_Click(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one forwards the clicked button as sender, not the
            // header.
            FireChangePortEvent(sender, e);
        }

        /// <summary>
        /// 装置情報表示ボタン
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void _aboutButton_Click(object sender, EventArgs e)
        {
            FireShowInstrumentInformationEvent(sender, e);
        }
        #endregion

        #region UI

        /// <summary>
        /// サイズ変更時
        /// </summary>
        /// <param name="panelSize">パネルサイズ</param>
        /// <param name="isMinimize">ミニマイズ状態</param>
        internal void ResizePanel(EnumTileSize panelSize, bool isMinimize = false)
        {
            // Stored so that a later UpdateHeader can re-lay out the detector buttons at the same
            // size.
            this._panelSize = panelSize;

            // Order matters. The change-module button is placed relative to the minimize button's
            // Left, and the information button copies the change-module button's size and Left. So
            // each step needs the one before it to be done.
            this.ResizeMimimizeButton(panelSize, isMinimize);

            this.ResizeChangeModuleButton(panelSize);

            this.ResizeChangeDetectorButton(panelSize);

            _aboutButton.Size = _ultraButtonChangeModule.Size;
            _aboutButton.Left = _ultraButtonChangeModule.Left;

            // After taking the change-module button's slot, the information button applies its own
            // size-specific sizing.
            _aboutButton.ResizeButton(panelSize);
            
            // Normal sets height 19 and a 9 pt label font; Large sets 25 and 12 pt. Any other size
            // leaves both unchanged.
            switch (panelSize)
            {
                case EnumTileSize.Normal:
                    this.Height = NormalHeight;
                    _ultraLabelModule.Appearance.FontData.SizeInPoints = 9f;
                    break;
                case EnumTileSize.Large:
                    this.Height = LargeHeight;
                    _ultraLabelModule.Appearance.FontData.SizeInPoints = 12f;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ミニマイズボタンのリサイズ
        /// </summary>
        /// <param name="panelSize">パネルサイズ</param>
        /// <param name="isMinimize">ミニマイズ状態</param>
        private void ResizeMimimizeButton(EnumTileSize panelSize, bool isMinimize)
        {
            // Each size swaps in its own image list as well as its sizes. The image index set by
            // UpdateButtonState then points into the list that matches the size.
            switch (panelSize)
            {
                case EnumTileSize.Normal:
                    _ultraButtonPanelMinimize.Size = TileHeaderBaseUI.MinimizeButtonSizeNormal;
                    _ultraButtonPanelMinimize.ImageSize = TileHeaderBaseUI.MinimizeButtonImageSizeNormal;
                    _ultraButtonPanelMinimize.ImageList = _imageListButton;

                    _ultraButtonPanelMinimize.Top = 3;
                    // Right-aligns from this control's current Width, so Width must already be
                    // final. For example, with Width 200 and Margin.Right 3, Left = 200 - 3 - 11 =
                    // 186. The offset uses ImageSize, not the larger button Size.
                    _ultraButtonPanelMinimize.Left = this.Width - _ultraButtonPanelMinimize.Margin.Right - _ultraButtonPanelMinimize.ImageSize.Width;
                    break;
                case EnumTileSize.Large:
                    _ultraButtonPanelMinimize.Size = TileHeaderBaseUI.MinimizeButtonSizeLarge;
                    _ultraButtonPanelMinimize.ImageSize = TileHeaderBaseUI.MinimizeButtonImageSizeLarge;
                    _ultraButtonPanelMinimize.ImageList = _imageListButtonLarge;

                    _ultraButtonPanelMinimize.Top = 4;
                    // Large reserves one extra pixel of right margin. For example, with Width 200
                    // and Margin.Right 3, Left = 200 - (3 + 1) - 16 = 180.
                    _ultraButtonPanelMinimize.Left = this.Width - (_ultraButtonPanelMinimize.Margin.Right + 1) - _ultraButtonPanelMinimize.ImageSize.Width;
                    break;
                default:
                    break;
            }
            // A minimized tile raises the button by 1 pixel (Normal) or 2 pixels (Large) from the
            // Top set above. Any other size is unchanged.
            if (isMinimize == true)
            {
                switch (panelSize)
                {
                    case EnumTileSize.Normal:
                        _ultraButtonPanelMinimize.Top -= 1;
                        break;
                    case EnumTileSize.Large:
                        _ultraButtonPanelMinimize.Top -= 2;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// モジュール変更ボタンのリサイズ
        /// </summary>
        /// <param name="panelSize">パネルサイズ</param>
        private void ResizeChangeModuleButton(EnumTileSize panelSize)
        {
            switch (panelSize)
            {
                case EnumTileSize.Normal:
                    _ultraButtonChangeModule.Size = ChangeModuleButtonSizeNormal;
                    _ultraButtonChangeModule.ImageSize = ChangeModuleButtonSizeNormal;
                    _ultraButtonChangeModule.Appearance.ImageBackground = Properties.Resources.Min_ChangeUnit_N;
                    break;
                case EnumTileSize.Large:
                    _ultraButtonChangeModule.Size = ChangeModuleButtonSizeLarge;
                    _ultraButtonChangeModule.ImageSize = ChangeModuleButtonSizeLarge;
                    _ultraButtonChangeModule.Appearance.ImageBackground = Properties.Resources.L_Min_ChangeUnit_N;
                    break;
                default:
                    break;
            }
            // Top stays 3 at both sizes. The button sits just left of the minimize button: with
            // the minimize button at Left 186 and Margin.Right 3, a Normal button gets Left = 186
            // - 3 - 14 = 169.
            _ultraButtonChangeModule.Top = 3;
            _ultraButtonChangeModule.Left = _ultraButtonPanelMinimize.Left - _ultraButtonChangeModule.Margin.Right - _ultraButtonChangeModule.ImageSize.Width;
        }

        /// <summary>
        /// 検出器ボタンのリサイズ
        /// </summary>
        /// <param name="panelSize">パネルサイズ</param>
        private void ResizeChangeDetectorButton(EnumTileSize panelSize)
        {
            // Each selector button resizes itself first, so the Width values read below already
            // match the new size.
            _ultraButtonDetector.ResizePanel(panelSize);
            _ultraButtonAD.ResizePanel(panelSize);
            _ultraButtonPDA.ResizePanel(panelSize);

            // Starting x is 3 for Large and 2 otherwise. The default branch repeats the initial
            // value.
            int setLeft = 2;
            switch (panelSize)
            {
                case EnumTileSize.Normal:
                    setLeft = 2;
                    break;
                case EnumTileSize.Large:
                    setLeft = 3;
                    break;
                default:
                    setLeft = 2;
                    break;
            }

            // Packs the visible buttons left to right in the fixed order PDA, Detector, AD,
            // skipping hidden ones. For example, at Normal size with PDA hidden and Detector 30 px
            // wide, Detector goes to 2 and AD to 32.
            if (_ultraButtonPDA.Visible == true)
            {
                _ultraButtonPDA.Left = setLeft;
                setLeft += _ultraButtonPDA.Width;
            }
            if (_ultraButtonDetector.Visible == true)
            {
                _ultraButtonDetector.Left = setLeft;
                setLeft += _ultraButtonDetector.Width;
            }
            if (_ultraButtonAD.Visible == true)
            {
                _ultraButtonAD.Left = setLeft;
            }
        }

        /// <summary>
        /// ポート変更ボタンの表示設定
        /// </summary>
        /// <param name="isShow">表示するか</param>
        internal void ShowChangePortButton(bool isShow)
        {
            // Only Page headers use the change-module button. For other frame types the call does
            // nothing, so their layout from UpdateHeader stays as it is.
            if (this._tileFrameType != TileFrameData.EnumTileFrameType.Page)
            {
                return;
            }
            _ultraButtonChangeModule.Visible = isShow;
        }

        /// <summary>
        /// 装置情報ボタンの表示
        /// </summary>
        /// <param name="tileState">タイルの状態</param>
        /// <param name="isContainPDA">PDA接続中か</param>
        /// <returns>表示する場合：true</returns>
        internal static bool IsVisibleAboutButton(EnumTileState tileState, bool isContainPDA)
        {
            // States with no case here also give false, so only Normal and Detail can return true,
            // and only when the flag argument is true.
            bool isVisible = false;
            switch (tileState)
            {
                case EnumTileState.Normal:
                case EnumTileState.Detail:
                    isVisible = isContainPDA;
                    break;
                case EnumTileState.Minimize:
                case EnumTileState.NonVisible:
                    isVisible = false;
                    break;
            }
            return isVisible;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// 破棄
        /// </summary>
        /// <param name="disposing">リソースを破棄する場合：true、破棄しない場合：false。</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the container owns the image lists and tooltip manager
            // created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TileHeaderBaseUI));
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Switch to the next instrument.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._ultraLabelModule = new Infragistics.Win.Misc.UltraLabel();
            this._ultraButtonPanelMinimize = new Infragistics.Win.Misc.UltraButton();
            this._imageListButton = new System.Windows.Forms.ImageList(this.components);
            this._ultraButtonChangeModule = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonDetector = new Calvetix.LCDriver.LC2030.UnifiedStatus.HilightButton();
            this._ultraButtonAD = new Calvetix.LCDriver.LC2030.UnifiedStatus.HilightButton();
            this._ultraButtonPDA = new Calvetix.LCDriver.LC2030.UnifiedStatus.HilightButton();
            this._imageListButtonLarge = new System.Windows.Forms.ImageList(this.components);
            this._ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this._aboutButton = new Calvetix.LCDriver.CBM20A.CommonUI.AboutButton();
            this.SuspendLayout();
            // 
            // _ultraLabelModule
            // 
            resources.ApplyResources(this._ultraLabelModule, "_ultraLabelModule");
            appearance.FontData.Name = ((string)(resources.GetObject("resource.Name")));
            appearance.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            resources.ApplyResources(appearance, "appearance1");
            appearance.TextTrimming = Infragistics.Win.TextTrimming.None;
            this._ultraLabelModule.Appearance = appearance;
            this._ultraLabelModule.Name = "_ultraLabelModule";
            this._ultraLabelModule.WrapText = false;
            // 
            // _ultraButtonPanelMinimize
            // 
            this._ultraButtonPanelMinimize.AcceptsFocus = false;
            resources.ApplyResources(this._ultraButtonPanelMinimize, "_ultraButtonPanelMinimize");
            appearance2.Image = "Min_Detail_N.png";
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Top;
            this._ultraButtonPanelMinimize.Appearance = appearance2;
            this._ultraButtonPanelMinimize.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this._ultraButtonPanelMinimize.ImageList = this._imageListButton;
            this._ultraButtonPanelMinimize.ImageSize = new System.Drawing.Size(11, 11);
            this._ultraButtonPanelMinimize.Name = "_ultraButtonPanelMinimize";
            this._ultraButtonPanelMinimize.ShowFocusRect = false;
            this._ultraButtonPanelMinimize.ShowOutline = false;
            this._ultraButtonPanelMinimize.TabStop = false;
            this._ultraButtonPanelMinimize.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonPanelMinimize.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonPanelMinimize.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonPanelMinimize.Click += new System.EventHandler(this._ultraButtonPanelMinimize_Click);
            // 
            // _imageListButton
            // 
            this._imageListButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageListButton.ImageStream")));
            this._imageListButton.TransparentColor = System.Drawing.Color.Transparent;
            this._imageListButton.Images.SetKeyName(0, "Min_Detail_N.png");
            this._imageListButton.Images.SetKeyName(1, "Min_Normal_N.png");
            // 
            // _ultraButtonChangeModule
            // 
            this._ultraButtonChangeModule.AcceptsFocus = false;
            resources.ApplyResources(this._ultraButtonChangeModule, "_ultraButtonChangeModule");
            appearance3.ImageBackground = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.Min_ChangeUnit_N;
            appearance3.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Top;
            this._ultraButtonChangeModule.Appearance = appearance3;
            this._ultraButtonChangeModule.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this._ultraButtonChangeModule.ImageSize = new System.Drawing.Size(14, 14);
            this._ultraButtonChangeModule.Name = "_ultraButtonChangeModule";
            this._ultraButtonChangeModule.TabStop = false;
            appearance4.FontData.Name = ((string)(resources.GetObject("resource.Name2")));
            appearance4.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints2")));
            ultraToolTipInfo1.Appearance = appearance4;
            resources.ApplyResources(ultraToolTipInfo1, "ultraToolTipInfo1");
            this._ultraToolTipManager.SetUltraToolTip(this._ultraButtonChangeModule, ultraToolTipInfo1);
            this._ultraButtonChangeModule.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonChangeModule.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonChangeModule.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonChangeModule.Click += new System.EventHandler(this._ultraButtonChangeModulePort_Click);
            // 
            // _ultraButtonDetector
            // 
            this._ultraButtonDetector.BackColor = System.Drawing.Color.Transparent;
            this._ultraButtonDetector.ButtonText = "Det";
            this._ultraButtonDetector.DisableButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(212)))));
            this._ultraButtonDetector.DisableImage = null;
            this._ultraButtonDetector.DisableImageLargeSize = null;
            this._ultraButtonDetector.IsStatusOn = false;
            resources.ApplyResources(this._ultraButtonDetector, "_ultraButtonDetector");
            this._ultraButtonDetector.Name = "_ultraButtonDetector";
            this._ultraButtonDetector.NormalButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonDetector.NormalImage = null;
            this._ultraButtonDetector.NormalImageLargeSize = null;
            this._ultraButtonDetector.StatusOnButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(212)))));
            this._ultraButtonDetector.StatusOnImage = null;
            this._ultraButtonDetector.StatusOnImageLargeSize = null;
            this._ultraButtonDetector.TabStop = false;
            this._ultraButtonDetector.Click += new System.EventHandler(this._ultraButtonDetector_Click);
            // 
            // _ultraButtonAD
            // 
            this._ultraButtonAD.BackColor = System.Drawing.Color.Transparent;
            this._ultraButtonAD.ButtonText = "AD";
            this._ultraButtonAD.DisableButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(212)))));
            this._ultraButtonAD.DisableImage = null;
            this._ultraButtonAD.DisableImageLargeSize = null;
            this._ultraButtonAD.ForeColor = System.Drawing.Color.Black;
            this._ultraButtonAD.IsStatusOn = false;
            resources.ApplyResources(this._ultraButtonAD, "_ultraButtonAD");
            this._ultraButtonAD.Name = "_ultraButtonAD";
            this._ultraButtonAD.NormalButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonAD.NormalImage = null;
            this._ultraButtonAD.NormalImageLargeSize = null;
            this._ultraButtonAD.StatusOnButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(212)))));
            this._ultraButtonAD.StatusOnImage = null;
            this._ultraButtonAD.StatusOnImageLargeSize = null;
            this._ultraButtonAD.TabStop = false;
            this._ultraButtonAD.Click += new System.EventHandler(this._ultraButtonDetector_Click);
            // 
            // _ultraButtonPDA
            // 
            this._ultraButtonPDA.BackColor = System.Drawing.Color.Transparent;
            this._ultraButtonPDA.ButtonText = "PDA";
            this._ultraButtonPDA.DisableButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(212)))));
            this._ultraButtonPDA.DisableImage = null;
            this._ultraButtonPDA.DisableImageLargeSize = null;
            this._ultraButtonPDA.ForeColor = System.Drawing.Color.Black;
            this._ultraButtonPDA.IsStatusOn = false;
            resources.ApplyResources(this._ultraButtonPDA, "_ultraButtonPDA");
            this._ultraButtonPDA.Name = "_ultraButtonPDA";
            this._ultraButtonPDA.NormalButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonPDA.NormalImage = null;
            this._ultraButtonPDA.NormalImageLargeSize = null;
            this._ultraButtonPDA.StatusOnButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(212)))));
            this._ultraButtonPDA.StatusOnImage = null;
            this._ultraButtonPDA.StatusOnImageLargeSize = null;
            this._ultraButtonPDA.TabStop = false;
            this._ultraButtonPDA.Click += new System.EventHandler(this._ultraButtonDetector_Click);
            // 
            // _imageListButtonLarge
            // 
            this._imageListButtonLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageListButtonLarge.ImageStream")));
            this._imageListButtonLarge.TransparentColor = System.Drawing.Color.Transparent;
            this._imageListButtonLarge.Images.SetKeyName(0, "L_Min_Detail_N.png");
            this._imageListButtonLarge.Images.SetKeyName(1, "L_Min_Normal_N.png");
            // 
            // _ultraToolTipManager
            // 
            appearance1.FontData.Name = ((string)(resources.GetObject("resource.Name1")));
            appearance1.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints1")));
            this._ultraToolTipManager.Appearance = appearance1;
            this._ultraToolTipManager.ContainingControl = this;
            this._ultraToolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Default;
            // 
            // _aboutButton
            // 
            this._aboutButton.AcceptsFocus = false;
            resources.ApplyResources(this._aboutButton, "_aboutButton");
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
            appearance5.ImageBackgroundDisabled = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackgroundDisabled")));
            appearance5.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this._aboutButton.Appearance = appearance5;
            this._aboutButton.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._aboutButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this._aboutButton.ImageSize = new System.Drawing.Size(11, 11);
            this._aboutButton.Name = "_aboutButton";
            this._aboutButton.ShowFocusRect = false;
            this._aboutButton.ShowOutline = false;
            this._aboutButton.TabStop = false;
            this._aboutButton.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._aboutButton.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._aboutButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._aboutButton.Click += new System.EventHandler(this._aboutButton_Click);
            // 
            // TileHeaderBaseUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this.Controls.Add(this._aboutButton);
            this.Controls.Add(this._ultraButtonDetector);
            this.Controls.Add(this._ultraButtonPDA);
            this.Controls.Add(this._ultraButtonAD);
            this.Controls.Add(this._ultraButtonPanelMinimize);
            this.Controls.Add(this._ultraButtonChangeModule);
            this.Controls.Add(this._ultraLabelModule);
            this.Name = "TileHeaderBaseUI";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Normal-size image pair for the minimize button, which ResizeMimimizeButton assigns at
        /// Normal size.
        /// </summary>
        private System.Windows.Forms.ImageList _imageListButton;
        /// <summary>
        /// Container created in InitializeComponent. It owns the image lists and tooltip manager
        /// and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// ラベル
        /// </summary>
        protected Infragistics.Win.Misc.UltraLabel _ultraLabelModule;
        /// <summary>
        /// mini button
        /// </summary>
        protected Infragistics.Win.Misc.UltraButton _ultraButtonPanelMinimize;
        /// <summary>
        /// モジュール変更ボタン
        /// </summary>
        private Infragistics.Win.Misc.UltraButton _ultraButtonChangeModule;
        /// <summary>
        /// 検出器ボタン
        /// </summary>
        private HilightButton _ultraButtonDetector;
        /// <summary>
        /// ADボタン
        /// </summary>
        private HilightButton _ultraButtonAD;
        /// <summary>
        /// PDAボタン
        /// </summary>
        private HilightButton _ultraButtonPDA;
        /// <summary>
        /// Large-size counterpart of _imageListButton, with the same two-slot layout, assigned by
        /// ResizeMimimizeButton at Large size.
        /// </summary>
        private System.Windows.Forms.ImageList _imageListButtonLarge;
        /// <summary>
        /// Holds the tooltip attached to the change-module button.
        /// </summary>
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager _ultraToolTipManager;
        /// <summary>
        /// Reuses the change-module button's slot and size, and its visibility depends on
        /// CanShowInstrumentInformation and TileState.
        /// </summary>
        private AboutButton _aboutButton;
    }
}
