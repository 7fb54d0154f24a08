/*
 * Shows excitation/emission wavelength buttons and signal readouts for one to four channels, using
 * four panels built in InitializeComponent. WavelengthMode picks which panels stay attached: modes
 * 1 and 2 use the single-row panels ultraPanelL1/ultraPanelR1, and modes 3 and 4 use the two-row
 * panels ultraPanelL2/ultraPanelR2, with the Ch4 row hidden in mode 3. Public properties store
 * their values in fields. OnSelectedChanged, OnWavelengthChanged and OnSignalChanged copy those
 * values into the child controls, but only into the controls of the current mode, so every mode
 * change pushes all stored values again. Child button clicks are forwarded as the
 * Wavelength1_Click to Wavelength4_Click events, and Ch1 and Ch2 each have two source buttons.
 */
using System; 
using System.Windows.Forms; 

using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.CBM20A.FLD {
    [System.ComponentModel.DefaultEvent("Click")]
	public partial class SignalControl : UserControl {
		#region 公開プロパティ

		/// <summary>
		/// Starts at 1 so that the layout the constructor builds matches this value; the setter
		/// accepts only 1 to 4.
		/// </summary>
		private int _wavelengthMode = 1;
		/// <summary>波長選択方法を取得/設定します。</summary>
		public int WavelengthMode {
			get { return _wavelengthMode; }
			set {
				// Out-of-range values such as 0 or 5 are dropped silently: the mode is unchanged
				// and no relayout happens.
				if (value < 1 || 4 < value) { return; }
				// Setting the current value skips OnWavelengthModeChanged, which would otherwise
				// clear and rebuild the panels.
				if (this._wavelengthMode != value) { 
					this._wavelengthMode = value;
					this.OnWavelengthModeChanged();
				}
			}
		}

		/// <summary>
		/// The flag is stored even when the current mode does not show this channel; for example,
		/// Wavelength3_Selected set in mode 2 takes effect once the mode becomes 3.
		/// </summary>
		private bool _wavelength1_Selected = false;
		/// <summary>単波長ボタンの状態を取得/設定します。</summary>
		public bool Wavelength1_Selected {
			get { return this._wavelength1_Selected; }
			set { 
				if (this._wavelength1_Selected != value) {
					this._wavelength1_Selected = value;
					// Pushes all selection flags for the current mode, not only this one.
					this.OnSelectedChanged();
				}
			}
		}

		private bool _wavelength2_Selected = false;
		/// <summary>自動波長Ch2ボタンの状態を取得/設定します。</summary>
		public bool Wavelength2_Selected {
			get { return this._wavelength2_Selected; }
			set { 
				if (this._wavelength2_Selected != value) {
					this._wavelength2_Selected = value;
					this.OnSelectedChanged();
				}
			}
		}

		private bool _wavelength3_Selected = false;
		/// <summary>自動波長Ch3ボタンの状態を取得/設定します。</summary>
		public bool Wavelength3_Selected {
			get { return this._wavelength3_Selected; }
			set {
				if (this._wavelength3_Selected != value) {
					this._wavelength3_Selected = value;
					this.OnSelectedChanged();
				}
			}
		}

		private bool _wavelength4_Selected = false;
		/// <summary>自動波長Ch4ボタンの状態を取得/設定します。</summary>
		public bool Wavelength4_Selected {
			get { return this._wavelength4_Selected; }
			set {
				if (this._wavelength4_Selected != value) {
					this._wavelength4_Selected = value;
					this.OnSelectedChanged();
				}
			}
		}

		private string _ex1 = string.Empty;
		/// <summary>単波長の励起波長(Ex)を取得/設定します。</summary>
		public string Ex1 {
			get { return _ex1; }
			// There is no equality check, so every assignment refreshes all the Ex/Em texts that
			// the current mode shows.
			set { this._ex1 = value; this.OnWavelengthChanged(); }
		}

		private string _em1 = string.Empty;
		/// <summary>単波長の蛍光波長(Em)を取得/設定します。</summary>
		public string Em1 {
			get { return _em1; }
			set { this._em1 = value; this.OnWavelengthChanged(); }
		}

		private string _ex2 = string.Empty;
		/// <summary>Ch2の励起波長(Ex)を取得/設定します。</summary>
		public string Ex2 {
			get { return this._ex2; }
			set { this._ex2 = value; this.OnWavelengthChanged(); }
		}
		
		private string _em2 = string.Empty;
		/// <summary>Ch2の蛍光波長(Em)を取得/設定します。</summary>
		public string Em2 {
			get { return this._em2; }
			set { this._em2 = value; this.OnWavelengthChanged(); }
		}
		
		private string _ex3 = string.Empty;
		/// <summary>Ch3の励起波長(Ex)を取得/設定します。</summary>
		public string Ex3 {
			get { return this._ex3; }
			set { this._ex3 = value; this.OnWavelengthChanged(); }
		}
		
		private string _em3 = string.Empty;
		/// <summary>Ch3の蛍光波長(Em)を取得/設定します。</summary>
		public string Em3 {
			get { return this._em3; }
			set { this._em3 = value; this.OnWavelengthChanged(); }
		}

		private string _ex4 = string.Empty;
		/// <summary>Ch4の励起波長(Ex)を取得/設定します。</summary>
		public string Ex4 {
			get { return this._ex4; }
			set { this._ex4 = value; this.OnWavelengthChanged(); }
		}
		
		private string _em4 = string.Empty;
		/// <summary>Ch4の蛍光波長(Em)を取得/設定します。</summary>
		public string Em4 {
			get { return this._em4; }
			set { this._em4 = value; this.OnWavelengthChanged(); }
		}



		/// <summary>
		/// Like the wavelength strings, each Signal setter rewrites every readout that the current
		/// mode shows.
		/// </summary>
		private string _signal1 = string.Empty;
		/// <summary>Ch1の波長に対する信号を取得/設定します。</summary>
		public string Signal1 {
			get { return this._signal1; }
			set { this._signal1 = value; this.OnSignalChanged(); }
		}
		
		private string _signal2 = string.Empty;
		/// <summary>Ch2の波長に対する信号を取得/設定します。</summary>
		public string Signal2 {
			get { return this._signal2; }
			set { this._signal2 = value; this.OnSignalChanged(); }
		}

		private string _signal3 = string.Empty;
		/// <summary>Ch3の波長に対する信号を取得/設定します。</summary>
		public string Signal3 {
			get { return this._signal3; }
			set { this._signal3 = value; this.OnSignalChanged(); }
		}

		private string _signal4 = string.Empty;
		/// <summary>Ch4の波長に対する信号を取得/設定します。</summary>
		public string Signal4 {
			get { return this._signal4; }
			set { this._signal4 = value; this.OnSignalChanged(); }
		}

		#endregion //公開プロパティ

		#region 公開イベント

		/// <summary>Ch1の波長設定値ボタンがクリックされた時に発生します。</summary>
		public event EventHandler Wavelength1_Click;

		/// <summary>Ch2の波長設定値ボタンがクリックされた時に発生します。</summary>
		public event EventHandler Wavelength2_Click;

		/// <summary>Ch3の波長設定値ボタンがクリックされた時に発生します。</summary>
		public event EventHandler Wavelength3_Click;

		/// <summary>Ch4の波長設定値ボタンがクリックされた時に発生します。</summary>
		public event EventHandler Wavelength4_Click;

		#endregion //公開イベント

		#region コンストラクタ
		/// <summary>波長表示制御コンストラクタです。</summary>
        public SignalControl() {
			// InitializeComponent attaches all four panels; the next call leaves only the panel
			// for the default mode 1.
			InitializeComponent();
            this.OnWavelengthModeChanged();
        }
		#endregion //コンストラクタ

		#region プロパティ変更/表示更新処理

		/// <summary>波長選択方法変更処理を実行します。</summary>
        private void OnWavelengthModeChanged() {
			
            // Layout stays suspended while panels are swapped and values are pushed, then runs
            // once at the end.
            this.SuspendLayout();
			
            // Clearing is required because ultraPanelL1 and ultraPanelL2 both sit at (0,0), and
            // ultraPanelR1 and ultraPanelR2 both sit at (125,0), so only one pair may be attached
            // at a time.
            this.Controls.Clear();
			switch (this._wavelengthMode) {
				case 1:
					this.Controls.Add(this.ultraPanelL1);
					break;
				case 2:
					this.Controls.Add(this.ultraPanelL1);
					this.Controls.Add(this.ultraPanelR1);
					break;
				case 3:
					this.Controls.Add(this.ultraPanelL2);
					this.Controls.Add(this.ultraPanelR2);
                    // Mode 3 reuses the two-row right panel and hides its Ch4 row. Mode 4 sets the
                    // same controls visible again; this is needed because the hidden state would
                    // otherwise persist after switching from 3 to 4.
                    this.ultraLabelCh4.Visible = false;
                    this.monitSignal4.Visible = false;
                    this.ultraLabelCh4_2.Visible = false;
                    this.wavelengthControl4.Visible = false;
					break;
				case 4:		//20110805 QAT732 四波長対象(FLD20タイプを四波長対象時の追加)
					this.Controls.Add(this.ultraPanelL2);
					this.Controls.Add(this.ultraPanelR2);
                    this.ultraLabelCh4.Visible = true;
                    this.monitSignal4.Visible = true;
                    this.ultraLabelCh4_2.Visible = true;
                    this.wavelengthControl4.Visible = true;
					break;
			}
			// The update methods write only to the controls of the mode active when they ran, so
			// values set under another mode must be pushed again here.
			this.OnSelectedChanged();
			this.OnWavelengthChanged();
			this.OnSignalChanged();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		/// <summary>波長ボタン状態変更時処理を実行します。</summary>
		private void OnSelectedChanged() {
			// Channels 1 and 2 map to wavelengthControl1/2 in modes 1–2 but to
			// wavelengthControl1_2/2_2 in modes 3–4; channels above the mode's count are not
			// written.
			switch (this._wavelengthMode) {
				// Because the WavelengthMode setter keeps the field within 1–4, this branch
				// applies only if the field holds some other value.
				default: return;		//不明の波長選択方法の場合は規定なし
				case 1:
					this.wavelengthControl1.Selected = this._wavelength1_Selected;
					break;
				case 2:
					this.wavelengthControl1.Selected = this._wavelength1_Selected;
					this.wavelengthControl2.Selected = this._wavelength2_Selected;
					break;
				case 3:
					this.wavelengthControl1_2.Selected = this._wavelength1_Selected;
					this.wavelengthControl2_2.Selected = this._wavelength2_Selected;
					this.wavelengthControl3.Selected = this._wavelength3_Selected;
					break;
				case 4:		//20110805 QAT732 四波長対象(FLD20タイプを四波長対象時の追加)
					this.wavelengthControl1_2.Selected = this._wavelength1_Selected;
					this.wavelengthControl2_2.Selected = this._wavelength2_Selected;
					this.wavelengthControl3.Selected = this._wavelength3_Selected;
					this.wavelengthControl4.Selected = this._wavelength4_Selected;
					break;
			}
		}

		/// <summary>波長設定値変更時処理を実行します。</summary>
		private void OnWavelengthChanged() {
			// Uses the same control mapping as OnSelectedChanged; each channel gets its Ex and Em
			// strings as a pair.
			switch (this._wavelengthMode) {
				default: return;		//不明の波長選択方法の場合は規定なし
				case 1:
					this.wavelengthControl1.ExText = this._ex1;
					this.wavelengthControl1.EmText = this._em1;
					break;
				case 2:
					this.wavelengthControl1.ExText = this._ex1;
					this.wavelengthControl1.EmText = this._em1;
					this.wavelengthControl2.ExText = this._ex2;
					this.wavelengthControl2.EmText = this._em2;
					break;
				case 3:
					this.wavelengthControl1_2.ExText = this._ex1;
					this.wavelengthControl1_2.EmText = this._em1;
					this.wavelengthControl2_2.ExText = this._ex2;
					this.wavelengthControl2_2.EmText = this._em2;
					this.wavelengthControl3.ExText = this._ex3;
					this.wavelengthControl3.EmText = this._em3;
					break;
				case 4:		//20110805 QAT732 四波長対象(FLD20タイプを四波長対象時の追加)
					this.wavelengthControl1_2.ExText = this._ex1;
					this.wavelengthControl1_2.EmText = this._em1;
					this.wavelengthControl2_2.ExText = this._ex2;
					this.wavelengthControl2_2.EmText = this._em2;
					this.wavelengthControl3.ExText = this._ex3;
					this.wavelengthControl3.EmText = this._em3;
					this.wavelengthControl4.ExText = this._ex4;
					this.wavelengthControl4.EmText = this._em4;
					break;
			}
		}

		/// <summary>信号表示値変更時処理を実行します。</summary>
		private void OnSignalChanged() {
			// Uses the same channel-to-control mapping, with the MonitControl readouts in place of
			// the wavelength buttons.
			switch (this._wavelengthMode) {
				default: return;		//不明の波長選択方法の場合は規定なし
				case 1:
					this.monitSignal1.Text = this._signal1;
					break;
				case 2:
					this.monitSignal1.Text = this._signal1;
					this.monitSignal2.Text = this._signal2;
					break;
				case 3:
					this.monitSignal1_2.Text = this._signal1;
					this.monitSignal2_2.Text = this._signal2;
					this.monitSignal3.Text = this._signal3;
					break;
				case 4:		//20110805 QAT732 四波長対象(FLD20タイプを四波長対象時の追加)
					this.monitSignal1_2.Text = this._signal1;
					this.monitSignal2_2.Text = this._signal2;
					this.monitSignal3.Text = this._signal3;
					this.monitSignal4.Text = this._signal4;
					break;
			}
		}

		#endregion //プロパティ変更/表示更新処理

		#region コントロール イベント処理

		/// <summary>Ch1の波長設定値ボタンのClickを発生させるイベントハンドラです。</summary>
		/// <param name="sender">このメソッドを呼び出したコントロールの参照</param>
		/// <param name="e">Clickに関する情報</param>
		private void wavelengthControl1_Click(object sender, EventArgs e) {
			// Forwards the child's sender, so subscribers receive the wavelengthControl instance
			// rather than this SignalControl.
			if (this.Wavelength1_Click != null) {
				this.Wavelength1_Click(sender, e);
			}
		}
		
		/// <summary>Ch2の波長設定値ボタンのClickを発生させるイベントハンドラです。</summary>
		/// <param name="sender">このメソッドを呼び出したコントロールの参照</param>
		/// <param name="e">Clickに関する情報</param>
		private void wavelengthControl2_Click(object sender, EventArgs e) {
			if (this.Wavelength2_Click != null) {
				this.Wavelength2_Click(sender, e);
			}
		}

		/// <summary>Ch1の波長設定値ボタンのClickを発生させるイベントハンドラです。</summary>
		/// <param name="sender">このメソッドを呼び出したコントロールの参照</param>
		/// <param name="e">Clickに関する情報</param>
		private void wavelengthControl1_2_Click(object sender, EventArgs e) {
			// The two-row Ch1 button raises the same Wavelength1_Click event, so subscribers do
			// not need to know which layout is active.
			if (this.Wavelength1_Click != null) {
				this.Wavelength1_Click(sender, e);
			}
		}

		/// <summary>Ch2の波長設定値ボタンのClickを発生させるイベントハンドラです。</summary>
		/// <param name="sender">このメソッドを呼び出したコントロールの参照</param>
		/// <param name="e">Clickに関する情報</param>
		private void wavelengthControl2_2_Click(object sender, EventArgs e) {
			// In the same way, the two-row Ch2 button shares Wavelength2_Click with the single-row
			// Ch2 button.
			if (this.Wavelength2_Click != null) {
				this.Wavelength2_Click(sender, e);
			}
		}

		/// <summary>Ch3の波長設定値ボタンのClickを発生させるイベントハンドラです。</summary>
		/// <param name="sender">このメソッドを呼び出したコントロールの参照</param>
		/// <param name="e">Clickに関する情報</param>
		private void wavelengthControl3_Click(object sender, EventArgs e) {
			// Ch3 has only one button, which is visible in modes 3 and 4.
			if (this.Wavelength3_Click != null) {
				this.Wavelength3_Click(sender, e);
			}
		}

		/// <summary>Ch4の波長設定値ボタンのClickを発生させるイベントハンドラです。</summary>
		/// <param name="sender">このメソッドを呼び出したコントロールの参照</param>
		/// <param name="e">Clickに関する情報</param>
		private void wavelengthControl4_Click(object sender, EventArgs e) {
			// Ch4's button is hidden in mode 3, so this event can fire only in mode 4.
			if (this.Wavelength4_Click != null) {
				this.Wavelength4_Click(sender, e);
			}
		}

		#endregion //コントロール イベント処理
	}
}
