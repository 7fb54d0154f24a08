/*
 * Holds one flattened value to compare, made of its ID, display name, value and unit, and joins
 * the value and unit into the text shown in the trail.
 */
using System.Text;

namespace Calvetix.GCGenericAuditTrail
{
    /// <summary>
    /// 比較可能なデータを表すクラスです。
    /// </summary>
    public class ComparableData
    {
        /// <summary>
        /// All four fields are set only by the constructor, so an instance never changes after it
        /// is created. The constructor overwrites these defaults, so null arguments are stored as
        /// null.
        /// </summary>
        private string  _id     = string.Empty;
        private string  _name   = string.Empty;
        private string  _value  = string.Empty;
        private string  _unit   = string.Empty;

        /// <summary>
        /// 比較可能なデータ インスタンスを作成
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">表示名</param>
        /// <param name="value">値</param>
        /// <param name="unit">単位</param>
        public ComparableData(
            string id,
            string name,
            string value,
            string unit
            )
        {
            this._id        =   id;
            this._name      =   name;
            this._value     =   value;
            this._unit      =   unit;
        }

        /// <summary>
        /// ID を戻します。
        /// </summary>
        /// <returns></returns>
        public string GetID()
        {
            return _id;
        }

        /// <summary>
        /// 表示名を戻します。
        /// </summary>
        /// <returns></returns>
        public string GetDisplayName()
        {
            return _name;
        }

        /// <summary>
        /// 表示用の値を戻します。
        /// </summary>
        /// <returns></returns>
        public string GetDisplayValue()
        {
            // 値が空文字なら、表示用値も空文字
            if(string.IsNullOrEmpty(_value))
            {
                // An empty value hides the unit as well, so value "" with unit "mm" shows as "".
                return string.Empty;
            }

            // 単位がないなら、値そのもの
            if(string.IsNullOrEmpty(_unit))
            {
                return _value;
            }

            // The value and unit are joined by one space, so value "5" with unit "mm" gives "5
            // mm".
            StringBuilder sb    =   new StringBuilder();
            sb.Append(_value);
            sb.Append(" ");
            sb.Append(_unit);

            return sb.ToString();
        }
    }
}
