/*
 * Converts UC values of exactly one UC ID into DDK property values with one fixed DDK ID, the
 * reverse of the DDK-to-UC property converter. Callers feed it the values whose IDs
 * GetTargetPropertyIDs lists. ConvertValues then re-labels each value through its own
 * CreateIDChanged.
 */
using System.Collections.Generic;

using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.ChromeleonGCDriver.AbstructConfig;


namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
    //==================================================================
    /// <summary>
    /// UCから一つのプロパティを取得し、一つのDDKHandlingPythonx32用プロパティに変換する。
    /// 属性が違うだけで同じキーのものを、異なる値としてセットしたいとき用。
    /// </summary>
    public class UCValueIDConverter : IUCConverter
    {
        private UCValueId _targetID;
        private PropertyValueId _resultID;

        //------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="targetID"></param>
        /// <param name="resultID"></param>
        public UCValueIDConverter(UCValueId targetID, PropertyValueId resultID)
        {
            // Example: UC ID "GC1.Oven.Temp" and DDK ID "GC1.Oven.Temp" give the ConverterID
            // "GC1.Oven.Temp_to_GC1.Oven.Temp".
            _targetID = targetID;
            _resultID = resultID;
        }

        //------------------------------------------------------------------
        /// <summary>
        /// ConverterID
        /// </summary>
        public string ConverterID
        { get
            {
                //from_to形式で返す。
                return _targetID.GetUIDString() + "_to_" + _resultID.GetUIDString();
            }
        }

        //------------------------------------------------------------------
        /// <summary>
        /// コンバートの対象となるID
        /// </summary>
        /// <returns></returns>
        public List<UCValueId> GetTargetPropertyIDs()
        {
            // Always a single-element list, since this converter handles exactly one ID.
            return new List<UCValueId>() { _targetID };
        }

        //------------------------------------------------------------------
        /// <summary>
        /// コンバート実行メソッド
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <returns></returns>
        public UCConvertResult ConvertValues(List<IUCValueInternal> targetCollection)
        {
            //変換できないパラメータセットが呼ばれている。
            if (targetCollection.Exists((one) => { return !one.ID.AreSame(_targetID); }))
                return new UCConvertResult("Tried to convert invalid parameters");

            // Reached only when every ID matches the target by AreSame. One mismatch fails the
            // whole call with a message and no values.
            List<IPropertyValueInternal> convertedValues = new List<IPropertyValueInternal>();
            foreach (var value in targetCollection)
            {
                //値の変更機能を持っていないとダメ。
                IUCValueInternalChangeable changeable = value as IUCValueInternalChangeable;
                // Values that cannot change their ID are skipped without error. The result can
                // then hold fewer values than the input while still reporting success.
                if (changeable != null)
                {
                    IPropertyValueInternal target = changeable.CreateIDChanged(_resultID);
                    convertedValues.Add(target);
                }
            }

            // An empty input also yields success with an empty list.
            return new UCConvertResult(convertedValues);
        }

    }
}
