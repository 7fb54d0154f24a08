using Calvetix.LCDriver.DataHelper.AuditTrail;

namespace Calvetix.LCDriver.CBM20A.FLD.AuditTrail
{
    /// <summary>
    /// メソッドの監査証跡出力内容の生成
    /// </summary>
    public class MethodAuditCreatorFactory : IAuditTextCreatorFactory
    {
        public IAuditTextCreator Get(string id, string title)
        {
            // The wavelength table gets the creator that pairs excitation and emission.
            if (id == "Wavelength")
            {
                return new WavelengthAuditCreator();
            }
            return new DefaultAuditTextCreator("Method", title);
        }
    }
}
