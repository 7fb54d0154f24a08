using System;

namespace Calvetix.GCDriver.GC2030HSS
{
    /// <summary>
    /// IDの定義を行うクラスです。
    /// </summary>
    public class IDDefinitions
    {

        /// <summary>
        /// 自動準備のIDになります。(2030, HS20, HS10共通)
        /// </summary>
        public static readonly string COMBINED_AUTOCONFIG_ID = "00";
        /// <summary>
        /// 自動準備のIDになります。(2030)
        /// </summary>
        public static readonly string GC_AUTOCONFIG_ID = "01";
        /// <summary>
        /// 自動準備のIDになります。(HS20)
        /// </summary>
        public static readonly string HS20_AUTOCONFIG_ID = "02";
        /// <summary>
        /// 自動準備のIDになります。(HS10)
        /// </summary>
        public static readonly string HS10_AUTOCONFIG_ID = "03";
        
        /// <summary>
        /// コンバインドXMLのIDになります。(2030, HS20, HS10共通)
        /// </summary>
        public static readonly string COMBINED_XML_ID = "CombinedConfig";
        /// <summary>
        /// GC部XMLのIDになります。(2030のみ)
        /// </summary>
        public static readonly string GC_XML_ID = "GC";
        /// <summary>
        /// HS20部XMLのIDになります。(HS20のみ)
        /// </summary>
        public static readonly string HS20_XML_ID = "HS20";
        /// <summary>
        /// HS10部XMLのIDになります。(HS10のみ)
        /// </summary>
        public static readonly string HS10_XML_ID = "HS10";
        /// <summary>
        /// XMLのIDになります。(2030拡張部、HS20、HS10共通)
        /// </summary>
        public static readonly string EXT_HSS_ID = "ExtHSS";
    }
}
