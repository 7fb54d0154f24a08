/*
 * A user control for editing automatic dilution settings, where each editor is bound through the
 * designer's binding source to one PretreatDilutionUIData object. The constructor fills the
 * source-vial combo with two fixed modes. Assigning PretreatDilutionUIData rebinds every editor to
 * the new object. It then refreshes the apply button and the diluent-vial combo from that object.
 * IsDirty asks whichever data object is current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI.Properties;
using Calvetix.LCDriver.LCBaseUI.UIData;

namespace Calvetix.LCDriver.LCBaseUI.PretreatUI
{
    /// <summary>
    /// 自動希釈設定UI
    /// </summary>
    public partial class PretreatDilutionUI : UserControl
    {
        // インジェクションプログラムUI
        public PretreatProgramUI ProgramUI { get; set; }

        /// <summary>
        /// 自動希釈設定UIデータ
        /// </summary>
        public PretreatDilutionUIData PretreatDilutionUIData
        {
            // The property is write-only. A null value is ignored, so the previous data object and
            // its bindings stay in place.
            set
            {
                if (value == null)
                    return;

                // The field is stored before rebinding and before OnSetUIData, because OnSetUIData
                // reads the new object through _uiData.
                _uiData = value;
                this._bindingSource.DataSource = this._uiData;

                OnSetUIData();
            }
        }
        /// <summary>
        /// ラック設定情報
        /// </summary>
        List<IRackSettings> _rackSettingsList = new List<IRackSettings>();
        /// <summary>
        /// UIデータ
        /// </summary>
        private PretreatDilutionUIData _uiData = new PretreatDilutionUIData();


        #region コンストラクタ ///

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PretreatDilutionUI()
        {
            // This must run first, because it creates the combo editor that CreateSourceVialCombo
            // fills.
            this.InitializeComponent();

            // 設定コンボ生成
            CreateSourceVialCombo();
        }

        #endregion

        #region 内部メソッド ///
        /// <summary>
        /// 設定コンボアイテム生成
        /// </summary>
        private void CreateSourceVialCombo()
        {
            // Items are cleared first, so this could be called again without repeating entries.
            // Auto is then selected as the starting value.
            this._ultraComboSourceVial.Items.Clear();
            this._ultraComboSourceVial.Items.Add(PretreatData.EnumSourceVialMode.Auto, Resources.SourceVial_AutoSettings);
            this._ultraComboSourceVial.Items.Add(PretreatData.EnumSourceVialMode.SpecifyVial, Resources.SourceVial_SpecifyVial);
            this._ultraComboSourceVial.Value = PretreatData.EnumSourceVialMode.Auto;
        }

        /// <summary>
        /// 設定コンボアイテム生成
        /// </summary>
        /// <param name="modeList">対応リストモード</param>
        private void CreateDiluentVialCombo(List<PretreatData.EnumDiluentVialMode> modeList)
        {
            // A null list or a list with fewer than two modes hides the combo and leaves its old
            // items untouched. For example, [R0] hides it, while [R0, SpecifyVial] shows it with
            // two items.
            if (modeList == null || modeList.Count < 2)
            {
                // 選択肢が2つ未満の場合は、ComboBoxを非表示
                this._ultraComboDiluentVial.Visible = false;

                return;
            }
            else
            {   // 選択肢が複数ある場合は、ComboBoxを表示
                this._ultraComboDiluentVial.Visible = true;
            }

            // Items are rebuilt in list order. Any mode other than R0, R1, R2 or SpecifyVial adds
            // no item.
            this._ultraComboDiluentVial.Items.Clear();
            foreach(PretreatData.EnumDiluentVialMode mode in modeList)
            {
                switch (mode)
                {
                    case PretreatData.EnumDiluentVialMode.R0:
                        this._ultraComboDiluentVial.Items.Add(PretreatData.EnumDiluentVialMode.R0, Resources.RinsePortLiquid_R0);
                        break;
                    case PretreatData.EnumDiluentVialMode.R1:
                        this._ultraComboDiluentVial.Items.Add(PretreatData.EnumDiluentVialMode.R1, Resources.RinsePortLiquid_R1);
                        break;
                    case PretreatData.EnumDiluentVialMode.R2:
                        this._ultraComboDiluentVial.Items.Add(PretreatData.EnumDiluentVialMode.R2, Resources.RinsePortLiquid_R2);
                        break;
                    case PretreatData.EnumDiluentVialMode.SpecifyVial:
                        this._ultraComboDiluentVial.Items.Add(PretreatData.EnumDiluentVialMode.SpecifyVial, Resources.SourceVial_SpecifyVial);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// UIデータ反映
        /// </summary>
        private void OnSetUIData()
        {
            // The apply button is shown only when the bound data has ProgramEnabled set.
            this._ultraButtonApply.Visible = this._uiData.ProgramEnabled;

            CreateDiluentVialCombo(this._uiData.DiluentVialModeList);
        }

        #endregion

        #region イベント ///

        /// <summary>
        /// 自動希釈設定の編集適用ボタンクリック時のイベント
        /// </summary>
        private void _ultraButtonApply_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region パブリック メソッド ///
        /// <summary>
        /// 設定画面の変更情報判定
        /// </summary>
        /// <returns></returns>
        public bool IsDirty()
        {
            // Before any data is assigned, this checks the empty PretreatDilutionUIData created
            // when the field was initialized.
            return _uiData.IsDirty();
        }

        #endregion
    }
}
