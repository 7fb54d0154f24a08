/*
 * Holds two data types. The first is an integer setting whose enabled state depends on an
 * overlap-injection flag, a trap-ready bool and, optionally, a Loop/Trap mode value. GetRelatedIDs
 * names the parameters a caller must pass, IsEnabled combines them, and Validate skips the value
 * check whenever IsEnabled is false. The second, HS20InjData, describes vial numbering and loop
 * volume. It builds its four sub-values once in its constructor and turns the three vial numbers
 * into an HSSVialInfo on request.
 */
namespace Calvetix.GCDriver.HS20Config
{
    using System.Collections.Generic;
    using System.Linq;

    using Calvetix.GCDriver.Unit;
    using Calvetix.GCGenericData;
    using Calvetix.GCKeyValueMetaData;

    /// <summary>
    /// エクストラ機能TrapReady用整数データ。
    /// ループ／トラップが切り替わる場合はTrapReady側の設定に駆動する
    /// </summary>
    public class TrapReadyExtendData : IntData, IMetaDataDependentValidate
    {
	    /// <summary>
	    /// An empty mode ID drops the Loop/Trap check, which leaves the trap-ready flag alone to
	    /// decide.
	    /// </summary>
	    private string _loopOrTrapmodeID = string.Empty;
	    /// <summary>
	    /// ID of the bool parameter that must be true, or absent, for this value to apply; it is
	    /// always included in GetRelatedIDs.
	    /// </summary>
	    private string _trapReadyID = string.Empty;
	    /// <summary>
	    /// True means the setting is enabled only while overlap injection is on; false means only
	    /// while it is off.
	    /// </summary>
	    private bool _isConfig = true;

	    /// <summary>
        /// インスタンスを初期化する時専用
	    /// </summary>
	    /// <param name="id">ID</param>
	    /// <param name="displayName">表示名</param>
	    /// <param name="defaultValue">デフォルト値</param>
	    /// <param name="unit">単位</param>
	    /// <param name="min">最小値</param>
	    /// <param name="max">最大値</param>
	    /// <param name="increment">増分</param>
	    /// <param name="available">使用可能の有無</param>
	    /// <param name="isReadonly">読み書き変更値</param>
	    /// <param name="loopOrTrapModeID">Loop/TrapIDメソッドのID</param>
	    /// <param name="trapReadyID">TrapMode/Ready使用のID</param>
	    /// <param name="isConfig">オブジェクトのタイプ</param>
        public TrapReadyExtendData(string id,
			string displayName,
			int defaultValue,
			string unit,
			int min,
			int max,
			int increment,
			bool available,
			bool isReadonly,
            string loopOrTrapModeID,
			string trapReadyID,
			bool isConfig)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly)
        {
			// CreateChanged copies all three fields into the new instance, so both constructors
			// must set them.
			this._loopOrTrapmodeID = loopOrTrapModeID;
			this._trapReadyID = trapReadyID;
			this._isConfig = isConfig;
        }

