namespace Calvetix.GCDriver.GC2030Method
{
    using Calvetix.GCKeyValueMetaData;
    using Calvetix.GCGenericData;
    using Calvetix.GCDriver.GC2030Definitions;
    using Calvetix.GCDriver.GC2030Config;
    using Calvetix.GCDriver.Unit;
    using Calvetix.GCInfrastructureServices;
    using System.Linq;
    using System;

    /// <summary>
    /// Total time program class
    /// </summary>
    public class TimeProgram : StructDataBase<TimeProgram>, IGCZProgramTotalTime
    {
        /// <summary>
        /// Elements
        /// </summary>
        public CollectionData<TimeProgramElement> Elements { get; private set; }

        /// <summary>
        /// Total time
        /// </summary>
        public TotalTimeProgramTime TotalTime { get; private set; }

        /// <summary>
        /// Kept only so CreateChanged can rebuild the program with the same configuration.
        /// </summary>
        private GCModules _modules;
        private RelaysConfig _relayConfig;
        private GCCRG _crgConfig;
        private bool _isPrerun;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="id">Specified id.</param>
        /// <param name="displayName">Specified name.</param>
        /// <param name="modules">GC modules.</param>
        /// <param name="relayConfig">RelaysConfig.</param>
        /// <param name="crgConfig">GCCRG.</param>
        /// <param name="isPrerun">isPrerun.</param>
        public TimeProgram(
            string id,
            string displayName,
            GCModules modules,
            RelaysConfig relayConfig,
            GCCRG crgConfig,
            bool isPrerun)
            : base(id, displayName, true, false)
        {
            this._modules = modules;
            this._relayConfig = relayConfig;
            this._crgConfig = crgConfig;
            this._isPrerun = isPrerun;

            // Runs after the fields are set, because the template row built in Initialize is given
            // these values.
            this.Initialize();
        }

        /// <summary>
        /// GCZ_ProgramElements
        /// </summary>
        /// <returns></returns>
        public IIDDataCollection GetPGMElements()
        {
            return this.Elements;
        }

        /// <summary>
        /// Get total time.
        /// </summary>
        /// <returns></returns>
        public IIDData GetTotalTime()
        {
            return this.TotalTime;
        }

        /// <summary>
        /// Create changed data.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // The new instance is built from the same id, name and configuration; how the value is
            // applied is left to the base class.
            return this.CreateChangedWithParams(value, this.GetID(), this.GetDisplayName(), this._modules, this._relayConfig, this._crgConfig, this._isPrerun);
        }

