using System;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using Calvetix.TalleDex.GC2Def;
using System.Runtime.InteropServices;      // for Guid

namespace Calvetix.TalleDex.DALTENIX
{
    /// <summary>
    /// エラーイベントデリゲート
    /// </summary>
    public delegate void GCErrorEventHandler(
                                ushort errCode
                                , float errVal
                                , long utcDateTimeFileTime
                            );


    /// <summary>
    /// AFCリークチェック共通インターフェース
    /// キャピラリーのときはISSのIDの変換を行うこと
    /// </summary>
    public interface IGCZAFCLeakCheck
    {
        #region IGCAFCLeakCheck メンバ

        /// <summary>
        /// ＡＦＣリークチェックを実行する
        /// </summary>
        /// <param name="lineNo"></param>
        void StartAFCLeakCheck( LineNo lineNo );

        /// <summary>
        /// リークチェックを中止する。
        /// </summary>
        void AbortAFCLeakCheck();

        /// <summary>
        /// ＡＦＣリークチェックのステータスを返します。
        /// </summary>
        /// <returns>リークチェックの状態</returns>
        AFCLeakCheckStatus GetAFCLeakCheckStatus();

        /// <summary>
        /// リークチェック結果の取得を行う。
        /// </summary>
        /// <param name="lineNo">チェックする系統</param>
        /// <returns>リークチェック結果</returns>
        AFCLeakCheckResult GetAFCLeakCheckResult( LineNo lineNo );

        #endregion
    }
}
