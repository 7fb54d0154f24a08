/*
 * Page transition that makes an auto-config page refresh its general settings, always returning
 * true so navigation continues.
 */
namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
	public class GeneralSettingsUpdateAction : IPageTransitionAction
	{
		private IConfigPageAutoConfig _configPage;
		public GeneralSettingsUpdateAction(IConfigPageAutoConfig configPage)
		{
			_configPage = configPage;
		}
		#region IPageTransitionAction members
		public bool Execute()
		{
			_configPage.UpdateGeneralSettings();
			return true;
		}
		#endregion
	}
}
