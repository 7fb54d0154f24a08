/*
 * Edits auto-purge settings: a wait time, up to four warm-up flow rows and two after-purge check
 * boxes (oven, recovery pump). Setting SystemPumpMode or any install flag reruns ModifiedRocation,
 * which maps each row to a pump flow type, enables rows by installed pump, shows or hides the
 * warm-up and after-purge groups and restacks them. SetConfigSettings, UpdateUI and GetData all
 * read the current pump mode to pair rows with pumps A–D, so SystemPumpMode should be set before
 * they are called. ValidateData checks fields only while the warm-up section is shown, and errors
 * and dirty notices from child rows are passed on to the parent through the base class.
 */
using System;
using System.Windows.Forms;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using Calvetix.LCDriver.CommonData;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Calvetix.LCDriver.CBM20A.CommonUI;
using CalvetixNumericEditor = Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor;

namespace Calvetix.LCDriver.CBM20A.SystemController {
	/// <summary>
	/// オートパージ設定(従来品仕様)UI
	/// </summary>
	public partial class AutoPurgeSettingsUI : ExpandableControlUIBase {
		/// <summary>データ設定用構造体</summary>
		public class AutoPurgeData {
			/// <summary>待機時間</summary>
			public int WaitTime {get; set;}
			/// <summary>流量_A</summary>
			public double Flow {get; set;}
			/// <summary>流量_B</summary>
			public double FlowB{get; set;}
			/// <summary>流量_C</summary>
			public double FlowC {get; set;}
			/// <summary>流量_D</summary>
			public double FlowD {get; set;}
			/// <summary>リカバリポンプ</summary>
			public bool ReccoveryPumpState {get;set;}
			/// <summary>オートパージ後オーブン温度調整</summary>
			public bool OvenTurnOnAfterPurge {get; set;}
			
		} //AutoPurgeData
		
		/// <summary>
		/// Passed to the base constructor and added to a row's TabIndex to build the SenderID of
		/// forwarded errors, e.g. TabIndex 2 gives 202.
		/// </summary>
		private static readonly int FORM_ERROR_BASE_INDEX = 200;
		private static readonly double MAX_WARMUP_FLOW = 10.0;			// オートパージ暖機流量の上限値(通常/20AD流量制限なし)
		private static readonly double MAX_WARMUP_FLOW_20ADXR = 5.0;	// オートパージ暖機流量の上限値(20ADXR流量制限あり)

		#region ---プロパティ

		/// <summary>ポンプ動作モード</summary>
		EnumSolventDeliveryMode _systemPumpMode;
		/// <summary>ポンプ動作モード</summary>
		public EnumSolventDeliveryMode SystemPumpMode {
			get { return _systemPumpMode; }
			set {
				_systemPumpMode = value;
				// Every assignment, even of the same value, reruns the full layout; it does not
				// refresh decimal places or flow limits, which only SetConfigSettings sets.
				ModifiedRocation();
			}
		} //SystemPumpMode

		/// <summary>ポンプAインストールフラグ</summary>
		bool _isInstalledPumpA { get; set; }

		/// <summary>ポンプAインストールフラグ</summary>
		public bool IsInstalledPumpA {
			get { return this._isInstalledPumpA; }
			set {
				this._isInstalledPumpA = value;
				// Setting several flags in a row lays out once per flag; only the last values of
				// all flags decide the final layout.
				this.ModifiedRocation();
			}
		}

		/// <summary>ポンプBインストールフラグ</summary>
		bool _isInstalledPumpB { get; set; }

		/// <summary>ポンプBインストールフラグ</summary>
		public bool IsInstalledPumpB {
			get { return this._isInstalledPumpB; }
			set {
				this._isInstalledPumpB = value;
				this.ModifiedRocation();
			}
		}

		/// <summary>ポンプCインストールフラグ</summary>
		bool _isInstalledPumpC { get; set; }

		/// <summary>ポンプCインストールフラグ</summary>
		public bool IsInstalledPumpC {
			get { return this._isInstalledPumpC; }
			set {
				this._isInstalledPumpC = value;
				this.ModifiedRocation();
			}
		}

