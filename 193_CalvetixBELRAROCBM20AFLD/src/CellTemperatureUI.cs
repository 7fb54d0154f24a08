using System;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.FLD
{
	public partial class CellTemperatureUI : UserControl
	{
		#region フィールド
		/// <summary>
		/// Added to the control's TabIndex to build the error ID. For example, TabIndex 3 gives ID
		/// 103.
		/// </summary>
		private static readonly int FORM_ERROR_BASE_INDEX = 100;
		private bool _isReadOnly;
		#endregion

		#region プロパティ
		public bool IsDirty { get; set; }

		internal GeneralSettingsUI GeneralSettingsUI { get; set; }
		internal DAOutputUI DAOutputUI { get; set; }
		#endregion

		#region イベント
		public event DirtyEventHandler DirtyEvent;
		public event AddErrorInformationEventHandler AddErrorEvent;
		#endregion

		#region コンストラクタ
		public CellTemperatureUI()
		{
			InitializeComponent();
		}
		#endregion

		#region パブリック メソッド

		/// <summary>
		/// deta を画面UIに反映させます。
		/// </summary>
		/// <param name="data">画面UIに反映するセル温度。</param>
		public void UpdateUI(CellTemperatureData data)
		{
			_ultraCheckCellTemperature.Checked = data.UseTemperatureControl;
			// The cast truncates any fraction. For example, 40.7 is shown as 40.
			_ultraNumericCellTempereature.Value = (int)data.CellTemperature;

			// アンプ配置状態により変更
			if (this.DAOutputUI != null)
			{
				this.DAOutputUI.SetTemperature(_ultraCheckCellTemperature.Checked);
			}

			// Setting Checked and Value above can raise CheckedChanged and ValueChanged, which
			// mark the panel dirty, so the reset must come last.
			this.IsDirty = false;
		}

		/// <summary>
		/// 画面UIのセル温度の情報を返します。
		/// </summary>
		/// <returns>画面UIのセル温度の情報。</returns>
		public void GetData(out CellTemperatureData data)
		{
			data = new CellTemperatureData();
			data.UseTemperatureControl = _ultraCheckCellTemperature.Checked;
			if (data.UseTemperatureControl)
			{
				// When control is off, CellTemperature keeps its default of 0 and the typed
				// setpoint is not returned.
				data.CellTemperature = (int)_ultraNumericCellTempereature.Value;
			}

			this.IsDirty = false;
		}

		/// <summary>
		/// データの妥当性を検証します。
		/// </summary>
		/// <returns>妥当なら true。それ以外は、false を返す。</returns>
		public bool ValidateData()
		{
			bool isValid = true;

			if (_ultraCheckCellTemperature.Checked)
			{
				// The setpoint is checked only while control is on, so an out-of-range value in
				// the disabled field does not fail validation.
				if (!ValidateNumeric(_ultraNumericCellTempereature, MethodData.MIN_CELL_TEMPERATURE, MethodData.MAX_CELL_TEMPERATURE))
				{
					isValid = false;
				}
			}

			return isValid;
		}

		#endregion

		#region 内部メソッド
		/// <summary>
		/// 読み取り専用画面用処理。
		/// </summary>
		/// <param name="readOnly">読み込み専用モードならTrue。</param>
		internal void SetReadOnlyMode(bool readOnly)
		{
			_isReadOnly = readOnly;
			// The numeric editor is locked directly, while the check box is held by
			// Check_ValidateCheckState.
			_ultraNumericCellTempereature.ReadOnly = readOnly;
		}
		#endregion

		#region バリデーション
		private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, int min, int max)
		{
			bool isValid = ultraNumericEditor.ValidateValue(min, max);
			// The current error text is reported even when it is empty, so a corrected value
			// replaces the earlier message.
			SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
			return isValid;
		}
		#endregion

		#region ＵＩのイベント 汎用
		/// <summary>
		/// Dirty イベントを発生させます。
		/// </summary>
		private void FireDirtyEvent()
		{
			this.IsDirty = true;
			if (DirtyEvent != null)
			{
				DirtyEvent();
			}
		}

		/// <summary>
		/// ErrorProvider のメッセージを設定する。
		/// </summary>
		/// <param name="sender">呼び出し元のコントロール。</param>
		/// <param name="message">ErrorProvider に設定するメッセージ。</param>
		private void SetErrorProvider(Control sender, string message)
		{
			if (sender is CalvetixNumericEditor)
			{
				((CalvetixNumericEditor)sender).ErrorText = message;
			}
			else
			{
				_errorProvider.SetError(sender, message);
			}

			// 全体エラーにエラーメッセージ追加
			if (AddErrorEvent != null)
			{

				AddErrorInformationEventArgs eventArgs = new AddErrorInformationEventArgs(this);
				// The same control always gives the same ID, so repeated reports from it share one
				// ID.
				eventArgs.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
				eventArgs.Message = message;

				AddErrorEvent(sender, eventArgs);
			}
		}

		private void Numeric_ValueChanged(object sender, EventArgs e)
		{
			// Dirty イベントを発生させます。
			FireDirtyEvent();
		}

		private void Numeric_Leave(object sender, EventArgs e)
		{
			// Leaving the field marks the panel dirty even if the value did not change.
			FireDirtyEvent();
			// 入力チェック
			ValidateNumeric(_ultraNumericCellTempereature, MethodData.MIN_CELL_TEMPERATURE, MethodData.MAX_CELL_TEMPERATURE);

			// アンプ配置状態により変更
			if (this.GeneralSettingsUI != null)
			{
				this.GeneralSettingsUI.SetTemperature(_ultraCheckCellTemperature.Checked, _ultraNumericCellTempereature.Text);
			}
		}
		#endregion

		#region ＵＩのイベント 個別
		#region UltraCheckEditor
		private void Check_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
		{
			Infragistics.Win.UltraWinEditors.UltraCheckEditor check = sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
			if (check != null)
			{
				if (_isReadOnly)
				{
					e.NewCheckState = check.CheckState;
				}
			}
		}

		private void CheckCellTemperature_CheckedChanged(object sender, EventArgs e)
		{
			// Dirty イベントを発生させます。
			FireDirtyEvent();

			// The setpoint can be edited only while temperature control is on.
			_ultraNumericCellTempereature.Enabled = _ultraCheckCellTemperature.Checked;

			// When control is turned off, the setpoint's error is cleared, since ValidateData
			// ignores the field then.
			if (_ultraCheckCellTemperature.Checked)
			{
				// 入力チェック
				ValidateNumeric(_ultraNumericCellTempereature, MethodData.MIN_CELL_TEMPERATURE, MethodData.MAX_CELL_TEMPERATURE);
			}
			else
			{
				// エラーメッセージをクリア
				SetErrorProvider(_ultraNumericCellTempereature, string.Empty);
			}

			// アンプ配置状態により変更
			if (this.GeneralSettingsUI != null)
			{
				this.GeneralSettingsUI.SetTemperature(_ultraCheckCellTemperature.Checked, _ultraNumericCellTempereature.Text);
			}
			if (this.DAOutputUI != null)
			{
				this.DAOutputUI.SetTemperature(_ultraCheckCellTemperature.Checked);
			}
		}
		#endregion
		#endregion	// ＵＩイベント

		#region データ クラス
		/// <summary>
		/// セル温度データクラスです。
		/// </summary>
		public class CellTemperatureData
		{
			/// <summary>
			/// Temperature control ？
			/// </summary>
			public bool UseTemperatureControl { get; set; }

			/// <summary>
			/// Temperature.
			/// </summary>
			public double CellTemperature { get; set; }
		}
		#endregion
	}
}
