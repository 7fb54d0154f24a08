/*
 * Holds the batch-level settings of a configuration: two ready check items, an extend-time value
 * tied to the GC ready item, the no-vial action and the analysis mode. Each is created once in the
 * constructor with an ID prefixed by this object's ID. Every item gets the isConfig flag and the
 * overlap-injection key, and the availability of the analysis and no-vial items also depends on
 * isConfig and optional settings. Validation goes through the base accessor, passing the two ready
 * values as related values so rules on one item can see them.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData.StructAccessor;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCDriver.GCAutoInjectorDomain;
using System.Resources;

namespace Calvetix.GCDriver.HS10Config
{
    public class HS10BatchConfig : StructDataBase<HS10BatchConfig>
    {
        public static readonly string GC_READY_ID = "GCReady";
        public static readonly string SYSTEM_READY_ID = "SystemReady";

        #region プロパティー
        public BatchBoolData GCReady { get; private set; }
        public ReadyCheckIntData GCReadyExtendTime { get; private set; }
        public BatchBoolData SystemReady { get; private set; }
        public BatchEnumData NoVialAction { get; private set; }
        public BatchEnumData AnalysisMode { get; private set; }
        #endregion

        /// <summary>
        /// The field initializer runs first, but the constructor overwrites it before Initialize,
        /// so the items always see the passed flag.
        /// </summary>
        private bool _isConfig = true;

        #region コンストラクタ
        public HS10BatchConfig(string id, bool isConfig, bool isAvailable, bool isReadOnly) :
            base(id, ConfigResource.HS10Batchtable, isAvailable, isReadOnly)
        {
            _isConfig = isConfig;

            // Must follow the _isConfig assignment, because the items built in Initialize read
            // that flag.
            Initialize();
        }
        #endregion

        #region privateメソッド
        private void Initialize()
        {
            HS10OptionalSettings optionalSettings = new HS10OptionalSettings();
            UnitStrings unitStrings = new UnitStrings();
            IEnumResourceProvider provider = new ConfigEnumResourceProvider( ConfigResource.ResourceManager );

            this.SystemReady = new BatchBoolData(
                this.GetID() + "_" + SYSTEM_READY_ID, ConfigResource.SystemReady, true,
                this.IsAvailable(), this.IsReadonly(), ConfigResource.BoolCheck, ConfigResource.BoolNotCheck, this._isConfig, HS10ConfigData.ENABLE_OVERLAP_INJECTION);

            this.GCReady = new BatchBoolData(
                this.GetID() + "_" + GC_READY_ID, ConfigResource.GCReady, true,
                this.IsAvailable(), this.IsReadonly(), ConfigResource.BoolCheck, ConfigResource.BoolNotCheck, this._isConfig, HS10ConfigData.ENABLE_OVERLAP_INJECTION);

            // Default 1 minute, range 1 to 60 in steps of 1; the GC ready item's full ID is passed
            // in, linking this value to that item.
            this.GCReadyExtendTime = new ReadyCheckIntData(
                this.GetID() + "_" + "GCReadyExtendTime", ConfigResource.GCReadyExtendTime, 1, unitStrings.Get( UnitStrings.Eid.Unit_min ), 1, 60, 1, 
                this.IsAvailable(), this.IsReadonly(), this.GetID() + "_" + GC_READY_ID, this._isConfig, HS10ConfigData.ENABLE_OVERLAP_INJECTION );

            // For example, isAvailable true with isConfig false leaves the analysis mode
            // unavailable; both must be true.
            bool isConfigInjector = this.IsAvailable() && _isConfig;

            this.AnalysisMode = new BatchEnumData(
                this.GetID() + "_" + "AnalysisMode",
                ConfigResource.AnalysisMode, HS10Definitions.AnalysisModes.Constant.ToString(), typeof( AnalysisModes ), provider, isConfigInjector, this.IsReadonly(), this._isConfig, HS10ConfigData.ENABLE_OVERLAP_INJECTION );

            // Offered only when the optional settings enable skip-in-error and this object is
            // available; the default is Skip.
            this.NoVialAction = new BatchEnumData(
               this.GetID() + "_" + "NoVialAction",
               ConfigResource.NoVialAction, HS10Definitions.VialNotFoundActions.Skip.ToString(), typeof( VialNotFoundActions ), provider, optionalSettings.EnableSkipInError && IsAvailable(), this.IsReadonly(), this._isConfig, HS10ConfigData.ENABLE_OVERLAP_INJECTION );
        }
        #endregion

        #region publicメソッド
        /// <summary>
        /// Non-configuration instances validate with no related values; configuration instances
        /// pass the current GCReady and SystemReady values so cross-item rules can use them.
        /// </summary>
        public override IValidationResult Validate( IValueAbstruct value )
        {
            StructDataAccessor<HS10BatchConfig> accessor = GetAccessor();
            if ( this._isConfig == false )
            {
                return accessor.Validate( this, value, new List<IValueAbstruct>() );
            }
            else
            {
                return accessor.Validate( this, value, new List<IValueAbstruct>() { this.GCReady.GetValue(), this.SystemReady.GetValue() } );
            }
        }

        /// <summary>
        /// Passes the ID and the three flags in the constructor's parameter order, so the changed
        /// copy keeps this object's identity and availability.
        /// </summary>
        public override IIDData CreateChanged( IValueAbstruct value )
        {
            return base.CreateChangedWithParams( value, this.GetID(), this._isConfig, this.IsAvailable(), this.IsReadonly() );
        }
        #endregion

        /// <summary>
        /// Returns a new empty list on each call.
        /// </summary>
        public List<string> GetRelatedIDs()
        {
            return new List<string>();
        }

        /// <summary>
        /// Unlike the override, always puts GCReady and SystemReady first, regardless of _isConfig,
        /// then appends the caller's values in order; the caller's list is read but not changed.
        /// </summary>
        public IValidationResult Validate( List<IValueAbstruct> relatedValues, IValueAbstruct value )
        {
            StructDataAccessor<HS10BatchConfig> accessor = GetAccessor();
            List<IValueAbstruct> newRelatedValues = new List<IValueAbstruct>() { this.GCReady.GetValue(), this.SystemReady.GetValue() };
            relatedValues.ForEach( (one) => newRelatedValues.Add( one ) );
            return accessor.Validate( this, value, newRelatedValues );
        }
    }
}
