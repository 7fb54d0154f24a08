/*
 * Represents one step of a flow program as three doubles: rate, flow and hold time, grouped under
 * "{parent}FlowProgramData". Through the program-element interface, "Value" always means the flow.
 * The constructor stores the ranges and the initial-value ID, and every copy is built by passing
 * those same arguments again, so cleared, changed and converted elements keep identical ranges.
 * ValidateInputValue checks a struct value member by member. CreateChangedByOtherID moves the
 * values of a step stored under another parent ID onto this parent.
 */
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCKeyValue;
using System.Collections;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030Method
{
    public class FlowProgramElement : StructDataBase<FlowProgramElement>, IParameterPGMDefaultElementInit
    {
        public static readonly string DATA_ID_FORMAT = "{0}FlowProgramData";
        private const string ENTRY_ID_FORMAT = "{0}Flow{1}";
        private string _parentID = string.Empty;

        /// <summary>
        /// The constructor overwrites each of these starting values.
        /// </summary>
        private double _rateMin = -400.0; 
        private double _rateMax = 400.0;
        private double _flowMin;
        private double _flowMax = 420.0;
        private double _flowIncrement = 0.1;
        private string _initialValueID = string.Empty;

        /// <summary>
        /// Recovers the parent ID by dropping 15 characters: the format is 18 characters long,
        /// minus the 3-character placeholder. For example, "Col1FlowProgramData" (19 characters)
        /// gives "Col1". Only the length is used, and an ID shorter than 15 characters is returned
        /// whole.
        /// </summary>
        private string GetParentID(string id)
        {
            int parentIDLength = id.Length - (FlowProgramElement.DATA_ID_FORMAT.Length - 3);
            if (parentIDLength < 0)
                return id;
            else
                return id.Substring(0, parentIDLength);
        }

        public DoubleData Rate { get; private set; }
        public DoubleDataInput Flow { get; private set; }
        public DoubleData HoldTime { get; private set; }

        /// <summary>
        /// rateMin and rateMax bound Rate. flowMin, flowMax and flowIncrement shape Flow.
        /// initialValueID is only stored and then returned by GetInitialValueDataID.
        /// </summary>
        public FlowProgramElement(string parentID, string displayName, double rateMin, double rateMax, double flowMin, double flowMax, double flowIncrement, string initialValueID)
            : base(string.Format(DATA_ID_FORMAT, parentID), displayName, true, false)
        {
            this._parentID = parentID;
            this._rateMin = rateMin;
            this._rateMax = rateMax;
            this._flowMin = flowMin;
            this._flowMax = flowMax;
            this._flowIncrement = flowIncrement;
            this._initialValueID = initialValueID;
            this.Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return this.CreateChangedWithParams(value, this._parentID, this.GetDisplayName(), this._rateMin, this._rateMax, this._flowMin, this._flowMax, this._flowIncrement, this._initialValueID);
        }

        /// <summary>
        /// Member IDs follow "{parent}Flow{property}", so parent "Col1" gives "Col1FlowRate",
        /// "Col1FlowFlow" and "Col1FlowHoldTime". Rate always steps by 0.01, and hold time is fixed
        /// at 0 to 9999.99 min in 0.01 steps.
        /// </summary>
        private void Initialize()
        {
            PropertyNameGetter propertyNameGetter = new PropertyNameGetter(); 
            UnitStrings unitStrings = new UnitStrings();
            Rate = new DoubleData(string.Format(ENTRY_ID_FORMAT, _parentID, propertyNameGetter.GetName<DoubleData>(() => Rate)), MethodResource.ProgramRate, 0.0, unitStrings.Get(UnitStrings.Eid.Unit_mL_min2), _rateMin, _rateMax, 0.01, true, false);
            // Flow is a DoubleDataInput. ValidateInputValue below calls Flow's ValidateInputValue
            // instead of Validate.
            Flow = new DoubleDataInput(string.Format(ENTRY_ID_FORMAT, _parentID, propertyNameGetter.GetName<DoubleDataInput>(() => Flow)), MethodResource.ProgramFlow, 0.0, unitStrings.Get(UnitStrings.Eid.Unit_mL_min), _flowMin, _flowMax, _flowIncrement, true, false);
            HoldTime = new DoubleData(string.Format(ENTRY_ID_FORMAT, _parentID, propertyNameGetter.GetName<DoubleData>(() => HoldTime)), MethodResource.ProgramHoldTime, 0.0, unitStrings.Get(UnitStrings.Eid.Unit_min), 0.0, 9999.99, 0.01, true, false);
        }

        public string GetHoldTimeID()
        {
            return HoldTime.GetID();
        }

        /// <summary>
        /// All of the interface's "Value" accessors refer to Flow.
        /// </summary>
        public string GetValueID()
        {
            return Flow.GetID();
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
            return Flow.GetDisplayName();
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
            return Flow.GetDecimalPlaces();
        }

        public int GetRateDecimalPlaces()
        {
            return Rate.GetDecimalPlaces();
        }

        public string GetInitialValueDataID()
        {
            return this._initialValueID;
        }

        /// <summary>
        /// Builds a new element with the same parent, name and ranges, and sets all three members
        /// to 0. This instance is not touched.
        /// </summary>
        public IParameterPGMDefaultElementInit CreateClearedData()
        {
            FlowProgramElement flowProgramElement = new FlowProgramElement(this._parentID, this.GetDisplayName(), this._rateMin, this._rateMax, this._flowMin, this._flowMax, this._flowIncrement, this._initialValueID);
            flowProgramElement.Flow.UpdateByDoubleValue(0.0);
            flowProgramElement.Rate.UpdateByDoubleValue(0.0);
            flowProgramElement.HoldTime.UpdateByDoubleValue(0.0);
            return flowProgramElement;
        }

        /// <summary>
        /// Looks up each member in the struct by this element's own IDs. A value that is not a
        /// struct, or that lacks any of the three members, fails as an invalid type before any
        /// member is checked. Each member then adds its own result entry, and the overall result
        /// fails if any member fails. The message kept is from the last failure in the order rate,
        /// flow, hold time, so a failing hold time's message replaces a failing rate's.
        /// </summary>
        public IValidationResult ValidateInputValue(IValueAbstruct value)
        {
            IValueStruct valueStruct = value as IValueStruct;
            if (valueStruct == null)
                return new ValidationResult(false, MethodResource.ValidationError_InvalidType);
            IValueAbstruct rateValue = valueStruct.GetMember(this.Rate.GetID());
            IValueAbstruct flowValue = valueStruct.GetMember(this.Flow.GetID());
            IValueAbstruct holdTimeValue = valueStruct.GetMember(this.HoldTime.GetID());
            if (rateValue == null || flowValue == null || holdTimeValue == null)
                return new ValidationResult(false, MethodResource.ValidationError_InvalidType);
            List<IValidationResultElement> validationResultElementList = new List<IValidationResultElement>();
            bool isValid = true;
            string message = string.Empty;
            IValidationResult rateResult = this.Rate.Validate(rateValue);
            validationResultElementList.Add(new ValidationResultElement(this.Rate.GetID(), rateResult.GetResult(), rateResult.GetMessage()));
            if (!rateResult.GetResult())
            {
                isValid = false;
                message = rateResult.GetMessage();
            }
            IValidationResult flowResult = this.Flow.ValidateInputValue(flowValue);
            validationResultElementList.Add(new ValidationResultElement(this.Flow.GetID(), flowResult.GetResult(), flowResult.GetMessage()));
            if (!flowResult.GetResult())
            {
                isValid = false;
                message = flowResult.GetMessage();
            }
            IValidationResult holdTimeResult = this.HoldTime.Validate(holdTimeValue);
            validationResultElementList.Add(new ValidationResultElement(this.HoldTime.GetID(), holdTimeResult.GetResult(), holdTimeResult.GetMessage()));
            if (!holdTimeResult.GetResult())
            {
                isValid = false;
                message = holdTimeResult.GetMessage();
            }
            return new ValidationResultCollection(isValid, message, validationResultElementList);
        }

        /// <summary>
        /// The other parent ID is taken from the incoming value's ID. A temporary element under
        /// that parent absorbs the value, so the member IDs match, and its three doubles are then
        /// copied into a new element under this parent. For example, with this parent "Col1", a
        /// "Col2FlowProgramData" value yields a "Col1FlowProgramData" element holding the same
        /// rate, flow and hold time.
        /// </summary>
        public IIDData CreateChangedByOtherID(IValueAbstruct otherIDValue)
        {
            FlowProgramElement otherParentElement = new FlowProgramElement(this.GetParentID(otherIDValue.GetID()), this.GetDisplayName(), this._rateMin, this._rateMax, this._flowMin, this._flowMax, this._flowIncrement, this._initialValueID);
            otherParentElement.Update(otherIDValue);
            FlowProgramElement ownParentElement = new FlowProgramElement(this._parentID, this.GetDisplayName(), this._rateMin, this._rateMax, this._flowMin, this._flowMax, this._flowIncrement, this._initialValueID);
            ownParentElement.Rate.UpdateByDoubleValue(otherParentElement.Rate.GetDoubleValue());
            ownParentElement.Flow.UpdateByDoubleValue(otherParentElement.Flow.GetDoubleValue());
            ownParentElement.HoldTime.UpdateByDoubleValue(otherParentElement.HoldTime.GetDoubleValue());
            return ownParentElement;
        }

        /// <summary>
        /// Hides the base enumerator with a public non-generic one that returns what the base
        /// enumerator returns.
        /// </summary>
        public new IEnumerator GetEnumerator()
        {
            return base.GetEnumerator();
        }
    }
}
