namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    /// <summary>
    /// コンフィグレーションインターフェース。
    /// </summary>
    public interface IRemoteConfigurationService
    {
        /// <summary>
        /// コンフィグレーション設定。
        /// </summary>
        /// <param name="configuration">コンフィグレーション情報。</param>
        void SetConfiguration(string configuration);
        /// <summary>
        /// コンフィグレーション取得する。
        /// </summary>
        /// <returns>コンフィグレーション情報。</returns>
        string GetConfiguration();
        /// <summary>
        /// コンフィグレーション情報から通信用応答文。
        /// </summary>
        /// <returns>コンフィグレーション情報。</returns>
        string GetConfigurationReport();

        /// <summary>
        /// AutoConfiguration 画面を表示する。
        /// </summary>
        /// <param name="parentWindowHandle">親ウィンドウハンドル。</param>
        /// <param name="sendReceiveService">通信を行うためのシステム提供のハンドルクラス。</param>
        /// <returns>次の接続見つかりなら True. 見つからなかったら false</returns>
        bool ShowConfigurationDialog(int parentWindowHandle, IRemoteSendReceiveService sendReceiveService);

        /// <summary>
        /// MasterDB接続情報を取得する。
        /// </summary>
        /// <returns>MasterDBの接続情報。</returns>
        string GetConnectInfo();
    }
}
