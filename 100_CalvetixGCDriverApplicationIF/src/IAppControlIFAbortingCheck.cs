using System.Linq.Expressions;

namespace Calvetix.GCDriver.ApplicationIF{
    /// <summary>
    /// AppControlの処理中断実施検証
    /// </summary>
    public interface IAppControlIFAbortingCheck:IAppControlIF{
        /// <summary>
        /// 処理中断の実施を行っているか検証する<br/>
        /// [機能説明]<br/>
        /// AppControl内でエラーハンドル中などに合計シーケンスが中断しているかを示します<br/>
        /// 主に実装依存の処理で、実装の挙動を確認するための処理です<br/>
        /// [URS番号]<br/>
        /// [備考]<br/>
        /// 全注入シーケンスが存在、異常が検知されていて、中断していたらfalseを帰します<br/>
        /// 空シーケンスの場合は、中断していないとみなしtrueを返します<br/>
        /// </summary>
        /// <returns>中断をしているか true:中断を行っている false:中断を行っていない</returns>
        bool IsAborting();
    }
}
