/*
 * Shows a relay as a name label, a monitor label with its current state, and a button that
 * requests the opposite state. The public UpdateUI first resolves the status view model by
 * ID_Status and binds InternalValue to its Value. It then resolves the command view model by
 * ID_Command and binds the button's Enabled to it. Every change of InternalValue rewrites the
 * monitor and button texts, and a click sends the toggled state through the command view model.
 * SetUIMode rescales the parts from their design sizes and lines them up left to right.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCUCDriverUI;
using Calvetix.GCGenericUI;
using Calvetix.TalleDex;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay
{
    public partial class IndicateControlRelayUI : UserControl, IRootDataUIDirectControl, IRootDataUIStatus, IGCUICustomizableButton
    {
        #region フィールド

        /// <summary>
        /// Raw relay state key, compared against the CloseOrPtA string; any other value, null
        /// included, counts as the false side.
        /// </summary>
        string _internalValue;

        IDirectControlViewModelString _commandViewModel;
        IViewModelString _statusViewModel;

        /// <summary>
        /// Recorded once in the constructor so every SetUIMode call scales from the design sizes
        /// instead of compounding earlier enlargements.
        /// </summary>
        private ScaleConverer _converter;
        private readonly Size _originalSize; // UserControlサイズ
        private readonly Size _originalNameSize; // 項目名サイズ
        private readonly Size _originalStatusSize; // 監視窓サイズ
        private readonly Size _originalButtonSize; //ステータス変更ボタンサイズ

        private readonly float _originalNameFontSize; // 項目名のサイズ
        private readonly float _originalStatusFontSize; // 監視窓のサイズ
        private readonly float _originalButtonFontSize; //ステータス変更ボタンのサイズ

        #endregion

        #region プロパティ

        /// <summary>
        /// ステータスID
        /// </summary>
        public string ID_Status { get; set; }

        /// <summary>
        /// コマンドID
        /// </summary>
        public string ID_Command { get; set; }

        /// <summary>
        /// GUI表示
        /// </summary>
        public string CustomButtonCaption { get; set; }

        /// <summary>
        /// ボタンがTrueを表す表示文字列
        /// </summary>
        public string InternalValue_True { get; set; }

        /// <summary>
        /// ボタンがFalseを表す表示文字列
        /// </summary>
        public string InternalValue_False { get; set; }

        /// <summary>
        /// Bound to the status view model's Value, so each change there runs this setter and
        /// refreshes both texts.
        /// </summary>
        public string InternalValue
        {
            get { return _internalValue; }
            set
            {
                _internalValue = value;

                if (this.DesignMode)
                {
                    return;
                }

                // この項目のステータス
                string monitorText = Calvetix.TalleDex.GC2Def.RelayStatus.CloseOrPtA.ToString().Equals(value) ? this.InternalValue_True : this.InternalValue_False;
                // ボタンから実行できるステータス(=monitorTextと逆のステータスなはず)
                string buttonText = Calvetix.TalleDex.GC2Def.RelayStatus.CloseOrPtA.ToString().Equals(value) ? this.InternalValue_False : this.InternalValue_True;

                // The button text is always the opposite state of the monitor text: for value
                // CloseOrPtA the monitor shows InternalValue_True and the button
                // InternalValue_False.
                IViewModelPossibleString stringViewModel = this._statusViewModel as IViewModelPossibleString;

                // Falls back to the plain True/False texts unless the range table has entries
                // keyed by both the raw value and the button text.
                if (stringViewModel == null || !stringViewModel.RangeTable.Exists(one => one.Key == value) || !stringViewModel.RangeTable.Exists(one => one.Key == buttonText))
                {
                    this._lbMonitor.Text = monitorText;
                    this._btCommand.Text = buttonText;

                    // RemoveAll first so the button keeps exactly one tooltip matching its current
                    // caption.
                    this._toolTip.RemoveAll();
                    this._toolTip.SetToolTip(this._btCommand, buttonText);

                    return;
                }

                // Both texts come from the range table's values for the matched keys.
                var keyvalue = stringViewModel.RangeTable.FirstOrDefault(one => one.Key == value);
                _lbMonitor.Text = keyvalue.Value;

                var keyvalueButton = stringViewModel.RangeTable.FirstOrDefault(one => one.Key == buttonText);
                _btCommand.Text = keyvalueButton.Value;

                this._toolTip.RemoveAll();
                this._toolTip.SetToolTip(this._btCommand, keyvalueButton.Value);
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Design sizes are read before any text or size changes. The placeholder designer texts
        /// are cleared, and the button stays disabled until a command view model is bound.
        /// </summary>
        public IndicateControlRelayUI()
        {
            InitializeComponent();
            this._toolTip.SetToolTip(this._btCommand, string.Empty);

            this._originalSize = this.Size;
            this._originalNameSize = _lbName.Size;
            this._originalStatusSize = _lbMonitor.Size;
            this._originalButtonSize = _btCommand.Size;

            _originalNameFontSize = _lbName.Font.Size;
            _originalStatusFontSize = _lbMonitor.Font.Size;
            _originalButtonFontSize = _btCommand.Font.Size;

            _lbName.Text = string.Empty;
            _lbMonitor.Text = string.Empty;
            _btCommand.Text = string.Empty;

            _converter = new ScaleConverer(this);

            this._btCommand.Enabled = false;
        }

        #endregion

        #region インターフェイスメソッド

        /// <summary>
        /// Status must be resolved first because the label texts depend on it. An empty ID_Command
        /// disables only the button, while an ID not found among the commands disables the whole
        /// control.
        /// </summary>
        public void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {
            //Indicate
            UpdateUI(viewModel);

            if (string.IsNullOrEmpty(ID_Command))
            {
                this._btCommand.Enabled = false;
                return;
            }

            this._commandViewModel = commandViewModel.FirstOrDefault(one => one.ID == ID_Command) as IDirectControlViewModelString;

            if (_commandViewModel == null)
            {
                this.Enabled = false;
                this._btCommand.Enabled = false;
                return;
            }

            // SetEnabled
            if (this._btCommand.DataBindings["Enabled"] != null)
            {
                this._btCommand.DataBindings.Remove(this._btCommand.DataBindings["Enabled"]);
            }

            // An existing Enabled binding is removed first because WinForms rejects a second
            // binding on the same property when UpdateUI is called again.
            this._btCommand.DataBindings.Add("Enabled", this._commandViewModel, "Enabled");
        }

        #endregion

        #region プライベート

        /// <summary>
        /// When no status view model matches ID_Status, both labels are hidden and no InternalValue
        /// binding is set up.
        /// </summary>
        private void UpdateUI(IViewModelStruct viewModel)
        {
            ViewModelFindService srv = new ViewModelFindService();

            _statusViewModel = srv.Find(ID_Status, viewModel) as IViewModelString;

            this._lbName.Visible = !(this._statusViewModel == null);
            this._lbMonitor.Visible = !(this._statusViewModel == null);

            if (this._statusViewModel != null)
            {
                this._lbName.Text = (string.IsNullOrEmpty(CustomButtonCaption)) ? this._statusViewModel.DisplayName : CustomButtonCaption;

                // Assigns the field directly without running the setter, so the texts only refresh
                // through the InternalValue binding set up below.
                this._internalValue = this._statusViewModel.Value;

                IViewModelPossibleString stringViewModel = this._statusViewModel as IViewModelPossibleString;

                if (stringViewModel != null && stringViewModel.RangeTable != null)
                {
                    // The True/False display texts come from the range table entries keyed by the
                    // CloseOrPtA and OpenOrPtB strings, replacing any values set earlier.
                    this.InternalValue_True = stringViewModel.RangeTable.Find(one => one.Key == Calvetix.TalleDex.GC2Def.RelayStatus.CloseOrPtA.ToString()).Value;
                    this.InternalValue_False = stringViewModel.RangeTable.Find(one => one.Key == Calvetix.TalleDex.GC2Def.RelayStatus.OpenOrPtB.ToString()).Value;
                }

                // Same rebinding rule as the button: drop the old InternalValue binding before
                // adding a new one.
                if (this.DataBindings["InternalValue"] != null)
                {
                    this.DataBindings.Remove(this.DataBindings["InternalValue"]);
                }

                this.DataBindings.Add("InternalValue", this._statusViewModel, "Value");
            }
        }

        #endregion

        #region IGCDriverUserUI メンバ

        /// <summary>
        /// Heights equal the control height in Small mode, e.g. 20 - 20 gives Top 0. Lefts chain
        /// from the name label, giving 0, 100 and 190 across a 280 width at design size.
        /// </summary>
        public void SetUIMode(EUIContentsMode contentsMode, EUISizeMode sizeMode)
        {
            this.Size = GetSize(this._originalSize, sizeMode);
            this._lbName.Size = GetSize(this._originalNameSize, sizeMode);
            this._lbMonitor.Size = GetSize(this._originalStatusSize, sizeMode);
            this._btCommand.Size = GetSize(this._originalButtonSize, sizeMode);

            _lbName.Top = (Height - _lbName.Height) / 2;
            _lbMonitor.Top = _lbName.Top;
            _btCommand.Top = _lbName.Top;
            _lbMonitor.Left = _lbName.Right;
            _btCommand.Left = _lbMonitor.Right;

        }

        /// <summary>
        /// Only Small keeps the design size, and every other mode goes through the converter's
        /// enlargement.
        /// </summary>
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
        /// Picks the converter's normal or enlarged monitor font size using the same
        /// Small-versus-other split as GetSize.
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

        #endregion

        /// <summary>
        /// Does nothing until a status view model is bound. The sent value is OpenOrPtB when the
        /// current state is CloseOrPtA and CloseOrPtA for anything else, and Value is set before
        /// SendXML so the new state goes out.
        /// </summary>
        private void _btCommand_Click(object sender, EventArgs e)
        {
            if (this._statusViewModel == null)
            {
                return;
            }

            if (this._commandViewModel != null)
            {
                this._commandViewModel.Value = (Calvetix.TalleDex.GC2Def.RelayStatus.CloseOrPtA.ToString().Equals(this._internalValue)) ?
                    Calvetix.TalleDex.GC2Def.RelayStatus.OpenOrPtB.ToString() :
                    Calvetix.TalleDex.GC2Def.RelayStatus.CloseOrPtA.ToString();
               
                this._commandViewModel.SendXML();
            }
        }

    }
}
