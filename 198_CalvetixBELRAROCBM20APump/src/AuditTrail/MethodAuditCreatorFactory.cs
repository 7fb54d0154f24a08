/*
 * Maps method item IDs to audit-text creators by exact string match. "AutopurgeSettings", the
 * three SolenoidValve IDs (which share a creator built with the title) and "TableCompressibility"
 * each get their own creator. Any other ID gets a plain "Method" creator.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper.AuditTrail;

namespace Calvetix.BELRARO.CBM20A.Pump.AuditTrail
{
    public class MethodAuditCreatorFactory : IAuditTextCreatorFactory
    {
        public IAuditTextCreator Get(string id, string title)
        {

            if (id == "AutopurgeSettings")
            {
                return new PurgeLineAuditCreator();
            }
            if (id == "SolenoidValveA" || id == "SolenoidValveB" || id == "SolenoidValveC")
            {
                return new SolenoidValveAuditCreator(title);
            }
            if (id == "TableCompressibility")
            {
                return new CompressibilityAuditCreator();
            }

            return new DefaultAuditTextCreator("Method", title);
        }
    }
}
