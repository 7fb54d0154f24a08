/*
 * Lets the user give a sampling rate either as a frequency or as a time. Two combo boxes hold the
 * same item keys and are kept in step, and a two-option selector decides which of them can be
 * edited. A BindingSource binds the option selector's Value to SamplingRateSelectMode and the Hz
 * combo's Value to SamplingRate, and both push changes back as soon as the value changes. The Sec
 * combo has no binding of its own; it reaches the data only through the Hz combo, because each
 * combo's ValueChanged copies its value to the other. UpdateUI sets the read-only state of both
 * combos, checking IsReadOnly first and the checked option second.
 */
using System;
using System.Collections.Generic;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;

namespace Calvetix.LCDriver.LC2030.IntegratedBaseUI
{
    /// <summary>
    /// 分析条件の「サンプリングレート」の選択UIを実装します。
    /// </summary>
    public partial class SamplingRateUI : System.Windows.Forms.UserControl
    {
        #region メンバ変数
        /// <summary>
        /// Kept so SetComboItems can read SamplingRate; it stays null until BindingData receives a
        /// non-null value.
        /// </summary>
        private BindingDataAcquisitionData _data;
        private bool _isReadonly;
        #endregion

        #region プロパティ
        /// <summary>
        /// 「分析条件」を表すデータを設定します。
        /// </summary>
        public BindingDataAcquisitionData BindingData {
            // Only a setter exists. Null values and design-time assignments are ignored, so the
            // previously bound object, or the designer's type-only DataSource, stays in place.
            set {
                if((DesignMode == true) || (value == null)) {
                    return;
                }
                this._data = value;
                // Replacing DataSource rebinds the option selector and the Hz combo to this
                // object's SamplingRateSelectMode and SamplingRate.
                this._bindingSource.DataSource = this._data;
            }
        }

        /// <summary>
        /// 「分析条件」の表示状態(読取り専用)を取得または設定します。
        /// </summary>
        public bool IsReadOnly {
            get { return this._isReadonly; }
            // UpdateUI reruns right away so the new read-only state applies to both combos.
            set {
                this._isReadonly = value;
                UpdateUI();
            }
        }

        /// <summary>
        /// 現在選択されているオプション番号を取得または設定します。
        /// </summary>
        public int Mode {
            get { return this._ultraOptionSamplingRate.CheckedIndex; }
            set {
                // Index 0 makes the Hz combo editable and index 1 the Sec combo, as applied by the
                // UpdateUI call that follows. Any other index, such as -1, leaves both combos
                // editable.
                this._ultraOptionSamplingRate.CheckedIndex = value;
                UpdateUI();
            }
        }

        /// <summary>
        /// 現在選択されているオプションの内容を取得または設定します。
        /// </summary>
        public object Value {
            // Reads come from the Hz combo only. The setter writes both combos directly, so they
            // match even before the ValueChanged handlers run.
            get { return this._ultraComboHz.Value; }
            set {
                this._ultraComboHz.Value = value;
                this._ultraComboSec.Value = value;
            }
        }
        #endregion

        #region IF関数
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public SamplingRateUI() {
            // InitializeComponent has to run first because it creates the option set that the
            // following Mode = 0 writes to.
            InitializeComponent();

            // 初期状態をHzの入力とします。
            this.Mode = 0; 
        }

        /// <summary>
        /// 「サンプリングレート」で選択するデータの設定
        /// </summary>
        /// <param name="items">「サンプリングレート」で選択するデータのリスト</param>
        public void SetComboItems(List<SamplingRateItem> items) {

            // Both lists are cleared and rebuilt from the same items, each entry keyed by
            // DataValue. One key therefore maps to one frequency text and one time text, and this
            // shared key is what the ValueChanged handlers rely on to keep the pair aligned.
            this._ultraComboHz.Items.Clear();
            this._ultraComboSec.Items.Clear();
            foreach (SamplingRateItem item in items) {
                this._ultraComboHz.Items.Add(item.DataValue, item.HzText);
                this._ultraComboSec.Items.Add(item.DataValue, item.TimeText);
            }

            // With no bound data, or no SamplingRate, the first item is selected as a placeholder;
            // otherwise the bound rate is selected.
            if ((this._data == null) ||
                (this._data.SamplingRate == null)) {
                // ダミー用
                this._ultraComboHz.SelectedIndex = 0;
            } else {
                // 画面に表示する値がnullの場合、画面初期時にInvalidOperationExceptionが発生するため、
                // nullチェックを追加
                if (this._data.SamplingRate != null)
                {
                    // Setting the Hz combo also moves the Sec combo through
                    // _ultraComboHz_ValueChanged.
                    this._ultraComboHz.Value = this._data.SamplingRate;
                }
            }
        }
        #endregion

