/*
 * Holds a mapped command: the DDK and CBM names from the base class plus a dictionary from DDK
 * parameter names to CBM parameter names.
 */
using System.Collections.Generic;
namespace Calvetix.ChromeleonLCDriver.DataHelper.DDKProperties
{
	public class CommandPropertyItem : GeneralPropertyItem
	{
		private Dictionary<string, string> _paramNames;

		public CommandPropertyItem(string ddk, string uc, Dictionary<string, string> pramNames) : base(ddk, uc)
		{
			// Keeps the caller's dictionary object itself, so later changes to it show through
			// ParamNames.
			this._paramNames = pramNames;
		}
		#region プロパティ

		/// <summary>
		/// ラベルのコレクションを返します。
		/// </summary>
		public Dictionary<string, string> ParamNames
		{
			get
			{
				return this._paramNames;
			}
		}
		#endregion
	}
}
