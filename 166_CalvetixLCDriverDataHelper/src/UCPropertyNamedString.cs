/*
 * Pairs a display string with the stored value string for one choice in a string list. Both are
 * fixed at construction and read back through the interface properties.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
	//使われていない編集可能な選択肢などで使用する
	class UCPropertyNamedString : IUCKeyIdentificationPossibleValuesNamedString
	{
		string _displayValue;
		string _value;

		public UCPropertyNamedString(string displayValue, string value)
		{
			_displayValue = displayValue;
			_value = value;
		}
		#region IUCKeyIdentificationPossibleValues メンバ

		//表示文字列
		public string DisplayValue
		{
			get { return _displayValue; }
		}


		//値
		public string Value
		{
			get { return _value; }
		}
		#endregion
	}
}
