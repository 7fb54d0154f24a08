/*
 * Shows one status value as a name label and a monitor label, followed by a command button that
 * sends the matching command. The public UpdateUI first finds the status model by ID_Status and
 * binds the monitor text to its Value. It then looks up the command model by ID_Command, binds the
 * button's Enabled to it and sets the button caption. The control hides itself when ID_Command is
 * empty or when no command matches. SetUIMode rescales all parts from sizes recorded at
 * construction and lays them out again in one row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GCUIControl
{
    public class IndicateControlWithNoArgUI : UserControl, IRootDataUIDirectControl, IRootDataUIStatus, IGCUICustomizableButton
    {
        /// <summary>
        /// Monitor/Commandに関わるViewModelを検索するためのID
        /// </summary>
        public string ID_Status { get; set; }
        /// <summary>
        /// Monitor/Commandに関わるViewModelを検索するためのID
        /// </summary>
        public string ID_Command { get; set; }

        /// <summary>
        /// Backing field for CustomButtonCaption; a null or empty value means the command's display
        /// name is used instead.
        /// </summary>
        private string _custonButtonCaption;
        /// <summary>
        /// ボタン部分のキャプションをランタイムメタデータによって文字列固定で表示させるためのビューモデルクラスのインスタンス。
        /// </summary>
        private IDirectControlViewModel _commandViewModel;
        /// <summary>
        /// Statusに関わるViewModelクラスのインスタンス
        /// </summary>
        private IViewModel _statusViewModel;
        /// <summary>
        /// ボタン部分のキャプションをランタイムメタデータによって文字列固定で表示させるための文字列
        /// </summary>
        public string CustomButtonCaption
        {
            get { return _custonButtonCaption; }
            set
            {
                _custonButtonCaption = value;
                // The caption is applied at once; if it is empty and no command model has been
                // found yet, the button text is left as it is.
                UpdateButtonCaptopn();
            }
        }

        private ScaleConverer _converter;
        /// <summary>
        /// These are design-time sizes captured once in the constructor, so repeated SetUIMode
        /// calls always scale from the originals and never compound.
        /// </summary>
        private readonly Size _originalSize;
        private readonly Size _originalNameSize;
        private readonly Size _originalStatusSize;
        private readonly Size _originalButtonSize;
        private readonly float _originalNameFontSize;
        private readonly float _originalStatusFontSize;
        private readonly float _originalButtonFontSize;

        private IContainer components = null;
        private UltraButton _btCommand;
        private UltraLabel _lbMonitor;
        private UltraLabel _lbName;

        public IndicateControlWithNoArgUI()
        {
            this.InitializeComponent();
            // These values are read right after InitializeComponent so that they hold the designer
            // values. Font sizes are in the font's own unit, pixels for the 14-pixel font the
            // children inherit from the control.
            _originalSize = this.Size;
            _originalNameSize = this._lbName.Size;
            _originalStatusSize = this._lbMonitor.Size;
            _originalButtonSize = this._btCommand.Size;
            _originalNameFontSize = this._lbName.Font.Size;
            _originalStatusFontSize = this._lbMonitor.Font.Size;
            _originalButtonFontSize = this._btCommand.Font.Size;

            // Clears the designer placeholder texts, so nothing is shown until UpdateUI binds real
            // values.
            this._lbName.Text = string.Empty;
            this._lbMonitor.Text = string.Empty;
            this._btCommand.Text = string.Empty;
            _converter = new ScaleConverer(this);
            // The button stays disabled until UpdateUI binds its Enabled property to a command
            // model.
            _btCommand.Enabled = false;
        }

        public void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {
            // The status lookup runs first, so the labels follow ID_Status even when the control
            // then hides itself.
            this.UpdateUI(viewModel);

            bool commandExist = !string.IsNullOrEmpty(ID_Command);

            this._btCommand.Visible = commandExist;
            if (!commandExist)
            {
                //ステータスのみ
                this.Hide();
                return;
            }

            // commandViewModel must not be null. FirstOrDefault takes the first model whose ID
            // equals ID_Command, so later models with the same ID are ignored.
            _commandViewModel = commandViewModel.FirstOrDefault(one => one.ID == this.ID_Command);
            if (_commandViewModel == null)
            {
                this._btCommand.Enabled = false;
                this.Hide();
                return;
            }

            // Any earlier Enabled binding is removed before the new one is added, because WinForms
            // rejects two bindings on one property; this lets UpdateUI run again.
            if (_btCommand.DataBindings["Enabled"] != null)
            {
                _btCommand.DataBindings.Remove(_btCommand.DataBindings["Enabled"]);
            }
            _btCommand.DataBindings.Add("Enabled", this._commandViewModel, "Enabled");

            UpdateButtonCaptopn();
        }

        private void UpdateUI(IViewModelStruct viewModel)
        {
            ViewModelFindService service = new ViewModelFindService();
            // When ID_Status finds nothing, both labels are hidden and keep whatever text and
            // bindings they had before.
            _statusViewModel = service.Find(ID_Status, viewModel);

            this._lbName.Visible = _statusViewModel != null;
            this._lbMonitor.Visible = _statusViewModel != null;
            if (_statusViewModel != null)
            {
                this._lbName.Text = _statusViewModel.DisplayName;
                // Clearing the monitor's bindings before rebinding Text keeps repeated lookups
                // from adding a second Text binding.
                this._lbMonitor.DataBindings.Clear();

                this._lbMonitor.DataBindings.Add("Text", this._statusViewModel, "Value");
            }
        }

        public void SetUIMode(EUIContentsMode contentsMode, EUISizeMode sizeMode)
        {
            // Small mode keeps the designer sizes; any other mode enlarges each size through the
            // converter.
            this.Size = GetSize(this._originalSize, sizeMode);
            this._lbName.Size = GetSize(this._originalNameSize, sizeMode);
            this._lbMonitor.Size = GetSize(this._originalStatusSize, sizeMode);
            this._btCommand.Size = GetSize(this._originalButtonSize, sizeMode);
            this._lbName.Appearance.FontData.SizeInPoints = GetFontSize(this._originalNameFontSize, sizeMode);
            this._lbMonitor.Appearance.FontData.SizeInPoints = GetFontSize(this._originalStatusFontSize, sizeMode);
            this._btCommand.Appearance.FontData.SizeInPoints = GetFontSize(this._originalButtonFontSize, sizeMode);

            // Centres the name label vertically with integer division: for a height of 30 and a
            // label of 20, Top is 5. The other two share that Top, and each is placed at the right
            // edge of the one before it.
            this._lbName.Top = (this.Height - this._lbName.Height) / 2;
            this._lbMonitor.Top = this._lbName.Top;
            this._btCommand.Top = this._lbName.Top;
            this._lbMonitor.Left = this._lbName.Right;
            this._btCommand.Left = this._lbMonitor.Right;
        }

        private Size GetSize(Size originalSize, EUISizeMode sizeMode)
        {
            if (sizeMode == EUISizeMode.Small)
            {
                return originalSize;
            }
            else
            {
                return this._converter.GetEnlargedSize(originalSize);
            }
        }

        private float GetFontSize(float originalSize, EUISizeMode sizeMode)
        {
            // Unlike sizes, fonts go through the converter even in Small mode.
            if (sizeMode == EUISizeMode.Small)
            {
                return this._converter.ToFontMonitorSize(originalSize);
            }
            else
            {
                return this._converter.ToFontMonitorEnlargedSize(originalSize);
            }
        }

        private void _btCommand_Click(object sender, EventArgs e)
        {
            // A click does nothing without a status model, even when a command model is bound.
            if (_statusViewModel == null)
            {
                return;
            }

            var vm = this._commandViewModel;
            if (vm != null)
            {
                vm.SendXML();
            }
        }

        /// <summary>
        /// ボタン部分のキャプションをランタイムメタデータによって文字列固定で表示させる処理。
        /// </summary>
        private void UpdateButtonCaptopn()
        {
            // カスタムボタンのキャプションが何かしら指定されている場合はそちらを書き込む。
            // そうでない場合はCommandのメタデータに基づいた表示名を書き込む。
            if (!string.IsNullOrEmpty(this._custonButtonCaption))
            {
                // A non-empty custom caption always wins over the command's display name.
                this._btCommand.Text = this._custonButtonCaption;
            }
            else if (_commandViewModel != null)
            {
                this._btCommand.Text = _commandViewModel.DisplayName;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the name, monitor and button sit at x 0, 160 and 250 in a 370 by 20
        /// control with no margins. The name and monitor texts set here are placeholders that the
        /// constructor clears.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._btCommand = new UltraButton();
            this._lbMonitor = new UltraLabel();
            this._lbName = new UltraLabel();
            this.SuspendLayout();
            // 
            // _btCommand
            // 
            this._btCommand.AcceptsFocus = false;
            appearance1.BackColor = Color.FromArgb(236, 237, 239);
            appearance1.BackColorDisabled = Color.FromArgb(200, 216, 236);
            appearance1.BorderColor = Color.FromArgb(33, 36, 38);
            appearance1.ImageBackgroundStyle = ImageBackgroundStyle.Centered;
            appearance1.ImageHAlign = HAlign.Center;
            appearance1.ImageVAlign = VAlign.Middle;
            this._btCommand.Appearance = appearance1;
            this._btCommand.ButtonStyle = UIElementButtonStyle.Flat;
            appearance2.BackColor = Color.FromArgb(76, 90, 131);
            this._btCommand.HotTrackAppearance = appearance2;
            this._btCommand.ImageSize = new Size(24, 24);
            this._btCommand.Location = new Point(250, 0);
            this._btCommand.Margin = new Padding(0);
            this._btCommand.Name = "_btCommand";
            appearance3.BackColor = Color.FromArgb(48, 82, 179);
            appearance3.BorderColor = Color.FromArgb(33, 36, 38);
            this._btCommand.PressedAppearance = appearance3;
            this._btCommand.Size = new Size(120, 20);
            this._btCommand.TabIndex = 7;
            this._btCommand.UseHotTracking = DefaultableBoolean.True;
            this._btCommand.UseOsThemes = DefaultableBoolean.False;
            this._btCommand.Click += new EventHandler(this._btCommand_Click);
            // 
            // _lbMonitor
            // 
            appearance4.BackColor = Color.Transparent;
            appearance4.ForeColor = Color.FromArgb(13, 103, 172);
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Middle";
            this._lbMonitor.Appearance = appearance4;
            this._lbMonitor.Location = new Point(160, 0);
            this._lbMonitor.Margin = new Padding(0);
            this._lbMonitor.Name = "_lbMonitor";
            this._lbMonitor.Size = new Size(90, 20);
            this._lbMonitor.TabIndex = 6;
            this._lbMonitor.Text = "3.1415";
            // 
            // _lbName
            // 
            appearance5.TextHAlignAsString = "Left";
            appearance5.TextVAlignAsString = "Middle";
            this._lbName.Appearance = appearance5;
            this._lbName.Location = new Point(0, 0);
            this._lbName.Margin = new Padding(0);
            this._lbName.Name = "_lbName";
            this._lbName.Size = new Size(160, 20);
            this._lbName.TabIndex = 5;
            this._lbName.Text = "Name";
            // 
            // IndicateControlWithNoArgUI
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._btCommand);
            this.Controls.Add(this._lbMonitor);
            this.Controls.Add(this._lbName);
            this.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Margin = new Padding(0);
            this.Name = "IndicateControlWithNoArgUI";
            this.Size = new Size(370, 20);
            this.ResumeLayout(false);
        }
    }
}