		/// <summary>ポンプDインストールフラグ</summary>
		bool _isInstalledPumpD { get; set; }

		/// <summary>ポンプDインストールフラグ</summary>
		public bool IsInstalledPumpD {
			get { return this._isInstalledPumpD; }
			set {
				this._isInstalledPumpD = value;
				this.ModifiedRocation();
			}
		}

		/// <summary>直接定量インストールフラグ</summary>
		bool _isDirectInjection = true;

		/// <summary>直接定量インストールフラグ</summary>
		public bool IsDirectInjection {
			get {
				return this._isDirectInjection;
			}
			set {
				this._isDirectInjection = value;
				// Pump flags start false while this flag starts true, so a layout run before any
				// pump flag is set still hides the warm-up group.
				this.ModifiedRocation();
			}
		}
		/// <summary>カラムオーブン</summary>
		bool _isInstalledOven = true;

		/// <summary>カラムオーブン</summary>
		public bool IsInstalledOven {
			get { return this._isInstalledOven; }
			set {
				this._isInstalledOven = value;
				this.ModifiedRocation();
			}
		}

		/// <summary>RIDフラグ</summary>
		bool _isInstalledRID = true;

		/// <summary>RIDフラグ</summary>
		public bool IsInstalledRID {
			get {
				return this._isInstalledRID;
			}
			set {
				this._isInstalledRID = value;
				this.ModifiedRocation();
			}
		}
		#endregion

		/// <summary>ウォームアップ表示フラグ</summary>
		bool _isShowWarmUp = true;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AutoPurgeSettingsUI() : base(FORM_ERROR_BASE_INDEX) {
			// No layout pass runs here, so the designer's row types and disabled rows stay until a
			// mode or flag property is set.
			InitializeComponent();
		} //AutoPurgeSettingsUI
		
