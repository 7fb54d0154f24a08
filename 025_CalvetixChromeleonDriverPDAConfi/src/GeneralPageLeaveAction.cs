using Calvetix.ChromeleonDriver.CMConfigurationUI;

namespace Calvetix.ChromeleonDriver.PDA.Configuration
{
	/// <summary>
	/// Writes the General page's values into the configuration each time the page is left.
	/// </summary>
	public class GeneralPageLeaveAction : IPageTransitionAction
	{
		private readonly GeneralPage _page;

		public GeneralPageLeaveAction(GeneralPage page)
		{
			_page = page;
		}

		public void Execute()
		{
			_page.UpdateConfiguration();
		}
	}
}
