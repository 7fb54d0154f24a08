/*
 * Copies a table of DL correction values keyed by line number and answers lookups for lines it
 * lacks with zero. GCZMethodKeyValueFactory turns an external ID into a key-value object: it
 * converts the ID to an internal one through GCZMethodValueIDConverter, bound to the method data
 * given at construction, and matches that against the default members it was given.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCAutoInjectorDomain;

namespace Calvetix.GCDriver.GC2030Method
{

    /// <summary>
    /// カラムメソッド作成時に必要なSavePointの情報
    /// </summary>
    public class ColumnMethodDLArgs
    {
        /// <summary>
        /// Line番号とDL補正値を保持するDictionary
        /// </summary>
        private Dictionary<ELineNo, float> _columnAdjDiffLengthTable = new Dictionary<ELineNo, float>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="columnAdjDiffLengthTable">Line番号とDL補正値を保持するDictionary</param>
        public ColumnMethodDLArgs(Dictionary<ELineNo, float> columnAdjDiffLengthTable)
        {
            //DL補正値の初期化
            foreach (KeyValuePair<ELineNo, float> one in columnAdjDiffLengthTable)
            {
                // The source dictionary cannot hold duplicate keys, so Add never throws here.
                // Later changes to the caller's dictionary do not reach this private copy.
                _columnAdjDiffLengthTable.Add(one.Key, one.Value);
            }
        }

        /// <summary>
        /// 対応するLine番号に紐付けられているDL補正値を返します。
        /// </summary>
        /// <param name="lineNo">カラムありの流路番号</param>
        /// <returns>DL補正値。Dictionary内に存在しなければ0</returns>
        public float GetAdjColumnLengthDiff(ELineNo lineNo)
        {
            if (!_columnAdjDiffLengthTable.ContainsKey(lineNo))
            {
                // Aux等、DL補正が適応されないモジュールの場合は0が返される。
                // 従来のSavePointsのMainLine取得の際のデフォルト値と同じ0を返す。
                return 0.0f;
            }
            // This is only reached when the key exists, so the indexer cannot throw
            // KeyNotFoundException.
            return _columnAdjDiffLengthTable[lineNo];
        }
    }

    public class GCZMethodKeyValueFactory : GCUCKeyValue.IKeyValueFactory
    {
        private GCZMethodData _current = null;

        /// <summary>
        /// Members are copied in the given order; if no params are passed, the list stays empty and
        /// every Create returns null.
        /// </summary>
        public GCZMethodKeyValueFactory(GCZMethodData current, params GCKeyValueMetaData.IValueAbstruct[] defaultMembers)
        {
            _current = current;
            foreach (GCKeyValueMetaData.IValueAbstruct one in defaultMembers)
            {
                _defaultMembers.Add(one);
            }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this list already exists when the
        /// constructor fills it, even though it is declared below it.
        /// </summary>
        private List<GCKeyValueMetaData.IValueAbstruct> _defaultMembers = new List<GCKeyValueMetaData.IValueAbstruct>();

        public UniversalControl.KeyValueInterfaces.IUCKeyValue Create(string id)
        {
            // A fresh converter is built on each call from the method data captured at
            // construction.
            GCZMethodValueIDConverter converter = new GCZMethodValueIDConverter(_current);
            string internalID = converter.ToInternal(id);

            // Find returns the first member whose ID equals the converted ID, so if two defaults
            // share an ID the earlier one wins.
            GCKeyValueMetaData.IValueAbstruct valueAbs = _defaultMembers.Find((one) =>
            {
                return one.GetID() == internalID;
            });

            // An ID with no matching default member yields null rather than an exception, and
            // callers must handle it.
            if (valueAbs == null)
            {
                return null;
            }

            return converter.ToRCKeyValue(valueAbs);
        }
    }
}
