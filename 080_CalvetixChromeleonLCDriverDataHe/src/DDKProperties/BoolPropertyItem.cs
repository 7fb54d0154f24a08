/*
 * Pairs a DDK name and a CBM name, inherited from GeneralPropertyItem, with the display labels for
 * the true and false states; PropertyMapCreator fills it from Bool entries.
 */
namespace Calvetix.ChromeleonLCDriver.DataHelper.DDKProperties
{
	public class BoolPropertyItem : GeneralPropertyItem
	{
		private string _trueLabel;
		private string _falseLabel;

		public BoolPropertyItem(string ddk, string uc,string trueLabel,string falseLabel) : base(ddk, uc)
		{
			this._trueLabel = trueLabel;
			this._falseLabel = falseLabel;
		}
		#region プロパティ

		/// <summary>
		/// Trueの時のラベルを返します。
		/// </summary>
		public string TrueLabel
		{
			get
			{
				return _trueLabel;
			}
		}

		/// <summary>
		/// Falseの時のラベルを返します。
		/// </summary>
		public string FalseLabel
		{
			get
			{
				return _falseLabel;
			}
		}
		#endregion
	}
}
