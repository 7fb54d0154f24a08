/*
 * Looks up the maximum text length allowed for a property, identified by a unit ID and a DDK ID.
 * GetMaxLength first checks a table of generic names that apply to any unit, then a table of
 * unit-specific names, and returns 1 when neither matches. The two tables are static and never
 * change, so results depend only on the two arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
    /// <summary>
    /// PropertyMaxLengthを提供するFactory
    /// </summary>
    public class PropertyTextMaxLengthFactory
    {
        /// <summary>
        /// デフォルトの最大長
        /// </summary>
        private static Dictionary<string, int> DDKDefaultTextMaxLengthMap = new Dictionary<string, int> {
            {"SerialNo", 15},
            {"SerialNumber", 15},
            {"UnitID", 15 },
            {"ModelNo", 25},
            {"FirmwareVersion", 15},
            {"IPAddress",15},
            {"ModulePort", 1}
        };

        /// <summary>
        /// プロパティ限定の最大長
        /// </summary>
        private static Dictionary<string, int> DDKTextPropertyMaxLengthMap = new Dictionary<string, int>
        {
            {"OVEN_ColumnName1", 15}, {"OVEN_ColumnName2",15},{"OVEN_ColumnName3",15},
            {"OVEN_ColumnName4", 15}, {"OVEN_ColumnName5",15},{"OVEN_ColumnName6",15},
            {"PUMP_CompressibilityA_MobilePhaseA", 50}, {"PUMP_CompressibilityA_MobilePhaseB", 50},
            {"PUMP_CompressibilityA_MobilePhaseC", 50}, {"PUMP_CompressibilityA_MobilePhaseD", 50},
            {"PUMP_CompressibilityB_MobilePhaseA", 50}, {"PUMP_CompressibilityB_MobilePhaseB", 50},
            {"PUMP_CompressibilityB_MobilePhaseC", 50}, {"PUMP_CompressibilityB_MobilePhaseD", 50},
            {"PUMP_CompressibilityC_MobilePhaseA", 50}, {"PUMP_CompressibilityC_MobilePhaseB", 50},
            {"PUMP_CompressibilityC_MobilePhaseC", 50}, {"PUMP_CompressibilityC_MobilePhaseD", 50},
            {"SAMPLER_RinseSolutionName", 50 },
            {"PDA_FlowCellType", 15}, {"PDA_FlowCellID", 15},
            {"PDA_DetectorName", 15}, {"PDA_ValidationDate", "00/00/0000 00:00 PM".Length },
            {"PDA_ValidationResult", "Fail".Length },
        };

        /// <summary>
        /// MaxLengthを取得する
        /// </summary>
        /// <param name="unitID">UnitID</param>
        /// <param name="ddkID">DDKID</param>
        /// <returns>取得した最大長</returns>
        public static int GetMaxLength(string unitID, string ddkID)
        {
            // This is a substring test, not an exact match. For example, "PDA_SerialNo" contains
            // "SerialNo" and returns 15 whatever the unit. A null ddkID throws here.
            foreach (KeyValuePair<string, int> one in DDKDefaultTextMaxLengthMap)
            {
                if (ddkID.Contains(one.Key))
                {
                    return one.Value;
                }
            }

            // Only exact keys match here. Example: unitID "OVEN" with ddkID "ColumnName1" forms
            // "OVEN_ColumnName1" and returns 15. With "PDA" and "ValidationDate" it returns 19,
            // the length of the sample date text.
            var uniqueID = string.Format("{0}_{1}", unitID, ddkID);
            foreach (var one in DDKTextPropertyMaxLengthMap)
            {
                if (uniqueID == one.Key)
                {
                    return one.Value;
                }
            }
            // The fallback for any property found in neither table.
            return 1;
        }
    }
}
