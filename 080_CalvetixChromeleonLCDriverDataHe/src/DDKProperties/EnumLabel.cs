/*
 * One choice of an enumerated property: a name, the integer used on the DDK side and the string
 * used on the CBM side, fixed once built.
 */
namespace Calvetix.ChromeleonLCDriver.DataHelper.DDKProperties
{
	public class EnumLabel
	{
		private string _name;
		private int _ddkValue;
		private string _ucValue;

		/// <summary>
		/// Private so every label must be built with all three values.
		/// </summary>
		private EnumLabel()
		{
		}

		public EnumLabel(string name, int ddkValue, string ucValue)
		{
			this._name = name;
			this._ddkValue = ddkValue;
			this._ucValue = ucValue;
		}

		#region プロパティ
		public string Name
		{
			get
			{
				return this._name;
			}
		}
		/// <summary>
		/// DDKの値を返します。
		/// </summary>
		public int DDKValue
		{
			get
			{
				return this._ddkValue;
			}
		}
		/// <summary>
		/// CBMの値を返します。
		/// </summary>
		public string CBMValue
		{
			get
			{
				return this._ucValue;
			}
		}
		#endregion
	}
}
