using System;

namespace Calvetix.GCDriver.HS20Definitions
{
    /// <summary>
    /// バッチの動作フェーズを定義します。
    /// </summary>
    public enum BatchRunPhase : ushort
    {
        /// <summary>
        /// アイドル状態　※動作未実行
        /// </summary>
        Idle = 0x0,
        /// <summary>
        /// バッチ実行要求受付状態
        /// </summary>
        Set = 0x1,
        /// <summary>
        /// バッチ運転中(システムレディチェック)
        /// </summary>
        Run = 0x2,
        /// <summary>
        /// バッチ停止要求受付中
        /// </summary>
        Stop = 0x3,
        /// <summary>
        /// バッチ一時停止中
        /// </summary>
        Pause = 0x4,
        /// <summary>
        /// バッチ停止指示受付中
        /// </summary>
        Abort = 0x5,
        /// <summary>
        /// エラー状態
        /// </summary>
        Error = 0x8000,
        /// <summary>
        /// バッチ実行要求待ち
        /// </summary>
        Init = 0x10
    }

    /// <summary>
    /// オーブン平衡チェックの延長理由を定義します。
    /// </summary>
    [Flags()]
    public enum OvenEquilExtendedReasons : ushort
    {
        /// <summary>
        /// 延長無し
        /// </summary>
        NotExtended = 0x00,
        /// <summary>
        /// GCレディー/タイムトランスファー未完
        /// </summary>
        GCNotReady = 0x01,
        /// <summary>
        /// 加圧シリンジレディー/トラップ管温度未完
        /// </summary>
        TrapNotReady = 0x02,
        /// <summary>
        /// 前行炉内バイアル処理中
        /// </summary>
        ProcessPreviousRow = 0x04,
        /// <summary>
        /// トレイ等からの搬入バイアル処理中
        /// </summary>
        CarryInVial = 0x08,
        /// <summary>
        /// 処理済みバイアル搬出処理中
        /// </summary>
        CarryOutVial = 0x10
    }

    /// <summary>
    /// バイアル搬入禁止時の理由を定義します。
    /// </summary>
    [Flags()]
    public enum CarryInPutOffReasons : ushort
    {
        /// <summary>
        /// 搬入可能
        /// </summary>
        None = 0,
        /// <summary>
        /// システム未レディー
        /// </summary>
        SystemNotReady = 0x01,
        /// <summary>
        /// システム運転中
        /// </summary>
        SystemBusy = 0x02,
        /// <summary>
        /// オーブン内のバイアルホルダに空きがありません
        /// </summary>
        VialHolderFull = 0x04,
        /// <summary>
        /// 搬入禁止エラー
        /// </summary>
        Prohibit = 0x08
    }

    /// <summary>
    /// バッチにおけるオートサンプラー動作結果を定義します。
    /// </summary>
    public enum BatchActionPhase : ushort
    {
        /// <summary>
        /// エラー/未運転
        /// </summary>
        Idle = 0,
        /// <summary>
        /// 搬入動作
        /// </summary>
        CarryIn = 1,
        /// <summary>
        /// 平衡化動作
        /// </summary>
        Equilib = 2,
        /// <summary>
        /// 加圧プロファイル／GCインジェクション動作
        /// </summary>
        Inject = 3,
        /// <summary>
        /// 搬出動作
        /// </summary>
        CarryOut = 4,
        /// <summary>
        /// 搬出待ち動作(搬出処理はしない動作)
        /// </summary>
        Wait = 5,
        /// <summary>
        /// 冷却動作
        /// </summary>
        Cool = 6,
        /// <summary>
        /// バイアル返却動作指
        /// </summary>
        Return = 7,
    }

    /// <summary>
    /// インジェクション動作のフェーズ状態を定義します。
    /// </summary>
    public enum BatchInjectionPhase : ushort
    {
        /// <summary>
        /// 開閉ページ状態および初期の動作状態
        /// </summary>
        Idle = 0,
        /// <summary>
        /// ガス充填状態
        /// </summary>
        Pressurize,
        /// <summary>
        /// ガス充填後の平衡状態
        /// </summary>
        PressEquilib,   // Equilibrate position
        /// <summary>
        /// 充分な時間ガス充填後、試料充填中に圧力を測定している状態の状態
        /// </summary>
        Loading,
        /// <summary>
        /// 試料充填後の平衡状態
        /// </summary>
        LoadEquilib,
        /// <summary>
        /// ベントガスの排出状態
        /// </summary>
        DryPurge,
        /// <summary>
        /// (インジェクタ内の有効時間のスタート)
        /// </summary>
        Injecting       // Sampling period start
    }
}
