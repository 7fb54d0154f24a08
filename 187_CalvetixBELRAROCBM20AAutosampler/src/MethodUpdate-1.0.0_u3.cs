/*
 * Builds the autosampler's key-value entries for the method UI. The constructor sets the
 * pump-purge flag's ID and the module type. SetMethodUIResource registers the base entries and
 * then the flag with a MethodUIResources. CreateCommandList sets the flag, the module name and the
 * time-program commands from a ConfigData. The flag is true only for the SIL30AC and SIL30ACMP
 * models. The rinse, inject and spurge entries are built once with value 0 and reused on every
 * rebuild.
 */
namespace Calvetix.BELRARO.CBM20A.Autosampler {
    using Calvetix.BELRARO.CBM20A.CommonData;
    using Calvetix.BELRARO.DataHelper;

    internal class MethodUIResourceProcedure : MethodUIResourceProcedureBase {
        private KeyValueBool _supportPumpPurge = new KeyValueBool();
        /// <summary>
        /// Each time-program entry pairs a fixed ID with a default of 0 and display text from the
        /// resources.
        /// </summary>
        private KeyValueInt_Identification _rinse = new KeyValueInt_Identification(MethodUIResources.ID_TIME_PROGRAM_AUTOSAMPLER_RINSE, 0, Properties.Resources.TimeProgram_Rinse);
        private KeyValueInt_Identification _inject = new KeyValueInt_Identification(MethodUIResources.ID_TIME_PROGRAM_AUTOSAMPLER_INJECT, 0, Properties.Resources.TimeProgram_Inject);
        private KeyValueInt_Identification _spurge = new KeyValueInt_Identification(MethodUIResources.ID_TIME_PROGRAM_AUTOSAMPLER_SPURGE, 0, Properties.Resources.TimeProgram_Spurge);

        // ＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodUIResourceProcedure() {
            // モジュール依存 ===============
            _supportPumpPurge.ID = MethodUIResources.ID_AUTOSAMPLER_SUPPROT_PUMP_PURGE;
            _supportPumpPurge.Value = false;

            KeyValueModuleType.Value = MethodUIResources.MODULE_TYPE_AUTOSAMPLER;
            //==================================
        }
        #endregion

        // ＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋＋
        #region MethodUIResourceへのキーバリュー登録メソッド
        /// <summary>
        /// RCの基盤にキーバリュー情報を登録する。
        /// </summary>
        /// <param name="resources">動的な情報</param>
        public override void SetMethodUIResource(MethodUIResources resources) {
            // Base entries are registered before the module-specific flag.
            base.SetMethodUIResource(resources);

            // モジュール依存 ===============
            resources.AddKeyValue(this._supportPumpPurge);
            //==================================
        }
        #endregion

        /// <summary>
        /// コンフィグをもとに各キーバリュー情報を生成する
        /// </summary>
        /// <param name="configData"></param>
        internal void CreateCommandList(ConfigData configData) {

            // For example, a SIL30ACMP config turns the flag on and any other model turns it off,
            // so a value from an earlier config never carries over.
            if ((configData.Model == EnumSamplerType.SIL30AC) ||
               (configData.Model == EnumSamplerType.SIL30ACMP)) {

                this._supportPumpPurge.Value = true;
            } else {
                this._supportPumpPurge.Value = false;
            }

            //モジュール名
            this.KeyValueModuleName.Value = configData.ModelName;

            // TimeProgramコマンドを作る
            this.KeyValueTimeProgramCommand.Clear();

            // Clearing first keeps repeated calls from adding the entries twice. They are added in
            // the order rinse, inject, spurge.
            if (_rinse != null) { this.KeyValueTimeProgramCommand.Add(_rinse); }
            if (_inject != null) { this.KeyValueTimeProgramCommand.Add(_inject); }
            if (_spurge != null) { this.KeyValueTimeProgramCommand.Add(_spurge); }
        }
    }
}
