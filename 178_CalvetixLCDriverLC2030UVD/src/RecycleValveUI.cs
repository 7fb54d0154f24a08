/*
 * Holds the editors for a recycle mode and two numeric settings, all bound through one
 * BindingSource to a MethodUIData object. The constructor builds the controls and fills the mode
 * combo. The owner then assigns BindingData, which replaces the binding source's data. The combo
 * writes RecycleMode back on every change, while the numeric editors feed RecycleThresholdLevel
 * and RecycleValveDelayTime. SetReadOnlyMode locks all three editors together.
 */
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.UVD
{
    /// <summary>
    /// リサイクルバルブ条件のUIクラスです
    /// </summary>
    public partial class RecycleValveUI : UserControl
    {
        private bool _isReadOnly;
        private MethodUIData _data;

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public RecycleValveUI()
        {
            // InitializeComponent must run first, because CreateRecycleModeCombo uses the combo it
            // creates.
            InitializeComponent();

            this.CreateRecycleModeCombo();
        }

        #region プロパティ
        /// <summary>
        /// IsDirtyを設定・取得します
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// データバインドを設定します
        /// </summary>
        internal MethodUIData BindingData
        {
            set
            {
                // A null value is ignored, so the previously bound object stays in place; in
                // designer mode no data is attached.
                if (this.DesignMode || value == null) return;

                this._data = value;
                this._bindingSource.DataSource = this._data;
            }
        }
        #endregion

        #region 非公開関数
        /// <summary>
        /// リサイクルモードの初期化します
        /// </summary>
        private void CreateRecycleModeCombo()
        {
            this._ultraComboRecycleMode.Items.Clear();
            this._ultraComboRecycleMode.Items.Add(MethodData.EnumRecycleMode.Recycle, Calvetix.LCDriver.LC2030.UVD.Properties.Resources.RecycleMode_Recycle);
            this._ultraComboRecycleMode.Items.Add(MethodData.EnumRecycleMode.Drain, Calvetix.LCDriver.LC2030.UVD.Properties.Resources.RecycleMode_Drain);
            this._ultraComboRecycleMode.Items.Add(MethodData.EnumRecycleMode.RecycleDrain, Calvetix.LCDriver.LC2030.UVD.Properties.Resources.RecycleMode_RecycleDrain);
            // Selects Recycle as the default before any data is bound.
            this._ultraComboRecycleMode.Value = MethodData.EnumRecycleMode.Recycle;
        }

        /// <summary>
        /// ReadOnlyの設定をします
        /// </summary>
        internal void SetReadOnlyMode(bool readOnly)
        {
            this._isReadOnly = readOnly;
            this._ultraComboRecycleMode.ReadOnly = readOnly;
            this._ultraNumericThresholdLevel.ReadOnly = readOnly;
            this._ultraNumericValveDelayTime.ReadOnly = readOnly;
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// リサイクルモードのコンボ
        /// </summary>
        private void _ultraComboRecycleMode_ValueChanged(object sender, EventArgs e)
        {
            // Value is null when no item is selected, and the cast below cannot handle that;
            // skipping leaves the editors' enabled states unchanged.
            if (this._ultraComboRecycleMode.Value != null)
            {
                // Only RecycleDrain uses the threshold and delay, so Drain or Recycle disables
                // both editors and RecycleDrain enables them.
                this._ultraNumericThresholdLevel.Enabled = ((MethodData.EnumRecycleMode)this._ultraComboRecycleMode.Value == MethodData.EnumRecycleMode.RecycleDrain);
            }
            if (this._ultraComboRecycleMode.Value != null)
            {
                this._ultraNumericValveDelayTime.Enabled = ((MethodData.EnumRecycleMode)this._ultraComboRecycleMode.Value == MethodData.EnumRecycleMode.RecycleDrain);
            }
        }
        #endregion
    }
}
