/*
 * Declares how a control supplies module install information as a RunInstInfo, and a provider of
 * display strings for showing it.
 */
namespace Calvetix.GCDriver.ApplicationIF{
    public interface IAppControlIFRunInstInfo:IAppControlIF{
        /// <summary>
        /// ECC内のモジュールのインストール情報を生成し取得する
        /// </summary>
        /// <returns>モジュールのインストール情報</returns>
        RunInstInfo CreateRunInstInfo();

        /// <summary>
        /// 実行時インストール情報の表示用のリソース提供関数
        /// </summary>
        IRunInstInfoDisplayProvider GetRunInfoResourceProvider();

    }
}
