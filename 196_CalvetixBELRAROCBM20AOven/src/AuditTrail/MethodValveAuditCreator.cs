/*
 * Builds audit trail text for a method's valve entries by cutting each parameter list down to a
 * model parameter and a renamed position parameter, then passing it to a DefaultAuditTextCreator
 * for formatting. Added and deleted texts share one helper, and changed text reduces the old and
 * new lists separately. Each call makes a fresh creator with the "Method" category and the stored
 * title, set to always show parameter names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.AuditTrail;

namespace Calvetix.BELRARO.CBM20A.Oven.AuditTrail
{
    public class MethodValveAuditCreator : IAuditTextCreator
    {
        private string _titleName;
        public MethodValveAuditCreator(string titleName)
        {
            this._titleName = titleName;
        }
        /// <summary>
        /// Returns an empty list unless there is both a parameter whose ID contains "_Position" and
        /// one whose ID is exactly "Model". Otherwise it returns the model first, then the first
        /// matching position parameter renamed to the valve position caption, and drops all other
        /// parameters.
        /// </summary>
        private List<ParameterData> CreateRenamedParameters(List<ParameterData> parameterCollection)
        {
            List<ParameterData> resultList = new List<ParameterData>();

            ParameterData parameterColumnName = parameterCollection.FirstOrDefault(oneData => oneData.ID.Contains("_Position"));
            ParameterData parameterColumnModel = parameterCollection.FirstOrDefault(oneData => oneData.ID == "Model");

            if (parameterColumnModel == null || parameterColumnName == null)
            {
                return resultList;
            }
            resultList.Add(parameterColumnModel);
            ParameterData renamedParameter = parameterColumnName.CreateRenamed(Resources.MethodReportStrings.Valve_Position);
            resultList.Add(renamedParameter);
            return resultList;
        }

        private string GetAddOrDeleted(List<ParameterData> parameterCollection, bool isAdded)
        {
            // An empty input returns an empty string before any creator is built, but a non-empty
            // list without model or position still reaches the creator as an empty list.
            ParameterData parameterColumnCaption = parameterCollection.FirstOrDefault();
            if (parameterColumnCaption == null)
            {
                return string.Empty;
            }
            DefaultAuditTextCreator creator = new DefaultAuditTextCreator("Method", _titleName);
            creator.SetAlwaysShowParameterName();
            List<ParameterData> renamedParameterList = this.CreateRenamedParameters(parameterCollection);
            if (!isAdded)
            {
                return creator.GetDeleted(renamedParameterList);
            }
            return creator.GetAdded(renamedParameterList);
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
            // Only the new list is checked for emptiness, so an empty old list passes through as
            // an empty reduced list.
            ParameterData parameterColumnCaption = newParameterCollection.FirstOrDefault();
            if (parameterColumnCaption == null)
            {
                return string.Empty;
            }

            DefaultAuditTextCreator creator = new DefaultAuditTextCreator("Method", _titleName);
            creator.SetAlwaysShowParameterName();
            List<ParameterData> renamedOldParameterList = this.CreateRenamedParameters(oldParameterCollection);
            List<ParameterData> renamedNewParameterList = this.CreateRenamedParameters(newParameterCollection);
            return creator.GetChanged(renamedOldParameterList, renamedNewParameterList);
        }
    }
}
