using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.BELRARO.DataHelper.AuditTrail;

namespace Calvetix.BELRARO.CBM20A.Autosampler.AuditTrail
{
    /// <summary>
    /// Factory class for creating instance wich inherit IAuditTextCreator for Config
    /// </summary>
    public class ConfigAuditCreatorFactory : IAuditTextCreatorFactory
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
            // Reused for each block's member list below.
            string text = "";
            System.Resources.ResourceManager rm = Report.ConfigReportSection.ResourceManager;

            // The empty prefix matches the plain table id; the others match the same table on
            // stacks A to D, e.g. "StackB_NeedleStrokeTable".
            List<string> stackTypeCollection = new List<string> { "", "StackA_", "StackB_", "StackC_", "StackD_" };
            foreach (string type in stackTypeCollection)
            {
                if (id == type + "NeedleStrokeTable")
                {
                    return new ConfigNeedleStrokeAuditCreator(title, Report.ConfigReportSection.NeedleStrokeSettings_Name);
                }
            }
            List<string> settingBlockCollection = new List<string> { "RackChanger", "SystemCheckSettings" };
            foreach (string block in settingBlockCollection)
            {
                // The resource holds a comma-separated id list, e.g. "A,B" becomes ["A","B"]; ids
                // are compared exactly, so spaces after commas would stop a match.
                text = rm.GetString(block + "_Member");
                string[] member = text.Split(',');
                if (member.Contains(id))
                {
                    return new DefaultWithCategoryCreator(title, rm.GetString(block + "_Name")); ;
                }
            }

            // Ids matching no special case fall back to the generic config text.
            return new DefaultAuditTextCreator("Config", title);
        }

        #endregion
    }
}
