/*
 * A user control for auto-purge settings that edits a MethodUIData object through one binding
 * source: four line combos with four purge-time editors, plus a check box and time editor for the
 * initial solvent replacement. Call the BindingData setter first. It attaches the data and hands
 * the combo tables to it, and the event handlers and UpdatePumpMode all read the stored _data
 * field afterwards. Each combo refreshes its mobile-phase icons through
 * MethodUIData.SetMobilePhaseIcon both before it drops down and whenever its text changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Infragistics.Win;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// AutoPurgeSettingsUI
    /// </summary>
    public partial class AutoPurgeSettingsUI : UserControl
    {
        #region メンバ
        /// <summary>メソッド情報</summary>
        private MethodUIData _data = null;
        /// <summary>
        /// バインディングデータ
        /// </summary>
        internal MethodUIData BindingData
        {
            // In design mode this returns early and _data stays null. Otherwise value must be
            // non-null, because the table assignments below dereference it. Rebinding the source
            // makes every bound editor show the new object's values.
            set
            {
                // デザイナ上で動作する場合は、何もしない。
                if (DesignMode) return;

                // データフィールドの保持
                this._data = value;

                // バインドデータ設定
                this._bindingSource.DataSource = this._data;

                // 1st～4thコンボ用データを公開する。
                this._data.AutopurgeTable1st = this._dataSet1st.Tables[0];
                // The 2nd to 4th tables are handed over the same way, so the data object owns
                // references to all four DataTable instances this control created.
                this._data.AutopurgeTable2nd = this._dataSet2nd.Tables[0];
                this._data.AutopurgeTable3rd = this._dataSet3rd.Tables[0];
                this._data.AutopurgeTable4th = this._dataSet4th.Tables[0];
            }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ（デザイナ用）
        /// </summary>
        public AutoPurgeSettingsUI()
        {
            // Builds the controls and their bindings. The replace-time check box starts checked
            // here until a bound value arrives.
            InitializeComponent();
        }

        #endregion

        #region パブリック メソッド

        #region SetReadOnlyMode
        /// <summary>
        /// Pump用の読み取り専用への切替え
        /// </summary>
        /// <param name="readOnly">読み取り専用の場合はtrue</param>
        public void SetReadOnlyMode(bool readOnly)
        {
        }
        #endregion
        #endregion
        #region イベント

        /// <summary>
        /// コンボボックス（移動相セレクタ）のドロップダウンが開く直前
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント情報</param>
        private void Combo_BeforeDropDown(object sender, CancelEventArgs e)
        {
            // One handler serves all four combos. The "as" cast passes null if the sender is not
            // an UltraComboEditor.
            MethodUIData.SetMobilePhaseIcon(sender as Infragistics.Win.UltraWinEditors.UltraComboEditor, this._data);
        }

        #region ComboBoxのValueが変わった時のイベント

        /// <summary>
        /// 移動相コンボボックスのValueが変わった時のイベント
        /// </summary>
        /// <param name="sender">eventSource</param>
        /// <param name="e">EventArgs</param>
        private void _ultraComboMobilePhaseName_TextChanged(object sender, EventArgs e)
        {
            // The TextChanged handlers pass their own combo field directly instead of casting
            // sender.
            MethodUIData.SetMobilePhaseIcon(_ultraComboMobilePhaseName, this._data);
        }
        /// <summary>
        /// 移動相2コンボボックスのValueが変わった時のイベント
        /// </summary>
        /// <param name="sender">eventSource</param>
        /// <param name="e">EventArgs</param>
        private void ultraComboEditor1_TextChanged(object sender, EventArgs e)
        {
            // Handles the combo bound to PurgeLine2nd.
            MethodUIData.SetMobilePhaseIcon(ultraComboEditor1, this._data);
        }

        /// <summary>
        /// 移動相3コンボボックスのValueが変わった時のイベント
        /// </summary>
        /// <param name="sender">eventSource</param>
        /// <param name="e">EventArgs</param>
        private void ultraComboEditor2_TextChanged(object sender, EventArgs e)
        {
            // Handles the combo bound to PurgeLine3rd.
            MethodUIData.SetMobilePhaseIcon(ultraComboEditor2, this._data);
        }

        /// <summary>
        /// 移動相4コンボボックスのValueが変わった時のイベント
        /// </summary>
        /// <param name="sender">eventSource</param>
        /// <param name="e">EventArgs</param>
        private void ultraComboEditor3_TextChanged(object sender, EventArgs e)
        {
            // Handles the combo bound to PurgeLine4th.
            MethodUIData.SetMobilePhaseIcon(ultraComboEditor3, this._data);
        }
        #endregion

        /// <summary>
        /// 初溶媒置換時間指定ON/OFFチェック.
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void _ultraCheckInitConc_CheckedChanged(object sender, EventArgs e)
        {
            // The replace-time editor is enabled only while the box is checked. The box's Checked
            // state writes InitConcReplacement on each change because its binding uses
            // OnPropertyChanged.
            this._ultraNumericReplaceTime.Enabled = this._ultraCheckInitConc.Checked;
        }
        #endregion

        #region update system configuration
        /// <summary>
        /// 送液Modeによって動作を変更
        /// </summary>
        internal void UpdatePumpMode()
        {
            // Requires BindingData to have been set, since _data is dereferenced. The replacement
            // panel shows only when IsGradient is true.
            this._ultraPanelInitConcReplacement.Visible = this._data.IsGradient;
        }
        #endregion

        #region AutoPurgeData i/o

        /// <summary>オートパージ設定情報</summary>
        public class AutoPurgeData
        {
            /// <summary>パージライン</summary>
            public int[] PurgeLine { get; set; }
            /// <summary>パージ時間</summary>
            public int[] PurgeTime { get; set; }
            /// <summary>初溶媒置換時間指定</summary>
            public bool InitConc { get; set; }
            /// <summary>初溶媒置換時間</summary>
            public int InitConcReplacementTime { get; set; }
            /// <summary>コンストラクタ</summary>
            public AutoPurgeData()
            {
                // Both arrays always hold four slots. Index 0 to 3 corresponds to the 1st to 4th
                // purge entries.
                this.PurgeLine = new int[4];
                this.PurgeTime = new int[4];
            }
        }
        #endregion
    }
}