        /// <summary>
        /// インスタンスを初期化する時専用
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">表示名</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <param name="unit">単位</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <param name="increment">増分</param>
        /// <param name="available">使用可能の有無</param>
        /// <param name="isReadonly">読み書き変更値</param>
        /// <param name="value">初期値</param>
        /// <param name="loopOrTrapModeID">Loop/TrapIDメソッドのID</param>
        /// <param name="trapReadyID">TrapMode/Ready使用のID</param>
        /// <param name="isConfig">オブジェクトのタイプ</param>
        public TrapReadyExtendData(string id,
            string displayName,
            int defaultValue,
            string unit,
            int min,
            int max,
            int increment,
            bool available,
            bool isReadonly,
            int value,
            string loopOrTrapModeID,
            string trapReadyID,
            bool isConfig)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly, value)
        {
			this._loopOrTrapmodeID = loopOrTrapModeID;
			this._trapReadyID = trapReadyID;
			this._isConfig = isConfig;   
        }

        /// <summary>
        /// オブジェクトのクローンメソッド
        /// </summary>
        /// <param name="newValue"></param>
        /// <returns></returns>
        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            // A default that is not an int falls back to 0.
            int defaultValue = (this.GetDefault() as IValueInt) != null ? (this.GetDefault() as IValueInt).GetValue() : 0;
            // A new value that is not an int keeps the current value; unit, min, max and increment
            // are copied unchanged.
            int value = (newValue as IValueInt) != null ? (newValue as IValueInt).GetValue() : this.GetIntValue();

			// 身を転換する
            return new TrapReadyExtendData(this.GetID(),
                this.GetDisplayName(),
                defaultValue,
                this.GetUnitString(),
                this.GetMin(),
                this.GetMax(),
                this.GetIncrement(),
                this.IsAvailable(),
                this.IsReadonly(),
                value,
                this._loopOrTrapmodeID,
                this._trapReadyID,
                this._isConfig);
        }

	    /// <summary>
	    /// Get IDs of values related with target value.
	    /// </summary>
	    /// <returns>Related IDs</returns>
	    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
	    public List<string> GetRelatedIDs()
	    {
		    // The returned list names exactly the IDs that IsEnabled reads, so a caller that
		    // supplies these values gives it all it needs.
		    if (string.IsNullOrEmpty(this._loopOrTrapmodeID))
		    {
			    return new List<string> { this._trapReadyID, HS20ConfigData.ENABLE_OVERLAP_INJECTION };
		    }
		    else
		    {
				return new List<string> { this._loopOrTrapmodeID, this._trapReadyID, HS20ConfigData.ENABLE_OVERLAP_INJECTION };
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
		    // A disabled value always passes, so an out-of-range number is not reported while its
		    // setting does not apply.
		    if (!this.IsEnabled(relatedValues))
		    {
                return new ValidationResult(true);
		    }

		    // An enabled value falls through to the base single-value check.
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
            // A missing or non-bool overlap entry skips this check.
            if (injectionOverlapValue != null)
            {
				// インスタンスの種類とパラメータEnableOverlapInjectionの値の確認状況
                if ((!injectionOverlapValue.GetValue() && this._isConfig) || (injectionOverlapValue.GetValue() && !this._isConfig))
                {
                    // Disabled when the overlap flag and _isConfig differ; for example, the flag
                    // is true on an instance whose _isConfig is false.
                    return false;
                }
            }

            // Trap/Readyの状況
            IValueBool trapReadyValue = relatedValues.FirstOrDefault(one => one.GetID() == this._trapReadyID) as IValueBool;
            // A missing or non-bool trap-ready entry counts as ready; otherwise its bool value
            // decides.
            bool isReady = trapReadyValue == null || trapReadyValue.GetValue();
            if (string.IsNullOrEmpty(this._loopOrTrapmodeID))
            {
                // Without a mode dependency, the ready flag alone decides.
                return isReady;
            }
			
            // Loop/Trap状況
            IValueString loopOrTrapValue = relatedValues.FirstOrDefault(one => one.GetID() == this._loopOrTrapmodeID) as IValueString;
            if (loopOrTrapValue == null)
            {
                // A missing or non-string mode value enables the setting even when trap-ready is
                // false; for example, ready false with no mode entry returns true.
                return true;
            }
            if (loopOrTrapValue.GetValue() == HS20Definitions.HS20BatchPreprocess.ProcessMode.TrapMode.ToString())
            {
                // In trap mode the ready flag decides; for example, TrapMode with ready false
                // returns false.
                return isReady;
            }  
			
			// Any other mode string disables the setting, whatever the ready flag says.
			return false;
			#endregion
        }
    }

    /// <summary>
    /// ループサンプルのデータ。
    /// </summary>
    public class HS20InjData : StructDataBase<HS20InjData>
    {
        #region Property

        /// <summary>
        /// Property  "VialDefault(デフォルト バイアル）" 
        /// </summary>
        public IntData VialDefault { get; private set; }

        /// <summary>
        /// Property  "VialMax(最大バイアル）" 
        /// </summary>
        public IntData VialMax { get; private set; }

        /// <summary>
        /// Property  "VialMin(最小バイアル）" 
        /// </summary>
        public IntData VialMin { get; private set; }

        /// <summary>
        /// Property  "Loop Volume（ループ容量) 
        /// </summary> 
        public DoubleData LoopVolume { get; private set; }

        /// <summary>
        /// Vial columns of default.
        /// </summary>
        private readonly int DEFAULT_NO = 1;

        /// <summary>
        /// Vial columns of minimum.
        /// </summary>
        private readonly int MIN_NO = 1;

        /// <summary>
        /// Vial columns of maximum.
        /// </summary>
        private readonly int MAX_NO = 90;
       
        #endregion

        #region Constructor

        /// <summary>
        /// 初期化
        /// </summary>
        public HS20InjData()
            : base("VialData", ConfigResource.VialData, true, true)
        {
            // The sub-values are created in the constructor, so every property is set before a
            // caller can read it.
            this.Initialize();
        }

        #endregion

        #region method

        /// <summary>
        /// パラメータの初期化
        /// </summary>
        private void Initialize()
        {
            // The unit table is needed here only to look up the uL string for the loop volume.
            UnitStrings unitString = new UnitStrings();

            // Default, min and max are all 1, so the default vial number is pinned to 1 and is
            // read-only.
            this.VialDefault = new IntData("VialDefault", ConfigResource.VialDefault, this.DEFAULT_NO, string.Empty, this.DEFAULT_NO, this.DEFAULT_NO, 1, true, true);

            // The maximum vial number is pinned to 90, with its own range also 90 to 90.
            this.VialMax = new IntData("VialMax", ConfigResource.VialMax, this.MAX_NO, string.Empty, this.MAX_NO, this.MAX_NO, 1, true, true);

            // The minimum vial number is likewise pinned to 1.
            this.VialMin = new IntData("VialMin", ConfigResource.VialMin, this.MIN_NO, string.Empty, this.MIN_NO, this.MIN_NO, 1, true, true);

            // Loop volume defaults to 10.0 in the uL unit string, is allowed from 0.0 to 6000 in
            // steps of 0.1, and is read-only.
            this.LoopVolume = new DoubleData("LoopVolume", ConfigResource.SampleLoop, 10.0, unitString.Get(UnitStrings.Eid.Unit_uL), 0.0, 6000, 0.1, true, true);
        
        }

        /// <summary>
        /// バイアル情報を作成する
        /// </summary>
        /// <param name="isUsing">サンプルアクションの場所</param>
        /// <returns>バイアル情報 </returns>
        public Calvetix.GCDriver.GCAutoInjectorDomain.HSSVialInfo CreateVialInfo(bool isUsing)
        {
            // Passes the default, min and max vial numbers in that order, which is 1, 1 and 90
            // with the values set in Initialize, plus the caller's flag.
            return new Calvetix.GCDriver.GCAutoInjectorDomain.HSSVialInfo(this.VialDefault.GetIntValue(), this.VialMin.GetIntValue(), this.VialMax.GetIntValue(), isUsing);
        }

        #endregion
    }
}
