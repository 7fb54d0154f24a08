using System;

namespace Calvetix.LCDriver.CommonData
{
    #region Enum
    /// <summary>
    /// システム状態１
    /// </summary>
    [Flags]
    public enum CBMStatus1
    {
        /// <summary>
        /// 未設定
        /// </summary>
        None = 0,
        /// <summary>
        /// LCレディ中
        /// </summary>
        LC_READY = 1,
        /// <summary>
        /// LC不能
        /// </summary>
        LC_CTONOTREADY = 2,
        /// <summary>
        /// LC実行中
        /// </summary>
        LC_RUN = 4,
        /// <summary>
        /// LCポーズ中
        /// </summary>
        LC_PAUSE = 8,
        /// <summary>
        /// LCホールド中
        /// </summary>
        LC_HOLD = 32,
        /// <summary>
        /// LCエラー中
        /// </summary>
        LC_ERROR = 64,
        /// <summary>
        /// チェック有効化
        /// </summary>
        LC_ACTIVATE = 256,
        /// <summary>
        /// コラム伝達中
        /// </summary>
        LC_FRC_COL = 512,
        /// <summary>
        /// パック待機中
        /// </summary>
        LC_WAITPAC = 1024,
        /// <summary>
        /// パージ中
        /// </summary>
        LC_PURGE = 2048,
        /// <summary>
        /// 注入可能状態移行中
        /// </summary>
        LC_WAITCTO = 16384,
        /// <summary>
        /// スリープ状態中
        /// </summary>
        LC_SLEEP = 32768,
        /// <summary>
        /// 容器字移動中
        /// </summary>
        LC_WAITSUPP = 131072
    }

    /// <summary>
    /// システム状態２
    /// </summary>
    [Flags]
    public enum CBMStatus2
    {
        /// <summary>
        /// 未設定
        /// </summary>
        None = 0,
        /// <summary>
        /// 測定ラインパージ中(A)
        /// </summary>
        LC_PUMP_PURGE_A = 1,
        /// <summary>
        /// 測定ラインパージ中(B)
        /// </summary>
        LC_PUMP_PURGE_B = 2,
        /// <summary>
        /// 測定ラインパージ中(C)
        /// </summary>
        LC_PUMP_PURGE_C = 4,
        /// <summary>
        /// 測定ラインパージ中(D)
        /// </summary>
        LC_PUMP_PURGE_D = 8,
        /// <summary>
        /// 測定ラインパージ中(M)
        /// </summary>
        LC_PUMP_PURGE_M = 0x10,
        /// <summary>
        /// ドレインオープン中
        /// </summary>
        LC_DRAIN_OPEN = 0x10,
        /// <summary>
        /// ポンプ動作中
        /// </summary>
        LC_PUMP_ON = 0x20,
        /// <summary>
        /// オーブン動作中
        /// </summary>
        LC_OVEN_ON = 0x40,
        /// <summary>
        /// 前処理中(Rev.0では未使用)
        /// </summary>
        LC_PRETEATMENT = 0x80,
        /// <summary>
        /// 時間待機中
        /// </summary>
        LC_WAIT_TIME = 0x80,
        /// <summary>
        /// ベースライン安定待機中
        /// </summary>
        LC_WAIT_BASELINE = 0x100,
        /// <summary>
        /// 冷却動作中
        /// </summary>
        LC_COOL_DOWN = 0x200,
        /// <summary>
        /// 電源立ち下がり中
        /// </summary>
        LC_POWER_OFF = 0x400,
        /// <summary>
        /// 初期化動作中
        /// </summary>
        LC_START_UP = 0x800,
        /// <summary>
        /// オーブンドアオープン状態
        /// </summary>
        LC_OVEN_DOOR_OPEN = 0x1000,
        /// <summary>
        /// リザーブ1
        /// </summary>
        LC_RESERVE1 = 0x2000,
        /// <summary>
        /// リザーブ2
        /// </summary>
        LC_RESERVE2 = 0x4000,
        /// <summary>
        /// オートサンプラドアオープン状態
        /// </summary>
        LC_SILDOOR_OPEN = 0x4000,
        /// <summary>
        /// サンプラ注入準備待ち
        /// </summary>
        LC_WAIT_INJIN = 0x8000,
        /// <summary>
        /// サンプラ注入準備完了
        /// </summary>
        LC_INJECT_READY = 0x80000,
        /// <summary>
        /// オーブンA未冷温注入不可
        /// </summary>
        LC_CTO_A_NOT_READY = 0x400000,
        /// <summary>
        /// オーブンB未冷温注入不可
        /// </summary>
        LC_CTO_B_NOT_READY = 0x800000,
        /// <summary>
        /// オーブンC未冷温注入不可
        /// </summary>
        LC_CTO_C_NOT_READY = 0x1000000,
        /// <summary>
        /// オーブンD未冷温注入不可
        /// </summary>
        LC_CTO_D_NOT_READY = 0x2000000,
        /// <summary>
        /// コマンドリード中
        /// </summary>
        LC_ST2_B_CMD_READING = 0x4000000,
        /// <summary>
        /// チューブパージR0中
        /// </summary>
        LC_ST2_B_IPURGING_R0 = 0x8000000,
        /// <summary>
        /// チューブパージR1中
        /// </summary>
        LC_ST2_B_IPURGING_R1 = 0x10000000,
        /// <summary>
        /// チューブパージR2中
        /// </summary>
        LC_ST2_B_IPURGING_R2 = 0x20000000,
        /// <summary>
        /// チューブパージRNS中
        /// </summary>
        LC_ST2_B_IPURGING_RNS = 0x40000000,
        /// <summary>
        /// チューブパージINJ中
        /// </summary>
        LC_ST2_B_IPURGING_INJ = -2147483648 /*-0x80000000*/
    }