		/// <summary>コントロールのロケーション変更</summary>
		private void ModifiedRocation() {
			// Modes not listed here leave row types and availability as they were. Example for
			// BGE: row 1 is BGE_Flow and always enabled, rows 2 and 3 follow pumps C and D, and
			// row 4 is Unknown and disabled.
			switch (this._systemPumpMode) {
				case EnumSolventDeliveryMode.ISO:		// Iso.
					this._warmUpFlowUI1.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Iso1_Flow;
					this._warmUpFlowUI2.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Iso2_Flow;
					this._warmUpFlowUI3.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Iso3_Flow;
					this._warmUpFlowUI4.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Iso4_Flow;
					this._warmUpFlowUI1.IsAvailable = this._isInstalledPumpA;	//ポンプAインストールフラグ
					this._warmUpFlowUI2.IsAvailable = this._isInstalledPumpB;	//ポンプBインストールフラグ
					this._warmUpFlowUI3.IsAvailable = this._isInstalledPumpC;	//ポンプCインストールフラグ
					this._warmUpFlowUI4.IsAvailable = this._isInstalledPumpD;	//ポンプDインストールフラグ
					break;
				case EnumSolventDeliveryMode.LPGE:		// LPGE Mode.
					this._warmUpFlowUI1.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.LPGE_Flow;
					this._warmUpFlowUI2.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Iso1_Flow;
					this._warmUpFlowUI3.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Iso2_Flow;
					this._warmUpFlowUI4.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Iso3_Flow;
					// In LPGE the first row is enabled whatever the pump A flag says.
					this._warmUpFlowUI1.IsAvailable = true;
					this._warmUpFlowUI2.IsAvailable = this._isInstalledPumpB;	//ポンプBインストールフラグ
					this._warmUpFlowUI3.IsAvailable = this._isInstalledPumpC;	//ポンプCインストールフラグ
					this._warmUpFlowUI4.IsAvailable = this._isInstalledPumpD;	//ポンプDインストールフラグ
					break;
				case EnumSolventDeliveryMode.BGE:		// BGE Mode.
					this._warmUpFlowUI1.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.BGE_Flow;
					this._warmUpFlowUI2.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Iso1_Flow;
					this._warmUpFlowUI3.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Iso2_Flow;
					this._warmUpFlowUI4.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Unknown;
					this._warmUpFlowUI1.IsAvailable = true;
					// Row 2 follows pump C, not B, matching SetConfigSettings, UpdateUI and
					// GetData, which all pair row 2 with pump C or FlowC in this mode.
					this._warmUpFlowUI2.IsAvailable = this._isInstalledPumpC;
					this._warmUpFlowUI3.IsAvailable = this._isInstalledPumpD;	//ポンプDインストールフラグ
					this._warmUpFlowUI4.IsAvailable = false;
					break;
				case EnumSolventDeliveryMode.TGE:		// TGE Mode.
					this._warmUpFlowUI1.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.TGE_Flow;
					this._warmUpFlowUI2.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Iso1_Flow;
					this._warmUpFlowUI3.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Unknown;
					this._warmUpFlowUI4.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Unknown;
					this._warmUpFlowUI1.IsAvailable = true;
					// Row 2 follows pump D here, the same pairing as FlowD in UpdateUI and
					// GetData.
					this._warmUpFlowUI2.IsAvailable = this._isInstalledPumpD;
					this._warmUpFlowUI3.IsAvailable = false;
					this._warmUpFlowUI4.IsAvailable = false;
					break;
				case EnumSolventDeliveryMode.BGEx2:		// BGEX2 Mode.
					this._warmUpFlowUI1.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.BGE_Flow;
					this._warmUpFlowUI2.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.BGEx2_Flow;
					this._warmUpFlowUI3.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Unknown;
					this._warmUpFlowUI4.PumpOpeartionMode = WarmUpFlowUI.EnumPumpFlowType.Unknown;
					this._warmUpFlowUI1.IsAvailable = true;
					// In BGEx2 both rows are enabled regardless of any install flag.
					this._warmUpFlowUI2.IsAvailable = true;
					this._warmUpFlowUI3.IsAvailable = false;
					this._warmUpFlowUI4.IsAvailable = false;
					break;
			}
			
			// ヒーター制御の表示

			this._ultraCheckTurnOvenOn.Visible = this._isInstalledOven;
			
			//暖気はコントロール縮小の対象外とするため高さを保存しておく。
			this._ultraGroupWarmUp.Height = this._ultraPanelWarmUp.Top + this._ultraPanelWarmUp.Height + 3;

			// ポンプACKが処理対象かどうか判定
			bool pumpAckState = this._isInstalledPumpA || this._isInstalledPumpB || this._isInstalledPumpC || this._isInstalledPumpD;

			// 直接定量が有効の場合か
			if ((this._isDirectInjection && pumpAckState) || (this._isInstalledRID && pumpAckState)) {
				// Shown only when at least one pump is installed and direct injection or RID is
				// set; e.g. only pump B installed with RID true shows the group.
				this._ultraPanelWarmUp.Visible = true;
				this._ultraGroupWarmUp.Visible = true;
				this._isShowWarmUp = true;
				
				// Stacks the after-purge group under the warm-up group using the height fixed
				// above; e.g. Top 10, Height 120, bottom margin 3 puts it at 133.
				this._ultraGroupExecuteAfter.Top = this._ultraGroupWarmUp.Top + this._ultraGroupWarmUp.Height + this._ultraGroupWarmUp.Margin.Bottom;
			} else {
				//暖機を非表示にしてステータスを縮小する。
				this._ultraPanelWarmUp.Visible = false;
				this._ultraGroupWarmUp.Visible = false;
				this._isShowWarmUp = false;
				
				// With warm-up hidden, the after-purge group moves up into the warm-up group's
				// slot.
				this._ultraGroupExecuteAfter.Top = this._ultraGroupWarmUp.Top;
			}

			// リカバリポンプの表示制御はポンプACKのインストールに依存する
			this._ultraCheckRecoveryPump.Visible = pumpAckState;

			//リカバリポンプ、オートパージ後オーブン温度調整のコントロールのロケーション変更
			if (this._isInstalledOven) {
				// The recovery check box sits under the oven check box when the oven is shown,
				// otherwise it takes the oven box's place.
				this._ultraCheckRecoveryPump.Top = this._ultraCheckTurnOvenOn.Top + this._ultraCheckTurnOvenOn.Height + this._ultraCheckTurnOvenOn.Margin.Bottom;
			} else {
				this._ultraCheckRecoveryPump.Top = this._ultraCheckTurnOvenOn.Top;
			}
			
			//実行を非表示にしてステータスを縮小する。
			if (this._isInstalledOven || pumpAckState) {
				this._ultraPanelExecuteAfterAutopurge.Visible = true;
				// The panel ends at the recovery check box's bottom, and the group height is then
				// derived from the panel, so the order of these two lines matters.
				this._ultraPanelExecuteAfterAutopurge.Height = this._ultraCheckRecoveryPump.Top + this._ultraCheckRecoveryPump.Height;
				this._ultraGroupExecuteAfter.Height = this._ultraPanelExecuteAfterAutopurge.Top + this._ultraPanelExecuteAfterAutopurge.Height + this._ultraPanelExecuteAfterAutopurge.Margin.Bottom;
			} else {
				// Only the panel is hidden here; the group's height and visibility are not
				// recomputed.
				this._ultraPanelExecuteAfterAutopurge.Visible = false;
			}
		} //ModifiedRocation
		
