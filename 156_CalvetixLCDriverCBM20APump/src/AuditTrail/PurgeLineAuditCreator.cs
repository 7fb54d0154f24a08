/*
 * Builds audit trail text for purge line order settings. The add, delete and change methods each
 * take a title from the first parameter's ID. GetTitelResourceID turns that ID into a resource
 * name, and AuditTrailTemplate.ResourceManager looks it up. A reduced, relabelled parameter list
 * then goes to a DefaultAuditTextCreator set up with the "Method" category. No state is kept
 * between calls, so each call builds its own creator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;

namespace Calvetix.LCDriver.CBM20A.Pump.AuditTrail
{
    /// <summary>
    ///  PurgeLine属性変更履歴クラスです。
    /// </summary>
    public class PurgeLineAuditCreator : IAuditTextCreator
    {
        /// <summary>
        /// The ordinal markers are tested in the order 1st, 2nd, 3rd, 4th, so the first match wins.
        /// An ID such as "Purge1st" yields Rename_Title_PurgeOrder1st, and an ID with none of the
        /// markers yields an empty string.
        /// </summary>
        private string GetTitelResourceID(string rcID)
        {
            if (rcID.Contains("1st")) return "Rename_Title_PurgeOrder1st";
            if (rcID.Contains("2nd")) return "Rename_Title_PurgeOrder2nd";
            if (rcID.Contains("3rd")) return "Rename_Title_PurgeOrder3rd";
            if (rcID.Contains("4th")) return "Rename_Title_PurgeOrder4th";
            return string.Empty;
        }

        /// <summary>
        /// Keeps only the purge line and purge time entries, relabelled with AuditTrailTemplate
        /// names; every other parameter is left out of the audit text.
        /// </summary>
        private List<ParameterData> CreateRenamedParameters(List<ParameterData> parameterCollection)
        {
            List<ParameterData> renameList = new List<ParameterData>();
            ParameterData purgeTime = parameterCollection.FirstOrDefault(oneData => oneData.ID.Contains(@"PurgeTime"));
            ParameterData purgeLine = parameterCollection.FirstOrDefault(oneData => oneData.ID.Contains(@"PurgeLine"));
            // Both entries are required: if either is missing, the empty list is returned and the
            // text is built from no parameters.
            if (purgeTime == null || purgeLine == null) return renameList;

            ParameterData renamedPurgeLine = purgeLine.CreateRenamed(AuditTrailTemplate.Rename_PurgeLine);
            renameList.Add(renamedPurgeLine);

            //PurgeTimeはＡポン以外では表示しない
            int intTmp;
            // The time is added only when its value parses as a whole number, so "30" is kept
            // while an empty or "1.5" value leaves the purge line alone in the list.
            if (int.TryParse(purgeTime.Value, out intTmp))
            {
                ParameterData renamedPurgeTime = purgeTime.CreateRenamed(AuditTrailTemplate.Rename_PurgeTime);
                renameList.Add(renamedPurgeTime);
            }
            return renameList;
        }

        private string GetAddOrDeleted(List<ParameterData> parameterCollection, bool isAdded)
        {
            // The title depends on the first entry alone, so the collection must start with an
            // entry whose ID carries the order marker. An empty collection gives an empty string.
            ParameterData aoneData = parameterCollection.FirstOrDefault();
            if (aoneData == null) return string.Empty;

            string titleResourceID = GetTitelResourceID(aoneData.ID);
            string title = AuditTrailTemplate.ResourceManager.GetString(titleResourceID);
            DefaultAuditTextCreator defaultCreator =
                    new DefaultAuditTextCreator(
                        "Method", title);
            defaultCreator.SetAlwaysShowParameterName();

            List<ParameterData> renameList = CreateRenamedParameters(parameterCollection);
            if (!isAdded)
            {
                return defaultCreator.GetDeleted(renameList);
            }
            else
            {
                return defaultCreator.GetAdded(renameList);
            }
        }

        /// <summary>
        /// create added text
        /// </summary>
        /// <param name="parameterCollection">new parameterCollection</param>
        public string GetAdded(List<ParameterData> parameterCollection)
        {
            return GetAddOrDeleted(parameterCollection, true);
        }
        /// <summary>
        /// create deleted text
        /// </summary>
        /// <param name="parameterCollection">new parameterCollection</param>
        public string GetDeleted(List<ParameterData> parameterCollection)
        {

            return GetAddOrDeleted(parameterCollection, false);
        }
        /// <summary>
        /// create changed text
        /// </summary>
        /// <param name="oldParameterCollection">old parameterCollection</param>
        /// <param name="newParameterCollection">new parameterCollection</param>
        public string GetChanged(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
        {
            // The title is read from the new collection only; the old collection supplies just the
            // before values.
            ParameterData aoneData = newParameterCollection.FirstOrDefault();
            if (aoneData == null) return string.Empty;

            string titleResourceID = GetTitelResourceID(aoneData.ID);
            string title = AuditTrailTemplate.ResourceManager.GetString(titleResourceID);
            DefaultAuditTextCreator defaultCreator =
                    new DefaultAuditTextCreator(
                        "Method", title);
            defaultCreator.SetAlwaysShowParameterName();

            // Both sides pass through the same filter, so the old and new lists hold matching
            // relabelled entries.
            List<ParameterData> oldList = CreateRenamedParameters(oldParameterCollection);
            List<ParameterData> newList = CreateRenamedParameters(newParameterCollection);
            return defaultCreator.GetChanged(oldList, newList);
        }
    }
}
