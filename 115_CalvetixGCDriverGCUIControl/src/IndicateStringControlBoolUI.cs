/*
 * A Windows Forms user control shows a named string status value beside a button that toggles it,
 * and a wrapper view model pads and trims the dot-separated segments of a string value. UpdateUI
 * finds the status view model by ID_Status and binds InternalValue to its Value. Each bound value
 * then flows through the InternalValue setter, which fills the monitor label and puts the opposite
 * value on the button. A click writes a bool to the command view model found by ID_Command and
 * sends it. SetUIMode rescales the child controls from sizes captured once in the constructor.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;
#endregion

namespace Calvetix.GCDriver.GCUIControl
{
    /// <summary>
    /// モニタリング値と
    /// ON/OFFを行うボタンを持つコントロールです。
    /// </summary>
    public class IndicateStringControlBoolUI : UserControl, IRootDataUIDirectControl, IRootDataUIStatus, IGCUICustomizableButton
    {
        #region Private Components

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel _lbMonitor;
        private Infragistics.Win.Misc.UltraLabel _lbName;
        private Infragistics.Win.Misc.UltraButton _btCommand;
        #endregion

        #region Data Members

        /// <summary>
        /// Last status string, either assigned through InternalValue or copied from the status view
        /// model in UpdateUI without refreshing the labels.
        /// </summary>
        private String _internalValue;
        private IDirectControlViewModelBool _commandViewModel;
        private IViewModelString _statusViewModel;
        private ScaleConverer _converter;
        /// <summary>
        /// These originals are captured once, so SetUIMode always scales from the designer sizes
        /// and repeated calls do not compound the enlargement.
        /// </summary>
        private readonly Size _originalSize;
        private readonly Size _originalNameSize;
        private readonly Size _originalStatusSize;
        private readonly Size _originalButtonSize;
        private readonly float _originalNameFontSize;
        private readonly float _originalStatusFontSize;
        private readonly float _originalButtonFontSize;

        #endregion

        #region Constructors and Finalizers

        /// <summary>
        /// 使用しているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。それ以外の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            _lbMonitor = new Infragistics.Win.Misc.UltraLabel();
            _lbName = new Infragistics.Win.Misc.UltraLabel();
            _btCommand = new Infragistics.Win.Misc.UltraButton();
            SuspendLayout();
            // 
            // _lbMonitor
            // 
            appearance5.BackColor = Color.Transparent;
            appearance5.ForeColor = Color.FromArgb(13, 103, 172);
            appearance5.TextHAlignAsString = "Center";
            appearance5.TextVAlignAsString = "Middle";
            _lbMonitor.Appearance = appearance5;
            _lbMonitor.Location = new Point(160, 0);
            _lbMonitor.Margin = new Padding(0);
            _lbMonitor.Name = "_lbMonitor";
            _lbMonitor.Size = new Size(90, 20);
            _lbMonitor.TabIndex = 3;
            _lbMonitor.Text = "3.1415";
            // 
            // _lbName
            // 
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextVAlignAsString = "Middle";
            _lbName.Appearance = appearance3;
            _lbName.Location = new Point(0, 0);
            _lbName.Margin = new Padding(0);
            _lbName.Name = "_lbName";
            _lbName.Size = new Size(160, 20);
            _lbName.TabIndex = 2;
            _lbName.Text = "Name";
            // 
            // _btCommand
            // 
            this._btCommand.AcceptsFocus = false;
            appearance2.BackColor = Color.FromArgb(236, 237, 239);
            appearance2.BackColorDisabled = Color.FromArgb(200, 216, 236);
            appearance2.BorderColor = Color.FromArgb(33, 36, 38);
            appearance2.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this._btCommand.Appearance = appearance2;
            this._btCommand.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance4.BackColor = Color.FromArgb(76, 90, 131);
            this._btCommand.HotTrackAppearance = appearance4;
            this._btCommand.ImageSize = new Size(24, 24);
            this._btCommand.Location = new Point(250, 0);
            this._btCommand.Margin = new Padding(0);
            this._btCommand.Name = "_btCommand";
            appearance1.BackColor = Color.FromArgb(48, 82, 179);
            appearance1.BorderColor = Color.FromArgb(33, 36, 38);
            this._btCommand.PressedAppearance = appearance1;
            this._btCommand.Size = new Size(120, 20);
            this._btCommand.TabIndex = 4;
            this._btCommand.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btCommand.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btCommand.Click += new EventHandler(_btCommand_Click);
            // 
            // IndicateStringControlBoolUI
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(this._btCommand);
            Controls.Add(_lbMonitor);
            Controls.Add(_lbName);
            Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Margin = new Padding(0);
            Name = "IndicateStringControlBoolUI";
            Size = new Size(370, 20);
            ResumeLayout(false);
        }

        #endregion

        #region Public properties
        
        public string ID_Status
        {
            get;
            set;
        }

        /// <summary>
        /// Matched by equality against the IDs in the command list; null or empty disables the
        /// button but leaves the control visible.
        /// </summary>
        public string ID_Command
        {
            get;
            set;
        }

        /// <summary>
        /// When non-empty, this replaces the status display name in the name label (_lbName), not
        /// the button text.
        /// </summary>
        public string CustomButtonCaption { get; set; }

        /// <summary>
        /// 真に対応する内部表現の文字列
        /// </summary>
        public string InternalValue_True
        {
            // Compared with ordinal string equality, so casing must match the status value
            // exactly.
            get;
            set;
        }

        /// <summary>
        /// 偽に対応する内部表現の文字列
        /// </summary>
        public string InternalValue_False
        {
            get;
            set;
        }

        /// <summary>
        /// モニタリング値
        /// </summary>
        public String InternalValue
        {
            get
            {
                return _internalValue;
            }
            set
            {
                // The value is stored before the DesignMode check, so the designer keeps it
                // without touching the labels.
                _internalValue = value;

                if(this.DesignMode)
                {
                    return;
                }
            
                // falseは内部表現で「False」ではない、などの理由で、
                // 文字列のandやorをするのが一番良い。
                // ******************************************

                String buttonValue = (value == InternalValue_True) ?
                  InternalValue_False : InternalValue_True;

                // 文字列によって値を判定する必要がある。
                // falseとFALSEは、内部表現上は異なっている可能性がある。
                // ******************************************

                var rangedViewModel = _statusViewModel as IViewModelPossibleString;
                // The opposite of value is InternalValue_False only when value equals
                // InternalValue_True; any other string gives InternalValue_True. With True "1" and
                // False "0", value "1" gives button "0", and "0" or "2" gives button "1". Display
                // texts come from the range table only when both keys exist in it; otherwise the
                // raw strings are shown.
                if (rangedViewModel != null &&
                    rangedViewModel.RangeTable.Exists(one=> one.Key == value) &&
                    rangedViewModel.RangeTable.Exists(one => one.Key == buttonValue) )
                {
                    // The Exists checks above guarantee a match here; with duplicate keys the
                    // first entry wins.
                    var current = rangedViewModel.RangeTable.FirstOrDefault(one => one.Key == value);
                    _lbMonitor.Text = current.Value;
                    var buttonvalue2 = rangedViewModel.RangeTable.FirstOrDefault(one => one.Key == buttonValue);
                    _btCommand.Text = buttonvalue2.Value;
                }
                else
                {
                    _lbMonitor.Text = value;
                    _btCommand.Text = buttonValue;
                }
            }
        }

        #endregion
        
        #region Constructors and Destructors

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public IndicateStringControlBoolUI()
        {
            // Must run first so the captured sizes and fonts are the designer values.
            InitializeComponent();

            _originalSize = this.Size;

            _originalNameSize = _lbName.Size;
            _originalStatusSize = _lbMonitor.Size;
            _originalButtonSize = _btCommand.Size;

            _originalNameFontSize = _lbName.Font.Size;
            _originalStatusFontSize = _lbMonitor.Font.Size;
            _originalButtonFontSize = _btCommand.Font.Size;

            // Clears the designer placeholder texts such as "3.1415" and "Name" until a view model
            // supplies real ones.
            _lbName.Text = String.Empty;
            _lbMonitor.Text = String.Empty;
            _btCommand.Text = String.Empty;

            // スケールコンバーター
            _converter = new ScaleConverer(this);

            // 初期は使用不可
            // ******************************************
            _btCommand.Enabled = false;
        }

        #endregion Constructors and Destructors

        #region Public Methods

        /// <summary>
        /// Binds the status first, then the command. An empty ID_Command only disables the button,
        /// but an ID with no matching bool command model hides the whole control.
        /// </summary>
        public void UpdateUI(IViewModelStruct viewModel,
            List<IDirectControlViewModel> commandViewModel)
        {
            UpdateUI(viewModel);

            if (string.IsNullOrEmpty(this.ID_Command))
            {
                _btCommand.Enabled = false;
                return;
            }

            // The `as` cast yields null when the matching model is not an
            // IDirectControlViewModelBool, which takes the hide path below.
            _commandViewModel =
                commandViewModel.FirstOrDefault(one => one.ID ==
                    this.ID_Command) as IDirectControlViewModelBool;

            if (_commandViewModel == null)
            {
                this.Hide();
                _btCommand.Enabled = false;
                return;
            }

            // Binding the same property twice throws in Windows Forms, so the old binding is
            // removed first. This lets UpdateUI be called again with new view models.
            if (_btCommand.DataBindings["Enabled"] != null)
            {
                _btCommand.DataBindings.Remove(
                    _btCommand.DataBindings["Enabled"]);
            }
            _btCommand.DataBindings.Add(
                "Enabled", _commandViewModel,
                "Enabled");
        }
        private void UpdateUI(IViewModelStruct viewModel)
        {
            var finder = new ViewModelFindService();
            // A missing or non-string status model leaves _statusViewModel null, which hides both
            // labels and makes clicks do nothing.
            _statusViewModel = finder.
                Find(this.ID_Status, viewModel) as IViewModelString;


            // Only the labels are hidden here; the button's state is decided by the command path
            // in the public overload.
            _lbName.Visible = (_statusViewModel != null);
            _lbMonitor.Visible = (_statusViewModel != null);

            if (_statusViewModel != null)
            {
                _lbName.Text = string.IsNullOrEmpty(this.CustomButtonCaption) ?
                    _statusViewModel.DisplayName : this.CustomButtonCaption;
                // Assigning the field directly skips the setter, so this line alone does not
                // change the monitor or button text.
                _internalValue = _statusViewModel.Value;

                // Removed before re-adding for the same reason as the button's Enabled binding.
                if (DataBindings["InternalValue"] != null)
                {
                    DataBindings.Remove(DataBindings["InternalValue"]);
                }
                DataBindings.Add(
                    "InternalValue", _statusViewModel, "Value");

            }
        }
        /// <summary>
        /// 面積
        /// </summary>
        public void SetUIMode(EUIContentsMode contentsMode,
            EUISizeMode sizeMode)
        {
            // Small keeps the original pixel sizes; any other size mode asks the converter for an
            // enlarged size.
            this.Size = GetSize(_originalSize, sizeMode);
            _lbName.Size = GetSize(_originalNameSize, sizeMode);
            _lbMonitor.Size = GetSize(_originalStatusSize, sizeMode);
            _btCommand.Size = GetSize(_originalButtonSize, sizeMode);

            _lbName.Appearance.FontData.SizeInPoints = GetFontSize(_originalNameFontSize, sizeMode);
            _lbMonitor.Appearance.FontData.SizeInPoints = GetFontSize(_originalStatusFontSize, sizeMode);
            _btCommand.Appearance.FontData.SizeInPoints = GetFontSize(_originalButtonFontSize, sizeMode);

            // Centres the row vertically, e.g. control height 20 and label height 20 give Top 0.
            _lbName.Top = (Height - _lbName.Height) / 2;
            _lbMonitor.Top = _lbName.Top;
            _btCommand.Top = _lbName.Top;

            // Lays the controls out left to right. With small sizes 160 and 90, the monitor starts
            // at 160 and the button at 250, matching the designer layout.
            _lbMonitor.Left = _lbName.Right;
            _btCommand.Left = _lbMonitor.Right;

        }

        private Size GetSize(Size originalSize, EUISizeMode sizeMode)
        {
            if (sizeMode == EUISizeMode.Small)
            {
                return originalSize;
            }
            else
            {
                return _converter.GetEnlargedSize(originalSize);
            }
        }

        /// <summary>
        /// Unlike GetSize, the Small mode also goes through the converter, so font sizes are always
        /// converted.
        /// </summary>
        private float GetFontSize(float originalSize, EUISizeMode sizeMode)
        {
            if (sizeMode == EUISizeMode.Small)
            {
                return _converter.ToFontMonitorSize(originalSize);
            }
            else
            {
                return _converter.ToFontMonitorEnlargedSize(originalSize);
            }
        }

        #endregion Public Methods

        /// <summary>
        /// The status must exist, because the new command value is derived from it.
        /// </summary>
        private void _btCommand_Click(object sender, EventArgs e)
        {
            // statusも指定されていない場合
            // ******************************************
            if (_statusViewModel == null)
            {
                return;
            }
            if (_commandViewModel != null)
            {
                // Sends false when the status equals InternalValue_True and true for any other
                // string. With True "1", status "1" sends false and status "0" sends true.
                _commandViewModel.Value =
                    _statusViewModel.Value != InternalValue_True;

                _commandViewModel.SendXML();
            }
        }
    }



    /// <summary>
    /// Wraps a string view model, rewriting Value for display and forwarding the other members and
    /// error info unchanged.
    /// </summary>
    public class IPAddressViewModelWrap :
        INotifyPropertyChanged, IDataErrorInfo
    {
        private IViewModelString _viewModel;

        public IPAddressViewModelWrap(IViewModelString viewModel)
        {
            _viewModel = viewModel;
            _viewModel.PropertyChanged += _viewModel_PropertyChanged;
        }

        /// <summary>
        /// Re-raises each change with the same property name but with this wrapper as the sender,
        /// so bindings on the wrapper refresh.
        /// </summary>
        private void _viewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this,
                   new PropertyChangedEventArgs(e.PropertyName));
            }
        }

        public string ID
        {
            get { return _viewModel.ID; }
        }

        public string Value
        {
            get
            {
                var splittedValue = _viewModel.Value.Split('.');

                // 3文字になるように空白で埋める。
                var buildString = new StringBuilder();
                for(int i = 0; i < splittedValue.Count(); i++)
                {
                    // 3文字未満の場合は空白を足す。
                    for(int j = 0; j < 3 - splittedValue[i].Length; j++)
                    {
                        buildString.Append(" ");
                    }
                    buildString.Append(splittedValue[i]);
                    if (i < splittedValue.Count() - 1)
                    {
                        buildString.Append(".");
                    }
                }


                return buildString.ToString();
            }
            set
            {
                var splittedValue = value.Split('.');

                // 空白の場合は取り除く
                var buildString = new StringBuilder();
                for (int i = 0; i < splittedValue.Count(); i++)
                {
                    var one = splittedValue[i].Trim();
                    buildString.Append(one);
                    if (i < splittedValue.Count() - 1)
                    {
                        buildString.Append(".");
                    }
                }
                _viewModel.Value = buildString.ToString();
            }
        }

        public bool Enabled
        {
            get
            {
                return _viewModel.Enabled;
            }
            set
            {
                _viewModel.Enabled = value;
            }
        }

        public bool Readonly
        {
            get
            {
                return _viewModel.Readonly;
            }
            set
            {
                _viewModel.Readonly = value;
            }
        }

        public bool InErrorState
        {
            get
            {
                return _viewModel.InErrorState;
            }
            set
            {
                _viewModel.InErrorState = value;
            }
        }

        public string GetRangeDisplayInfo()
        {
            return _viewModel.GetRangeDisplayInfo();
        }

        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region IDataErrorInfo メンバ

        public string Error
        {
            get
            {
                // The cast requires the wrapped model to implement IDataErrorInfo, otherwise an
                // InvalidCastException is thrown.
                return ((IDataErrorInfo)_viewModel).Error;
            }
        }

        /// <summary>
        /// Validation messages for a column come straight from the wrapped model, so errors reflect
        /// the stored trimmed value, not the padded display.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                return ((IDataErrorInfo)_viewModel)[columnName];
            }
        }

        #endregion
    }
}
