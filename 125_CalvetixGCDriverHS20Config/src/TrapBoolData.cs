/*
 * Boolean setting whose enabled state depends on two other parameters: the overlap-injection flag
 * and, when a mode ID is set, a Loop/Trap mode value. GetRelatedIDs reports which parameter IDs
 * the caller must supply. IsEnabled reads those candidate values to decide whether the setting
 * applies, while Validate checks only the value itself. CreateChanged copies the instance with a
 * new value and carries the mode ID and the config flag forward.
 */
namespace Calvetix.GCDriver.HS20Config
{
    using System.Collections.Generic;
    using System.Linq;

    using Calvetix.GCGenericData;
    using Calvetix.GCKeyValueMetaData;

    /// <summary>
    /// エクストラ機能Trap Reverse用Booleanデータ。
    /// TrapとLoopモードの値が切り替わる状態を識別するために、追加処理が必要。
    /// </summary>
    public class TrapBoolData : BoolData, IMetaDataDependentValidate
    {
	    /// <summary>
	    /// Selects which overlap-injection state enables this instance: true needs overlap
	    /// injection on, and false needs it off.
	    /// </summary>
	    private bool _isConfig = true;
	    /// <summary>
	    /// ID of the Loop/Trap mode parameter. An empty ID means there is no mode dependency, which
	    /// changes both GetRelatedIDs and IsEnabled.
	    /// </summary>
	    private string _loopOrTrapInMethod = string.Empty;

	    /// <summary>
        /// インスタンスを初期化する時専用
	    /// </summary>
	    /// <param name="id">ID</param>
	    /// <param name="displayName">表示名</param>
	    /// <param name="defaultValue">デフォルト値</param>
	    /// <param name="available">使用可能の有無</param>
	    /// <param name="isReadonly">読み書き変更値</param>
	    /// <param name="trueDisplayName">True表示名</param>
	    /// <param name="falseDisplayName">False表示名</param>
	    /// <param name="loopOrTrapInMethod">Loop/TrapモードのID</param>
	    /// <param name="isConfig">オブジェクトのタイプ</param>
        public TrapBoolData(string id,
			string displayName,
			bool defaultValue,
			bool available,
			bool isReadonly,
			string trueDisplayName,
			string falseDisplayName,
			string loopOrTrapInMethod,
			bool isConfig)
            : base(id, displayName, defaultValue, available, isReadonly, trueDisplayName, falseDisplayName)
        {
			// CreateChanged passes these two fields into the copy, so every constructor must set
			// them or the copy loses its dependencies.
			this._loopOrTrapInMethod = loopOrTrapInMethod;
			this._isConfig = isConfig;
        }

        /// <summary>
        /// インスタンスを初期化する時専用
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">表示名</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <param name="available">使用可能の有無</param>
        /// <param name="isReadonly">読み書き変更値</param>
        /// <param name="trueDisplayName">True表示名</param>
        /// <param name="falseDisplayName">False表示名</param>
        /// <param name="value">初期値</param>
        /// <param name="loopOrTrapInMethod">Loop/TrapモードのID</param>
        /// <param name="isConfig">オブジェクトのタイプ</param>
        public TrapBoolData(string id,
            string displayName,
            bool defaultValue,
            bool available,
            bool isReadonly,
            string trueDisplayName,
            string falseDisplayName,
            bool value,
            string loopOrTrapInMethod,
            bool isConfig)
            : base(id, displayName, defaultValue, available, isReadonly, trueDisplayName, falseDisplayName, value)
        {
			this._loopOrTrapInMethod = loopOrTrapInMethod;
			this._isConfig = isConfig;
        }

        /// <summary>
        /// オブジェクトのクローンメソッ
        /// </summary>
        /// <param name="value"> 値</param>
        /// <returns>オブジェクト</returns>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // A default that is not a bool value falls back to false.
            bool defaultValue = (this.GetDefault() as IValueBool) != null ? (this.GetDefault() as IValueBool).GetValue() : false;
            // A new value that is not a bool keeps the current bool value, so the copy then
            // differs only in being a new instance.
            bool changeValue = (value as IValueBool) != null ? (value as IValueBool).GetValue() : this.GetBoolValue();

			// 身を転換する
            return new TrapBoolData(this.GetID(),
                this.GetDisplayName(),
                defaultValue,
                this.IsAvailable(),
                this.IsReadonly(),
                this.GetTrueDisplayValue(),
                this.GetFalseDisplayValue(),
                changeValue,
                this._loopOrTrapInMethod,
                this._isConfig);
        }

	    /// <summary>
	    /// Get IDs of values related with target value.
	    /// </summary>
	    /// <returns>Related IDs</returns>
	    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
	    public List<string> GetRelatedIDs()
	    {
		    // With no mode ID, only the overlap-injection flag is reported; this matches
		    // IsEnabled, which then skips the mode check.
		    if (string.IsNullOrEmpty(this._loopOrTrapInMethod))
		    {
				return new List<string> { HS20ConfigData.ENABLE_OVERLAP_INJECTION };
		    }
		    else
		    {
				// The mode ID comes first, but IsEnabled looks each value up by ID, so the order
				// of this list does not affect the result.
				return new List<string> { this._loopOrTrapInMethod, HS20ConfigData.ENABLE_OVERLAP_INJECTION };
		    }
	    }

	    /// <summary>
	    /// Validate candidate value with candidate related values.
	    /// </summary>
	    /// <param name="relatedValues">Candidate related values</param>
	    /// <param name="value">Candidate value</param>
	    /// <returns>Result of validating</returns>
	    public IValidationResult Validate(List<IValueAbstruct> relatedValues, IValueAbstruct value)
	    {
		    // The related values are ignored here; the dependencies affect only IsEnabled, not
		    // whether the value itself is valid.
		    return base.Validate(value);
        }

	    /// <summary>
        /// インスタンスの有無をチェックする
	    /// </summary>
        /// <param name="relatedValues">他のパラメータのIDと値</param>
        /// <returns></returns>
        public bool IsEnabled(List<IValueAbstruct> relatedValues)
        {
			#region 他のパラメータの有効性チェック

            // パラメータEnableOverlapInjectionの値
            IValueBool injectionOverlapValue = relatedValues.FirstOrDefault(one => one.GetID() == HS20ConfigData.ENABLE_OVERLAP_INJECTION) as IValueBool;
            // A missing or non-bool overlap entry skips this check entirely.
            if (injectionOverlapValue != null)
            {
				// インスタンスの種類とパラメータEnableOverlapInjectionの値の確認状況
                if ((!injectionOverlapValue.GetValue() && this._isConfig) || (injectionOverlapValue.GetValue() && !this._isConfig))
                {
                    // Disabled whenever the flag disagrees with _isConfig; for example, the flag
                    // is false and _isConfig is true, or the flag is true and _isConfig is false.
                    return false;
                }
            }

            // パラメータLoop/Trapモードの値
			if (string.IsNullOrEmpty(this._loopOrTrapInMethod))
			{
				// With no mode dependency, the setting is enabled exactly when it is writable.
				return !this.IsReadonly();
			}

            IValueString loopOrTrapValue = relatedValues.FirstOrDefault(one => one.GetID() == this._loopOrTrapInMethod) as IValueString;
            if (loopOrTrapValue == null)
            {
                // A missing or non-string mode value counts as enabled.
                return true;
            }
			
			// Otherwise the setting is enabled only when the mode string equals the TrapMode enum
			// name exactly; any other mode string disables it.
			return loopOrTrapValue.GetValue() == HS20Definitions.HS20BatchPreprocess.ProcessMode.TrapMode.ToString();
			#endregion
        }
    }
}
