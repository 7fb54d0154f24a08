/*
 * Holds one step of an oven temperature program, made of a rate, a target temperature and a hold
 * time. The constructor stores the limits it is given and builds the three children. Each
 * copy-producing method (CreateChanged, CreateClearedData, CreateChangedByOtherID) passes those
 * same limits back through the constructor, so every copy keeps the configuration. Validate checks
 * all three children and merges the results. Only the temperature takes part in related-value
 * checks through the column max-temperature data.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Method
{
    public class OvenTempProgramElement : StructDataBase<OvenTempProgramElement>, IParameterPGMDefaultElementInit, IMetaDataDependentValidate
    {
        /// <summary>
        /// These field initializers are always overwritten, because the only constructor assigns
        /// every field.
        /// </summary>
        private double _rateMin = -400.0;
        private double _rateMax = 400.0;
        private double _tempMin;
        private double _tempMax = 420.0;
        private string _useCRGID = string.Empty;
        private List<DoubleData> _columnMaxTempList = new List<DoubleData>();
        private string _initialValueID = string.Empty;

        public DoubleData Rate { get; private set; }
        public OvenTemp Temp { get; private set; }
        public DoubleData HoldTime { get; private set; }

        private const string ENTRY_ID_FORMAT = "{0}_{1}";

        public OvenTempProgramElement(string id, string displayName, double rateMin, double rateMax, double tempMin, double tempMax, string useCRGID, List<DoubleData> columnMaxTempList, string initialValueID)
            : base(id, displayName, true, false)
        {
            _rateMin = rateMin;
            _rateMax = rateMax;
            _tempMin = tempMin;
            _tempMax = tempMax;
            _useCRGID = useCRGID;
            // The constructor copies the caller's list into its own list, so later adds or removes
            // on the caller's list do not reach this element. The DoubleData items themselves are
            // shared. A null list makes AddRange throw.
            _columnMaxTempList.AddRange(columnMaxTempList);
            _initialValueID = initialValueID;
            Initialize();
        }

        /// <summary>
        /// The interface which return value is a value to create the changed instance from original
        /// It is easy to maintain that the class create the new instance by itself.
        /// But now all the method class that which inherit the StructDataBase create the changed instance with delegation of inheritance.
        /// If the class override the virtual method, the maintainabilitty decrease.
        /// </summary>
        /// <param name="value">value with which the original instance create the changed instance.</param>
        /// <returns>changed instance base on the original's value and passed value.</returns>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Forwards this element's ID, display name and stored limits so the changed instance
            // is built with the same configuration.
            return CreateChangedWithParams(value, GetID(), GetDisplayName(), _rateMin, _rateMax, _tempMin, _tempMax, _useCRGID, _columnMaxTempList, _initialValueID);
        }

        void Initialize()
        {
            var provider = new PropertyNameGetter();
            var unit = new UnitStrings();

            // Child IDs use ENTRY_ID_FORMAT, which joins this element's ID with the name
            // PropertyNameGetter yields for the property. For example, element ID "P1" and the
            // name "Rate" give "P1_Rate". Rate is bounded by the constructor's rateMin and
            // rateMax.
            Rate = new DoubleData(string.Format(ENTRY_ID_FORMAT, GetID(), provider.GetName<DoubleData>(() => Rate)), MethodResource.ProgramRate, 0.0,
                unit.Get(UnitStrings.Eid.Unit_C_min), _rateMin, _rateMax, 0.01, true, false);
            // Temp receives tempMin, the CRG ID and the column max-temperature list. tempMax is
            // not passed here and is only kept for building copies.
            Temp = new OvenTemp(string.Format(ENTRY_ID_FORMAT, GetID(), provider.GetName<OvenTemp>(() => Temp)),
                unit.Get(UnitStrings.Eid.Unit_Celsius), 0.0, _tempMin, _useCRGID, _columnMaxTempList);
            HoldTime = new DoubleData(string.Format(ENTRY_ID_FORMAT, GetID(), provider.GetName<DoubleData>(() => HoldTime)), MethodResource.ProgramHoldTime, 0.0,
                unit.Get(UnitStrings.Eid.Unit_min), 0.0, 9999.99, 0.01, true, false);
        }

        public string GetHoldTimeID()
        {
            return HoldTime.GetID();
        }

        /// <summary>
        /// In this element "value" means the temperature, so the value accessors read Temp.
        /// </summary>
        public string GetValueID()
        {
            return Temp.GetID();
        }

        public string GetRateID()
        {
            return Rate.GetID();
        }

        public string GetHoldTimeDisplayName()
        {
            return HoldTime.GetDisplayName();
        }

        public string GetValueDisplayName()
        {
            return Temp.GetDisplayName();
        }

        public string GetRateDisplayName()
        {
            return Rate.GetDisplayName();
        }

        public int GetHoldTimeDecimalPlaces()
        {
            return HoldTime.GetDecimalPlaces();
        }

        public int GetValueDecimalPlaces()
        {
            return Temp.GetDecimalPlaces();
        }

        public int GetRateDecimalPlaces()
        {
            return Rate.GetDecimalPlaces();
        }

        /// <summary>
        /// Validate the value's validity in this context.
        /// </summary>
        /// <param name="candidateRelatedValues">the candidate value list for dependant value from the value. First one is the value.</param>
        /// <param name="value">Target value for validation.</param>
        /// <returns>Validation result object.</returns>
        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            bool result = true;
            string message = string.Empty;

            var valueService = new DataSearchService();

            // Collect results from children's constituent
            var elementResults = new List<IValidationResultElement>();

            // Find pulls each child's value out of the composite value by the child's ID.
            var cRate = valueService.Find(value, Rate.GetID());
            var rateResult = Rate.Validate(cRate);
            elementResults.Add(new ValidationResultElement(Rate.GetID(), rateResult.GetResult(), rateResult.GetMessage()));
            if (!rateResult.GetResult())
            {
                result = false;
                // Only the first failure's message is kept. Children are checked in the order
                // Rate, HoldTime, Temp.
                message = string.IsNullOrEmpty(message) ? rateResult.GetMessage() : message;
            }

            var cHoldTime = valueService.Find(value, HoldTime.GetID());
            var holdTimeResult = HoldTime.Validate(cHoldTime);
            elementResults.Add(new ValidationResultElement(HoldTime.GetID(), holdTimeResult.GetResult(), holdTimeResult.GetMessage()));
            if (!holdTimeResult.GetResult())
            {
                result = false;
                message = string.IsNullOrEmpty(message) ? holdTimeResult.GetMessage() : message;
            }

            var cTemp = valueService.Find(value, Temp.GetID());
            // Only Temp gets the related candidate values, because its check depends on other
            // data, as GetRelatedIDs shows.
            var tempResult = Temp.Validate(candidateRelatedValues, cTemp);
            elementResults.Add(new ValidationResultElement(Temp.GetID(), tempResult.GetResult(), tempResult.GetMessage()));
            if (!tempResult.GetResult())
            {
                result = false;
                message = string.IsNullOrEmpty(message) ? tempResult.GetMessage() : message;
            }

            // Example: Rate passes, HoldTime fails with message A and Temp fails with message B.
            // The result is false with message A, and all three element results are listed.
            return new ValidationResultCollection(result, message, elementResults);
        }

        /// <summary>
        /// Indicate the instance state
        /// </summary>
        /// <returns>instance state, true: valid instance, false: invalid instance.</returns>
        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            // The candidate values are ignored; enablement is just the availability, which the
            // constructor sets to true.
            return IsAvailable();
        }


        public List<string> GetRelatedIDs()
        {
            // Only Temp's related IDs are reported, matching the fact that only Temp validates
            // against related values.
            return Temp.GetRelatedIDs();
        }
        
        public string GetInitialValueDataID()
        {
            return _initialValueID;
        }

        public IParameterPGMDefaultElementInit CreateClearedData()
        {
            // A fresh element with the same ID and limits, with all three children set to 0.
            var element = new OvenTempProgramElement(GetID(), GetDisplayName(), _rateMin, _rateMax, _tempMin, _tempMax, _useCRGID, _columnMaxTempList, _initialValueID);
            element.Temp.UpdateByDoubleValue(0D);
            element.Rate.UpdateByDoubleValue(0D);
            element.HoldTime.UpdateByDoubleValue(0D);
            return element;
        }
        
        public IIDData CreateChangedByOtherID(IValueAbstruct otherIDValue)
        {
            // The value is first loaded into a temporary element that carries the other ID, so the
            // child IDs inside that value match. Its numbers are then copied into a new element
            // under this ID.
            var otherValueElement = new OvenTempProgramElement(otherIDValue.GetID(), GetDisplayName(), _rateMin, _rateMax, _tempMin, _tempMax, _useCRGID, _columnMaxTempList, _initialValueID);
            otherValueElement.Update(otherIDValue);
            var element = new OvenTempProgramElement(GetID(), GetDisplayName(), _rateMin, _rateMax, _tempMin, _tempMax, _useCRGID, _columnMaxTempList, _initialValueID);
            element.Rate.UpdateByDoubleValue(otherValueElement.Rate.GetDoubleValue());
            element.Temp.UpdateByDoubleValue(otherValueElement.Temp.GetDoubleValue());
            element.HoldTime.UpdateByDoubleValue(otherValueElement.HoldTime.GetDoubleValue());
            return element;
        }
        /// <summary>
        /// Hides the base method but only delegates to it.
        /// </summary>
        public new System.Collections.IEnumerator GetEnumerator()
        {
            return base.GetEnumerator();
        }
    }
}
