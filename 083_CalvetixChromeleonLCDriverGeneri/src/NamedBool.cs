using Calvetix.ChromeleonLCDriver.KeyValueMetaData;

namespace Calvetix.ChromeleonLCDriver.GenericData
{
    /// <summary>
    /// 名前付きBool<para>Named bool</para>
    /// </summary>
    public class NamedBool : INamedBool
    {
        /// <summary>
        /// 値<para>Value</para>
        /// </summary>
        private bool _value;

        /// <summary>
        /// 表示名称<para>Display name</para>
        /// </summary>
        private string _displayValue = string.Empty;

        /// <summary>
        /// 値と名前<para>Value and name</para>
        /// </summary>
        /// <param name="value">値<para>Value</para></param>
        /// <param name="displayValue">表示名称<para>Display name</para></param>
        public NamedBool(bool value, string displayValue)
        {
            // Pairs a bool with its UI label; both are fixed once constructed.
            _value       = value;
            _displayValue = displayValue;
        }

        /// <summary>
        /// 表示名称を返す
        /// </summary>
        /// <returns>表示名称<para>Display name</para></returns>
        public string GetDisplayValue()
        {
            // Returned exactly as given, which may be null or empty.
            return _displayValue;
        }

        /// <summary>
        /// 値を返す<para>Return value</para>
        /// </summary>
        /// <returns>Value</returns>
        public bool GetValue()
        {
            return _value;
        }
    }
}
