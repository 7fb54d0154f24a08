/*
 * Holds a ramp program as a list of rows, each with a rate, a target value and a hold time, and
 * converts it between device property points of time and value, UC key-value collections and UC
 * value objects. Rows come either from property points, where rates and holds are derived from
 * consecutive points, or from a key-value collection that already stores them. Each row is linked
 * to the row built before it. ConvertToPropertyValues turns rows back into points, and
 * UpdateKeyValue rewrites a collection from the same rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.UniversalControl.KeyValueInterfaces;

using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.PropertyConverter;

namespace Calvetix.ChromeleonGCDriver.GC2030.Converter
{
    /// <summary>
    /// 主な役割は以下。
    /// UCKeyValue->UCKeyValue(SimpleUC用)
    /// GCPropertyValue->UCKeyValue(客先編集用)
    /// の変換クラス。
    /// </summary>
    public class RampProgram
    {
        /// <summary>
        /// UC向け保持データをここに、
        /// </summary>
        private List<RampProgramRowValue> _rampProgramUCFormat;
        
        private readonly UCIFUniqueID _ucid;
        
        /// <summary>
        /// ID変換表。IDはいくらか読み替えが必要。
        /// </summary>
        private readonly RampProgramIDMap _map;

        /// <summary>
        /// 最終ステップ完了時間を取得する
        /// </summary>
        public double TotalTime
        {
            get
            {
                // Enumerable.Max throws InvalidOperationException on an empty row list, so this
                // needs at least one row. It returns the largest EndTime, not the last row's.
                var totalTime = _rampProgramUCFormat
                    .Max(row => row.EndTime);

                return totalTime;
            }
        }

        /// <summary>
        /// Decimal places for rounding values, and for rates outside editor mode. The key-value
        /// constructor leaves it at 2.
        /// </summary>
        private int _value_digits = 2;
        /// <summary>
        /// Decimal places for hold durations derived from property points outside editor mode.
        /// </summary>
        readonly int HOLDTIME_DIGITS = 2; 

        /// <summary>
        /// 客先編集用（デバイス）からのRampProgram生成
        /// </summary>
        /// <param name="id"></param>
        /// <param name="map"></param>
        /// <param name="propaties"></param>
        /// <param name="isEditor"></param>
        public RampProgram(UCIFUniqueID id, RampProgramIDMap map, List<IPropertyValueInternal> propaties, bool isEditor, int value_digits)
        {
            _ucid = id;
            _map = map;
            _value_digits = value_digits;
            // _value_digits must be set before this call, because the rounding in CalcRate,
            // CreateRampProgramRow and ConvertToInitialOnly reads it.
            _rampProgramUCFormat = this.ConvertToUCFormat(propaties, isEditor);
        }

        /// <summary>
        /// Builds rows from a collection whose lines already hold rate, value and hold time, so
        /// nothing is derived here. _value_digits keeps its default of 2.
        /// </summary>
        public RampProgram(UCIFUniqueID id, RampProgramIDMap map, IUCKeyValueCollection rampProgramKeyValueCollection)
        {
            this._ucid = id;
            this._map = map;


            _rampProgramUCFormat = new List<RampProgramRowValue>();
            RampProgramRowValue previousRow = null;
            foreach (var kv in rampProgramKeyValueCollection.Entries)
            {
                //RampProgramは、それぞれの行が配列で返って来るので、
                //IUCKeyValueCollectionかどうかでRampProgramの行か否かをざっくり判断する
                var kvcollection = kv as IUCKeyValueCollection;
                if (kvcollection != null)
                {
                    var keyRate = kvcollection.Entries.FirstOrDefault(item => item.ID == _map.UCRateID) as IUCKeyValueDouble;
                    var keyValue = kvcollection.Entries.FirstOrDefault(item => item.ID == _map.UCValueID) as IUCKeyValueDouble;
                    var keyHoldTime = kvcollection.Entries.FirstOrDefault(item => item.ID == _map.UCHoldTimeID) as IUCKeyValueDouble;

                    // A line is kept only when all three doubles are found by their map IDs. Other
                    // lines are skipped, and previousRow links only the kept rows.
                    if (keyRate != null && keyValue != null && keyHoldTime != null)
                    {
                        var row = new RampProgramRowValue(keyRate.Value, keyValue.Value, keyHoldTime.Value, previousRow);
                        this._rampProgramUCFormat.Add(row);
                        previousRow = row;
                    }
                }
            }
        }
   
        /// <summary>
        /// プロパティ値を、SimpleUCのアイテムに変換する。
        /// このときに、UCKeyValueにあるRate,HoldTimeをRamp・Time値から算出するSTEPを挟む。
        /// </summary>
        /// <param name="properties"></param>
        /// <param name="isEditor"></param>
        private List<RampProgramRowValue> ConvertToUCFormat(List<IPropertyValueInternal> properties,bool isEditor)
        {
            List<RampProgramRowValue> rampProgramUCFormat = new List<RampProgramRowValue>();

            // One point is only an initial value with no ramp. Zero points skip the loop and
            // return an empty list.
            if (properties.Count == 1)
            {
                //A case of Intial Only
                return ConvertToInitialOnly(properties.First(), isEditor);
            }

            //A case of not Intial only            
            double holdTime = 0;
            RampProgramRowValue previousRow = null;
            for (int index = 1; index < properties.Count; index++)
            {
                IPropertyValueInternal prvPropery = properties[index - 1];
                IPropertyValueInternal curPropery = properties[index];

                if (this.isHoldTimeSection(prvPropery, curPropery))
                {
                    //HoldTime Submit Section
                    double subTime = curPropery.Time - prvPropery.Time;
                    if (!isEditor)
                    {
                        subTime = Math.Round(subTime, HOLDTIME_DIGITS, MidpointRounding.AwayFromZero);
                    }
                    rampProgramUCFormat.Add(this.CreateRampProgramRow(
                                                holdTime, subTime, 
                                                curPropery, 
                                                previousRow, isEditor));
                    holdTime = 0;
                    previousRow = rampProgramUCFormat.Last();
                }
                else
                {
                    double rate = this.CalcRate(prvPropery, curPropery,isEditor);
                    // The start row is added only in this non-hold branch. If the first two points
                    // are equal, the hold row above becomes the first row instead, with rate 0.
                    if (index == 1)
                    {
                        //最初の1つは計算しない
                        //Rate(0) HoldTime(0)　だけ追加しておく
                        rampProgramUCFormat.Add(this.CreateRampProgramRow(
                                                    0, 0, 
                                                    prvPropery, 
                                                    previousRow, isEditor));
                        previousRow = rampProgramUCFormat.Last();
                    }

                    bool isLast = (index == properties.Count - 1);
                    
                    if (isLast)
                    {
                        rampProgramUCFormat.Add(this.CreateRampProgramRow(
                                                    rate, 0, 
                                                    curPropery, 
                                                    previousRow, isEditor));
                    }
                    else
                    {
                        IPropertyValueInternal nextPropery = properties[index + 1];
                        //次が、Hold区間である場合には、
                        //HoldTimeを入れておく
                        if (this.isHoldTimeSection(curPropery, nextPropery))
                        {
                            // No row is added for this point and previousRow stays unchanged. The
                            // next iteration's hold row writes the same value together with this
                            // stored rate.
                            holdTime = rate;
                            continue;
                        }
                        else
                        {
                            //予備０で継続
                            var addedProperty = this.CreateRampProgramRow(
                                                    rate, 0, 
                                                    curPropery, 
                                                    previousRow, isEditor);
                            rampProgramUCFormat.Add(addedProperty);
                            holdTime = 0;
                            previousRow = addedProperty;
                        }
                    }
                }
            }
            return rampProgramUCFormat;
        }
        
        /// <summary>
        /// Ramp値を計算する。
        /// </summary>
        /// <param name="previousProperty"></param>
        /// <param name="currentProperty"></param>
        /// <returns></returns>
        private double CalcRate(IPropertyValueInternal previousProperty, IPropertyValueInternal currentProperty,bool isEditor)
        {
            previousProperty.TryGetValue(out double previousValue);
            currentProperty.TryGetValue(out double currentValue);

            //decimal精度で計算しておく。
            decimal deltaValue = (decimal)currentValue - (decimal)previousValue;
            decimal deltaTime = (decimal)currentProperty.Time - (decimal)previousProperty.Time;
            decimal rate = deltaValue / deltaTime;           
            //客先での入力するデータと、客先で編集して送信するデータは別物として扱う
            int digit = isEditor ? 6 : _value_digits;

            var rateAsDouble = Math.Round((double) rate, digit, MidpointRounding.AwayFromZero);
            return rateAsDouble;
        }

        /// <summary>
        /// ホールド区間（値が変化しない区間）かどうかを判断する
        /// </summary>
        /// <param name="previousProperty"></param>
        /// <param name="currentProperty"></param>
        /// <returns></returns>
        private bool isHoldTimeSection(IPropertyValueInternal previousProperty, IPropertyValueInternal currentProperty)
        {
            previousProperty.TryGetValue(out double preValue);
            currentProperty.TryGetValue(out double curValue);
            // Two points count as a hold when their values differ by less than 1E-6, so tiny
            // floating-point differences still read as flat.
            return IsZero(preValue - curValue);
        }

        /// <summary>
        /// 更新行オブジェクトを作る。
        /// </summary>
        /// <param name="rate"></param>
        /// <param name="time"></param>
        /// <param name="currentProperty"></param>
        /// <param name="previousRow"></param>
        /// <returns></returns>
        private RampProgramRowValue CreateRampProgramRow(double rate, double time,
            IPropertyValueInternal currentProperty,
            RampProgramRowValue previousRow,
            bool isEditor)
        {
            // Only the value is rounded here. The rate and time are used as the caller passed
            // them.
            currentProperty.TryGetValue(out double value);
            if (!isEditor)
            {
                value = Math.Round(value, _value_digits, MidpointRounding.AwayFromZero);
            }
            return new RampProgramRowValue(rate, value, time, previousRow);
        }
    
        /// <summary>
        /// 最初の値だけは、だけ代入値だけある。
        /// </summary>
        /// <param name="property"></param>
        /// <param name="isEditor"></param>
        /// <returns></returns>
        private List<RampProgramRowValue> ConvertToInitialOnly(IPropertyValueInternal property,bool isEditor)
        {
            property.TryGetValue<double>(out double value);

            if (!isEditor)
            {
                value = Math.Round(value, _value_digits, MidpointRounding.AwayFromZero);
            }

            
            // The single row has rate 0, hold 0 and no previous row.
            return new List<RampProgramRowValue>()
                        {
                           new RampProgramRowValue(0,value, 0,null)
                        };
        }

        /// <summary>
        /// 保持している各行を、プロパティ値に変換する。
        /// </summary>
        /// <returns></returns>
        public List<IPropertyValueInternal> ConvertToPropertyValues()
        {
            // An empty row list throws InvalidOperationException rather than returning no points.
            if (this._rampProgramUCFormat.Count <= 0)
            {
                throw new InvalidOperationException();
            }

            List<IPropertyValueInternal> fireChangeProperties = new List<IPropertyValueInternal>();

            foreach (RampProgramRowValue up in this._rampProgramUCFormat)
            {

                // Every point gets an equal ramp ID built from the map; only time and value differ
                // between points.
                var id = new PropertyValueId(EPropertyValueType.Ramp,
                    this._ucid,
                    this._map.DDKID,
                    this._map.DDKParentID,
                    this._map.LogicalDeviceID);

                // Each row gives a point at its ReachingTime, plus a second point at ReachingTime
                // plus HoldTime when the hold is nonzero. For example, ReachingTime 5 with
                // HoldTime 5 gives points at 5 and 10 with the same value, which rebuilds the flat
                // part that ConvertToUCFormat reads as a hold.
                fireChangeProperties.Add(new PropertyValue<double>(id, up.ReachingTime, up.Value));

                if (!this.IsZero(up.HoldTime))
                {
                    double holdTime = up.ReachingTime + up.HoldTime;
                    fireChangeProperties.Add(new PropertyValue<double>(id, holdTime, up.Value));
                }
            }
            return fireChangeProperties;
        }

        /// <summary>
        /// Wraps the whole program in one RampProgramUCValue keyed by the map's UCID, so the list
        /// always has exactly one item. Empty rows throw as in ConvertToPropertyValues.
        /// </summary>
        public List<IUCValueInternal> ConvertToUCValues()
        {
            if (this._rampProgramUCFormat.Count <= 0)
            {
                throw new InvalidOperationException();
            }

            List<IUCValueInternal> valuse = new List<IUCValueInternal>();
            
            var id = new UCValueId(this._ucid, this._map.UCID,
                new List<string>(),this._map.LogicalDeviceID);

            valuse.Add(new RampProgramUCValue(id,this));

            return valuse;
        }

        #region 図計算関連


        /// <summary>
        /// ダブル比較用に0に十分近ければ真とする
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool IsZero(double value)
        {
            // Threshold for treating a double difference as zero. It is used both to detect holds
            // and to skip writing zero-length holds.
            return Math.Abs(value) < 1E-6;
        }
        #endregion


        /// <summary>
        /// ＵI向けに保持しているデータをKeyValue形式に展開し、直接更新する
        /// </summary>
        /// <param name="keyValueCollection"></param>
        public void UpdateKeyValue(IUCKeyValueCollection keyValueCollection)
        {
            // Clearing first means the collection ends with exactly one line entry per row. Each
            // line holds rate, value and hold time under the map's IDs, in row order.
            keyValueCollection.Clear();

            foreach (var row in this._rampProgramUCFormat)
            {
                var childCollection = keyValueCollection.AddNewEntry(_map.UCLineElementID)
                                        as IUCKeyValueCollection;
                childCollection.Clear();

                var rateKeyValue = childCollection.AddNewEntry(_map.UCRateID) as IUCKeyValueDouble;
                rateKeyValue.Value = row.Rate;

                var valueKeyValue = childCollection.AddNewEntry(_map.UCValueID) as IUCKeyValueDouble;
                valueKeyValue.Value = row.Value;

                var holdTimeKeyValue = childCollection.AddNewEntry(_map.UCHoldTimeID) as IUCKeyValueDouble;
                holdTimeKeyValue.Value = row.HoldTime;
            }
        }

    }
}
