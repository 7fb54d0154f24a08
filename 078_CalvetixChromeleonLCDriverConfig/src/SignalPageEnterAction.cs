/*
 * Enter action that initializes the given signals configuration page each time it runs and always
 * returns true.
 */
namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
	/// <summary>
	/// シグナルスタートページを開く際に使用する
	/// </summary>
	public class SignalPageEnterAction : IPageTransitionAction
	{
		SignalsConfigPage _page;

		public SignalPageEnterAction(SignalsConfigPage page)
		{
			_page = page;
		}
		#region IPageTransitionAction メンバ

		public bool Execute()
		{
			_page.Initialize();

			return true;
		}

		#endregion
	}
}
