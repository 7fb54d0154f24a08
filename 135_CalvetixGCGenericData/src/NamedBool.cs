using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
	/// <summary>
	/// true （表示、初期表示文字列）、およびfalse （表示、初期表示文字列）による2形態を持つデータに使用します。
	/// 
	/// ValuesList コレクションなどへ設定することにより、ユーザーに適した表示名の操作が可能になります。
	/// 詳細については、ValuesList オブジェクト を参照してください。
	/// </summary>
	public class NamedBool : INamedBool
	{
		private bool _value;
		private string _displayValue = string.Empty;

		public NamedBool(
			bool value, 
			string displayValue)
		{
			this._value = value;
			// The display value is stored as given, so null is kept and returned.
			this._displayValue = displayValue;
		}


		#region INamedBool members

		/// <summary>
		/// 設定される文字列を表わします。
		/// </summary>
		/// <returns></returns>
		public string GetDisplayValue()
		{
			return this._displayValue;
		}

		/// <summary>
		/// このデータにって設定した値を取得します。
		/// </summary>
		/// <returns></returns>
		public bool GetValue()
		{
			return this._value;
		}

		#endregion
	}
}
