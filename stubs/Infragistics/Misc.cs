// Stand-in for the Infragistics control library (Infragistics.Win.Misc): label, panel, button, group boxes, popup container and tiles.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// Imitates Windows Forms controls with plain Windows Forms bases: a label, a panel, a button,
    /// group boxes, a popup container and a tile panel. Most appearance, border and styling
    /// properties are only stored, and nothing in this code reads them when drawing. The expandable
    /// group box hides its child controls and shrinks to the header height when collapsed, and
    /// restores its remembered size when expanded again. The popup container hosts its control in a
    /// ToolStripDropDown, which it builds on the first Show. Tiles are added through the panel's
    /// TileCollection, which links each tile back to the panel. The panel then lays out the visible
    /// tiles in a grid, or gives one large tile three quarters of one side.
    /// </summary>
    public enum GroupBoxHeaderPosition { Default, BeginningOfTop, BottomInsideBorder, BottomOnBorder, BottomOutsideBorder, BottomRight, CenterTop, DialogText, LeftInsideBorder, LeftOnBorder, LeftOutsideBorder, Outside, Right, RightInsideBorder, RightOnBorder, RightOutsideBorder, RightTopCorner, TopInGroupBorder, TopInsideBorder, TopLeft, TopOnBorder, TopOutsideBorder }
    public enum GroupBoxHeaderClickAction { Default, Select, Toggle, ToggleExpansion }
    public enum GroupBoxBorderStyle { BoldFlat, RectangleSolid, Rectangular2, RectangularSolid, Rounded3, Rounded3D, Rounded4, Rounded8, RoundedCustom, RoundedRectangle, RoundedSharp, RoundedSoft, RoundedSolid, RoundedSolidBorder, Solid, VS2005MonthCalendar, WindowsVista }
    public enum GroupBoxExpansionIndicator { Default, None, CheckBox, CheckBoxExtended, CheckBoxes, Expand, Far, Near }
    public enum GroupBoxCaptionAlignment { Near, Far }
    public enum TileState { Normal, Large }
    public enum LargeTilePosition { Top, Bottom, Left, Right }

    /// <summary>Base of the label: a Windows Forms label with an appearance.</summary>
    public class ControlBase : Label, UltraControlBase
    {
        private AppearanceHolder _appearance;

        public AppearanceBase Appearance { get { return Holder.Value; } set { Holder.Value = value; } }
        private AppearanceHolder Holder { get { return _appearance ?? (_appearance = new AppearanceHolder(this)); } }
        public string StyleLibraryName { get; set; }
        public bool UseAppStyling { get; set; }
    }

    public class UltraLabel : ControlBase
    {
        public UltraLabel() { UseAppStyling = true; }

        public UIElementBorderStyle BorderStyleOuter { get; set; }
        public Size ImageSize { get; set; }
        public TextRenderingMode TextRenderingMode { get; set; }
        public bool WrapText { get; set; }
    }

    /// <summary>Panel whose children live in ClientArea.</summary>
    public class UltraPanel : Panel, UltraControlBase
    {
        private AppearanceHolder _appearance;
        private readonly Panel _clientArea = new Panel();

        public UltraPanel()
        {
            _clientArea.Dock = DockStyle.Fill;
            _clientArea.Name = "ClientArea";
            Controls.Add(_clientArea);
        }

        public Panel ClientArea { get { return _clientArea; } }

        /// <summary>
        /// The client area takes the panel's size at once, also while the designer code holds the layout, so
        /// controls anchored to its right or bottom edge keep their distance to it when the panel is resized.
        /// </summary>
        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            if (!AutoSize)
            {
                _clientArea.Bounds = DisplayRectangle;
            }
        }

        public override bool AutoScroll { get { return _clientArea.AutoScroll; } set { _clientArea.AutoScroll = value; } }

        /// <summary>An auto-sized panel sizes to its client area, which sizes to its controls.</summary>
        public override bool AutoSize
        {
            get { return base.AutoSize; }
            set { base.AutoSize = value; _clientArea.AutoSize = value; _clientArea.AutoSizeMode = AutoSizeMode.GrowAndShrink; }
        }
        public AppearanceBase Appearance { get { return Holder.Value; } set { Holder.Value = value; } }
        private AppearanceHolder Holder { get { return _appearance ?? (_appearance = new AppearanceHolder(this)); } }
        public new UIElementBorderStyle BorderStyle { get; set; }
        public string StyleLibraryName { get; set; }
        public bool UseAppStyling { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
    }

    public class UltraButton : Button, UltraControlBase
    {
        private AppearanceHolder _appearance;
        private AppearanceBase _hotTrackAppearance, _pressedAppearance;
        private bool _acceptsFocus = true;

        public UltraButton() { UseAppStyling = true; }

        public AppearanceBase Appearance { get { return Holder.Value; } set { Holder.Value = value; } }
        private AppearanceHolder Holder { get { return _appearance ?? (_appearance = new AppearanceHolder(this)); } }
        public AppearanceBase HotTrackAppearance { get { return _hotTrackAppearance ?? (_hotTrackAppearance = new Appearance()); } set { _hotTrackAppearance = value; } }
        public AppearanceBase PressedAppearance { get { return _pressedAppearance ?? (_pressedAppearance = new Appearance()); } set { _pressedAppearance = value; } }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }

        /// <summary>False: a click does not move the focus to the button.</summary>
        public bool AcceptsFocus { get { return _acceptsFocus; } set { _acceptsFocus = value; SetStyle(ControlStyles.Selectable, value); } }
        public bool ShowFocusRect { get; set; }
        public bool ShowOutline { get; set; }
        public DefaultableBoolean UseHotTracking { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public Size ImageSize { get; set; }
        public Color ImageTransparentColor { get; set; }
        public Image ShapeImage { get; set; }
        public bool WrapText { get; set; }
        public string StyleLibraryName { get; set; }
        public bool UseAppStyling { get; set; }
    }

    public class UltraGroupBox : GroupBox, ISupportInitialize, UltraControlBase
    {
        private AppearanceHolder _appearance;
        private AppearanceBase _contentAreaAppearance, _headerAppearance;

        public UltraGroupBox() { UseAppStyling = true; }

        public AppearanceBase Appearance { get { return Holder.Value; } set { Holder.Value = value; } }
        private AppearanceHolder Holder { get { return _appearance ?? (_appearance = new AppearanceHolder(this)); } }
        public AppearanceBase ContentAreaAppearance { get { return _contentAreaAppearance ?? (_contentAreaAppearance = new Appearance()); } set { _contentAreaAppearance = value; } }
        public AppearanceBase HeaderAppearance { get { return _headerAppearance ?? (_headerAppearance = new Appearance()); } set { _headerAppearance = value; } }
        public GroupBoxBorderStyle BorderStyle { get; set; }
        public UIElementBorderStyle HeaderBorderStyle { get; set; }
        public GroupBoxHeaderPosition HeaderPosition { get; set; }
        public GroupBoxCaptionAlignment CaptionAlignment { get; set; }
        public string StyleLibraryName { get; set; }
        public bool UseAppStyling { get; set; }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(false); }
    }

    /// <summary>Header part of a group box, handed to creation filters.</summary>
    public class GroupBoxHeaderUIElement : UIElement
    {
        public GroupBoxHeaderUIElement(UIElement parent) : base(parent) { }
    }

    /// <summary>
    /// Group box that collapses to its header and expands to ExpandedSize. Clicking the header
    /// toggles it when HeaderClickAction says so.
    /// </summary>
    public class UltraExpandableGroupBox : GroupBox, ISupportInitialize, UltraControlBase
    {
        private AppearanceHolder _appearance;
        private AppearanceBase _contentAreaAppearance, _headerAppearance, _headerCollapsedAppearance, _headerExpandedAppearance;
        private bool _expanded = true;
        private Size _expandedSize;
        private bool _resizing;

        public UltraExpandableGroupBox() { UseAppStyling = true; HeaderClickAction = GroupBoxHeaderClickAction.ToggleExpansion; }

        public event CancelEventHandler ExpandedStateChanging;
        public event EventHandler ExpandedStateChanged;

        public AppearanceBase Appearance { get { return Holder.Value; } set { Holder.Value = value; } }
        private AppearanceHolder Holder { get { return _appearance ?? (_appearance = new AppearanceHolder(this)); } }
        public AppearanceBase ContentAreaAppearance { get { return _contentAreaAppearance ?? (_contentAreaAppearance = new Appearance()); } set { _contentAreaAppearance = value; } }
        public AppearanceBase HeaderAppearance { get { return _headerAppearance ?? (_headerAppearance = new Appearance()); } set { _headerAppearance = value; } }
        public AppearanceBase HeaderCollapsedAppearance { get { return _headerCollapsedAppearance ?? (_headerCollapsedAppearance = new Appearance()); } set { _headerCollapsedAppearance = value; } }
        public AppearanceBase HeaderExpandedAppearance { get { return _headerExpandedAppearance ?? (_headerExpandedAppearance = new Appearance()); } set { _headerExpandedAppearance = value; } }
        public GroupBoxBorderStyle BorderStyle { get; set; }
        public UIElementBorderStyle HeaderBorderStyle { get; set; }
        public GroupBoxHeaderPosition HeaderPosition { get; set; }
        public GroupBoxHeaderClickAction HeaderClickAction { get; set; }
        public GroupBoxCaptionAlignment CaptionAlignment { get; set; }
        public GroupBoxExpansionIndicator ExpansionIndicator { get; set; }
        public Image ExpansionIndicatorCollapsed { get; set; }
        public Image ExpansionIndicatorExpanded { get; set; }
        public IUIElementCreationFilter CreationFilter { get; set; }
        public bool ShowFocus { get; set; }
        public bool WrapText { get; set; }
        public string StyleLibraryName { get; set; }
        public bool UseAppStyling { get; set; }

        public Size ExpandedSize
        {
            get { return _expandedSize.IsEmpty ? Size : _expandedSize; }
            set { _expandedSize = value; if (_expanded) SetSizeInternal(value); }
        }

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (_expanded == value) return;
                CancelEventArgs args = new CancelEventArgs();
                if (ExpandedStateChanging != null) ExpandedStateChanging(this, args);
                if (args.Cancel) return;
                if (!value && _expandedSize.IsEmpty) _expandedSize = Size;
                _expanded = value;
                foreach (Control child in Controls) child.Visible = value;
                SetSizeInternal(value ? ExpandedSize : new Size(Width, HeaderHeight));
                Invalidate();
                if (ExpandedStateChanged != null) ExpandedStateChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>Height of the header; a creation filter may change the header element's rectangle.</summary>
        private int HeaderHeight
        {
            get
            {
                GroupBoxHeaderUIElement header = new GroupBoxHeaderUIElement(null) { Control = this, Rect = new Rectangle(0, 0, Width, Font.Height + 6) };
                if (CreationFilter != null)
                {
                    CreationFilter.BeforeCreateChildElements(header);
                    CreationFilter.AfterCreateChildElements(header);
                }
                return header.Rect.Height;
            }
        }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(false); }

        private void SetSizeInternal(Size size)
        {
            _resizing = true;
            try { Size = size; }
            finally { _resizing = false; }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            if (_expanded && !_resizing && !_expandedSize.IsEmpty) _expandedSize = Size;
            base.OnSizeChanged(e);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            e.Control.Visible = _expanded;
            base.OnControlAdded(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // The header toggles unless its click only selects; the expansion indicator at its right end always does.
            if (e.Button == MouseButtons.Left && e.Y < HeaderHeight
                && (HeaderClickAction == GroupBoxHeaderClickAction.ToggleExpansion || HeaderClickAction == GroupBoxHeaderClickAction.Toggle || HeaderClickAction == GroupBoxHeaderClickAction.Default
                    || (ExpansionIndicator != GroupBoxExpansionIndicator.None && e.X >= Width - 20)))
            {
                Expanded = !Expanded;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ExpansionIndicator == GroupBoxExpansionIndicator.None) return;
            // A small triangle at the header's right end: down when expanded, right when collapsed.
            int s = 4, x = Width - 12, y = Font.Height / 2 + 1;
            Point[] arrow = _expanded
                ? new[] { new Point(x - s, y - s / 2), new Point(x + s, y - s / 2), new Point(x, y + s / 2) }
                : new[] { new Point(x - s / 2, y - s), new Point(x - s / 2, y + s), new Point(x + s / 2, y) };
            e.Graphics.FillPolygon(SystemBrushes.ControlText, arrow);
        }
    }

    public class UltraExpandableGroupBoxPanel : Panel
    {
        public UltraExpandableGroupBoxPanel() { Dock = DockStyle.Fill; }
    }

    /// <summary>Shows PopupControl in a drop-down at the mouse position until it is closed.</summary>
    public class UltraPopupControlContainer : Component
    {
        private Control _popupControl;
        private ToolStripDropDown _dropDown;

        public UltraPopupControlContainer() { }
        public UltraPopupControlContainer(IContainer container) { container.Add(this); }

        public event EventHandler Opened;
        public event EventHandler Closed;

        public Control PopupControl
        {
            get { return _popupControl; }
            set
            {
                if (_popupControl == value) return;
                if (_dropDown != null) { _dropDown.Items.Clear(); _dropDown = null; }
                _popupControl = value;
            }
        }

        public bool IsDisplayed { get { return _dropDown != null && _dropDown.Visible; } }

        public void Show() { Show(Cursor.Position); }

        public void Show(Point screenLocation)
        {
            if (_popupControl == null || IsDisplayed) return;
            if (_dropDown == null)
            {
                // The drop-down takes the control's own font, so hosting it neither changes nor rescales it.
                _dropDown = new ToolStripDropDown { AutoClose = true, Padding = Padding.Empty, Font = _popupControl.Font };
                ToolStripControlHost host = new ToolStripControlHost(_popupControl) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = _popupControl.Size };
                _dropDown.Items.Add(host);
                _dropDown.Opened += delegate { if (Opened != null) Opened(this, EventArgs.Empty); };
                _dropDown.Closed += delegate { if (Closed != null) Closed(this, EventArgs.Empty); };
            }
            _dropDown.Show(screenLocation);
            _popupControl.Focus();
        }

        public void Show(Control owner, Point location) { Show(owner.PointToScreen(location)); }

        public void Close()
        {
            if (IsDisplayed) _dropDown.Close();
        }
    }

    /// <summary>Settings shared by the tiles of a tile panel; stored only.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TileSettings
    {
        private AppearanceBase _appearance, _headerAppearance;
        public AppearanceBase Appearance { get { return _appearance ?? (_appearance = new Appearance()); } set { _appearance = value; } }
        public AppearanceBase HeaderAppearance { get { return _headerAppearance ?? (_headerAppearance = new Appearance()); } set { _headerAppearance = value; } }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean ShowCloseButton { get; set; }
        public DefaultableBoolean ShowTileShadow { get; set; }
    }

    /// <summary>A tile: a caption header over the control it shows.</summary>
    public class UltraTile : Panel
    {
        private readonly TileSettings _settings = new TileSettings();
        private Control _control;

        public UltraTile() { Padding = new Padding(0, 20, 0, 0); BorderStyle = BorderStyle.FixedSingle; }

        public TileSettings Settings { get { return _settings; } }
        public Point PositionInNormalMode { get; set; }
        public TileState State { get; internal set; }

        public Control Control
        {
            get { return _control; }
            set { _control = value; if (value != null) { value.Dock = DockStyle.Fill; if (value.Parent != this) Controls.Add(value); } }
        }

        internal UltraTilePanel TilePanel { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(2, 2, Width - 4, 16), ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (TilePanel != null) TilePanel.PerformLayout();
        }

        /// <summary>A double click on the header makes the tile large, or normal again.</summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (TilePanel != null && e.Y < Padding.Top) TilePanel.ChangeState(this, State == TileState.Large ? TileState.Normal : TileState.Large);
        }
    }

    public class TileStateChangingEventArgs : CancelEventArgs
    {
        public TileStateChangingEventArgs(UltraTile tile, TileState newState) { Tile = tile; NewState = newState; }
        public UltraTile Tile { get; private set; }
        public TileState NewState { get; private set; }
    }

    public delegate void TileStateChangingEventHandler(object sender, TileStateChangingEventArgs e);

    /// <summary>
    /// Lays its visible tiles out in a grid by PositionInNormalMode; a large tile takes the side
    /// LargeTilePosition names and the others share the rest.
    /// </summary>
    public class UltraTilePanel : Panel, ISupportInitialize, UltraControlBase
    {
        private readonly TileSettings _tileSettings = new TileSettings();
        private readonly TileCollection _tiles;

        public UltraTilePanel() { _tiles = new TileCollection(this); MaximumColumns = 0; }

        public event TileStateChangingEventHandler TileStateChanging;

        public TileCollection Tiles { get { return _tiles; } }
        public TileSettings TileSettings { get { return _tileSettings; } }
        public bool AnimationsEnabled { get; set; }
        public int MaximumColumns { get; set; }
        public Size NormalModeDimensions { get; set; }
        public LargeTilePosition LargeTilePosition { get; set; }
        public string StyleLibraryName { get; set; }

        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }

        internal void ChangeState(UltraTile tile, TileState state)
        {
            TileStateChangingEventArgs args = new TileStateChangingEventArgs(tile, state);
            if (TileStateChanging != null) TileStateChanging(this, args);
            if (args.Cancel) return;
            foreach (UltraTile other in _tiles) other.State = TileState.Normal;
            tile.State = state;
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            List<UltraTile> visible = new List<UltraTile>();
            UltraTile large = null;
            foreach (UltraTile tile in _tiles)
            {
                if (!tile.Visible) continue;
                if (tile.State == TileState.Large) large = tile; else visible.Add(tile);
            }
            Rectangle area = ClientRectangle;
            if (large != null)
            {
                bool horizontal = LargeTilePosition == LargeTilePosition.Left || LargeTilePosition == LargeTilePosition.Right;
                int share = visible.Count == 0 ? (horizontal ? area.Width : area.Height) : (horizontal ? area.Width : area.Height) * 3 / 4;
                Rectangle rest;
                switch (LargeTilePosition)
                {
                    case LargeTilePosition.Left: large.Bounds = new Rectangle(area.X, area.Y, share, area.Height); rest = new Rectangle(area.X + share, area.Y, area.Width - share, area.Height); break;
                    case LargeTilePosition.Right: large.Bounds = new Rectangle(area.Right - share, area.Y, share, area.Height); rest = new Rectangle(area.X, area.Y, area.Width - share, area.Height); break;
                    case LargeTilePosition.Bottom: large.Bounds = new Rectangle(area.X, area.Bottom - share, area.Width, share); rest = new Rectangle(area.X, area.Y, area.Width, area.Height - share); break;
                    default: large.Bounds = new Rectangle(area.X, area.Y, area.Width, share); rest = new Rectangle(area.X, area.Y + share, area.Width, area.Height - share); break;
                }
                for (int i = 0; i < visible.Count; i++)
                {
                    visible[i].Bounds = horizontal
                        ? new Rectangle(rest.X, rest.Y + rest.Height * i / visible.Count, rest.Width, rest.Height / visible.Count)
                        : new Rectangle(rest.X + rest.Width * i / visible.Count, rest.Y, rest.Width / visible.Count, rest.Height);
                }
                return;
            }
            if (visible.Count == 0) return;
            visible.Sort((a, b) => a.PositionInNormalMode.Y != b.PositionInNormalMode.Y ? a.PositionInNormalMode.Y.CompareTo(b.PositionInNormalMode.Y) : a.PositionInNormalMode.X.CompareTo(b.PositionInNormalMode.X));
            int columns = NormalModeDimensions.Width > 0 ? NormalModeDimensions.Width : (int)Math.Ceiling(Math.Sqrt(visible.Count));
            if (MaximumColumns > 0) columns = Math.Min(columns, MaximumColumns);
            columns = Math.Max(1, Math.Min(columns, visible.Count));
            int rows = (visible.Count + columns - 1) / columns;
            for (int i = 0; i < visible.Count; i++)
            {
                int c = i % columns, r = i / columns;
                visible[i].Bounds = new Rectangle(area.X + area.Width * c / columns, area.Y + area.Height * r / rows, area.Width / columns, area.Height / rows);
            }
        }

        public class TileCollection : IEnumerable<UltraTile>
        {
            private readonly UltraTilePanel _owner;
            private readonly List<UltraTile> _tiles = new List<UltraTile>();

            internal TileCollection(UltraTilePanel owner) { _owner = owner; }

            public int Count { get { return _tiles.Count; } }
            public UltraTile this[int index] { get { return _tiles[index]; } }

            public void Add(UltraTile tile)
            {
                tile.TilePanel = _owner;
                _tiles.Add(tile);
                _owner.Controls.Add(tile);
            }

            public IEnumerator<UltraTile> GetEnumerator() { return _tiles.GetEnumerator(); }
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return _tiles.GetEnumerator(); }
        }
    }
}
