using Dionex.Chromeleon.Symbols;

using ControlIFCollection = Calvetix.ChromeleonGCDriver.DriverEngine.ControlIFCollection;
using UnifiedControlState = Calvetix.ChromeleonGCDriver.DriverEngine.UnifiedControlState;


namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>コマンドスタブインタフェース
    /// </summary>
    public interface IPreflightCommandAction
    {
        /// <summary>指定されたコマンドについて実行を処理する
        /// </summary>
        /// <param name="args">コマンドEventの情報</param>
        void Execute( CommandEventArgs args );
    }


    /// <summary>デバイスの制御アクセスに直接登録することが可能なプリフライトコマンドインタフェース
    /// </summary>
    public interface IPreflightCommandDirectAction : IPreflightCommandAction
    {
        /// <summary>Run制御(プリフライトを含む)単位で一度だけ行う必要のある初期化処理。
        /// </summary>
        /// <param name="controlIFList">デバイス通信制御アクセス情報</param>
        /// <param name="controlState">制御状態</param>
        void Initialize( ControlIFCollection controlIFList, UnifiedControlState controlState );
    }
}
