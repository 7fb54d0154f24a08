/*
 * Holds the report-factory settings as a struct data node whose single member, Mode, picks one of
 * the ReportType values.
 */
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.HS10
{
    /// <summary>
    /// HS10レポートファクトリ設定（リソース "Mode" で切り替える）
    /// </summary>
    public class HS10ReportFactorySettings : StructDataBase<HS10ReportFactorySettings>
    {
        /// <summary>
        /// レポート種別
        /// </summary>
        public enum ReportType
        {
            /// <summary>通常</summary>
            Normal,
            /// <summary>EMP用</summary>
            EMP,
            /// <summary>EMP用（全項目）</summary>
            EMPFull,
            /// <summary>リソースIDを返す</summary>
            ResourceID
        }

        /// <summary>
        /// レポートモード（初期値 Normal）
        /// </summary>
        public EnumDataSimple<ReportType> Mode { get; private set; }

        public HS10ReportFactorySettings()
            : base("ReportFactorySettings", "Report Factory Settings", true, true)
        {
            // Mode is created once here and has a private setter. Callers cannot swap the Mode
            // object, only change the value it holds.
            Mode = new EnumDataSimple<ReportType>("Mode", "Mode", new DefaultEnumResourceProvider(), true, false);
        }
    }
}
