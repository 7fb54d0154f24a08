/*
 * Pairs a report value with its unit string so the two can be shown together or separately.
 */
using System.Linq;
using System.Text;

namespace VerifyTool.DomainLayer
{
    //ReportEntryの値を保持して探すのには便利。
    //ただしUI表示を行う表で作ると都合が悪い情報なのでここで吸収しておく。
    public class ReportValue
    {
        private string _value;
        private string _unit;

        public ReportValue(string value, string unit)
        {
            _value = value;
            _unit = unit;
        }

        public string Value
        {
            get { return _value; }
        }

        public string Unit
        {
            get { return _unit; }
        }

        /// <summary>
        /// E.g. value 10 with unit KB gives 10 KB; a null or empty unit leaves the value alone, and
        /// a null value starts from an empty builder.
        /// </summary>
        public string ToValueUnitString()
        {
            StringBuilder builder = new StringBuilder(Value);
            if (!string.IsNullOrEmpty(Unit))
            {
                builder.Append(" ");
                builder.Append(Unit);
            }
            return builder.ToString();
        }
    }
}
