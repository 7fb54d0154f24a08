namespace Calvetix.GCDriver.ApplicationIF{
    /// <summary>
    /// インストール情報の文字列リソースを提供する
    /// </summary>
    public interface IRunInstInfoDisplayProvider{
        /// <summary>
        /// リソースを提供する種類の名前かどうか確認する
        /// </summary>
        /// <param name="device">ROM情報で格納されているデバイス名</param>
        /// <returns>true:リソースを提供する種類、false:リソースを提供しない種類</returns>
        bool IsThis(string device);
        /// <summary>
        /// 表示用のリソースの文字列を取得する
        /// </summary>
        /// <param name="resourcceID">リソースの文字列ID</param>
        /// <returns>リソースの文字列</returns>
        string GetDisplayResource(string resourcceID);
    }
}
