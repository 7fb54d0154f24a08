/*
 * Adds to the DDK/CBM name pair the length read from a String entry's Length element by
 * PropertyMapCreator.
 */
namespace Calvetix.ChromeleonLCDriver.DataHelper.DDKProperties
{
	public class StringPropertyItem : GeneralPropertyItem
	{
		private int _length;

		public StringPropertyItem(string ddk, string uc, int length) : base(ddk, uc)
		{
			this._length = length;
		}
		#region プロパティ

		/// <summary>
		/// 文字列の長さを返します。
		/// </summary>
		public int Length
		{
			get
			{
				return this._length;
			}
		}
		#endregion
	}
}
