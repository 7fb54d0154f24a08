using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// 名称、既定値、範囲、書式付きの double 型キー値です。
    /// </summary>
    public class KeyValueDouble_Identification_Default_Limit : KeyValueDouble_Identification_Default,
        IUCKeyIdentificationLimitDouble, IUCKeyIdentificationLimit,
        IUCKeyIdentificationFormattingDouble, IUCKeyIdentificationFormatting
    {
        /// <summary>
        /// 最小値
        /// </summary>
        private double _minValue;

        /// <summary>
        /// 最大値
        /// </summary>
        private double _maxValue;

        /// <summary>
        /// 小数点以下桁数
        /// </summary>
        private int _decimalPlaces;

        /// <summary>
        /// 増分
        /// </summary>
        private double _increment = 1d;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="initialValue">初期値</param>
        /// <param name="name">名称</param>
        /// <param name="defaultValue">既定値</param>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        /// <param name="decimalPlaces">小数点以下桁数</param>
        /// <param name="increment">増分</param>
        public KeyValueDouble_Identification_Default_Limit(string id, double initialValue, string name, double defaultValue,
            double minValue, double maxValue, int decimalPlaces, double increment)
            : base(id, initialValue, name, defaultValue)
        {
            _minValue = minValue;
            _maxValue = maxValue;
            _decimalPlaces = decimalPlaces;
            // Minimum, maximum, decimal places and increment are stored unchecked; nothing here
            // keeps Value inside the range.
            _increment = increment;
        }

        /// <summary>
        /// 最大値
        /// </summary>
        public double MaxValue
        {
            get { return _maxValue; }
        }

        /// <summary>
        /// 最小値
        /// </summary>
        public double MinValue
        {
            get { return _minValue; }
        }

        /// <summary>
        /// 複製を作成します。
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Every constructor field is passed again, so a new field must be added here or it is
            // lost on clone.
            KeyValueDouble_Identification_Default_Limit clone = new KeyValueDouble_Identification_Default_Limit(
                ID, Value, Name, _defaultvalue, _minValue, _maxValue, _decimalPlaces, _increment);
            return clone;
        }

        /// <summary>
        /// 小数点以下桁数
        /// </summary>
        public int DecimalPlaces
        {
            get { return _decimalPlaces; }
        }

        /// <summary>
        /// 増分
        /// </summary>
        public double Increment
        {
            get { return _increment; }
        }
    }
}
