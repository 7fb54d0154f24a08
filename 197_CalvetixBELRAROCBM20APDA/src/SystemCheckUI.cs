/*
 * Edits two integer settings of a SystemCheckData object, the D2 lamp change interval and the
 * minimum D2 lamp energy, in two numeric editors. SetData loads the editors, clears the dirty flag
 * and shows any range errors through the ErrorProvider. ValueChanged marks the form dirty, and
 * Leave rechecks the editor being left. UpdateValue writes the editors back into the same data
 * object that GetData returns. SetData must run before InitializeData, UpdateValue, ValidateData
 * or GetData, since all of them use _data.
 */
using System;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// システムチェック画面クラスを提供します。
    /// </summary>
    public partial class SystemCheckUI : SystemCheckBaseUI
    {
        #region private Field

        /// <summary>
        /// Zero decimal places, so the step quoted in the range message is 10^0 = 1.
        /// </summary>
        private static readonly int DECIMAL_POINT_D2_INTERVAL = 0;
        private static readonly int DECIMAL_POINT_D2_ENERGY = 0;

        /// <summary>
        /// Supplied by SetData or replaced by InitializeData; UpdateValue changes this object in
        /// place.
        /// </summary>
        private SystemCheckData _data;
        private bool _isDirty;

        private EnumUvdType _model;

        #endregion

        #region Properties

        /// <summary>
        /// 検出器のモデルを取得・設定します。
        /// </summary>
        public EnumUvdType Model
        {
            get
            {
                return this._model;
            }
            set
            {
                this._model = value;
            }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// システムチェック画面クラスのインスタンスを初期化します。
        /// </summary>
        public SystemCheckUI(UIHelpProcedure.EnumHelpID id)
        {
            this.InitializeComponent();

            this._helpID = id;
        }

        #endregion

        #region public Method

        /// <summary>
        /// データをセットします。
        /// </summary>
        /// <param name="data">システムﾁｪｯｸのデータ</param>
        public void SetData(SystemCheckData data)
        {
            this._data = data;

            // Assigning Value can raise ValueChanged, which sets _isDirty; the reset below keeps a
            // freshly loaded form clean.
            this._ultraNumericD2LampInterval.Value = this._data.D2LampChangeInterval;
            this._ultraNumericD2LampEnergy.Value = this._data.MinimumD2LampEnergy;
            this._isDirty = false;

            // Loaded values are range-checked at once, so out-of-range stored data shows its error
            // icon before the user edits.
            this.ValidateNumeric(this._ultraNumericD2LampInterval, SystemCheckData.MIN_D2_INTERVAL, SystemCheckData.MAX_D2_INTERVAL, DECIMAL_POINT_D2_INTERVAL);
            this.ValidateNumeric(this._ultraNumericD2LampEnergy, SystemCheckData.MIN_D2_ENERGY, SystemCheckData.MAX_D2_ENERGY, DECIMAL_POINT_D2_ENERGY);
        }

        /// <summary>
        /// 現在入力されているデータを取得します。
        /// </summary>
        /// <returns>システムﾁｪｯｸのデータ。</returns>
        public SystemCheckData GetData()
        {
            return this._data;
        }

        /// <summary>
        /// ﾀﾞｲｱﾛｸﾞに入力されたデータが編集されているかを返します。
        /// </summary>
        /// <returns>TRUE：編集されている　FALSE：編集されていない</returns>
        internal bool IsDirty()
        {
            return this._isDirty;
        }

        /// <summary>
        /// 初期値のあるフィールドを初期化します。
        /// </summary>
        public override void InitializeData()
        {
            base.InitializeData();

            // _data now refers to the object returned by GetInitializeData, and later GetData
            // calls return it.
            this._data = this._data.GetInitializeData();

            // 各データを表示し初期化
            this.SetData(this._data);
            // SetData cleared the flag; setting it afterwards marks the restored defaults as an
            // unsaved change.
            this._isDirty = true;

            // 初期化したデータをValidate
            this.ValidateNumeric(this._ultraNumericD2LampInterval, SystemCheckData.MIN_D2_INTERVAL, SystemCheckData.MAX_D2_INTERVAL, DECIMAL_POINT_D2_INTERVAL);
            this.ValidateNumeric(this._ultraNumericD2LampEnergy, SystemCheckData.MIN_D2_ENERGY, SystemCheckData.MAX_D2_ENERGY, DECIMAL_POINT_D2_ENERGY);
        }

        /// <summary>
        /// 現在の値でデータを更新します。
        /// </summary>
        /// <remarks>
        /// ﾕｰｻﾞｰ指定の以前の処理 <br></br>
        /// １．ﾕｰｻﾞｰ入力をﾃﾞｰﾀへ
        /// </remarks>
        public override void UpdateValue()
        {
            base.UpdateValue();

            // The casts assume each editor's Value holds an int.
            this._data.D2LampChangeInterval = (int)this._ultraNumericD2LampInterval.Value;
            this._data.MinimumD2LampEnergy = (int)this._ultraNumericD2LampEnergy.Value;
        }

        /// <summary>
        /// 値が不正であるか　チェックします。
        /// </summary>
        /// <returns>true:OK false:NG</returns>
        public override bool ValidateData()
        {
            bool result = true;
            // The && short-circuit skips the energy check once the interval fails. Only the data
            // object's own checks run here; the error icons are not touched.
            result = result && this._data.ValidateD2LampChangeInterval((int)this._ultraNumericD2LampInterval.Value);
            result = result && this._data.ValidateMinimumD2LampEnergy((int)this._ultraNumericD2LampEnergy.Value);
            return result;
        }

        /// <summary>
        /// ダイアログをReadOnlyモードにします。
        /// </summary>
        /// <param name="isReadOnly">true:読み取り専用 false:編集可能</param>
        public override void SetReadOnlyMode(bool isReadOnly)
        {
            base.SetReadOnlyMode(isReadOnly);
            // Only the editors are locked here; the base class handles the rest.
            this._ultraNumericD2LampInterval.ReadOnly = isReadOnly;
            this._ultraNumericD2LampEnergy.ReadOnly = isReadOnly;
        }
        #endregion

        #region private methods
        private bool ValidateNumeric(Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor, int min, int max, int step)
        {
            // The editor value is read as an int and compared against the bounds inclusively.
            Int32 val = (int)ultraNumericEditor.Value;
            bool ret = true;

            if (min <= val && val <= max)
            {
                // An empty message clears any error icon left from an earlier failed check.
                this.SetErrorProvider(ultraNumericEditor, string.Empty);
                ret = true;
            }
            else
            {
                // Example: value 5 with min 10 and step 0 fails, and the message is formatted with
                // 10, the max and 10^0 = 1.
                this.SetErrorProvider(ultraNumericEditor, string.Format(PDA.Properties.Resources.ErrorMessage_InvalidRange, min, max, Math.Pow(10, (-1 * step))));
                ret = false;
            }
            return ret;
        }

        private void SetErrorProvider(System.Windows.Forms.Control sender, string message)
        {
            this._errorProvider.SetError(sender, message);
        }
        #endregion

        #region EventHandler

        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            this._isDirty = true;
        }

        private void Numeric_Leave(object sender, EventArgs e)
        {
            // The sender is compared by reference to decide which range applies.
            if (sender == this._ultraNumericD2LampInterval)
            {
                this.ValidateNumeric(this._ultraNumericD2LampInterval, SystemCheckData.MIN_D2_INTERVAL, SystemCheckData.MAX_D2_INTERVAL, DECIMAL_POINT_D2_INTERVAL);
            }
            else if (sender == this._ultraNumericD2LampEnergy)
            {
                this.ValidateNumeric(this._ultraNumericD2LampEnergy, SystemCheckData.MIN_D2_ENERGY, SystemCheckData.MAX_D2_ENERGY, DECIMAL_POINT_D2_ENERGY);
            }
        }
        #endregion

    }
}