    /// <summary>
    /// システム状態３
    /// </summary>
    [Flags]
    public enum CBMStatus3
    {
        /// <summary>
        /// 未設定
        /// </summary>
        None = 0,
        /// <summary>
        /// ステージオープン中
        /// </summary>
        STACK_OPEN = 1,
        /// <summary>
        /// ラック交換中
        /// </summary>
        CHANGING_RACK = 2,
        /// <summary>
        /// 初期化中
        /// </summary>
        INIT_CHANGER = 4,
        /// <summary>
        /// オートサンプラ待機中
        /// </summary>
        WAIT_SIL = 8,
        /// <summary>
        /// 手動パージ中
        /// </summary>
        MANUAL_PRIME = 0x10,
        /// <summary>
        /// ラック認識中
        /// </summary>
        CHECKING_RACK = 0x20,
        /// <summary>
        /// 未冷却中
        /// </summary>
        COOLER_NOT_READY = 0x40,
        /// <summary>
        /// コンチ交換中
        /// </summary>
        INIT_CONC_REPLACEMENT = 0x80,
        /// <summary>
        /// ウォームアップ中
        /// </summary>
        WARM_UP = 0x100,
        /// <summary>
        /// 初期化指示待ち
        /// </summary>
        WAIT_SEQ = 0x200,
        /// <summary>
        /// オートサンプラドアオープン状態
        /// </summary>
        SILDOOR_OPEN = 0x2000,
        /// <summary>
        /// セーフティロック有効
        /// </summary>
        SAFTY_LOCK = 0x4000,
        /// <summary>
        /// サンプラー測定パージ
        /// </summary>
        SIL_PUMP_PURGE = 0x8000,
        /// <summary>
        /// ファストモード
        /// </summary>
        FAST_MODE = 0x10000,
        /// <summary>
        /// ラック無し
        /// </summary>
        CHANGER_NO_RACK = 0x20000,
        /// <summary>
        /// 前処理出来ない状態
        /// </summary>
        ST3_MON_SIL_PRETREAT = 0x200000,
        /// <summary>
        /// 後処理出来ない状態
        /// </summary>
        ST3_MON_SIL_POSTTREAT = 0x400000,
        /// <summary>
        /// 停止出来ない状態
        /// </summary>
        ST3_MON_SIL_STOP = 0x800000,
        /// <summary>
        /// 荷重予備注入不許可
        /// </summary>
        ST3_MON_SIL_PURRE_CANCEDED = 0x1000000,
        /// <summary>
        /// 重複注入＋バイアル必要の矛盾
        /// </summary>
        ST3_MON_OVERLAP_SIL_NOVIAL = 0x2000000,
        /// <summary>
        /// 緊急状態(左ストッパオープン)
        /// </summary>
        ST3_MON_SIL_RACK_OPEN_L = 0x4000000,
        /// <summary>
        /// 緊急状態(中央ストッパオープン)
        /// </summary>
        ST3_MON_SIL_RACK_OPEN_M = 0x8000000,
        /// <summary>
        /// 緊急状態(右ストッパオープン)
        /// </summary>
        ST3_MON_SIL_RACK_OPEN_R = 0x10000000,
        /// <summary>
        /// 反転不可、レイアウト未決定
        /// </summary>
        ST3_MON_SIL_RACK_OPEN_CTRL = 0x20000000,
        /// <summary>
        /// 手動オープン中 Rev.0で未対応
        /// </summary>
        ST3_MON_SIL_DOOR_OPEN_FPANEL = 0x40000000,
        /// <summary>
        /// 手動回復 未使用
        /// </summary>
        ST3_MON_SIL_NEEDLE_SETTINGS_AVAILABLE = -2147483648 /*-0x80000000*/
    }

