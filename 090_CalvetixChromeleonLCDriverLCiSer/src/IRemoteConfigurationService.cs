/*
 * Declares the contract a remote configuration service must offer: it restores and exports its
 * configuration as XML strings, produces a report string, and opens a configuration dialog that
 * talks to the instrument through a separately supplied send-receive service.
 */
namespace Calvetix.ChromeleonLCDriver.LCiSeries.Configuration
{
	/// <summary>
	/// コンフィグレーションRemoteManagerへ定義したサービスSINFの定義
	/// </summary>
	public interface IRemoteConfigurationService
	{

		/// <summary>
		/// ConfigurationAccessorから取得してきたXML文字列からConfigurationを復元する
		/// </summary>
		void SetConfiguration(string configuration);

		/// <summary>
		/// 現在のConfigurationをConfigurationAccessorへ渡すためのXMLを取得する
		/// </summary>
		string GetConfiguration();

		/// <summary>
		/// ConfigModuleIDを取り出すためのXML文字列を返す
		/// </summary>
		string GetConfigurationReport();

		/// <summary>
		/// The window handle is passed as an int, and the dialog gets the send-receive service as a
		/// parameter rather than holding one itself.
		/// </summary>
		bool ShowConfigurationDialog(int parentWindowHandle, IRemoteSeriesSendReceiveService sendReceiveService);
		string GetConnectInfo();
	}
}
