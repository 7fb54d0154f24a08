namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// ユニットステータス
    /// </summary>
    public enum GCStatus
    {
        /// <summary>No status info</summary>
        NoStatus = 0,
        /// <summary>Not Connected</summary>
        NotConnected = 1,
        /// <summary>Ready</summary>
        Ready = 2,
        /// <summary>Not Ready</summary>
        NotReady = 3,
        /// <summary>シ?ケンス取り込み</summary>
        Acuire = 4,
        /// <summary>分析中</summary>
        Run = 5,
        /// <summary>Prerun</summary>
        Prerun = 6,
        /// <summary>オ?ブン昇温（ベ?キング）</summary>
        Baking = 7,
        /// <summary>待機</summary>
        WaitSTRTtime = 8,
        /// <summary>昇温停止</summary>
        WaitSTOPtime = 9,
        /// <summary>スロ?プテスト</summary>
        SlopeTest = 10,
        /// <summary>ユニット自己診断</summary>
        SystemCheck = 11,
        /// <summary>エ?ロ?</summary>
        GCError = 12,
        /// <summary>AOC エ?ロ?</summary>
        AOCError = 13,
        /// <summary>HSSエ?ロ?</summary>
        HSSError = 14,
        /// <summary>その他エ?ロ?</summary>
        OtherError = 15,
        /// <summary>電源 オフ</summary>
        Power_Off = 16,
        /// <summary>電源 起動中</summary>
        Power_StartingUp = 17,
        /// <summary>電源 起動完了</summary>
        Power_ReadyStarting = 18,
        /// <summary>電源 終了中</summary>
        Power_Shuttingdown = 19,
        /// <summary>Prep 非レディ</summary>
        Prep_NotReady = 20,
        /// <summary>Prep</summary>
        Preparing = 21,
        /// <summary>INJMaintainance</summary>
        INJMaintainance = 22,
        /// <summary>AFC診断中</summary>
        AFCCheck = 23,
        /// <summary>注入時 Flow OFF 待ち</summary>
        WaitFlowOFFTime = 24,
        /// <summary>スリ?プ中</summary>
        SleepTime = 25,
    }
}
