/*
 * Hosts the channel editors (four in this class's designer layout) for a procedure's analog output
 * settings, plus a "use reference" check box and an import button. UpdateUI keeps the procedure,
 * pads its analog list up to MethodData.MaxAnalogChannel and hands entry i to the i-th channel
 * editor. GetData pads the list the same way, then has each editor write back into the entry with
 * the matching index. Channel dirty and error events are forwarded upward, with this control's
 * TabIndex added to the error SenderID. UpdateUI must run before the import button is clicked,
 * because the click uses the stored procedure.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.PDA
{
	/// <summary>
	/// アナログ出力設定（親クラス）UI
	/// </summary>
	public partial class AnalogSettingsUI : MethodUIChildControlBaseUI
	{
		/// <summary>
		/// 編集対象のプロシージャ
		/// </summary>
		private MethodUIProcedure _procedureRef;

		/// <summary>
		/// チャネル設定UIのリスト
		/// </summary>
		private List<ChannelSettingsUI> _channelSettingUIList = new List<ChannelSettingsUI>();

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AnalogSettingsUI()
		{
			InitializeComponent();

			// The add order fixes the mapping: list index i is the editor for list entry i, so
			// _channel1 takes index 0.
			this._channelSettingUIList.Add(this._channel1);
			this._channelSettingUIList.Add(this._channel2);
			this._channelSettingUIList.Add(this._channel3);
			this._channelSettingUIList.Add(this._channel4);
		}
		#endregion

		#region Method

		/// <summary>
		/// GPZ向けインポートボタン使用可無設定
		/// </summary>
		/// <param name="procedure"></param>
		internal void SetConfiguration(MethodUIProcedure procedure)
		{
			// With no procedure the import panel stays visible; only the LC2050 model hides it.
			bool isVisible = true;
			if(procedure != null)
			{
				// MCX-Eの場合のみ、Falseとなる
				isVisible = !(procedure.Model == EnumPDAType.LC2050);
			}

			this._ultraPanelImport.Visible = isVisible;
		}

		#region -表示-

		/// <summary>
		/// 画面表示更新
		/// </summary>
		/// <param name="data"></param>
		public void UpdateUI(MethodUIProcedure procedure)
		{
			// Kept for the import button and passed on to every channel editor.
			this._procedureRef = procedure;

			//使用リファレンス値
			this._ultraCheckUseReference.Checked = this._procedureRef.AnalogUseReference;

			//UIへの設定（MaxAnalogChannel個数分）
			List<MethodWavelengthSettingAnalog> localList = procedure.AnalogOutputSettingList;

			// A new list made here stays local to this control and is not stored in the procedure.
			if(localList == null)
			{
				localList = new List<MethodWavelengthSettingAnalog>();
			}

			// Pads missing entries, numbered by index. For example, a list of 1 entry with
			// MaxAnalogChannel at 4 gains entries numbered 1, 2 and 3. When the list came from the
			// procedure, these entries are added to the procedure's own list.
			for(int i = localList.Count; i < MethodData.MaxAnalogChannel; i++)
			{
				MethodWavelengthSettingAnalog analogSettingData = new MethodWavelengthSettingAnalog();

				analogSettingData.ChannelNumber = i;
				localList.Add(analogSettingData);
			}

			for(int i = 0; i < MethodData.MaxAnalogChannel; i++)
			{
				this.UpdateCnannelUI(i, localList);
			}

			//詳細の設定
			this.ValidateData();
		}

		/// <summary>
		/// 指定されたチャネルのコントロールに値を設定する
		/// </summary>
		/// <param name="channel"></param>
		/// <param name="list"></param>
		private void UpdateCnannelUI(int channel, List<MethodWavelengthSettingAnalog> list)
		{
			// Extra entries beyond the editors, or editors beyond the entries, are skipped without
			// error.
			if((this._channelSettingUIList.Count <= channel) || (list.Count <= channel))
			{
				return;
			}

			this._channelSettingUIList[channel].UpdateUI(this._procedureRef, list[channel]);
		}
		#endregion

		/// <summary>
		/// (外部操作用インターフェース) 編集禁止時の状態に切り替えます。
		/// </summary>
		/// <param name="isReadOnly"></param>
		public override void SetReadOnlyMode(bool isReadOnly)
		{
			base.SetReadOnlyMode(isReadOnly);
			// The import button has no read-only handling of its own, so it is disabled here; each
			// channel applies its own mode.
			this._ultraButtonImport.Enabled = !isReadOnly;

			foreach(ChannelSettingsUI channel in this._channelSettingUIList)
			{
				channel.SetReadOnlyMode(isReadOnly);
			}
		}

		/// <summary>
		/// UIの値からデータに値を取得・反映する
		/// </summary>
		/// <param name="procedure">データの編集対象</param>
		internal void GetData(ref MethodUIProcedure procedure)
		{
			// Requires procedure.AnalogOutputSettingList to be non-null, since unlike UpdateUI
			// this method does not replace a null list.
			procedure.AnalogUseReference = this._ultraCheckUseReference.Checked;

			if(procedure.AnalogOutputSettingList.Count < MethodData.MaxAnalogChannel)
			{
				// UIの状態だけで新規設定/追加設定しているケースはチャネルをリストが作成されていない
				for(int i = procedure.AnalogOutputSettingList.Count; i < MethodData.MaxAnalogChannel; i++)
				{
					MethodWavelengthSettingAnalog analogSettingData = new MethodWavelengthSettingAnalog();

					analogSettingData.ChannelNumber = i;
					procedure.AnalogOutputSettingList.Add(analogSettingData);
				}
			}

			for(int i = 0; i < MethodData.MaxAnalogChannel; i++)
			{
				// The entry goes into a local because a list element cannot be passed by ref.
				MethodWavelengthSettingAnalog data = procedure.AnalogOutputSettingList[i];
				this.GetCnannelData(i, ref data);
			}
		}

		/// <summary>
		/// 指定されたチャネルのデータから値を取得する
		/// </summary>
		/// <param name="channel"></param>
		/// <param name="procedure"></param>
		private void GetCnannelData(int channel, ref MethodWavelengthSettingAnalog data)
		{
			// An entry whose ChannelNumber differs from its index is left untouched.
			if((this._channelSettingUIList.Count <= channel) || (data.ChannelNumber != channel))
			{
				return;
			}

			ChannelSettingsUI ui = this._channelSettingUIList[channel];
			// The upcast is needed because a ref argument must match the parameter type exactly.
			MethodWavelengthSettingBase baseData = data;
			ui.GetData(ref baseData);
		}

		/// <summary>
		/// 入力チェック
		/// </summary>
		/// <returns></returns>
		internal bool ValidateData()
		{
			bool isCorrect = true;
			// Every channel is checked without stopping at the first failure, so each one
			// refreshes its own error display; the result is false if any channel fails.
			for(int i = 0; i < MethodData.MaxAnalogChannel; i++)
			{
				if(this.ValidateCnannelData(i) == false)
				{
					isCorrect = false;
				}
			}
			return isCorrect;
		}

		/// <summary>
		/// 指定されたコントロールのデータチェックチを実施
		/// </summary>
		/// <param name="channel"></param>
		/// <returns></returns>
		private bool ValidateCnannelData(int channel)
		{
			if(this._channelSettingUIList.Count <= channel)
			{
				// An index with no editor counts as valid.
				return true;
			}

			return this._channelSettingUIList[channel].ValidateData();
		}

		/// <summary>
		/// 設定エラーイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void channel_AddErrorEvent(object sender, AddErrorInformationEventArgs e)
		{
			// 自タブのindex加算
			e.SenderID += base.TabIndex;
			// The error is reported as coming from this control before it is forwarded to this
			// control's parent.
			e.Parent = this;

			base.FireAddErrorEvent(sender, e);
		}

		/// <summary>
		/// 変更イベント
		/// </summary>
		private void channel_DirtyEvent()
		{
			base.FireDirtyEvent();
		}
		/// <summary>
		/// 3DマージボタンClick処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraButtonImport_Click(object sender, EventArgs e)
		{
			// Redraws every channel from the procedure after the 2D settings are copied into the
			// analog list.
			this._procedureRef.CopyFrom2dToAnalog();
			this.UpdateUI(this._procedureRef);
		}


		/// <summary>
		/// // リファレンスオフセット使用フラグ使用フラグ変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraCheckUseReference_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
		{
			if(this._isReadOnly)
			{
				// In read-only mode the new state is replaced with the current one, which cancels
				// the change, and no dirty event is raised.
				e.NewCheckState = this._ultraCheckUseReference.CheckState;
				return;
			}

			base.FireDirtyEvent();
		}
		#endregion
	}
}
