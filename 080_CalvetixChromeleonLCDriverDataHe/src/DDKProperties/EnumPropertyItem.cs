/*
 * Adds to the DDK/CBM name pair the list of EnumLabel values the property may take, kept as the
 * list passed in.
 */
using System.Collections.Generic;
namespace Calvetix.ChromeleonLCDriver.DataHelper.DDKProperties
{
	public class EnumPropertyItem : GeneralPropertyItem
	{
		private List<EnumLabel> _labels;

		public EnumPropertyItem(string ddk, string uc, List<EnumLabel> labels) : base(ddk, uc)
		{
			this._labels = labels;
		}
		#region プロパティ

		/// <summary>
		/// ラベルのコレクションを返します。
		/// </summary>
		public List<EnumLabel> Labels
		{
			get
			{
				return this._labels;
			}
		}
		#endregion
	}
}
