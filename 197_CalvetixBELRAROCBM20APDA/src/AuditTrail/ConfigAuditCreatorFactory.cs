/*
 * Picks an audit text creator by item ID. IDs found in the comma-separated
 * SystemCheckSettings_Member list get that category, IPAddress gets the connection category, and
 * any other ID gets a plain creator labelled Config.
 */
namespace Calvetix.BELRARO.CBM20A.PDA.AuditTrail {
    using System;
    using System.Linq;
    using Calvetix.BELRARO.DataHelper.AuditTrail;
    using Calvetix.BELRARO.CBM20A.PDA.Report;
    using Calvetix.BELRARO.CBM20A.PDA.Properties;

    public class ConfigAuditCreatorFactory : IAuditTextCreatorFactory {

        public IAuditTextCreator Get(string id, string title) {
            string _nameInvisible = ConfigReportSection.SystemCheckSettings_Member; //Member名
            
            // Split does not trim, so a list written as "A, B" yields " B", which never equals the
            // ID "B".
            string[] split = _nameInvisible.Split(','); //Member名を分割
            if (split.Contains(id)) { //引数のIDが含まれているかチェック
                return new Calvetix.BELRARO.DataHelper.AuditTrail.DefaultWithCategoryCreator(title, ConfigReportSection.SystemCheckSettings_Name);
            }
            //IP Address
            if (id == "IPAddress") {
                return new Calvetix.BELRARO.DataHelper.AuditTrail.DefaultWithCategoryCreator(title, ConfigReportSection.ConnectionSettings_Name);
            }
            //上記以外は常に "Config"
            return new DefaultAuditTextCreator("Config", title);
        }
    }

}
