using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Text;
using Calvetix.GCGenericAuditTrail;
using Calvetix.GCGenericReport;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// Factory that creates AuditTrailData 
    /// </summary>
    /// <typeparam name="T">DeviceMethodData</typeparam>
    public class HS20AuditTrailFactory<T> : IAuditTrailFactory<T>
        where T : class, IIDDataStruct
    {
        /// <summary>
        /// Format strings are looked up by OperationEnum name (Added, Deleted, Changed, Moved); a
        /// missing key yields an empty format, which makes the entry text empty.
        /// </summary>
        protected ResourceManager _formatResources;
        /// <summary>
        /// Maps several flat parameter IDs onto one shared ID, so that switching a threshold
        /// between percent and value mode is reported as one Changed rather than a Deleted plus an
        /// Added.
        /// </summary>
        protected Dictionary<string, string> _dictRenameID = new Dictionary<string, string>();
        protected IReportDataFactory<T> _reportDataFactory;

        public HS20AuditTrailFactory(IReportDataFactory<T> reportDataFactory)
        {
            _formatResources = HS20AuditTrailFormat.ResourceManager;
            _reportDataFactory = reportDataFactory;
            this.SetupRenameIDDictionary();
        }

        /// <summary>
        /// The base constructor runs first and sets the default resources and the rename table;
        /// only the format resources are then replaced.
        /// </summary>
        public HS20AuditTrailFactory(IReportDataFactory<T> reportDataFactory, ResourceManager formatResources)
            : this(reportDataFactory)
        {
            _formatResources = formatResources;
        }

        private void SetupRenameIDDictionary()
        {

            // Both the percent and the value ID of a threshold map to the same key, because the
            // report holds only one of them at a time, depending on the threshold type.
            _dictRenameID.Add("PressThresholdPercent", "PressThresholdSelectedValue");
            _dictRenameID.Add("PressThresholdValue", "PressThresholdSelectedValue");
            _dictRenameID.Add("NeedleThresholdPercent", "NeedleThresholdSelectedValue");
            _dictRenameID.Add("NeedleThresholdValue", "NeedleThresholdSelectedValue");

            return;
        }


        /// <summary>
        /// Builds both reports, flattens them, and compares the parameters by ID; each ID in the
        /// union of old and new gets at most one entry.
        /// </summary>
        private AuditTrailData CreateAuditTrailData(T oldData, T newData)
        {
            AuditTrailData retData = null;


            retData = new AuditTrailData();

            // ReportData
            var oldReport = _reportDataFactory.Create(oldData);
            var newReport = _reportDataFactory.Create(newData);

            //  Comparable data
            var oldItems = this.CreateComparables(oldReport);
            var newItems = this.CreateComparables(newReport);

            // Create ID List
            var IDList = this.CreateAllID(oldItems, newItems);

            // For each path, create AuditTrialEntryType 
            foreach (var oneID in IDList)
            {
                // If the same ID appears more than once in one report, only the first occurrence
                // is compared, and later duplicates are never audited.
                var oldOne = oldItems.FirstOrDefault(one => one.GetID() == oneID);
                var newOne = newItems.FirstOrDefault(one => one.GetID() == oneID);
                var oneEntry = this.CreateEntry(oldOne, newOne);
                // A null entry means the parameter is unchanged, so nothing is recorded for it.
                if (oneEntry != null) { retData.Add(oneEntry); }
            }

            // Return AuditTrailData
            return retData;
        }
        #region * Public Members

        /// <summary>
        /// Create AuditData from the old and new data
        /// </summary>
        /// <param name="oldData">Old Data</param>
        /// <param name="newData">New Data</param>
        /// <returns>AuditTrailData holding the differences</returns>
        public AuditTrailData Create(T oldData, T newData)
        {
            return CreateAuditTrailData(oldData, newData);
        }

        #endregion

        #region * Serialized Members

        /// <summary>
        /// Create Comparable from the IReport
        /// </summary>
        /// <param name="reportData">T</param>
        private List<ComparableData> CreateComparables(ReportData reportData)
        {
            List<ComparableData> retData = new List<ComparableData>();

            //  Create Flat Data
            List<ParameterData> flatList = new List<ParameterData>();
            // Sections are flattened recursively, and each name carries its section path, for
            // example "Oven - Temperature".
            this.CreateAllParameterData(ref flatList, reportData, string.Empty);

            // Create Comparable
            foreach (var oneData in flatList)
            {
                var Id = oneData.ID;
                var renameId = string.Empty;
                // The renaming happens before the comparison, so CreateAllID and the lookups in
                // CreateAuditTrailData see only the shared ID.
                if (this._dictRenameID.TryGetValue(oneData.ID, out renameId))
                {
                    Id = renameId;
                }

                var name = oneData.Name;
                var contents = oneData.Value;
                var unit = oneData.Unit;
                var comp = new ComparableData(Id, name, contents,unit);

                retData.Add(comp);
            }

            return retData;
        }

        /// <summary>
        /// Collect all ParameterData of the section and its sub sections into a flat list.
        /// The names of the sub sections are put in front of the parameter names.
        /// </summary>
        /// <param name="parameterDataList">List to add the ParameterData to</param>
        /// <param name="sectionData">SectionData</param>
        /// <param name="prefix">Prefix of the parameter names</param>
        private void CreateAllParameterData(ref List<ParameterData> parameterDataList, SectionData sectionData, string prefix)
        {
            // Parameters of this section
            if (sectionData.Parameter != null)
            {
                foreach (ParameterData oneParameter in sectionData.Parameter)
                {
                    // The prefix goes only into the display name and not into the ID, so
                    // parameters are matched by ID no matter how they are nested.
                    var name = prefix + oneParameter.Name;
                    var flatParameter = new ParameterData(oneParameter.ID, name, oneParameter.Value, oneParameter.Unit);
                    parameterDataList.Add(flatParameter);
                }
            }

            // Sub sections
            if (sectionData.Section != null)
            {
                foreach (SectionData oneSection in sectionData.Section)
                {
                    var sectionPrefix = prefix;
                    // A section with no name adds nothing to the prefix, so its parameters keep
                    // the prefix of the parent section.
                    if (!string.IsNullOrEmpty(oneSection.Name))
                    {
                        sectionPrefix = sectionPrefix + oneSection.Name + " - ";
                    }
                    this.CreateAllParameterData(ref parameterDataList, oneSection, sectionPrefix);
                }
            }
        }


        /// <summary>
        /// Create AuditTrailEntry from the pair of ComparableData.
        /// 
        /// </summary>
        /// <param name="oldParameter">ComparableData</param>
        /// <param name="newParameter">ComparableData</param>
        /// <returns>AuditTrailEntryType</returns>
        private AuditTrailEntryType CreateEntry(ComparableData oldParameter, ComparableData newParameter)
        {
            //  Exit, if the parameters are same
            if (this.AreSame(oldParameter, newParameter))
            {
                // Identical ID, name and value means no audit entry.
                return null;
            }

            // Is there diff?
            OperationEnum operation = CreateOperation(oldParameter, newParameter);

            // Create AuditTrail string
            var auditTrail = CreateAuditTrailString(operation, oldParameter, newParameter);

            // Return
            return new AuditTrailEntryType(operation, auditTrail);
        }

        /// <summary>
        /// Check the ID of Old and New parameter are same or not.
        /// </summary>
        /// <param name="oldParameter">ComparableData</param>
        /// <param name="newParameter">ComparableData</param>
        /// <returns>True : same ID found. False : don't found same ID</returns>
        private bool AreSame(ComparableData oldParameter, ComparableData newParameter)
        {
            // When one side is missing the parameter was added or deleted, which always counts as
            // different.
            if ((oldParameter == null) || (newParameter == null))
            {
                return false;
            }

            if (oldParameter.GetID() != newParameter.GetID())
            {
                return false;
            }

            // Display names are compared too, so a changed section prefix or a renamed label also
            // produces a Change even when the value stays the same.
            return ((oldParameter.GetDisplayName() == newParameter.GetDisplayName())
                && (oldParameter.GetDisplayValue() == newParameter.GetDisplayValue()));
        }


        /// <summary>
        /// Create a string from the Old and New parameter.
        /// If the OperationEnum is Add, just return string from newParameter.
        /// If the OperationEnum is Delete, just return string from oldParameter.
        /// If the OperationEnum is Change, return string constructed the oldParameter and newParameter
        /// </summary>
        /// <param name="operation">OperationEnum</param>
        /// <param name="oldParameter">ComparableData</param>
        /// <param name="newParameter">ComparableData</param>
        /// <returns>String</returns>
        private string CreateAuditTrailString(OperationEnum operation, ComparableData oldParameter, ComparableData newParameter)
        {
            //  Equal 
            if ((oldParameter == null) && (newParameter == null))
            {
                return string.Empty;
            }

            string AuditTrialFormat = this.GetAuditTrailForamat(operation);

            //  Valid newParameter
            if ((oldParameter == null) && (newParameter != null))
            {
                // The Added and Deleted formats get two arguments, {0} for the name and {1} for the
                // value; Changed and Moved get three, with {2} as the new value.
                return string.Format(AuditTrialFormat,
                 newParameter.GetDisplayName(), newParameter.GetDisplayValue());
            }

            // Valid oldParameter
            if ((oldParameter != null) && (newParameter == null))
            {
                return string.Format(AuditTrialFormat,
                 oldParameter.GetDisplayName(), oldParameter.GetDisplayValue());
            }

            // Other : oldParameter and newParameter are valid
            return string.Format(AuditTrialFormat,
                    oldParameter.GetDisplayName(), oldParameter.GetDisplayValue(), newParameter.GetDisplayValue());
        }

        /// <summary>
        /// Get AuditTrialFormat from resource
        /// </summary>
        /// <param name="operation">OperationEnum</param>
        /// <returns>AuditTrial format from the resource</returns>
        private string GetAuditTrailForamat(OperationEnum operation)
        {
            // ResourceManager.GetString returns null for a missing key, and this is turned into an
            // empty format.
            var format = _formatResources.GetString(operation.ToString());

            return (format == null ? string.Empty : format);
        }

        /// <summary>
        /// Extract all ID from the the parameters as a List
        /// </summary>
        /// <param name="oldData">ReportData</param>
        /// <param name="newData">ReportData</param>
        /// <returns>List of String concack all ID</returns>
        private List<string> CreateAllID(List<ComparableData> oldData, List<ComparableData> newData)
        {
            // List up all ID
            var oldParameterIDs = new List<string>();
            oldData.ForEach(one => { oldParameterIDs.Add(one.GetID()); });

            var newParameterIDs = new List<string>();
            newData.ForEach(one => { newParameterIDs.Add(one.GetID()); });

            // #Note! Union returns same value only once.
            var joinedIDs = oldParameterIDs.Union(newParameterIDs);

            return joinedIDs.ToList<string>();
        }


        /// <summary>
        /// Get OperationEnum from old and new ComparableData
        /// </summary>
        /// <param name="oldParameter">ComparableData</param>
        /// <param name="newParameter">ComparableData</param>
        /// <returns></returns>
        private OperationEnum CreateOperation(ComparableData oldParameter, ComparableData newParameter)
        {
            // Addtional parameter found
            if (oldParameter == null) { return OperationEnum.Added; }

            // Deleted parameter found
            if (newParameter == null) { return OperationEnum.Deleted; }

            // ID is different
            if (oldParameter.GetID() != newParameter.GetID()){ return OperationEnum.Moved; }

            // Other
            return OperationEnum.Changed;
        }
        #endregion
    }
}
