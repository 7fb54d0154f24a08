/*
 * Base pair of names linking one DDK attribute to one CBM attribute; the subclasses add
 * type-specific data.
 */
namespace Calvetix.ChromeleonLCDriver.DataHelper.DDKProperties
{
	public class GeneralPropertyItem
	{
		private string _ddkame;
		private string _ucName;

		/// <summary>
		/// Private so a name pair is always supplied.
		/// </summary>
		private GeneralPropertyItem()
		{
		}
		public GeneralPropertyItem(string ddk, string uc)
		{
			this._ddkame = ddk;
			this._ucName = uc;
		}

		#region プロパティ

		/// <summary>
		/// DDKの属性名を返します。
		/// </summary>
		public string DDKName
		{
			get
			{
				return this._ddkame;
			}
		}
		/// <summary>
		/// CBMの属性名を返します。
		/// </summary>
		public string CBMName
		{
			get
			{
				return this._ucName;
			}
			// CBMName is the only settable member here, so the DDK side stays fixed after
			// construction.
			set
			{
				this._ucName = value;
			}
		}
		#endregion
	}
}
