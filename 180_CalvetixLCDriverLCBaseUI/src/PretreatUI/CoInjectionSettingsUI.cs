using System;
using System.Windows.Forms;
using Calvetix.LCDriver.LCBaseUI.UIData;
using Calvetix.LCDriver.LCBaseUI.Properties;

namespace Calvetix.LCDriver.LCBaseUI.PretreatUI
{
    /// <summary>
    /// 共注入設定画面のクラス
    /// </summary>
    public partial class CoInjectionSettingsUI : UserControl
    {
        /// <summary>
        /// Logical connectivity of各UI determines
        /// 各UIの論理接続
        /// </summary>
        PretreatCoInjectionUIData _uiData = new PretreatCoInjectionUIData();

        #region Preparation of public variable

        /// <summary>
        /// 共注入UI data
        /// </summary>
        public PretreatCoInjectionUIData PretreatCoInjectionUIData
        {
            get { return _uiData; }
            set
            {
                _uiData = value;
                // Rebinding makes the editors, the combos and the error provider (whose DataSource
                // is this binding source) follow the new object. Until this runs, the binding
                // source holds only the type, not the default _uiData.
                _bindingSource.DataSource = _uiData;
            }
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Constructor method
        /// コンストラクタメソッド
        /// </summary>
        public CoInjectionSettingsUI()
        {
            InitializeComponent();

            // These must run after InitializeComponent, which creates the combos they fill.
            intializeInjectionTimingCombobox();
            initializeReagentVolumeCombobox();
        }

        #endregion

        #region Declaring a private method

        /// <summary>
        /// Initialize the display of the combo box for injection timing.
        /// 注入タイミング用のコンボボックスの表示を初期化する
        /// </summary>
        private void intializeInjectionTimingCombobox()
        {
            this._ultraComboInjectionTiming.Items.Clear();

            //"Before analyzing"
            this._ultraComboInjectionTiming.Items.Add(CoInjectionTiming.BeforeSample, Resources.InjectionTiming_BeforeSample);
            //"After analyzing"
            this._ultraComboInjectionTiming.Items.Add(CoInjectionTiming.AfterSample, Resources.InjectionTiming_AfterSample);
            //"Before analyzing, after analyzing"
            this._ultraComboInjectionTiming.Items.Add(CoInjectionTiming.BeforeAfterSample, Resources.InjectionTiming_BeforeAfterSample);
        }

        /// <summary>
        /// Initialization of display of combo box for reagent dispensing amount
        /// 試薬分注量用のコンボボックスの表示の初期化
        /// </summary>
        private void initializeReagentVolumeCombobox()
        {
            this._ultraComboEditorReagentVolume.Items.Clear();

            //"Use sample injection volume"
            this._ultraComboEditorReagentVolume.Items.Add(
                Resources.CoInjection_UseSampleVolume, Resources.CoInjection_UseSampleVolume);

            // The box starts on the sample-volume text so it is not blank before data is bound.
            this._ultraComboEditorReagentVolume.Text = Resources.CoInjection_UseSampleVolume;
        }

        /// <summary>
        /// Update combo box display
        /// コンボックスの表示を更新する
        /// </summary>
        private void updateReagentVolumeCombobox()
        {
            // Value is null before any selection or bound value, so the alignment stays as it was.
            // The fixed sample-volume text is left aligned; any other value, such as a typed
            // volume, is right aligned like a number.
            if (this._ultraComboEditorReagentVolume.Value == null)
            {
                return;
            }

            //Behavior such as a case based on not containing a string on the list of selection
            //選択の一覧に文字列が含まれていない場合の動作
            if (this._ultraComboEditorReagentVolume.Value.ToString() == Resources.CoInjection_UseSampleVolume)
            {
                //Left alignment
                //左寄せ
                this._ultraComboEditorReagentVolume.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;
            }
            else
            {
                //Right alignment
                //右寄せ
                this._ultraComboEditorReagentVolume.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
            }
        }
        #endregion

        #region Declaring an event

        /// <summary>
        /// Value changed event
        /// 値が変えられた場合のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraComboEditorReagentVolume_ValueChanged(object sender, EventArgs e)
        {
            //Update of to combo box display
            //コンボボックスの表示の更新を行う   
            updateReagentVolumeCombobox();
        }

        /// <summary>
        /// Validationed event
        /// 検証された場合のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraComboEditorReagentVolume_Validated(object sender, EventArgs e)
        {
            // The binding writes to the data object on validation, so this shows the text as the
            // data object now returns it. It reads _uiData directly, which matches the bound
            // object only after the property setter has run.
            this._ultraComboEditorReagentVolume.Value = this._uiData.ReagentVolumeText;
        }
        #endregion
    }
}
