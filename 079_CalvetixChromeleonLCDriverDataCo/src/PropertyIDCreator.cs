/*
 * Builds and parses dotted property ids. A DDK id has the form
 * "<unit><device>.[@Time.][@Signal#<signal>.]<name>", and a UC id may carry an "@UCTime." prefix
 * for time-program steps. The instance form stores a unit and device so callers pass only names.
 * The static helpers split ids back into unit, signal and property name, or add and strip the time
 * markers.
 */
using System;
using System.Linq;
using System.Text;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    public class PropertyIDCreator
    {
        private static readonly string DDK_TIMEPROGRAM = "@Time";
        private static readonly string DDK_SIGNAL = "@Signal#";
        private static readonly string UC_TIMEPROGRAM = "@UCTime";

        private readonly string _unitID;
        private readonly int _deviceNumber;

        public PropertyIDCreator(string unitID , int deviceNumber)
        {
            _unitID = unitID;
            _deviceNumber = deviceNumber;
        }

        public string CreateDDKID(string ddkName, bool isTimeStep = false)
        {
            return PropertyIDCreator.CreateDDKID(_unitID,_deviceNumber, String.Empty , ddkName, isTimeStep );
        }
        public string CreateDDKIDWithSignal(string signalID, string ddkName, bool isTimeStep = false)
        {
            return PropertyIDCreator.CreateDDKID(_unitID, _deviceNumber, signalID, ddkName, isTimeStep);
        }

        static public string CreateDDKID(string unitID, int deviceNumber, string signalID , string ddkName , bool isTimeStep)
        {
            // For example, unit "Pump", device 1, signal "2", name "Flow" and a time step give
            // "Pump1.@Time.@Signal#2.Flow". The time marker always precedes the signal segment.
            StringBuilder sb = new StringBuilder(unitID);
            sb.Append(deviceNumber.ToString());
            sb.Append(".");
            if (isTimeStep)
            {
                sb.Append(DDK_TIMEPROGRAM);
                sb.Append(".");
            }
            if (! String.IsNullOrEmpty(signalID))
            { 
                sb.Append(DDK_SIGNAL);
                sb.Append(signalID);
                sb.Append(".");
            }
            sb.Append(ddkName);
            return sb.ToString();
        }
        public static string CreateDDKID(string unitID , int deviceNumber , string ddkNameInMapFile)
        {
            // This is the map-file form with no time or signal segments. It matches the overload
            // above when the signal is empty and isTimeStep is false.
            return string.Format("{0}{1}.{2}", unitID, deviceNumber, ddkNameInMapFile);
        }

        public static string CreatePropertyNameWithTime(string ddkSymbolID)
        {
            string[] path = ddkSymbolID.Split('.');
            if (path.Count() <= 1)
                return null;
            
            int start = path.First().Length + 1;
            return ddkSymbolID.Substring( start);
        }

        public static string CreateTimeInsertedIfNeed(string ddkSymbolID)
        {
            string[] path = ddkSymbolID.Split('.');
            if (path.Count() <= 1)
                return null;

            if (path.Contains(DDK_TIMEPROGRAM))
                return ddkSymbolID;

            string unit = path.First();
            int start = unit.Length + 1;
            string property = ddkSymbolID.Substring(start);

            return string.Format("{0}.{1}.{2}", unit, DDK_TIMEPROGRAM, property);
        }

        private static int GetPathStartindex(string ddkSymbolID, out string unitID,out string signalID)
        {
            string[] path = ddkSymbolID.Split('.');

            if (path.Count() <= 1)
            {
                unitID = String.Empty;
                signalID = String.Empty;
                return 0;
            }
            unitID =path.First();

            // "@Time" is recognised only in the second segment, and a signal only directly after
            // it or in the second segment.
            if (path[1] == DDK_TIMEPROGRAM)
            {
                if (3 <= path.Count() && path[2].StartsWith(DDK_SIGNAL))
                {
                    signalID = path[2].Substring(DDK_SIGNAL.Length);
                    return unitID.Length + 1 + DDK_TIMEPROGRAM.Length + 1 + path[2].Length + 1;
                }
                signalID = String.Empty;
                return unitID.Length + 1 + DDK_TIMEPROGRAM.Length + 1;
            }
            
            if (path[1].StartsWith(DDK_SIGNAL))
            {
                signalID = path[1].Substring(DDK_SIGNAL.Length);
                return unitID.Length + 1 + path[1].Length + 1;
            }
            signalID = String.Empty;
            return unitID.Length + 1;
        }
        public static void CreatePropertyName(string ddkSymbolID,out string unitID , out string signalID , out string propertyName)
        {
            int start = PropertyIDCreator.GetPathStartindex(ddkSymbolID, out unitID, out signalID);
            // The start can pass the end. For "Pump1.@Time", the start is 5 + 1 + 5 + 1 = 12
            // against a length of 11, so the name is empty.
            if (ddkSymbolID.Length <= start)
            {
                propertyName = String.Empty;
                return;
            }
            propertyName = ddkSymbolID.Substring(start);
        }

        public static string CreateUCID(string keyValueID , bool isTimeStep)
        {
            if (!isTimeStep)
                return keyValueID;
            // For example, "Flow" as a time step becomes "@UCTime.Flow". Non-step ids pass through
            // unchanged.
            return string.Format("{0}.{1}", UC_TIMEPROGRAM, keyValueID);
        }

        public static string CreateKeyValueID(string ucID)
        {
            if (!IsTimeProgramUCID(ucID))
                return ucID;
            // This strips "@UCTime." and the dot with it. Any other id is returned as is.
            return ucID.Substring(UC_TIMEPROGRAM.Length + 1);
        }
        public static bool IsTimeProgramUCID(string ucKeyValueID)
        {
            // The dot is required, so "@UCTime" alone or "@UCTimeX.y" is not a time-program id. A
            // null id throws.
            return ucKeyValueID.StartsWith(UC_TIMEPROGRAM + ".");
        }
    }
}