        #region イベント通知
        /// <summary>
        /// Sender： [コンボボックス]Hz列
        /// Event： [ValueChanged]:
        /// 
        /// Hz列の表示位置に対応するSec列の値を選択します。
        /// </summary>
        /// <param name="sender">
        /// sender引数は、イベントを発生したオブジェクトを参照します。
        /// </param>
        /// <param name="e">
        /// e引数の型は常にEventArgsです。  
        /// </param>
        private void _ultraComboHz_ValueChanged(object sender, System.EventArgs e) {
            // The DataValue is copied, not the text. For example, picking the Hz item whose
            // DataValue is 5 selects the Sec item whose DataValue is 5.
            this._ultraComboSec.Value = this._ultraComboHz.Value;
        }

        /// <summary>
        /// Sender： [コンボボックス]Sec列
        /// Event： [ValueChanged]: 
        /// 
        /// Sec列の表示位置に対応するHz列の値を選択します。
        /// </summary>
        /// <param name="sender">
        /// sender引数は、イベントを発生したオブジェクトを参照します。
        /// </param>
        /// <param name="e">
        /// e引数の型は常にEventArgsです。  
        /// </param>
        private void _ultraComboSec_ValueChanged(object sender, System.EventArgs e) {
            // A time chosen in the Sec combo reaches SamplingRate only through this copy into the
            // Hz combo, because the Hz combo is the bound one.
            this._ultraComboHz.Value = this._ultraComboSec.Value;
        }

        /// <summary>
        /// Sender： [コンボボックス]サンプリングレートモード
        /// Event：  [ValueChanged]:
        /// 
        /// サンプリングレートモードの値が変更されたら、画面表示を更新します。
        /// </summary>
        /// <param name="sender">
        /// sender引数は、イベントを発生したオブジェクトを参照します。
        /// </param>
        /// <param name="e">
        /// e引数の型は常にEventArgsです。  
        /// </param>
        private void _ultraOptionSamplingRate_ValueChanged(object sender, System.EventArgs e) {
            // Runs whether the mode was changed by the user or through the binding, so the
            // editable combo always follows the selected option.
            UpdateUI();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 画面を更新します。
        /// </summary>
        private void UpdateUI() {
            
            // Read-only mode overrides the option selector and locks both combos, whichever option
            // is checked.
            if(this._isReadonly) {
                this._ultraComboHz.ReadOnly = this._isReadonly;
                this._ultraComboSec.ReadOnly = this._isReadonly;
                return;
            }

            // CheckedIndex 1 locks Hz and 0 locks Sec, so exactly one combo is editable in those
            // two cases.
            this._ultraComboHz.ReadOnly = (this._ultraOptionSamplingRate.CheckedIndex == 1);
            this._ultraComboSec.ReadOnly = (this._ultraOptionSamplingRate.CheckedIndex == 0);
        }
        #endregion

        /// <summary>
        /// "SamplingRateUI"に表示する文言
        /// </summary>
        public class SamplingRateItem
        {
            /// <summary>
            /// プルダウンから選択する時の値
            /// </summary>
            public Object DataValue { get; set; }

            /// <summary>
            /// "数値"で表示される時の文言
            /// </summary>
            public string HzText { get; set; }

            /// <summary>
            /// "時間"で表示される時の文言
            /// </summary>
            public string TimeText { get; set; }
        }
    }
}
