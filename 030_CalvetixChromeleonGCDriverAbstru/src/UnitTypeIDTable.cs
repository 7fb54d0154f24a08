/*
 * Maps logical device IDs to unit type IDs for lookup.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.AbstructConfig
{
    /// <summary>
    /// Unit Type ID Table
    /// </summary>
    public class UnitTypeIDTable
    {
        /// <summary>
        /// 논리ID, 유닛타입ID
        /// </summary>
        private Dictionary<string, string> _logicalIDUnitTypeTable = new Dictionary<string, string>();

        /// <summary>
        /// Dictionary.Add throws ArgumentException when the logical ID is already present, so each
        /// ID can be registered only once.
        /// </summary>
        public void Add(string logicalDeviceID, string unitTypeID)
        {
            _logicalIDUnitTypeTable.Add(logicalDeviceID, unitTypeID);
        }

        /// <summary>
        /// Checks ContainsKey first so that an unknown ID yields string.Empty instead of a
        /// KeyNotFoundException from the indexer.
        /// </summary>
        public string GetUnitTypeId(string logicalDeviceID)
        {
            if ( !_logicalIDUnitTypeTable.ContainsKey(logicalDeviceID) )
            {
                return string.Empty;
            }

            return _logicalIDUnitTypeTable[logicalDeviceID];
        }
    }
}
