/*
 * Represents one row of a linear-velocity program: a rate, a target velocity and a hold time, each
 * with its own range and unit. Each member ID is the row ID joined by an underscore to a name that
 * PropertyNameGetter derives from the property. The getter methods expose each member's ID,
 * display name and decimal places to the program table, with "Value" mapping to Velocity. The row
 * can validate a struct value member by member, be copied from a value that carries a different
 * ID, or be recreated with all values set to zero.
 */
using System.Collections.Generic;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.GC2030Config;
using System.Collections;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.Unit;


namespace Calvetix.GCDriver.GC2030Method
{
    public class LinearVelocityProgramElement : StructDataBase<LinearVelocityProgramElement>, IParameterPGMDefaultElementInit, IParameterPGMDefaultElement
    {
        private const string ENTRY_ID_FORMAT = "{0}_{1}";

        public DoubleData Rate
        {
            get;
            private set;
        }

        public DoubleDataInput Velocity
        {
            get;
            private set;
        }

        public DoubleData HoldTime
        {
            get;
            private set;
        }

        /// <summary>
        /// Kept only to be handed on: it is returned by GetInitialValueDataID and passed to every
        /// new instance this row creates.
        /// </summary>
        private string _initialValueID = string.Empty;

        public LinearVelocityProgramElement(string id, string displayName, string initialValueID)
            : base(id, displayName, true, false)
        {
            _initialValueID = initialValueID;
            Initialize();
        }

        /// <summary>
        /// 表示値から構成データを作成する。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return base.CreateChangedWithParams(value, new object[] { base.GetID(), base.GetDisplayName(), _initialValueID });
        }

        /// <summary>
        /// データ要素を初期化する。
        /// </summary>
        private void Initialize()
        {
            PropertyNameGetter propertyNameGeter = new PropertyNameGetter();
            UnitStrings unitStrings = new UnitStrings();
            // Rate is the only signed member, allowing -400 to 400 in steps of 0.01.
            this.Rate = new DoubleData(string.Format(ENTRY_ID_FORMAT, base.GetID(), propertyNameGeter.GetName<DoubleData>(() => this.Rate)), MethodResource.ProgramRate, 0,
                unitStrings.Get(UnitStrings.Eid.Unit_cm_s_min), -400, 400, 0.01, true, false);

            // Velocity is a DoubleDataInput from 0 to 10000 in steps of 0.1, and it is validated
            // through ValidateInputValue below.
            this.Velocity = new DoubleDataInput(string.Format(ENTRY_ID_FORMAT, base.GetID(), propertyNameGeter.GetName<DoubleDataInput>(() => this.Velocity)), MethodResource.ProgramVelocity, 0,
                unitStrings.Get(UnitStrings.Eid.Unit_cm_s), 0, 10000, 0.1, true, false);

            // HoldTime runs from 0 to 9999.99 in steps of 0.01.
            this.HoldTime = new DoubleData(string.Format(ENTRY_ID_FORMAT, base.GetID(), propertyNameGeter.GetName<DoubleData>(() => this.HoldTime)), MethodResource.ProgramHoldTime, 0,
                unitStrings.Get(UnitStrings.Eid.Unit_min), 0.0, 9999.99, 0.01, true, false);
        }

        /// <summary>
        /// データ要素のIDを返す。
        /// </summary>
        /// <returns></returns>
        public string GetHoldTimeID()
        {
            return this.HoldTime.GetID();
        }

        /// <summary>
        /// "Value" here means the velocity member.
        /// </summary>
        public string GetValueID()
        {
            return this.Velocity.GetID();
        }

        public string GetRateID()
        {
            return this.Rate.GetID();
        }

        /// <summary>
        /// データ要素の表示名を返す。
        /// </summary>
        /// <returns></returns>
        public string GetHoldTimeDisplayName()
        {
            return this.HoldTime.GetDisplayName();
        }

        public string GetValueDisplayName()
        {
            return this.Velocity.GetDisplayName();
        }

        public string GetRateDisplayName()
        {
            return this.Rate.GetDisplayName();
        }

        /// <summary>
        /// データ要素の小数点表示桁数を返す。
        /// </summary>
        /// <returns></returns>
        public int GetHoldTimeDecimalPlaces()
        {
            return this.HoldTime.GetDecimalPlaces();
        }

        public int GetValueDecimalPlaces()
        {
            return this.Velocity.GetDecimalPlaces();
        }

