/*
 * Shows and edits the oven's system-check settings: the rotation counts for the left and right
 * rotary valves, each in its own numeric editor. SetData must come first, because it stores the
 * shared SystemCheckData object and the two valve types that InitializeData, UpdateValue and
 * ValidateData all read. When a valve type is None, its editor is disabled and all range checks
 * skip it. Range errors appear as error-provider messages whenever a value is loaded or an editor
 * loses focus. UpdateValue copies the editor values back into the stored object, which GetData
 * returns, and any value change marks the control dirty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Oven
{
	/// <summary>
	/// Oven。Systemチェックの設定を行うユーザインターフェイスです。
	/// </summary>
	public class SystemCheckUI : Calvetix.BELRARO.CBM20A.CommonUI.SystemCheckBaseUI
	{
		#region fields

		/// <summary>
		/// 回転数：小数点以下桁数
		/// </summary>
		private static readonly int DECIMAL_POINT_ROTARY_VALVE_ROTAIONS;

		/// <summary>
		/// SystemCheckDataクラスの現在の値
		/// </summary>
		private SystemCheckData _data;

		/// <summary>
		/// バルブLのタイプ
		/// </summary>
		private Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType _valveL_Type;

		/// <summary>
		/// バルブRのタイプ
		/// </summary>
		private Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType _valveR_Type;

		/// <summary>
		/// データが更新されたかどうかを指示します。(true:更新された)
		/// </summary>
		private bool _isDirty = false;

		#endregion

		#region contructors

		/// <summary>
		/// SystemCheckUIのデフォルトコンストラクタです。
		/// </summary>
		public SystemCheckUI()
		{
			this.InitializeComponent();

			// ヘルプIDの設定
			this._helpID = Calvetix.BELRARO.CBM20A.CommonUI.UIHelpProcedure.EnumHelpID.RC_Config_Modules_Oven_SystemCheck;
		}

		#endregion

		#region methods

		/// <summary>
		/// データをセットし、画面に反映します。
		/// </summary>
		/// <param name="data">SystemCheckDataクラス</param>
		/// <param name="valveL_Type">バルブLのタイプ</param>
		/// <param name="valveR_Type">バルブRのタイプ</param>
		public void SetData(SystemCheckData data, Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType valveL_Type, Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType valveR_Type)
		{
			// クラス変数にセットする
			this._data = data;

			// Valve Type
			this._valveL_Type = valveL_Type;
			// The valve types are kept because InitializeData passes them again to
			// GetInitializeData when it resets the values.
			this._valveR_Type = valveR_Type;

			// 画面に反映させる
			this._ultraNumericRotaryValveL.Value = this._data.RotaryValveL_Rotations;
			// Both values are loaded before the Enabled checks, so a disabled editor still shows
			// its stored rotation count.
			this._ultraNumericRotaryValveR.Value = this._data.RotaryValveR_Rotations;

			// バルブLが接続されていない場合
			if (this._valveL_Type == Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.None)
			{
				// 回転数の入力欄を無効にする
				this._ultraNumericRotaryValveL.Enabled = false;
			}
			else
			{
				// 入力の妥当性を検証する
				this.ValidateNumeric(this._ultraNumericRotaryValveL,
					SystemCheckData.MIN_ROTARY_VALVE_ROTAIONS,
					SystemCheckData.MAX_ROTARY_VALVE_ROTAIONS,
					DECIMAL_POINT_ROTARY_VALVE_ROTAIONS);
			}

			// バルブRが接続されていない場合、回転数の入力欄を無効にする
			if (this._valveR_Type == Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.None)
			{
				// No code in this class sets Enabled back to true, so an editor disabled here
				// stays disabled even if SetData is called again with a connected valve.
				this._ultraNumericRotaryValveR.Enabled = false;
			}
			else
			{
				// 入力の妥当性を検証する
				this.ValidateNumeric(this._ultraNumericRotaryValveR,
					SystemCheckData.MIN_ROTARY_VALVE_ROTAIONS,
					SystemCheckData.MAX_ROTARY_VALVE_ROTAIONS,
					DECIMAL_POINT_ROTARY_VALVE_ROTAIONS);
			}
		}

		/// <summary>
		/// データを返却します。
		/// </summary>
		/// <returns>SystemCheckDataクラス</returns>
		public SystemCheckData GetData()
		{
			// Returns whichever object SetData or InitializeData stored last; it holds the edited
			// values only after UpdateValue has run.
			return this._data;
		}

		/// <summary>
		/// 更新されたかどうかを返します。
		/// </summary>
		/// <returns>true:更新された, false:更新されていない</returns>
		public bool IsDirty()
		{
			// The flag is set by any ValueChanged event from either editor and is never cleared in
			// this class.
			return this._isDirty;
		}

		/// <summary>
		/// 初期値を画面に反映させます。
		/// 親クラスからのオーバーライド; In -親クラスにて初期化指定がされていること
		/// </summary>
		public override void InitializeData()
		{
			// _data must already be set by SetData, or the next line fails on a null reference.
			base.InitializeData();

			// インスタンスを初期化
			this._data = this._data.GetInitializeData(this._valveL_Type, this._valveR_Type);

			// 画面に初期値を反映させる
			this._ultraNumericRotaryValveL.Value = this._data.RotaryValveL_Rotations;
			// The reset values replace whatever the user had typed.
			this._ultraNumericRotaryValveR.Value = this._data.RotaryValveR_Rotations;

			// 入力の妥当性を検証させる
			this.ValidateNumeric(this._ultraNumericRotaryValveL,
				SystemCheckData.MIN_ROTARY_VALVE_ROTAIONS,
				SystemCheckData.MAX_ROTARY_VALVE_ROTAIONS,
				DECIMAL_POINT_ROTARY_VALVE_ROTAIONS);
			// ValidateNumeric clears the error on a disabled editor and returns early, so a
			// disconnected valve shows no error after a reset.
			this.ValidateNumeric(this._ultraNumericRotaryValveR,
				SystemCheckData.MIN_ROTARY_VALVE_ROTAIONS,
				SystemCheckData.MAX_ROTARY_VALVE_ROTAIONS,
				DECIMAL_POINT_ROTARY_VALVE_ROTAIONS);
		}

		/// <summary>
		/// 画面から値を取得してDataに反映します。
		/// 親クラスからのオーバーライド; In -親クラスにて初期化指定がされていること
		/// </summary>
		public override void UpdateValue()
		{
			// The base update runs first, and then both editors are copied, including disabled
			// ones.
			base.UpdateValue();

			// A disabled editor still holds the value SetData loaded, so that value is written
			// back unchanged.
			this._data.RotaryValveL_Rotations = (int)this._ultraNumericRotaryValveL.Value;
			this._data.RotaryValveR_Rotations = (int)this._ultraNumericRotaryValveR.Value;
		}

		/// <summary>
		/// データに妥当性があるか検証する。OK:true, NG:falseを返します。
		/// 親クラスからのオーバーライド; In -親クラスにて初期化指定がされていること
		/// </summary>
		/// <returns>判定結果(true=OK, false=NG)</returns>
		public override bool ValidateData()
		{
			// OKフラグ
			bool isOK = true;

			// バルブL
			if(this._ultraNumericRotaryValveL.Enabled)
			{
				// This uses the data class's own rule instead of ValidateNumeric, so it sets no
				// error message; because of &&, a failure on L skips the check on R.
				isOK = isOK && this._data.ValidateRotaryValveRotations((int)this._ultraNumericRotaryValveL.Value);
			}

			// バルブR
			if (this._ultraNumericRotaryValveR.Enabled)
			{
				isOK = isOK && this._data.ValidateRotaryValveRotations((int)this._ultraNumericRotaryValveR.Value);
			}

			// Returns true when both editors are disabled, because nothing is checked.
			return isOK;
		}

		/// <summary>
		/// コントロールのReadOnlyを設定する
		/// </summary>
		/// <param name="isReadOnly">true：読み取り専用, false：編集可能</param>
		public override void SetReadOnlyMode(bool isReadOnly)
		{
			// Read-only mode leaves Enabled untouched, so a disconnected valve's editor stays
			// disabled when read-only mode is turned off.
			base.SetReadOnlyMode(isReadOnly);

			// ReadOnly blocks typing but keeps the editor focusable, so Leave still fires and
			// validation still runs.
			this._ultraNumericRotaryValveL.ReadOnly = isReadOnly;
			this._ultraNumericRotaryValveR.ReadOnly = isReadOnly;
		}

		/// <summary>
		/// 入力データの妥当性を検証する
		/// </summary>
		/// <param name="ultraNumericEditor">チェック対象のUltraNumericEditor</param>
		/// <param name="min">最小値</param>
		/// <param name="max">最大値</param>
		/// <param name="step">小数点以下桁数</param>
		/// <returns>判定結果：true(入力値が正常)、false(入力値が不正)</returns>
		private bool ValidateNumeric(Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor,
			int min,
			int max,
			int step)
		{
			// ディセーブルの場合は、エラーチェックをしない
			if(ultraNumericEditor.Enabled == false)
			{
				// エラープロバイダをクリアする
				this.SetErrorProvider(ultraNumericEditor, string.Empty);

				// OKを返す
				return true;
			}

			// 判定に使用する変数
			int inputValue     = (int)ultraNumericEditor.Value;
			// Both bounds are inclusive: an input equal to min or max passes. Callers ignore the
			// return value, so the error-provider icon is the only visible effect. The message's
			// third argument is 10 to the power of minus step. The field passed as step is never
			// assigned in this class, so it keeps its default of 0, and the argument is 1.
			bool isValidSucess = true;

			// 入力値が正常か妥当性を検証する
			if(min <= inputValue && inputValue <= max)
			{
				// エラープロバイダをクリアする
				this.SetErrorProvider(ultraNumericEditor, string.Empty);

				// OKを返す
				isValidSucess = true;
			}
			else
			{
				// エラーメッセージ
				string message = string.Format(Calvetix.BELRARO.CBM20A.Oven.Properties.Resources.ErrorMessage_InvalidRange,
					min,
					max,
					Math.Pow(10, -1 * step));

				// エラープロバイダにエラーメッセージをセットする
				this.SetErrorProvider(ultraNumericEditor, message);

				// NGを返す
				isValidSucess = false;
			}

			// 判定結果を返す
			return isValidSucess;
		}

		/// <summary>
		/// エラープロバイダにエラーメッセージにセットします。
		/// </summary>
		/// <param name="sender">センダーオブジェクト</param>
		/// <param name="message">エラーメッセージ</param>
		private void SetErrorProvider(Control sender,  string message)
		{
			// エラープロバイダに値をセットする
			this._errorProvider.SetError(sender, message);
		}

		#endregion

		#region event-handlers

		/// <summary>
		/// 数値入力欄の文字を変更時のイベントハンドラ
		/// </summary>
		/// <param name="sender">センダーオブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void Numeric_ValueChanged(object sender, EventArgs e)
		{
			// Any change to either editor marks the control dirty, without checking whether the
			// value differs from the stored one.
			this._isDirty = true;
		}

		/// <summary>
		/// 数値入力欄の入力が終わったときのイベントハンドラ
		/// </summary>
		/// <param name="sender">センダーオブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void Numeric_Leave(object sender, EventArgs e)
		{
			// 回転数（バルブL）の場合
			if (sender == this._ultraNumericRotaryValveL)
			{
				// 入力データの妥当性を検証する
				this.ValidateNumeric(this._ultraNumericRotaryValveL,
					SystemCheckData.MIN_ROTARY_VALVE_ROTAIONS,
					SystemCheckData.MAX_ROTARY_VALVE_ROTAIONS,
					DECIMAL_POINT_ROTARY_VALVE_ROTAIONS);
			}

			// 回転数（バルブR）の場合
			else if (sender == this._ultraNumericRotaryValveR)
			{
				// 入力データの妥当性を検証する
				this.ValidateNumeric(this._ultraNumericRotaryValveR,
					SystemCheckData.MIN_ROTARY_VALVE_ROTAIONS,
					SystemCheckData.MAX_ROTARY_VALVE_ROTAIONS,
					DECIMAL_POINT_ROTARY_VALVE_ROTAIONS);
			}
		}		
		#endregion

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			// components owns the ErrorProvider, which is created with it in InitializeComponent,
			// so disposing components disposes the ErrorProvider too.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base class is disposed last, after this control's own components.
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Misc.UltraLabel ultraLabelRotaryValveL;
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel ultraLabelRotaryValveR;
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemCheckUI));
			this._ultraNumericRotaryValveL = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this._ultraNumericRotaryValveR = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			ultraLabelRotaryValveL = new Infragistics.Win.Misc.UltraLabel();
			ultraLabelRotaryValveR = new Infragistics.Win.Misc.UltraLabel();
			this._ultraPanel.ClientArea.SuspendLayout();
			this._ultraPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericRotaryValveL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericRotaryValveR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// _ultraPanel
			// 
			this._ultraPanel.ClientArea.Controls.Add(this._ultraNumericRotaryValveR);
			this._ultraPanel.ClientArea.Controls.Add(this._ultraNumericRotaryValveL);
			this._ultraPanel.ClientArea.Controls.Add(ultraLabelRotaryValveR);
			this._ultraPanel.ClientArea.Controls.Add(ultraLabelRotaryValveL);
			resources.ApplyResources(this._ultraPanel, "_ultraPanel");
			// 
			// _ultraLabelRotaryValveL
			// 
			appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance2, "appearance2");
			ultraLabelRotaryValveL.Appearance = appearance2;
			resources.ApplyResources(ultraLabelRotaryValveL, "_ultraLabelRotaryValveL");
			ultraLabelRotaryValveL.Name = "_ultraLabelRotaryValveL";
			// 
			// _ultraLabelRotaryValveR
			// 
			appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance1, "appearance1");
			ultraLabelRotaryValveR.Appearance = appearance1;
			resources.ApplyResources(ultraLabelRotaryValveR, "_ultraLabelRotaryValveR");
			ultraLabelRotaryValveR.Name = "_ultraLabelRotaryValveR";
			// 
			// _ultraNumericRotaryValveL
			// 
			resources.ApplyResources(this._ultraNumericRotaryValveL, "_ultraNumericRotaryValveL");
			this._ultraNumericRotaryValveL.Name = "_ultraNumericRotaryValveL";
			this._ultraNumericRotaryValveL.PromptChar = ' ';
			this._ultraNumericRotaryValveL.SpinIncrement = 0;
			this._ultraNumericRotaryValveL.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this._ultraNumericRotaryValveL.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
			this._ultraNumericRotaryValveL.Leave += new System.EventHandler(this.Numeric_Leave);
			// 
			// _ultraNumericRotaryValveR
			// 
			resources.ApplyResources(this._ultraNumericRotaryValveR, "_ultraNumericRotaryValveR");
			this._ultraNumericRotaryValveR.Name = "_ultraNumericRotaryValveR";
			this._ultraNumericRotaryValveR.PromptChar = ' ';
			this._ultraNumericRotaryValveR.SpinIncrement = 0;
			this._ultraNumericRotaryValveR.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this._ultraNumericRotaryValveR.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
			this._ultraNumericRotaryValveR.Leave += new System.EventHandler(this.Numeric_Leave);
			// 
			// _errorProvider
			// 
			this._errorProvider.ContainerControl = this;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "SystemCheckUI";
			this._ultraPanel.ClientArea.ResumeLayout(false);
			this._ultraPanel.ClientArea.PerformLayout();
			this._ultraPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericRotaryValveL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericRotaryValveR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region UI component
		/// <summary>
		/// Container passed to the ErrorProvider constructor; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Right-valve editor; InitializeComponent wires its ValueChanged and Leave events to the
		/// shared handlers.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericRotaryValveR;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericRotaryValveL;
		/// <summary>
		/// Error-provider messages set through SetErrorProvider show next to whichever editor
		/// failed its range check.
		/// </summary>
		private System.Windows.Forms.ErrorProvider _errorProvider;
		#endregion		
	}
}
