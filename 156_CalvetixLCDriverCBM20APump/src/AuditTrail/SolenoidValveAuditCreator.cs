/*
 * Builds audit trail text for solenoid valve settings under a title fixed when the object is
 * created. The add, delete and change methods each create a DefaultAuditTextCreator with the
 * "Method" category and that title. Each passes it a list filtered by CreateRenamedParameters. The
 * filter keeps the model entry, then either the valve position with an optional rinsing pump
 * entry, or the B, C and D mixing percentages relabelled with AuditTrailTemplate names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;

namespace Calvetix.LCDriver.CBM20A.Pump.AuditTrail
{
    /// <summary>
    ///  SolenoidValve属性変更履歴クラスです。
    /// </summary>
    public class SolenoidValveAuditCreator : IAuditTextCreator
    {
        /// <summary>
        /// Title used for every audit entry from this instance; it is set only by the constructor.
        /// </summary>
        private string _title = string.Empty;

        public SolenoidValveAuditCreator(string title)
        {
            this._title = title;
        }

        /// <summary>
        /// When a model entry exists it is always placed first. The valve-position branch takes
        /// precedence: if any ID contains "SolenoidValve", the mixing percentages are ignored even
        /// when present.
        /// </summary>
        private List<ParameterData> CreateRenamedParameters(List<ParameterData> parameterCollection)
        {
            List<ParameterData> renameList = new List<ParameterData>();
            // The model needs an exact ID match, unlike the substring matches used for the other
            // IDs.
            ParameterData modelNameData = parameterCollection.FirstOrDefault(oneData => oneData.ID == @"Model");
            ParameterData valvePositionData = parameterCollection.FirstOrDefault(oneData => oneData.ID.Contains(@"SolenoidValve"));
            // Without a model entry nothing is kept, and the audit text is built from an empty
            // list.
            if (modelNameData == null) return renameList;
            renameList.Add(modelNameData);

            if (valvePositionData != null)
            {
                ParameterData renamedValvePosition = valvePositionData.CreateRenamed(AuditTrailTemplate.Rename_ValvePosition);
                renameList.Add(renamedValvePosition);

                // The rinsing pump entry keeps its own name and is added only in the
                // valve-position branch.
                ParameterData rinsePumpData = parameterCollection.FirstOrDefault(oneData => oneData.ID.Contains(@"RinsingPump"));
                if (rinsePumpData != null) renameList.Add(rinsePumpData);

                return renameList;
            }

            ParameterData bPercentData = parameterCollection.FirstOrDefault(oneData => oneData.ID.Contains(@"_MixingPercentB"));
            ParameterData cPercentData = parameterCollection.FirstOrDefault(oneData => oneData.ID.Contains(@"_MixingPercentC"));
            ParameterData dPercentData = parameterCollection.FirstOrDefault(oneData => oneData.ID.Contains(@"_MixingPercentD"));
            // All three percentages are needed. For example, if IDs containing _MixingPercentB and
            // _MixingPercentC exist but none contains _MixingPercentD, the list holds only the
            // model.
            if (bPercentData == null || cPercentData == null || dPercentData == null) return renameList;

            ParameterData renamedBPercentData = bPercentData.CreateRenamed(AuditTrailTemplate.Rename_BlendingPercentB);
            ParameterData renamedCPercentData = cPercentData.CreateRenamed(AuditTrailTemplate.Rename_BlendingPercentC);
            ParameterData renamedDPercentData = dPercentData.CreateRenamed(AuditTrailTemplate.Rename_BlendingPercentD);
            renameList.Add(renamedBPercentData);
            renameList.Add(renamedCPercentData);
            renameList.Add(renamedDPercentData);
            return renameList;
        }

        private string GetAddOrDeleted(List<ParameterData> parameterCollection, bool isAdded)
        {
            // An empty collection returns an empty string before any creator is built. The first
            // entry is only checked for presence, since the title comes from the field.
            ParameterData aoneData = parameterCollection.FirstOrDefault();
            if (aoneData == null) return string.Empty;

            DefaultAuditTextCreator defaultCreator =
                    new DefaultAuditTextCreator(
                        "Method", this._title);

            defaultCreator.SetAlwaysShowParameterName();

            List<ParameterData> renameList = CreateRenamedParameters(parameterCollection);
            if (false == isAdded) return defaultCreator.GetDeleted(renameList);

            return defaultCreator.GetAdded(renameList);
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
            // Only the new collection is checked for emptiness; the old collection is filtered as
            // given.
            ParameterData aoneData = newParameterCollection.FirstOrDefault();
            if (aoneData == null) return string.Empty;

            DefaultAuditTextCreator defaultCreator =
                    new DefaultAuditTextCreator(
                        "Method", this._title);

            defaultCreator.SetAlwaysShowParameterName();

            // Old and new pass through the same filter, so matching parameters appear in the same
            // order in both lists.
            List<ParameterData> oldList = CreateRenamedParameters(oldParameterCollection);
            List<ParameterData> newList = CreateRenamedParameters(newParameterCollection);
            return defaultCreator.GetChanged(oldList, newList);
        }
    }
}
