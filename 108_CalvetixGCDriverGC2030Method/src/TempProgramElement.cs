/*
 * Represents one step of a temperature program: a heating rate, a target temperature and a hold
 * time. Each is a DoubleData whose ID is this element's ID, an underscore and the property name.
 * The rate and temperature limits and the initial-value ID come from the constructor. They are
 * kept so that CreateChanged, CreateClearedData and CreateChangedByOtherID can build fresh
 * elements with the same ranges. The interface getters expose the three entries' IDs, display
 * names and decimal places, with the temperature serving as the step's value.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// Format0/2共通のTemperatureProgramのデータ記録要素
    /// </summary>
    public class TempProgramElement 
        : StructDataBase<TempProgramElement>, IParameterPGMDefaultElementInit
    {
        #region メソッドデータ

        public DoubleData Rate { get; private set; }

        public DoubleData Temp { get; private set; }

        public DoubleData HoldTime { get; private set; }

        #endregion

        #region その他

        /// <summary>
        /// These hold the rate and temperature limits, which the constructor always overwrites with
        /// its arguments. They are reapplied whenever this type builds a new element.
        /// </summary>
        double _rateMin = -400;
        double _rateMax = 400;
        double _tempMin;
        double _tempMax = 420;
        /// <summary>
        /// Holds the ID of the entry that receives the program's initial value. Here it is only
        /// returned by GetInitialValueDataID and passed on to new elements.
        /// </summary>
        string _initialValueID = string.Empty;

        /// <summary>
        /// For example, element ID "P1" combined with the name "Rate" gives "P1_Rate".
        /// </summary>
        const string ENTRY_ID_FORMAT = "{0}_{1}";

        #endregion


        #region Constructor, Initialize

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">displayName</param>
        /// <param name="rateMin">rateMin</param>
        /// <param name="rateMax">rateMax</param>
        /// <param name="tempMin">tempMin</param>
        /// <param name="tempMax">tempMax</param>
        /// <param name="initialValueID">initialValueID</param>
        public TempProgramElement(string id, string displayName, double rateMin, double rateMax, double tempMin, double tempMax, string initialValueID)
            : base(id, displayName, true, false)
        {
            // The limits are stored before Initialize because it builds the Rate and Temp ranges
            // from them.
            this._rateMin = rateMin;
            this._rateMax = rateMax;
            this._tempMin = tempMin;
            this._tempMax = tempMax;
            this._initialValueID = initialValueID;

            this.Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return base.CreateChangedWithParams(value, this.GetID(), this.GetDisplayName(), this._rateMin, this._rateMax, this._tempMin, this._tempMax, this._initialValueID);
        }

        /// <summary>
        /// 各オブジェクトの初期化を行う
        /// </summary>
        private void Initialize()
        {
            PropertyNameGetter nameGetter = new PropertyNameGetter();
            UnitStrings uStr = new UnitStrings();

            // All three entries default to 0. Rate and temperature take the constructor's limits,
            // while hold time always ranges from 0 to 9999.99 minutes, whatever arguments are
            // passed.
            this.Rate = new DoubleData(string.Format(ENTRY_ID_FORMAT, this.GetID(), nameGetter.GetName(() => this.Rate)),
                MethodResource.ProgramRate, 0, uStr.Get(UnitStrings.Eid.Unit_C_min), this._rateMin, this._rateMax, 0.01, true, false);
           
            this.Temp = new DoubleData(string.Format(ENTRY_ID_FORMAT, this.GetID(), nameGetter.GetName(() => this.Temp)),
                MethodResource.ProgramTemp, 0, uStr.Get(UnitStrings.Eid.Unit_Celsius), this._tempMin, this._tempMax, 0.1, true, false);
           
            this.HoldTime = new DoubleData(string.Format(ENTRY_ID_FORMAT, this.GetID(), nameGetter.GetName(() => this.HoldTime)),
                MethodResource.ProgramHoldTime, 0, uStr.Get(UnitStrings.Eid.Unit_min), 0, 9999.99, 0.01, true, false);
        }

        #endregion

        #region IParameterPGMDefaultElement メンバ

        public string GetHoldTimeID()
        {
            return this.HoldTime.GetID();
        }

        /// <summary>
        /// The program interface treats the temperature as this step's value.
        /// </summary>
        public string GetValueID()
        {
            return this.Temp.GetID();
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
            return this.Temp.GetDisplayName();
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
            return this.Temp.GetDecimalPlaces();
        }

        public int GetRateDecimalPlaces()
        {
            return this.Rate.GetDecimalPlaces();
        }

        /// <summary>
        /// 初期値の代入先IDを取得する
        /// </summary>
        /// <returns>初期値ID</returns>
        public string GetInitialValueDataID()
        {
            return this._initialValueID;
        }

        #endregion

        #region IParameterPGMDefaultElementInit メンバ

        /// <summary>
        /// Returns a new element with the same ID and limits and all three entries set to 0; this
        /// element is left unchanged.
        /// </summary>
        public IParameterPGMDefaultElementInit CreateClearedData()
        {
            var newElement = new TempProgramElement(this.GetID(), this.GetDisplayName(), this._rateMin, this._rateMax, this._tempMin, this._tempMax, this._initialValueID);

            newElement.Temp.UpdateByDoubleValue(0);
            newElement.Rate.UpdateByDoubleValue(0);
            newElement.HoldTime.UpdateByDoubleValue(0);

            return newElement;
        }

        public IIDData CreateChangedByOtherID(IValueAbstruct otherIDValue)
        {
            // The source value is first loaded into a temporary element that carries the source's
            // ID, so that Update can apply it there. Its three numbers are then copied into a new
            // element with this element's ID. The result is another ID's step values re-keyed
            // under this ID.
            var otherIDProgramElement = new TempProgramElement(otherIDValue.GetID(), this.GetDisplayName(), this._rateMin, this._rateMax, this._tempMin, this._tempMax, this._initialValueID);
            otherIDProgramElement.Update(otherIDValue);

            var newElement = new TempProgramElement(this.GetID(), this.GetDisplayName(), this._rateMin, this._rateMax, this._tempMin, this._tempMax, this._initialValueID);
            newElement.Rate.UpdateByDoubleValue(otherIDProgramElement.Rate.GetDoubleValue());
            newElement.Temp.UpdateByDoubleValue(otherIDProgramElement.Temp.GetDoubleValue());
            newElement.HoldTime.UpdateByDoubleValue(otherIDProgramElement.HoldTime.GetDoubleValue());

            return newElement;
        }

        /// <summary>
        /// Delegates to the base enumeration, so the interface enumerator walks the same entries as
        /// the struct itself.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return base.GetEnumerator();
        }

        #endregion
    }
}
