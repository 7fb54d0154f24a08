/*
 * Decides whether a product is installed by looking up its product code under the machine-wide
 * Uninstall registry keys, at both the plain path and the Wow6432Node path. It then compares the
 * stored DisplayName with the expected one. Every key that was opened is closed in finally, and
 * any exception counts as not installed.
 */
namespace Calvetix.GCInfrastructureServices
{
    using System;
    using Microsoft.Win32;

    /// <summary>
    /// デバイスドライバのインストール状態を判定するクラス
    /// IN/IFから連携されましたclassになります
    /// </summary>
    public class DeviceDriverChecker
    {
        /// <summary>
        /// 32bitバイナリのアンインストール情報が格納されているレジストリパス
        /// </summary>
        readonly string HKLM_UNINSTALL_6432 =
            @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\";

        /// <summary>
        /// 64bitバイナリ、または、OSが32bitの場合32bitバイナリのアンインストール情報
        /// が格納されているレジストリパス
        /// </summary>
        readonly string HKLM_UNINSTALL =
            @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";

        /// <summary>
        /// 表示名が格納されているキー
        /// </summary>
        readonly string DISPLAY_NAME = "DisplayName";
        
        /// <summary>
        /// IDとDisplayNameが一致することを確認する
        /// </summary>
        /// <param name="guid">Windows Installer Product Code</param>
        /// <param name="displayName">表示名</param>
        /// <returns>判定結果 true:インストール済み、false：インストールしていない</returns>
        public bool IsInstalled(string guid, string displayName)
        {
            // Both start null so the finally block can tell which keys were actually opened.
            RegistryKey keyApp32 = null;
            RegistryKey keyApp64 = null;

            try
            {
                // 64bitバイナリのレジストリパスを作る(OSが64bitの場合のみ参照される)
                string pathApp64 = HKLM_UNINSTALL_6432 + guid;
                // OpenSubKey returns null when the key does not exist, so a missing product gives
                // null here rather than an exception.
                keyApp64 = Registry.LocalMachine.OpenSubKey(pathApp64);

                // 32bitバイナリのレジストリパスを作る(OSが64bitの場合は上記パスのキーが存在しない)
                string pathApp32 = HKLM_UNINSTALL + guid;
                keyApp32 = Registry.LocalMachine.OpenSubKey(pathApp32);

                // 両方のキーが見つからなかった場合はfalse
                if (keyApp32 == null && keyApp64 == null)
                {
                    return false;
                }
                
                // 存在するキーから情報を取得する
                // proxyの場合は32bitレジストリを優先にデータを取る
                string regDisplayName = (keyApp32 != null) ?
                    (keyApp32.GetValue(DISPLAY_NAME) as String) :
                    (keyApp64.GetValue(DISPLAY_NAME) as String);
                // When both keys exist, the DisplayName comes from the plain Uninstall path and
                // the Wow6432Node one is ignored. A missing value, or one that is not a string,
                // becomes null through the as cast and so gives false. The final == is ordinal and
                // case-sensitive, so "Tool" does not match "tool".
                if (string.IsNullOrEmpty(regDisplayName))
                {
                    return false;
                }

                // 引数と一致するか判定し結果を返す
                return (regDisplayName == displayName);
            }
            catch
            {
                // ここまで処理が通ってくれば インストールしていないと判断する
                return false;
            }
            finally
            {
                // レジストリのクローズ処理
                if (keyApp32 != null)
                {
                    // finally runs after each return above, including the one in catch, so the
                    // keys are released whichever way the method ends.
                    keyApp32.Close();
                }

                if (keyApp64 != null)
                {
                    keyApp64.Close();
                }
            }
        }
    }
}
