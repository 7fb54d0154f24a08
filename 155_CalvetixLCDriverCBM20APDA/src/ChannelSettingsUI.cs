/*
 * Edits one channel row: a check box whose text is the channel number, and a read-only text box
 * that shows the entry's method text and has a drop-down button. The button opens a popup editor
 * on the working entry _data, and closing the popup writes the result back, redraws the text,
 * validates and raises a dirty event. In TwoDimension mode the check box mirrors and sets the
 * entry's Acquire flag and enables the button. In Analog mode the check box is hidden and the
 * button is always enabled. Validation goes through the procedure's
 * Validate2DDataAcquisitionSetting, and errors are reported both through the error provider and
 * through AddErrorEvent.
 */
using System;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;

namespace Calvetix.LCDriver.CBM20A.PDA
{
	/// <summary>
	/// アナログ出力設定個別 UI
	/// </summary>
	public partial class ChannelSettingsUI : MethodUIChildControlBaseUI
	{

		/// <summary>
		/// 設定タイプ
		/// </summary>
		public enum EnumChannelType
		{
			/// <summary>
			/// 2次元表示波長設定用
			/// </summary>
			TwoDimension,

			/// <summary>
			/// アナログ出力設定用
			/// </summary>
			Analog
		}

		/// <summary>
		/// 編集対象のプロシージャ
		/// </summary>
		private MethodUIProcedure _procedureRef;

		/// <summary>
		/// 設定タイプ
		/// </summary>
		private ChannelSettingsUI.EnumChannelType _channelType;

		#region Accessor
		/// <summary>
		/// 設定タイプ
		/// </summary>
		public ChannelSettingsUI.EnumChannelType ChannelType
		{
			get { return this._channelType; }
			set
			{
				// Setting the type immediately relayouts the row, so the designer can assign it in
				// any order relative to ChannelNumber.
				this._channelType = value;
				this.UpdateChannelType();
			}
		}

		/// <summary>
		/// チャネル番号
		/// </summary>
		public string ChannelNumber
		{
			get { return this._ultraCheckUseSignal.Text; }
			set
			{
				// The check box caption doubles as the channel number; GetData parses it back with
				// int.TryParse.
				this._ultraCheckUseSignal.Text = value; 
			}
		}
		#endregion

		/// <summary>
		/// Working entry: after UpdateUI this is the caller's own object, so changes made through
		/// it reach the caller's list.
		/// </summary>
		private MethodWavelengthSettingBase _data = new MethodWavelengthSettingBase();

		#region -コンストラクタ-
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ChannelSettingsUI()
		{
			InitializeComponent();

			//パブリックの初期化
			this.ChannelType = EnumChannelType.TwoDimension;
			this.ChannelNumber = "1";
			// The default entry is a plain base type, not 2D, so the UpdateUI call below checks
			// the box and re-enables this button.
			this._ultraTextAcquisitionSetting.ButtonsRight[0].Enabled = false;

			int channelNumber = 1; 
			if(int.TryParse(this.ChannelNumber, out channelNumber) == false)
			{
				return;
			}

			MethodWavelengthSettingBase data = new MethodWavelengthSettingBase();

			data.ChannelNumber = channelNumber;
			this.UpdateUI(null, data);
		}
		#endregion

		#region -表示-

