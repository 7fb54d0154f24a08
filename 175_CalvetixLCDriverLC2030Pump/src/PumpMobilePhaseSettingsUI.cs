/*
 * Shows one pump mobile phase's name and compressibility value and binds both to a MethodUIData
 * object through a BindingSource. The label text and the bound property names are built from the
 * phase letter, the sub-phase flag and the solenoid valve flag. Only the HasSolenoidValve setter
 * rebuilds the bindings, so they use the letter and sub-phase in effect at that moment; later
 * changes to those two update only the label. Clicking either editor's button opens a name or
 * compressibility popup in one shared popup container. When the popup closes, its result is copied
 * back and the compressibility type is stored in the MethodUIData field picked by MobilePhase.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// 溶媒設定モジュール
    /// </summary>
    [SuppressMessage("Microsoft.Compatibility", "CA1416:プラットフォーム互換性の検証", Justification = "動作に問題がないため、警告を抑止")]
    public class PumpMobilePhaseSettingsUI : UserControl
    {
        #region 列挙体定義
        /// <summary>
        /// 移動相の種類
        /// </summary>
        public enum EnumMobilePhaseType
        {
            /// <summary>
            /// The member name is formatted straight into the label and binding names, so C gives
            /// "C:" or "C-1:" and properties such as "MobilePhaseC1".
            /// </summary>
            A,///< A
            B,///< B
            C,///< C
            D,///< D
        }
        #endregion

        #region プロパティ定義
        /// <summary>
        /// SolenoidValveの有無を取得または設定する
        /// </summary>
        internal bool HasSolenoidValve
        {
            get => _hasSolenoidValve;
            set
            {
                // The field is set before the update so the new valve state picks the names being
                // bound.
                _hasSolenoidValve = value;
                // Passes true, so this setter is the one place in this control that clears and
                // re-creates the data bindings.
                UpdateMobilePhaseName(true);
            }
        }
        #endregion

        #region フィールド定義
        /// <summary>
        /// Null until BindingData is set; the compressibility popup and the close handler both use
        /// it.
        /// </summary>
        private MethodUIData _data;
        /// <summary>
        /// Only stops the popups from opening; both editors are already ReadOnly, so the popups are
        /// the only way to edit from this control.
        /// </summary>
        private bool _readonly;
        private EnumMobilePhaseType _mobilePhaseType;
        private bool _isSubPhase;
        /// <summary>
        /// Backs VisibleCompresibilitySetting, which shows or hides the value editor and unit label
        /// together.
        /// </summary>
        private bool _visibleCompresibilitySetting;
        /// <summary>
        /// Set only from the compressibility popup's result when it closes; it is not read from the
        /// bound data.
        /// </summary>
        private double _compressibilityValue;
        private bool _hasSolenoidValve = true; //デフォルトのバルブタイプ: PumpBの設定値がロードされていない時のために設定する

        /// <summary>
        /// Owns the popup container, error provider and binding source, and is disposed with the
        /// control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelMobilePhase;
        /// <summary>
        /// Shared by both popups; its PopupControl says which popup is open or just closed.
        /// </summary>
        private Infragistics.Win.Misc.UltraPopupControlContainer _ultraPopupControlContainer;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraText;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericMobilePhase;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelUnit;
        /// <summary>
        /// Starts with typeof(MethodUIData) as its source, so bindings made before BindingData is
        /// set already resolve against that type's property names.
        /// </summary>
        private System.Windows.Forms.BindingSource _bindingSource;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PumpMobilePhaseSettingsUI()
        {
            InitializeComponent();
        }

        #endregion

        #region Utility

        /// <summary>
        /// UIの移動相名称を更新する
        /// </summary>
        /// <param name="isBinding">バインディングするかどうか</param>
        internal void UpdateMobilePhaseName(bool isBinding = false)
        {
            // Example with valve: B as a sub-phase gives "B-2:", "MobilePhaseB2" and
            // "CompressB2_Value"; without a valve B gives "B:", "MobilePhaseB1" and
            // "CompressB1_Value".
            string labelName = string.Empty;//ラベル名
            string mpName = string.Empty;//移動相の転送名
            string compressName = string.Empty;//移動相のパラメータ名

            //ポンプユニットにソレノイドバルブが付いていない場合
            if (_hasSolenoidValve == false)
            {
                // Without a solenoid valve there is no sub-phase, so the slot-1 properties are
                // used even when _isSubPhase is true.
                labelName = string.Format("{0}:", _mobilePhaseType);
                mpName = string.Format("MobilePhase{0}1", _mobilePhaseType);
                compressName = string.Format("Compress{0}1_Value", _mobilePhaseType);
            }
            //ポンプユニットにソレノイドバルブが付いている場合
            else
            {
                if (_isSubPhase == false)
                {
                    labelName = string.Format("{0}-1:", _mobilePhaseType);
                    mpName = string.Format("MobilePhase{0}1", _mobilePhaseType);
                    compressName = string.Format("Compress{0}1_Value", _mobilePhaseType);
                }
                else
                {
                    labelName = string.Format("{0}-2:", _mobilePhaseType);
                    mpName = string.Format("MobilePhase{0}2", _mobilePhaseType);
                    compressName = string.Format("Compress{0}2_Value", _mobilePhaseType);
                }
            }

            // The label is set even in design mode; only the binding step is skipped there.
            _ultraLabelMobilePhase.Text = labelName;

            if (this.DesignMode)
            {
                return;
            }

            //バインディングを行う
            if (isBinding)
            {
                // Existing bindings are cleared first, because WinForms rejects a second binding
                // on the same "Text" property.
                _ultraText.DataBindings.Clear();
                _ultraNumericMobilePhase.DataBindings.Clear();

                // OnPropertyChanged writes each text change back to the data right away, not only
                // on validation.
                _ultraText.DataBindings.Add(new Binding("Text", _bindingSource, mpName, true, DataSourceUpdateMode.OnPropertyChanged));
                // The format string "N2" shows the value with two decimals, for example 0.5 as
                // "0.50".
                _ultraNumericMobilePhase.DataBindings.Add(new Binding("Text", _bindingSource, compressName, true, DataSourceUpdateMode.OnPropertyChanged, null, "N2"));
            }
        }

        /// <summary>
        /// 読み取り専用モードを設定する
        /// </summary>
        /// <param name="isReadonly">読み取り専用かどうか</param>
        internal void SetReadonlyMode(bool isReadonly)
        {
            _readonly = isReadonly;
        }

        #endregion

        #region UltraText(MobilePhase)

        /// <summary>
        /// UltraText ボタンクリック時イベント
        /// </summary>
        private void MobilePhaseName_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            //Read Onlyならやらない
            if (_readonly == true)
            {
                return;
            }

            //ポップアップが表示されている時は閉じる
            if (_ultraPopupControlContainer.IsDisplayed == true)
            {
                _ultraPopupControlContainer.Close();
            }

            // The popup starts from the name currently shown in the text editor.
            var control = new Calvetix.LCDriver.LC2030.IntegratedBaseUI.NameSettingPopUpUI(Properties.Resources.NameSettingPopUpUI_MobilePhaseName);
            control.NameLabel = _ultraText.Text;

            if (control != null)
            {
                // Parenting to this control lets the popup be styled and placed in the same form.
                control.Parent = this;
                Calvetix.LCDriver.LCBaseUI.AppStyleProcedure.SetStyle(control);
            }
            // A new popup instance is created on every click, and the close handler disposes it.
            _ultraPopupControlContainer.PopupControl = control;
            _ultraPopupControlContainer.Show();

        }
        #endregion

        #region UltraNumericMobilePhase(CompressMobilePhase)

        /// <summary>
        /// UltraNumericMobilePhase ポップアップ表示
        /// </summary>
        private void MobilePhase_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            //Read Onlyならやらない
            if (_readonly == true)
            {
                return;
            }

            //ポップアップが表示されている時は閉じる
            if (_ultraPopupControlContainer.IsDisplayed == true) { _ultraPopupControlContainer.Close(); }

            // The popup starts from the bound data, the value now shown and the current
            // compression type.
            var control = new CompressibilityPopUpUI()
            {
                BindingData = _data,
                CompressibilityValue = (double)_ultraNumericMobilePhase.Value,
                CompressibilityType = this.CompressibilityType
            };
            if (control != null)
            {
                control.Parent = this;
                Calvetix.LCDriver.LCBaseUI.AppStyleProcedure.SetStyle(control);
            }
            _ultraPopupControlContainer.PopupControl = control;
            _ultraPopupControlContainer.Show();

        }
        #endregion

        #region UltraPopupControlContainer

        /// <summary>
        /// ポップアップ表示時のイベント
        /// </summary>
        private void _ultraPopupControlContainer_Opened(object sender, EventArgs e)
        {
            // Only the container raises this event, so sender is that container.
            Infragistics.Win.Misc.UltraPopupControlContainer pop = sender as Infragistics.Win.Misc.UltraPopupControlContainer;
            if (pop != null)
            {
                // Focus moves to the popup so keyboard input reaches it without an extra click.
                if (pop.PopupControl.ContainsFocus == false)
                {
                    pop.PopupControl.Focus();
                }
            }
        }

        /// <summary>
        /// ポップアップ閉じる時のイベント
        /// </summary>
        private void _ultraPopupControlContainer_Closed(object sender, EventArgs e)
        {
            // The popup's runtime type tells which editor opened it, since both share one
            // container.
            if (_ultraPopupControlContainer.PopupControl is IntegratedBaseUI.NameSettingPopUpUI)
            {
                //////////////////////////////////////////////////////////////////////////////////////////////////
                //MobilePhaseの場合
                //////////////////////////////////////////////////////////////////////////////////////////////////
                IntegratedBaseUI.NameSettingPopUpUI nameSettingControl = _ultraPopupControlContainer.PopupControl as IntegratedBaseUI.NameSettingPopUpUI;
                this.MobilePhaseName = nameSettingControl.NameLabel;
            }
            else if (_ultraPopupControlContainer.PopupControl is CompressibilityPopUpUI)
            {
                //////////////////////////////////////////////////////////////////////////////////////////////////
                //CompressMobilePhaseの場合
                //////////////////////////////////////////////////////////////////////////////////////////////////
                CompressibilityPopUpUI compressbilityPopUiControl = _ultraPopupControlContainer.PopupControl as CompressibilityPopUpUI;
                // Both the shown editor value and the CompressibilityValue property get the
                // popup's result.
                this._ultraNumericMobilePhase.Value = compressbilityPopUiControl.CompressibilityValue;
                this.CompressibilityValue = compressbilityPopUiControl.CompressibilityValue;
                this.CompressibilityType = compressbilityPopUiControl.CompressibilityType;
            }

            //先にmodelに反映するイベントを飛ばした後にしないと　正しく処理できない
            switch (this.MobilePhase)
            {
                // MobilePhase picks which of the eight CompressXn_Type fields gets the type; any
                // other value writes nothing. This also runs after a name edit, writing back the
                // unchanged type.
                case MethodUIData.EnumMobilePhase.A1:
                    _data.CompressA1_Type = this.CompressibilityType;
                    break;
                case MethodUIData.EnumMobilePhase.A2:
                    _data.CompressA2_Type = this.CompressibilityType;
                    break;
                case MethodUIData.EnumMobilePhase.B1:
                    _data.CompressB1_Type = this.CompressibilityType;
                    break;
                case MethodUIData.EnumMobilePhase.B2:
                    _data.CompressB2_Type = this.CompressibilityType;
                    break;
                case MethodUIData.EnumMobilePhase.C1:
                    _data.CompressC1_Type = this.CompressibilityType;
                    break;
                case MethodUIData.EnumMobilePhase.C2:
                    _data.CompressC2_Type = this.CompressibilityType;
                    break;
                case MethodUIData.EnumMobilePhase.D1:
                    _data.CompressD1_Type = this.CompressibilityType;
                    break;
                case MethodUIData.EnumMobilePhase.D2:
                    _data.CompressD2_Type = this.CompressibilityType;
                    break;
                default:
                    break;
            }
            // The popup is disposed and detached so the next button click starts from a fresh
            // instance.
            _ultraPopupControlContainer.PopupControl.Dispose();
            _ultraPopupControlContainer.PopupControl = null;
        }
        #endregion

        #region 移動相名称

        /// <summary>
        /// バインディングデータを取得または設定する
        /// </summary>
        public MethodUIData BindingData
        {
            get => this._data;
            set
            {
                // At design time the data is ignored, so the binding source keeps its type-only
                // source.
                if (this.DesignMode == true) return;
                this._data = value;
                // Swapping in the instance makes the existing bindings read and write this
                // object's properties.
                _bindingSource.DataSource = this._data;
            }
        }

        /// <summary>
        /// 移動相の種類を取得または設定する
        /// </summary>
        public EnumMobilePhaseType MobilePhaseType
        {
            get { return _mobilePhaseType; }

            //2ポンプで設定。この種類によってAB/CD/ABCD/ABCDの設定値が変わる。リスナー取得時に設定する。(ポンプAで使用する場合、常にAB)
            set
            {
                _mobilePhaseType = value;
                // Called without binding, so only the label changes; the bindings keep their
                // earlier property names.
                UpdateMobilePhaseName();
            }
        }

        /// <summary>
        /// 移動相を取得または設定する
        /// </summary>
        public MethodUIData.EnumMobilePhase MobilePhase { get; set; }

        /// <summary>
        /// 移動相のサブ相であるかどうかを取得または設定する
        /// </summary>
        public bool IsSubPhase { get { return _isSubPhase; } set { _isSubPhase = value; UpdateMobilePhaseName(); } }

        /// <summary>
        /// 移動相の名前を取得または設定する
        /// </summary>
        [Bindable(true, BindingDirection.TwoWay)]
        public string MobilePhaseName
        {
            // No field backs the name; it is whatever the bound text editor or the name popup last
            // set.
            get { return this._ultraText.Text; }
            set { this._ultraText.Text = value; }
        }

        /// <summary>
        /// 圧縮率補正計算方法を保持する
        /// </summary>
        public MethodData.EnumCompressibilityComposition CompressibilityType { get; set; }

        /// <summary>
        /// 圧縮率を取得または設定する
        /// </summary>
        public double CompressibilityValue { get { return _compressibilityValue; } set { _compressibilityValue = value; } }

        /// <summary>
        /// 圧縮率の設定を表示するか
        /// </summary>
        public bool VisibleCompresibilitySetting
        {
            get
            {
                return _visibleCompresibilitySetting;
            }
            set
            {
                _visibleCompresibilitySetting = value;
                // The editor and its unit label are hidden or shown as a pair.
                this._ultraNumericMobilePhase.Visible = _visibleCompresibilitySetting;
                this._ultraLabelUnit.Visible = _visibleCompresibilitySetting;
            }
        }

        #endregion

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the popup container, error provider and
            // binding source added to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PumpMobilePhaseSettingsUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton("Edit");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton2 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            this._ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelMobilePhase = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPopupControlContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this._ultraText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraNumericMobilePhase = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            ((System.ComponentModel.ISupportInitialize)(this._ultraText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMobilePhase)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelUnit
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelUnit.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelUnit, "_ultraLabelUnit");
            this._ultraLabelUnit.Name = "_ultraLabelUnit";
            // 
            // _ultraLabelMobilePhase
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelMobilePhase.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelMobilePhase, "_ultraLabelMobilePhase");
            this._ultraLabelMobilePhase.Name = "_ultraLabelMobilePhase";
            // 
            // _ultraPopupControlContainer
            // 
            this._ultraPopupControlContainer.Opened += new System.EventHandler(this._ultraPopupControlContainer_Opened);
            this._ultraPopupControlContainer.Closed += new System.EventHandler(this._ultraPopupControlContainer_Closed);
            // 
            // _ultraText
            // 
            dropDownEditorButton1.Key = "Edit";
            this._ultraText.ButtonsRight.Add(dropDownEditorButton1);
            resources.ApplyResources(this._ultraText, "_ultraText");
            this._ultraText.Name = "_ultraText";
            this._ultraText.ReadOnly = true;
            this._ultraText.ShowOverflowIndicator = true;
            this._ultraText.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.MobilePhaseName_EditorButtonClick);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            this._errorProvider.DataSource = this._bindingSource;
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(MethodUIData);
            // 
            // _ultraNumericMobilePhase
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraNumericMobilePhase.Appearance = appearance3;
            this._ultraNumericMobilePhase.ButtonsRight.Add(dropDownEditorButton2);
            this._ultraNumericMobilePhase.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericMobilePhase, "_ultraNumericMobilePhase");
            this._ultraNumericMobilePhase.MaskInput = "n.nn";
            this._ultraNumericMobilePhase.MaxLength = 15;
            this._ultraNumericMobilePhase.MaxValue = null;
            this._ultraNumericMobilePhase.MinValue = null;
            this._ultraNumericMobilePhase.Name = "_ultraNumericMobilePhase";
            this._ultraNumericMobilePhase.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericMobilePhase.PromptChar = ' ';
            this._ultraNumericMobilePhase.ReadOnly = true;
            this._ultraNumericMobilePhase.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this._ultraNumericMobilePhase.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.MobilePhase_EditorButtonClick);
            // 
            // PumpMobilePhaseSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraText);
            this.Controls.Add(this._ultraNumericMobilePhase);
            this.Controls.Add(this._ultraLabelUnit);
            this.Controls.Add(this._ultraLabelMobilePhase);
            this.Name = "PumpMobilePhaseSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMobilePhase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
