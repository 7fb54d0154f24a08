namespace Calvetix.GCDriver.HS20Config
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Calvetix.GCGenericData;
    using Calvetix.GCKeyValueMetaData;

    /// <summary>
    /// 漏洞圧力到達値データ
    /// </summary>
    public class ConfigThresholdEnumData : EnumData, IMetaDataDependentPossibleString
    {
        /// <summary>
        /// インスタンスを初期化する時専用
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">表示名</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <param name="namedValues">列挙型名称情報</param>
        /// <param name="available">使用可能の有無</param>
        /// <param name="isReadonly">読み書き変更値</param>
        public ConfigThresholdEnumData(string id, string displayName, string defaultValue, List<INamedString> namedValues, bool available, bool isReadonly)
            : base(id, displayName, defaultValue, namedValues, available, isReadonly)
        {
        }

        /// <summary>
        /// インスタンスを初期化する時専用
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">表示名</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <param name="namedValues">列挙型名称情報</param>
        /// <param name="available">使用可能の有無</param>
        /// <param name="isReadonly">読み書き変更値</param>
        /// <param name="value">初期値</param>
        public ConfigThresholdEnumData(string id, string displayName, string defaultValue, List<INamedString> namedValues, bool available, bool isReadonly, string value)
            : base(id, displayName, defaultValue, namedValues, available, isReadonly,value)
        {
        }

        /// <summary>
        /// インスタンスを初期化する時専用
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">表示名</param>
        /// <param name="enumType">列挙データ型</param>
        /// <param name="enumResourceProvider">列挙リソース情報</param>
        /// <param name="available">使用可能の有無</param>
        /// <param name="isReadonly">読み書き変更値</param>
        public ConfigThresholdEnumData(string id, string displayName, Type enumType, IEnumResourceProvider enumResourceProvider, bool available, bool isReadonly)
            : base(id, displayName, enumType, enumResourceProvider, available, isReadonly)
        {
        }

        /// <summary>
        /// インスタンスを初期化する時専用
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">表示名</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <param name="enumType">列挙データ型</param>
        /// <param name="resourceProvider">列挙リソース情報</param>
        /// <param name="available">使用可能の有無</param>
        /// <param name="isReadonly">読み書き変更値</param>
        public ConfigThresholdEnumData(string id, string displayName, string defaultValue, Type enumType, IEnumResourceProvider resourceProvider, bool available, bool isReadonly)
            : base(id, displayName, defaultValue, enumType, resourceProvider, available, isReadonly)
        {
        }

        /// <summary>
        /// オブジェクトのクローンメソッド
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>新しいオブジェクト</returns>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // A default that is not an IValueString becomes an empty string in the copy.
            string defaultString = (this.GetDefault() as IValueString) != null ? (this.GetDefault() as IValueString).GetValue() : string.Empty;
            // The current value falls back to the default when it is not a string.
            string currentString = (this.GetValue() as IValueString) != null ? (this.GetValue() as IValueString).GetValue() : defaultString;
            // A new value that is not a string keeps the current value, so the copy never loses
            // its setting.
            string changeString = (value as IValueString) != null ? (value as IValueString).GetValue() : currentString;

			// 身を転換する
            return new ConfigThresholdEnumData(this.GetID(),
                this.GetDisplayName(),
                defaultString,
                this.GetNamedValues().ToList(),
                this.IsAvailable(),
                this.IsReadonly(),
                changeString);
        }

	    /* Interface of IMetaDataDependentPossibleString implement */
	    /// <summary>
	    /// Get IDs of values related with target value.
	    /// </summary>
	    /// <returns>Related IDs</returns>
	    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
	    public List<string> GetRelatedIDs()
	    {
		    // The possible choices depend only on the Vent/APC selection.
		    return new List<string> { HS20ConfigData.VENT_APC };
	    }

	    /// <summary>
	    /// Validate candidate value with candidate related values.
	    /// </summary>
	    /// <param name="candidateRelatedValues">Candidate related values</param>
	    /// <param name="value">Candidate value</param>
	    /// <returns>Result of validating</returns>
	    public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
	    {
		    // Base.Validate - value = null or value = null.GetValue
            IValueString stringValue = value as IValueString;
		    // Non-string values go to the base check, which deals with null input.
		    if (stringValue == null)
		    {
			    return base.Validate(value);
		    }

		    // The choices are filtered by the candidate Vent/APC value, so a value valid under APC
		    // can fail once no port (None) is chosen.
		    List<INamedString> namedValues = this.GetNamedValues(candidateRelatedValues).ToList();
		    bool isExist = namedValues.Exists(one => one.GetValue() == stringValue.GetValue());
		    if (!isExist)
		    {
                // The message shows the full range, not the filtered choices, so it can list
                // values that were just rejected.
                return new ValidationResult(false, string.Format(ConfigResource.Message_ValueIsNotCorrect, this.GetRangeInformation()));
		    }

            return new ValidationResult(true);
	    }

	    /// <summary>
        /// インスタンスの有無をチェックする
	    /// </summary>
        /// <param name="candidateRelatedValues">他のパラメータのIDと値</param>
        /// <returns></returns>
        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            // Enabling ignores related values and follows availability only.
            return this.IsAvailable();
        }

        /// <summary>
	    /// 動的変換のリードオンリー情報
	    /// </summary>
	    /// <param name="candidateRelatedValues">Candidate values of related ID property</param>
	    /// <returns>動的変換リードオンリー情報</returns>
	    public INamedString[] GetNamedValues(List<IValueAbstruct> candidateRelatedValues)
	    {
		    // Vent/APC has changed?
		    IValueString ventApcValue = candidateRelatedValues.FirstOrDefault(one => one.GetID() == HS20ConfigData.VENT_APC) as IValueString;
            // Only an exact match to the None port name (no vent APC) narrows the list; a missing or other value
            // keeps every choice.
            if (ventApcValue != null && ventApcValue.GetValue() == HS20Definitions.HS20APCPort.None.ToString())
		    {
			    INamedString[] current = this.GetNamedValues();
			    // Without a vent APC, only the threshold type named Value is offered.
			    INamedString result = current.FirstOrDefault(one => one.GetValue() == EThresholdType.Value.ToString());
			    if (result == null)
			    {
				    // If no Value entry exists, the full list is returned instead of an empty one,
				    // so the selection never has zero choices.
				    return current;
			    }
			    else
			    {
				    return new INamedString[] { result };
			    }
		    }
            return this.GetNamedValues();
	    }
    }
}
