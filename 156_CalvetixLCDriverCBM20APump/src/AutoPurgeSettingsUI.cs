/*
 * Edits the automatic purge settings: four purge-order rows, each choosing a mobile phase and a
 * purge time, plus an optional initial-concentration replacement time. UpdateUI loads an
 * AutoPurgeData into the rows, and GetData reads them back out. Changes in the child controls are
 * forwarded as this control's dirty and error events. Whenever a row changes its mobile phase,
 * every row is told what all the other rows have selected. EnableSettings and the checkbox
 * together decide whether the time editor is enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// オートパージ設定（パージ順ごとの移動相とパージ時間、初期濃度置換）を入力するコントロール
    /// </summary>
    public class AutoPurgeSettingsUI : ExpandableControlUIBase
    {
        /// <summary>
        /// The number of purge-order rows. It also sizes the data arrays and sets the vertical
        /// layout (28 px per row).
        /// </summary>
        private const int ORDER_COUNT = 4;

        /// <summary>
        /// オートパージ設定データ
        /// </summary>
        public class AutoPurgeData
        {
            /// <summary>パージ順ごとの移動相 (0:なし 1:A - 4:D)</summary>
            public int[] PurgeLine { get; set; }
            /// <summary>パージ順ごとのパージ時間 (min)</summary>
            public int[] PurgeTime { get; set; }
            /// <summary>初期濃度置換の有無</summary>
            public bool InitConc { get; set; }
            /// <summary>初期濃度置換時間 (min)</summary>
            public int InitConcReplacementTime { get; set; }

            /// <summary>
            /// Both arrays always start with one element per purge order, so UpdateUI and GetData
            /// can index 0 to ORDER_COUNT-1 without further checks.
            /// </summary>
            public AutoPurgeData()
            {
                PurgeLine = new int[ORDER_COUNT];
                PurgeTime = new int[ORDER_COUNT];
            }
        }

        private readonly PumpOrderUI[] _pumpOrderUI = new PumpOrderUI[ORDER_COUNT];
        private readonly CheckBox _checkInitConc = new CheckBox();
        private readonly CalvetixNumericEditor _ultraNumericInitConcTime = new CalvetixNumericEditor();
        /// <summary>
        /// Kept separately so the checkbox handler can combine it with the checked state when
        /// enabling the time editor.
        /// </summary>
        private bool _enableSettings = true;

        /// <summary>
        /// Rows are stacked at y = 0, 28, 56 and 84. The checkbox and time editor sit on one line
        /// below them at y = 116, and the control height becomes 4 * 28 + 30 = 142.
        /// </summary>
        public AutoPurgeSettingsUI()
        {
            for (int i = 0; i < ORDER_COUNT; i++)
            {
                PumpOrderUI order = new PumpOrderUI();
                order.PumpOrder = (PumpOrderUI.EnumOrder)i;
                order.Location = new Point(0, i * 28);
                order.TabIndex = i;
                order.UpdateMobilePhase += this.PumpOrder_UpdateMobilePhase;
                order.DirtyEvent += this.FireDirtyEvent;
                // The sender is passed on as a Control. If it is not a Control, the forwarded
                // sender is null.
                order.AddErrorEvent += (sender, e) => this.FireAddErrorEvent(sender as Control, e);
                this._pumpOrderUI[i] = order;
                this.Controls.Add(order);
            }
            this._checkInitConc.Text = "Initial Concentration Replacement";
            this._checkInitConc.SetBounds(0, ORDER_COUNT * 28 + 4, 220, 22);
            this._checkInitConc.CheckedChanged += (sender, e) =>
            {
                // The time editor stays editable only while settings are enabled and the box is
                // ticked; EnableSettings applies the same rule.
                this._ultraNumericInitConcTime.Enabled = this._enableSettings && this._checkInitConc.Checked;
                this.FireDirtyEvent();
            };
            this._ultraNumericInitConcTime.NumericType = NumericType.Integer;
            this._ultraNumericInitConcTime.MaskInput = "nn";
            this._ultraNumericInitConcTime.TabIndex = ORDER_COUNT;
            this._ultraNumericInitConcTime.SetBounds(224, ORDER_COUNT * 28 + 4, 50, 22);
            this._ultraNumericInitConcTime.ValueChanged += (sender, e) => this.FireDirtyEvent();
            this.Controls.Add(this._checkInitConc);
            this.Controls.Add(this._ultraNumericInitConcTime);
            // Leaves about 26 px below the checkbox line.
            this.Height = ORDER_COUNT * 28 + 30;
        }

        /// <summary>
        /// オートパージ設定を使用するか（使用しない場合は入力不可）
        /// </summary>
        public bool EnableSettings
        {
            get { return _enableSettings; }
            set
            {
                _enableSettings = value;
                foreach (PumpOrderUI order in this._pumpOrderUI)
                {
                    order.Enabled = value;
                }
                this._checkInitConc.Enabled = value;
                // Unticking disables only the time editor, not the checkbox. The stored time value
                // is kept either way.
                this._ultraNumericInitConcTime.Enabled = value && this._checkInitConc.Checked;
            }
        }

        /// <summary>
        /// ポンプの動作モード（選択できる移動相が変わります）
        /// </summary>
        public EnumPumpMode OperationMode
        {
            // All rows are kept in the same mode by the setter, so the first row is enough to
            // report it.
            get { return this._pumpOrderUI[0].OperationMode; }
            set
            {
                foreach (PumpOrderUI order in this._pumpOrderUI)
                {
                    order.OperationMode = value;
                }
            }
        }

        /// <summary>
        /// Every array in data must have at least ORDER_COUNT entries, or indexing throws. The
        /// exclusion pass runs only after all rows are filled, so each row sees the other rows'
        /// final choices and not partly loaded ones.
        /// </summary>
        public void UpdateUI(AutoPurgeData data)
        {
            for (int i = 0; i < ORDER_COUNT; i++)
            {
                this._pumpOrderUI[i].MobilePhase = (PumpOrderUI.EnumMobilePhase)data.PurgeLine[i];
                this._pumpOrderUI[i].PurgeTime = data.PurgeTime[i];
            }
            this.UpdateSelectedMobilePhases();
            this._checkInitConc.Checked = data.InitConc;
            this._ultraNumericInitConcTime.Value = data.InitConcReplacementTime;
            // Setting the checkbox and the numeric value can raise dirty events, so the flag is
            // cleared last. A freshly loaded state then counts as unchanged.
            this.IsDirty = false;
        }

        public void GetData(out AutoPurgeData data)
        {
            data = new AutoPurgeData();
            for (int i = 0; i < ORDER_COUNT; i++)
            {
                data.PurgeLine[i] = (int)this._pumpOrderUI[i].MobilePhase;
                data.PurgeTime[i] = this._pumpOrderUI[i].PurgeTime;
            }
            data.InitConc = this._checkInitConc.Checked;
            object time = this._ultraNumericInitConcTime.Value;
            // An empty or non-integer editor value is stored as 0.
            data.InitConcReplacementTime = (time is int) ? (int)time : 0;
        }

        /// <summary>
        /// 設定を使用しない場合は常に正常。使用する場合は各パージ順と初期濃度置換時間の範囲をチェックします。
        /// </summary>
        public bool ValidateData()
        {
            if (!_enableSettings)
            {
                return true;
            }
            bool result = true;
            // Every row is validated, even after one has already failed, so each row gets the
            // chance to flag its own error. The method only returns false at the end.
            foreach (PumpOrderUI order in this._pumpOrderUI)
            {
                if (!order.ValidateData())
                {
                    result = false;
                }
            }
            // The replacement time is range-checked only when the box is ticked. An unticked box
            // passes, whatever the editor holds.
            if (this._checkInitConc.Checked && !ValidateNumeric(this._ultraNumericInitConcTime, MethodData.MIN_REPLACE_TIME, MethodData.MAX_REPLACE_TIME))
            {
                result = false;
            }
            return result;
        }

        public override void SetReadOnlyMode(bool readOnly)
        {
            base.SetReadOnlyMode(readOnly);
            foreach (PumpOrderUI order in this._pumpOrderUI)
            {
                order.SetReadOnlyMode(readOnly);
            }
            // Turning off AutoCheck stops clicks from toggling the box while keeping it enabled,
            // so its state stays readable.
            this._checkInitConc.AutoCheck = !readOnly;
            this._ultraNumericInitConcTime.ReadOnly = readOnly;
        }

        private void PumpOrder_UpdateMobilePhase(Control sender, EventArgs e)
        {
            this.UpdateSelectedMobilePhases();
        }

        /// <summary>
        /// 他のパージ順で選択済みの移動相を各コンボボックスの選択肢から外します。
        /// </summary>
        private void UpdateSelectedMobilePhases()
        {
            // For every pair of rows, the inner row is told the outer row's order and phase. That
            // is 4 × 4 = 16 calls, and each row also receives its own selection.
            foreach (PumpOrderUI order in this._pumpOrderUI)
            {
                foreach (PumpOrderUI other in this._pumpOrderUI)
                {
                    other.UpdateSelectedMobilePhase(order.PumpOrder, order.MobilePhase);
                }
            }
        }
    }
}
