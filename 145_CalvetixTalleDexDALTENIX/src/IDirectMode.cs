using Calvetix.TalleDex.DALTENIX.Def;


namespace Calvetix.TalleDex.DALTENIX
{
    /// <summary>
    /// Entering and leaving direct mode throw on failure, so a failed switch leaves the prior state
    /// to be checked with IsDirect.
    /// </summary>
    public interface IDirectMode
    {
        /// <summary>
        /// ダイレクトモードに切り替える。
        /// エラーの場合、例外を投げます。
        /// </summary>
        void SetDirect();

        /// <summary>
        /// ダイレクトモードを解除する。
        /// エラーの場合、例外を投げます。
        /// </summary>
        void SetUndirect();

        /// <summary>
        /// ダイレククトモード情報を取得する。
        /// </summary>
        /// <returns>Direct:true Not Direct:false</returns>
        bool IsDirect();
    }
}
