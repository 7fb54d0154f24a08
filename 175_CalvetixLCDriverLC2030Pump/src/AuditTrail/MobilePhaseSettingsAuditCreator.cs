/*
 * Turns a group of mobile phase parameters into added, deleted or changed audit text by rebuilding
 * the list and passing it to a DefaultAuditTextCreator. The title is looked up in
 * AuditTrailTemplate with a key built from the ID of the group's first parameter. The list passed
 * on keeps only the name entry and, when present, the compress entry. Adding and deleting share
 * one path, while a change rebuilds the old and new lists separately and takes its title from the
 * new list.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Calvetix.LCDriver.DataHelper.AuditTrail;

namespace Calvetix.LCDriver.LC2030.Pump.AuditTrail
{
    internal class MobilePhaseSettingsAuditCreator : IAuditTextCreator
    {
        /// <summary>
        /// Removes every "MobilePhaseSettings_Port" from the ID and puts "Rename_Title_MobilePhase"
        /// in front, so "MobilePhaseSettings_Port2" becomes "Rename_Title_MobilePhase2". An ID
        /// without that substring gives an empty string.
        /// </summary>
        private string GetTitelResourceID(string rcID)
        {
            var resourceKeyWord = "MobilePhaseSettings_Port";
            if (rcID.Contains(resourceKeyWord))
            {
                return "Rename_Title_MobilePhase" + rcID.Replace(resourceKeyWord, string.Empty);
            }

            //错误没有找到
            return string.Empty;
        }

        private string GetAddOrDeleted(System.Collections.Generic.List<DataHelper.ParameterData> parameterCollection, bool isAdded)
        {
            //判断数据
            var firstData = parameterCollection.FirstOrDefault();
            if (firstData == null)
            {
                return string.Empty;
            }

            //输出做变更的名称
            var resourceID = GetTitelResourceID(firstData.ID);
            var title = AuditTrailTemplate.ResourceManager.GetString(resourceID);

            var mobileCreator = new DefaultAuditTextCreator("Method", title);
            mobileCreator.SetAlwaysShowParameterName();

            //acquire multiple data.
            var renamedParameters = CreateRenamedParameters(parameterCollection);

            //add or deleted.
            if (!isAdded) { return mobileCreator.GetDeleted(renamedParameters); }
            return mobileCreator.GetAdded(renamedParameters);
        }

        public string GetAdded(System.Collections.Generic.List<DataHelper.ParameterData> parameterCollection)
        {
            return GetAddOrDeleted(parameterCollection, true);
        }

        ResourceManager _methodAuditResources = AuditTrailTemplate.ResourceManager;

        public string GetDeleted(System.Collections.Generic.List<DataHelper.ParameterData> parameterCollection)
        {
            return GetAddOrDeleted(parameterCollection, false);
        }

        /// <summary>
        /// Only the new collection sets the title, so an empty new list returns an empty string
        /// even when the old list held parameters.
        /// </summary>
        public string GetChanged(System.Collections.Generic.List<DataHelper.ParameterData> oldParameterCollection, System.Collections.Generic.List<DataHelper.ParameterData> newParameterCollection)
        {
            //判断数据
            var firstData = newParameterCollection.FirstOrDefault();
            if (firstData == null)
            {
                return string.Empty;
            }

            //输出做变更的名称
            var resourceID = GetTitelResourceID(firstData.ID);
            var title = _methodAuditResources.GetString(resourceID);

            var mobileCreator = new DefaultAuditTextCreator("Method", title);
            mobileCreator.SetAlwaysShowParameterName();

            //acquire multiple data.
            var oldRenamedParameters = CreateRenamedParameters(oldParameterCollection);
            var newRenamedParameters = CreateRenamedParameters(newParameterCollection);

            return mobileCreator.GetChanged(oldRenamedParameters, newRenamedParameters);
        }

        /// <summary>
        /// Takes the first entries whose IDs contain "Port", "Name" and "Compress", using
        /// case-sensitive substring matches, and one entry can pass more than one test. If there is
        /// no port entry or no name entry, the result is empty. Otherwise it holds the name entry,
        /// then the compress entry if one was found, and the port entry is left out.
        /// </summary>
        private System.Collections.Generic.List<DataHelper.ParameterData> CreateRenamedParameters(System.Collections.Generic.List<DataHelper.ParameterData> parameterCollection)
        {
            var renamedParameterList = new System.Collections.Generic.List<DataHelper.ParameterData>();

            //acquire multiple data.
            var firstData = parameterCollection.FirstOrDefault(oneData => oneData.ID.Contains("Port"));
            var nameData = parameterCollection.FirstOrDefault(oneData => oneData.ID.Contains("Name"));
            var compressData = parameterCollection.FirstOrDefault(oneData => oneData.ID.Contains("Compress"));

            if (firstData == null || nameData == null)
            {
                return renamedParameterList;
            }

            renamedParameterList.Add(nameData);
            if (compressData != null) { renamedParameterList.Add(compressData); }

            return renamedParameterList;
        }
    }
}
