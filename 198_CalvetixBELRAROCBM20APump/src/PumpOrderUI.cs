/*
 * Shows one row of the autopurge mobile-phase sequence: a label for the row's position, a combo of
 * the mobile phases that the pump's operation mode allows, and a purge-time editor. Setting
 * OperationMode rebuilds the combo for that mode, and setting PumpOrder sets the row label.
 * UpdateSelectedMobilePhase records the phases picked in the other rows in a four-slot array and
 * rebuilds the combo without them. Edits in either editor raise the base dirty event, and a change
 * of phase also raises UpdateMobilePhase. ValidateData range-checks the purge time and shows an
 * error icon when the check fails.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// オートパージ実行時の溶離液順序を設定・表示するユーザーコントロール。
    /// Pumpの共通UIに表示される。
    /// </summary>
    public class PumpOrderUI : ExpandableControlUIBase
    {
        /// <summary>
        /// 溶媒設定変更時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント時のパラメータ</param>
        public delegate void ChangedMobilePhaseSettingsEventHandler(Control sender, EventArgs e);

        /// <summary>
        /// 溶媒名識別ID
        /// </summary>
        public enum EnumMobilePhase : int
        {
            /// <summary>溶媒No</summary>
            None = 0,
            /// <summary>溶媒A</summary>
            A,
            /// <summary>溶媒B</summary>
            B,
            /// <summary>溶媒C</summary>
            C,
            /// <summary>溶媒D</summary>
            D
        };

        /// <summary>
        /// 溶媒置換順序識別ID
        /// </summary>
        public enum EnumOrder : int
        {
            /// <summary>1番目</summary>
            First = 0,
            /// <summary>2番目</summary>
            Second,
            /// <summary>3番目</summary>
            Third,
            /// <summary>4番目</summary>
            Fourth,
            /// <summary>No</summary>
            None,
        };

        /// <summary>
        /// 溶媒選択が変更された時に発行されるイベント
        /// </summary>
        public event ChangedMobilePhaseSettingsEventHandler UpdateMobilePhase;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelOrder;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboMobilePhaseName;
        private CalvetixNumericEditor _ultraNumericPurgeTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelUnit;

        /// <summary>
        /// 溶媒名識別の文字列 要素数はEnumMobilePhaseと同じ。
        /// </summary>
        public string[] MobilePhaseName { get; set; }

        /// <summary>
        /// 対象の溶媒置換順序を取得・設定する。
        /// </summary>
        private EnumOrder _pumpOrder;
        /// <summary>
        /// Assigning a position refreshes the row label at once. This position is also the one
        /// whose notifications UpdateSelectedMobilePhase ignores.
        /// </summary>
        public EnumOrder PumpOrder
        {
            get { return this._pumpOrder; }
            set
            {
                this._pumpOrder = value;
                this.updateLabel();
            }
        }

        /// <summary>
        /// 現在のオペレーションモードを取得・設定する。
        /// </summary>
        /// <remarks>オペレーションモードにより溶媒識別数が変わる。</remarks>
        private PumpMode _operationMode;
        /// <summary>
        /// 現在のオペレーションモードを取得・設定する。
        /// </summary>
        /// <remarks>オペレーションモードにより溶媒識別数が変わる。</remarks>
        public PumpMode OperationMode
        {
            get
            {
                return this._operationMode;
            }
            set
            {
                this._operationMode = value;
                // The combo is rebuilt first so that None is among its items before the selection
                // is reset to it. The rebuild lists every phase of the new mode and does not
                // exclude the phases stored in _alreadySelected.
                this.InitializeComboBox();
                this.MobilePhase = EnumMobilePhase.None;
                // In the designer the dirty flag is cleared again after the change.
                if (this.DesignMode)
                {
                    base.IsDirty = false;
                }
            }
        }

        /// <summary>
        /// 溶媒識別IDを取得・設定する。
        /// </summary>
        public EnumMobilePhase MobilePhase
        {
            get
            {
                EnumMobilePhase ret = EnumMobilePhase.None;
                try
                {
                    // The combo's Value is unboxed to the enum. Free text typed into the drop-down
                    // gives an InvalidCastException, and an empty value gives a
                    // NullReferenceException. In both cases the getter returns None and also
                    // writes None back into the combo, so reading this property can change the
                    // control.
                    ret = (EnumMobilePhase)
                        this._ultraComboMobilePhaseName.Value;
                }
                catch (InvalidCastException)
                {
                    ret = EnumMobilePhase.None;
                    this._ultraComboMobilePhaseName.Value = ret;
                }
                catch (NullReferenceException)
                {
                    ret = EnumMobilePhase.None;
                    this._ultraComboMobilePhaseName.Value = ret;
                }
                if (this.DesignMode)
                {
                    base.IsDirty = false;
                }
                return ret;
            }
            set
            {
                try
                {
                    // If the assignment throws InvalidCastException, None is stored in the combo
                    // instead.
                    this._ultraComboMobilePhaseName.Value = value;
                }
                catch (InvalidCastException)
                {
                    this._ultraComboMobilePhaseName.Value = EnumMobilePhase.None;
                }
                if (this.DesignMode)
                {
                    base.IsDirty = false;
                }
            }
        }

        /// <summary>
        /// パージ時間を取得・設定する。
        /// </summary>
        private int _purgeTime;
        /// <summary>
        /// パージ時間を取得・設定する。
        /// </summary>
        public int PurgeTime
        {
            get
            {
                try
                {
                    // The editor value is copied into _purgeTime. If it cannot be cast to int, the
                    // last cached value is put back into the editor and returned instead.
                    this._purgeTime = (int)this._ultraNumericPurgeTime.Value;
                }
                catch (System.InvalidCastException)
                {
                    this._ultraNumericPurgeTime.Value = this._purgeTime;
                }
                if (this.DesignMode)
                {
                    base.IsDirty = false;
                }
                return this._purgeTime;
            }
            set
            {
                // The cached field and the editor are set together, so the getter's fallback
                // always has the latest assigned value.
                this._purgeTime = value;
                this._ultraNumericPurgeTime.Value = this._purgeTime;
                if (this.DesignMode)
                {
                    base.IsDirty = false;
                }
            }
        }

        /// <summary>
        /// Holds the phase chosen by each of the other rows, indexed by EnumOrder First to Fourth
        /// (0 to 3). Every slot starts as None because None is 0, and UpdateSelectedMobilePhase
        /// skips the slot of this row's own position.
        /// </summary>
        private EnumMobilePhase[] _alreadySelected = 
            new EnumMobilePhase[4];

        /// <summary>
        /// オートパージ実行時の溶離液順序を設定するクラスのコンストラクタ
        /// </summary>
        public PumpOrderUI()
        {
            // The names must be in place before InitializeComboBox, which looks each one up by the
            // enum's integer value. The array therefore holds five entries in the order None, A,
            // B, C, D.
            this.MobilePhaseName = new string[5]{
                Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.AutoPurge_MobilePhaseNone,
                Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.AutoPurge_MobilePhaseA,
                Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.AutoPurge_MobilePhaseB,
                Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.AutoPurge_MobilePhaseC,
                Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.AutoPurge_MobilePhaseD,
            };

            this.InitializeComponent();
            this.InitializeComboBox();
            // The purge-time editor starts at 5, while the cached _purgeTime stays 0 until
            // PurgeTime is read or assigned.
            this._ultraNumericPurgeTime.Value = 5;
        }

          
        #region 継承メソッド


        /// <summary>
        /// 操作可能、読み取り専用を変更する
        /// </summary>
        /// <param name="readOnly">trueの場合は読み取り専用、false場合は操作可能にする</param>
        public override void SetReadOnlyMode(bool readOnly)
        {
            base.SetReadOnlyMode(readOnly);

            // Besides the base handling, both editors of the row are locked or unlocked together.
            this._ultraComboMobilePhaseName.ReadOnly = readOnly;
            this._ultraNumericPurgeTime.ReadOnly = readOnly;
        }

        #endregion


        /// <summary>
        /// オートパージ用の溶媒置換順序及び、溶媒名称の一覧を更新する。すでに使用
        /// されている順序・溶媒名称は選択できなくなる。
        /// </summary>
        /// <param name="order">順序</param>
        /// <param name="selected">選択値</param>
        public void UpdateSelectedMobilePhase(EnumOrder order, EnumMobilePhase selected)
        {
            // A row's own choice is never excluded from its own list, so notifications for its own
            // position are ignored.
            if (order == this._pumpOrder)
            {
                return;
            }
            try
            {
                // EnumOrder.None is 4, which is past the four slots. A notification from a row
                // with no position throws here, is caught, and only the rebuild below runs.
                this._alreadySelected[(int)order] = selected;
            }
            catch (IndexOutOfRangeException){
                //なにもしない
            }

            // The exclusion applies at once. For example, in LPGE mode with A stored for First and
            // C for Third, this row's list becomes None, B, D.
            this.UpdateComboBox();
            return;
        }

        /// <summary>
        /// オートパージの行のデータを検証する。
        /// </summary>
        /// <returns>true：すべての検証に成功、false：検証失敗</returns>
        public bool ValidateData()
        {
            bool retValidate = true;

            // The purge time must lie between MethodData.MIN_PURGE_TIME and
            // MethodData.MAX_PURGE_TIME. On failure the editor's error text is shown in the error
            // icon.
            retValidate = this._ultraNumericPurgeTime.ValidateValue(MethodData.MIN_PURGE_TIME, MethodData.MAX_PURGE_TIME);
            if (!retValidate)
            {
                this.SetErrorProvider(this._ultraNumericPurgeTime, this._ultraNumericPurgeTime.ErrorText);
            }

            if (!this.ValidateMobilePhase())
            {
                retValidate = false;
            }
            return retValidate;
        }

        /// <summary>
        /// 溶媒置換の行のデータを検証する。
        /// </summary>
        /// <returns>
        /// true：検証成功<br></br>
        /// false：検証失敗
        /// </returns>
        private bool ValidateMobilePhase()
        {
            bool retValidate = true;

            return retValidate;
        }
        /// <summary>
        /// 溶媒置換順序の表示文字列を更新する。
        /// </summary>
        private void updateLabel()
        {
            // None clears the label, and each of the four positions shows its own resource string.
            switch (this._pumpOrder)
            {
                case EnumOrder.None:
                    this._ultraLabelOrder.Text = "";
                    break;
                case EnumOrder.First:
                    this._ultraLabelOrder.Text = 
                        Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.AutoPurge_Order1st;
                    break;
                case EnumOrder.Second:
                    this._ultraLabelOrder.Text = 
                        Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.AutoPurge_Order2nd;
                    break;
                case EnumOrder.Third:
                    this._ultraLabelOrder.Text = 
                        Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.AutoPurge_Order3rd;
                    break;
                case EnumOrder.Fourth:
                    this._ultraLabelOrder.Text =
                        Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.AutoPurge_Order4th;
                    break;
            }
        }

        /// <summary>
        /// 溶媒置換順序のコンボBoxを初期化する。
        /// </summary>
        private void InitializeComboBox()
        {
            // Clearing first means the combo lists exactly the phases of the current mode, each
            // shown with the name stored at its enum index.
            this._ultraComboMobilePhaseName.Items.Clear();

            List<EnumMobilePhase> possible = this.CreateMobilePhasePossibles();
            foreach (EnumMobilePhase i in possible)
            {
                string s = this.MobilePhaseName[(int)i];
                this._ultraComboMobilePhaseName.Items.Add(i, s);
            }
            this._ultraComboMobilePhaseName.Value = EnumMobilePhase.None;
        }

        /// <summary>
        /// 溶媒置換順序のコンボBoxを更新する。
        /// </summary>
        private void UpdateComboBox()
        {
            // The current phase is captured before the items are cleared so that it can be
            // restored afterwards.
            EnumMobilePhase selected = EnumMobilePhase.None;
            if (this._ultraComboMobilePhaseName.Value is EnumMobilePhase)
            {
                // Free-typed text is not a phase and leaves the selection at None, as in the
                // getter.
                selected = (EnumMobilePhase)this._ultraComboMobilePhaseName.Value;
            }

            // The list starts from every phase of the mode and drops those chosen by other rows.
            // None is never removed, so it always stays selectable.
            List<EnumMobilePhase> possible = this.CreateMobilePhasePossibles();
            foreach (EnumMobilePhase i in this._alreadySelected)
            {
                if (i != EnumMobilePhase.None)
                {
                    possible.Remove(i);
                }
            }

            this._ultraComboMobilePhaseName.Items.Clear();
            foreach (EnumMobilePhase i in possible)
            {
                string s = this.MobilePhaseName[(int)i];
                this._ultraComboMobilePhaseName.Items.Add(i, s);
            }
            // The change handler is detached while the selection is restored. This keeps the
            // rebuild from being reported through the dirty event or UpdateMobilePhase.
            this._ultraComboMobilePhaseName.ValueChanged -= this._ultraNumeric_ValueChanged;
            this._ultraComboMobilePhaseName.Value = selected;
            this._ultraComboMobilePhaseName.ValueChanged += this._ultraNumeric_ValueChanged;
        }

         /// <summary>
        /// オペレーションモードにより選択可能な溶媒IDのリストを生成する。
        /// </summary>
        /// <returns>溶媒IDのリスト</returns>
        private List<EnumMobilePhase> CreateMobilePhasePossibles()
        {
            List<EnumMobilePhase> ret = new List<EnumMobilePhase>();

            // None and A are offered in every mode, and ISO or any unlisted mode stops there. For
            // example, TGE yields None, A, B, C, and LPGE yields None, A, B, C, D.
            ret.Add(EnumMobilePhase.None);
            ret.Add(EnumMobilePhase.A);

            switch (this._operationMode)
            {
                case PumpMode.BGE:
                case PumpMode.BGEx2:
                    ret.Add(EnumMobilePhase.B);
                    break;
                case PumpMode.TGE:
                    ret.Add(EnumMobilePhase.B);
                    ret.Add(EnumMobilePhase.C);
                    break;
                case PumpMode.LPGE:
                    ret.Add(EnumMobilePhase.B);
                    ret.Add(EnumMobilePhase.C);
                    ret.Add(EnumMobilePhase.D);
                    break;
                case PumpMode.ISO:
                default:
                    break;
            }

            return ret;
        }

        #region イベントハンドラ

        /// <summary>
        /// 数値フィールドのLeave時に値を検証して、
        /// NG時はエラーアイコンを表示
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント時のパラメータ</param>
        private void _ultraNumeric_Leave(object sender, EventArgs e)
        {
            // Only a numeric-editor sender is handled. ValidateData sets the icon only on failure,
            // so the call after it reapplies the purge-time editor's current error text whatever
            // the outcome.
            CalvetixNumericEditor ev = sender as CalvetixNumericEditor;
            if (ev == null)
            {
                return;
            }

            this.ValidateData();
            this.SetErrorProvider(this._ultraNumericPurgeTime, this._ultraNumericPurgeTime.ErrorText);
        }

        /// <summary>
        /// 溶媒置換順序Coboを変更する場合Method Changedさせる。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント時のパラメータ</param>
        private void _ultraNumeric_ValueChanged(object sender, EventArgs e)
        {
            // Both editors feed this handler, so any edit marks the method changed. Only the phase
            // combo also raises UpdateMobilePhase, and only when a listener is attached.
            base.FireDirtyEvent();
            if (sender == this._ultraComboMobilePhaseName)
            {
                if (this.UpdateMobilePhase != null)
                {
                    this.UpdateMobilePhase(this, new EventArgs());
                }
            }
        }

        #endregion

        #region 変更しない場所

        /// <summary>
        /// このコンポーネントが使用しているリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal, while the base class
            // is disposed in every case.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
                base.Dispose(disposing);
        }

        /// <summary>
        /// オートパージのユーザーコントロールオブジェクトを初期化する。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PumpOrderUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._ultraLabelOrder = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboMobilePhaseName = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraNumericPurgeTime = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboMobilePhaseName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPurgeTime)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelOrder
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelOrder.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelOrder, "_ultraLabelOrder");
            this._ultraLabelOrder.Name = "_ultraLabelOrder";
            // 
            // _ultraComboMobilePhaseName
            // 
            this._ultraComboMobilePhaseName.DropDownListWidth = -1;
            this._ultraComboMobilePhaseName.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboMobilePhaseName, "_ultraComboMobilePhaseName");
            this._ultraComboMobilePhaseName.Name = "_ultraComboMobilePhaseName";
            this._ultraComboMobilePhaseName.ShowOverflowIndicator = true;
            this._ultraComboMobilePhaseName.ValueChanged += new System.EventHandler(this._ultraNumeric_ValueChanged) ;
            // 
            // _ultraNumericPurgeTime
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraNumericPurgeTime.Appearance = appearance2;
            this._ultraNumericPurgeTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericPurgeTime, "_ultraNumericPurgeTime");
            this._ultraNumericPurgeTime.MaskInput = "nn";
            this._ultraNumericPurgeTime.MaxLength = 15;
            this._ultraNumericPurgeTime.MaxValue = null;
            this._ultraNumericPurgeTime.MinValue = null;
            this._ultraNumericPurgeTime.Name = "_ultraNumericPurgeTime";
            this._ultraNumericPurgeTime.PromptChar = ' ';
            this._ultraNumericPurgeTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericPurgeTime.ValueChanged += new System.EventHandler(this._ultraNumeric_ValueChanged);
            this._ultraNumericPurgeTime.Leave += new System.EventHandler(this._ultraNumeric_Leave);
            // 
            // _ultraLabelUnit
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelUnit.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelUnit, "_ultraLabelUnit");
            this._ultraLabelUnit.Name = "_ultraLabelUnit";
            // 
            // PumpOrderUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraLabelUnit);
            this.Controls.Add(this._ultraNumericPurgeTime);
            this.Controls.Add(this._ultraComboMobilePhaseName);
            this.Controls.Add(this._ultraLabelOrder);
            this.Name = "PumpOrderUI";
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboMobilePhaseName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPurgeTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
