using Dionex.Chromeleon.Symbols;

using ControlIFCollection = Calvetix.ChromeleonGCDriver.DriverEngine.ControlIFCollection;
using UnifiedControlState = Calvetix.ChromeleonGCDriver.DriverEngine.UnifiedControlState;


namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>コマンドスタブインタフェース
    /// </summary>
    public interface ICommandAction
    {
        /// <summary>指定されたコマンドについて実行を処理する
        /// </summary>
        /// <param name="args">コマンドEventの情報</param>
        void ExecuteCommand( CommandEventArgs args );

        /// <summary>RunStart時に一度だけ行う初期化処理。必要でない場合は実装する必要はない。
        /// </summary>
        /// <param name="controlIFList">デバイス通信制御アクセス情報</param>
        /// <param name="controlState">制御状態</param>
        void Initialize( ControlIFCollection controlIFList, UnifiedControlState controlState );
    }
}
