/*
 * Shows and edits a pump's total delivered volume in one numeric editor, backed by a
 * SystemCheckData object that holds the minimum, maximum and initial limits for a pump type.
 * SetData stores the caller's data object, fills the editor and validates it. UpdateValue writes
 * the parsed editor text back into that same object, and GetData returns it. ValidateData and the
 * Leave handler check the value against the object's limits and show any range message in the
 * error provider. SetData must run before InitializeData, UpdateValue, ValidateData or a Leave
 * event, because each of them dereferences _data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// システムログ項目確認画面のが読込んだ処理を実装
    /// </summary>
    public class SystemCheckUI : SystemCheckBaseUI
    {
        /// <summary>
        /// Shared with the caller, not copied, so edits pushed in by UpdateValue are visible
        /// through the caller's own reference.
        /// </summary>
        private SystemCheckData _data;
        /// <summary>
        /// Set by ValueChanged, and by UpdateValue when the parsed value differs from the stored
        /// one; only SetData clears it.
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// 初期化も含めて全画面共通の処理です
        /// </summary>
        public SystemCheckUI()
        {
            InitializeComponent();
            _helpID = Calvetix.BELRARO.CBM20A.CommonUI.UIHelpProcedure.EnumHelpID.RC_Config_Modules_Pump_SystemCheck;
        }

        /// <summary>
        /// 画面表示用のデータを受け取り画面に表示する処理を実装します。
        /// </summary>
        /// <param name="data">設定値</param>
        public void SetData(SystemCheckData data)
        {
            _data = data;

            this._ultraNumericVolume.Text = data.TotalDeliveredVolume.ToString();
            // Cleared after the text is assigned, so the load itself is not reported as a user
            // edit.
            this._isDirty = false;
            this.ValidateData();
        }

        /// <summary>
        /// 設定値データを更新し、取得する処理を実装する
        /// </summary>
        /// <param name="data">設定値データを返す</param>
        public void GetData(out SystemCheckData data)
        {
            // Returns the stored reference; call UpdateValue first, or the editor's latest text is
            // not in it.
            data = _data;
        }

        private bool GetVolome(out int volume)
        {
            // Parses the editor's Text rather than Value; empty or non-numeric text returns false
            // with volume set to 0.
            return int.TryParse(this._ultraNumericVolume.Text, out volume);
        }

        /// <summary>
        /// 初期化ボタンを押下した時の処理を実装する
        /// </summary>
        public override void InitializeData()
        {
            base.InitializeData();

            // Takes the default from this data's INIT slot; _isDirty is not cleared here, so the
            // reset counts as a change once ValueChanged fires.
            this._ultraNumericVolume.Value = _data.GetInitializeData().TotalDeliveredVolume;
          
            ValidateData();
        }

        /// <summary>
        /// Clientから送られてくるメッセージより
        ///  この画面にあるエレメント名と設定値の対応付けを行う
        /// </summary>
        public override void UpdateValue()
        {
            base.UpdateValue();
            int volume = 0;

            // When the text does not parse, _data and the dirty flag are left as they were.
            if (GetVolome(out volume))
            {
                if (_data.TotalDeliveredVolume != volume)
                {
                    _isDirty = true;
                }
                _data.TotalDeliveredVolume = volume;
            }
        }

        /// <summary>
        /// 内容を更新した場合にTrue
        /// </summary>
        internal bool IsDirty()
        {
            return _isDirty;
        }
        /// <summary>
        /// 各入力値の妥当性を確認する
        /// </summary>
        /// <returns>妥当true</returns>
        public override bool ValidateData()
        {
            bool ret = base.ValidateData();

            int volume;
            // A parse failure returns false without touching the error provider, so any earlier
            // message stays shown.
            ret = GetVolome(out volume);
            if (ret)
            {
                string message;
                // Decimal point 0 makes the step in the message 10^0 = 1; on success the message
                // is empty, which clears the error icon.
                ret = _data.ValidateData(volume,out message,0);
                SetErrorProvider(this._ultraNumericVolume, message);
            }
            return ret;
        }

        /// <summary>
        /// 引数がTrueの場合、項目を読込み専用に設定します
        /// </summary>
        /// <param name="isReadOnly">項目を読込み専用に設定する場合ture.</param>
        public override void SetReadOnlyMode(bool isReadOnly)
        {
            base.SetReadOnlyMode(isReadOnly);
            this._ultraNumericVolume.ReadOnly = isReadOnly;
        }

        /// <summary>
        /// Checks an inclusive range on the editor's Value cast to int; step sets the shown
        /// increment, e.g. step 2 gives 10^-2 = 0.01.
        /// </summary>
        private bool ValidateNumeric(Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor, int min, int max, int step)
        {
            int value = (int)ultraNumericEditor.Value;
            bool ret = true;
            if (min <= value && value <= max)
            {
                SetErrorProvider(ultraNumericEditor, string.Empty);
                ret = true;
            }
            else
            {
                SetErrorProvider(ultraNumericEditor, string.Format(Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.ErrorMessage_InvalidRange,
                                                min,
                                                max,
                                                Math.Pow(10, (-1) * step)));
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Every error on this screen goes through the one volume error provider.
        /// </summary>
        private void SetErrorProvider(System.Windows.Forms.Control sender, string message)
        {
            this._errorProviderVolume.SetError(sender, message);
        }

        /// <summary>
        /// Fires on programmatic changes as well as typing; SetData clears the flag after loading.
        /// </summary>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            _isDirty = true;
        }

        /// <summary>
        /// NumericEditorのValueChangedはプログラムからの値を設定したときも呼ばれるため使用できないのでLeaveで抑制しています
        /// </summary>
        private void Numeric_Leave(object sender, System.EventArgs e)
        {
            // Only the volume editor is handled; any other sender does nothing.
            if (sender == this._ultraNumericVolume)
            {
                try
                {
                    //なぜかここでキャストエラーが出るのでキャッチする
                    int value = (int)this._ultraNumericVolume.Value;
                    string message;

                    // The bool result is ignored here; only the message is used to set or clear
                    // the error icon.
                    _data.ValidateData(value, out message,0);
                    SetErrorProvider(this._ultraNumericVolume, message);
                }
                catch (InvalidCastException)
                {
                    // When Value is not a boxed int the cast throws, and the handler returns with
                    // the error display unchanged.
                    return;
                }
            }
        }

        #region Element
        private System.Windows.Forms.ErrorProvider _errorProviderVolume;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericVolume;
        #endregion
        /// <summary>
        /// Disposing the container also disposes the error provider, which was created inside it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //システムログ項目確認画面のデザイナなので変更しないでください

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelTotalValue;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelUnit;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemCheckUI));
            this._errorProviderVolume = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraNumericVolume = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            _ultraLabelTotalValue = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanel.ClientArea.SuspendLayout();
            this._ultraPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProviderVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericVolume)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPanel.ClientArea
            // 
            this._ultraPanel.ClientArea.Controls.Add(_ultraLabelUnit);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraNumericVolume);
            this._ultraPanel.ClientArea.Controls.Add(_ultraLabelTotalValue);
            resources.ApplyResources(this._ultraPanel, "_ultraPanel");
            // 
            // _ultraLabelTotalValue
            // 
            appearance2.ForeColor = global::System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelTotalValue.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelTotalValue, "_ultraLabelTotalValue");
            _ultraLabelTotalValue.Name = "_ultraLabelTotalValue";
            // 
            // _ultraLabelUnit
            // 
            appearance1.ForeColor = global::System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelUnit.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelUnit, "_ultraLabelUnit");
            _ultraLabelUnit.Name = "_ultraLabelUnit";
            // 
            // _errorProviderVolume
            // 
            this._errorProviderVolume.ContainerControl = this;
            resources.ApplyResources(this._ultraNumericVolume, "_ultraNumericVolume");
            this._ultraNumericVolume.Name = "_ultraNumericVolume";
            this._ultraNumericVolume.PromptChar = ' ';
            this._ultraNumericVolume.SpinIncrement = 0;
            this._ultraNumericVolume.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericVolume.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // SystemCheckUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SystemCheckUI";
            this._ultraPanel.ClientArea.ResumeLayout(false);
            this._ultraPanel.ClientArea.PerformLayout();
            this._ultraPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProviderVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericVolume)).EndInit();
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
    }
    /// <summary>
    /// 設定値のデータと入力された値の妥当性を確認します。
    /// </summary>
    public class SystemCheckData:ICloneable
    {
        #region ElementData
        /// <summary>
        /// 累積送液量
        /// </summary>
        public int TotalDeliveredVolume { get; set; }

        /// <summary>
        /// Minimum, maximum and initial volume, indexed by MIN, MAX and INIT; every slot is 0 until
        /// SetPumpType fills it.
        /// </summary>
        private int[] _volumeParameter = new int[3];

        /// <summary> MIN: 0  </summary>
        private static readonly int MIN;
        /// <summary>MAX: 1  </summary>
        private static readonly int MAX;
        /// <summary>INIT: 2  </summary>
        private static readonly int INIT;

        /// <summary>
        /// Fixes the indices 0, 1 and 2 into _volumeParameter.
        /// </summary>
        static SystemCheckData()
        {
            MIN = 0; MAX = 1; INIT = 2;
        }

        #endregion

        /// <summary>
        /// コンストラクタ。ポンプ種別未指定として有効な値の範囲を初期化する
        /// </summary>
        public SystemCheckData()
        {
            // SetPumpType maps Unknown to LC30AD, so a new instance always has limits loaded.
            SetPumpType(CBM20A.CommonData.EnumPumpType.Unknown);
        }

        /// <summary>
        /// Integer limits are checked first; double limits are truncated by the cast, e.g. 99.9
        /// becomes 99. If the description is neither type, the referenced values keep what they
        /// held.
        /// </summary>
        private static void GetLimit(ModuleConfigPropertyManager propertyManager,string id, ref int minValue, ref int maxValue, ref int initValue)
        {
            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification idinterface = null;

            // A null result fails every "is" test below, so no limit or default changes.
            idinterface = propertyManager.GetDescription(id);

            if (idinterface is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt)
            {
                minValue = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt)idinterface).MinValue;
                maxValue = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitInt)idinterface).MaxValue;
            }
            else if (idinterface is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)
            {
                minValue = (int)((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)idinterface).MinValue;
                maxValue = (int)((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)idinterface).MaxValue;
            }

            if (idinterface is Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)
            {
                Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue defval = ((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)idinterface).CreateDefaultValue();
                // A default that is not an int value leaves initValue unchanged.
                if (defval is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt)
                {
                    initValue = ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt)defval).Value;
                }
            }
        }

        public Object Clone()
        {
            // Shallow copy: the clone shares the same _volumeParameter array, so SetPumpType on
            // either one changes the limits of both.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// 設定値の初期化されたデータクラスを返す
        /// </summary>
        /// <returns>設定値の初期化されたデータクラス</returns>
        public SystemCheckData GetInitializeData()
        {
            // The new object's limits come from its own constructor (default pump type), not from
            // this instance; only the volume is copied from this INIT slot.
            return new SystemCheckData()
            {
                TotalDeliveredVolume = _volumeParameter[INIT]
            };
        }

        /// <summary>
        /// 引数の値が妥当かどうか確認する。
        /// </summary>
        ///<returns>設定値に問題ないか </returns>
        internal bool ValidateData(int currentVolume)
        {
            string errorMessage = "";
            // The message is discarded; only the range result is returned.
            return ValidateData(currentVolume, out errorMessage, 0);
        }

        /// <summary>
        /// 引数の値が妥当かどうか確認する。
        /// 範囲外の場合はエラー文字列を返す
        /// </summary>
        /// <param name="currentVolume"></param>
        /// <param name="errorMessage"></param>
        ///  <param name="decimalPoint">エラーメッセージ中の小数点</param>
        /// <returns>設定値に問題ないか</returns>
        internal bool ValidateData(int currentVolume, out string errorMessage,int decimalPoint=0)
        {
            errorMessage = "";

            // Both ends are inclusive, e.g. with min 0 and max 100, 100 passes and 101 fails.
            bool judge = _volumeParameter[MIN] <= currentVolume && currentVolume <= _volumeParameter[MAX];
            if (!judge)
            {
                // Format arguments are min, max and 10^-decimalPoint, so decimalPoint 1 shows a
                // step of 0.1.
                errorMessage = String.Format(Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.ErrorMessage_InvalidRange,
                                             _volumeParameter[MIN],
                                             _volumeParameter[MAX],
                                             Math.Pow(10, (-1) * decimalPoint));
            }
            return judge;

        }

        /// <summary>
        /// ポンプ種別により有効な値の範囲を設定する。
        /// </summary>
        /// <param name="type">ポンプ種別</param>
        internal void SetPumpType(CBM20A.CommonData.EnumPumpType type)
        {
            if (type == CommonData.EnumPumpType.Unknown)
            {

                type = CommonData.EnumPumpType.LC30AD;
            }

            ModuleConfigPropertyManager propertyManager;
            // A new manager is built and its descriptions are loaded again on every call.
            propertyManager = new ModuleConfigPropertyManager();
            propertyManager.Model = type;
            propertyManager.LoadPropertyDescription();

            // Passing the array elements by ref writes the limits straight into _volumeParameter.
            GetLimit(propertyManager, "SystemCheck_TotalDeliveredVolume", ref _volumeParameter[MIN], ref _volumeParameter[MAX], ref _volumeParameter[INIT]);

        }

    }
}
