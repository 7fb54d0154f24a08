/*
 * A settings page with three drop-down lists (lamp, slit width, polarity) and a UV cut filter
 * check box, kept in step with a MethodUIProcedure. The constructor fills each list from its enum,
 * with display text from MethodUIProcedure helpers, and selects the first entry. SetConfiguration
 * shows or hides the filter panel, UpdateUI copies procedure values into the controls, and GetData
 * copies them back. The designer wires every editor's change event to ultraCombo_ValueChanged,
 * which raises the base class's dirty event.
 */
using System;
using System.Windows.Forms;

using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.CommonData;


namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// PDAメソッドタブのアドバンスドページUIです。
    /// </summary>
    public partial class AdvancedUI : MethodUIChildControlBaseUI
    {
        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        public AdvancedUI()
        {
            // Windows フォーム デザイナ サポートに必要です。            
            this.InitializeComponent();

            // Show the filter panel by default; SetConfiguration later replaces this with the
            // procedure's SupportedUvCutFilter flag.
            this.IsShowUVVutFilter = true;
            // The lists must be filled after InitializeComponent, because the combo fields are
            // created there.
            this.CreateLampCombo();
            this.CreateSlitWidthCombo();
            this.CreatePoralityCombo();
        }

        /// <summary>
        /// 呼び出し元のフォームのコンフィグレーションを元に
        /// 表示パネルの設定をします。
        /// </summary>
        /// <param name="_procedure"></param>
        internal void SetConfiguration(MethodUIProcedure _procedure)
        {
            //表示/非表示設定
            this._ultraPanelUVCutFilter.Visible = _procedure.SupportedUvCutFilter;
        }

        /// <summary>
        /// 入力された情報を表示上に反映します。
        /// </summary>
        /// <param name="_procedure">入力された情報を含むデータです。</param>
        internal void UpdateUI(MethodUIProcedure _procedure)
        {
            // Each list item stores the enum value itself as its data value, so assigning the enum
            // selects the matching entry.
            this._ultraComboLamp.Value = _procedure.Lamp;
            this._ultraComboSlitWidth.Value = _procedure.SlitWidth;
            // The check box is set even when its panel is hidden; GetData ignores it in that case.
            this._ultraCheckUVCutFilter.Checked = _procedure.UseUVCutFilter;
            this._ultraComboPorality.Value = _procedure.Polarity;
        }

        /// <summary>
        /// Lampのコンボボックスを作成します。
        /// </summary>
        private void CreateLampCombo()
        {
            _ultraComboLamp.Items.Clear();

            // Enum.GetValues returns members sorted by underlying value, so the list follows that
            // order.
            Array items = Enum.GetValues(typeof(MethodData.EnumLampType));
            foreach (object item in items)
            {
                _ultraComboLamp.Items.Add(item, MethodUIProcedure.GetLampText((MethodData.EnumLampType)item));
            }

            // Start on the lowest-valued member, so Value is never empty before UpdateUI runs.
            _ultraComboLamp.SelectedIndex = 0;
        }

        /// <summary>
        /// SlitWidthのコンボボックスを作成します。
        /// </summary>
        private void CreateSlitWidthCombo()
        {
            _ultraComboSlitWidth.Items.Clear();

            Array items = Enum.GetValues(typeof(MethodData.EnumSlitWidthType));
            foreach (object item in items)
            {
                _ultraComboSlitWidth.Items.Add(item, MethodUIProcedure.GetSlitWidthText((MethodData.EnumSlitWidthType)item));
            }

            _ultraComboSlitWidth.SelectedIndex = 0;
        }

        /// <summary>
        /// Poralityのコンボボックスを作成します。
        /// </summary>
        private void CreatePoralityCombo()
        {
            _ultraComboPorality.Items.Clear();

            Array items = Enum.GetValues(typeof(MethodData.EnumPolarity));
            foreach (object item in items)
            {
                _ultraComboPorality.Items.Add(item, MethodUIProcedure.GetPolarityText((MethodData.EnumPolarity)item));
            }

            // Index 0 gives GetData a non-null Value to cast even if UpdateUI is never called.
            _ultraComboPorality.SelectedIndex = 0;
        }


        private void InitComboBox(Infragistics.Win.UltraWinEditors.UltraComboEditor comboBox, Array items, string[] displayTexts)
        {
            comboBox.Items.Clear();
            for (int i = 0; i < items.Length; i ++)
            {
                comboBox.Items.Add(items.GetValue(i), displayTexts[i]);
            }
            comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// すべてのコントロールのReadOnlyを指定します。
        /// </summary>
        /// <param name="isReadOnly">ReadOnlyに設定する場合はtrue、それ以外はfalse。</param>
        public override void SetReadOnlyMode(bool isReadOnly)
        {
            // The base class handles its own controls first; this override then locks the editors.
            base.SetReadOnlyMode(isReadOnly);

            this._ultraComboLamp.ReadOnly = isReadOnly;
 
            this._ultraComboPorality.ReadOnly = isReadOnly;

            this._ultraComboSlitWidth.ReadOnly = isReadOnly;

            // The check box is disabled rather than made read-only, so it greys out while the
            // lists stay readable.
            this._ultraCheckUVCutFilter.Enabled = !isReadOnly;
        }

        /// <summary>
        /// 入力された情報を取得します。
        /// </summary>
        /// <param name="_procedure">情報を取得するためのデータ。</param>
        /// <remarks>成功時はデータの該当データが更新されます。</remarks>
        internal void GetData(ref MethodUIProcedure _procedure)
        {
            // These casts unbox the selected data values, so each combo must hold a selection; the
            // constructor's SelectedIndex = 0 ensures one.
            _procedure.Lamp = (MethodData.EnumLampType)this._ultraComboLamp.Value;
            _procedure.SlitWidth = (MethodData.EnumSlitWidthType)this._ultraComboSlitWidth.Value;
            _procedure.Polarity = (MethodData.EnumPolarity)this._ultraComboPorality.Value;

            //UI上にUV Cut filterがあったらUVCustFilter設定値をUIの値に更新。無かったらfalseを設定。
            if (_procedure.SupportedUvCutFilter)
            {
                _procedure.UseUVCutFilter = this._ultraCheckUVCutFilter.Checked;
            }
            else
            {
                _procedure.UseUVCutFilter = false;
            }
        }


        /// <summary>
        /// 入力された情報の妥当性を評価します。
        /// </summary>
        /// <returns>入力された情報に問題がない場合はtrue、それ以外はfalse。</returns>
        internal bool ValidateData()
        {
            return true;
        }


        /// <summary>
        /// コンボボックスの値が変更された際のイベントハンドラ
        /// </summary>
        /// <param name="sender">sender。</param>
        /// <param name="e">e。</param>
        private void ultraCombo_ValueChanged(object sender, EventArgs e)
        {
            // All four editors share this handler, so any selection or check change marks the page
            // dirty.
            base.FireDirtyEvent();
        }
    }
}
