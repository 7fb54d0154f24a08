using System;

namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// 制御対象のHS10の状態ID一覧
    /// </summary>
    public static class HS10CtrlIDDef
    {
        /// <summary>未接続</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_NOTCONNECT = 0;
        /// <summary>初期化中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_INITIALIZING = 1;
        /// <summary>レディ</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_READY = 2;
        /// <summary>非レディ</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_NOTREADY = 3;
        /// <summary>アボート中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_ABORTING = 7;
        /// <summary>ヒーターオフ</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_HEATEROFF = 4;
        /// <summary>システム診断中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_SYSTEMCHECK = 5;
        /// <summary>待機中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_WAIT_TEMPREADY = 9;
        /// <summary>加圧中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_PRESSURIZING = 11;
        /// <summary>加圧平衡化中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_PRESS_EQ = 12;
        /// <summary>導入中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_LOADING = 13;
        /// <summary>導入平衡化中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_LOAD_EQ = 14;
        /// <summary>注入中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_INJECTING = 16;
        /// <summary>準備中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_WAITING = 19;
        /// <summary>加熱平衡化中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_EQUIL = 20;
        /// <summary>バイアルトレイ搬入中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_OVEN_CARRY_IN_VIAL = 23;
        /// <summary>バイアルトレイ搬出中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_OVEN_CARRY_OUT_VIAL = 24;
        /// <summary>注入延長時間</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_EXTEND_EQ_WAITGCREADY = 257;
        /// <summary>振とう中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_MIXING = 32;
        /// <summary>振とう平衡化中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_MIXING_EQ = 33;
        /// <summary>停止解除待ち状態／コマンド受信待ち</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_SELFTESTWAITCOMMAND = 34;
        /// <summary>チェック温度到達待ち</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_SELFTESTWAITTEMP = 35;
        /// <summary>チェック中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_SELFTEST = 36;
        /// <summary>オーブン内にバイアルが存在する</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_EXISTVIALINOVEN = 37;
        /// <summary>オーブン内からバイアルを搬出中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_CARRYOUTVIALINOVEN = 38;
        /// <summary>ニードルの引き抜きのチェック中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_CHECKINGDRAWOUTNEEDLE = 39;
        /// <summary>パージ中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_PURGING = 40;
        /// <summary>メンテナンス開始中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_MAINTENANCE = 41;
        /// <summary>アクチュエータ調整中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_ADJUSTACTUATORS = 42;
        /// <summary>注入待ち状態</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_WAITGCREADY_INJECTION = 43;
        /// <summary>次分析待ち状態</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_WAITGCREADY_NEXTSCHEDULE = 44;
        /// <summary>リークテスト中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_LEAKCHECK = 45;
        /// <summary>加圧微調整中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_ADJUSTPRESSURE = 46;
        /// <summary>加圧終了待ち</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_WAITFINISHPRESSURIZE = 47;
        /// <summary>圧送終了待ち</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_WAITFINISHLOAD = 48;
        /// <summary>サンプリングループ内圧力安定化待ち</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_WAITSTABLEAFTERINJECTION = 49;
        /// <summary>省電力モード中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_SAVEMODE = 50;
        /// <summary> 除冷中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_COOLINGVIAL = 51;
        /// <summary>バイアル移動中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_MOVINGSAMPLETRAY = 52;
        /// <summary>エラー</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_ERROR = -2147483647 - 1;

        /// <summary>サブステータスなし</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_SUBINFO_NONE = 0;
        /// <summary>停止中</summary>
        public const int IHS10CTRL_SYSTEMSTATUS_SUBINFO_STOPPING = 1;

    }

    /// <summary>
    /// [HS-1(HS10/HS5M)]空容器存在有りの場合の挙動
    /// </summary>
    public enum HS10_ActionNoVial : short
    {
        /// <summary>空容器存在有りサンプルスキップ</summary>
        Skip = 0,
        /// <summary>空容器が有る場合分析停止</summary>
        Stop = 1
    }

    /// <summary>
    /// [HS-1(HS10/HS5M)] 分析方法
    /// </summary>
    public enum HS10_AnalysisMode : short
    {
        /// <summary>定量分析</summary>
        Constant = 0,
        /// <summary>MHE分析</summary>
        MHE = 1
    }


    /// <summary>
    /// 制御対象のHS20の状態ID一覧
    /// </summary>
    public static class HS20CtrlIDDef
    {
        /// <summary>未接続</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_NOTCONNECT = 0;
        /// <summary>初期化中</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_INITIALIZING = 1;
        /// <summary>レディ</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_READY = 2;
        /// <summary>非レディ</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_NOTREADY = 3;
        /// <summary>ヒーターオフ</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_HEATEROFF = 4;
        /// <summary>システム診断中</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_SYSTEMCHECK = 5;
        /// <summary>アボート中</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_ABORTING = 7;
        /// <summary>シーケンス開始状態</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_INIT_BATCH = 8;
        /// <summary>待機中</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_WAIT_TEMPREADY = 9;
        /// <summary>バイアル搬入中</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_WAIT_VIAL_IN = 10;
        /// <summary>加圧中</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_PRESSURIZING = 11;
        /// <summary>加圧平衡化中</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_PRESS_EQ = 12;
        /// <summary>導入中</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_LOADING = 13;
        /// <summary>導入平衡化中</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_LOAD_EQ = 14;
        /// <summary>ドライパージ中</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_DRYPURGING = 15;
        /// <summary>注入中</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_INJECTING = 16;
        /// <summary>バイアル除冷中</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_COOLING_VIAL = 17;
        /// <summary>バイアル戻り中</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_RETURNING_VIAL = 18;
        /// <summary>待機中</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_WAITING = 19;
        /// <summary>加熱平衡化中</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_EQUIL = 20;
        /// <summary>バイアルトレイ搬入中</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_OVEN_CARRY_IN_VIAL = 23;
        /// <summary>バイアルトレイ搬出中</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_OVEN_CARRY_OUT_VIAL = 24;
        /// <summary>除冷待ち中</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_OVEN_WAIT_CARRY_OUT_VIAL = 25;
        /// <summary>バイアル移動中</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_MOVING_VIAL = 26;
        /// <summary>注入延長時間</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_EXTEND_EQ_WAITGCREADY = 257;
        /// <summary>トラップ冷却中</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_EXTEND_EQ_COOLINGTRAP = 258;
        /// <summary>バイアル移動完了待ち</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_EXTEND_EQ_WAITMOVEVIAL = 259;
        /// <summary>エラー</summary>
        public const int IHS20CTRL_SYSTEMSTATUS_ERROR = -2147483647 - 1;
    }

    /// <summary>
    /// [HS-2(HS20型)] バーコードがNGだった場合の挙動
    /// </summary>
    public enum HS20_ActionOnBarcodeReaderError : short
    {
        /// <summary>分析停止する</summary>
        Stop = 0,
        /// <summary>無処理で進行する</summary>
        Continue = 2,
        /// <summary>バイアルをスルーして分析終了する</summary>
        Skip = 1
    }

    /// <summary> 
    /// [HS-2(HS20型)] リークチェックがNGだった場合の挙動
    /// </summary>
    public enum HS20_ActionOnLeakCheckError : short
    {
        /// <summary>分析停止する</summary>
        Stop = 0,
        /// <summary>無処理で進行する</summary>
        Continue = 1,
        /// <summary>バイアルをスルーして分析終了する</summary>
        Skip = 2
    }

    /// <summary>
    /// [HS-2(HS20型)] 空容器存在有りの場合の挙動
    /// </summary>
    public enum HS20_ActionOnNoVialOnTray : short
    {
        /// <summary>分析停止する</summary>
        Stop = 0,
        /// <summary>空容器存在有りサンプルスキップ</summary>
        Skip = 1
    }

    /// <summary>
    /// [HS-2(HS20型)] 分析方法
    /// </summary>
    public enum HS20_AnalysisMode : short
    {
        /// <summary>定量分析</summary>
        Constant = 0,
        /// <summary>昇温分析</summary>
        Progress = 1,
        /// <summary>MHE分析</summary>
        MHE = 2
    }
    /// <summary>
    /// [HS-2(HS20型)] 　バーコードリーダー
    /// </summary>
    public enum HS20_BarcodeReader : byte
    {
        /// <summary>未設置</summary>
        NotInstall = 0,
        /// <summary>設置</summary>
        Install = 1
    }

    /// <summary>
    /// [HS-2(HS20型)] 注入前の GC Ready チェック
    /// </summary>
    public enum HS20_GCReadyCheck : ushort
    {
        /// <summary>無効</summary>
        Off = 0,
        /// <summary>有効</summary>
        On = 1,
    }

    /// <summary>
    /// [HS-2(HS20型)] 種類
    /// </summary>
    public enum HS20_Mode : ushort
    {
        /// <summary>ループ式</summary>
        Loop = 0,
        /// <summary>トラップ式</summary>
        Trap = 1
    }

    /// <summary>
    /// [HS-2(HS20型)] ニードルチェック
    /// </summary>
    public enum HS20_NeedleCheck : short
    {
        /// <summary>ニードルチェックする</summary>
        Yes,
        /// <summary>ニードルチェックしない </summary>
        No
    }

    /// <summary>
    /// [HS-2(HS20型):ProgressDesignation] 指定方法
    /// </summary>
    public enum HS20_ProgressSetting : short
    {
        /// <summary>オーブン温度による指定</summary>
        OvenTemp = 0,
        /// <summary>平衡化時間による指定</summary>
        EquilibTime = 1
    }

    /// <summary>
    /// [HS-2(HS20型)]　システム Ready チェック
    /// </summary>
    public enum HS20_SystemReadyCheck : ushort
    {
        /// <summary>無効</summary>
        Off = 0,
        /// <summary>有効</summary>
        On = 1,
    }

    /// <summary>
    /// [HS-2(HS20型)] 設定方法
    /// </summary>
    public enum HS20_ThresholdSetting : ushort
    {
        /// <summary>%指定とする</summary>
        Percent = 0,
        /// <summary>圧力値指定とする</summary>
        Pressure = 1
    }

    /// <summary>
    /// [HS-2(HS20型)] 送液方式
    /// </summary>
    public enum HS20_TransferType : ushort
    {
        /// <summary>Normal</summary>
        Normal = 0,
        /// <summary>Long</summary>
        Long = 1
    }
    /// <summary>
    /// [HS-2(HS20型)] トラップ冷却　Ready チェック
    /// </summary>
    public enum HS20_TrapCoolingReadyCheck : ushort
    {
        /// <summary>無効</summary>
        Off = 0,
        /// <summary>有効</summary>
        On = 1
    }

    /// <summary>
    /// [HS-2(HS20型)] トレイアラーム
    /// </summary>
    public enum HS20_TrayAlarm : ushort
    {
        /// <summary>Off</summary>
        Off = 0,
        /// <summary>On</summary>
        On = 1,
    }

    /// <summary>
    /// [HS-2(HS20型)] ヘッドタイプ
    /// </summary>
    public enum HS20_Type : ushort
    {
        /// <summary>ループ式</summary>
        Loop = 1,
        /// <summary>トラップ・ループ式</summary>
        TrapLoop = 2
    }

    /// <summary>
    /// [HS-2(HS20型)] バーコード使用
    /// </summary>
    public enum HS20_UseBarcode : ushort
    {
        /// <summary>Off</summary>
        Off = 0,
        /// <summary>On(バーコード使用)</summary>
        On = 1,
    }

    /// <summary>
    /// [HS-2(HS20型)] バルブ配置
    /// </summary>
    public enum HS20_ValveType : ushort
    {
        /// <summary>Middle</summary>
        Middle = 0,
        /// <summary>High</summary>
        High = 1
    }
}
