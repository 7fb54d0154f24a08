using Calvetix.GCUCDriverDomain;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    /// <summary>
    /// GCZドライバのコマンド実行時にアプリコードとの制御IFを呼ぶように追加するためのハンドラInterface
    /// </summary>
    public interface IGCZCallIFCommandHandler : IUCResourcesProvider, IControlIFLogMessage
    {
        /// <summary>
        /// 実行時に必要な制御IF初期化処理を行う
        /// </summary>
        InitializationResult PerformInitialization();

        /// <summary>
        /// 制御IF初期化読出しで作成したリソース類を開放する
        /// </summary>
        void PerformTermination();

    }

    /// <summary>
    /// 制御IF呼び出し時に処理ハンドラを注入可能なInterfaceを持つICommandDescision
    /// </summary>
    public interface ICommandCallControlIF : ICommand
    {
        /// <summary>
        /// 引数のハンドラをセットしたICommandDescisionを返す
        /// </summary>
        /// <param name="handler">制御IFのイベント実行時のコマンド内での処理を注入するハンドラ</param>
        ICommandCallControlIF CreateChanged(IGCZCallIFCommandHandler handler);
    }
}
