/*
 * Hosts a tile that shows one module status view at a time, chosen from a list, under a header
 * with a device-select button, a name label and a contents-mode toggle button. SetViewData copies
 * the starting modes from a ModulesFrameViewState, binds this control's public properties to the
 * state, and takes ownership of the views. The property setters then resize the layout and show or
 * refresh only the view whose GetID equals ModuleID. The device button asks the state to move to
 * the next module. The contents button reports the requested mode through
 * INotifyTileContentsChanged, and Clear disposes the views and resets the fields so the control
 * can be set up again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GCUIControl.TileStatusUI
{
    public partial class ModulesFrameView : UserControl
    {
        /// <summary>
        /// Views owned by this control; they are disposed when SetViewData replaces them or when
        /// Clear runs.
        /// </summary>
        private List<IModuleTileView> _moduleViewlist = new List<IModuleTileView>();
        private EUISizeMode _size = EUISizeMode.Small;
        private EUIContentsMode _contents = EUIContentsMode.Normal;
        private ModulesFrameViewState _state;
        private string _moduleID;
        /// <summary>
        /// Static, so one ratio serves every instance; zero means SetViewData has not computed it
        /// yet.
        /// </summary>
        private static float _pointToPixel;
        /// <summary>
        /// Passed back in NotifyContentsChanged so the receiver can tell which frame made the
        /// request.
        /// </summary>
        private int _identificationNo;
        private INotifyTileContentsChanged _notifyContentsChanged;
        private ModulesCategory _category;

        public ModulesFrameView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Until this is called, _notifyContentsChanged is null and the contents button click does
        /// nothing.
        /// </summary>
        public void SetNotifyContentsChanged(int identificationNo, INotifyTileContentsChanged notifyContentsChanged)
        {
            this._identificationNo = identificationNo;
            this._notifyContentsChanged = notifyContentsChanged;
        }

        public void SetViewData(ModulesFrameViewState state, List<IModuleTileView> moduleViewlist)
        {
            this._state = state;

            // Fields are set straight from the state so ResizeUI and the label use the new modes;
            // a bound value equal to these makes the SizeMode and ContentsMode setters return
            // early.
            this._size = this._state.SizeMode;
            this._contents = this._state.ContentsMode;
            this.ResizeUI();

            this._moduleID = this._state.ModuleID;

            // Clearing first lets SetViewData run more than once, since Windows Forms rejects a
            // second binding to the same control property.
            this.DataBindings.Clear();
            this.DataBindings.Add("EnableSelectButton", this._state, "CanSelectModule");
            this.DataBindings.Add("SizeMode", this._state, "SizeMode");
            this.DataBindings.Add("ContentsMode", this._state, "ContentsMode");
            this.DataBindings.Add("ModuleID", this._state, "ModuleID");
            this.DataBindings.Add("Category", this._state, "Category");

            // Reads Category from the state rather than _category, which may still be null here.
            this._ultraLabelDeviceName.Text = this._state.Category.GetDisplayName(this._moduleID);
            this._btContents.Appearance.ImageBackground = this.GetContentsModeImage();

            // Views are taken off the panel before being disposed below; views that do not
            // implement IDisposable are only dropped from the list.
            this._pnlStatusUIArea.ClientArea.Controls.Clear();

            foreach (IModuleTileView one in this._moduleViewlist)
            {
                IDisposable disposable = one as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

            this._moduleViewlist.Clear();

            // Entries are copied into this control's own list, so the caller's list is not kept.
            // Views that are not Controls are tracked but never displayed; each Control fills the
            // area, and only the one matching ModuleID is visible.
            foreach (IModuleTileView one in moduleViewlist)
            {
                this._moduleViewlist.Add(one);

                Control control = one as Control;

                if (control != null)
                {
                    control.Dock = DockStyle.Fill;
                    this._pnlStatusUIArea.ClientArea.Controls.Add(control);
                    control.Visible = (this._moduleID == one.GetID());
                }
            }

            this._toolTipChangeDevice.SetToolTip(this._btDevice, TileViewResource.ToolTip_NextInstrument);
            this._toolTipChangeDisplay.SetToolTip(this._btContents, TileViewResource.ToolTip_ShowDetail);

            if (_pointToPixel == 0)
            {
                // フォントサイズは、ポイント数で指定するため、96ドットあたりのポイント数をピクセルに換算するための率を設定します
                try
                {
                    using (Graphics g = this.CreateGraphics())
                    {
                        // Example: at 96 DPI the ratio is 1; at 144 DPI it is 96/144 ≈ 0.667, so
                        // ResizeUI's 11.4-point Large label font becomes about 7.6. A DPI of 0 or
                        // a failure to create Graphics yields 1.
                        _pointToPixel = (0 < g.DpiX) ? 96 / g.DpiX : 1;
                    }
                }
                catch
                {
                    _pointToPixel = 1;
                }
            }
        }

        public ModulesCategory Category
        {
            get
            {
                return this._category;
            }
            set
            {
                // A null category is ignored, so the label keeps its current text.
                if (value == null)
                {
                    return;
                }

                this._category = value;
                this._ultraLabelDeviceName.Text = this._category.GetDisplayName(this._moduleID);
            }
        }

        public bool IsConfigured()
        {
            // True from SetViewData until Clear sets _state back to null.
            return (this._state != null);
        }

        public bool EnableSelectButton
        {
            get
            {
                // Control.Visible also reads false while this frame or a parent is hidden, so the
                // getter can differ from the last value set.
                return this._btDevice.Visible;
            }
            set
            {
                this._btDevice.Visible = value;

                // 選択ボタンが非表示の場合は、選択ボタン分のブランクを削除する。
                int displayDeviceButtonLeft = (value) ? this._btDevice.Left + this._btDevice.Width + 3 : 3;
                // Example: with the button at left 3 and width 13 the label starts at 19; with the
                // button hidden it starts at 3.
                this._ultraLabelDeviceName.Left = displayDeviceButtonLeft;
            }
        }

        public EUISizeMode SizeMode
        {
            get
            {
                return this._size;
            }
            set
            {
                // An unchanged size returns without resizing or calling SelectUI.
                if (this._size == value)
                {
                    return;
                }

                this._size = value;
                // UIの高さを再計算
                this.ResizeUI();

                // Only the view currently shown is told about the new size; the others are
                // refreshed when ModuleID selects them.
                IModuleTileView moduleViewTargeted = this._moduleViewlist.FirstOrDefault(one => (one.GetID() == this._moduleID));

                if (moduleViewTargeted != null)
                {
                    moduleViewTargeted.SelectUI(this._contents, this._size);
                }
            }
        }
        public EUIContentsMode ContentsMode
        {
            get
            {
                return this._contents;
            }
            set
            {
                bool isChanged = (this._contents != value);

                // The field is written before the change check, and only a real change resizes,
                // refreshes the shown view and updates the tooltip.
                this._contents = value;

                if (!isChanged)
                {
                    return;
                }

                this.ResizeUI();

                IModuleTileView moduleViewTargeted = this._moduleViewlist.FirstOrDefault(one => (one.GetID() == this._moduleID));

                if (moduleViewTargeted != null)
                {
                    moduleViewTargeted.SelectUI(this._contents, this._size);
                }

                // The tooltip describes the mode a click would switch to, not the current one.
                string toolTipText = (this._contents == EUIContentsMode.Detail)
                                     ? TileViewResource.ToolTip_ShowNormal
                                     : TileViewResource.ToolTip_ShowDetail;
                this._toolTipChangeDisplay.SetToolTip(this._btContents, toolTipText);
            }
        }
        public string ModuleID
        {
            get
            {
                return this._moduleID;
            }
            set
            {
                // No equality check: every set hides all views, then shows and refreshes the
                // match, so an ID with no match leaves the area empty. The label updates only once
                // a category is known.
                this._moduleID = value;

                if (this._category != null)
                {
                    this._ultraLabelDeviceName.Text = this._category.GetDisplayName(this._moduleID);
                }

                this._moduleViewlist.ForEach(one => one.SetVisible(false));

                IModuleTileView moduleViewTargeted = this._moduleViewlist.FirstOrDefault(one => (one.GetID() == this._moduleID));

                if (moduleViewTargeted != null)
                {
                    moduleViewTargeted.SetVisible(true);
                    moduleViewTargeted.SelectUI(this._contents, this._size);
                }
            }
        }

        private void ResizeUI()
        {
            // All three sizes depend only on the contents-mode and size-mode pair.
            SizeCalculator sizeCalcuator = new SizeCalculator();
            Size size = sizeCalcuator.CalculateFrame(this._contents, this._size);
            Size sizeContents = sizeCalcuator.CalculateArea(this._contents, this._size);
            Size sizeTitlebar = sizeCalcuator.CalculateHeader(this._contents, this._size);

            this.Size = size;
            this._pnlHeader.Size = sizeTitlebar;
            this._pnlStatusUIArea.Size = sizeContents;

            this._btContents.Size = (this._size == EUISizeMode.Large) ? this._btContents.MaximumSize : this._btContents.MinimumSize;
            // Keeps the button against the right edge: a 220-wide header and a 13-wide button put
            // it at 206.
            this._btContents.Left = this._pnlHeader.Width - this._btContents.Width - 1;
            this._btContents.ImageSize = (this._size == EUISizeMode.Large) ? new Size(16, 16) : new Size(11, 11);
            this._btContents.Appearance.ImageBackground = this.GetContentsModeImage();

            this._btDevice.Size = (this._size == EUISizeMode.Large) ? this._btDevice.MaximumSize : this._btDevice.MinimumSize;
            this._btDevice.Appearance.ImageBackground = (this._size == EUISizeMode.Large) ? TileStatusResource.ChangeUnit_L : TileStatusResource.ChangeUnit;

            // The status area must follow the header, whose height may have changed above.
            this._pnlStatusUIArea.Top = this._pnlHeader.Bottom; // ヘッダーに被らないよう
            // Large uses 11.4 points and other sizes 8.5, scaled by _pointToPixel.
            this._ultraLabelDeviceName.Appearance.FontData.SizeInPoints = ((this._size == EUISizeMode.Large) ? 11.4f : 8.5f) * _pointToPixel;
            // Recomputed here because the device button's width may have just changed.
            int displayDeviceButtonLeft = (this._btDevice.Visible) ? this._btDevice.Left + this._btDevice.Width + 3 : 3;
            this._ultraLabelDeviceName.Left = displayDeviceButtonLeft;
        }

        private Image GetContentsModeImage()
        {
            // The icon shows the mode the button will
            // switch to.
            if(this._contents == EUIContentsMode.Normal)
            {
                return (this._size == EUISizeMode.Small) ? TileStatusResource.Detail : TileStatusResource.Detail_L;
            }
            else
            {
                return (this._size == EUISizeMode.Small) ? TileStatusResource.Normal : TileStatusResource.Normal_L;
            }
        }

        private void _btDevice_Click(object sender, EventArgs e)
        {
            // Needs SetViewData to have run; after Clear, _state is null.
            this._state.MoveOnToNext();
        }

        public void Clear()
        {
            // Bindings are removed first so the state no longer pushes values into this control
            // while it is torn down.
            this.DataBindings.Clear();
            this._pnlStatusUIArea.ClientArea.Controls.Clear();

            foreach (IModuleTileView one in this._moduleViewlist)
            {
                IDisposable disposable = one as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

            this._moduleViewlist.Clear();

            // 初期化しておく
            this._state = null;
            this._size = EUISizeMode.Small;
            this._contents = EUIContentsMode.Normal;
            this._moduleID = string.Empty;
            this._identificationNo = 0;
            this._notifyContentsChanged = null;

            // Hidden until SetViewData configures it again; IsConfigured now returns false.
            this.Visible = false;
        }

        private void _btContents_Click(object sender, EventArgs e)
        {
            // Does nothing until SetNotifyContentsChanged has supplied a receiver.
            if (this._notifyContentsChanged == null)
            {
                return;
            }

            // Normal -> Detail
            if (this._contents == EUIContentsMode.Normal)
            {
                // _contents is not changed here; it changes only when ContentsMode is set, such as
                // through its binding to the state.
                this._toolTipChangeDisplay.SetToolTip(this._btContents, TileViewResource.ToolTip_ShowNormal);
                this._notifyContentsChanged.NotifyContentsChanged(this._identificationNo, EUIContentsMode.Detail);
                return;
            }

            // Detail -> Normal
            if (this._contents == EUIContentsMode.Detail)
            {
                this._toolTipChangeDisplay.SetToolTip(this._btContents, TileViewResource.ToolTip_ShowDetail);
                this._notifyContentsChanged.NotifyContentsChanged(this._identificationNo, EUIContentsMode.Normal);
                return;
            }
        }
    }
}
