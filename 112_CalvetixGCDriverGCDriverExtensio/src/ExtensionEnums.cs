namespace Calvetix.GCDriver.GCDriverExtension
{
    /// <summary>
    /// APCポート定義
    /// </summary>
    public enum EExtAPCPort : short
    {
        /// <summary>
        /// データなし・未使用
        /// </summary>
        None = 0,

        /// <summary>
        /// APC1
        /// </summary>
        APC1,

        /// <summary>
        /// APC2
        /// </summary>
        APC2,

        /// <summary>
        /// APC3
        /// </summary>
        APC3,

        /// <summary>
        /// APC4
        /// </summary>
        APC4,

        /// <summary>
        /// APC5
        /// </summary>
        APC5,

        /// <summary>
        /// APC6
        /// </summary>
        APC6,

        /// <summary>
        /// APC7
        /// </summary>
        APC7,

        /// <summary>
        /// APC8
        /// </summary>
        APC8,

        /// <summary>
        /// APC9
        /// </summary>
        APC9,

        /// <summary>
        /// APC10
        /// </summary>
        APC10,

        /// <summary>
        /// APC11
        /// </summary>
        APC11,

        /// <summary>
        /// APC12
        /// </summary>
        APC12,

        /// <summary>
        /// APC13
        /// </summary>
        APC13,

        /// <summary>
        /// APC14
        /// </summary>
        APC14,

        /// <summary>
        /// APC15
        /// </summary>
        APC15,

        /// <summary>
        /// APC16
        /// </summary>
        APC16,

        /// <summary>
        /// APC17
        /// </summary>
        APC17,

        /// <summary>
        /// APC18
        /// </summary>
        APC18
    };



    /// <summary>
    /// APCポートに紐づいた機能の区分
    /// 現在は振る舞いの変更は行わず、表示切り替えのみに使用する用途
    /// </summary>
    public enum EExtAPCPurpose
    {
        /// <summary>
        /// ヘッドスペースのバイアルガス用
        /// </summary>
        HSS_Vial,

        /// <summary>
        /// ヘッドスペースでバイアルガス取得後のカラム残留ガスパージ用
        /// </summary>
        HSS_DryPurge
    };


    /// <summary>
    /// 注入動作の種類
    /// </summary>
    public enum EExtInjectOperation
    {
        /// <summary>
        /// 注入パターン１を使用する
        /// </summary>
        InjectLine1=0,

        /// <summary>
        /// 注入パターン２を使用する
        /// </summary>
        InjectLine2,

        /// <summary>
        /// ブランク注入を行う
        /// </summary>
        Blank,

        /// <summary>
        /// 注入動作を行わない
        /// </summary>
        NoOperation
    };



    #region Direct Control Enums

    /// <summary>
    /// Transfer line length of a headspace sampler.
    /// </summary>
    public enum EExtHSSTransferLineType
    {
        Normal,
        Long
    }

    #endregion

    #region Status Enums

    /// <summary>
    /// 稼動状態
    /// 内蔵される数値はステータスXMLに記入される内容、暫定的な設定値であり、変更の可能性あり。
    /// </summary>
    public enum EExtStatusType
    {
        /// <summary>
        /// The numeric values are what status XML carries, so reordering members changes the stored
        /// meaning.
        /// </summary>
        NoStatusOrNotConnected = 0,
        NotReadyOrProcessing,
        Ready,
        RunningCorrectly,
        Error
    }

    /// <summary>
    /// 稼働状態の表示情報
    /// </summary>
    public enum EExtStatusTypeDisplay
    {
        /// <summary>
        /// Display form of a status; members match EExtStatusType by meaning, not by name.
        /// </summary>
        NoStatus,
        NotReady,
        Ready,
        Running,
        Error
       
    }

    #endregion

    /// <summary>
    /// システムチェック結果
    /// </summary>
    public enum EExtSysCheckOverallResult
    {
        /// <summary>
        /// MergeResult in ExtSysCheckReport relies on these four values; a new member would fall
        /// through to Failed there.
        /// </summary>
        Passed,//全体として成功をあらわす結果
        Failed,//全体として失敗をあらわす結果
        NoCheck,//問題はないが、なんらかの理由でチェックをスキップした結果
        Impossible//判断がつかない結果
    }
}
