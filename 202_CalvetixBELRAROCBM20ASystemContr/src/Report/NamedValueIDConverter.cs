/*
 * Maps report key-value IDs to resource IDs, so that the numbered relay IDs share one resource
 * entry.
 */
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.LCBase;
using System.Text.RegularExpressions;


namespace Calvetix.BELRARO.CBM20A.SystemController.Report
{
    public class NamedValueIDConverter : INamedValueResourceIDConverter
    {
        #region INamedValueResourceIDConverter Members

        public string ConvertToResourceIdString(string rcKeyValyeID)
        {
            //リレーはRelay1-4となっているが、Relay　でリソースにかく。
            Regex regRelay = new Regex(@"Relay[1-4]");
            // The match is unanchored: any ID containing Relay1 to Relay4 returns Relay, while
            // others, Relay5 among them, pass through unchanged.
            if (regRelay.Match(rcKeyValyeID).Success)
                return "Relay";
            
            return rcKeyValyeID;
        }

        #endregion
    }
}
