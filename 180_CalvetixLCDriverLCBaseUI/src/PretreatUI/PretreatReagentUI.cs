/*
 * Edits pretreatment reagent settings by binding the designer's controls, through _bindingSource,
 * to a PretreatReagentUIData object that holds the values, the dirty state, validation and
 * read-only state. UpdateUI loads a PretreatmentReagentData into that object and validates it, and
 * GetData reads the edited values back out. The Apply button raises DirtyEvent, then hands the
 * data to ProgramUI.SetReagentData when a ProgramUI is set and validation passes. Assigning the
 * PretreatReagentUIData property swaps the data object, rebinds the controls and sets the Apply
 * button's visibility.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Calvetix.LCDriver.CommonData;
using static Calvetix.LCDriver.CommonData.PretreatData;
using Calvetix.LCDriver.LCBaseUI.Properties;
using Calvetix.LCDriver.LCBaseUI.UIData;

using UserControl = System.Windows.Forms.UserControl;
namespace Calvetix.LCDriver.LCBaseUI.PretreatUI
{
    /// <summary>
    /// プレトリ画面　試薬情報UI　UIクラス
    /// </summary>
    public partial class PretreatReagentUI : UserControl
    {
        /// <summary>変更時発生イベント</summary>
        public event CommonEvent.DirtyEventHandler DirtyEvent;

        /// <summary>変更有無</summary>
        public bool IsDirty
        {
            get { return _uiData.IsDirty(); }
        }

        /// <summary>UIに表示されるデータ</summary>
        private PretreatReagentUIData _uiData = new PretreatReagentUIData();

        /// <summary>
        /// プレトリ画面_試薬情報
        /// </summary>
        public PretreatReagentUI()
        {
            // InitializeComponent must run first because CreateSourceVialCombo fills the combo it
            // creates.
            InitializeComponent();
            CreateSourceVialCombo();
            // Assigning through the property rather than the field binds _bindingSource to the
            // object and sets the Apply button's visibility.
            PretreatReagentUIData = _uiData;
        }

        /// <summary>
        /// 試薬溶媒溶媒ｺﾝﾎﾞ作成
        /// </summary>
        private void CreateSourceVialCombo()
        {
            // Clearing first keeps a repeated call from adding duplicate entries; each item's data
            // value is the enum, which the combo's Value binding writes to SourceVial.
            _ultraComboSourceVial.Items.Clear();
            _ultraComboSourceVial.Items.Add(EnumSourceVialMode.Auto, Resources.SourceVial_AutoSettings);
            _ultraComboSourceVial.Items.Add(EnumSourceVialMode.SpecifyVial, Resources.SourceVial_SpecifyVial);
        }

        /// <summary>
        /// 試薬情報の適用先となるプレトリプログラムUI
        /// </summary>
        public PretreatProgramUI ProgramUI { get; set; }

        /// <summary>
        /// プレトリ試薬情報データを設定する
        /// </summary>
        /// <param name="data">設定するプレトリ試薬情報データ</param>
        internal void UpdateUI(PretreatmentReagentData data)
        {
            // A null input resets the display to a default-constructed data object instead of
            // failing.
            if (data == null)
            {
                data = new PretreatmentReagentData();
            }

            this._uiData.Set(data);

            // The loaded values are checked at once; the returned result is ignored here.
            ValidateData();
        }

        /// <summary>
        /// プレトリ試薬情報データを取得する
        /// </summary>
        /// <param name="data">画面に表示されているプレトリ試薬情報データ</param>
        internal void GetData(out PretreatmentReagentData data)
        {
            data = _uiData.GetData();
        }

        /// <summary>
        /// プレトリ試薬情報データの入力チェック
        /// </summary>
        /// <returns>true:成功</returns>
        internal bool ValidateData()
        {
            return _uiData.Validate();
        }

        /// <summary>
        /// 表示データの参照切替
        /// </summary>
        /// <param name="readOnly">true:参照モード</param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            _uiData.SetReadOnly(readOnly);
        }

        /// <summary>
        /// 変更時発生イベント呼び出し
        /// </summary>
        private void FireDirtyEvent()
        {
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        /// <summary>
        /// 適用ボタン押下時処理
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing 
        /// the event data.</param>
        private void _ultraButtonApply_Click(object sender, EventArgs e)
        {
            // The dirty event fires on every click, even when no program UI is set or validation
            // fails.
            this.FireDirtyEvent();
            // Validation only runs when a ProgramUI exists, because of the short-circuit.
            if (ProgramUI != null && ValidateData())
            {
                PretreatmentReagentData data = null;
                GetData(out data);
                ProgramUI.SetReagentData(data);
            }
        }

        /// <summary>
        /// 表示データ設定イベント
        /// </summary>
        private void OnSetUIData()
        {
            _ultraButtonApply.Visible = _uiData.ProgramEnabled;
        }

        /// <summary>
        /// UIに表示されるデータ
        /// </summary>
        public PretreatReagentUIData PretreatReagentUIData
        {
            get
            {
                return _uiData;
            }
            set
            {
                // A null assignment is ignored, so _uiData keeps its previous object and never
                // becomes null.
                if (value == null)
                {
                    return;
                }

                _uiData = value;
                // Rebinding points every bound control, and the error provider, at the new object.
                _bindingSource.DataSource = _uiData;
                // Visibility follows ProgramEnabled as it stands at this assignment.
                OnSetUIData();
            }
        }
    }
}