    /// <summary>
    /// システム状態４
    /// </summary>
    [Flags]
    public enum CBMStatus4
    {
        /// <summary>
        /// 未設定
        /// </summary>
        None = 0,
        /// <summary>
        /// 緊急状態(リフィルドアオープン)
        /// </summary>
        ST4_MON_SIL_DOOR_OPEN_CTRL = 1,
        /// <summary>
        /// ラック順序が上から下かつ手前から奥の順に並んでいない
        /// </summary>
        ST4_MON_SIL_RACK_ORDER = 2,
        /// <summary>
        /// 手動回復 ニードルがZHome以外の時のLCOFF対応
        /// </summary>
        ST4_MON_SIL_Z_HOME = 4,
        /// <summary>
        /// サンプルクーラ未冷却で注入不可
        /// </summary>
        SampleCoolerNotReady = 16,
        /// <summary>
        /// 検出セルA未冷却で注入不可
        /// </summary>
        DetACellTempNotReady = 32,
        /// <summary>
        /// 検出セルB未冷却で注入不可
        /// </summary>
        DetBCellTempNotReady = 64,
        /// <summary>
        /// オーブンドアAオープン
        /// </summary>
        OvenDoorOpenA = 256,
        /// <summary>
        /// オーブンドアBオープン
        /// </summary>
        OvenDoorOpenB = 512,
        /// <summary>
        /// オーブンドアCオープン
        /// </summary>
        OvenDoorOpenC = 1024,
        /// <summary>
        /// オーブンドアDオープン
        /// </summary>
        OvenDoorOpenD = 2048
    }


    /// <summary>
    /// システム状態５
    /// </summary>
    [Flags]
    public enum CBMStatus5
    {
        /// <summary>
        /// 未設定
        /// </summary>
        None = 0,

        /// <summary>
        /// 検出セルA使用中フラグ
        /// </summary>
        RF3D_DetA_3D_Setted = 1,

        /// <summary>
        /// 検出セルB使用中フラグ
        /// </summary>
        RF3D_DetB_3D_Setted = 2,

        /// <summary>
        /// 検出セルA 3D測定中
        /// </summary>
        RF3D_DetA_3D_Measuring = 4,

        /// <summary>
        /// 検出セルB 3D測定中
        /// </summary>
        RF3D_DetB_3D_Measuring = 8,

        /// <summary>
        /// 検出セルA スキャン中
        /// </summary>
        RF3D_DetA_3D_Scaning = 16,

        /// <summary>
        /// 検出セルB スキャン中
        /// </summary>
        RF3D_DetB_3D_Scaning = 32
    }

    /// <summary>
    /// システム状態６
    /// </summary>
    public enum CBMStatus6
    {
        /// <summary>
        /// 未設定
        /// </summary>
        None = 0,

        /// <summary>
        /// 初期化中
        /// </summary>
        Initializing = 1 << 0, 

        /// <summary>
        /// シャットダウンシーケンス中
        /// </summary>
        ShutdownSequencing = 1 << 1, 

        /// <summary>
        /// 電源OFF
        /// </summary>
        PowerDown = 1 << 2, 

        /// <summary>
        /// 予約ビット3
        /// </summary>
        Dum3 = 1 << 3,

        /// <summary>
        /// 予約ビット4
        /// </summary>
        Dum4 = 1 << 4, 

        /// <summary>
        /// 予約ビット5
        /// </summary>
        Dum5 = 1 << 5, 

        /// <summary>
        /// 予約ビット6
        /// </summary>
        Dum6 = 1 << 6, 

        /// <summary>
        /// 予約ビット7
        /// </summary>
        Dum7 = 1 << 7, 

        /// <summary>
        /// 予約ビット8
        /// </summary>
        Dum8 = 1 << 8,

        /// <summary>
        /// 予約ビット9
        /// </summary>
        Dum9 = 1 << 9, 

        /// <summary>
        /// 予約ビット10
        /// </summary>
        Dum10 = 1 << 10, 

        /// <summary>
        /// ポンプAパージ中
        /// </summary>
        PurgeA2 = 1 << 11, 

        /// <summary>
        /// ポンプBパージ中
        /// </summary>
        PurgeB2 = 1 << 12, 

        /// <summary>
        /// ポンプCパージ中
        /// </summary>
        PurgeC2 = 1 << 13, 

        /// <summary>
        /// ポンプDパージ中
        /// </summary>
        PurgeD2 = 1 << 14, 

        /// <summary>
        /// 機能点検中
        /// </summary>
        MeintananceValidation = 1 << 15, 

        /// <summary>
        /// 予約ビット15
        /// </summary>
        Dum15 = 1 << 15, 

        /// <summary>
        /// 予約ビット16
        /// </summary>
        Dum16 = 1 << 16, 

        /// <summary>
        /// 手動パージ中17
        /// </summary>
        ManualPrime17 = 1 << 17,

        /// <summary>
        /// 手動パージ中18
        /// </summary>
        ManualPrime18 = 1 << 18, 

        /// <summary>
        /// 手動パージ中19
        /// </summary>
        ManualPrime19 = 1 << 19, 

        /// <summary>
        /// 手動パージ中20
        /// </summary>
        ManualPrime20 = 1 << 20, 

        /// <summary>
        /// 手動パージ中21
        /// </summary>
        ManualPrime21 = 1 << 21, 

        /// <summary>
        /// 手動パージ中22
        /// </summary>
        ManualPrime22 = 1 << 22, 

        /// <summary>
        /// 手動パージ中23
        /// </summary>
        ManualPrime23 = 1 << 23, 

        /// <summary>
        /// 手動パージ中24
        /// </summary>
        ManualPrime24 = 1 << 24, 
    }
    #endregion
}
