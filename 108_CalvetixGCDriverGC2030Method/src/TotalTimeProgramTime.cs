/*
 * Exposes a read-only derived value in minutes: the largest time found among the structures of a
 * collection, read from the entry whose ID equals the configured time-entry ID. GetMax does the
 * scan. GetValue, GetDoubleValue and the dependent GetValue overload all return its result; the
 * overload computes it against a changed copy of the collection built from candidate values.
 * Update calls and CreateChanged store nothing, so the value always follows the collection it
 * reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// クロマトグラム観測開始点からの分析終了時間を示すData
    /// </summary>
    public class TotalTimeProgramTime : IIDData, IIDMetaData, IMetaDataUnit, IMetaDataDecimalPlaces, IMetaDataDependentGetValue, IMetaDataDependent
    {
        /// <summary>
        /// Collection scanned for the maximum; its ID is also the only related ID this entry
        /// depends on.
        /// </summary>
        private IIDDataCollection _collectionData;
        private string _id = string.Empty;
        private string _displayName = string.Empty;
        private bool _available = true;
        /// <summary>
        /// ID of the time entry looked up inside each structure of the collection.
        /// </summary>
        private string _timeDataID = string.Empty;

        /// <summary>
        /// Decimal places attached to the values that GetValue and GetDefault produce;
        /// GetDecimalPlaces and CreateRounded use one place instead.
        /// </summary>
        readonly int DECIMAL_PLACES = 2;

        public TotalTimeProgramTime(string id, string displayName, bool available, IIDDataCollection collectionData, string timeDataID)
        {
            _id = id;
            // A null or empty display name falls back to the ID.
            _displayName = (String.IsNullOrEmpty(displayName) ? id : displayName);
            _available = available;
            _collectionData = collectionData;
            _timeDataID = timeDataID;
        }

        /// <summary>
        /// 時間が設定された値があるか
        /// </summary>
        /// <param name="structEntry"></param>
        /// <param name="id"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private Boolean TryGetValue(IIDDataStruct structEntry, string id, out double value)
        {
            // Takes the first element with a matching ID. A missing entry, or one whose value is
            // not a double, reports false with a value of 0.0.
            var data = structEntry.FirstOrDefault(one => one.GetID() == id) as IIDData;
            if (data == null)
            {
                value = 0.0;
                return false;
            }
            var valueObj = data.GetValue() as IValueDouble;
            value = (valueObj != null) ? valueObj.GetValue() : 0.0;
            return valueObj != null;
        }

        /// <summary>
        /// コレクションの中で最大の値を返却する.
        /// </summary>
        /// <param name="collectionData"></param>
        /// <returns></returns>
        private double GetMax(IIDDataCollection collectionData)
        {
            // Starting from 0.0 means an empty collection, or one with no readable times, yields
            // 0.0, and negative times never become the maximum. For example, times 3.5, 12.0 and
            // 7.25 give 12.0.
            double maxTotalTime = 0.0;
            foreach (var one in collectionData)
            {
                double time;
                var structData = one as IIDDataStruct;
                // Elements that are not structures are ignored.
                if (structData != null) // Static
                {
                    if (TryGetValue(structData, _timeDataID, out time))
                    {
                        maxTotalTime = (maxTotalTime < time) ? time : maxTotalTime;
                    }
                }
            }
            return Convert.ToDouble(maxTotalTime);
        }

        #region IIDData Members

        public IValueAbstruct GetValue()
        {
            return new DoubleValueNoXML(_id, GetMax(_collectionData),DECIMAL_PLACES);
        }

        /// <summary>
        /// Accepts any value without storing it, since the value is always computed from the
        /// collection.
        /// </summary>
        public EUpdateResult Update(IValueAbstruct value)
        {
            return EUpdateResult.Success;
        }

        #endregion
        #region IIDData Members

        /// <summary>
        /// Ignores newValue and returns a fresh instance over the same collection, so the result
        /// still reports the collection's current maximum.
        /// </summary>
        public virtual IIDData CreateChanged(IValueAbstruct newValue)
        {
            return new TotalTimeProgramTime(_id, _displayName, _available, _collectionData, _timeDataID);
        }
        #endregion

        #region IIDMetaData Members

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
            var unit = new UnitStrings();
            return unit.Get(UnitStrings.Eid.Unit_min);
        }
        public int GetDecimalPlaces()
        {
            return 1;
        }
        /// <summary>
        /// Rounds to GetDecimalPlaces places with midpoints away from zero, so 12.25 becomes 12.3;
        /// values that are not doubles are returned unchanged.
        /// </summary>
        public IValueAbstruct CreateRounded(IValueAbstruct srcValue)
        {
            var doubleValue = srcValue as IValueDouble;
            if (doubleValue == null)
            {
                return srcValue;
            }
            var max = doubleValue.GetValue();
            //丸めの方向 "四捨五入(+0.05),最小単位=0.1s"
            var max1 = Math.Round(max, GetDecimalPlaces(), MidpointRounding.AwayFromZero);
            return doubleValue.CreateChanged(max1);
        }
        #endregion

        #region IMetaDataDecimalPlaces Member

        public double GetIncrement()
        {
            return 0.1;
        }

        #endregion

        #region IMetaDataDependentGetValue Member

        public double GetDoubleValue()
        {
            return GetMax(_collectionData);
        }

        public double GetDefaultDoubleValue()
        {
            return 0.0;
        }

        public EUpdateResult UpdateByDoubleValue(double value)
        {
            return EUpdateResult.Success;
        }

        #endregion

        #region IMetaDataDependent Member

        /// <summary>
        /// 引数に渡したValueから
        /// </summary>
        /// <param name="candidateRelatedValues"></param>
        /// <returns></returns>
        public IValueAbstruct GetValue(List<IValueAbstruct> candidateRelatedValues)
        {
            // Selects the candidate whose ID matches the collection's ID, or null when none
            // matches, and asks the collection for a changed copy built from it.
            IValueAbstruct activeRelatedValue = candidateRelatedValues.FirstOrDefault(one => one.GetID() == _collectionData.GetID());
            var changed = _collectionData.CreateChanged(activeRelatedValue) as IIDDataCollection;
            if (changed == null) // もしもIIDCollectionが得られない場合はダミーの戻りで
            {
                // The fallback has zero value and one decimal place, unlike the two places used
                // for a real maximum.
                return new DoubleValueNoXML(_id, 0.0, 1);
            }
            return new DoubleValueNoXML(_id, GetMax(changed), DECIMAL_PLACES);
        }

        /// <summary>
        /// Only the collection's ID is listed, so this entry depends on that collection alone.
        /// </summary>
        public List<string> GetRelatedIDs()
        {
            return new List<string>() { _collectionData.GetID() };
        }
        #endregion
    }
}
