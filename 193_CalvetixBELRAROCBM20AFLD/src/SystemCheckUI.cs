using System;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    /// <summary>
    /// システムチェック設定画面。
    /// </summary>
    public partial class SystemCheckUI : Calvetix.BELRARO.CBM20A.CommonUI.SystemCheckBaseUI
    {
        #region constant
        /// <summary>
        /// Never assigned, so it holds 0 and every range error built from it shows a step of 10^0 =
        /// 1.
        /// </summary>
        private static readonly int DECIMAL_POINT_XE_INTERVAL;
        #endregion
 
        #region field
        /// <summary>ダイアログデータクラスを格納するフィールド</summary>
        private SystemCheckData _data;
        /// <summary>コントロールの値が変更されたかを保持するフラグ</summary>
        private bool _isDirty;
        #endregion

        #region constructor
        /// <summary>
        /// システムチェック設定画面を初期化する
        /// </summary>
        public SystemCheckUI()
        {
            InitializeComponent();
            _helpID = Calvetix.BELRARO.CBM20A.CommonUI.UIHelpProcedure.EnumHelpID.RC_Config_Modules_Detector_RFDetector_SystemCheck;
        }
        #endregion

        #region public method

        /// <summary>
        /// ダイアログデータクラスをコントロールに設定する
        /// </summary>
        /// <param name="data">ダイアログデータクラス</param>
        public void SetData(SystemCheckData data)
        {
            //ダイアログデータクラスをフィールドに保持
            _data = data;

            //ダイアログデータクラスをコントロールに設定
            _ultraNumericXeLampInterval.Value = _data.XeLampChangeInterval;
            _isDirty = false;

            ValidateNumeric(_ultraNumericXeLampInterval, SystemCheckData.MIN_XE_INTERVAL, SystemCheckData.MAX_XE_INTERVAL, DECIMAL_POINT_XE_INTERVAL);

        }

        /// <summary>
        /// コントロールからダイアログデータクラスを取得する
        /// </summary>
        /// <returns>設定内容が格納されたダイアログデーテクラス</returns>
        public SystemCheckData GetData()
        {
            // This returns the same instance given to SetData, so the caller sees updates made to
            // it in place.
            return _data;
        }

        /// <summary>
        /// 画面上のデータが変更されているかを取得する
        /// </summary>
        /// <returns>trueの場合、変更されている。falseの場合、変更されていない。</returns>
        internal bool IsDirty()
        {
            return _isDirty;
        }

        /// <summary>
        /// 初期化を行う
        /// </summary>
        public override void InitializeData()
        {
            base.InitializeData();

            // This replaces the held instance with the defaults, so SetData must follow to bring
            // the editor in line with it.
            _data = _data.GetInitializeData();
            SetData(_data);
            _isDirty = true;

            //バリデートチェック
            ValidateNumeric(_ultraNumericXeLampInterval, SystemCheckData.MIN_XE_INTERVAL, SystemCheckData.MAX_XE_INTERVAL, DECIMAL_POINT_XE_INTERVAL);
        }


        /// <summary>
        /// コントロールからデータを取得し値を更新する
        /// </summary>
        public override void UpdateValue()
        {
            base.UpdateValue();

            // Until this runs, GetData returns the value from SetData or InitializeData, not what
            // the user typed.
            _data.XeLampChangeInterval = (int)_ultraNumericXeLampInterval.Value;
        }

        /// <summary>
        /// データの確認を行う
        /// </summary>
        /// <returns><c>true</c> if this instance validate data the specified AlertSetting; otherwise, <c>false</c>.</returns>
        public override bool ValidateData()
        {
            // This checks the editor's current value, not _data, so it works before UpdateValue
            // has copied the entry back.
            return _data.ValidateXeLampChangeInterval((int)_ultraNumericXeLampInterval.Value);
        }

        /// <summary>
        /// Read Onlyの設定を行う
        /// </summary>
        /// <param name="isReadOnly">
        /// <c>true</c> if this instance is read only; otherwise, <c>false</c>.</param>
        public override void SetReadOnlyMode(bool isReadOnly)
        {
            base.SetReadOnlyMode(isReadOnly);

            // This only locks editing; an error icon already shown stays visible.
            _ultraNumericXeLampInterval.ReadOnly = isReadOnly;
        }
        #endregion

        #region private method

        /// <summary>
        /// 入力された値をチェックします。
        /// </summary>
        /// <param name="ultraNumericEditor">チェック対象となるコントロール</param>
        /// <param name="min">入力可能な最小値</param>
        /// <param name="max">入力可能な最大値</param>
        /// <param name="step">インクリメント値の桁数</param>
        /// <returns>true:エラーなし/false:エラーあり</returns>
        private bool ValidateNumeric(Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor, int min, int max, int step)
        {
            int value = (int)ultraNumericEditor.Value;
            bool retVal = true;
            // Both limits are inclusive, so MIN_XE_INTERVAL and MAX_XE_INTERVAL themselves pass.
            if (min <= value && value <= max)
            {
                // An empty message clears the error icon that a previous out-of-range value left
                // on this control.
                SetErrorProvider(ultraNumericEditor, string.Empty);
                retVal = true;
            }
            else
            {
                // The third argument is the input step: 10 to the power of minus step, so step 1
                // gives 0.1 and step 0 gives 1.
                SetErrorProvider(ultraNumericEditor,
                string.Format(Calvetix.BELRARO.CBM20A.FLD.Properties.Resources.ErrorMessage_InvalidRange,
                min,
                max,
                Math.Pow(10, -1 * step)));
                retVal = false;
            }
            return retVal;
        }

        private void SetErrorProvider(Control sender, string message)
        {
            _errorProvider.SetError(sender, message);
        }

        #endregion

        #region event handler
        /// <summary>
        /// UltraNumericEditorのValueChangedイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントデータ</param>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            // The flag is set here on any change and by InitializeData, and cleared only when
            // SetData loads values into the editor.
            _isDirty = true;
        }

        /// <summary>
        /// UltraNumericEditorのLeaveイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントデータ</param>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            // This handler may be shared by several editors, so only the lamp interval editor is
            // checked here.
            if (sender == _ultraNumericXeLampInterval)
            {
                ValidateNumeric(_ultraNumericXeLampInterval, SystemCheckData.MIN_XE_INTERVAL, SystemCheckData.MAX_XE_INTERVAL, DECIMAL_POINT_XE_INTERVAL);
            }
        }
        #endregion
    }
}
