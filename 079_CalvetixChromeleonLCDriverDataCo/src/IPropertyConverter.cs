using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    /// <summary>
    /// 変換結果
    /// </summary>
    public class ConvertResult
    {
        /// <summary>変換が成功したかどうか</summary>
        private bool _result;
        /// <summary>変換が行われた結果得られるコレクション</summary>
        private List<IPropertyValueInternal> _convertedValues = new List<IPropertyValueInternal>();
        /// <summary>エラーメッセージ</summary>
        private string _message = string.Empty;
        /// <summary>
        /// コレクションで変換結果のコンストラクタ
        /// </summary>
        /// <param name="convertedValues"></param>
        public ConvertResult(List<IPropertyValueInternal> convertedValues)
        {
            // A list-only result is always a success with an empty message.
            _result = true;
            _convertedValues = convertedValues;
            _message = string.Empty;
        }
        /// <summary>
        /// メッセージのみの場合の変換結果のコンストラクタ
        /// </summary>
        /// <param name="message"></param>
        public ConvertResult(string message)
        {
            // A message-only result is always a failure with no converted values.
            _result = false;
            _convertedValues = new List<IPropertyValueInternal>();
            _message = message;
        }
        /// <summary>
        /// 全てをもつコンストラクタ
        /// </summary>
        /// <param name="result"></param>
        /// <param name="convertedValues"></param>
        /// <param name="message"></param>
        public ConvertResult(bool result, List<IPropertyValueInternal> convertedValues, string message)
        {
            _result = result;
            _convertedValues = convertedValues;
            _message = message;
        }

        /// <summary>
        /// 変換されたPropertyValueを返却する
        /// </summary>
        /// <returns></returns>
        public List<IPropertyValueInternal> GetConverted()
        {
            List<IPropertyValueInternal> results = new List<IPropertyValueInternal>();
            // Returns a shallow copy so callers cannot change the stored list, though the values
            // themselves are shared.
            _convertedValues.ForEach(one => results.Add(one));
            return results;
        }

        /// <summary>
        /// 変換結果が正常かどうか
        /// </summary>
        /// <returns></returns>
        public bool IsOK()
        {
            return _result;
        }

        /// <summary>
        /// 正常ではない場合のメッセージを返却する
        /// </summary>
        /// <returns></returns>
        public string GetMessage()
        {
            return _message;
        }

        /// <summary>
        /// IDがみつからない
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ConvertResult NotFound(string id)
        {
            // For example "Not found: Flow."
            return new ConvertResult(string.Format("Not found: {0}.", id));
        }
        /// <summary>
        /// 型がもとまらない
        /// </summary>
        /// <param name="id"></param>
        /// <param name="typeString"></param>
        /// <returns></returns>
        public static ConvertResult TypeMismatch(string id, string typeString)
        {
            // For example TypeMismatch("Flow", "double") gives "Not a double value: Flow."
            return new ConvertResult(string.Format("Not a {0} value: {1}.", typeString, id));
        }
        /// <summary>
        /// 適切な値でないとき
        /// </summary>
        /// <returns></returns>
        public static ConvertResult InvalidValue()
        {
            return new ConvertResult("Invalid values.");
        }
    }

    /// <summary>IDを変えるのみの変換クラス</summary>
    public class ChangeIDConverter : IPropertyConverter
    {
        /// <summary>今回の変換のID</summary>
        private string _id;
        /// <summary>変換前のID</summary>
        private string _targetID;
        /// <summary>変換後のID</summary>
        private string _resultID;
        /// <summary>設定値のテーブル</summary>
        private IEnumValueTable _valueTable;
        /// <summary>DDKからUCへの変換かどうか</summary>
        private bool _isDDKtoUC;

        /// <summary>
        /// IDを変えるのみの変換クラスのコンストラクタ
        /// </summary>
        /// <param name="id"></param>
        /// <param name="targetID"></param>
        /// <param name="resultID"></param>
        /// <param name="valueTable"></param>
        /// <param name="isDDKtoUC"></param>
        public ChangeIDConverter(
            string id,
            string targetID,
            string resultID,
            IEnumValueTable valueTable,
            bool isDDKtoUC)
        {
            _id = id;
            _targetID = targetID;
            _resultID = resultID;
            _valueTable = valueTable;
            _isDDKtoUC = isDDKtoUC;
        }
        /// <summary>
        /// 変換元のID
        /// </summary>
        public string TargetID
        {
            get { return _targetID; }
        }
        /// <summary>
        /// 変換後のID
        /// </summary>
        public string ResultID
        {
            get { return _resultID; }
        }
        /// <summary>
        /// 変換のID
        /// </summary>
        public string ConverterID
        {
            get { return _id; }
        }

        /// <summary>
        /// 変換前のIDのリストの返却
        /// </summary>
        /// <returns></returns>
        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _targetID };
        }

        /// <summary>
        /// KeyValueCollectionとつかっているところ、DDKの設定値が異なる場合などをコンバート
        /// 値は変えずに入ってくることを想定している
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <param name="relatedValues"></param>
        /// <returns></returns>
        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // Every input must carry the target ID; one stray ID fails the whole batch and nothing
            // is converted.
            if (targetCollection.Exists(one => one.ID != _targetID))
            { //命令側のミス
                return new ConvertResult("Tried to convert invalid parameters");
            }
            List<IPropertyValueInternal> results = new List<IPropertyValueInternal>();
            foreach (var one in targetCollection)
            {
                // The ID is renamed first, so the value table sees the result ID rather than the
                // source ID.
                var changedIDOne = one.CreateIDChanged(_resultID);
                // Without a value table only the ID changes and the value is kept as is.
                if (_valueTable == null)
                {
                    results.Add(changedIDOne);
                    continue;
                }
                // The isDDKtoUC flag picks the direction in which the table maps values.
                var valueChanged = _valueTable.CreateValueChanged(changedIDOne, _isDDKtoUC);
                // A value the table has no entry for is left out; the other values still convert.
                if (valueChanged == null)
                {
                    continue;
                }
                results.Add(valueChanged);
            }
            // When no value of the batch converts, the conversion fails rather than succeeding
            // with nothing.
            if (results.Count == 0 && targetCollection.Count != 0)
            {
                return ConvertResult.InvalidValue();
            }
            return new ConvertResult(results);
        }
    }
}