		/// <summary>配管チューン値の設定</summary>
		/// <param name="typeA">ポンプAタイプ</param>
		/// <param name="typeB">ポンプBタイプ</param>
		/// <param name="typeC">ポンプCタイプ</param>
		/// <param name="typeD">ポンプDタイプ</param>
		public void SetConfigSettings(EnumPumpType typeA, EnumPumpType typeB, EnumPumpType typeC, EnumPumpType typeD) {
			// Pump types reach rows through the same mode pairing as ModifiedRocation; rows a mode
			// does not use, and every row in an unlisted mode, keep their earlier settings.
			switch (_systemPumpMode) {
				case EnumSolventDeliveryMode.ISO:
				case EnumSolventDeliveryMode.LPGE:
					SetDecimalPoint(typeA, this._warmUpFlowUI1);
					SetDecimalPoint(typeB, this._warmUpFlowUI2);
					SetDecimalPoint(typeC, this._warmUpFlowUI3);
					SetDecimalPoint(typeD, this._warmUpFlowUI4);
					SetMaxWarmUpFlow(typeA, this._warmUpFlowUI1);
					SetMaxWarmUpFlow(typeB, this._warmUpFlowUI2);
					SetMaxWarmUpFlow(typeC, this._warmUpFlowUI3);
					SetMaxWarmUpFlow(typeD, this._warmUpFlowUI4);
					break;
				case EnumSolventDeliveryMode.BGE:
					SetDecimalPoint(typeA, this._warmUpFlowUI1);
					SetDecimalPoint(typeC, this._warmUpFlowUI2);
					SetDecimalPoint(typeD, this._warmUpFlowUI3);
					SetMaxWarmUpFlow(typeA, this._warmUpFlowUI1);
					SetMaxWarmUpFlow(typeC, this._warmUpFlowUI2);
					SetMaxWarmUpFlow(typeD, this._warmUpFlowUI3);
					break;
				case EnumSolventDeliveryMode.TGE:
					SetDecimalPoint(typeA, this._warmUpFlowUI1);
					SetDecimalPoint(typeD, this._warmUpFlowUI2);
					SetMaxWarmUpFlow(typeA, this._warmUpFlowUI1);
					SetMaxWarmUpFlow(typeD, this._warmUpFlowUI2);
					break;
				case EnumSolventDeliveryMode.BGEx2:
					SetDecimalPoint(typeA, this._warmUpFlowUI1);
					SetDecimalPoint(typeC, this._warmUpFlowUI2);
					SetMaxWarmUpFlow(typeA, this._warmUpFlowUI1);
					SetMaxWarmUpFlow(typeC, this._warmUpFlowUI2);
					break;
			}
		} //SetConfigSettings

