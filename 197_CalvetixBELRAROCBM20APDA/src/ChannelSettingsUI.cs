/*
 * Shows one detector channel as a single row: a checkbox whose caption is the channel number and
 * whose state is the acquire flag, and a read-only text box that summarizes the acquisition
 * setting. The setting lives in _data. UpdateUI loads it, the drop-down button opens a popup
 * editor whose Closed handler writes the edited copy back, and GetData hands it to the caller.
 * ChannelType switches the row between a 2D layout with the checkbox and an analog layout with the
 * checkbox hidden. Each edit runs ValidateData, which clears the cell's error and then posts it
 * again, and then raises the dirty event.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Infragistics.Win;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    public partial class ChannelSettingsUI : MethodUIChildControlBaseUI
    {
        public enum EnumChannelType
        {
            TwoDimension = 0,
            Analog = 1,
        }

        /// <summary>
        /// Assign this through ChannelType so the layout is updated. UpdateUI reads it, so set it
        /// before loading data.
        /// </summary>
        EnumChannelType _channelType;
        public EnumChannelType ChannelType
        {
            get { return _channelType; }
            set
            {
                _channelType = value;
                UpdateChannelType();
            }
        }

        /// <summary>
        /// The setting being shown. UpdateUI replaces it, and the popup and the checkbox handler
        /// change it.
        /// </summary>
        MethodWavelengthSettingBase _data = new MethodWavelengthSettingBase();

        /// <summary>
        /// The channel number is kept only as the checkbox caption. The constructor and GetData
        /// parse it as an int.
        /// </summary>
        public string ChannelNumber
        {
            get { return _ultraCheckUseSignal.Text; }
            set { _ultraCheckUseSignal.Text = value; }
        }

        private MethodUIProcedure _procedureRef;

        /// <summary>
        /// The button is disabled first and then turned back on by UpdateUI, because a plain base
        /// setting is not 2D and so forces Checked and Enabled to true. With a null procedure,
        /// ValidateData returns true until a later UpdateUI supplies one.
        /// </summary>
        public ChannelSettingsUI()
        {
            InitializeComponent();
            ChannelType = EnumChannelType.TwoDimension;
            ChannelNumber = "1";
            _ultraTextAcquisitionSetting.ButtonsRight[0].Enabled = false;
            int iChannel = 1;
            if (!int.TryParse(ChannelNumber, out iChannel))
                return; // メソッドから設定項目がint以外文字列が来た場合を想定
            MethodWavelengthSettingBase data = new MethodWavelengthSettingBase();
            data.ChannelNumber = iChannel;
            UpdateUI(null, data);
        }

        /// <summary>
        /// The procedure is stored even when data is null. Analog rows and non-2D data always show
        /// as checked. For 2D data the checkbox follows Acquire. A change to Checked raises
        /// CheckedChanged, which updates the button, validates and raises the dirty event.
        /// </summary>
        public void UpdateUI(MethodUIProcedure procedureRef, MethodWavelengthSettingBase data)
        {

            _procedureRef = procedureRef;
            if (data == null)
                return;
            _data = data;

            _ultraTextAcquisitionSetting.Text = data.GetMethodText();

            MethodWavelengthSetting2D d2 = data as MethodWavelengthSetting2D;
            if (ChannelType == EnumChannelType.Analog || d2 == null)
            {
                _ultraCheckUseSignal.Checked = true;
                _ultraTextAcquisitionSetting.ButtonsRight[0].Enabled = _ultraCheckUseSignal.Checked;
                return;
            }

            _ultraCheckUseSignal.Checked = d2.Acquire;
        }

        /// <summary>
        /// In analog mode the checkbox is hidden and the text box becomes multiline at the full
        /// control height.
        /// </summary>
        private void UpdateChannelType()
        {
            _ultraCheckUseSignal.Visible = !(ChannelType == EnumChannelType.Analog);
            _ultraTextAcquisitionSetting.Multiline = ChannelType == EnumChannelType.Analog;
            _ultraTextAcquisitionSetting.Height = this.Height;
        }

        /// <summary>
        /// If the channel numbers differ, the caller's reference is replaced with a new base
        /// setting numbered from ChannelNumber. For example, _data is channel 1, data is channel 2
        /// and the caption is "1", so data becomes a new channel-1 object. An unparseable caption
        /// leaves data as it was. Otherwise _data is copied into data.
        /// </summary>
        internal void GetData(ref MethodWavelengthSettingBase data)
        {
            if (_data.ChannelNumber != data.ChannelNumber)
            {
                int iChannelNo = 1;
                if (!int.TryParse(ChannelNumber, out iChannelNo))
                    return;
                data = new MethodWavelengthSettingBase();
                data.ChannelNumber = iChannelNo;
                return;
            }

            _data.CopyData(data);
        }

        /// <summary>
        /// SenderID is the text box TabIndex plus this row's TabIndex. For example, 1 + 3 = 4,
        /// which gives each row its own id. An empty message is posted first to clear the old
        /// indication.
        /// </summary>
        internal bool ValidateData()
        {
            AddErrorInformationEventArgs args = new AddErrorInformationEventArgs(this);

            // delete indication for DataAcquisitionSetting cell.
            args.SenderID = _ultraTextAcquisitionSetting.TabIndex + this.TabIndex;
            args.Message = "";
            FireAddErrorEvent(_ultraTextAcquisitionSetting, args);

            if (this._procedureRef == null)
                return true;

            String msg;

            bool isValidationSuccess = _procedureRef.Validate2DDataAcquisitionSetting(_data, out msg);

            _errorProvider.SetError(_ultraTextAcquisitionSetting, msg);

            AddErrorInformationEventArgs args2 = new AddErrorInformationEventArgs(this);
            args2.SenderID = _ultraTextAcquisitionSetting.TabIndex + this.TabIndex;
            args2.Message = msg;
            FireAddErrorEvent(_ultraTextAcquisitionSetting, args2);

            return isValidationSuccess;
        }

        /// <summary>
        /// Only the first right-hand button opens the popup. The popup gets the channel type, the
        /// read-only flag and _data, and its results are collected in the Closed handler.
        /// </summary>
        private void _ultraTextValvePositonL_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button != _ultraTextAcquisitionSetting.ButtonsRight[0])
                return;
            // Open the Editor for setting the value.
            DataAcquitisionSettingPopupUI popup = new DataAcquitisionSettingPopupUI();
            popup.ChannelType = this.ChannelType;
            popup.SetReadOnlyMode(_isReadOnly);
            popup.UpdateUI(this._data);
            _ultraPopupControlContainer.PopupControl = popup;
            _ultraPopupControlContainer.Show();
        }

        /// <summary>
        /// The edited data is read back by ref before the popup is disposed. Validation runs again,
        /// and the dirty event is raised only when the row is not read-only.
        /// </summary>
        private void _ultraPopupControlContainer_Closed(object sender, EventArgs e)
        {
            DataAcquitisionSettingPopupUI popup = _ultraPopupControlContainer.PopupControl as DataAcquitisionSettingPopupUI;
            if (popup == null)
                return;
            popup.GetData(ref _data);
            _ultraTextAcquisitionSetting.Text = _data.GetMethodText();
            _ultraPopupControlContainer.PopupControl.Dispose();

            ValidateData();
            if (!_isReadOnly)
            {
                this.FireDirtyEvent();
            }
            _ultraTextAcquisitionSetting.Capture = true;
        }

        /// <summary>
        /// Moves the focus into the popup if it does not already hold it.
        /// </summary>
        private void _ultraPopupControlContainer_Opened(object sender, EventArgs e)
        {
            UltraPopupControlContainer popContainer = sender as UltraPopupControlContainer;
            if (popContainer != null && !popContainer.PopupControl.ContainsFocus)
            {
                popContainer.PopupControl.Focus();
            }
        }

        /// <summary>
        /// In read-only mode the new state is reset to the current one, so a click cannot change
        /// it.
        /// </summary>
        private void ultraCheckUseSignal_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            if (_isReadOnly)
            {
                e.NewCheckState = _ultraCheckUseSignal.CheckState;
                return;
            }
        }

        /// <summary>
        /// Ignored for analog rows and non-2D data. Otherwise Acquire mirrors the checkbox, and the
        /// editor button is enabled only while acquiring.
        /// </summary>
        private void ultraCheckUseSignal_CheckedChanged(object sender, EventArgs e)
        {
            if (_channelType == EnumChannelType.Analog || !(_data is MethodWavelengthSetting2D))
                return;
            (_data as MethodWavelengthSetting2D).Acquire = _ultraCheckUseSignal.Checked;
            _ultraTextAcquisitionSetting.ButtonsRight[0].Enabled = _ultraCheckUseSignal.Checked;
            this.ValidateData();
            FireDirtyEvent();
        }
    }
}
