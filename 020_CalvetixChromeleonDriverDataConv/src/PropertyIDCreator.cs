/*
 * Builds and splits the dot-separated property IDs used on the DDK and RC sides. A DDK ID starts
 * with the module ID plus the device number. An @Time segment for time-program steps and a
 * @Signal# segment may follow, and the property name comes last. An RC ID is the key value ID,
 * prefixed with TimeProgram. for time steps. CreatePropertyName relies on GetPathStartindex to
 * find where the name begins after those optional segments.
 */
using System;
using System.Linq;
using System.Text;

namespace Calvetix.ChromeleonDriver.DataConverter
{
    public class PropertyIDCreator
    {
        private const string DDK_TIMEPROGRAM = "@Time";
        private const string DDK_SIGNAL      = "@Signal#";
        private const string RC_TIMEPROGRAM  = "TimeProgram";

        /// <summary>
        /// For example, module Pump, device 1, signal 2, name Flow and a time step give
        /// Pump1.@Time.@Signal#2.Flow. A null or empty signal omits that segment.
        /// </summary>
        public static string CreateDDKID(string moduleID, int deviceNumber, string signalID, string ddkName, bool isTimeStep)
        {
            var ddkID = new StringBuilder(moduleID);
            ddkID.Append(deviceNumber.ToString());
            ddkID.Append(".");

            if (isTimeStep) 
            {
                ddkID.Append(DDK_TIMEPROGRAM);
                ddkID.Append(".");
            }
                
            if(!string.IsNullOrEmpty(signalID))
            {
                ddkID.Append(DDK_SIGNAL);
                ddkID.Append(signalID);
                ddkID.Append(".");
            }

            ddkID.Append(ddkName);
            return ddkID.ToString();
        }

        public static string CreateDDKID(string moduleID, int deviceNumber, string ddkNameInMapFile)
        {
            var ddkID = new StringBuilder(moduleID);
            ddkID.Append(deviceNumber.ToString());
            ddkID.Append(".");
            ddkID.Append(ddkNameInMapFile);
            return ddkID.ToString();
        }

        public static string CreatePropertyNameWithTime(string ddkSymbolID)
        {
            var splited = ddkSymbolID.Split('.');
            if (splited.Count() <= 1) { return null; }//必ず、モジュールIDとプロパティ名が存在する

            var moduleID = splited.First();
            var startindex = moduleID.Length + 1;            
            var name = ddkSymbolID.Substring(startindex);

            return name;
        }

        private static int GetPathStartindex(string ddkSymbolID, out string moduleID, out string signalID)
        {
            var splited = ddkSymbolID.Split('.');
            if (splited.Count() <= 1) 
            {
                moduleID = string.Empty;
                signalID = string.Empty;

                // An ID with no dot has no module or name, so the index points past the end and
                // the name becomes empty.
                return ddkSymbolID.Length; 
            }

            moduleID = splited.First();

            if (splited[1] == DDK_TIMEPROGRAM)
            {
                if (2 < splited.Count() && splited[2].StartsWith(DDK_SIGNAL))
                {
                    signalID = splited[2].Substring(DDK_SIGNAL.Length);
                    // For example, Pump1.@Time.@Signal#2.Flow gives 5 + 1 + 5 + 1 + 9 + 1 = 22,
                    // the index of Flow.
                    return moduleID.Length + 1 + DDK_TIMEPROGRAM.Length + 1 + splited[2].Length + 1;                  
                }
                else
                {
                    signalID = string.Empty;
                    return moduleID.Length + 1 + DDK_TIMEPROGRAM.Length + 1;         
                }
            }
            else
            {
                if (splited[1].StartsWith(DDK_SIGNAL))
                {
                    signalID = splited[1].Substring(DDK_SIGNAL.Length);
                    return moduleID.Length + 1 + splited[1].Length + 1;
                }
                else
                {
                    signalID = string.Empty;
                    return moduleID.Length + 1;
                }
            }
        }

        public static void CreatePropertyName(string ddkSymbolID, out string moduleID, out string signalID, out string propertyName)
        { 
            var startindex = PropertyIDCreator.GetPathStartindex(ddkSymbolID, out moduleID, out signalID);
            // A path that ends right after a prefix, such as Pump1.@Time., returns index 12, equal
            // to the length, and gives an empty name.
            if (ddkSymbolID.Length <= startindex) 
            {
                propertyName = string.Empty;
                return;
            }

            propertyName = ddkSymbolID.Substring(startindex);
        }

        public static string CreateRCID(string keyValueID, bool isTimeStep)
        {
            var rcID = new StringBuilder();
            if (isTimeStep)
            {
                rcID.Append(RC_TIMEPROGRAM);
                rcID.Append(".");
            }
            rcID.Append(keyValueID);

            return rcID.ToString();
        }

        public static string CreateKeyValueID(string rcID) {

            if (!IsTimeProgramRCID(rcID)) { return rcID; }

            // Removes TimeProgram and its dot, so TimeProgram.Flow gives Flow, reversing
            // CreateRCID for time steps.
            return rcID.Substring(RC_TIMEPROGRAM.Length + 1);
        }

        public static bool IsTimeProgramRCID(string rcKeyValueID)
        {
            return rcKeyValueID.StartsWith("TimeProgram.");
        }
    }
}