		/// <summary>小数点以下設定</summary>
		/// <param name="type">ポンプタイプ</param>
		/// <param name="warmUpFlowUI">ウォームアップUI</param>
		private void SetDecimalPoint(EnumPumpType type, WarmUpFlowUI warmUpFlowUI) {
			// Unknown leaves the row's decimal places as they were (the designer starts them at
			// 4).
			switch (type) {
				case EnumPumpType.Unknown:
					break;
				case EnumPumpType.LC30AD:
				case EnumPumpType.LC30AD_OEM2:
				case EnumPumpType.LC30ADSF:
				case EnumPumpType.LC20ADXR_OEM2:
				case EnumPumpType.LC40D:
				case EnumPumpType.LC40DXR:
				case EnumPumpType.LC40BXR:
				case EnumPumpType.LC20ADXR:      // 20ADXR
				default:
					warmUpFlowUI.DecimalPoint = 4;
					break;
				case EnumPumpType.LC20AD:
				case EnumPumpType.LC20AD_OEM2:
					// LC20AD rows show 3 decimal places; every other type, including
					// unlisted ones, shows 4.
					warmUpFlowUI.DecimalPoint = 3;
					break;
			}
		} //SetDecimalPoint

		/// <summary>暖気流量最大値設定</summary>
		/// <param name="type">ポンプタイプ</param>
		/// <param name="warmUpFlowUI">ウォームアップUI</param>
		private void SetMaxWarmUpFlow(EnumPumpType type, WarmUpFlowUI warmUpFlowUI) {
			// Unknown leaves the limit as it was (the designer starts it at 0); every other type,
			// listed or not, except the two LC20ADXR types gets MAX_WARMUP_FLOW.
			switch (type) {
				case EnumPumpType.Unknown:
					break;
				case EnumPumpType.LC30AD:
				case EnumPumpType.LC30AD_OEM2:
				case EnumPumpType.LC30ADSF:
				case EnumPumpType.LC40D:
				case EnumPumpType.LC20AD_OEM2:
				case EnumPumpType.LC20AD:
				case EnumPumpType.LC40DXR:
				case EnumPumpType.LC40BXR:
				default:
					warmUpFlowUI.MaxWarmUpFlow = AutoPurgeSettingsUI.MAX_WARMUP_FLOW;
					break;
				case EnumPumpType.LC20ADXR_OEM2:
				case EnumPumpType.LC20ADXR:      // 20ADXR
					// LC20ADXR rows are capped at 5.0 instead of 10.0.
					warmUpFlowUI.MaxWarmUpFlow = AutoPurgeSettingsUI.MAX_WARMUP_FLOW_20ADXR;
					break;
			}
		} //SetMaxWarmUpFlow

		/// <summary>画面データ更新</summary>
		/// <param name="data">表示データ</param>
		public void UpdateUI(AutoPurgeData data) {
			// Values are pushed into rows by pump mode; e.g. in TGE, Flow goes to row 1 and FlowD
			// to row 2, while FlowB and FlowC are not shown. The default case pairs rows as in
			// ISO.
			this._ultraNumericWaitTime.Value = data.WaitTime;
			switch (this._systemPumpMode) {
				case EnumSolventDeliveryMode.ISO:
				case EnumSolventDeliveryMode.LPGE:
					this._warmUpFlowUI1.Flow = data.Flow;
					this._warmUpFlowUI2.Flow = data.FlowB;
					this._warmUpFlowUI3.Flow = data.FlowC;
					this._warmUpFlowUI4.Flow = data.FlowD;
					break;
				case EnumSolventDeliveryMode.BGE:
					this._warmUpFlowUI1.Flow = data.Flow;
					this._warmUpFlowUI2.Flow = data.FlowC;
					this._warmUpFlowUI3.Flow = data.FlowD;
					break;
				case EnumSolventDeliveryMode.TGE:
					this._warmUpFlowUI1.Flow = data.Flow;
					this._warmUpFlowUI2.Flow = data.FlowD;
					break;
				case EnumSolventDeliveryMode.BGEx2:
					this._warmUpFlowUI1.Flow = data.Flow;
					this._warmUpFlowUI2.Flow = data.FlowC;
					break;
				default:
					this._warmUpFlowUI1.Flow = data.Flow;
					this._warmUpFlowUI2.Flow = data.FlowB;
					this._warmUpFlowUI3.Flow = data.FlowC;
					this._warmUpFlowUI4.Flow = data.FlowD;
					break;
			}
			this._ultraCheckTurnOvenOn.Checked = data.OvenTurnOnAfterPurge;
			this._ultraCheckRecoveryPump.Checked = data.ReccoveryPumpState;
			// Cleared last because the assignments above may raise ValueChanged or CheckedChanged
			// and mark the control dirty; freshly loaded data counts as unchanged.
			this.IsDirty = false;
		} //UpdateUI

