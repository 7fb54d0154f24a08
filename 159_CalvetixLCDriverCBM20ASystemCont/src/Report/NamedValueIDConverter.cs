/*
 * Maps relay IDs to the shared resource ID Relay and returns every other ID unchanged.
 */
using System.Text.RegularExpressions;
using Calvetix.LCDriver.DataHelper;


namespace Calvetix.LCDriver.CBM20A.SystemController.Report
{
    public class NamedValueIDConverter : INamedValueResourceIDConverter
    {
        public string ConvertToResourceIdString(string rcKeyValyeID)
        {
            // The pattern is unanchored, so any ID containing Relay followed by a digit from 1 to
            // 4 matches, for example Relay3.
            Regex regex = new Regex("Relay[1-4]");
            if (regex.Match(rcKeyValyeID).Success)
            {
                return "Relay";
            }
            return rcKeyValyeID;
        }
    }
}
