/*
 * Holds the report factory settings as a struct data item with a single enumerated Mode item,
 * which selects among the RepotyType report kinds. The constructor passes fixed identifier and
 * display strings to the base, then Initialize creates Mode.
 */
using Calvetix.GCGenericData;
using Calvetix.GCGenericReport;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// HS20レポートファクトリ情報
    /// </summary>
    public class HS20ReportFactorySettings : StructDataBase<HS20ReportFactorySettings>
    {
        /// <summary>
        /// レポート種別
        /// </summary>
        public enum RepotyType
        {
            /// <summary>通常（ 標準機能 ）</summary>
            Normal
            /// <summary>EMP用国内向け</summary>
           ,EMP
            /// <summary>EMP用（15s対応）</summary>
           ,EMPFull
            /// <summary>リソースIDを返す（ 例：Report_HS20_EMP_CODE_In_Japanese ）</summary>
           ,ResourceID
        }

        /// <summary>
        /// レポートモードタイプ
        /// </summary>
        public EnumDataSimple<RepotyType> Mode
        {
            get;
            private set;
        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HS20ReportFactorySettings()
            : base("ReportFactorySettings","Report Factory Settings",true,true)
        {
            Initialize();
        }
        
        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // Mode is created here rather than inline, so it exists as soon as the constructor
            // returns. The enum's display strings come from DefaultEnumResourceProvider.
            Mode = new EnumDataSimple<RepotyType>("Mode", "Mode", new DefaultEnumResourceProvider(), true, false);
        }
    }
}