        /// <summary>
        /// Initialization.
        /// </summary>
        private void Initialize()
        {
            PropertyNameGetter getter = new PropertyNameGetter();

            // The template row's id is this program's id plus "Line", and the total time later
            // reads the id of its Time member.
            TimeProgramElement line = new TimeProgramElement(this.GetID() + "Line", this._modules, this._relayConfig, this._crgConfig, this._isPrerun);
            this.Elements = new CollectionData<TimeProgramElement>(
                this.GetID() + getter.GetName<CollectionData<TimeProgramElement>>(() => this.Elements),
                MethodResource.TimeProgramElement,
                line,
                true,
                false);

            // The total is bound to the Elements collection and to the template row's time id, so
            // it must be created after Elements; rows whose time member carries that id are the
            // ones summed.
            this.TotalTime = new TotalTimeProgramTime(
                this.GetID() + getter.GetName<TotalTimeProgramTime>(() => this.TotalTime),
                MethodResource.TimeProgramTotalTime,
                true,
                this.Elements,
                line.Time.GetID());
        }
    }

    /// <summary>
    /// Total SPL program time class.
    /// </summary>
    public class TotalSPLProgramTime : IIDData, IIDMetaData, IMetaDataUnit, IMetaDataDecimalPlaces, IMetaDataDependentGetValue, IMetaDataDependent
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="id">Specified id.</param>
        /// <param name="displayName">Soecified name.</param>
        /// <param name="available">Available.</param>
        /// <param name="collectionData">Collection data.</param>
        /// <param name="timeDataID">ID for time.</param>
        public TotalSPLProgramTime(
            string id,
            string displayName,
            bool available,
            IIDDataCollection collectionData,
            string timeDataID)
            : base()
        {
            this._id = id;
            this._displayName = string.IsNullOrEmpty(displayName) ? id : displayName;
            this._available = available;
            this._collectionData = collectionData;
            this._timeDataID = timeDataID;
        }

        /// <summary>
        /// Try get value.
        /// </summary>
        /// <param name="structEntry"></param>
        /// <param name="id"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool TryGetValue(IIDDataStruct structEntry, string id, out double value)
        {
            // A row with no member of this id, or whose member is not a double value, contributes
            // nothing to the sum rather than failing.
            IIDData timeData = structEntry.FirstOrDefault(one => one.GetID() == id) as IIDData;
            if (timeData == null)
            {
                value = 0.0;
                return false;
            }

            IValueDouble timeValue = timeData.GetValue() as IValueDouble;
            value = (timeValue != null) ? timeValue.GetValue() : 0.0;
            return (timeValue != null);
        }

        /// <summary>
        /// Get sum of collection.
        /// </summary>
        /// <param name="collectionData"></param>
        /// <returns></returns>
        private double GetSum(IIDDataCollection collectionData)
        {
            // Summing in decimal avoids binary drift across many rows, e.g. 0.1 + 0.2 gives 0.3
            // exactly instead of 0.30000000000000004.
            decimal sum = 0;
            foreach (IIDData dataEntry in collectionData)
            {
                // Entries that are not structs are skipped, so an empty or mixed collection yields
                // 0.0.
                IIDDataStruct structEntry = dataEntry as IIDDataStruct;
                double value;
                if (structEntry != null && this.TryGetValue(structEntry, this._timeDataID, out value))
                {
                    // Convert.ToDecimal throws OverflowException for NaN, infinity or magnitudes
                    // beyond the decimal range.
                    sum += Convert.ToDecimal(value);
                }
            }

            return Convert.ToDouble(sum);
        }


        /// <summary>
        /// Get value.
        /// </summary>
        /// <returns></returns>
        public IValueAbstruct GetValue()
        {
            // The total is recomputed from the current rows on every call, never cached, so it
            // always reflects the latest row times.
            return new DoubleValueNoXML(this._id, this.GetSum(this._collectionData), this.DECIMAL_PLACES);
        }

        /// <summary>
        /// Update.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public EUpdateResult Update(IValueAbstruct value)
        {
            // Read only
            return EUpdateResult.Success;
        }

        /// <summary>
        /// Create changed data.
        /// </summary>
        /// <param name="newValue"></param>
        /// <returns></returns>
        public virtual IIDData CreateChanged(IValueAbstruct newValue)
        {
            // The new value is ignored; the copy shares the same collection and recomputes its
            // total from it.
            return new TotalSPLProgramTime(this._id, this._displayName, this._available, this._collectionData, this._timeDataID);
        }

        /// <summary>
        /// ID
        /// </summary>
        /// <returns></returns>
        public string GetID()
        {
            return this._id;
        }

        /// <summary>
        /// Display name
        /// </summary>
        /// <returns></returns>
        public string GetDisplayName()
        {
            return this._displayName;
        }

        /// <summary>
        /// Get default value(0.0).
        /// </summary>
        /// <returns></returns>
        public IValueAbstruct GetDefault()
        {
            return new DoubleValueNoXML(this._id, 0.0, this.DECIMAL_PLACES);
        }

        /// <summary>
        /// Available.
        /// </summary>
        /// <returns></returns>
        public bool IsAvailable()
        {
            return this._available;
        }

        /// <summary>
        /// Validate.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public IValidationResult Validate(IValueAbstruct value)
        {
            // The total is derived, so every value is accepted as valid.
            return new ValidationResult(true);
        }

        /// <summary>
        /// Valid.
        /// </summary>
        /// <returns></returns>
        public IValidationResult Validate()
        {
            return new ValidationResult(true);
        }

        /// <summary>
        /// ReadOnly.
        /// </summary>
        /// <returns></returns>
        public bool IsReadonly()
        {
            // Readonly
            return true;
        }

        /// <summary>
        /// Get range information.
        /// </summary>
        /// <returns></returns>
        public string GetRangeInformation()
        {
            return string.Empty;
        }

        /// <summary>
        /// Get unit.
        /// </summary>
        /// <returns></returns>
        public string GetUnitString()
        {
            UnitStrings strings = new UnitStrings();
            // The total is displayed in minutes.
            return strings.Get(UnitStrings.Eid.Unit_min);
        }

        /// <summary>
        /// Decimal places.
        /// </summary>
        /// <returns></returns>
        public int GetDecimalPlaces()
        {
            return this.DECIMAL_PLACES;
        }

        /// <summary>
        /// Create rounded value.
        /// </summary>
        /// <param name="srcValue"></param>
        /// <returns></returns>
        public IValueAbstruct CreateRounded(IValueAbstruct srcValue)
        {
            IValueDouble source = srcValue as IValueDouble;
            if (null == source)
            {
                // Non-double values are passed back unchanged.
                return srcValue;
            }

            double value = source.GetValue();
            // Rounds to 2 places with halves away from zero, e.g. 1.005 becomes 1.01 when the
            // double holds exactly 1.005, and -2.345 becomes -2.35.
            double modifiedValue = Math.Round(value, this.GetDecimalPlaces(), MidpointRounding.AwayFromZero);
            return source.CreateChanged(modifiedValue);
        }

        /// <summary>
        /// Increment.
        /// </summary>
        /// <returns></returns>
        public double GetIncrement()
        {
            return 0.1;
        }

        /// <summary>
        /// Get double value.
        /// </summary>
        /// <returns></returns>
        public double GetDoubleValue()
        {
            // Same sum as GetValue, without wrapping it in a value object.
            return this.GetSum(this._collectionData);
        }

        /// <summary>
        /// Get default double value.
        /// </summary>
        /// <returns></returns>
        public double GetDefaultDoubleValue()
        {
            return 0.0;
        }

        /// <summary>
        /// Update.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public EUpdateResult UpdateByDoubleValue(double value)
        {
            // Read only
            return EUpdateResult.Success;
        }

        /// <summary>
        /// Get value.
        /// </summary>
        /// <param name="candidateRelatedValues"></param>
        /// <returns></returns>
        public IValueAbstruct GetValue(System.Collections.Generic.List<IValueAbstruct> candidateRelatedValues)
        {
            // Looks up a pending value for the bound collection among the candidates; if none
            // matches, data is null and the collection's CreateChanged decides the result.
            var data = candidateRelatedValues.FirstOrDefault(one => one.GetID() == this._collectionData.GetID());
            var targetdata = this._collectionData.CreateChanged(data) as IIDDataCollection;

            // If CreateChanged does not give a collection, the total falls back to 0.0 with 1
            // decimal place instead of 2.
            if (targetdata == null)
            {
                return new DoubleValueNoXML(this._id, 0.0, 1);
            }

            // Lets a total be previewed against candidate row values before they are applied.
            return new DoubleValueNoXML(this._id, this.GetSum(targetdata), this.DECIMAL_PLACES);
        }

        /// <summary>
        /// Related additional value ID.
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.List<string> GetRelatedIDs()
        {
            // The only dependency is the row collection, so a change to any row should trigger
            // recomputation.
            return new System.Collections.Generic.List<string>() { this._collectionData.GetID() };
        }

        /// <summary>
        /// Collection data.
        /// </summary>
        private IIDDataCollection _collectionData;

        /// <summary>
        /// ID.
        /// </summary>
        private string _id = string.Empty;

        /// <summary>
        /// Display name.
        /// </summary>
        private string _displayName = string.Empty;

        /// <summary>
        /// Available.
        /// </summary>
        private bool _available = true;

        // time data id
        private string _timeDataID = string.Empty;

        /// <summary>
        /// Decimal places.
        /// </summary>
        private readonly int DECIMAL_PLACES = 2;
    }
}