		/// <summary>
		/// 表示の更新
		/// </summary>
		/// <param name="data"></param>
		public void UpdateUI(MethodUIProcedure procedureRef , MethodWavelengthSettingBase data)
		{
			// Stored even when data is null, so validation and the popup use the latest procedure.
			this._procedureRef = procedureRef;

			if(data == null)
			{
				return;
			}

			// GPZのアナログ設定では、吸光度以外の項目は選択不可にする
			if((procedureRef != null) && (procedureRef.Model == CommonData.EnumPDAType.LC2050) && (this.ChannelType == EnumChannelType.Analog) && (data.ChromatogramType != MethodData.EnumChromatogramType.Absorbance))
			{
				// This changes the caller's entry itself, not a copy.
				data.ChromatogramType = MethodData.EnumChromatogramType.Absorbance;
			}

			this._data = data;
			
			//データ獲得項目設定
			this._ultraTextAcquisitionSetting.Text = data.GetMethodText();

			// Only a TwoDimension row holding 2D data reflects Acquire; if setting it changes the
			// check state, CheckedChanged writes Acquire back, toggles the button, validates and
			// raises a dirty event.
			MethodWavelengthSetting2D ch2dData = data as MethodWavelengthSetting2D;
			if((this.ChannelType == EnumChannelType.Analog) || (ch2dData == null))
			{
				this._ultraCheckUseSignal.Checked = true;

				this._ultraTextAcquisitionSetting.ButtonsRight[0].Enabled = this._ultraCheckUseSignal.Checked;
				return;
			}
			
			//データ獲得位置
			this._ultraCheckUseSignal.Checked = ch2dData.Acquire;
		}

		/// <summary>
		/// チャネルタイプの変更時処理
		/// </summary>
		private void UpdateChannelType()
		{
			// Analog rows drop the check box and use a multiline text box stretched to the row
			// height.
			this._ultraCheckUseSignal.Visible  = !(this.ChannelType == EnumChannelType.Analog);
			this._ultraTextAcquisitionSetting.Multiline = (this.ChannelType == EnumChannelType.Analog);
			this._ultraTextAcquisitionSetting.Height = this.Height;
		}

		#endregion
		/// <summary>
		/// UIの値からデータに値を取得・反映する
		/// </summary>
		/// <param name="procedure">データの編集対象</param>
		internal void GetData(ref MethodWavelengthSettingBase data)
		{
			// A channel-number mismatch replaces the caller's variable with a fresh entry numbered
			// from the caption, for example "3" gives 3, instead of copying; a caption that does
			// not parse leaves the caller's variable unchanged.
			if(this._data.ChannelNumber != data.ChannelNumber)
			{
				int channelNumber = 1; 
				if(int.TryParse(this.ChannelNumber, out channelNumber) == false)
				{
					return;
				}
				data = new MethodWavelengthSettingBase();
				data.ChannelNumber = channelNumber;
				return;
			}
			this._data.CopyData(data);
		}

		/// <summary>
		/// 値のチェック
		/// </summary>
		/// <returns></returns>
		internal bool ValidateData()
		{
			string message;

			// エラーのクリア
			AddErrorInformationEventArgs errorArgsx = new AddErrorInformationEventArgs(this);
			// An empty message is sent first to clear any earlier error for this text box;
			// SenderID is the text box TabIndex (1) plus this control's TabIndex.
			errorArgsx.SenderID = this._ultraTextAcquisitionSetting.TabIndex + base.TabIndex;
			errorArgsx.Message = "";
			base.FireAddErrorEvent(this._ultraTextAcquisitionSetting, errorArgsx);

			if(this._procedureRef == null)
			{
				// Without a procedure nothing more can be checked, so the row counts as valid.
				return true;
			}

			// データ獲得設定チェック 
			message = "";
			bool result = this._procedureRef.Validate2DDataAcquisitionSetting(this._data, out message);
			// The message is both shown as an icon on the text box and sent upward with the same
			// SenderID, so the parent's error list matches the icon.
			this._errorProvider.SetError(this._ultraTextAcquisitionSetting, message);
			AddErrorInformationEventArgs errorArgs = new AddErrorInformationEventArgs(this);
			errorArgs.SenderID = this._ultraTextAcquisitionSetting.TabIndex + base.TabIndex;
			errorArgs.Message = message;
			base.FireAddErrorEvent(this._ultraTextAcquisitionSetting, errorArgs);

			return result;
		}

		/// <summary>
		/// 取得項目フォーム表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraTextValvePositonL_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			if(e.Button != this._ultraTextAcquisitionSetting.ButtonsRight[0])
			{
				return;
			}

