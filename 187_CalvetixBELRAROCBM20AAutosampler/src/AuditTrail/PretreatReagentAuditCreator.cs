/*
 * Builds audit-trail text for one pretreatment reagent entry by renaming its parameters and
 * passing them to a DefaultAuditTextCreator. GetReagentID finds which reagent, 1 to 3, the
 * collection holds, and CreateRenamedParameters collects that reagent's Use, TrayNumber,
 * VialNumber and Volume parameters under display names from AuditTrailTemplate. Each public method
 * then makes a creator under the "Method" category, titled from the reagent number and set to
 * always show parameter names, and returns its added, deleted or changed text. A collection with
 * no reagent Use parameter gives an empty string.
 */
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.AuditTrail;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.BELRARO.CBM20A.Autosampler.AuditTrail
{
    public class PretreatReagentAuditCreator : IAuditTextCreator
    {
        /// <summary>
        /// IDs are matched with Contains, not equality, so any ID that includes the text
        /// "Pretreat_Reagent_Reagent{n}Use" and so on counts. If any of the four is missing the
        /// list is empty; if the volume is not an integer only the renamed Use entry is returned;
        /// otherwise the list holds Use, tray, vial and volume in that order.
        /// </summary>
        private List<ParameterData> CreateRenamedParameters(List<ParameterData> parameterCollection, int indexOfReagent)
        {
            List<ParameterData> renamedParameters = new List<ParameterData>();
            string reagentID = indexOfReagent.ToString();

            ParameterData isUsed = parameterCollection.FirstOrDefault(oneData => oneData.ID.Contains("Pretreat_Reagent_Reagent" + reagentID + "Use"));
            ParameterData trayNumber = parameterCollection.FirstOrDefault(oneData => oneData.ID.Contains("Pretreat_Reagent_Reagent" + reagentID + "TrayNumber"));
            ParameterData vialNumber = parameterCollection.FirstOrDefault(oneData => oneData.ID.Contains("Pretreat_Reagent_Reagent" + reagentID + "VialNumber"));
            ParameterData volume = parameterCollection.FirstOrDefault(oneData => oneData.ID.Contains("Pretreat_Reagent_Reagent" + reagentID + "Volume"));

            if (isUsed == null || trayNumber == null || vialNumber == null || volume == null) return renamedParameters;

            ParameterData renamedUse = isUsed.CreateRenamed(AuditTrailTemplate.Rename_ReagentUse);
            renamedParameters.Add(renamedUse);

            bool flag = int.TryParse(volume.Value, out int volumeValue);
            if (flag == false) return renamedParameters;

            ParameterData renameTray = trayNumber.CreateRenamed(AuditTrailTemplate.Rename_TrayNumber);
            renamedParameters.Add(renameTray);

            ParameterData renamedVialNumber = vialNumber.CreateRenamed(AuditTrailTemplate.Rename_VialNumber);
            renamedParameters.Add(renamedVialNumber);

            ParameterData renamedVolume = volume.CreateRenamed(AuditTrailTemplate.Rename_Volume);
            renamedParameters.Add(renamedVolume);

            return renamedParameters;
        }

        private int INVALID_REAGENT_ID = -1;

        /// <summary>
        /// Tries 1, 2 and 3 in turn and returns the first number whose Use parameter is present, so
        /// a list holding entries for reagents 2 and 3 gives 2; when none of the three is found the
        /// result is -1.
        /// </summary>
        public int GetReagentID(List<ParameterData> parameterCollection)
        {
            int result = INVALID_REAGENT_ID;

            for (int i = 1; i <= 3; ++i)
            {
                int reagentID = i;
                result = reagentID;
                string confirmIDString = "Pretreat_Reagent_Reagent" + reagentID + "Use";
                ParameterData parameter = parameterCollection.FirstOrDefault(oneData => oneData.ID.Contains(confirmIDString));
                if (parameter != null)
                {
                    return result;
                }
            }
            return INVALID_REAGENT_ID;
        }

        public string GetAdded(List<ParameterData> parameterCollection)
        {
            int useness = this.GetReagentID(parameterCollection);
            if (useness == INVALID_REAGENT_ID) return string.Empty;

            List<ParameterData> renamedParameters = CreateRenamedParameters(parameterCollection, useness);

            DefaultAuditTextCreator creator = new DefaultAuditTextCreator("Method", string.Format(AuditTrailTemplate.Rename_Reagent_Title, useness));
            creator.SetAlwaysShowParameterName();

            return creator.GetAdded(renamedParameters);
        }
        public string GetDeleted(List<ParameterData> parameterCollection)
        {
            int useness = this.GetReagentID(parameterCollection);
            if (useness == INVALID_REAGENT_ID) return string.Empty;

            List<ParameterData> renamedParameters = CreateRenamedParameters(parameterCollection, useness);

            DefaultAuditTextCreator creator = new DefaultAuditTextCreator("Method", string.Format(AuditTrailTemplate.Rename_Reagent_Title, useness));
            creator.SetAlwaysShowParameterName();

            return creator.GetDeleted(renamedParameters);
        }
        public string GetChanged(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
        {
            // The reagent number comes from the old collection only and is applied to the new one
            // as well, so a new list for a different reagent gives an empty renamed list on that
            // side.
            int useness = this.GetReagentID(oldParameterCollection);
            if (useness == INVALID_REAGENT_ID) return string.Empty;

            List<ParameterData> oldRenamedParameters = CreateRenamedParameters(oldParameterCollection, useness);
            List<ParameterData> newRenamedParameters = CreateRenamedParameters(newParameterCollection, useness);

            DefaultAuditTextCreator creator = new DefaultAuditTextCreator("Method", string.Format(AuditTrailTemplate.Rename_Reagent_Title, useness));

            creator.SetAlwaysShowParameterName();
            return creator.GetChanged(oldRenamedParameters, newRenamedParameters);
        }
    }
}
