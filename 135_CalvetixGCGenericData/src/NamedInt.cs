/*
 * Pairs an integer value with the text shown for it; both are fixed at construction and returned
 * unchanged by the two getters.
 */
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    public class NamedInt : INamedInt
    {
        #region INamedTarget データ
        private int _value;
        private string _displayValue = string.Empty;
        #endregion

        #region INamedTarget メンバー

        public NamedInt(int value, string displayValue)
        {
            _value = value;
            // The display text is stored as given, null included.
            _displayValue = displayValue;
        }

        /// <summary>
        /// 表示値を返却する
        /// </summary>
        /// <returns>表示値</returns>
        public string GetDisplayValue()
        {
            return _displayValue;
        }

        /// <summary>
        /// 実際の値を返却する
        /// </summary>
        /// <returns>値</returns>
        public int GetValue()
        {
            return _value;
        }

        #endregion
    }
}
