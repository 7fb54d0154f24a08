namespace Calvetix.TalleDex.DALTENIX.Def
{
    /// <summary>
    /// The modes differ in how much in-flight work still completes: Abort drops everything, while
    /// the other two let the current sample finish.
    /// </summary>
    public enum AnalysisStopMode
    {
        /// <summary>
        /// すべての処理, すべてのデータの収集を停止する
        /// </summary>
        Abort,

        /// <summary>
        /// 処理中のサンプルの処理はすべてとおす。
        /// 次以降のサンプルはすべて収集しない。GCの準備も行わない。
        /// ロードコンプリートが来たらすべての処理が完了する。
        /// </summary>
        StopCurrentAnalysis,

        /// <summary>
        /// 処理中のサンプルのデータの収集のみ停止する。
        /// 停止要求を受け取った時に処理中かつデータ収集要求になっているサンプルのペイロードのデータのみ収集されずに破棄される。
        /// サンプル分注、注入、後処理などのデータの収集を伴わない処理はすべて実行される。
        /// end of runが来たら処理完了。
        /// </summary>
        StopCurrentDataAcqOnly
    }
}
