/*
 * Maps report value IDs to resource IDs. The compression mode IDs for every pump and position
 * collapse to one shared ID, the four purge line IDs collapse to another, and any other ID passes
 * through unchanged.
 */
using System.Text.RegularExpressions;

namespace Calvetix.BELRARO.CBM20A.Pump.Report
{
    public class NamedValueIDConverter : DataHelper.INamedValueResourceIDConverter
    {

        public string ConvertToResourceIdString(string rcKeyValyeID)
        {
            //圧送速度リソースは位置によらず同じリソースを使う
            Regex r = new Regex("Pump[A-C]_Compress[A-D]_Mode");
            if (r.Match(rcKeyValyeID).Success)
            {
                return "CompressMode";
            }
            //パージID1～4はパージラインと表示する
            if (rcKeyValyeID == "PurgeLine1st" || rcKeyValyeID == "PurgeLine2nd"
                || rcKeyValyeID == "PurgeLine3rd" || rcKeyValyeID == "PurgeLine4th")
            {
                return "PurgeLine";
            }

            return rcKeyValyeID;
        }
    }
}
