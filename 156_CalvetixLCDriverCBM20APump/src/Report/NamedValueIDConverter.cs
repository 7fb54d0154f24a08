/*
 * Maps setting IDs to report resource IDs so several related settings share one label.
 */
using System.Text.RegularExpressions;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Pump.Report
{
    /// <summary>
    /// MethodReportで使う、NamedValueとResourceの対応表を作るコンバーター
    /// </summary>
    public class NamedValueIDConverter : INamedValueResourceIDConverter
    {
        /// <summary>
        /// Matches IDs such as "PumpB_CompressC_Mode", so all twelve pump/port combinations map to
        /// "CompressMode".
        /// </summary>
        private static readonly Regex CompressMode = new Regex("^Pump[A-C]_Compress[A-D]_Mode$");

        /// <summary>
        /// 設定値のIDから表示文字列のリソースIDを作ります。該当しないIDはそのまま返します。
        /// </summary>
        public string ConvertToResourceIdString(string rcKeyValyeID)
        {
            //圧縮率モードのリソースは位置によらず同じリソースを使う
            if (CompressMode.IsMatch(rcKeyValyeID))
            {
                return "CompressMode";
            }
            //パージライン1～4はパージラインと表示する
            if (rcKeyValyeID.StartsWith("PurgeLine"))
            {
                // This is a prefix match, so PurgeLine1st through PurgeLine4th, and any other ID
                // starting with "PurgeLine", map here.
                return "PurgeLine";
            }
            return rcKeyValyeID;
        }
    }
}
