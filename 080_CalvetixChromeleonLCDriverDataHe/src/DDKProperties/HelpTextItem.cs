/*
 * Read-only record linking a property ID to its help text and an alternative text;
 * PropertyMapCreator.GetHelpTextMap builds these, passing empty strings rather than null when no
 * text exists.
 */
namespace Calvetix.ChromeleonLCDriver.DataHelper.DDKProperties
{
	public class HelpTextItem
	{
		private string _propertyID;
		private string _helpText;
		private string _altText;

		private HelpTextItem()
		{
		}

		public HelpTextItem(string propertyID, string helpText, string altText)
		{
			this._propertyID = propertyID;
			this._helpText = helpText;
			this._altText = altText;
		}
		#region プロパティ

		public string PropertyID
		{
			get
			{
				return this._propertyID;
			}
		}
		public string HelpText
		{
			get
			{
				return this._helpText;
			}
		}
		public string AlternativeText
		{
			get
			{
				return this._altText;
			}
		}
		#endregion
	}
}
