/*
 * Reads a demo-mode flag once, in the constructor, from HS10Ctrl.ini beside the executing
 * assembly; IsDemoMode then returns the stored value.
 */
using System.Reflection;
using System.IO;
using System.Runtime.InteropServices;
using System.Resources;
using System.Windows;
using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10CtrlNET
{
    public class HS10CtrlINI
    {
        /// <summary>
        /// True only when key Demo in section Mode reads above zero: Demo=1 gives true, while
        /// Demo=0, a missing key or a missing file gives false.
        /// </summary>
        private bool _isDemoMode;

        /// <summary>
        /// 整数値取得
        /// </summary>
        /// <returns>設定値</returns>
        [DllImport("KERNEL32.DLL")]
        public static extern uint GetPrivateProfileInt(
            string lpAppName,			// セクション名
            string lpKeyName,			// キー名
            int nDefault,				// キーが存在しない場合に返す初期値
            string lpFileName			// iniファイル名
            );


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HS10CtrlINI()
        {
            // 実行中のファイルのパスを取得する
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            // Uses the location of the assembly holding this code, so the ini file is looked up
            // beside it and not in the current directory.
            string execPath = Path.GetDirectoryName(myAssembly.Location);
            // ディレクトリパス終端がバックスラッシュでなければバックスラッシュを追加する
            execPath = (execPath.Substring(execPath.Length - 1) != "\\") ? execPath + "\\" : execPath;

            // iniファイル名
            string iniFileName = execPath + "HS10Ctrl.ini";
            // Returning here leaves _isDemoMode at its default of false.
            if (!File.Exists(iniFileName))
            {// iniファイルが見つからない場合
                return;
            }

            // iniファイルからのパラメータ取得
            _isDemoMode = (GetPrivateProfileInt("Mode", "Demo", 0, iniFileName) > 0);
        }


        /// <summary>
        /// デモモード
        /// </summary>
        /// <value>デモモードか？</value>
        public bool IsDemoMode { get { return _isDemoMode; } }
    }
}
