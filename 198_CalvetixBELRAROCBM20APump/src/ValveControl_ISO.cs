/*
 * Shows a valve setting as either a solvent blending panel with its label, or a valve label with a
 * single solenoid valve icon chosen by valve type. Changing Blending or ValveType rebuilds the
 * shown child controls through OnConfigChanged, which then pushes the stored valve position and
 * selection into whichever child is on screen. The ValvePosition and Selected setters push only
 * their own value. Blending percentages and ValueAvailable are not stored here but pass straight
 * through to the blending control. Clicks on any icon or on the blending control are re-raised as
 * Valve_Click or Blending_Click, with the child control as sender.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Pump
{
	/// <summary>
	/// ソレノイドバルブユーザーコントロールクラス
	/// </summary>
	[DefaultEvent("Click")]
	public class ValveControl_ISO : System.Windows.Forms.UserControl
	{
		#region フィールド

		/// <summary>
		/// コンポーネントの変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// バルブタイプ（値）です。
		/// </summary>
		EnumSolenoidValveType _valveType = EnumSolenoidValveType.FCV10AL;

		/// <summary>
		/// バルブ位置（値）です。
		/// </summary>
		int _valvePosition = 1;

		/// <summary>
		/// ブレンド有無（値）です。
		/// </summary>
		bool	_blending = false;

		/// <summary>
		/// 選択状態（値）です。
		/// </summary>
		bool	_selected = false;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ValveControl_ISO()
		{
			// この呼び出しは Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
			// The designer adds all seven children, so this call trims them to the default state:
			// valve mode with FCV10AL, which keeps ultraLabelValve and svIcon_10AL and pushes
			// position 1 into that icon.
			OnConfigChanged();
		}

		#endregion

		#region 公開プロパティ

		/// <summary>
		/// ブレンド時 True／バルブ時 False を示します。
		/// </summary>
		public bool	Blending
		{
			get { return _blending; }
			set
			{
				// Assigning the current value again is ignored, so no rebuild happens and no
				// layout pass runs.
				if (_blending != value)
				{
					_blending = value;
					OnConfigChanged();
				}
			}
		}

		/// <summary>
		/// バルブタイプを取得／設定します。
		/// </summary>
		public EnumSolenoidValveType ValveType
		{
			get	{ return _valveType; }
			set
			{
				if (_valveType != value)
				{
					_valveType = value;
					OnConfigChanged();
				}
			}
		}

		/// <summary>
		/// 選択状態を取得／設定します。
		/// </summary>
		public bool Selected
		{
			get	{ return _selected; }
			set
			{
				if (_selected != value)
				{
					_selected = value;
					OnSelectedChanged();
				}
			}
		}

		/// <summary>
		/// Blending % の値が誰かによって設定されているかどうかを取得／設定します。
		/// </summary>
		public bool ValueAvailable
		{
			// The flag lives only in the blending control, so it keeps its value while this
			// control is in valve mode.
			get { return solventBlendingControl.ValueAvailable; }
			set { solventBlendingControl.ValueAvailable = value; }
		}

		/// <summary>
		/// バルブ位置を取得／設定します。
		/// </summary>
		public int ValvePosition
		{
			get	{ return _valvePosition; }
			set
			{
				if (_valvePosition != value)
				{
					_valvePosition = value;
					// The position is stored and pushed even in blending mode, to the icon for the
					// current type, which is not in Controls then; OnConfigChanged pushes it again
					// on the switch back to valve mode.
					OnValvePositionChanged();
				}
			}
		}

		/// <summary>
		///  Solvent B の％を取得／設定します。
		/// </summary>
		public double BlendingPercentB
		{
			// These go straight to the blending control with no change guard, so whatever range
			// checks apply are that control's.
			get { return solventBlendingControl.PercentB; }
			set { solventBlendingControl.PercentB = value; }
		}

		/// <summary>
		/// Solvent C の％を取得／設定します。
		/// </summary>
		public double BlendingPercentC
		{
			get { return solventBlendingControl.PercentC; }
			set { solventBlendingControl.PercentC = value; }
		}

		/// <summary>
		/// Solvent D の％を取得／設定します。
		/// </summary>
		public double BlendingPercentD
		{
			get { return solventBlendingControl.PercentD; }
			set { solventBlendingControl.PercentD = value; }
		}

		#endregion

		#region 公開イベント

		/// <summary>
		/// Valve アイコンがクリックされると発生します。
		/// </summary>
		public event EventHandler Valve_Click = null;

		/// <summary>
		/// Blending ラベルがクリックされると発生します。
		/// </summary>
		public event EventHandler Blending_Click = null;

		#endregion

		#region 非公開メソッド

		/// <summary>
		/// ブレンド有無／バルブタイプ設定変更時に呼び出す処理です。
		/// </summary>
		private void OnConfigChanged()
		{
			// レイアウト処理を後で実行する
			SuspendLayout();
			// これをしないと、「この手(空白だよ)」が残ったりします。
			Controls.Clear();
			// Controls was cleared just above, so only what is added here stays visible. Removed
			// children are still held by their fields with their settings, so they can be added
			// again later.
			if (_blending)
			{
				Controls.Add(ultraLabelBlending);
				Controls.Add(solventBlendingControl);
			}
			else
			{
				Controls.Add(ultraLabelValve);
				// Type-to-icon map: FCV10AL, LPGEUnit and FCV10ALvp share the 10AL icon, and
				// FCV11ALS and RSV30A share the 11ALS icon. OnValvePositionChanged and
				// OnSelectedChanged repeat this map and must be kept in step with it. A type with
				// no case leaves only the label.
				switch (_valveType)
				{
					case EnumSolenoidValveType.FCV10AL:
					case EnumSolenoidValveType.LPGEUnit:
					case EnumSolenoidValveType.FCV10ALvp:
						Controls.Add(svIcon_10AL);
						break;
					case EnumSolenoidValveType.FCV11AL:
						Controls.Add(svIcon_11AL);
						break;
					case EnumSolenoidValveType.FCV11ALS:
					case EnumSolenoidValveType.RSV30A:
						Controls.Add(svIcon_11ALS);
						break;
					case EnumSolenoidValveType.FCV15AL:
						Controls.Add(svIcon_15AL);
						break;
				}
				// This runs only in valve mode, after the icon is added, so the newly shown icon
				// gets the stored position.
				OnValvePositionChanged();
			}
			// Selection is re-pushed in both modes because the child now on screen may have been
			// hidden when Selected last changed.
			OnSelectedChanged();
			// レイアウト再開
			ResumeLayout(false);
			// ResumeLayout(false) does not lay out, so this explicit pass positions the children
			// that were just added.
			PerformLayout();	// これだけ必要
		}

		/// <summary>
		/// バルブ位置設定変更時に呼び出す処理です。
		/// </summary>
		private void OnValvePositionChanged()
		{
			switch (_valveType)
			{
				case EnumSolenoidValveType.FCV10AL:
				case EnumSolenoidValveType.LPGEUnit:
				case EnumSolenoidValveType.FCV10ALvp:
					svIcon_10AL.ValvePosition = _valvePosition;
					break;
				case EnumSolenoidValveType.FCV11AL:
					svIcon_11AL.ValvePosition = _valvePosition;
					break;
				case EnumSolenoidValveType.FCV11ALS:
				case EnumSolenoidValveType.RSV30A:
					svIcon_11ALS.ValvePosition = _valvePosition;
					break;
				case EnumSolenoidValveType.FCV15AL:
					svIcon_15AL.ValvePosition = _valvePosition;
					break;
			}
		}

		/// <summary>
		/// 選択状態設定変更時に呼び出す処理です。
		/// </summary>
		private void OnSelectedChanged()
		{
			// Only the shown child gets the new state; a hidden icon or blending control keeps its
			// old Selected value until OnConfigChanged brings it back.
			if (_blending)
			{
				solventBlendingControl.Selected = _selected;
			}
			else
			{
				switch (_valveType)
				{
					case EnumSolenoidValveType.FCV10AL:
					case EnumSolenoidValveType.LPGEUnit:
					case EnumSolenoidValveType.FCV10ALvp:
						svIcon_10AL.Selected = _selected;
						break;
					case EnumSolenoidValveType.FCV11AL:
						svIcon_11AL.Selected = _selected;
						break;
					case EnumSolenoidValveType.FCV11ALS:
					case EnumSolenoidValveType.RSV30A:
						svIcon_11ALS.Selected = _selected;
						break;
					case EnumSolenoidValveType.FCV15AL:
						svIcon_15AL.Selected = _selected;
						break;
				}
			}
		}

		/// <summary>
		/// ブレンド部分クリックイベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生源</param>
		/// <param name="e">イベント引数</param>
		private void solventBlendingControl_Click(object sender, EventArgs e)
		{
			// With no subscriber the click is dropped. The sender passed on is the blending
			// control, not this control.
			if (Blending_Click != null)
				Blending_Click(sender, e);
		}

		/// <summary>
		/// バルブ SV アイコンクリックイベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生源</param>
		/// <param name="e">イベント引数</param>
		private void svIcon_Click(object sender, EventArgs e)
		{
			// All four icons share this handler, so a subscriber tells them apart only through
			// sender.
			if (Valve_Click != null)
				Valve_Click(sender, e);
		}

		#endregion

		#region 使用リソースの後始末

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows フォーム デザイナで生成されたコード 

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValveControl_ISO));
			this.ultraLabelValve = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelBlending = new Infragistics.Win.Misc.UltraLabel();
			this.svIcon_10AL = new Calvetix.LCDriver.CBM20A.CommonUI.SVIconControl_10AL();
			this.svIcon_11AL = new Calvetix.LCDriver.CBM20A.CommonUI.SVIconControl_11AL();
			this.svIcon_11ALS = new Calvetix.LCDriver.CBM20A.CommonUI.SVIconControl_11ALS();
			this.svIcon_15AL = new Calvetix.LCDriver.CBM20A.CommonUI.SVIconControl_15AL();
			this.solventBlendingControl = new Calvetix.BELRARO.CBM20A.Pump.SolventBlendingControl_ISO();
			this.SuspendLayout();
			// 
			// ultraLabelValve
			// 
			resources.ApplyResources(this.ultraLabelValve, "ultraLabelValve");
			this.ultraLabelValve.Name = "ultraLabelValve";
			// 
			// ultraLabelBlending
			// 
			resources.ApplyResources(this.ultraLabelBlending, "ultraLabelBlending");
			this.ultraLabelBlending.Name = "ultraLabelBlending";
			// 
			// svIcon_10AL
			// 
			resources.ApplyResources(this.svIcon_10AL, "svIcon_10AL");
			this.svIcon_10AL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.svIcon_10AL.Name = "svIcon_10AL";
			this.svIcon_10AL.Selected = false;
			this.svIcon_10AL.ValvePosition = 1;
			this.svIcon_10AL.Click += new System.EventHandler(this.svIcon_Click);
			// 
			// svIcon_11AL
			// 
			resources.ApplyResources(this.svIcon_11AL, "svIcon_11AL");
			this.svIcon_11AL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.svIcon_11AL.Name = "svIcon_11AL";
			this.svIcon_11AL.Selected = false;
			this.svIcon_11AL.ValvePosition = 0;
			this.svIcon_11AL.Click += new System.EventHandler(this.svIcon_Click);
			// 
			// svIcon_11ALS
			// 
			resources.ApplyResources(this.svIcon_11ALS, "svIcon_11ALS");
			this.svIcon_11ALS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.svIcon_11ALS.Name = "svIcon_11ALS";
			this.svIcon_11ALS.Selected = false;
			this.svIcon_11ALS.ValvePosition = 0;
			this.svIcon_11ALS.Click += new System.EventHandler(this.svIcon_Click);
			// 
			// svIcon_15AL
			// 
			resources.ApplyResources(this.svIcon_15AL, "svIcon_15AL");
			this.svIcon_15AL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.svIcon_15AL.Name = "svIcon_15AL";
			this.svIcon_15AL.Selected = false;
			this.svIcon_15AL.ValvePosition = 0;
			this.svIcon_15AL.Click += new System.EventHandler(this.svIcon_Click);
			// 
			// solventBlendingControl
			// 
			resources.ApplyResources(this.solventBlendingControl, "solventBlendingControl");
			this.solventBlendingControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.solventBlendingControl.Name = "solventBlendingControl";
			this.solventBlendingControl.PercentB = 0D;
			this.solventBlendingControl.PercentC = 0D;
			this.solventBlendingControl.PercentD = 0D;
			this.solventBlendingControl.Selected = false;
			this.solventBlendingControl.Click += new System.EventHandler(this.solventBlendingControl_Click);
			// 
			// ValveControl_ISO
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.Controls.Add(this.solventBlendingControl);
			this.Controls.Add(this.svIcon_15AL);
			this.Controls.Add(this.svIcon_11ALS);
			this.Controls.Add(this.svIcon_11AL);
			this.Controls.Add(this.svIcon_10AL);
			this.Controls.Add(this.ultraLabelBlending);
			this.Controls.Add(this.ultraLabelValve);
			resources.ApplyResources(this, "$this");
			this.Name = "ValveControl_ISO";
			this.ResumeLayout(false);

		}
		#endregion

		#region コンポーネント

		/// <summary>
		/// バルブラベルラベルです。
		/// </summary>
		private UltraLabel ultraLabelValve;

		/// <summary>
		/// バルブアイコンです。
		/// </summary>
		private Calvetix.LCDriver.CBM20A.CommonUI.SVIconControl_10AL svIcon_10AL;

		/// <summary>
		/// バルブアイコンです。
		/// </summary>
		private Calvetix.LCDriver.CBM20A.CommonUI.SVIconControl_11AL svIcon_11AL;

		/// <summary>
		/// バルブアイコンです。
		/// </summary>
		private Calvetix.LCDriver.CBM20A.CommonUI.SVIconControl_11ALS svIcon_11ALS;

		/// <summary>
		/// バルブアイコンです。
		/// </summary>
		private Calvetix.LCDriver.CBM20A.CommonUI.SVIconControl_15AL svIcon_15AL;

		/// <summary>
		/// ブレンドラベルです。
		/// </summary>
		private UltraLabel ultraLabelBlending;

		/// <summary>
		/// ブレンドコントロールです。
		/// </summary>
		private SolventBlendingControl_ISO solventBlendingControl;

		#endregion

	}
}
