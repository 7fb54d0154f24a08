// Stand-in for the Infragistics control library (Infragistics.Win): appearances, value lists, check editor events and UI element filters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum UIElementBorderStyle { Default, None, Solid, Inset, Raised, InsetSoft, RaisedSoft, Dotted, Dashed, Etched, Etched3D, FilledColorSolid, Rounded1, Rounded2, Rounded3, Rounded3Solid, Rounded4, Rounded4Thick, RoundedRaised, RoundedSoft, SolidAlphaBlend, SolidAlt, SolidController, SystemFixed3D, TwoColor, WindowsVista }
    public enum UIElementButtonStyle { Borderless, Button, Button3D, Flat, FlatBorderless, FlatButtonGlyphOnly, Office2003FlatToolbarButton, VisualStudio2005Button, Windows7CommandButton, WindowsVista, WindowsVistaButton, WindowsXPCommandButton }
    public enum GradientStyle { Elliptical, ForwardDiagonal, Horizontal, Vertical }
    public enum GradientAlignment { Element }
    public enum HAlign { Default, Left, Center, Right }
    /// <summary>
    /// Bottom is absent from VAlign here, though the library has it.
    /// </summary>
    public enum VAlign { Default, Top, Middle }
    public enum ScaleImage { Default, Always, Never, OnlyWhenNeeded }
    public enum TextTrimming { None, Character, EllipsisCharacter, EllipsisWord }
    public enum HeaderStyle { Standard, WindowsXPCommand }
    public enum DropDownStyle { Default, DropDown, DropDownList }
    public enum ImageBackgroundStyle { Centered, Stretched }
    public enum Alpha { Transparent }
    public enum ToolTipImage { Default }
    public enum TextRenderingMode { GDI, GDIPlus }
    public enum ToolTipDisplayStyle { Default, Standard, BalloonTip }
    public enum ValueListDisplayStyle { DisplayText }
    /// <summary>
    /// Only the owner and editor directions exist here; the library also has EditorToDisplay and
    /// DisplayToEditor, so a filter here is never asked to convert display text.
    /// </summary>
    public enum ConversionDirection { OwnerToEditor, EditorToOwner }
    /// <summary>
    /// Only three phases exist here, while the library has many more, so a draw filter cannot ask
    /// for the others.
    /// </summary>
    [Flags] public enum DrawPhase { None = 0, BeforeDrawBorders = 2, BeforeDrawImage = 4, AfterDrawElement = 8 }
    [Flags] public enum UIElementButtonState { Hot = 1, Pressed = 2, StateButtonDown = 4 }

    /// <summary>What every Ultra control offers, whatever Windows Forms control it is built on.</summary>
    public interface UltraControlBase
    {
        string StyleLibraryName { get; set; }
        Control.ControlCollection Controls { get; }
    }

    /// <summary>Font settings of an appearance: bold, underline, face name and size.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FontData
    {
        private DefaultableBoolean _bold, _underline;
        private string _name;
        private float _sizeInPoints;

        internal event EventHandler Changed;

        public DefaultableBoolean Bold { get { return _bold; } set { _bold = value; OnChanged(); } }
        public DefaultableBoolean Underline { get { return _underline; } set { _underline = value; OnChanged(); } }
        public string Name { get { return _name; } set { _name = value; OnChanged(); } }
        public float SizeInPoints { get { return _sizeInPoints; } set { _sizeInPoints = value; OnChanged(); } }
        public string BoldAsString { get { return Bold.ToString(); } set { Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value); } }

        private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

        /// <summary>The given font with the settings made here, or null when none is made.</summary>
        internal Font Resolve(Font font)
        {
            if (_bold == DefaultableBoolean.Default && _underline == DefaultableBoolean.Default && string.IsNullOrEmpty(_name) && _sizeInPoints <= 0) return null;
            FontStyle style = font.Style;
            if (_bold != DefaultableBoolean.Default) style = _bold == DefaultableBoolean.True ? style | FontStyle.Bold : style & ~FontStyle.Bold;
            if (_underline != DefaultableBoolean.Default) style = _underline == DefaultableBoolean.True ? style | FontStyle.Underline : style & ~FontStyle.Underline;
            return new Font(string.IsNullOrEmpty(_name) ? font.FontFamily.Name : _name, _sizeInPoints > 0 ? _sizeInPoints : font.SizeInPoints, style, GraphicsUnit.Point);
        }
    }

    /// <summary>
    /// Colors, images, alignments and font of an element. The control holding it shows the back
    /// and fore color, image, text alignment and font; the other settings are stored only.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AppearanceBase
    {
        private FontData _fontData;
        private Color _backColor, _foreColor;
        private object _image;
        private HAlign _textHAlign;
        private string _textVAlignAsString;

        internal event EventHandler Changed;

        public Color BackColor { get { return _backColor; } set { _backColor = value; OnChanged(); } }
        public Color ForeColor { get { return _foreColor; } set { _foreColor = value; OnChanged(); } }
        public object Image { get { return _image; } set { _image = value; OnChanged(); } }
        public HAlign TextHAlign { get { return _textHAlign; } set { _textHAlign = value; OnChanged(); } }
        public string TextVAlignAsString { get { return _textVAlignAsString; } set { _textVAlignAsString = value; OnChanged(); } }
        public FontData FontData
        {
            get
            {
                if (_fontData == null) { _fontData = new FontData(); _fontData.Changed += delegate { OnChanged(); }; }
                return _fontData;
            }
        }

        private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

        internal bool HasFontData { get { return _fontData != null; } }

        public Color BackColor2 { get; set; }
        public Color BackColorDisabled { get; set; }
        public Alpha BackColorAlpha { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColor2 { get; set; }
        public Color BorderColor3DBase { get; set; }
        public Alpha BorderAlpha { get; set; }
        public Color ForeColorDisabled { get; set; }
        public Image ImageBackground { get; set; }
        public Image ImageBackgroundDisabled { get; set; }
        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public string TextHAlignAsString { get { return TextHAlign.ToString(); } set { TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value); } }
        public TextTrimming TextTrimming { get; set; }
        public string ForceApplyResources { get; set; }
    }

    /// <summary>
    /// The appearance of a control, made when first asked for. Whenever it or one of its shown
    /// settings changes, the control takes its back and fore color, font, text alignment and image.
    /// </summary>
    internal sealed class AppearanceHolder
    {
        private readonly Control _owner;
        private AppearanceBase _value;
        private Font _ownFont, _baseFont;

        public AppearanceHolder(Control owner) { _owner = owner; }

        public AppearanceBase Value
        {
            get { if (_value == null) Value = new Appearance(); return _value; }
            set
            {
                if (_value != null) _value.Changed -= OnChanged;
                _value = value;
                if (_value != null) { _value.Changed += OnChanged; Apply(); }
            }
        }

        private void OnChanged(object sender, EventArgs e) { Apply(); }

        private void Apply()
        {
            AppearanceBase a = _value;
            if (!a.BackColor.IsEmpty)
            {
                // Editors cannot show a transparent back color; they keep their own.
                try { _owner.BackColor = a.BackColor; }
                catch (ArgumentException) { }
            }
            if (!a.ForeColor.IsEmpty) _owner.ForeColor = a.ForeColor;
            if (a.HasFontData)
            {
                if (_ownFont == null) _baseFont = _owner.Font;
                Font font = a.FontData.Resolve(_baseFont);
                if (font != null) { _owner.Font = font; _ownFont = font; }
                else if (_ownFont != null) { _owner.Font = _baseFont; _ownFont = null; }
            }
            Image image = a.Image as Image;
            Label label = _owner as Label;
            ButtonBase button = _owner as ButtonBase;
            TextBox box = _owner as TextBox;
            if (label != null && image != null) label.Image = image;
            if (button != null && image != null) button.Image = image;
            if (a.TextHAlign == HAlign.Default && string.IsNullOrEmpty(a.TextVAlignAsString)) return;
            if (box != null) box.TextAlign = a.TextHAlign == HAlign.Right ? HorizontalAlignment.Right : a.TextHAlign == HAlign.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            if (label != null) label.TextAlign = Align(a.TextHAlign, a.TextVAlignAsString, 0, 0);
            if (button != null) button.TextAlign = Align(a.TextHAlign, a.TextVAlignAsString, 1, 1);
        }

        /// <summary>Column 0-2 (left, center, right) and row 0-2 (top, middle, bottom); unset ones take the defaults.</summary>
        private static ContentAlignment Align(HAlign h, string v, int defaultColumn, int defaultRow)
        {
            int column = h == HAlign.Left ? 0 : h == HAlign.Center ? 1 : h == HAlign.Right ? 2 : defaultColumn;
            int row = v == "Top" ? 0 : v == "Middle" ? 1 : v == "Bottom" ? 2 : defaultRow;
            return (ContentAlignment)(1 << (row * 4 + column));
        }
    }

    public class Appearance : AppearanceBase
    {
    }

    /// <summary>Item of a value list: a data value with its display text.</summary>
    public class ValueListItem : Infragistics.Shared.SubObjectBase
    {
        private object _dataValue;
        private string _displayText;
        private AppearanceBase _appearance;

        public ValueListItem() { }
        public ValueListItem(object dataValue) { _dataValue = dataValue; }
        public ValueListItem(object dataValue, string displayText) { _dataValue = dataValue; _displayText = displayText; }

        public object DataValue { get { return _dataValue; } set { _dataValue = value; Changed(); } }
        public string DisplayText { get { return _displayText ?? (_dataValue == null ? string.Empty : _dataValue.ToString()); } set { _displayText = value; Changed(); } }
        public CheckState CheckState { get; set; }
        public AppearanceBase Appearance { get { return _appearance ?? (_appearance = new Appearance()); } set { _appearance = value; } }
        public string ForceApplyResources { get; set; }
        public int Index { get { return List == null ? -1 : List.IndexOf(this); } }

        internal ValueListItemsCollection List { get; set; }

        private void Changed()
        {
            if (List != null) List.OnChanged();
        }

        public override string ToString() { return DisplayText; }
    }

    /// <summary>Ordered items of a value list, combo editor or option set.</summary>
    public class ValueListItemsCollection : IList, IEnumerable<ValueListItem>
    {
        private readonly List<ValueListItem> _items = new List<ValueListItem>();

        public ValueListItemsCollection() { }
        internal ValueListItemsCollection(ValueList owner) { ValueList = owner; }

        /// <summary>Raised whenever an item is added, removed or changed.</summary>
        internal event EventHandler ItemsChanged;
        internal void OnChanged() { if (ItemsChanged != null) ItemsChanged(this, EventArgs.Empty); }

        public ValueList ValueList { get; internal set; }
        public int Count { get { return _items.Count; } }
        public ValueListItem this[int index] { get { return _items[index]; } }
        public object[] All { get { return _items.ToArray(); } }

        public ValueListItem Add(ValueListItem item) { Insert(_items.Count, item); return item; }
        public ValueListItem Add(object dataValue) { return Add(new ValueListItem(dataValue)); }
        public ValueListItem Add(object dataValue, string displayText) { return Add(new ValueListItem(dataValue, displayText)); }
        public void AddRange(ValueListItem[] items) { foreach (ValueListItem item in items) { item.List = this; _items.Add(item); } OnChanged(); }
        public void Insert(int index, ValueListItem item) { item.List = this; _items.Insert(index, item); OnChanged(); }
        public void Remove(int index) { RemoveAt(index); }
        public void Remove(ValueListItem item) { if (_items.Remove(item)) { item.List = null; OnChanged(); } }
        public void RemoveAt(int index) { _items[index].List = null; _items.RemoveAt(index); OnChanged(); }
        public void Clear() { foreach (ValueListItem item in _items) item.List = null; _items.Clear(); OnChanged(); }
        public bool Contains(ValueListItem item) { return _items.Contains(item); }
        public int IndexOf(ValueListItem item) { return _items.IndexOf(item); }

        public IEnumerator<ValueListItem> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }

        int IList.Add(object value) { Add(value as ValueListItem ?? new ValueListItem(value)); return _items.Count - 1; }
        bool IList.Contains(object value) { return _items.Contains(value as ValueListItem); }
        int IList.IndexOf(object value) { return _items.IndexOf(value as ValueListItem); }
        void IList.Insert(int index, object value) { Insert(index, value as ValueListItem ?? new ValueListItem(value)); }
        void IList.Remove(object value) { Remove(value as ValueListItem); }
        object IList.this[int index] { get { return _items[index]; } set { throw new NotSupportedException(); } }
        bool IList.IsReadOnly { get { return false; } }
        bool IList.IsFixedSize { get { return false; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)_items).CopyTo(array, index); }
        object ICollection.SyncRoot { get { return this; } }
        bool ICollection.IsSynchronized { get { return false; } }

        /// <summary>First item whose data value equals the given value, or null.</summary>
        internal ValueListItem Find(object dataValue)
        {
            foreach (ValueListItem item in _items)
            {
                if (Equals(item.DataValue, dataValue)) return item;
            }
            if (dataValue != null)
            {
                // A value of another type (an int for an enum member, a string for a number) matches by its text;
                // an enum member's text is its name, so an int matches it by its number.
                string text = dataValue.ToString();
                foreach (ValueListItem item in _items)
                {
                    if (item.DataValue != null && item.DataValue.ToString() == text) return item;
                    if (item.DataValue is Enum && dataValue is IConvertible && !(dataValue is string) && !(dataValue is Enum)
                        && Convert.ToInt64(item.DataValue).ToString() == text) return item;
                }
            }
            return null;
        }
    }

    /// <summary>List of data values with display texts, used by grid columns and cells.</summary>
    public interface IValueList
    {
        int ItemCount { get; }
        int SelectedItemIndex { get; set; }
        string GetText(int index);
        object GetValue(int index);
        int GetIndexOfValue(object dataValue);
    }

    public class ValueList : Infragistics.Shared.KeyedSubObjectBase, IValueList
    {
        private readonly ValueListItemsCollection _items;

        public ValueList() { _items = new ValueListItemsCollection(this); SelectedItemIndex = -1; }
        public ValueList(int key) : this() { Key = key.ToString(); }

        public ValueListDisplayStyle DisplayStyle { get; set; }
        public ValueListItemsCollection ValueListItems { get { return _items; } }
        public int ItemCount { get { return _items.Count; } }
        public int SelectedItemIndex { get; set; }
        public ValueListItem SelectedItem { get { return SelectedItemIndex >= 0 && SelectedItemIndex < _items.Count ? _items[SelectedItemIndex] : null; } set { SelectedItemIndex = value == null ? -1 : _items.IndexOf(value); } }

        public ValueListItem FindByDataValue(object dataValue) { return _items.Find(dataValue); }
        internal ValueListItem FindByDisplayText(string text)
        {
            foreach (ValueListItem item in _items) if (item.DisplayText == text) return item;
            return null;
        }
        public string GetText(int index) { return _items[index].DisplayText; }
        public object GetValue(int index) { return _items[index].DataValue; }
        public int GetIndexOfValue(object dataValue) { ValueListItem item = _items.Find(dataValue); return item == null ? -1 : _items.IndexOf(item); }
    }

    /// <summary>Holder of the check editor's ValidateCheckState delegate.</summary>
    public class CheckEditor
    {
        /// <summary>
        /// An empty class here that only nests the delegate, whereas the library's CheckEditor is a
        /// full embeddable editor.
        /// </summary>
        public delegate void ValidateCheckStateHandler(object sender, ValidateCheckStateEventArgs e);
    }

    /// <summary>Raised before a check editor takes a new state; a handler may change or cancel it.</summary>
    public class ValidateCheckStateEventArgs : EventArgs
    {
        public ValidateCheckStateEventArgs(CheckState newCheckState) { NewCheckState = newCheckState; }

        public CheckState NewCheckState { get; set; }
        public bool Cancel { get; set; }
    }

    /// <summary>Value conversion hook of an editor: owner value, editor value and display text.</summary>
    public interface IEditorDataFilter
    {
        object Convert(EditorDataFilterConvertArgs conversionArgs);
    }

    public class EditorDataFilterConvertArgs
    {
        public EditorDataFilterConvertArgs(object value, ConversionDirection direction) { Value = value; Direction = direction; }
        public object Value { get; private set; }
        public ConversionDirection Direction { get; private set; }
        public bool Handled { get; set; }
        public bool IsValid { get; set; }

        /// <summary>Runs the filter for one direction; an unhandled conversion keeps the value.</summary>
        internal static object Run(IEditorDataFilter filter, object value, ConversionDirection direction)
        {
            if (filter == null) return value;
            EditorDataFilterConvertArgs args = new EditorDataFilterConvertArgs(value, direction);
            object result = filter.Convert(args);
            return args.Handled ? result : value;
        }
    }

    /// <summary>A drawn part of a control: its bounds and the objects it shows.</summary>
    public class UIElement
    {
        private readonly Dictionary<Type, object> _context = new Dictionary<Type, object>();

        public UIElement(UIElement parent) { Parent = parent; }
        public UIElement Parent { get; private set; }
        public Rectangle Rect { get; set; }
        public Control Control { get; set; }

        internal void SetContext(object context) { if (context != null) _context[context.GetType()] = context; }

        public object GetContext(Type type)
        {
            for (UIElement element = this; element != null; element = element.Parent)
            {
                foreach (KeyValuePair<Type, object> pair in element._context)
                {
                    if (type.IsAssignableFrom(pair.Key)) return pair.Value;
                }
            }
            return null;
        }

    }

    /// <summary>What a draw filter receives: the element and the graphics it is drawn on.</summary>
    public struct UIElementDrawParams
    {
        internal UIElementDrawParams(UIElement element, Graphics graphics) : this() { Element = element; Graphics = graphics; }

        public UIElement Element { get; private set; }
        public Graphics Graphics { get; private set; }

        /// <summary>
        /// The state argument is ignored: the arrow is always a triangle filled with the control
        /// text color, without the hot or pressed look the library draws.
        /// </summary>
        public void DrawArrowIndicator(ScrollButton direction, Rectangle rect, UIElementButtonState state)
        {
            if (Graphics == null || rect.Width <= 0 || rect.Height <= 0) return;
            int size = Math.Min(rect.Width, rect.Height) / 2;
            Point c = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
            Point[] points;
            switch (direction)
            {
                case ScrollButton.Left: points = new[] { new Point(c.X + size / 2, c.Y - size), new Point(c.X + size / 2, c.Y + size), new Point(c.X - size / 2, c.Y) }; break;
                case ScrollButton.Up: points = new[] { new Point(c.X - size, c.Y + size / 2), new Point(c.X + size, c.Y + size / 2), new Point(c.X, c.Y - size / 2) }; break;
                case ScrollButton.Down: points = new[] { new Point(c.X - size, c.Y - size / 2), new Point(c.X + size, c.Y - size / 2), new Point(c.X, c.Y + size / 2) }; break;
                default: points = new[] { new Point(c.X - size / 2, c.Y - size), new Point(c.X - size / 2, c.Y + size), new Point(c.X + size / 2, c.Y) }; break;
            }
            Graphics.FillPolygon(SystemBrushes.ControlText, points);
        }
    }

    public interface IUIElementDrawFilter
    {
        DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
        bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
    }

    public interface IUIElementCreationFilter
    {
        void AfterCreateChildElements(UIElement parent);
        bool BeforeCreateChildElements(UIElement parent);
    }

}
