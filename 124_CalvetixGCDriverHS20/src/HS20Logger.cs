using Calvetix.GCDriver.GCLogging;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// HS の標準ロガーを提供します。
    /// 本クラスのロガー ロガー名は "Calvetix.GCLogger"として取得でき、</br>
    /// /bin/GCDriverHS20/Calvetix.GCDriver.NLog.dll.nlog ファイルに</br>
    /// ロガーとしての振る舞いが定義されています。</br>
    /// アプリケーションは、Calvetix.GCDriver.NLog.dll.nlog ファイルを変更することで、</br>
    /// ログレベル・出力先に変更を与えることができます。
    /// </summary>
    public class HS20Logger : GCLogger
    {
        /// <summary>
        /// HS ドライバが出力する HS20Logger のログ名 が記述されたファイルの名前
        /// </summary>
        public static readonly string SETTINGS_FILE = "Calvetix.GCDriver.NLog.dll.nlog";

        /// <summary>
        /// HS20Logger の新しいインスタンスを生成する
        /// </summary>
        public HS20Logger() : base("Calvetix.GCLogger", SETTINGS_FILE) { }
    }
}
