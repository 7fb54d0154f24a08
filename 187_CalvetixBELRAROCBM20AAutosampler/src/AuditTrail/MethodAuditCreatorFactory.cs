using Calvetix.BELRARO.DataHelper.AuditTrail;
using Calvetix.BELRARO.CBM20A.Autosampler.Resources;

namespace Calvetix.BELRARO.CBM20A.Autosampler.AuditTrail
{
    /// <summary>
    /// Factory class for creating instance wich inherit IAuditTextCreator for Method
    /// </summary>
    public class MethodAuditCreatorFactory : IAuditTextCreatorFactory
    {
        #region IAuditTextCreatorFactory メンバ

        /// <summary>
        /// Create instance for IAuditTextCreator
        /// </summary>
        /// <param name="id">Used for parameter ColumnID, and used for making the instance of IAuditTextCreator.</param>
        /// <param name="title">The label which is shown in trail log before the first colon.</param>
        /// <returns>instance for IAuditTextCreator</returns>
        public IAuditTextCreator Get(string id, string title)
        {
            // Ids are matched exactly; anything else gets the generic method text.
            if (id == "NeedleStrokeTable")
            {
                // Both table creators get the same sample rack table category name.
                return new NeedleStrokeAuditCreator(title, MethodReportStrings.SampleRackTable);
            }
            if (id == "SampleRackTableMP")
            {
                return new SampleRackMPAuditCreator(title, MethodReportStrings.SampleRackTable);
            }

            if (id == "Pretreat_Reagent_ReagentSettings")
            {
                // This creator takes neither the title nor a category.
                return new PretreatReagentAuditCreator();
            }
            return new DefaultAuditTextCreator("Method", title);
        }

        #endregion
    }
}
