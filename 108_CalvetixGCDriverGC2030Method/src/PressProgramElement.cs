/*
 * Represents one step of a pressure program: a rate in kPa/min, a target pressure in kPa and a
 * hold time in min. The constructor stores the range limits and the pressure unit, then Initialize
 * builds the three entries. Validation and the conversion between internal and display values send
 * Rate and Press through their own entries, which carry pressure metadata and the related
 * candidate values, while hold time is checked on its own and passed through conversion unchanged.
 * CreateChanged, CreateClearedData and CreateChangedByOtherID each rebuild through the constructor
 * with the same limits, unit and initial-value ID, so every copy keeps identical ranges.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
namespace Calvetix.GCDriver.GC2030Method
{
    public class PressProgramElement : StructDataBase<PressProgramElement>, 
        IParameterPGMDefaultElementInit, 
        IMetaDataDependentGCZPressPGMConvert, IMetaDataDependentValidate
    {
        /// <summary>
        /// Joins the element ID and the name given by PropertyNameGetter with an underscore. For
        /// example, "P1" and "Rate" give "P1_Rate".
        /// </summary>
        const string ENTRY_ID_FORMAT = "{0}_{1}";
        /// <summary>
        /// Range limits for Rate and Press. Every factory method passes them on to the new
        /// instance.
        /// </summary>
        double _rateMin = -400;
        double _rateMax = 400;
        double _pressMin;
        double _pressMax = 420;
        GCPressureUnitMax _gcUnit;
        /// <summary>
        /// Returned by GetInitialValueDataID and carried unchanged into every copy.
        /// </summary>
        string _initialValueID = string.Empty;

        public PressureDoubleDataInput Rate { get; private set; }
        public PressureDoubleDataInput Press { get; private set; }
        public DoubleData HoldTime { get; private set; }

        /// <summary>
        /// The base call passes true for availability, which IsEnabled later returns. All fields
        /// are set before Initialize because it reads the limits and unit.
        /// </summary>
        public PressProgramElement(
            string id, 
            string displayName, 
            double rateMin,
            double rateMax,
            double pressMin,
            double pressMax,
            GCPressureUnitMax gcUnit,
            string initialValueID
        )
            : base(id, displayName, true, false)
        {
            _rateMin = rateMin;
            _rateMax = rateMax;
            _pressMin = pressMin;
            _pressMax = pressMax;
            _gcUnit = gcUnit;
            _initialValueID = initialValueID;

            Initialize();
        }

        /// <summary>
        /// Passes every construction argument along with the value, so the changed element keeps
        /// this element's ID, ranges and unit.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(
                value, 
                GetID(), 
                GetDisplayName(), 
                _rateMin,
                _rateMax,
                _pressMin,
                _pressMax,
                _gcUnit,
                _initialValueID);
        }

        /// <summary>
        /// All three entries start at 0. Rate steps by 0.01 within the given rate range using rate
        /// metadata, and Press steps by 0.1 within the pressure range using pressure metadata.
        /// HoldTime runs from 0 to 9999.99 min with no unit metadata.
        /// </summary>
        private void Initialize()
        {
            var nameGetter = new PropertyNameGetter();
            var unitString = new UnitStrings();
            this.Rate = new PressureDoubleDataInput(
                string.Format(ENTRY_ID_FORMAT, this.GetID(), nameGetter.GetName((Expression<Func<PressureDoubleDataInput>>)(() => this.Rate))),
                MethodResource.ProgramRate,
                0,
                unitString.Get(UnitStrings.Eid.Unit_kPa_min),
                _rateMin,
                _rateMax,
                0.01,
                true,
                false,
                new GCPressureRateMetaData(_gcUnit)
            );

            this.Press = new PressureDoubleDataInput(
                string.Format(ENTRY_ID_FORMAT, this.GetID(), nameGetter.GetName((Expression<Func<PressureDoubleDataInput>>)(() => this.Press))),
                MethodResource.ProgramPress,
                0,
                unitString.Get(UnitStrings.Eid.Unit_KPa),
                _pressMin,
                _pressMax,
                0.1,
                true,
                false,
                new GCPressureMetaData(_gcUnit)
            );

            this.HoldTime = new DoubleData(
                string.Format(ENTRY_ID_FORMAT, this.GetID(), nameGetter.GetName((Expression<Func<DoubleData>>)(() => this.HoldTime))),
                MethodResource.ProgramHoldTime,
                0,
                unitString.Get(UnitStrings.Eid.Unit_min),
                0,
                9999.99,
                0.01, 
                true, 
                false
            );
        }

        public string GetHoldTimeID()
        {
            return this.HoldTime.GetID();
        }

        /// <summary>
        /// Press is the step's "value" in the program element interface.
        /// </summary>
        public string GetValueID()
        {
            return this.Press.GetID();
        }

        public string GetRateID()
        {
            return this.Rate.GetID();
        }

        public string GetHoldTimeDisplayName()
        {
            return this.HoldTime.GetDisplayName();
        }

        public string GetValueDisplayName()
        {
            return this.Press.GetDisplayName();
        }

        public string GetRateDisplayName()
        {
            return this.Rate.GetDisplayName();
        }

        public int GetHoldTimeDecimalPlaces()
        {
            return this.HoldTime.GetDecimalPlaces();
        }

        public int GetValueDecimalPlaces()
        {
            return this.Press.GetDecimalPlaces();
        }

        public int GetRateDecimalPlaces()
        {
            return this.Rate.GetDecimalPlaces();
        }

        /// <summary>
        /// Lists Rate's related IDs first, then Press's. HoldTime adds none, and duplicates are not
        /// removed.
        /// </summary>
        public List<string> GetRelatedIDs()
        {
            var relatedIDs = new List<string>();
            relatedIDs.AddRange(this.Rate.GetRelatedIDs());
            relatedIDs.AddRange(this.Press.GetRelatedIDs());

            return relatedIDs;
        }

        /// <summary>
        /// Checks rate, then hold time, then pressure, and records one result element for each. The
        /// overall result is false if any check fails. The message is the first non-empty failure
        /// message in that order: if hold time and pressure both fail but rate passes, hold time's
        /// message is reported. isInternalValue picks Validate or ValidateByConvertedValue for Rate
        /// and Press, while HoldTime is always validated without the related values.
        /// </summary>
        IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value, bool isInternalValue)
        {
            var searcher = new DataSearchService();

            var result = true;
            var msg = string.Empty;
            var resultElements = new List<IValidationResultElement>();
            var rate = searcher.Find(value, this.Rate.GetID());
            var rateResult = isInternalValue ?
                this.Rate.Validate(candidateRelatedValues, rate) : this.Rate.ValidateByConvertedValue(candidateRelatedValues, rate);
            resultElements.Add(new ValidationResultElement(this.Rate.GetID(), rateResult.GetResult(), rateResult.GetMessage()));
            if (!rateResult.GetResult())
            {
                result = false;
                msg = string.IsNullOrEmpty(msg) ? rateResult.GetMessage() : msg;
            }

            var holdTime = searcher.Find(value, this.HoldTime.GetID());
            var holdTimeResult = this.HoldTime.Validate(holdTime);
            resultElements.Add(new ValidationResultElement(this.HoldTime.GetID(), holdTimeResult.GetResult(), holdTimeResult.GetMessage()));
            if (!holdTimeResult.GetResult())
            {
                result = false;
                msg = string.IsNullOrEmpty(msg) ? holdTimeResult.GetMessage() : msg;
            }

            var press = searcher.Find(value, this.Press.GetID());
            var pressResult = isInternalValue ?
                this.Press.Validate(candidateRelatedValues, press) :
                this.Press.ValidateByConvertedValue(candidateRelatedValues, press);
            resultElements.Add(new ValidationResultElement(this.Press.GetID(), pressResult.GetResult(), pressResult.GetMessage()));
            if (!pressResult.GetResult())
            {
                result = false;
                msg = string.IsNullOrEmpty(msg) ? pressResult.GetMessage() : msg;
            }

            return new ValidationResultCollection(result, msg, resultElements);
        }

        public IValidationResult ValidateByConvertedValue(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            return this.Validate(candidateRelatedValues, value, false);

        }

        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            return this.Validate(candidateRelatedValues, value, true);
        }

        /// <summary>
        /// Ignores the candidate values and returns the element's availability.
        /// </summary>
        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            return this.IsAvailable();
        }

        /// <summary>
        /// Returns the input unchanged if it is not a struct value, or if its rate or pressure is
        /// missing or not a double. Otherwise Rate and Press are turned into display values using
        /// the candidate values, and hold time is reused exactly as found.
        /// </summary>
        public IValueAbstruct CreateConverted(
            List<IValueAbstruct> candidateRelatedValues,
            IValueAbstruct internalValue)
        {
            var value = internalValue as IValueStruct;
            if (value == null)
                return internalValue;

            var searcher = new DataSearchService();

            var rateInternal = searcher.Find(internalValue, Rate.GetID()) as IValueDouble;
            var holdTime = searcher.Find(internalValue, this.HoldTime.GetID());
            var pressInternal = searcher.Find(internalValue, Press.GetID()) as IValueDouble;
            if (pressInternal == null || rateInternal == null)
                return internalValue;

            var currentRate = this.Rate.GetDisplayValue(candidateRelatedValues, rateInternal);
            var currentPress = this.Press.GetDisplayValue(candidateRelatedValues, pressInternal);

            IValueAbstruct[] changedItems = {
                currentRate,
                currentPress,
                holdTime
            };

            return value.CreateChanged(changedItems);
        }

        /// <summary>
        /// Mirrors CreateConverted in the other direction. Rate and Press are turned from display
        /// values back into internal values, hold time passes through, and the same early returns
        /// apply.
        /// </summary>
        public IValueAbstruct CreateInternal(
            List<IValueAbstruct> candidateRelatedValues,
            IValueAbstruct convertedValue)
        {
            var value = convertedValue as IValueStruct;
            if (value == null)
                return convertedValue;
            var searcher = new DataSearchService();

            var rateConvert = searcher.Find(convertedValue, Rate.GetID()) as IValueDouble;
            var holdTime = searcher.Find(convertedValue, this.HoldTime.GetID());
            var pressConvert = searcher.Find(convertedValue, Press.GetID()) as IValueDouble;
            if (pressConvert == null || rateConvert == null)
                return convertedValue;
            var currentRate = this.Rate.GetInternalValue(candidateRelatedValues, rateConvert);
            var currentPress = this.Press.GetInternalValue(candidateRelatedValues, pressConvert);


            IValueAbstruct[] changedItems = {
                currentRate,
                currentPress,
                holdTime
            };

            return value.CreateChanged(changedItems);
        }

        /// <summary>
        /// Unlike GetValueDecimalPlaces, this asks Press for its decimal places given the related
        /// candidate values.
        /// </summary>
        public int GetCurrentPressDecimalPlaces(List<IValueAbstruct> candidateRelatedValues)
        {
            return this.Press.GetDecimalPlaces(candidateRelatedValues);
        }

        public int GetCurrentRateDecimalPlaces(List<IValueAbstruct> candidateRelatedValues)
        {
            return this.Rate.GetDecimalPlaces(candidateRelatedValues);
        }

        public string GetInitialValueDataID()
        {
            return _initialValueID;
        }

        /// <summary>
        /// Builds a fresh element with the same ID and limits, then explicitly sets all three
        /// entries to 0.
        /// </summary>
        public IParameterPGMDefaultElementInit CreateClearedData()
        {
            var cleared = new PressProgramElement(
                this.GetID(),
                this.GetDisplayName(),
                _rateMin,
                _rateMax,
                _pressMin,
                _pressMax,
                _gcUnit,
                _initialValueID);

            cleared.Press.UpdateByDoubleValue(0);
            cleared.Rate.UpdateByDoubleValue(0);
            cleared.HoldTime.UpdateByDoubleValue(0);
            return cleared;
        }

        /// <summary>
        /// Works in two steps. It first builds a temporary element under the other value's ID so
        /// that Update can match entry IDs such as "P1_Rate". It then copies the three doubles into
        /// a new element under this element's ID. For example, values read from P1_Rate, P1_Press
        /// and P1_HoldTime end up in P2_Rate, P2_Press and P2_HoldTime.
        /// </summary>
        public IIDData CreateChangedByOtherID(IValueAbstruct otherIDValue)
        {
            var valueInfo = new PressProgramElement(
                otherIDValue.GetID(),
                this.GetDisplayName(),
               _rateMin,
               _rateMax,
               _pressMin,
               _pressMax,
               _gcUnit,
               _initialValueID);
            valueInfo.Update(otherIDValue);

            //to keep Data ID, VisibilityCondition ID.
            var changed = new PressProgramElement(
                this.GetID(),
                this.GetDisplayName(),
                _rateMin,
                _rateMax,
                _pressMin,
                _pressMax,
                _gcUnit,
                _initialValueID);
            changed.Rate.UpdateByDoubleValue(valueInfo.Rate.GetDoubleValue());
            changed.Press.UpdateByDoubleValue(valueInfo.Press.GetDoubleValue());
            changed.HoldTime.UpdateByDoubleValue(valueInfo.HoldTime.GetDoubleValue());
            return changed;
        }

        /// <summary>
        /// Returns the base class enumerator unchanged.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return base.GetEnumerator();
        }
    }
}