		/// <summary>画面データ取得</summary>
		/// <param name="data">メソッドデータ</param>
		public void GetData(out AutoPurgeData data) {
			// Built fresh each call, so any field not set below keeps its default.
			data = new AutoPurgeData();
			try {
				// If the editor's value is not a boxed int the cast throws and WaitTime stays 0.
				data.WaitTime = (int)this._ultraNumericWaitTime.Value;
			} catch (InvalidCastException) { }
			data.Flow = this._warmUpFlowUI1.Flow;
			switch (this._systemPumpMode) {
				case EnumSolventDeliveryMode.ISO:
				case EnumSolventDeliveryMode.LPGE:
					data.FlowB = this._warmUpFlowUI2.Flow;
					data.FlowC = this._warmUpFlowUI3.Flow;
					data.FlowD = this._warmUpFlowUI4.Flow;
					break;
				case EnumSolventDeliveryMode.BGE:
					// In BGE no row holds pump B, so FlowB copies the first row's flow.
					data.FlowB = data.Flow;
					data.FlowC = this._warmUpFlowUI2.Flow;
					data.FlowD = this._warmUpFlowUI3.Flow;
					break;
				case EnumSolventDeliveryMode.TGE:
					// In TGE, FlowB and FlowC both copy the first row; only FlowD comes from row
					// 2.
					data.FlowB = data.Flow;
					data.FlowC = data.Flow;
					data.FlowD = this._warmUpFlowUI2.Flow;
					break;
				case EnumSolventDeliveryMode.BGEx2:
					data.FlowB = data.Flow;
					data.FlowC = this._warmUpFlowUI2.Flow;
					// Example for BGEx2: rows 0.5 and 0.3 give Flow 0.5, FlowB 0.5, FlowC 0.3,
					// FlowD 0.3.
					data.FlowD = data.FlowC;
					break;
				default:
					data.FlowB = this._warmUpFlowUI2.Flow;
					data.FlowC = this._warmUpFlowUI3.Flow;
					data.FlowD = this._warmUpFlowUI4.Flow;
					break;
			}
			// Check box states are read even when the boxes are hidden.
			data.OvenTurnOnAfterPurge = this._ultraCheckTurnOvenOn.Checked;
			data.ReccoveryPumpState = this._ultraCheckRecoveryPump.Checked;
		} //GetData

		/// <summary>画面フィールドバリデートイベント</summary>
		public bool ValidateData() {
			bool returnValue= true;

			// Each check runs without stopping at the first failure, so every field can report its
			// error; all four rows are checked whatever the mode, leaving each row's own
			// ValidateData to decide.
			if (this._isShowWarmUp) {
				//暖気
				if (!ValidateNumeric(this._ultraNumericWaitTime, MethodData.MIN_WAIT_TIME, MethodData.MAX_WAIT_TIME)){
					returnValue = false;
				}
				if (!this._warmUpFlowUI1.ValidateData()) {
					returnValue = false;
				}
				if (!this._warmUpFlowUI2.ValidateData()) {
					returnValue = false;
				}
				if (!this._warmUpFlowUI3.ValidateData()) {
					returnValue = false;
				}
				if (!this._warmUpFlowUI4.ValidateData()) {
					returnValue = false;
				}
			} else {
				//暖気が非表示なのでエラー解除
				this.SetErrorProvider(this._ultraNumericWaitTime, "");
			}

			return returnValue;
		} //ValidateData
		
