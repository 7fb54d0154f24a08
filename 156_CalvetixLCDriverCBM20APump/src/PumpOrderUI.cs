/*
 * A single step of an automatic purge sequence: a label showing the step's position, a combo box
 * of mobile phases, and a numeric purge time editor. The combo's choices depend on the pump
 * operation mode, and UpdateSelectedMobilePhase removes phases that other orders report as
 * selected. A change in the combo raises the dirty event and UpdateMobilePhase with this control
 * as sender, so a subscriber learns which order changed. Setting OperationMode rebuilds the list
 * and resets the selection to None, so it has to come before MobilePhase is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// オートパージ用のUIコントロールです。
    /// パージ用の液と時間を設定するラベルとコントロールのセット。
    /// 
    /// コンボボックス内の選択肢に関しては、他に選択されていて各コントロールにて使われているものを除外します。
    /// ex. 1つ目のオーダーで移動相Bを選択に、他のオーダーの移動相Bを除外して選択不可にします。
    /// </summary>
    public partial class PumpOrderUI : ExpandableControlUIBase
    {
        #region Private members

        private EnumOrder _pumpOrder;   // 順序
        private EnumPumpMode _operationMode; // ポンプの動作モード
        private int _purgeTime;            // パージ時間
        /// <summary>
        /// Indexed by (int)EnumOrder, so slots 0 to 3 belong to First through Fourth. Entries start
        /// as None, so nothing is excluded until other orders report their selections.
        /// </summary>
        private EnumMobilePhase[] _alreadySelected = new EnumMobilePhase[4]; // 他のオーダーで設定されているもの
        #endregion

        #region Enums

        /// <summary>
        /// 移動相
        /// </summary>
        public enum EnumMobilePhase
        {
            /// <summary>
            /// The values double as indexes into MobilePhaseName, which has five entries: 0 is None
            /// and 4 is D. Because None is 0, a fresh _alreadySelected array excludes nothing.
            /// </summary>
            None = 0,
            A = 1,
            B = 2,
            C = 3,
            D = 4,
        }

        /// <summary>
        /// パージ順序
        /// </summary>
        public enum EnumOrder
        {
            /// <summary>
            /// First to Fourth (0 to 3) index _alreadySelected. None is 4, which is outside that
            /// array.
            /// </summary>
            First = 0,
            Second = 1,
            Third = 2,
            Fourth = 3,
            None = 4,
        }

        #endregion

        #region public Events

        /// <summary>
        /// 外部から移動相のコンボボックスの選択肢を更新する情報です。
        /// </summary>
        public delegate void ChangedMobilePhaseSettingsEventHandler(Control sender, EventArgs e);
        /// <summary>
        /// パージ順序を移動相の情報が変更された時に発生します。
        /// </summary>
        public event ChangedMobilePhaseSettingsEventHandler UpdateMobilePhase;

        #endregion

        #region Public Properties

        /// <summary>
        /// コンボボックスに表示される移動相の名前
        /// </summary>
        public string[] MobilePhaseName { get; set; }

        /// <summary>
        /// 順序の設定。変更した場合はラベルのTextを変更します。
        /// </summary>
        public EnumOrder PumpOrder
        {
            get { return this._pumpOrder; }
            set
            {
                this._pumpOrder = value;
                updateLabel();
            }
        }
        /// <summary>
        /// パージの動作モードを移動相のコンボボックスの初期化に使用。
        /// </summary>
        public EnumPumpMode OperationMode
        {
            get { return this._operationMode;}
            set
            {
                this._operationMode = value;
                // Rebuilding drops the previous selection, because it may no longer exist;
                // switching from LPGE to ISO, for example, removes B to D. The rebuild also
                // ignores _alreadySelected, so other orders' exclusions reappear only on the next
                // UpdateSelectedMobilePhase.
                this.InitializeComboBox();
                this.MobilePhase = EnumMobilePhase.None;
                // Setting the combo value runs _ultraNumeric_ValueChanged, which calls
                // FireDirtyEvent. The dirty flag is cleared again only in design mode.
                if (this.DesignMode)
                {
                    this.IsDirty = false; //dirtyフラグ初期化
                }
            }
        }

        /// <summary>
        /// 移動相を取得・設定します。
        /// 同じ値がセットされたら選択できなくなる仕様にしていないので、セットするときに値が重複しない様に確認してください
        /// </summary>
        public EnumMobilePhase MobilePhase
        {
            get
            {
                EnumMobilePhase mobile = EnumMobilePhase.None;
                try
                {
                    // The unboxing cast works only when Value holds a boxed EnumMobilePhase. It
                    // throws InvalidCastException for any other type and NullReferenceException
                    // for null. In either case the getter writes None back into the combo and
                    // returns None, so reading this property can change the control.
                    mobile = (EnumMobilePhase)this._ultraComboMobilePhaseName.Value;
                }
                catch (InvalidCastException)
                {
                    mobile = EnumMobilePhase.None;
                    this._ultraComboMobilePhaseName.Value = mobile;
                }
                catch (NullReferenceException)
                {
                    mobile = EnumMobilePhase.None;
                    this._ultraComboMobilePhaseName.Value = mobile;
                }
                if (this.DesignMode)
                {
                    this.IsDirty = false; //dirtyフラグ初期化
                }
                return mobile;
            }
            set
            {
                try
                {
                    this._ultraComboMobilePhaseName.Value = value;
                }
                catch (InvalidCastException)
                {
                    this._ultraComboMobilePhaseName.Value = EnumMobilePhase.None;
                }
                if (this.DesignMode)
                {
                    this.IsDirty = false; //dirtyフラグ初期化
                }
            }
        }

        /// <summary>
        /// パージ時間
        /// </summary>
        public int PurgeTime
        {
            get
            {
                try
                {
                    // The unboxing cast succeeds only when Value is a boxed int. On failure the
                    // editor is restored from the cached field; for example, if 5 was last cached,
                    // 5 is written back and returned.
                    this._purgeTime = (int)this._ultraNumericPurgeTime.Value;
                }
                catch (InvalidCastException)
                {
                    this._ultraNumericPurgeTime.Value = this._purgeTime;
                }
                if (this.DesignMode)
                {
                    this.IsDirty = false; //dirtyフラグ初期化
                }
                return this._purgeTime;
            }
            set
            {
                this._purgeTime = value;
                // Writing both the cache and the editor keeps the getter's fallback in step with
                // the last value set.
                this._ultraNumericPurgeTime.Value = this._purgeTime;
                if (this.DesignMode)
                {
                    this.IsDirty = false; //dirtyフラグ初期化
                }
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// UI初期化
        /// </summary>
        public PumpOrderUI()
        {
            // The names must be filled before InitializeComboBox runs, because it looks up each
            // item's text by (int)EnumMobilePhase in this array.
            this.MobilePhaseName = new string[5];
            //None
            this.MobilePhaseName[0] = Properties.Resources.AutoPurge_MobilePhaseNone;
            this.MobilePhaseName[1] = Properties.Resources.AutoPurge_MobilePhaseA;
            this.MobilePhaseName[2] = Properties.Resources.AutoPurge_MobilePhaseB;
            this.MobilePhaseName[3] = Properties.Resources.AutoPurge_MobilePhaseC;
            this.MobilePhaseName[4] = Properties.Resources.AutoPurge_MobilePhaseD;
            this.InitializeComponent();
            // The list is built from whatever _operationMode holds at construction. Setting
            // OperationMode later rebuilds it.
            this.InitializeComboBox();
            // The editor itself is set to 5, but _purgeTime stays 0 until PurgeTime is read or
            // set.
            this._ultraNumericPurgeTime.Value = 5;
        }

        public override void SetReadOnlyMode(bool readOnly)
        {
            base.SetReadOnlyMode(readOnly);
            this._ultraComboMobilePhaseName.ReadOnly = readOnly;
            this._ultraNumericPurgeTime.ReadOnly = readOnly;
        }

        /// <summary>
        /// 他のパージ順で使用されている移動相が選択されたら、
        /// コンボボックスから使用されなくなった移動相を追加、使用されてる移動相を削除
        /// </summary>
        /// <param name="order">更新するパージ順</param>
        /// <param name="selected">更新した時の移動相</param>
        public void UpdateSelectedMobilePhase(EnumOrder order, EnumMobilePhase selected)
        {
            // Reports about this control's own order are ignored, so its own selection never
            // removes itself from its list.
            if (order == this._pumpOrder)
            {
                return;
            }
            try
            {
                // Passing None for selected clears that order's slot and returns its phase to this
                // list. An order of None (4) is out of range and is swallowed, and the list is
                // still rebuilt with the exclusions unchanged.
                this._alreadySelected[(int)order] = selected;
            }
            catch(IndexOutOfRangeException)
            { 
                // 何もしない
            }
            this.UpdateComboBox();
        }
        #endregion

        #region private methods

        /// <summary>
        /// Validataion処理ポイント
        /// パージ時間のバリデートを行う
        /// 移動相は範囲限られているから多分大丈夫。
        /// </summary>
        public bool ValidateData()
        {
            bool result = true;
            // The purge time is checked against the MethodData range, and the error tip is set
            // only when that check fails.
            result = this._ultraNumericPurgeTime.ValidateValue(MethodData.MIN_PURGE_TIME, MethodData.MAX_PURGE_TIME);
            if (!result)
            {
                this.SetErrorProvider(this._ultraNumericPurgeTime, this._ultraNumericPurgeTime.ErrorText);
            }
            if (!ValidateMobilePhase())
            {
                result = false;
            }
            return result;
        }

        private bool ValidateMobilePhase()
        {

            return true;
        }
        

        /// <summary>
        /// パージ順をラベルに変換します。
        /// </summary>
        private void updateLabel()
        {
            // Every EnumOrder value has a case. None clears the label.
            switch (this._pumpOrder)
            {
                case EnumOrder.None:
                    this._ultraLabelOrder.Text = "";
                    break;
                case EnumOrder.First:
                    this._ultraLabelOrder.Text = Properties.Resources.AutoPurge_Order1st;
                    break;
                case EnumOrder.Second:
                    this._ultraLabelOrder.Text = Properties.Resources.AutoPurge_Order2nd;
                    break;
                case EnumOrder.Third:
                    this._ultraLabelOrder.Text = Properties.Resources.AutoPurge_Order3rd;
                    break;
                case EnumOrder.Fourth:
                    this._ultraLabelOrder.Text = Properties.Resources.AutoPurge_Order4th;
                    break;
            }
        }

        /// <summary>
        /// 移動相設定コンボボックスを初期化します。
        /// 各ポンプのモードから使用できる文字列を作成して、コンボボックスに追加する。
        /// </summary>
        private void InitializeComboBox()
        {
            this._ultraComboMobilePhaseName.Items.Clear();
            foreach (EnumMobilePhase mobilePhase in this.CreateMobilePhasePossibles())
            {
                // Each enum value is stored as the item's data value, which lets MobilePhase unbox
                // Value directly.
                string mobilePhaseStr = this.MobilePhaseName[(int)mobilePhase];
                this._ultraComboMobilePhaseName.Items.Add(mobilePhase, mobilePhaseStr);
            }
            this._ultraComboMobilePhaseName.Value = EnumMobilePhase.None;
        }

        /// <summary>
        /// ユーザの設定に移動相を追加・削除します。
        /// </summary>
        private void UpdateComboBox()
        {

            EnumMobilePhase selectedMobilePhase = EnumMobilePhase.None;
            // The type test reads the current selection without the exceptions the MobilePhase
            // getter catches. Anything that is not a boxed EnumMobilePhase counts as None.
            if (this._ultraComboMobilePhaseName.Value is EnumMobilePhase)
            {
                selectedMobilePhase = (EnumMobilePhase)this._ultraComboMobilePhaseName.Value;
            }
            List<EnumMobilePhase> possibleParges = this.CreateMobilePhasePossibles();
            // Example: LPGE yields None, A, B, C, D. If other orders hold B and D, the list
            // becomes None, A, C. None is skipped here, so it always stays selectable.
            foreach (EnumMobilePhase already in this._alreadySelected)
            {
                if (already != EnumMobilePhase.None)
                {
                    possibleParges.Remove(already);
                }
            }

            this._ultraComboMobilePhaseName.Items.Clear();
            foreach (EnumMobilePhase mobilePhase in possibleParges)
            {
                string mobilePhaseStr = this.MobilePhaseName[(int)mobilePhase];
                this._ultraComboMobilePhaseName.Items.Add(mobilePhase, mobilePhaseStr);
            }
            
            // 選択中の値がなくなった場合にValueChangedが発生するのはあんまりなので設定前にイベントを外す
            this._ultraComboMobilePhaseName.ValueChanged -= _ultraNumeric_ValueChanged;
            // With the handler detached, restoring the previous selection raises neither the dirty
            // event nor UpdateMobilePhase. Otherwise an update coming from another order would
            // raise UpdateMobilePhase again from inside that update.
            this._ultraComboMobilePhaseName.Value = selectedMobilePhase;
            this._ultraComboMobilePhaseName.ValueChanged += _ultraNumeric_ValueChanged;
        }

        /// <summary>
        /// ポンプのモードから選択可能な移動相を作ります。
        /// </summary>
        /// <returns></returns>
        private List<EnumMobilePhase> CreateMobilePhasePossibles()
        {
            List<EnumMobilePhase> possibles = new List<EnumMobilePhase>();
            possibles.Add(EnumMobilePhase.None);
            possibles.Add(EnumMobilePhase.A);
            // BGE adds B, TGE adds B and C, and LPGE adds B to D. ISO, like any mode not listed,
            // leaves only None and A.
            switch (this._operationMode)
            {
                case EnumPumpMode.BGE:
                    possibles.Add(EnumMobilePhase.B);
                    break;
                case EnumPumpMode.TGE:
                    possibles.Add(EnumMobilePhase.B);
                    possibles.Add(EnumMobilePhase.C);
                    break;
                case EnumPumpMode.LPGE:
                    possibles.Add(EnumMobilePhase.B);
                    possibles.Add(EnumMobilePhase.C);
                    possibles.Add(EnumMobilePhase.D);
                    break;
                case EnumPumpMode.ISO:
                    //何もしない
                    break;
            }
            return possibles;
        }


        #endregion

        #region Forms events

        /// <summary>
        /// 有効桁数が超えてないか確認
        /// </summary>
        private void _ultraNumeric_Leave(object sender, EventArgs e)
        {
            // In the designer, only the purge time editor is wired to this handler.
            if (!(sender is CalvetixNumericEditor))
            {//ここに入ることは先ずないが一応念のため
                return;
            }
            // The call that follows refreshes the tip from the editor's current ErrorText whether
            // validation passed or failed.
            this.ValidateData();
            // エラーチップ変更
            this.SetErrorProvider(this._ultraNumericPurgeTime, this._ultraNumericPurgeTime.ErrorText);
        }

        /// <summary>
        /// 値を変更した場合、Dirtyイベントに通知する
        /// </summary>
        private void _ultraNumeric_ValueChanged(object sender, EventArgs e)
        {
            // Both the combo and the purge time editor use this handler. Either one marks the
            // control dirty, but only a combo change raises UpdateMobilePhase.
            this.FireDirtyEvent();
            // 移動相に変更が加えられた場合のみ
            if (sender == this._ultraComboMobilePhaseName && this.UpdateMobilePhase != null)
            {
                this.UpdateMobilePhase(this, new EventArgs());
            }
        }

        #endregion
    }
}
