/*
 * Exposes a DetEndTime under its own separate ID, so the detector end time can be read, validated
 * and updated as a plain double keyed by that ID. Values going out and values being validated are
 * rebuilt as DoubleValue objects that carry this wrapper's ID and the wrapped object's decimal
 * places. Updates are passed on to the wrapped object. Range, unit, availability, default and
 * rounding queries are forwarded unchanged.
 */
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Method
{
    public class ResourceCompatibleDetEnd : IIDData
    {
        private string _id;
        private DetEndTime _doubleData;

        public ResourceCompatibleDetEnd(string id, DetEndTime doubleData)
        {
            this._id = id;
            this._doubleData = doubleData;
        }

        public IValueAbstruct GetValue()
        {
            return new DoubleValue(this._id, this._doubleData.GetDoubleValue(), this._doubleData.GetDecimalPlaces());
        }

        /// <summary>
        /// Accepts only a value whose ID equals this wrapper's ID, and then only a double value. It
        /// returns whatever the wrapped object's update reports.
        /// </summary>
        public EUpdateResult Update(IValueAbstruct value)
        {
            if (!(value.GetID() == this._id))
                return EUpdateResult.InvalidID;
            IValueDouble valueDouble = value as IValueDouble;
            if (valueDouble == null)
                return EUpdateResult.InvalidType;
            return this._doubleData.UpdateByDoubleValue(valueDouble.GetValue());
        }

        /// <summary>
        /// The new wrapper has the same ID and shares the same DetEndTime object, so it shows
        /// whatever that shared object holds.
        /// </summary>
        public virtual IIDData CreateChanged(IValueAbstruct newValue)
        {
            return new ResourceCompatibleDetEnd(this._id, this._doubleData);
        }

        public string GetID()
        {
            return this._id;
        }

        public string GetDisplayName()
        {
            return this._doubleData.GetDisplayName();
        }

        public IValueAbstruct GetDefault()
        {
            return new DoubleValue(this._id, this._doubleData.GetDefaultDoubleValue(), this._doubleData.GetDecimalPlaces());
        }

        public bool IsAvailable()
        {
            return this._doubleData.IsAvailable();
        }

        /// <summary>
        /// A double value is rebuilt under this wrapper's ID, with the wrapped object's decimal
        /// places, before validation. Any other value is passed to the wrapped object as it is.
        /// </summary>
        public IValidationResult Validate(IValueAbstruct value)
        {
            IValueDouble valueDouble = value as IValueDouble;
            if (valueDouble == null)
                return this._doubleData.Validate(value);
            DoubleValue doubleValue = new DoubleValue(this._id, valueDouble.GetValue(), this._doubleData.GetDecimalPlaces());
            return this._doubleData.Validate((IValueAbstruct)doubleValue);
        }

        public IValidationResult Validate()
        {
            return this._doubleData.Validate();
        }

        public bool IsReadonly()
        {
            return this._doubleData.IsReadonly();
        }

        public string GetRangeInformation()
        {
            return this._doubleData.GetRangeInformation();
        }

        public string GetUnitString()
        {
            return this._doubleData.GetUnitString();
        }

        public double GetMax()
        {
            return this._doubleData.GetMax();
        }

        public double GetMin()
        {
            return this._doubleData.GetMin();
        }

        public int GetDecimalPlaces()
        {
            return this._doubleData.GetDecimalPlaces();
        }

        public IValueAbstruct CreateRounded(IValueAbstruct srcValue)
        {
            return this._doubleData.CreateRounded(srcValue);
        }

        public double GetIncrement()
        {
            return this._doubleData.GetIncrement();
        }
    }
}
