/*
 * Picks the audit-text creator for a method parameter group by exact ID match; unknown IDs fall
 * back to the default creator under the "Method" category.
 */
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.LCDriver.CBM20A.Autosampler.Resources;


namespace Calvetix.LCDriver.CBM20A.Autosampler.AuditTrail
{
    public class MethodAuditCreatorFactory : IAuditTextCreatorFactory
    {
        public IAuditTextCreator Get(string id, string title)
        {
            if (id == "NeedleStrokeTable")
            {
                return new NeedleStrokeAuditCreator(title, MethodReportStrings.SampleRackTable);
            }
            if (id == "SampleRackTableMP")
            {
                return new SampleRackMPAuditCreator(title, MethodReportStrings.SampleRackTable);
            }
            // The reagent creator builds its own titles, so the passed title is not used.
            if (id == "Pretreat_Reagent_ReagentSettings")
            {
                return new PretreatReagentAuditCreator();
            }
            return new DefaultAuditTextCreator("Method", title);
        }
    }
}
