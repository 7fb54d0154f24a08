/*
 * A single channel row: a check box whose text is the channel number and a read-only text editor
 * with one edit button. Setting ChannelType and ChannelNumber first, then BindingData, picks that
 * channel's settings object from the MethodUIData and binds both controls to its properties. The
 * edit button opens a popup on the channel's settings object. When the popup closes, the edited
 * values are written back into MethodUIData under the property name chosen during binding. In 2D
 * mode the check box turns the editor and its button on or off.
 */
using System;

using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;


using Infragistics.Win.Misc;


using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.LC2030.PDA
{
  /// <summary>
  /// Channel Settingsユーザーコントロールのクラス
  /// </summary>
  public partial class ChannelSettingsUI : MethodUIChildControlBaseUI
  {
    #region メンバ変数
    /// <summary>
    /// The settings object of the selected channel. It is handed to the popup, refilled when the
    /// popup closes, and its Acquire flag follows the check box in 2D mode.
    /// </summary>
    private MethodWavelengthSettingBase _channelData;
    private MethodUIData _data;
    #endregion

    #region プロパティ
    /// <summary>
    /// データバインディング元
    /// </summary>
    internal MethodUIData BindingData
    {
      // Reads ChannelType and ChannelNumber through UpdateChannelData, so both should already hold
      // their final values when this is set.
      set
      {
        // 処理が設定されていないときは抜ける。
        if (DesignMode || (value == null)) return;

        _data = value;
        _bindingSource.DataSource = _data;
        UpdateChannelData();
      }
    }

    /// <summary>
    /// BindingDataからコントロールが操作するデータを更新する処理
    /// </summary>
    private void UpdateChannelData()
    {
      if (_data == null)
      {
        _channelData = null;
      }
      // Channels 1 and 2 have both a 2D list and an analog list, chosen by type. Channels 3 to 8
      // only have 2D lists. For example, ChannelNumber "2" with Analog selects AnalogSettingList2.
      // An unlisted number leaves _channelData as it was.
      switch (ChannelNumber)
      {
        case "1":
          if (_channelType == EnumChannelType.TwoDimension)
          {
            _channelData = _data.WavelengthSetting2DList1;
          }
          else if (_channelType == EnumChannelType.Analog)
          {
            _channelData = _data.AnalogSettingList1;
          }
          break;
        case "2":
          if (_channelType == EnumChannelType.TwoDimension)
          {
            _channelData = _data.WavelengthSetting2DList2;
          }
          else if (_channelType == EnumChannelType.Analog)
          {
            _channelData = _data.AnalogSettingList2;
          }
          break;
        case "3":
          _channelData = _data.WavelengthSetting2DList3;
          break;
        case "4":
          _channelData = _data.WavelengthSetting2DList4;
          break;
        case "5":
          _channelData = _data.WavelengthSetting2DList5;
          break;
        case "6":
          _channelData = _data.WavelengthSetting2DList6;
          break;
        case "7":
          _channelData = _data.WavelengthSetting2DList7;
          break;
        case "8":
          _channelData = _data.WavelengthSetting2DList8;
          break;
      }

      if (_channelType == EnumChannelType.TwoDimension)
      {
        // The bound property names are built from the channel number: "3" gives "Ch3Setting" for
        // the text and "Ch3Acquire" for the check state.
        string ch = string.Format("Ch{0}Setting", ChannelNumber);
        string chAcquire = string.Format("Ch{0}Acquire", ChannelNumber);

        // 解析波長の設定
        this._ultraTextAcquisitionSetting.DataBindings.Add(new Binding("Text", _bindingSource, ch, true, DataSourceUpdateMode.OnPropertyChanged));

        // 取り込みの設定
        this._ultraCheckUseSignal.DataBindings.Add(new Binding("CheckState", _bindingSource, chAcquire, true, DataSourceUpdateMode.OnPropertyChanged));
        // Remembered so that the popup's Closed handler can tell MethodUIData which property to
        // update.
        _bindingSourceName = ch;
      }
      else if (_channelType == EnumChannelType.Analog)
      {
        // アナログ出力時は固定で取り込む必要がある。
        this._ultraTextAcquisitionSetting.Enabled = true;
        // In analog mode only the text is bound, for example to "AnalogCh1Setting". The check box
        // is forced on instead of being bound.
        string ch = string.Format("AnalogCh{0}Setting", ChannelNumber);
        this._ultraTextAcquisitionSetting.DataBindings.Add(new Binding("Text", _bindingSource, ch, true, DataSourceUpdateMode.OnPropertyChanged));
        _ultraCheckUseSignal.Checked = true;
        _bindingSourceName = ch;
      }
    }

    private string _bindingSourceName = "";

    /// <summary>
    /// データの取得種別
    /// </summary>
    public EnumChannelType ChannelType
    {
      get { return _channelType; }
      // Applies the visual state at once through UpdateChannelType, before any data is bound.
      set
      {
        _channelType = value;
        UpdateChannelType();
      }
    }
    private EnumChannelType _channelType;
    public enum EnumChannelType: int
    {
        TwoDimension,
        Analog
    }

    /// <summary>
    /// データの取得ch
    /// </summary>
    public string ChannelNumber
    {
      // The channel number is kept as the check box caption, so the shown label and the key used
      // to pick data are the same string.
      get { return this._ultraCheckUseSignal.Text; }
      set { this._ultraCheckUseSignal.Text = value; }
    }
    #endregion

    #region コンストラクタ
    /// <summary>
    /// Channel Settingsユーザーコントロールのコンストラクタ
    /// </summary>
    public ChannelSettingsUI()
    {
      InitializeComponent();

      // These defaults run UpdateChannelType on the freshly built controls and label the row as
      // channel 1.
      this.ChannelType = EnumChannelType.TwoDimension;
      this.ChannelNumber = "1";

      // 編集ボタンを無効にする。
      _ultraTextAcquisitionSetting.ButtonsRight[0].Enabled = false;

      // ChannelNumber was just set to "1", so the parse gives 1. This builds a placeholder
      // settings object that stays in use until BindingData selects the real one.
      int ch = 1;
      if (!int.TryParse(this.ChannelNumber, out ch))
      {
        return;
      }
      _channelData = new MethodWavelengthSettingBase();
      _channelData.ChannelNumber = ch;

    }
    #endregion

    #region 状態遷移
    /// <summary>
    /// データ取得種別の状態遷移
    /// </summary>
    private void UpdateChannelType()
    {
      // Analog rows hide the check box and make the editor multiline and as tall as the control.
      _ultraCheckUseSignal.Visible = (this.ChannelType == EnumChannelType.Analog) ? false : true;
      _ultraTextAcquisitionSetting.Multiline = (this.ChannelType == EnumChannelType.Analog);
      _ultraTextAcquisitionSetting.Height = this.Height;

      // アナログ出力時は編集ボタンを有効にする
      if (this.ChannelType == EnumChannelType.Analog)
      {
        // Only the analog case enables the button here. In 2D mode the check box decides, in
        // CheckedChanged.
        _ultraTextAcquisitionSetting.ButtonsRight[0].Enabled = true;
      }

    }
    #endregion

    #region コントロールイベント
    /// <summary>
    /// 解析波長等の設定値の編集ボタンがクリックされたときの処理です。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _ultraTextValvePositonL_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
    {
      // 編集ボタンのクリックしたとき以外は動作しない
      if (!ReferenceEquals(e.Button, this._ultraTextAcquisitionSetting.ButtonsRight[0])) return;

      // ポップアップを表示
      DataAcquitisionSettingPopupUI popup = new DataAcquitisionSettingPopupUI();
      // _data is read here, so this expects BindingData to have been set. The popup gets the
      // channel type, the read-only flag and the current settings.
      popup.SetConfiguration(_channelType);
      popup.SetReadOnlyMode(_data.ReadOnly);
      popup.UpdateUI(_channelData);

      _ultraPopupControlContainer.PopupControl = popup;
      _ultraPopupControlContainer.Show();
    }

    /// <summary>
    /// ポップアップを閉じたときの処理です。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _ultraPopupControlContainer_Closed(object sender, EventArgs e)
    {
      // GetData takes the field by ref, so it can replace _channelData itself. The result is then
      // pushed to MethodUIData, and the popup is disposed after each use.
      DataAcquitisionSettingPopupUI ctrl = _ultraPopupControlContainer.PopupControl as DataAcquitisionSettingPopupUI;
      if (ctrl == null) return;

      // 条件を取得する。 
      ctrl.GetData(ref this._channelData);
      // 条件を更新する
      _data.UpdateChannelSettings(_bindingSourceName, _channelData);

      // ポップアップを破棄する
      _ultraPopupControlContainer.PopupControl.Dispose();
      this._ultraTextAcquisitionSetting.Capture = true;
    }

    /// <summary>
    /// ポップアップを表示したときの処理です。
    /// バグ3017の対応
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _ultraPopupControlContainer_Opened(object sender, EventArgs e)
    {
      // Moves keyboard focus into the popup when it opens without having focus already.
      UltraPopupControlContainer popupCrl = sender as UltraPopupControlContainer;
      if (popupCrl == null) return;
      if (!popupCrl.PopupControl.ContainsFocus)
      {
        popupCrl.PopupControl.Focus();
      }
    }
    #endregion

    #region CHECKボックスイベント
    /// <summary>
    /// チェックの状態が変更されようとしているときに発生します。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ultraCheckUseSignal_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
    {
      // 詳細条件表示の時、チェックの状態を変更しないようにする
      if (_isReadOnly)
      {
        // Setting the new state to the current one cancels the user's change.
        e.NewCheckState = _ultraCheckUseSignal.CheckState;
      }
    }

    /// <summary>
    /// Checkedプロパティの値が変更されたときに発生します。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ultraCheckUseSignal_CheckedChanged(object sender, EventArgs e)
    {
      // Only acts in 2D mode with a 2D settings object. It copies the check state to Acquire and
      // enables or disables both the editor and its button to match, so an unchecked channel
      // cannot be edited.
      if (_channelType != EnumChannelType.Analog
          && _channelData is MethodWavelengthSetting2D)
      {
        (_channelData as MethodWavelengthSetting2D).Acquire = _ultraCheckUseSignal.Checked;

        // チェック状態に合わせて編集ボタンと設定欄を有効/無効にする。
        _ultraTextAcquisitionSetting.ButtonsRight[0].Enabled = _ultraCheckUseSignal.Checked;
        _ultraTextAcquisitionSetting.Enabled = _ultraCheckUseSignal.Checked;
      }
    }
    #endregion

  }
}
