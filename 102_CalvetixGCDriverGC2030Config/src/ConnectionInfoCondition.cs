/*
 * Decides whether a setting is switched on from two related values: it is on only when the
 * demo-mode value reads false and the communication-type value equals the type fixed at
 * construction. GetRelatedDataIDs names those same two IDs, so a caller knows which values to
 * supply.
 */
namespace Calvetix.GCDriver.GC2030Config
{
    using System.Collections.Generic;
    using Calvetix.GCDriver.GC2030Definitions;
    using Calvetix.GCGenericData;
    using Calvetix.GCKeyValueMetaData;

    public class ConnectionInfoCondition : IOnOffCondition
    {
        /// <summary>ڱģʽȔݖǷdemo</summary>
        private string _isDemomodeID;

        /// <summary>dataID</summary>
        private string _conditionDataID;

        /// <summary>ͨћʽ</summary>
        private EGCCommunicationType _communicationType;

        public ConnectionInfoCondition(string isDemomodeID, string conditionDataID, EGCCommunicationType communicationType)
        {
            this._isDemomodeID = isDemomodeID;
            this._conditionDataID = conditionDataID;
            this._communicationType = communicationType;
        }

        /// <summary>
        /// Each failed lookup returns false instead of throwing, so a missing or unreadable value
        /// disables the setting. Example: demo false and the current type equals the stored type
        /// gives true; demo true gives false whatever the type.
        /// </summary>
        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            var valueProvider=new ValueProvider(candidateRelatedValues);
            bool isDemomode;
            if(!valueProvider.TryGetBool(_isDemomodeID,out isDemomode))
            {
                return false;
            }

            if(isDemomode)
            {
                return false;
            }

            EGCCommunicationType current;
            if (!valueProvider.TryGetEnum<EGCCommunicationType>(_conditionDataID, out current))
            {
                return false;
            }

            return _communicationType == current;
        }

        /// <summary>
        /// The list holds exactly the two IDs that IsEnabled reads.
        /// </summary>
        public List<string> GetRelatedDataIDs()
        {
            return new List<string>() { _isDemomodeID, _conditionDataID };
        }
    }
}
