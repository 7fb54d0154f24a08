// Stand-in for the Infragistics control library (Infragistics.Win.UltraWinEditors): text, numeric, combo, check, option set and picture editors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
    public enum NumericType { Integer, Double, Decimal }
    public enum SpinButtonItem { NextItem, PreviousItem }

    public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);
    public delegate void SpinButtonClickEventHandler(object sender, SpinButtonClickEventArgs e);

    public class EditorButtonEventArgs : EventArgs
    {
        public EditorButtonEventArgs(EditorButtonBase button, object context) { Button = button; Context = context; }
        public EditorButtonBase Button { get; private set; }
        public object Context { get; private set; }
    }

    public class SpinButtonClickEventArgs : EventArgs
    {
        public SpinButtonClickEventArgs(SpinEditorButton button, object context, SpinButtonItem buttonType) { Button = button; Context = context; ButtonType = buttonType; }
        public SpinEditorButton Button { get; private set; }
        public object Context { get; private set; }
        public SpinButtonItem ButtonType { get; private set; }
        public bool Handled { get; set; }
    }

    /// <summary>Button shown at an edge of a text editor; its control is created when it is added.</summary>
    public abstract class EditorButtonBase
    {
        private AppearanceBase _appearance;
        private bool _enabled = true, _visible = true;

        protected EditorButtonBase() { }
        protected EditorButtonBase(string key) { Key = key; }

        public string Key { get; set; }
        public object Tag { get; set; }
        public int Width { get; set; }
        public AppearanceBase Appearance { get { return _appearance ?? (_appearance = new Appearance()); } set { _appearance = value; } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; if (ButtonControl != null) ButtonControl.Enabled = value; } }
        public bool Visible { get { return _visible; } set { _visible = value; if (ButtonControl != null) ButtonControl.Visible = value; } }

        internal Control ButtonControl { get; private set; }

        /// <summary>
        /// In this stub each button becomes a real child control docked at the text box's right
        /// edge. Infragistics instead draws editor buttons as UI elements inside the editor rather
        /// than adding child controls.
        /// </summary>
        internal void Attach(TextEditorControlBase editor)
        {
            ButtonControl = CreateControl(editor);
            ButtonControl.Dock = DockStyle.Right;
            ButtonControl.Width = Width > 0 ? Width : 17;
            ButtonControl.Enabled = _enabled;
            ButtonControl.Visible = _visible;
            ButtonControl.Cursor = Cursors.Default;
            editor.Controls.Add(ButtonControl);
        }

        internal virtual Control CreateControl(TextEditorControlBase editor)
        {
            Button button = new Button { Text = ButtonText, TabStop = false, Margin = Padding.Empty, Font = new Font(FontFamily.GenericSansSerif, 6f) };
            button.Click += delegate { editor.OnEditorButtonClick(new EditorButtonEventArgs(this, editor)); };
            return button;
        }

        internal virtual string ButtonText { get { return "..."; } }
    }

    /// <summary>Button with a drop-down arrow; it drops down Control when one is set.</summary>
    public class DropDownEditorButton : EditorButtonBase
    {
        public DropDownEditorButton() { }
        public DropDownEditorButton(string key) : base(key) { }
        public Control Control { get; set; }
        internal override string ButtonText { get { return "\u25BC"; } }

        internal override Control CreateControl(TextEditorControlBase editor)
        {
            Control button = base.CreateControl(editor);
            button.Click += delegate
            {
                if (Control == null) return;
                ToolStripDropDown dropDown = new ToolStripDropDown();
                dropDown.Items.Add(new ToolStripControlHost(Control) { AutoSize = false, Size = Control.Size });
                dropDown.Show(editor, new Point(0, editor.Height));
            };
            return button;
        }
    }

    /// <summary>Up and down buttons raising the editor's EditorSpinButtonClick.</summary>
    public class SpinEditorButton : EditorButtonBase
    {
        public SpinEditorButton() { }
        public SpinEditorButton(string key) : base(key) { }

        internal override Control CreateControl(TextEditorControlBase editor)
        {
            TableLayoutPanel panel = new TableLayoutPanel { ColumnCount = 1, RowCount = 2, Margin = Padding.Empty, Padding = Padding.Empty };
            panel.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            panel.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            Button up = new Button { Text = "\u25B2", TabStop = false, Dock = DockStyle.Fill, Margin = Padding.Empty, Font = new Font(FontFamily.GenericSansSerif, 5f) };
            Button down = new Button { Text = "\u25BC", TabStop = false, Dock = DockStyle.Fill, Margin = Padding.Empty, Font = new Font(FontFamily.GenericSansSerif, 5f) };
            up.Click += delegate { editor.OnEditorSpinButtonClick(new SpinButtonClickEventArgs(this, editor, SpinButtonItem.PreviousItem)); };
            down.Click += delegate { editor.OnEditorSpinButtonClick(new SpinButtonClickEventArgs(this, editor, SpinButtonItem.NextItem)); };
            panel.Controls.Add(up, 0, 0);
            panel.Controls.Add(down, 0, 1);
            return panel;
        }
    }

    public class EditorButtonsCollection : IEnumerable<EditorButtonBase>
    {
        private readonly TextEditorControlBase _owner;
        private readonly List<EditorButtonBase> _buttons = new List<EditorButtonBase>();

        internal EditorButtonsCollection(TextEditorControlBase owner) { _owner = owner; }

        public int Count { get { return _buttons.Count; } }
        public EditorButtonBase this[int index] { get { return _buttons[index]; } }
        public EditorButtonBase this[string key] { get { return _buttons.Find(b => b.Key == key); } }

        public EditorButtonBase Add(EditorButtonBase button)
        {
            _buttons.Add(button);
            button.Attach(_owner);
            return button;
        }

        public IEnumerator<EditorButtonBase> GetEnumerator() { return _buttons.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _buttons.GetEnumerator(); }
    }

    /// <summary>
    /// Text box editor. Value is the owner's value: a DataFilter converts it to the text shown
    /// (OwnerToEditor) and the text back to the value (EditorToOwner).
    /// </summary>
    public class TextEditorControlBase : TextBox, ISupportInitialize, UltraControlBase
    {
        private AppearanceHolder _appearance;
        private EditorButtonsCollection _buttonsRight;
        private bool _initializing;
        private bool _inEditMode;

        public TextEditorControlBase() { UseAppStyling = true; }

        public event EventHandler ValueChanged;
        public event EventHandler AfterEnterEditMode;
        public event EventHandler AfterExitEditMode;
        public event EditorButtonEventHandler EditorButtonClick;
        public event SpinButtonClickEventHandler EditorSpinButtonClick;

        public AppearanceBase Appearance { get { return Holder.Value; } set { Holder.Value = value; } }
        private AppearanceHolder Holder { get { return _appearance ?? (_appearance = new AppearanceHolder(this)); } }
        public EditorButtonsCollection ButtonsRight { get { return _buttonsRight ?? (_buttonsRight = new EditorButtonsCollection(this)); } }
        public IEditorDataFilter DataFilter { get; set; }
        /// <summary>
        /// This stub only stores AlwaysInEditMode, so IsInEditMode still follows focus alone. In
        /// Infragistics the property keeps the editor in edit mode even without focus.
        /// </summary>
        public bool AlwaysInEditMode { get; set; }
        /// <summary>
        /// This stub only stores ShowOverflowIndicator and never shows an indicator. In
        /// Infragistics it marks text that is cut off.
        /// </summary>
        public bool ShowOverflowIndicator { get; set; }
        /// <summary>
        /// This stub only stores BorderStyle, and the TextBox keeps its own border. In Infragistics
        /// this property sets the border the editor draws.
        /// </summary>
        public new UIElementBorderStyle BorderStyle { get; set; }
        public ScrollBars Scrollbars { get { return ScrollBars; } set { ScrollBars = value; } }
        public string StyleLibraryName { get; set; }
        /// <summary>
        /// This stub only stores UseAppStyling and StyleLibraryName, and they change nothing on
        /// screen. In Infragistics they choose and apply application styling.
        /// </summary>
        public bool UseAppStyling { get; set; }
        public bool IsInEditMode { get { return _inEditMode; } }

        public object Value
        {
            get { return EditorDataFilterConvertArgs.Run(DataFilter, base.Text, ConversionDirection.EditorToOwner); }
            set
            {
                object text = EditorDataFilterConvertArgs.Run(DataFilter, value, ConversionDirection.OwnerToEditor);
                base.Text = text == null || text is DBNull ? string.Empty : Convert.ToString(text, CultureInfo.CurrentCulture);
            }
        }

        /// <summary>The owner's text: with a DataFilter, the shown text converted back, and set through the filter.</summary>
        public new string Text
        {
            get { return DataFilter == null ? base.Text : Convert.ToString(Value, CultureInfo.CurrentCulture); }
            set { if (DataFilter == null) base.Text = value; else Value = value; }
        }

        public void BeginInit() { _initializing = true; }
        public void EndInit() { _initializing = false; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!_initializing && ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            _inEditMode = true;
            if (AfterEnterEditMode != null) AfterEnterEditMode(this, EventArgs.Empty);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            _inEditMode = false;
            if (AfterExitEditMode != null) AfterExitEditMode(this, EventArgs.Empty);
        }

        internal void OnEditorButtonClick(EditorButtonEventArgs e)
        {
            if (EditorButtonClick != null) EditorButtonClick(this, e);
        }

        internal void OnEditorSpinButtonClick(SpinButtonClickEventArgs e)
        {
            if (EditorSpinButtonClick != null) EditorSpinButtonClick(this, e);
        }
    }

    public class UltraTextEditor : TextEditorControlBase
    {
    }

    /// <summary>
    /// Numeric text box. MaskInput ("nnn.nn", "-nn") limits the digits and decimals typed;
    /// Value has the NumericType's type; a value outside MinValue..MaxValue typed by the user is
    /// replaced by the last valid one when the editor is left.
    /// </summary>
    public class UltraNumericEditor : TextBox, ISupportInitialize, UltraControlBase
    {
        private AppearanceHolder _appearance;
        private NumericType _numericType = NumericType.Integer;
        private string _maskInput = string.Empty;
        private object _lastValue, _lastValid;
        private bool _initializing, _settingText;

        public UltraNumericEditor() { UseAppStyling = true; PromptChar = '_'; _lastValue = _lastValid = ParseText(); Text = Format(_lastValue); }

        public event EventHandler ValueChanged;

        public AppearanceBase Appearance { get { return Holder.Value; } set { Holder.Value = value; } }
        private AppearanceHolder Holder { get { return _appearance ?? (_appearance = new AppearanceHolder(this)); } }
        /// <summary>
        /// As in the text editor, this stub only stores BorderStyle and draws no border of its own,
        /// unlike Infragistics.
        /// </summary>
        public new UIElementBorderStyle BorderStyle { get; set; }
        public NumericType NumericType { get { return _numericType; } set { _numericType = value; SetValueText(Value); } }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        /// <summary>
        /// This stub draws no spin buttons and never reads SpinIncrement. In Infragistics it sets
        /// the step of each spin.
        /// </summary>
        public object SpinIncrement { get; set; }
        public char PromptChar { get; set; }
        public string FormatString { get; set; }
        public bool Nullable { get; set; }
        public MaskedEditTabNavigation TabNavigation { get; set; }
        public string StyleLibraryName { get; set; }
        public bool UseAppStyling { get; set; }

        /// <summary>
        /// This stub reads only a leading '-', the number of 'n' characters and the characters
        /// after the first '.'. Infragistics numeric masks can also hold other characters, such as
        /// group separators, which this stub does not handle as the library does.
        /// </summary>
        public string MaskInput
        {
            get { return _maskInput; }
            set { _maskInput = value ?? string.Empty; SetValueText(Value); }
        }

        public object Value
        {
            get { return ParseText(); }
            set { SetValueText(value); }
        }

        private int Decimals
        {
            get
            {
                int dot = _maskInput.IndexOf('.');
                if (dot >= 0) return _maskInput.Length - dot - 1;
                return _numericType == NumericType.Integer || _maskInput.Length > 0 ? 0 : -1;
            }
        }

        private bool AllowsNegative
        {
            get { return _maskInput.StartsWith("-") || (MinValue != null && ToDecimal(MinValue) < 0m); }
        }

        private void SetValueText(object value)
        {
            _settingText = true;
            try { Text = Format(value); }
            finally { _settingText = false; }
            RaiseIfChanged();
        }

        private string Format(object value)
        {
            if (value == null || value is DBNull || (value is string && ((string)value).Trim().Length == 0)) return Nullable ? string.Empty : Format(0);
            decimal number = ToDecimal(value);
            // This stub writes FormatString's output into the editable text, which is later parsed
            // back. Infragistics uses FormatString only to display the value when the editor is
            // not in edit mode.
            if (!string.IsNullOrEmpty(FormatString)) return number.ToString(FormatString, CultureInfo.CurrentCulture);
            int decimals = Decimals;
            return decimals < 0 ? Convert.ToString(ConvertTo(number), CultureInfo.CurrentCulture) : number.ToString("F" + decimals, CultureInfo.CurrentCulture);
        }

        private object ParseText()
        {
            string text = (Text ?? string.Empty).Replace(PromptChar.ToString(), string.Empty).Trim();
            decimal number;
            if (text.Length == 0 || !decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number))
            {
                return Nullable ? null : ConvertTo(0m);
            }
            return ConvertTo(number);
        }

        private object ConvertTo(decimal number)
        {
            switch (_numericType)
            {
                case NumericType.Double: return (double)number;
                case NumericType.Decimal: return number;
                default: return (int)Math.Round(number, MidpointRounding.AwayFromZero);
            }
        }

        private static decimal ToDecimal(object value)
        {
            return Convert.ToDecimal(value, CultureInfo.CurrentCulture);
        }

        private bool InRange(object value)
        {
            if (value == null) return true;
            decimal number = ToDecimal(value);
            return (MinValue == null || number >= ToDecimal(MinValue)) && (MaxValue == null || number <= ToDecimal(MaxValue));
        }

        private void RaiseIfChanged()
        {
            object value = ParseText();
            if (InRange(value)) _lastValid = value;
            if (Equals(value, _lastValue)) return;
            _lastValue = value;
            if (!_initializing && ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }

        public void BeginInit() { _initializing = true; }
        public void EndInit() { _initializing = false; _lastValue = ParseText(); if (InRange(_lastValue)) _lastValid = _lastValue; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || ReadOnly) return;
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            bool ok = char.IsDigit(e.KeyChar)
                || (e.KeyChar.ToString() == separator && Decimals != 0 && !Text.Contains(separator))
                || (e.KeyChar == '-' && AllowsNegative && SelectionStart == 0 && !Text.Contains("-"));
            if (ok && char.IsDigit(e.KeyChar) && _maskInput.Length > 0 && SelectionLength == 0)
            {
                // The mask's 'n' count limits the digits before and after the separator.
                string mask = _maskInput.TrimStart('-');
                int dot = mask.IndexOf('.');
                int intDigits = dot < 0 ? mask.Length : dot;
                int sep = Text.IndexOf(separator, StringComparison.Ordinal);
                string digits = Text.Replace("-", string.Empty);
                if (sep < 0 || SelectionStart <= sep)
                {
                    int intPart = (sep < 0 ? digits : digits.Substring(0, digits.IndexOf(separator, StringComparison.Ordinal))).Length;
                    ok = intPart < intDigits;
                }
                else
                {
                    ok = Text.Length - sep - separator.Length < Decimals;
                }
            }
            if (!ok) e.Handled = true;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!_settingText) RaiseIfChanged();
        }

        protected override void OnLeave(EventArgs e)
        {
            object value = ParseText();
            SetValueText(InRange(value) ? value : _lastValid);
            base.OnLeave(e);
        }
    }

    /// <summary>
    /// Combo box over a list of ValueListItems. Value is the selected item's DataValue (or, when no item
    /// matches, the value set while its text is shown, else the typed text); DataSource, DataMember,
    /// DisplayMember and ValueMember fill the items.
    /// ReadOnly keeps the user from changing the selection.
    /// </summary>
    public class UltraComboEditor : ComboBox, ISupportInitialize, UltraControlBase
    {
        private AppearanceHolder _appearance;
        private readonly ValueList _valueList = new ValueList();
        private DropDownStyle _dropDownStyle;
        private object _dataSource;
        private string _dataMember = string.Empty, _displayMember = string.Empty, _valueMember = string.Empty;
        private IBindingList _boundList;
        private object _lastValue, _unmatchedValue;
        private int _lastIndex = -1;
        private bool _initializing, _filling, _programmatic, _rebuilding, _rebindPending;

        public UltraComboEditor()
        {
            UseAppStyling = true;
            _valueList.ValueListItems.ItemsChanged += delegate { FillBaseItems(); };
            base.DropDownStyle = ComboBoxStyle.DropDown;
        }

        public event EventHandler ValueChanged;
        public event EventHandler SelectionChanged;
        public event CancelEventHandler BeforeDropDown;

        public ValueList ValueList { get { return _valueList; } }
        public new ValueListItemsCollection Items { get { return _valueList.ValueListItems; } }
        public AppearanceBase Appearance { get { return Holder.Value; } set { Holder.Value = value; } }
        private AppearanceHolder Holder { get { return _appearance ?? (_appearance = new AppearanceHolder(this)); } }
        public bool ReadOnly { get; set; }
        public bool Nullable { get; set; }
        public bool ShowOverflowIndicator { get; set; }
        public int DropDownListWidth { get { return DropDownWidth; } set { if (value > 0) DropDownWidth = value; } }
        public string StyleLibraryName { get; set; }
        public bool UseAppStyling { get; set; }

        public new DropDownStyle DropDownStyle
        {
            get { return _dropDownStyle; }
            set { _dropDownStyle = value; base.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public new ValueListItem SelectedItem
        {
            get { return base.SelectedItem as ValueListItem; }
            set { RunProgrammatic(() => base.SelectedItem = value); }
        }

        public new int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set { RunProgrammatic(() => base.SelectedIndex = value); }
        }

        public object Value
        {
            get
            {
                ValueListItem item = SelectedItem;
                if (item != null) return item.DataValue;
                if (_dropDownStyle == DropDownStyle.DropDownList || string.IsNullOrEmpty(Text)) return null;
                return _unmatchedValue != null && Text == _unmatchedValue.ToString() ? _unmatchedValue : Text;
            }
            set
            {
                ValueListItem item = value == null || value is DBNull ? null : Items.Find(value);
                _unmatchedValue = item == null && !(value is DBNull) ? value : null;
                RunProgrammatic(() =>
                {
                    base.SelectedIndex = item == null ? -1 : Items.IndexOf(item);
                    if (item == null && _dropDownStyle != DropDownStyle.DropDownList) Text = value == null || value is DBNull ? string.Empty : value.ToString();
                });
                RaiseIfChanged();
            }
        }

        /// <summary>A text set from code (a binding's value) selects its item as the code's choice, also when read-only.</summary>
        public override string Text
        {
            get { return base.Text; }
            set { RunProgrammatic(() => base.Text = value); }
        }

        public new object DataSource { get { return _dataSource; } set { _dataSource = value; Rebind(); } }
        public string DataMember { get { return _dataMember; } set { _dataMember = value ?? string.Empty; Rebind(); } }
        public new string DisplayMember { get { return _displayMember; } set { _displayMember = value ?? string.Empty; Rebind(); } }
        public new string ValueMember { get { return _valueMember; } set { _valueMember = value ?? string.Empty; Rebind(); } }

        public void BeginInit() { _initializing = true; }
        public void EndInit() { _initializing = false; if (_rebindPending) Rebind(); _lastValue = Value; }

        /// <summary>Removes all items and the value; like a rebuild, it raises no ValueChanged.</summary>
        public void Clear()
        {
            bool rebuilding = _rebuilding;
            _rebuilding = true;
            try
            {
                Items.Clear();
                Value = null;
            }
            finally { _rebuilding = rebuilding; }
        }

        private void RunProgrammatic(Action action)
        {
            bool old = _programmatic;
            _programmatic = true;
            try { action(); }
            finally { _programmatic = old; }
        }

        /// <summary>
        /// Builds the items from the bound list whenever the source or a member name changes. Between
        /// BeginInit and EndInit it waits for EndInit, and a source still being initialized (a DataSet
        /// whose tables are added at its own EndInit) is bound when it is initialized.
        /// </summary>
        private void Rebind()
        {
            _rebindPending = _initializing;
            if (_initializing) return;
            if (_boundList != null) { _boundList.ListChanged -= BoundListChanged; _boundList = null; }
            if (_dataSource == null) { Items.Clear(); return; }
            ISupportInitializeNotification source = _dataSource as ISupportInitializeNotification;
            if (source != null && !source.IsInitialized)
            {
                source.Initialized -= SourceInitialized;
                source.Initialized += SourceInitialized;
                return;
            }
            IList list = ListBindingHelper.GetList(_dataSource, _dataMember) as IList;
            _boundList = list as IBindingList;
            if (_boundList != null) _boundList.ListChanged += BoundListChanged;
            FillFromList(list);
        }

        private void BoundListChanged(object sender, ListChangedEventArgs e) { FillFromList((IList)sender); }

        private void SourceInitialized(object sender, EventArgs e)
        {
            ((ISupportInitializeNotification)sender).Initialized -= SourceInitialized;
            if (sender == _dataSource) Rebind();
        }

        private void FillFromList(IList list)
        {
            object value = Value;
            List<ValueListItem> items = new List<ValueListItem>();
            if (list != null)
            {
                PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(list);
                PropertyDescriptor display = string.IsNullOrEmpty(_displayMember) ? null : properties.Find(_displayMember, true);
                PropertyDescriptor valueProperty = string.IsNullOrEmpty(_valueMember) ? null : properties.Find(_valueMember, true);
                foreach (object row in list)
                {
                    object dataValue = valueProperty == null ? row : valueProperty.GetValue(row);
                    object text = display == null ? row : display.GetValue(row);
                    items.Add(new ValueListItem(dataValue, text == null ? string.Empty : text.ToString()));
                }
            }
            _filling = true;
            try { Items.Clear(); Items.AddRange(items.ToArray()); }
            finally { _filling = false; }
            FillBaseItems();
            _rebuilding = true;
            try { if (value != null) Value = value; }
            finally { _rebuilding = false; }
        }

        private void FillBaseItems()
        {
            if (_filling) return;
            object selected = base.SelectedItem;
            string text = Text;
            bool rebuilding = _rebuilding;
            _rebuilding = true;
            try
            {
                RunProgrammatic(() =>
                {
                    BeginUpdate();
                    try
                    {
                        base.Items.Clear();
                        foreach (ValueListItem item in Items) base.Items.Add(item);
                        // A rebuilt list keeps the selected value where an item still has it; changing
                        // the items alone raises no ValueChanged.
                        ValueListItem same = selected == null ? null : Items.Find(((ValueListItem)selected).DataValue);
                        if (same != null) base.SelectedItem = same;
                        else if (_dropDownStyle != DropDownStyle.DropDownList) Text = text;
                    }
                    finally { EndUpdate(); }
                });
                // The value the rebuild left (none when its item went) is the one a later change is
                // measured against.
                _lastValue = Value;
            }
            finally { _rebuilding = rebuilding; }
        }

        private void RaiseIfChanged()
        {
            // A value that goes with its items on a rebuild is not a change of the user's: it raises
            // nothing, but setting it again afterwards does.
            object value = Value;
            if (Equals(value, _lastValue)) return;
            _lastValue = value;
            if (!_rebuilding && !_initializing && ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (ReadOnly && !_programmatic && base.SelectedIndex != _lastIndex)
            {
                // Read-only: the user's choice is undone.
                RunProgrammatic(() => base.SelectedIndex = _lastIndex);
                return;
            }
            _lastIndex = base.SelectedIndex;
            base.OnSelectedIndexChanged(e);
            if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
            RaiseIfChanged();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            RaiseIfChanged();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (ReadOnly) e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            CancelEventArgs args = new CancelEventArgs(ReadOnly);
            if (BeforeDropDown != null) BeforeDropDown(this, args);
            base.OnDropDown(e);
            // This stub lets the native list open and closes it afterwards through BeginInvoke, so
            // a cancelled drop-down can flash open. In Infragistics, cancelling BeforeDropDown
            // keeps the list from opening at all.
            if (args.Cancel) BeginInvoke((Action)(() => DroppedDown = false));
        }
    }

    /// <summary>
    /// Check box whose user clicks go through ValidateCheckState: a handler may change the new
    /// state or cancel it. Setting Checked or CheckState from code does not ask.
    /// </summary>
    public class UltraCheckEditor : CheckBox, ISupportInitialize, UltraControlBase
    {
        private AppearanceHolder _appearance;
        private bool _initializing;

        static UltraCheckEditor()
        {
            // A binding's first value is pushed as it is added, before its Format handler below is
            // hooked: a bool is then converted to CheckState by the enum's type converter.
            TypeDescriptor.AddAttributes(typeof(CheckState), new TypeConverterAttribute(typeof(CheckStateConverter)));
        }

        /// <summary>Converts CheckState from and to bool (Checked is true), and else as an enum.</summary>
        private class CheckStateConverter : EnumConverter
        {
            public CheckStateConverter(Type type) : base(type) { }

            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(bool) || base.CanConvertFrom(context, sourceType); }
            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) { return destinationType == typeof(bool) || base.CanConvertTo(context, destinationType); }

            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                return value is bool ? ((bool)value ? CheckState.Checked : CheckState.Unchecked) : base.ConvertFrom(context, culture, value);
            }

            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                return destinationType == typeof(bool) && value is CheckState ? (CheckState)value == CheckState.Checked : base.ConvertTo(context, culture, value, destinationType);
            }
        }

        public UltraCheckEditor()
        {
            AutoCheck = false;
            UseAppStyling = true;
            // Like the real control, a CheckState (or Checked) binding takes a bool (or CheckState)
            // data source: its values are converted both ways.
            DataBindings.CollectionChanged += delegate(object sender, CollectionChangeEventArgs e)
            {
                Binding binding = e.Element as Binding;
                if (e.Action != CollectionChangeAction.Add || binding == null || (binding.PropertyName != "CheckState" && binding.PropertyName != "Checked")) return;
                binding.Format += ConvertCheck;
                binding.Parse += ConvertCheck;
            };
        }

        private static void ConvertCheck(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(CheckState) && e.Value is bool) e.Value = (bool)e.Value ? CheckState.Checked : CheckState.Unchecked;
            else if (e.DesiredType == typeof(bool) && e.Value is CheckState) e.Value = (CheckState)e.Value == CheckState.Checked;
        }

        public event CheckEditor.ValidateCheckStateHandler ValidateCheckState;
        public event EventHandler CheckedValueChanged;

        public new AppearanceBase Appearance { get { return Holder.Value; } set { Holder.Value = value; } }
        private AppearanceHolder Holder { get { return _appearance ?? (_appearance = new AppearanceHolder(this)); } }
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
        /// <summary>
        /// This stub only stores UseFlatMode and UseOsThemes, and the CheckBox is drawn the
        /// standard Windows Forms way. In Infragistics these settings change how the check box is
        /// drawn.
        /// </summary>
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public string StyleLibraryName { get; set; }
        public bool UseAppStyling { get; set; }

        public void BeginInit() { _initializing = true; }
        public void EndInit() { _initializing = false; }

        protected override void OnClick(EventArgs e)
        {
            CheckState next = CheckState == CheckState.Checked ? (ThreeState ? CheckState.Indeterminate : CheckState.Unchecked)
                : CheckState == CheckState.Indeterminate ? CheckState.Unchecked : CheckState.Checked;
            ValidateCheckStateEventArgs args = new ValidateCheckStateEventArgs(next);
            if (ValidateCheckState != null) ValidateCheckState(this, args);
            if (!args.Cancel) CheckState = args.NewCheckState;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (!_initializing && CheckedValueChanged != null) CheckedValueChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Set of radio buttons, one per item, laid out downwards from ItemOrigin (a new column when
    /// the height is used up). CheckedIndex and Value follow the checked item.
    /// </summary>
    public class UltraOptionSet : Panel, ISupportInitialize, UltraControlBase
    {
        private AppearanceHolder _appearance;
        private readonly ValueListItemsCollection _items = new ValueListItemsCollection();
        private readonly List<RadioButton> _buttons = new List<RadioButton>();
        private AppearanceBase _itemAppearance;
        private int _checkedIndex = -1;
        private object _dataSource;
        private string _displayMember = string.Empty, _valueMember = string.Empty;
        private bool _initializing;
        private Point _itemOrigin;
        private int _itemSpacingVertical, _itemSpacingHorizontal;

        public UltraOptionSet()
        {
            UseAppStyling = true;
            _items.ItemsChanged += delegate { RebuildButtons(); };
        }

        public event EventHandler ValueChanged;

        public ValueListItemsCollection Items { get { return _items; } }
        public AppearanceBase Appearance { get { return Holder.Value; } set { Holder.Value = value; } }
        private AppearanceHolder Holder { get { return _appearance ?? (_appearance = new AppearanceHolder(this)); } }
        /// <summary>
        /// This stub never applies ItemAppearance to the radio buttons and takes only each item's
        /// own Appearance.Image. In Infragistics, ItemAppearance styles every item.
        /// </summary>
        public AppearanceBase ItemAppearance { get { return _itemAppearance ?? (_itemAppearance = new Appearance()); } set { _itemAppearance = value; } }
        public new UIElementBorderStyle BorderStyle { get; set; }
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
        public DefaultableBoolean UseFlatMode { get; set; }
        /// <summary>
        /// This stub only stores TextIndentation and never uses it in layout. In Infragistics it
        /// sets the gap between each item's glyph and its text.
        /// </summary>
        public int TextIndentation { get; set; }
        public int MinColumnWidth { get; set; }
        public int MaxColumnWidth { get; set; }
        public string StyleLibraryName { get; set; }
        public bool UseAppStyling { get; set; }
        public Point ItemOrigin { get { return _itemOrigin; } set { _itemOrigin = value; PerformLayout(); } }
        public int ItemSpacingVertical { get { return _itemSpacingVertical; } set { _itemSpacingVertical = value; PerformLayout(); } }
        public int ItemSpacingHorizontal { get { return _itemSpacingHorizontal; } set { _itemSpacingHorizontal = value; PerformLayout(); } }

        public int CheckedIndex
        {
            get { return _checkedIndex; }
            set
            {
                // While initializing, the designer may check an item before it adds the items.
                if (value < -1 || (value >= _items.Count && !_initializing)) value = -1;
                if (_checkedIndex == value) return;
                _checkedIndex = value;
                for (int i = 0; i < _buttons.Count; i++) _buttons[i].Checked = i == value;
                if (!_initializing && ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        public ValueListItem CheckedItem
        {
            get { return _checkedIndex < 0 || _checkedIndex >= _items.Count ? null : _items[_checkedIndex]; }
            set { CheckedIndex = value == null ? -1 : _items.IndexOf(value); }
        }

        public object Value
        {
            get { return _checkedIndex < 0 || _checkedIndex >= _items.Count ? null : _items[_checkedIndex].DataValue; }
            set { ValueListItem item = value == null ? null : _items.Find(value); CheckedIndex = item == null ? -1 : _items.IndexOf(item); }
        }

        public object DataSource { get { return _dataSource; } set { _dataSource = value; Rebind(); } }
        public string DisplayMember { get { return _displayMember; } set { _displayMember = value ?? string.Empty; Rebind(); } }
        public string ValueMember { get { return _valueMember; } set { _valueMember = value ?? string.Empty; Rebind(); } }

        public void BeginInit() { _initializing = true; }
        public void EndInit() { _initializing = false; if (_checkedIndex >= _items.Count) _checkedIndex = -1; }

        private void Rebind()
        {
            object value = Value;
            List<ValueListItem> items = new List<ValueListItem>();
            IList list = _dataSource == null ? null : ListBindingHelper.GetList(_dataSource) as IList;
            if (list != null)
            {
                PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(list);
                PropertyDescriptor display = string.IsNullOrEmpty(_displayMember) ? null : properties.Find(_displayMember, true);
                PropertyDescriptor valueProperty = string.IsNullOrEmpty(_valueMember) ? null : properties.Find(_valueMember, true);
                foreach (object row in list)
                {
                    object text = display == null ? row : display.GetValue(row);
                    items.Add(new ValueListItem(valueProperty == null ? row : valueProperty.GetValue(row), text == null ? string.Empty : text.ToString()));
                }
            }
            _items.Clear();
            _items.AddRange(items.ToArray());
            if (value != null) Value = value;
        }

        private void RebuildButtons()
        {
            SuspendLayout();
            foreach (RadioButton button in _buttons) { Controls.Remove(button); button.Dispose(); }
            _buttons.Clear();
            for (int i = 0; i < _items.Count; i++)
            {
                int index = i;
                ValueListItem item = _items[i];
                RadioButton button = new RadioButton { AutoCheck = false, AutoSize = true, Text = item.DisplayText, Checked = i == _checkedIndex, Image = item.Appearance.Image as Image, TextImageRelation = TextImageRelation.ImageBeforeText };
                button.Click += delegate { CheckedIndex = index; };
                _buttons.Add(button);
                Controls.Add(button);
            }
            if (_checkedIndex >= _items.Count && !_initializing) CheckedIndex = -1;
            ResumeLayout(true);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int x = _itemOrigin.X, y = _itemOrigin.Y, columnWidth = 0;
            foreach (RadioButton button in _buttons)
            {
                Size size = button.GetPreferredSize(Size.Empty);
                if (MaxColumnWidth > 0) size.Width = Math.Min(size.Width, MaxColumnWidth);
                size.Width = Math.Max(size.Width, MinColumnWidth);
                if (y > _itemOrigin.Y && y + size.Height > ClientSize.Height)
                {
                    x += columnWidth + _itemSpacingHorizontal;
                    y = _itemOrigin.Y;
                    columnWidth = 0;
                }
                button.Bounds = new Rectangle(x, y, size.Width, size.Height);
                y += size.Height + _itemSpacingVertical;
                columnWidth = Math.Max(columnWidth, size.Width);
            }
        }
    }

    /// <summary>Picture box whose Image is any object; ScaleImage chooses how the image is fitted.</summary>
    public class UltraPictureBox : PictureBox, UltraControlBase
    {
        private AppearanceHolder _appearance;
        private ScaleImage _scaleImage;
        private bool _maintainAspectRatio = true;

        public UltraPictureBox() { UseAppStyling = true; UpdateSizeMode(); }

        public new object Image { get { return base.Image; } set { base.Image = value as Image; UpdateSizeMode(); } }
        public AppearanceBase Appearance { get { return Holder.Value; } set { Holder.Value = value; } }
        private AppearanceHolder Holder { get { return _appearance ?? (_appearance = new AppearanceHolder(this)); } }
        public ScaleImage ScaleImage { get { return _scaleImage; } set { _scaleImage = value; UpdateSizeMode(); } }
        public bool MaintainAspectRatio { get { return _maintainAspectRatio; } set { _maintainAspectRatio = value; UpdateSizeMode(); } }
        public Color BorderShadowColor { get; set; }
        public int BorderShadowDepth { get; set; }
        /// <summary>
        /// This stub only stores BorderShadowColor, BorderShadowDepth and ImageTransparentColor. In
        /// Infragistics they draw a shadowed border and make that color of the image transparent.
        /// </summary>
        public Color ImageTransparentColor { get; set; }
        public string StyleLibraryName { get; set; }
        public bool UseAppStyling { get; set; }

        private void UpdateSizeMode()
        {
            if (AutoSize) return;
            Image image = base.Image;
            bool scale = _scaleImage == ScaleImage.Always
                || ((_scaleImage == ScaleImage.OnlyWhenNeeded || _scaleImage == ScaleImage.Default) && image != null && (image.Width > ClientSize.Width || image.Height > ClientSize.Height));
            SizeMode = !scale ? PictureBoxSizeMode.CenterImage : _maintainAspectRatio ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.StretchImage;
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); UpdateSizeMode(); }
    }
}
