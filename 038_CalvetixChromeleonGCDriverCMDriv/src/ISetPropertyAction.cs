using Dionex.Chromeleon.Symbols;

using ControlIFCollection = Calvetix.ChromeleonGCDriver.DriverEngine.ControlIFCollection;
using UnifiedControlState = Calvetix.ChromeleonGCDriver.DriverEngine.UnifiedControlState;


namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>プロパティ更新スタブインタフェース
    /// </summary>
    public interface ISetPropertyAction
    {
        /// <summary>指定されたプロパティのセットイベントについて実行を処理する
        /// </summary>
        /// <param name="args">プロパティセットイベントの情報</param>
        void Execute( SetPropertyEventArgs args );
    }


    /// <summary>デバイスの制御アクセスに直接登録することが可能なプロパティ更新インタフェース
    /// </summary>
    public interface ISetPropertyDirectAction : ISetPropertyAction
    {
        /// <summary>制御切り替え時に一度だけ行う初期化処理。
        /// </summary>
        /// <param name="controlIFList">デバイス通信制御アクセス情報</param>
        /// <param name="controlState">制御状態</param>
        void Initialize( ControlIFCollection controlIFList, UnifiedControlState controlState );
    }
}