        public int GetRateDecimalPlaces()
        {
            return this.Rate.GetDecimalPlaces();
        }

        public string GetInitialValueDataID() 
        {
            return _initialValueID;
        }

        public IParameterPGMDefaultElementInit CreateClearedData()
        {
            // Builds a fresh row with the same ID, display name and initial-value ID. The three
            // values are then set to zero explicitly.
            LinearVelocityProgramElement newData = new LinearVelocityProgramElement(base.GetID(), base.GetDisplayName(), _initialValueID);

            newData.Velocity.UpdateByDoubleValue(0.0);
            newData.Rate.UpdateByDoubleValue(0.0);
            newData.HoldTime.UpdateByDoubleValue(0.0);

            return newData;
        }

        /// <summary>
        /// データ検証を行う。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public IValidationResult ValidateInputValue(IValueAbstruct value)
        {
            IValueStruct data = value as IValueStruct;

            // A value that is not a struct fails with the invalid-type message before any member
            // is checked.
            if (data == null)
            {
                return new ValidationResult(false, MethodResource.ValidationError_InvalidType);
            }

            IValueAbstruct subData1 = data.GetMember(this.Rate.GetID());
            IValueAbstruct subData2 = data.GetMember(this.Velocity.GetID());
            IValueAbstruct subData3 = data.GetMember(this.HoldTime.GetID());

            // All three members must be present under this row's member IDs; if any is missing,
            // the result is an invalid-type failure with no per-member details.
            if ((subData1 == null) || (subData2 == null) || (subData3 == null))
            {
                return new ValidationResult(false, MethodResource.ValidationError_InvalidType);
            }

            List<IValidationResultElement> resultElements = new List<IValidationResultElement>();

            bool result = true;
            string message = string.Empty;

            // All three members are always checked, so the result lists an element for each. The
            // message is set by each failure in turn, so the last failing member wins. For
            // example, if Rate and HoldTime both fail, HoldTime's message is reported.
            IValidationResult rateResult = this.Rate.Validate(subData1);

            resultElements.Add(new ValidationResultElement(this.Rate.GetID(), rateResult.GetResult(), rateResult.GetMessage()));

            if (!rateResult.GetResult())
            {
                result = false;
                message = rateResult.GetMessage();
            }

            // Velocity goes through its input validation, unlike Rate and HoldTime.
            IValidationResult velocityResult = this.Velocity.ValidateInputValue(subData2);
            resultElements.Add(new ValidationResultElement(this.Velocity.GetID(), velocityResult.GetResult(), velocityResult.GetMessage()));

            if (!velocityResult.GetResult())
            {
                result = false;
                message = velocityResult.GetMessage();
            }

            IValidationResult holdTimeResult = this.HoldTime.Validate(subData3);
            resultElements.Add(new ValidationResultElement(this.HoldTime.GetID(), holdTimeResult.GetResult(), holdTimeResult.GetMessage()));

            if (!holdTimeResult.GetResult())
            {
                result = false;
                message = holdTimeResult.GetMessage();
            }

            return new ValidationResultCollection(result, message, resultElements);
        }

        public IIDData CreateChangedByOtherID(IValueAbstruct otherIDValue)
        {
            //入力されたIDでデータ作る
            LinearVelocityProgramElement sourceData = new LinearVelocityProgramElement(otherIDValue.GetID(), base.GetDisplayName(), _initialValueID);
            // The temporary row carries the foreign ID, so its member IDs match the members inside
            // otherIDValue and Update can read them.
            sourceData.Update(otherIDValue);

            //自データのIDでデータ作る
            LinearVelocityProgramElement newData = new LinearVelocityProgramElement(base.GetID(), base.GetDisplayName(), _initialValueID);
            // Only the numbers move across, so the returned row keeps this row's ID and member
            // IDs.
            newData.Rate.UpdateByDoubleValue(sourceData.Rate.GetDoubleValue());
            newData.Velocity.UpdateByDoubleValue(sourceData.Velocity.GetDoubleValue());
            newData.HoldTime.UpdateByDoubleValue(sourceData.HoldTime.GetDoubleValue());

            return newData;
        }

        /// <summary>
        /// Hides the base enumerator behind a non-generic IEnumerator and hands the call straight
        /// to the base.
        /// </summary>
        public new IEnumerator GetEnumerator()
        {
            return base.GetEnumerator();
        }
    }
}
