using System;

namespace Calvetix.TalleDex.DALTENIX
{
    /// <summary>
    /// Every member except GetMonitoredValue throws on error rather than returning a CRError code,
    /// so callers use try/catch instead of status checks.
    /// </summary>
    public interface IDirectCommand : IGCConnection
    {
        /// <summary>
        /// ダイレクトコマンド命令（セット）発行
        /// エラーの場合、例外を投げます。
        /// </summary>
        /// <param name="command">コマンド名</param>
        /// <param name="value">セットする値</param>
        void SetValue<T>(string command, T value);

        /// <summary>
        /// ダイレクトコマンド命令（ゲット）発行
        /// エラーの場合、例外を投げます。
        /// </summary>
        /// <param name="command">コマンド名</param>
        /// <returns>取得値</returns>
        T GetValue<T>(string command);

        /// <summary>
        /// ダイレクトコマンド命令（モニタ）発行
        /// エラーの場合、例外を投げます。
        /// </summary>
        /// <param name="command">コマンド名</param>
        /// <returns>取得値</returns>
        T MonitValue<T>(string command);

        /// <summary>
        /// ダイレクトコマンド命令（実行）発行
        /// エラーの場合、例外を投げます。
        /// </summary>
        /// <param name="command">コマンド名</param>
        void ExecuteCommand(String command);

        /// <summary>
        /// モニタ登録したコマンドのモニタ値取得
        /// 戻り値型はRegisterMonitしたときに指定した型になります。
        /// </summary>
        /// <param name="command">MonitValueで登録したコマンド名</param>
        /// <returns>モニタ値</returns>
        T GetMonitoredValue<T>(string command);

        /// <summary>
        /// Basic上の装置ファイル読み出し
        /// エラーの場合、例外を投げます。
        /// </summary>
        /// <param name="fileName">装置上のファイル名</param>
        ///<param name="readData">読み出したData</param>
        ///<param name="actual">実際に読み出したData数</param>
        void ReadFileFromInstrument(String fileName, ref byte[] readData, out UInt32 actual);

        /// <summary>
        /// Basic上の装置ファイル書き込み
        /// エラーの場合、例外を投げます。
        /// </summary>
        /// <param name="fileName">装置上のファイル名</param>
        ///<param name="sendData">書き込むData</param>
        void WriteFileToInstrument(String fileName, byte[] sendData);
    }
}
