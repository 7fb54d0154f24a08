/*
 * Computes a read-only total program time, in minutes, from a collection of program rows. Each row
 * may supply a hold time, a target value and a rate, found by the three IDs given to the
 * constructor. GetSum adds every hold time plus each ramp's duration, which is the change from the
 * previous target divided by the rate. Nothing is stored: Update and UpdateByDoubleValue report
 * success and change nothing, and both Validate overloads accept anything. GetValue with related
 * values reads the rows from those candidates and gives zero when the optional condition is
 * disabled. The parameterless GetValue reads the collection directly and gives zero when the flow
 * control mode differs from the enabling value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Method
{
    public class TotalProgramTime : IIDData
    {
        private IIDDataCollection _collectionData;
        /// <summary>
        /// Optional. The shorter constructor passes null, and GetValue with related values then
        /// computes the sum unconditionally.
        /// </summary>
        private IOnOffCondition _condition;

        /// <summary>
        /// Optional. When set, the parameterless GetValue returns zero unless its enum value equals
        /// _enableValue.
        /// </summary>
        private InjCarrierGasControlMode _flowCtrlMode;
        private CARCtrlMode _enableValue;

        private string _id = string.Empty;
        private string _displayName = string.Empty;
        private bool _available = true;
        private string _timeDataID = string.Empty;
        private string _valueDataID = string.Empty;
        private string _rateDataID = string.Empty;

        /// <summary>
        /// Places used by the parameterless GetValue, by GetDefault and by CreateRounded.
        /// </summary>
        private readonly int DECIMAL_PLACES = 2;

        public TotalProgramTime(string id, string displayName, bool available, IIDDataCollection collectionData,
            string timeDataID, string valueDataID, string rateDataID, IOnOffCondition condition, InjCarrierGasControlMode  flowCtrlMode, CARCtrlMode enableValue)
        {
            _id = id;
            // A null or empty display name falls back to the ID.
            _displayName = string.IsNullOrEmpty(displayName) ? id : displayName;
            _available = available;
            _collectionData = collectionData;
            _timeDataID = timeDataID;
            _valueDataID = valueDataID;
            _rateDataID = rateDataID;
            _condition = condition;
            _flowCtrlMode = flowCtrlMode;
            _enableValue = enableValue;
        }

        public TotalProgramTime(string id, string displayName, bool available, IIDDataCollection collectionData,
            string timeDataID, string valueDataID, string rateDataID)
            : this(id, displayName, available, collectionData, timeDataID, valueDataID, rateDataID, (IOnOffCondition)null, null, default(CARCtrlMode))
        {
        }

        private bool TryGetValue(IIDDataStruct structEntry, string id, out double value)
        {
            // Returns false, with value 0.0, when the entry is absent or its value is not a
            // double.
            IIDData targetEntry = structEntry.FirstOrDefault(one => one.GetID() == id) as IIDData;
            if (targetEntry == null)
            {
                value = 0.0;
                return false;
            }

            var doubleEntry = targetEntry.GetValue() as IValueDouble;
            value = doubleEntry == null ? 0.0 : doubleEntry.GetValue();
            return doubleEntry != null;
        }

        private bool TryGetValue(IValueStruct structEntry, string id, out double value)
        {
            IValueDouble targetEntry = structEntry.FirstOrDefault(one => one.GetID() == id) as IValueDouble;
            value = targetEntry == null ? 0.0 : targetEntry.GetValue();
            return targetEntry != null;
        }

        /// <summary>
        /// Walks the rows in order. It adds each row's time and, after the first row that has a
        /// value, the ramp time |value - previous value| / |rate|. For example, rows (time 1, value
        /// 50), (time 2, value 150, rate 10) and (time 0, value 100, rate 25) give 1 + 2 + 10 + 0 +
        /// 2 = 15. The running total is kept in decimal.
        /// </summary>
        private double GetSum(IValueCollection collectionValue)
        {
            decimal sum = new decimal(0.0);
            double? initial = new double?();

            foreach (var oneElement in collectionValue)
            {
                var oneElementStruct = oneElement as IValueStruct;
                if (oneElementStruct == null)
                    continue;

                double timeValue;
                // A row without a time entry is skipped completely, including its value.
                if (!TryGetValue(oneElementStruct, _timeDataID, out timeValue))
                    continue;

                sum += Convert.ToDecimal(timeValue);

                double value;
                if (!TryGetValue(oneElementStruct, _valueDataID, out value))
                    continue;

                // The first row that has a value only sets the starting point; no ramp is counted
                // before it.
                if (!initial.HasValue)
                {
                    initial = value;
                    continue;
                }

                double rateValue;
                if (!TryGetValue(oneElementStruct, _rateDataID, out rateValue))
                    continue;

                // A rate smaller than 0.00001 in size adds no ramp time and leaves the starting
                // point unchanged, so the next ramp is measured from the earlier value.
                if (Math.Abs(rateValue) < 0.00001)
                    continue;

                sum += Math.Abs(Convert.ToDecimal(value - initial.Value) / Convert.ToDecimal(rateValue));
                initial = value;
            }
            return Convert.ToDouble(sum);
        }

        public IValueAbstruct GetValue()
        {
            // With a flow control mode set to anything other than the enabling value, the total is
            // reported as zero.
            if (_flowCtrlMode != null && _flowCtrlMode.GetEnumValue() != _enableValue)
                return new DoubleValueNoXML(_id, 0.0, DECIMAL_PLACES);

            // ★コレクションから算出する
            IValueCollection collectionValue = _collectionData.GetValue() as IValueCollection;
            double result = collectionValue == null ? 0.0
                : GetSum(collectionValue);

            return new DoubleValueNoXML(_id, result, DECIMAL_PLACES);
        }

        /// <summary>
        /// The value is always derived, so an update is ignored yet reported as successful.
        /// </summary>
        public EUpdateResult Update(IValueAbstruct value)
        {
            return EUpdateResult.Success;
        }

        public virtual IIDData CreateChanged(IValueAbstruct newValue)
        {
            // The copy keeps the condition and flow control mode.
            return new TotalProgramTime(_id, _displayName, _available, _collectionData, _timeDataID, _valueDataID, _rateDataID, _condition, _flowCtrlMode, _enableValue);
        }

        public string GetID()
        {
            return _id;
        }

        public string GetDisplayName()
        {
            return _displayName;
        }

        public IValueAbstruct GetDefault()
        {
            return new DoubleValueNoXML(_id, 0.0, DECIMAL_PLACES);
        }

        public bool IsAvailable()
        {
            return _available;
        }

        public IValidationResult Validate(IValueAbstruct value)
        {
            return new ValidationResult(true);
        }

        public IValidationResult Validate()
        {
            return new ValidationResult(true);
        }

        public bool IsReadonly()
        {
            return true;
        }

        public string GetRangeInformation()
        {
            return string.Empty;
        }

        public string GetUnitString()
        {
            UnitStrings unitStrings = new UnitStrings();
            return unitStrings.Get(UnitStrings.Eid.Unit_min);
        }

        public int GetDecimalPlaces()
        {
            return DECIMAL_PLACES;
        }

        public IValueAbstruct CreateRounded(IValueAbstruct srcValue)
        {
            IValueDouble srcDouble = srcValue as IValueDouble;
            if (srcDouble == null)
                return srcValue;

            var targetDouble = srcDouble.GetValue();
            // Rounds half away from zero to two places; for example, 0.125 becomes 0.13.
            var rounded = Math.Round(targetDouble, GetDecimalPlaces(), MidpointRounding.AwayFromZero);
            return srcDouble.CreateChanged(rounded);
        }

        public double GetIncrement()
        {
            return 0.1;
        }

        /// <summary>
        /// Computes the same sum from the stored collection, without checking the flow control
        /// mode.
        /// </summary>
        public double GetDoubleValue()
        {
            IValueCollection collection = _collectionData.GetValue() as IValueCollection;
            if ( collection == null )
            {
                return 0.0;
            }
            return this.GetSum(collection);
        }

        public double GetDefaultDoubleValue()
        {
            return 0.0;
        }

        public EUpdateResult UpdateByDoubleValue(double value)
        {
            return EUpdateResult.Success;
        }

        public IValueAbstruct GetValue(List<IValueAbstruct> candidateRelatedValues)
        {
            // A disabled condition gives zero.
            if (_condition != null && !_condition.IsEnabled(candidateRelatedValues))
                return new DoubleValueNoXML(_id, 0, 1);

            // ★コレクションから算出する
            var collection
                = candidateRelatedValues.FirstOrDefault(one => one.GetID() == _collectionData.GetID()) as IValueCollection;
            double result = collection == null ? 0.0
                : GetSum(collection);

            return new DoubleValueNoXML(_id, result, 1);
        }

        /// <summary>
        /// Lists the collection ID plus any IDs the condition depends on, which are the values
        /// GetValue with related values reads.
        /// </summary>
        public List<string> GetRelatedIDs()
        {
            var relatedIDList = new List<string> { _collectionData.GetID() };
            if (_condition != null)
                relatedIDList.AddRange(_condition.GetRelatedDataIDs());

            return relatedIDList;
        }
    }
}
