/*
 * Opens the compiled help file at the topic for a given help ID and logs each request. ShowHelp
 * logs the ID, asks GetHelpPath for the file, and passes the ID's integer value to WinForms help
 * as the topic ID. It returns true when no exception occurred, and false after logging one.
 * GetHelpPath prefers a culture-specific copy of the file beside the executing assembly and falls
 * back to the assembly folder itself.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030UI
{
    /// <summary>
    /// GC2030Driverのための、ヘルプを起動するためのユーティリティクラスです。
    /// このクラスのメソッドを使用することで。インフラストラクチャ層のヘルプ機能を利用できます。
    /// </summary>
    public class GC2030HelpLauncher
    {
        /// <summary>
        /// ロガー
        /// </summary>
        static private ILogger _logger = null;
        /// <summary>
        /// ロガー。ロガーが設定されていない場合は例外を出さないように既定のロガーを使用。
        /// </summary>
        static private ILogger Logger
        {
            get
            {
                // With no logger set, each access creates a new DefaultLogger instead of returning
                // null, so callers can log without checking.
                if (_logger == null) return new DefaultLogger();
                return _logger;
            }
        }

        /// <summary>
        /// ヘルプを表示します。
        /// </summary>
        /// <param name="parent">ヘルプを表示する親コントロールインスタンス</param>
        /// <param name="helpID">表示するヘルプの識別ID</param>
        /// <returns>正常に処理がなされ、ヘルプが起動した場合はtrue</returns>
        static public bool ShowHelp(Control parent, GC2030HelpID helpID)
        {
            try
            {
                // The format puts the number before the name: a help ID with value 12 named Foo
                // logs as "ShowHelp ID:12(Foo), parent:" followed by the parent's name.
                Logger.LogMessage(ELogLevel.Info, string.Format("ShowHelp ID:{1}({0}), parent:{2}", helpID.ToString(), ((int)helpID).ToString(), parent.Name));
                // TopicId navigation takes the numeric topic ID as a string, so the enum is cast
                // to int before ToString.
                Help.ShowHelp(parent, GC2030HelpLauncher.GetHelpPath(), HelpNavigator.TopicId, ((int)helpID).ToString());
                return true;
            }
            catch (Exception ex)
            {
                // Logs the same text as the request line, together with the exception.
                Logger.LogException(ELogLevel.Error, string.Format("ShowHelp ID:{1}({0}), parent:{2}", helpID.ToString(), ((int)helpID).ToString(), parent.Name), ex);
            }

            // Reached only through the catch block.
            return false;
        }

        /// <summary>
        /// ヘルプファイルが置かれているフルパスを取得する
        /// </summary>
        /// <returns>ヘルプファイルのフルパス</returns>
        private static string GetHelpPath()
        {
            // 指定したPathから該当するヘルプファイル（chm）のパスを得る
            string helpPath;

            // 製造コードのアセンブリの置かれているフォルダ
            string baseDirPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Search order: the UI culture folder, then its parent culture folder, then the
            // assembly folder. For example, with de-DE this tries <dir>\de-DE\Calvetix.GCDriver.chm,
            // then <dir>\de\Calvetix.GCDriver.chm, then <dir>\Calvetix.GCDriver.chm.
            string helpFileName = "Calvetix.GCDriver.chm";

            // オプション設定定義クラス
            GC2030OptionalSettings gc2030OptionalSettings = new GC2030OptionalSettings();              

            // カルチャー設定
            System.Globalization.CultureInfo exeCulture = null;

            #region 現在の表示言語の判定
            // 現在の表示言語を取得
            exeCulture = System.Globalization.CultureInfo.CurrentUICulture;

            // 言語別フォルダのフルパス
            helpPath = Path.Combine(baseDirPath, exeCulture.ToString());

            // カルチャフォルダの存在チェック
            if (Directory.Exists(helpPath))
            {
                // ヘルプファイルのフルパス生成
                string workHelpPath = Path.Combine(helpPath, helpFileName);
                // ヘルプファイルの存在チェック
                if (File.Exists(workHelpPath))
                {
                    // 言語別フォルダにあるヘルプファイル
                    return workHelpPath;
                }
            }

            // 現在の表示言語の親言語の判定
            exeCulture = System.Globalization.CultureInfo.CurrentUICulture.Parent;

            // 該当フォルダとファイルが存在しない場合
            if (exeCulture is object)
            {
                // 現在の表示言語の親言語を取得
                helpPath = Path.Combine(baseDirPath, exeCulture.ToString());

                // The parent-culture folder is tried only when the exact-culture folder or its
                // file is missing, and the file itself must exist, not just the folder.
                if (Directory.Exists(helpPath))
                {
                    // ヘルプファイルのフルパス生成
                    string workHelpPath = Path.Combine(helpPath, helpFileName);
                    // ヘルプファイルの存在チェック
                    if (File.Exists(workHelpPath))
                    {
                        // 親言語のフォルダにあるヘルプファイル
                        return workHelpPath;
                    }
                }
            }
            #endregion

            // 実行モジュールと同じフォルダにあるヘルプファイル
            return Path.Combine(baseDirPath, helpFileName);

        }
    }
}
