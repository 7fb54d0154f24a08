/*
 * Maps a method item ID to the creator that formats its audit text, matching IDs exactly and
 * falling back to the generic Method creator.
 */
using Calvetix.LCDriver.DataHelper.AuditTrail;

namespace Calvetix.LCDriver.CBM20A.Pump.AuditTrail
{
    /// <summary>
    /// 方法に関する監査情報に対応するFactory
    /// </summary>
    public class MethodAuditCreatorFactory : IAuditTextCreatorFactory
    {
        /// <summary>
        /// 監査テキスト作成インスタンスの取得
        /// </summary>
        /// <param name="id">ユーザーが変更する項目のID。Tableの場合、カラム名</param>
        /// <param name="title">ユーザーが変更する項目のタイトル。Tableの場合、カラム名</param>
        /// <returns>IAuditTextCreatorのインスタンス</returns>
        public IAuditTextCreator Get(string id, string title)
        {
            if (id == "AutopurgeSettings")
            {
                // Only the solenoid valve and fallback creators receive the title; the purge line
                // and compressibility creators build their text without it.
                return new PurgeLineAuditCreator();
            }
            else if (id == "SolenoidValveA" || id == "SolenoidValveB" || id == "SolenoidValveC")
            {
                return new SolenoidValveAuditCreator(title);
            }
            else if (id == "TableCompressibility")
            {
                return new CompressibilityAuditCreator();
            }
            else
            {
                return new DefaultAuditTextCreator("Method", title);
            }
        }
    }
}
