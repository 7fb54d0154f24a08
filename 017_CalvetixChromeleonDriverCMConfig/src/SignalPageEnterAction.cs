namespace Calvetix.ChromeleonDriver.CMConfigurationUI
{
	/// <summary>
	/// Fills the signals page again from the configuration each time the page is entered.
	/// </summary>
	public class SignalPageEnterAction : IPageTransitionAction
	{
		private readonly SignalsConfigPage _page;

		public SignalPageEnterAction(SignalsConfigPage page)
		{
			_page = page;
		}

		public void Execute()
		{
			_page.Initialize();
		}
	}
}