		/// <summary>読込み専用モードに設定</summary>
		/// <param name="readOnly">設定状態</param>
		public override void SetReadOnlyMode(bool readOnly) {
			// The base runs first, then the wait time and all four rows; the check boxes are not
			// touched here.
			base.SetReadOnlyMode(readOnly);
			
			this._ultraNumericWaitTime.ReadOnly = readOnly;
			this._warmUpFlowUI1.SetReadOnlyMode(readOnly);
			this._warmUpFlowUI2.SetReadOnlyMode(readOnly);
			this._warmUpFlowUI3.SetReadOnlyMode(readOnly);
			this._warmUpFlowUI4.SetReadOnlyMode(readOnly);
		} //SetReadOnlyMode
		
		#region ---イベント

		/// <summary>内部コントロールからのイベント受信</summary>
		/// <param name="sender">イベント発行オブジェクト</param>
		/// <param name="e">エラー情報</param>
		private void _warmUpFlowUI_AddErrorEvent(object sender, AddErrorInformationEventArgs e) {
			// Errors from a row are rewritten so the parent sees this control as their source;
			// other senders pass through unchanged with UI left null.
			WarmUpFlowUI UI = e.Parent as WarmUpFlowUI;

			if (UI != null) {
				if (!this._isShowWarmUp) {
					// While warm-up is hidden the message is blanked so the parent clears rather
					// than shows the row's error.
					e.Message = "";
				}
				//ComboBoxが使われていると親コントロールに登録できないので明示的に設定する
				e.SenderID = UI.TabIndex + FORM_ERROR_BASE_INDEX;
				e.Parent = this;
			}

			//親フォームにエラーメッセージを渡す
			FireAddErrorEvent(UI, e);
		} //_warmUpFlowUI_AddErrorEvent

		/// <summary>内部コントロールからのイベント受信</summary>
		private void _warmUpFlowUI_DirtyEvent() {
			// A change inside any row marks this whole control dirty.
			FireDirtyEvent();
		} //_warmUpFlowUI_DirtyEvent

		/// <summary>UltraNumericEditorフォーカス離脱ハンドラ</summary>
		/// <param name="sender">イベント発行オブジェクト</param>
		/// <param name="e">空のイベント</param>
		private void _ultraNumericWaitTime_Leave(object sender, EventArgs e) {
			CalvetixNumericEditor UI = sender as CalvetixNumericEditor;

			// Validates only when the sender is the wait time editor, with the same range that
			// ValidateData uses.
			if (sender == this._ultraNumericWaitTime) {
				base.ValidateNumeric(UI, MethodData.MIN_WAIT_TIME, MethodData.MAX_WAIT_TIME);
			}
		} //_ultraNumericWaitTime_Leave

		/// <summary>入力値が変更されたときの処理</summary>
		/// <param name="sender">イベント発行オブジェクト</param>
		/// <param name="e">空のイベント</param>
		private void _control_ValueChanged(object sender, EventArgs e) {
			// Wired only to the wait time editor; any change to it marks the control dirty.
			FireDirtyEvent();
		} //_control_ValueChanged

		/// <summary>チェック状態変更検証イベント。</summary>
		/// <param name="sender">イベント発行オブジェクト</param>
		/// <param name="e">チェック状態検証情報</param>
		private void _ultraCheck_ValidateCheckState(object sender, ValidateCheckStateEventArgs e) {
			// Check-state validation for both check boxes is left to the base helper.
			Check_ValidateCheckState(sender, e);
		} //_ultraCheck_ValidateCheckState

		/// <summary>チェック状態変更イベント</summary>
		/// <param name="sender">イベント発行オブジェクト</param>
		/// <param name="e">空のイベント</param>
		private void _ultraCheck_CheckedChanged(object sender, EventArgs e) {
			// Check changes on either box are handled by the base helper.
			Check_CheckedChanged(sender, e);
		} //_ultraCheck_CheckedChanged
		
		#endregion
	}  //AutoPurgeSettingsUI
}
