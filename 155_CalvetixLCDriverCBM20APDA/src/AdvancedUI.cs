/*
 * Drives an advanced-settings panel of lamp, slit width and polarity combos plus a UV cut filter
 * checkbox, all bound to a MethodUIProcedure. The constructor fills the lamp list (Off and D2
 * only) and the polarity list. SetConfiguration rebuilds the lamp and slit width lists for a given
 * procedure and shows or hides the UV filter panel. UpdateUI pushes the procedure's values into
 * the controls and keeps the procedure as _procedureRef, and GetData copies the shown values back.
 * Any control change marks the panel dirty. A lamp change, once a reference is held, recalculates
 * wavelength ranges and raises LampTypeChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Infragistics.Win;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// 詳細設定のユーザーコントロールクラスです
    /// </summary>
    public partial class AdvancedUI : MethodUIChildControlBaseUI
    {
        #region Private Field
        /// <summary> UpdateUIの引数で受け取ったMethodUIProcedureオブジェクトを保持しておくオブジェクト </summary>
        private MethodUIProcedure _procedureRef = null;
        #endregion

        #region Public Events
        /// <summary>
        /// ランプ指定が変更された際に発生するイベントです
        /// </summary>
        public event EventHandler LampTypeChanged;
        #endregion

        #region Public Properties
        /// <summary>
        /// UV カットフィルター設定のコントロールの表示状態を取得または設定します
        /// </summary>
        public bool IsShowUVVutFilter
        {
            // Visibility of the whole UV filter panel. The constructor sets it to true, and
            // SetConfiguration overwrites it with the procedure's SupportedUvCutFilter.
            get { return _ultraPanelUVCutFilter.Visible; }
            set { _ultraPanelUVCutFilter.Visible = value; }
        }
        #endregion

        #region Constructor & Destructor
        /// <summary>
        /// コンストラクタです
        /// </summary>
        public AdvancedUI()
        {
            InitializeComponent();

            IsShowUVVutFilter = true;

            // With no procedure yet, the lamp list holds only Off and D2 until SetConfiguration
            // rebuilds it.
            CreateLampCombo( null );
            CreatePoralityCombo();
        }
        #endregion

        #region Public Method
        /// <summary>
        /// UIの構成を行う
        /// </summary>
        internal void SetConfiguration(MethodUIProcedure _procedure)
        {
            //UVカットフィルタ設定の表示有無
            _ultraPanelUVCutFilter.Visible = _procedure.SupportedUvCutFilter;

            //Lamp Combo
            CreateLampCombo( _procedure );

            //Slit Width Combo
            CreateSlitWidthCombo();
        }

        /// <summary>
        /// UIに値を設定する
        /// </summary>
        internal void UpdateUI(MethodUIProcedure _procedure)
        {
            _ultraComboLamp.Value         = _procedure.Lamp;
            _ultraComboSlitWidth.Value    = _procedure.SlitWidth;
            _ultraCheckUVCutFilter.Checked= _procedure.UseUVCutFilter;
            _ultraComboPorality.Value     = _procedure.Polarity;

            // The reference is stored after the values are set. Any ValueChanged raised by the
            // assignments above therefore still sees the previous reference, which is null on the
            // first call.
            _procedureRef     = _procedure;
            // Runs the lamp branch explicitly, now with the new reference, so wavelength ranges
            // are recalculated and LampTypeChanged fires even if the lamp value did not change.
            ultraCombo_ValueChanged(_ultraComboLamp, new EventArgs());
        }

        /// <summary>
        /// ランプの選択肢を作成する
        /// </summary>
        /// <param name="procedure"> UIのConfigurationに表示用のUIデータとして受け取ったMethodUIProcedureオブジェクト </param>
        private void CreateLampCombo( MethodUIProcedure procedure )
        {
            _ultraComboLamp.Items.Clear();

            List<MethodData.EnumLampType> lampList = new List<MethodData.EnumLampType>();
            lampList.Add(MethodData.EnumLampType.Off);
            lampList.Add(MethodData.EnumLampType.D2);
            // W and D2_W are offered only when a procedure is given and has a W lamp. For example,
            // HasWLamp true gives four items: Off, D2, W, D2_W.
            if ( procedure != null && procedure.HasWLamp ) {
                lampList.Add(MethodData.EnumLampType.W);
                lampList.Add(MethodData.EnumLampType.D2_W);
            }
            foreach ( MethodData.EnumLampType itemLamp in lampList ) {
                _ultraComboLamp.Items.Add( itemLamp, MethodUIProcedure.GetLampText(itemLamp) );
            }
            // Selects the first entry so the combo holds a value before UpdateUI overwrites it.
            _ultraComboLamp.SelectedIndex = 0;
        }

        /// <summary>
        /// スリット幅の選択肢を作成する
        /// </summary>
        private void CreateSlitWidthCombo()
        {
            _ultraComboSlitWidth.Items.Clear();

            Array slitValueList = Enum.GetValues(typeof(MethodData.EnumSlitWidthType));

            // Used when UpdateUI has not yet stored a procedure. Otherwise slit width texts follow
            // the stored procedure's Model.
            EnumPDAType pdaType = EnumPDAType.SPDM20A;

            if (this._procedureRef != null)
            {
                pdaType = this._procedureRef.Model;
            }

            // Every slit width enum value becomes an item, in Enum.GetValues order, which sorts by
            // underlying numeric value.
            foreach (object slitValue in slitValueList)
            {
                _ultraComboSlitWidth.Items.Add((MethodData.EnumSlitWidthType)slitValue,
                    MethodUIProcedure.GetSlitWidthText((MethodData.EnumSlitWidthType)slitValue,pdaType));
            }
            _ultraComboSlitWidth.SelectedIndex = 0;
        }

        /// <summary>
        /// 極性の選択肢を作成する
        /// </summary>
        private void CreatePoralityCombo()
        {
            _ultraComboPorality.Items.Clear();
            // All polarity enum values are listed with their display text; no model filtering
            // applies.
            foreach ( object itemPorality in Enum.GetValues(typeof(MethodData.EnumPolarity)) ) {
                _ultraComboPorality.Items.Add( itemPorality, MethodUIProcedure.GetPolarityText((MethodData.EnumPolarity)itemPorality) );
            }
            _ultraComboPorality.SelectedIndex = 0;
        }

        /// <summary>
        /// コントロールグループを読み取り専用モードに変更します  
        /// </summary>
        /// <param name="isReadOnly">読み取り専用にする場合は true</param>
        public override void SetReadOnlyMode(bool isReadOnly)
        {
            base.SetReadOnlyMode(isReadOnly);

            _ultraComboLamp.ReadOnly = isReadOnly;
            _ultraComboPorality.ReadOnly = isReadOnly;
            _ultraComboSlitWidth.ReadOnly = isReadOnly;
            // The checkbox is disabled rather than made read-only, so it also greys out.
            _ultraCheckUVCutFilter.Enabled = !isReadOnly;
        }

        /// <summary>
        /// 表示している値をデータ構造体に設定する
        /// </summary>
        internal void GetData(ref MethodUIProcedure _procedure)
        {
            // The casts unbox each combo's Value and rely on an item being selected, which the
            // list builders ensure by selecting index 0.
            _procedure.Lamp           = (MethodData.EnumLampType)_ultraComboLamp.Value;
            _procedure.SlitWidth      = (MethodData.EnumSlitWidthType)_ultraComboSlitWidth.Value;
            _procedure.Polarity       = (MethodData.EnumPolarity)_ultraComboPorality.Value;
            if (_procedure.SupportedUvCutFilter) {
                _procedure.UseUVCutFilter = _ultraCheckUVCutFilter.Checked;
            }
            else {
                // When the filter is unsupported, the flag is forced off, so a checkbox state left
                // on the hidden panel never reaches the data.
                _procedure.UseUVCutFilter = false;
            }
        }

        /// <summary>
        /// 値の検証を行う
        /// </summary>
        internal bool ValidateData()
        {
            return true;
        }

        #endregion

        #region Event Handing
        /// <summary>
        /// 選択されているコンボボックスが変更された時に発生するイベントです
        /// </summary>
        /// <param name="sender"> コンボボックスコンポーネントのオブジェクト </param>
        /// <param name="e"> イベントデータを格納している EventArgs オブジェクト </param>
        private void ultraCombo_ValueChanged(object sender, EventArgs e)
        {
            // Fires for every control wired to this handler, including the UV checkbox through
            // CheckStateChanged.
            FireDirtyEvent();

            if ( sender == _ultraComboLamp ) {
                // Before UpdateUI has stored a procedure, a lamp change only marks the panel
                // dirty.
                if( this._procedureRef != null)
                {
                    foreach (MethodWavelengthSetting2D itemSetting2D in this._procedureRef.WavelengthSetting2DList)
                    {
                        // Each 2D wavelength setting and each analog output setting recomputes its
                        // min/max for the procedure's model.
                        itemSetting2D.UpdateWavelengthMinMax(this._procedureRef.Model);
                    }
                    foreach (MethodWavelengthSettingAnalog itemAnalog in this._procedureRef.AnalogOutputSettingList)
                    {
                        itemAnalog.UpdateWavelengthMinMax(this._procedureRef.Model);
                    }

                    // A null check is needed because the event has no handler until one
                    // subscribes.
                    if( this.LampTypeChanged != null )
                    {
                        LampTypeChanged(this, new EventArgs());
                    }
                }
            }
        }
        #endregion
    }
}
