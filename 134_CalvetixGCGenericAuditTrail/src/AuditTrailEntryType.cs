namespace Calvetix.GCGenericAuditTrail
{
    /// <summary>
    /// 操作のタイプ
    /// </summary>
    public enum OperationEnum
    {
        /// <summary>
        /// 新規追加
        /// </summary>
        Added,

        /// <summary>
        /// 変更
        /// </summary>
        Changed,

        /// <summary>
        /// 削除
        /// </summary>
        Deleted,

        /// <summary>
        /// 並び替え
        /// </summary>
        Moved

    }

    /// <summary>
    /// 監査証跡のエントリー単位のデータクラスです。
    /// </summary>
    public class AuditTrailEntryType
    {
        /// <summary>
        /// Read and write properties plus a parameterless constructor allow XMLConverter to
        /// serialize the entries as a list.
        /// </summary>
        private OperationEnum _operation;

        private string _auditTrailText;

        public OperationEnum Operation
        {
            get { return _operation; }
            set { _operation = value; }
        }

        public string AuditTrailText
        {
            get { return _auditTrailText; }
            set { _auditTrailText = value; }
        }

        /// <summary>
        /// インスタンスを作成します
        /// </summary>
        public AuditTrailEntryType()
        {
            // Operation defaults to Added, the first enum member, when this constructor is used.
            this._auditTrailText = string.Empty;
        }

        /// <summary>
        /// インスタンス を作成します
        /// </summary>
        /// <param name="operation">操作</param>
        /// <param name="audittrailText">監査証跡の文字列</param>
        public AuditTrailEntryType( OperationEnum operation, string audittrailText)
        {
            this._operation             = operation;
            this._auditTrailText        = audittrailText;
        }

        public string GetAuditTrailText()
        {
            return this._auditTrailText;
        }

    }
}