			// The popup needs the procedure's model, so nothing opens before one is set.
			if(this._procedureRef == null)
			{
				return;
			}

			// A new popup is built for each click and set up with the model, the channel type, the
			// read-only state and the current entry.
			DataAcquitisionSettingPopupUI dataAcquitisionSettingPopupUI = new DataAcquitisionSettingPopupUI();

			dataAcquitisionSettingPopupUI.SetConfiguration(this._procedureRef.Model, this.ChannelType);
			dataAcquitisionSettingPopupUI.SetReadOnlyMode(this._isReadOnly);
			dataAcquitisionSettingPopupUI.UpdateUI(this._data);
			this._ultraPopupControlContainer.PopupControl = dataAcquitisionSettingPopupUI;
			this._ultraPopupControlContainer.Show();
		}

		/// <summary>
		/// 取得項目閉じるボタンClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraPopupControlContainer_Closed(object sender, EventArgs e)
		{
			DataAcquitisionSettingPopupUI dataAcquitisionSettingPopupUI = this._ultraPopupControlContainer.PopupControl as DataAcquitisionSettingPopupUI;

			if(dataAcquitisionSettingPopupUI == null)
			{
				return;
			}
			// Passed by ref, so the popup may replace the working entry with another object.
			dataAcquitisionSettingPopupUI.GetData(ref this._data);

			//データ表示
			this._ultraTextAcquisitionSetting.Text = this._data.GetMethodText();

			//ポップアップフォーム稼動停止
			this._ultraPopupControlContainer.PopupControl.Dispose();

			//エラーのチェック
			this.ValidateData();

			//Editor変更フラグ
			if(this._isReadOnly == false)
			{
				// A read-only row still redraws and revalidates but does not mark the method as
				// changed.
				base.FireDirtyEvent();
			}

			//再度ポップアップ呼出し防止のため、キャプチャーするよう設定
			this._ultraTextAcquisitionSetting.Capture = true;

		}

		/// <summary>
		/// PopupControlがフォーカスを持つように修正
		/// <remarks>下位のアイテムのマウスクリックイベントが優先させる為にFormではなくPopupを使用</remarks>
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraPopupControlContainer_Opened(object sender, EventArgs e)
		{
			//念の為、キャストとチェック行う
			Infragistics.Win.Misc.UltraPopupControlContainer container = sender as Infragistics.Win.Misc.UltraPopupControlContainer;
			if(container != null)
			{
				// Focus is only moved when the popup does not already contain it.
				if(container.PopupControl.ContainsFocus == false)
				{
					container.PopupControl.Focus();
				}
			}
		}

		/// <summary>
		/// 編集禁止時は使用チェックボックスの変更を取り消す
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ultraCheckUseSignal_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
		{
			if(this._isReadOnly)
			{
				// Replaces the new state with the current one, which cancels the click in
				// read-only mode.
				e.NewCheckState = this._ultraCheckUseSignal.CheckState;
			}
		}

		/// <summary>
		/// 使用チェックボックス変更時、Acquireに反映し、データ獲得設定ボタンの使用可否を切り替える
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ultraCheckUseSignal_CheckedChanged(object sender, EventArgs e)
		{
			// Analog rows and non-2D entries have no Acquire flag, so the check box change is
			// ignored for them.
			if((this._channelType == EnumChannelType.Analog) || (this._data as MethodWavelengthSetting2D == null))
			{
				return;
			}
			(this._data as MethodWavelengthSetting2D).Acquire = this._ultraCheckUseSignal.Checked;

			// Unchecking disables the popup button, and the row is then revalidated and reported
			// as changed.
			this._ultraTextAcquisitionSetting.ButtonsRight[0].Enabled = this._ultraCheckUseSignal.Checked;
			this.ValidateData();
			base.FireDirtyEvent();
		}
	}
}
