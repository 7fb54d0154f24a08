/*
 * Converts DDK property values of exactly one property ID into UC values carrying one fixed UC ID.
 * Callers ask GetTargetPropertyIDs which ID to feed in, then pass the matching values to
 * ConvertValues. ConvertValues re-labels each value through the value's own CreateIDChanged.
 */
using System.Collections.Generic;

using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
    //==================================================================
    /// <summary>
    /// プロパティのコンバータ
    /// コンバートはどっちか１到１のみをサポート。
    /// </summary>
    public class PropertyValueIDConverter : IPropertyConverter
    {
        private PropertyValueId _targetID;
        private UCValueId _resultID;

        //------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="targetID"></param>
        /// <param name="resultID"></param>
        public PropertyValueIDConverter(PropertyValueId targetID, UCValueId resultID)
        {
            _targetID = targetID;
            _resultID = resultID;
        }

        public string ConverterID
        {
            // Example: DDK ID "GC1.Oven.Temp" mapped to UC ID "GC1.Oven.Temp" gives
            // "GC1.Oven.Temp_to_GC1.Oven.Temp". Neither UID string includes value type or signal,
            // so converters that differ only in those share an ID.
            get
            {
                //from_to形式で返す。
                return _targetID.GetUIDString() + "_to_" + _resultID.GetUIDString();
            }
        }

        //------------------------------------------------------------------
        /// <summary>
        /// ターゲットとなるIDを返す。
        /// </summary>
        /// <returns></returns>
        public List<PropertyValueId> GetTargetPropertyIDs()
        { return new List<PropertyValueId>() { _targetID }; }

        //------------------------------------------------------------------
        /// <summary>
        /// 実際に変換する。
        /// 複数返すと、isVariable属性のコレクション用コンバータのような存在になる･･･
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <returns></returns>
        public PropertyConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, bool isEditor)
        {
            //コンバート失敗したらダメ
            if (targetCollection.Exists((one)=>{ return !one.ID.AreSame(_targetID); }))
                return new PropertyConvertResult("Tried to convert invalid parameters");

            // Reached only when every value's ID matches the target. A single mismatch rejects the
            // whole batch, while an empty batch succeeds with an empty result.
            List<IUCValueInternal> convertedValues = new List<IUCValueInternal>();
            foreach (var value in targetCollection)
            {
                // Only the ID changes; the value is carried over by the value object's own
                // CreateIDChanged.
                IUCValueInternal converted = value.CreateIDChanged(_resultID);
                convertedValues.Add(converted);
            }
            return new PropertyConvertResult(convertedValues);
        }
    }
}
