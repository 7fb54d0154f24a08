/*
 * Builds audit-trail text for a solenoid valve parameter set by cutting the incoming parameter
 * list down to a small, renamed subset and handing it to a DefaultAuditTextCreator built with
 * "Method" and the stored title. GetAdded and GetDeleted share one path through GetAddOrDeleted.
 * GetChanged filters the old and new lists by the same rules before comparing them. The filter
 * keeps the Model entry first, then either the valve position with an optional rinsing pump entry,
 * or the three blending percentages.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.AuditTrail;

namespace Calvetix.BELRARO.CBM20A.Pump.AuditTrail
{
    public class SolenoidValveAuditCreator : IAuditTextCreator
    {
        private string _title;
        public SolenoidValveAuditCreator(string title)
        {
            _title = title;
        }

        /// <summary>
        /// Returns an empty list when no entry has the ID "Model". IDs are matched with Contains
        /// and FirstOrDefault, so only the first match of each kind counts. When a solenoid valve
        /// entry exists, the mixing percentages are skipped.
        /// </summary>
        private  List<ParameterData> CreateRenamedParameters(List<ParameterData> parameterCollection)
        {
            var renamedDataList = new List<ParameterData>();

            var targetValveModel = parameterCollection.FirstOrDefault(oneData => oneData.ID == "Model");
            var targetSolenoidValve = parameterCollection.FirstOrDefault(oneData => oneData.ID.Contains("SolenoidValve"));
            if (targetValveModel == null) { return renamedDataList; }

            renamedDataList.Add(targetValveModel);

            if (targetSolenoidValve != null)
            {
                var renamedSolenoidValveData = targetSolenoidValve.CreateRenamed(AuditTrailTemplate.Rename_ValvePosition);
                renamedDataList.Add(renamedSolenoidValveData);

                var targetRinsingPump = parameterCollection.FirstOrDefault(oneData => oneData.ID.Contains("RinsingPump"));
                if (targetRinsingPump != null)
                {
                    renamedDataList.Add(targetRinsingPump);
                }

                return renamedDataList;
            }

            // For example, a list with Model, X_MixingPercentB and X_MixingPercentC but no D
            // yields only Model, because all three percentages are needed together.
            var targetPercentB = parameterCollection.FirstOrDefault(oneData => oneData.ID.Contains("_MixingPercentB"));
            var targetPercentC = parameterCollection.FirstOrDefault(oneData => oneData.ID.Contains("_MixingPercentC"));
            var targetPercentD = parameterCollection.FirstOrDefault(oneData => oneData.ID.Contains("_MixingPercentD"));

            if (targetPercentB == null || targetPercentC == null || targetPercentD == null) { return renamedDataList; }

            var renamedPercentB = targetPercentB.CreateRenamed(AuditTrailTemplate.Rename_BlendingPercentB);
            var renamedPercentC = targetPercentC.CreateRenamed(AuditTrailTemplate.Rename_BlendingPercentC);
            var renamedPercentD = targetPercentD.CreateRenamed(AuditTrailTemplate.Rename_BlendingPercentD);
            renamedDataList.Add(renamedPercentB);
            renamedDataList.Add(renamedPercentC);
            renamedDataList.Add(renamedPercentD);

            return renamedDataList;
        }

        private string GetAddOrDeleted(List<ParameterData> parameterCollection, bool isAdded)
        {
            // An empty list returns an empty string before any creator is built.
            var targetFirst = parameterCollection.FirstOrDefault();

            if (targetFirst == null) { return string.Empty; }

            var creator = new DefaultAuditTextCreator("Method", _title);
            creator.SetAlwaysShowParameterName();

            var renamedDataList = CreateRenamedParameters(parameterCollection);

            if (!isAdded)
            {
                return creator.GetDeleted(renamedDataList);
            }

            return creator.GetAdded(renamedDataList);
        }

        public string GetAdded(List<ParameterData> parameterCollection)
        {
            return GetAddOrDeleted(parameterCollection, true);
        }

        public string GetDeleted(List<ParameterData> parameterCollection)
        {
            return GetAddOrDeleted(parameterCollection, false);
        }

        public string GetChanged(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
        {
            // Only the new list is checked for emptiness. An empty old list still passes through
            // CreateRenamedParameters and becomes an empty list.
            var targetFirst = newParameterCollection.FirstOrDefault();

            if (targetFirst == null) { return string.Empty; }

            var creator = new DefaultAuditTextCreator("Method", _title);
            creator.SetAlwaysShowParameterName();

            // Both sides use the same filter and renames, so the comparison sees entries under
            // matching names.
            var oldRenamedDataList = CreateRenamedParameters(oldParameterCollection);
            var newRenamedDataList = CreateRenamedParameters(newParameterCollection);

            return creator.GetChanged(oldRenamedDataList, newRenamedDataList);
        }
    }
}
