 /*
  * Turns an enumerated UC value into its display string by looking up a key in EnumResources built
  * from the value's ID and the value. Numbered IDs for the AOC, injection port, detector, AFT and
  * column settings are folded into a shared base name, so every numbered instance uses one set of
  * resource entries. When the lookup gives null or an empty string, the default
  * ValueResourceProvider answers instead.
  */
 namespace Calvetix.ChromeleonGCDriver.GC2030.Driver
{
    using System;
    using System.Text.RegularExpressions;
    using Calvetix.ChromeleonGCDriver.CMDriverDevice;

    /// <summary>
    /// GC名称空間版
    /// </summary>
    public class GCValueResourceProvider : INamedValueResourceProvider
    {
        /// <summary>
        ///  AOCのパターン
        /// </summary>
        //--------------------------------------------------------------
        private static readonly string AOC_PATTERN = "AOC[1-2]Method";

        /// <summary>
        /// インジェクションポートのパターン
        /// </summary>
        //--------------------------------------------------------------
        private static readonly string INJ_PATTERN = "Inj[1-4]Method";

        /// <summary>
        /// 検出器のパターン
        /// </summary>
        //--------------------------------------------------------------
        private static readonly string DET_PATTERN = "Det[1-4]Method";

        /// <summary>
        /// 補助流量調節器のパターン
        /// </summary>
        //--------------------------------------------------------------
        private static readonly string AFT_PATTERN = "AFT[1-4]Method";

        /// <summary>
        /// カラムキーのパターン
        /// </summary>
        //--------------------------------------------------------------
        private static readonly string COL_PATTERN = "Column[1-2]";

        /// <summary>
        /// 値に対応したデータを返すデフォルトプロバイダ
        /// </summary>
        private ValueResourceProvider _valueResourceProvider;

        /// <summary>
        /// プロバイダを作成する
        /// </summary>
        public GCValueResourceProvider()
        {
            // The default provider is created once per instance and used only as the fallback in
            // GetStringNamedValue.
            this._valueResourceProvider = new ValueResourceProvider();
        }
    
        /// <summary>
        /// 文字列に対応した文字列リソースを返す
        /// </summary>
        /// <param name="id">ユニークID</param>
        /// <param name="ucValue">UC値</param>
        /// <param name="ucDisplayValue">UC表示値</param>
        /// <returns>文字列リソース</returns>
        /// <remarks>
        /// 該当するものがなければ、デフォルトのプロバイダで返すようにしました。
        /// </remarks>
        //--------------------------------------------------------------
        public string GetStringNamedValue(string id, string ucValue, string ucDisplayValue)
        {
            string result = this.GetNamedValue(id, ucValue);

            // Null and empty results both count as not found, so an empty resource entry also
            // falls through to the default provider.
            if (! string.IsNullOrEmpty(result))
            {
                return result;
            }

            // The default provider also receives ucDisplayValue, which the local lookup never
            // uses.
            return _valueResourceProvider.GetStringNamedValue(id, ucValue, ucDisplayValue);
        }

        /// <summary>
        /// The patterns are unanchored, so each one can match anywhere in the ID, and Replace
        /// rewrites every match. The first pattern that matches decides the key; the AOC pattern is
        /// tested first. ResourceManager.GetString returns null for a key that does not exist.
        /// </summary>
        private string GetNamedValue(string id, string ucValue)
        {
            string resourceKey = string.Empty;
            if(Regex.IsMatch(id, AOC_PATTERN)) 
            {
                // For example, the ID "AOC2Method" with the value "X" becomes the key "AOC_X".
                string replaced = Regex.Replace(id, AOC_PATTERN, "AOC");
                resourceKey = string.Format("{0}_{1}", replaced, ucValue);
                return EnumResources.ResourceManager.GetString(resourceKey);
            }
            else if (Regex.IsMatch(id, INJ_PATTERN))
            {
                string replaced = Regex.Replace(id, INJ_PATTERN, "Inj");
                resourceKey = string.Format("{0}_{1}", replaced, ucValue);
                return EnumResources.ResourceManager.GetString(resourceKey);
            }
            else if (Regex.IsMatch(id, DET_PATTERN))
            {
                // For example, the ID "Det3Method" with the value "FID" becomes "Det" and then the
                // key "Det_FID".
                string replaced = Regex.Replace(id, DET_PATTERN, "Det");
                resourceKey = string.Format("{0}_{1}", replaced, ucValue);
                return EnumResources.ResourceManager.GetString(resourceKey);
            }
            else if (Regex.IsMatch(id, AFT_PATTERN))
            {
                string replaced = Regex.Replace(id, AFT_PATTERN, "AFT");
                resourceKey = string.Format("{0}_{1}", replaced, ucValue);
                return EnumResources.ResourceManager.GetString(resourceKey);
            }
            else if (Regex.IsMatch(id, COL_PATTERN))
            {
                // The column pattern has no "Method" suffix, so "Column2" with the value "X" gives
                // the key "Column_X".
                string replaced = Regex.Replace(id, COL_PATTERN, "Column");
                resourceKey = string.Format("{0}_{1}", replaced, ucValue);
                return EnumResources.ResourceManager.GetString(resourceKey);
            }
            else
            {
                // IDs matching no pattern are used unchanged, e.g. "Mode" with the value "On"
                // looks up "Mode_On".
                resourceKey = string.Format("{0}_{1}", id, ucValue);
                return EnumResources.ResourceManager.GetString(resourceKey);
            }
        }
    }
}
