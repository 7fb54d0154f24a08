/*
 * Supplies a page transition action whose Execute does nothing.
 */
namespace Calvetix.ChromeleonDriver.CMConfigurationUI
{
	public class NothingPageTransitionAction : IPageTransitionAction
	{
		public void Execute() { }
	}
}
