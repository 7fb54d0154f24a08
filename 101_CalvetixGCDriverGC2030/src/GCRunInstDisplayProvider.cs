/*
 * Supplies display text for run-instrument items, and only for the device string "GCZ".
 * GetDisplayResource maps flow items shaped like Flow__name__key to the flow format, filled with
 * the name and the resource text for key. Other IDs are looked up directly.
 */
using System.Linq;
using Calvetix.GCDriver.ApplicationIF;

namespace Calvetix.GCDriver.GC2030
{
    /// <summary>
    /// 標準の実行条件表示アサインプロバイダー
    /// </summary>
    public class GCRunInstDisplayProvider : IRunInstInfoDisplayProvider
    {
        /// <summary>
        /// 当プロバイダが提供可能化デバイスかどうかを判定
        /// </summary>
        /// <param name="device">"ドライバー種別,機種番号"</param>
        /// <returns>可能ならtrue</returns>
        public bool IsThis(string device) { return device == "GCZ"; }

        /// <summary>
        /// リソースIDからリソース文字列を返す
        /// </summary>
        /// <param name="resourcceID">リソースID</param>
        /// <returns>指定のリソースID</returns>
        public string GetDisplayResource(string resourcceID)
        {
            if(resourcceID.StartsWith("Flow") && resourcceID.Contains("__"))
            {
                var items = resourcceID.Split(new[] { "__" }, System.StringSplitOptions.RemoveEmptyEntries);
                // Example: "Flow__Gas_CH1" splits into two pieces and is returned unchanged.
                // Pieces after the third are ignored.
                if (items.Count() < 3)
                    return resourcceID;
                var itemName = items[1];
                // A missing key gives null, which string.Format shows as empty text.
                var resourceText = RunInstDisplayResources.ResourceManager.GetString(items[2]);
                //"{0} [ {1} ]"  → "Gas_CH1 [ ピーク幅 ]" 
                return string.Format(RunInstDisplayResources.FlowCtrl_Format, itemName, resourceText);
            }

            var displayResource = RunInstDisplayResources.ResourceManager.GetString(resourcceID);
            //アサインしていないものはそのまま返す
            return displayResource ?? resourcceID;
        }
    }
}
