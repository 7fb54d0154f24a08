using System;

namespace Calvetix.LCDriver.CommonData
{
    #region Enum
    /// <summary>
    /// 積送先モジュール番号
    /// </summary>
    public enum EnumComponentID
    {
        /// <summary>
        /// 未設定
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// コントロールボード
        /// </summary>
        SYSCON = 1,
        /// <summary>
        /// オートサンプラ
        /// </summary>
        ISO = 2,
        /// <summary>
        /// LC30AD(B側)
        /// </summary>
        BGE = 3,
        /// <summary>
        /// LC30AD(T側)
        /// </summary>
        TGE = 4,
        /// <summary>
        /// LC30AD(LPG)
        /// </summary>
        LPGE = 5,
        /// <summary>
        /// ポンプ
        /// </summary>
        BINPUMP = 6,
        /// <summary>
        /// サンプラ
        /// </summary>
        SAMPLER = 7,
        /// <summary>
        /// インテグレートCTO
        /// </summary>
        OVEN = 8,
        /// <summary>
        /// UV検出器
        /// </summary>
        UV = 9,
        /// <summary>
        /// 蛍光検出器
        /// </summary>
        RF = 10,
        /// <summary>
        /// RI検出器
        /// </summary>
        RID = 11,
        /// <summary>
        /// AD
        /// </summary>
        AD = 12,
        /// <summary>
        /// Module numbers continue in sequence after AD = 12. Each value identifies one module, so
        /// existing numbers must stay fixed and new modules should take 22 and up.
        /// </summary>
        SUBCON = 13,
        SUBCONB = 14,
        PDA = 15,
        IntegratedLC = 16,
        PUMP = 17,
        FRC = 18,
        /// <summary>
        /// SAMPLER2, UVD2 and PDA2 are separate IDs for a second unit of a kind. The unit's
        /// position is not carried in the SAMPLER, UV or PDA values.
        /// </summary>
        SAMPLER2 = 19,
        UVD2 = 20,
        PDA2 = 21,
    }

    /// <summary>
    /// システム状態
    /// </summary>
    public enum EnumSystemStatus
    {
        /// <summary>
        /// LCドライバ初期化中
        /// </summary>
        NotInitialized = -2,
        /// <summary>
        /// オフライン状態
        /// </summary>
        Offline = -1,
        /// <summary>
        /// LC未接続状態
        /// </summary>
        NotConnected = 0,
        /// <summary>
        /// LC状態
        /// </summary>
        IntegratedLC_PowerDown = 1, 
        /// <summary>
        /// LC状態
        /// </summary>
        IntegratedLC_ShutdownSequencing = 2, 
        /// <summary>
        /// LC状態
        /// </summary>
        IntegratedLC_Initializing = 3, 
        /// <summary>
        /// エラー中
        /// </summary>
        Error = 4, 
        /// <summary>
        /// LC状態
        /// </summary>
        IntegratedLC_MeintenanceValidation = 5,
        /// <summary>
        /// 未接続
        /// </summary>
        PdaNotConnected = 6,
        /// <summary>
        /// フローセル未接続
        /// </summary>
        PdaNotConnectCell = 7,
        /// <summary>
        /// フローセル未登録
        /// </summary>
        PdaNotRegisterCell = 8,
        /// <summary>
        /// 積算時間未設定
        /// </summary>
        PdaNotAdjustExposureTime = 9,
        /// <summary>
        /// 波長校正要求
        /// </summary>
        PdaCalibrateWavelength = 10,
        /// <summary>
        /// エラー発生
        /// </summary>
        PdaError = 11,
        /// <summary>
        /// リモートOFF
        /// </summary>
        OpticalLinkOff = 12,
        /// <summary>
        /// ローカル操作状態
        /// </summary>
        LocalMode = 13,
        /// <summary>
        /// オートサンプラステージオープン状態
        /// </summary>
        StackOpen = 14,
        /// <summary>
        /// 手動回復
        /// </summary>
        SILDoorOpen_SafetyLock = 15,
        /// <summary>
        /// オートサンプラドアオープン状態1
        /// </summary>
        SILDoorOpen = 16,
        /// <summary>
        /// バイアル容器受皿認識不可1
        /// </summary>
        NoRack_RackPlateL = 17,
        /// <summary>
        /// バイアル容器受皿認識不可2
        /// </summary>
        NoRack_RackPlateM = 18,
        /// <summary>
        /// バイアル容器受皿認識不可3
        /// </summary>
        NoRack_RackPlateR = 19,        
        /// <summary>
        /// ラック無し
        /// </summary>
        NoRack_CtlRack = 20,
        /// <summary>
        /// ロッカー交換待ち
        /// </summary>
        SILDoorOpen_CtrlRack = 21,
        /// <summary>
        /// 本体時間待ち
        /// </summary>
        SILDoorOpen_FrontPanel = 22,        
        /// <summary>
        /// ラック交換中
        /// </summary>
        ChangingRack = 23,
        /// <summary>
        /// ラック認識中
        /// </summary>
        InitializingChanger = 24,
        /// <summary>
        /// Z原点復帰中
        /// </summary>
        SILNeedleZHome = 25,
        /// <summary>
        /// オートサンプラ待機中
        /// </summary>
        WaitSIL = 26,
        /// <summary>
        /// 手動パージ中
        /// </summary>
        ManualPrime = 27, 
        /// <summary>
        /// 測定ラインパージ中
        /// </summary>
        PurgeMeasuringLineWithR0 = 28, 
        /// <summary>
        /// C-2端子ラインパージ中
        /// </summary>
        PurgeRinsePortWithR0 = 29, 
        /// <summary>
        /// B-1端子ラインパージ中
        /// </summary>
        PurgeRinsePortWithR1 = 30, 
        /// <summary>
        /// A-1端子ラインパージ中
        /// </summary>
        PurgeRinsePortWithR2 = 31, 
        /// <summary>
        /// パージ中
        /// </summary>
        Purge = 32, 
        /// <summary>
        ///  サプレッサ内部 シリンジ移動中
        /// </summary>
        WaitSuppressor = 33,
        /// <summary>
        /// 分析ポーズ中
        /// </summary>
        Pause = 34, 
        /// <summary>
        /// 分析ホールド中
        /// </summary>
        Hold = 35, 
        /// <summary>
        /// 時間プログラム実行中
        /// </summary>
        PerformingTimeProgram = 36, 
        /// <summary>
        /// 分析中
        /// </summary>
        Running = 37, 
        /// <summary>
        /// Aポンプパージ中
        /// </summary>
        PumpPurgeA = 38,
        /// <summary>
        /// Aポンプパージ中１
        /// </summary>
        IntegratedLC_PumpPurgeA1 = 39,
        /// <summary>
        /// Bポンプパージ中
        /// </summary>
        PumpPurgeB = 40, 
        /// <summary>
        /// Bポンプパージ中１
        /// </summary>
        IntegratedLC_PumpPurgeB1 = 41,
        /// <summary>
        /// Cポンプパージ中
        /// </summary>
        PumpPurgeC = 42, 
        /// <summary>
        /// Cポンプパージ中１
        /// </summary>
        IntegratedLC_PumpPurgeC1 = 43,
        /// <summary>
        /// Dポンプパージ中
        /// </summary>
        PumpPurgeD = 44,
        /// <summary>
        /// Dポンプパージ中１
        /// </summary>
        IntegratedLC_PumpPurgeD1 = 45,
        /// <summary>
        /// Aポンプパージ中２
        /// </summary>
        IntegratedLC_PumpPurgeA2 = 46,
        /// <summary>
        /// Bポンプパージ中２
        /// </summary>
        IntegratedLC_PumpPurgeB2 = 47,
        /// <summary>
        /// Cポンプパージ中２
        /// </summary>
        IntegratedLC_PumpPurgeC2 = 48,
        /// <summary>
        /// Dポンプパージ中２
        /// </summary>
        IntegratedLC_PumpPurgeD2 = 49,
        /// <summary>
        /// 薬液合紙中
        /// </summary>
        InitConcFlow = 50, 
        /// <summary>
        /// ウォームアップ中
        /// </summary>
        IntagratedLC_WarmUp = 51,
        /// <summary>
        /// The values continue after IntagratedLC_WarmUp = 51 and rise by one up to Ready = 78.
        /// Inserting a member here would renumber every later member, so new states belong after
        /// Ready.
        /// </summary>
        ExecutingRIDetectorAutopurge = 52, 
        PdaTurnOnOffLamp = 53, 
        IntegratedLC_DrainOpen = 54, 
        WaitOvenA = 55, 
        WaitOvenB = 56, 
        WaitOvenC = 57,
        WaitOvenD = 58,
        WaitOven = 59,
        DetectingRack = 60,
        CollectingFractions = 61,
        Transmitting = 62,
        WaitingForStartSignal = 63,
        Posttreatment = 64,
        Pretreatment = 65, 
        Stopping = 66, 
        Rinsing = 67, 
        Plot = 68,
        Scannig = 69,
        WaitingDP = 70,
        PerformingSystemCheck = 71,
        /// <summary>
        /// OvenDoorOpen is one state for any oven door. The per-door detail exists only as the
        /// separate OvenDoorOpenA to D bits in CBMStatus4.
        /// </summary>
        OvenDoorOpen = 72, 
        WaitSampleCooler = 73, 
        PdaWaitFlowCellThermostat = 74,
        WaitFlowCellThermostat = 75, 
        WaitingForRIDetector = 76, 
        PdaStandby = 77, 
        /// <summary>
        /// Ready has the highest value in this enum. It is not zero, so default(EnumSystemStatus)
        /// is NotConnected, not Ready.
        /// </summary>
        Ready = 78
    }

    /// <summary>
    /// PDAの状態定義
    /// </summary>
    public enum EnumPdaStatus
    {
        /// <summary>
        /// 未初期化状態
        /// </summary>
        NotInitialized = -2,
        /// <summary>
        /// オフライン状態
        /// </summary>
        Offline = -1,
        /// <summary>
        /// 未接続
        /// </summary>
        NotConnected = 0,
        /// <summary>
        /// 致命的エラー
        /// </summary>
        FatalError = 1,
        /// <summary>
        /// フローセル未接続
        /// </summary>
        NotConnectCell = 2, 
        /// <summary>
        /// フローセル未登録
        /// </summary>
        NotRegisterCell = 3, 
        /// <summary>
        /// 積算時間未設定
        /// </summary>
        NotAdjustExposureTime = 4, 
        /// <summary>
        /// 波長校正要求
        /// </summary>
        NotCalibrateWavelength = 5, 
        /// <summary>
        /// エラー発生
        /// </summary>
        Error = 6, 
        /// <summary>
        /// システムチェック中
        /// </summary>
        PerformingSystemCheck = 7,
        /// <summary>
        /// スタンバイ
        /// </summary>
        Standby = 8, 
        /// <summary>
        /// 測定中
        /// </summary>
        Measuring = 9, 
        /// <summary>
        /// 分析中
        /// </summary>
        Running = 10, 
        /// <summary>
        /// ランプ On/Off セレクト実行中
        /// </summary>
        TurnOnOffLamp = 11, 
        /// <summary>
        /// フローセル温調中
        /// </summary>
        WaitFlowCellThermostat = 12, 
        /// <summary>
        /// レディー状態
        /// </summary>
        Ready = 13
    }

    /// <summary>
    /// Zero is Unknown here and in the model enums below. An unset field or default(T) therefore
    /// reads as "model not identified", never as a real model.
    /// </summary>
    public enum EnumSamplerType
    {
        Unknown = 0,
        SIL30AC = 1,
        SIL30ACMP = 2,
        SIL20A = 3,
        SIL20AC = 4,
        SIL20AXR = 5,
        SIL20ACXR = 6,
        SIL40 = 7,
        SIL40C = 8,
        SIL40XR = 9,
        SIL40CXR = 10,
    }

    /// <summary>
    /// The names mix families and OEM variants, and the values follow declaration order rather than
    /// family. Do not infer a model family from a numeric range.
    /// </summary>
    public enum EnumPumpType
    {
        Unknown = 0,
        LC30AD = 1,
        LC20AD = 2,
        LC20AT = 3,
        LC20ADXR = 4,
        LC30AD_OEM2 = 5,
        LC20AD_OEM2 = 6,
        LC20ADXR_OEM2 = 7,
        LC20Ai = 8,
        LC20AB = 9,
        LC40D = 10,
        LC40DXR = 11,
        LC40BXR = 12,
        LC40PSF = 13,
        LC6AD = 14,
        LC8A = 15,
        LC10Ai = 16,
        LC20AP = 17,
        LC30ADSF = 18,
        LC20AR = 19,
    }

    public enum EnumOvenType
    {
        Unknown = 0,
        CTO30A = 1,
        CTO30AS = 2,
        CTO20A = 3,
        CTO20AC = 4,
    }

    /// <summary>
    /// Only two sub-controller models are defined. Any other raw value cast to this type is not a
    /// named member.
    /// </summary>
    public enum EnumSubControllerType
    {
        Unknown = 0,
        OptionBoxVp = 1,
        OptionBoxVpB = 2,
    }

    public enum EnumUvdType
    {
        Unknown = 0,
        SPD20A = 1,
        SPD20AV = 2,
    }

    public enum EnumRidType
    {
        Unknown = 0,
        RID20A = 1,
        RID20A_410 = 2,
    }

    public enum EnumFldType
    {
        Unknown = 0,
        RF20A = 1,
        RF20AXS = 2,
    }

    /// <summary>
    /// AD1 and AD2 are model codes, not channel indexes. Do not use them to index an array of
    /// analog channels.
    /// </summary>
    public enum EnumAnalogType
    {
        Unknown = 0,
        AD1 = 1,
        AD2 = 2,
    }

    /// <summary>
    /// 分析モード
    /// </summary>
    public enum EnumSystemCheckMode
    {
        /// <summary>
        /// Check Nothing
        /// </summary>
        NoCheck = 0,
        /// <summary>
        /// Check Some Checkbox
        /// </summary>
        Check = 1, 
        /// <summary>
        /// Check All Checkbox
        /// </summary>
        StrictCheck = 2
    }

    /// <summary>
    /// The lite variants have their own values (2 and 4). Compare against both members when code
    /// must treat a model and its lite form alike.
    /// </summary>
    public enum EnumSysconType
    {
        Unknown = 0,
        CBM20A = 1,
        CBM20Alite = 2,
        CBM40 = 3,
        CBM40lite = 4,
    }

    /// <summary>
    /// LC2030 here is 1, while EnumPDAType.LC2030 is 3. Casting between the two enums does not keep
    /// the model.
    /// </summary>
    public enum EnumIntegratedLCModel
    {
        Unknown = 0,
        LC2030 = 1,
        LC2030C = 2,
        LC2030C3D = 3,
        LC2040C = 4,
        LC2040C3D = 5,
        LC2030CS = 6,
        LC2030CLT = 7,
        LC2040CLT = 8,
        LC2040CMT = 9,
        LC2040C3DMT = 10,
        LC2030Plus = 11,
        LC2030CPlus = 12,
        LC2030C3DPlus = 13,
        LC2040CPlus = 14,
        LC2040C3DPlus = 15,
        LC2030CLTPlus = 16,
        LC2040CLTPlus = 17,
        LC2040CMTPlus = 18,
        LC2040C3DMTPlus = 19,
        OEM_AB100 = 20,
    }

    /// <summary>
    /// LC2030 appears as a PDA type because the integrated LC carries its own PDA. Its value, 3,
    /// differs from EnumIntegratedLCModel.LC2030.
    /// </summary>
    public enum EnumPDAType
    {
        Unknown = 0,
        SPDM30A = 1,
        SPDM20A = 2,
        LC2030 = 3,
        LC2050 = 4,
    }

    /// <summary>
    /// Each caution is a single bit, so several can be reported at once. Test with HasFlag or a
    /// mask, not with ==. Example: CoverOpen | Leak = 1 | 4 = 5.
    /// </summary>
    [Flags]
    public enum EnumPdaCautionStatus : int
    {
        None = 0,
        CoverOpen = 1,
        NotConnectFlowCell = 2,
        Leak = 4,
        OverHeat = 8,
        NotRegisterFlowCell = 16,
        NotAdjustExposureTime = 32,
        NotCaribrateWavelength = 64,
    }

    /// <summary>
    /// Normal is 0, so default(EnumUICustomization) leaves an element editable and visible.
    /// </summary>
    public enum EnumUICustomization
    {
        Normal = 0,
        ReadOnly = 1,
        Hide = 2,
    }

    /// <summary>
    /// Unknown = 0 is what an unset value reads as. Only Topaz names a preconfigured system.
    /// </summary>
    public enum EnumPreconfiguredSystemType
    {
        Unknown = 0,
        Topaz = 1
    }

    /// <summary>
    /// pcvのｺﾝﾌﾟﾘﾊﾞﾙ用
    /// </summary>
    public enum Enum2posValveModel
    {
        /// <summary>
        /// None = 0 means no valve fitted, and it is also what default(T) gives. Value 2 is FCV32AH
        /// here but FCV14AH in the six-port and oven enums.
        /// </summary>
        None = 0,
        FCV12AH = 1,
        FCV32AH = 2,
    }

    /// <summary>
    /// FCV14AH is 2 here and also 2 in EnumOvenValveModel. Other names do not line up across the
    /// valve enums.
    /// </summary>
    public enum Enum6posValveModel
    {
        None = 0,
        FCV13AL = 1,
        FCV14AH = 2,
    }

    /// <summary>
    /// FCV32AH is 3 here but 2 in Enum2posValveModel. Convert between valve enums by name, never by
    /// casting the number.
    /// </summary>
    public enum EnumOvenValveModel
    {
        None = 0,
        FCV12AH = 1,
        FCV14AH = 2,
        FCV32AH = 3,
        FCV34AH = 4,
        FCV36AH = 5,
    }

    public enum EnumFractionCollectorType
    {
        Unknown = 0,
        FRC10A = 1,
    }

    /// <summary>
    /// The FCV10AL to FCV15AL names recur in EnumSubconSolenoidValveModel, but here each is one
    /// higher because LPGEUnit takes 1. Example: FCV10AL is 2 here and 1 there.
    /// </summary>
    public enum EnumSolenoidValveModel
    {
        None = 0,
        LPGEUnit = 1,
        FCV10AL = 2,
        FCV10ALvp = 3,
        FCV11AL = 4,
        FCV11ALS = 5,
        FCV15AL = 6,
        RSV30A = 7,
        FCV7AL = 8,
        FCV130AL = 9,
        FCV200AL = 10,
        FCV230AL_2 = 11,
        FCV230AL_4 = 12,
    }

    /// <summary>
    /// There is no LPGEUnit member, so every shared name sits one lower than in
    /// EnumSolenoidValveModel. Casting between the two enums maps to the wrong valve.
    /// </summary>
    public enum EnumSubconSolenoidValveModel
    {
        None = 0,
        FCV10AL = 1,
        FCV10ALvp = 2,
        FCV11AL = 3,
        FCV11ALS = 4,
        FCV15AL = 5,
    }

    public enum EnumFcvType
    {
        FcvType0 = 0, // (2ピン):POSIX4501 --> 取り扱いはＩＶのみとする
        FcvType1 = 1, // (4ピン):POSIX4901
        FcvType2 = 2, // (6ピン):POSIX7201, 7202, 7205
    }

    public enum EnumInjectionType
    {
        /// <summary>
        /// ダイレクト注入
        /// </summary>
        Direct = 0,
        /// <summary>
        /// ループ注入
        /// </summary>
        Loop = 1,
    }

    /// <summary>
    /// Declaration order is not value order. Enum.GetValues returns members sorted by value (None,
    /// MTP_96 = 1, MTP_384 = 2, DWP_384 = 3, DWP_96 = 4, Vial_1mL = 6, Vial_1p5mL = 7, Vial_4mL =
    /// 8), and 5 is unassigned.
    /// </summary>
    public enum EnumPlateType
    {
        None = 0,
        MTP_96 = 1,
        DWP_96 = 4,
        Vial_1p5mL = 7,
        MTP_384 = 2,
        DWP_384 = 3,
        Vial_1mL = 6,
        Vial_4mL = 8
    }

    public enum EnumUnitType
    {
        /// <summary>
        /// Unit_Volt is 0, so an unset unit reads as volts.
        /// </summary>
        Unit_Volt = 0,
        Unit_AU = 1,
        Unit_RIU = 2
    }

    /// <summary>
    /// 圧力単位
    /// </summary>
    public enum EnumPressureUnit
    {
        /// <summary>
        /// Unit_kgf is 0, so an unset pressure unit reads as kgf. A driver's supported list
        /// (IOptionalSettings) may still exclude it.
        /// </summary>
        Unit_kgf = 0,
        Unit_psi = 1,
        Unit_MPa = 2,
        Unit_bar = 3
    }

    /// <summary>
    /// プロパティの型
    /// </summary>
    public enum EnumPropertyType
    {
        /// <summary>
        /// The type tag picks how a property value is read. It should match the value actually sent
        /// with SetProperty and GetProperty.
        /// </summary>
        PropertyInt = 0,
        PropertyDouble = 1,
        PropertyString = 2,
        PropertyBool = 3
    }

    /// <summary>
    /// 共通アクションコマンド
    /// </summary>
    public enum EnumCommonActionCommand
    {
        /// <summary>
        /// None = 0 is the default, meaning no command.
        /// </summary>
        None = 0,
        SetProperty = 1,
        GetProperty = 2
    }

    /// <summary>
    /// Done is 0, so default(EnumAutoPurgeRunState) reads as finished, not as None, which is 3. Set
    /// the state explicitly before relying on it.
    /// </summary>
    public enum EnumAutoPurgeRunState
    {
        Done = 0,
        Run = 1,
        Stop = 2,
        None = 3,
        Error = 4,
        Cancel = 5
    }

    /// <summary>
    /// Unlike EnumAutoPurgeRunState, this enum uses None = 0 and Done = 3. The two cannot be cast
    /// into each other.
    /// </summary>
    public enum EnumAutoPurgeStatus
    {
        None = 0,
        Wait = 1,
        Purging = 2,
        Done = 3,
        Cancel = 4
    }

    /// <summary>
    /// Values 0 to 3 are shared with EnumSolventDeliveryMode.
    /// </summary>
    public enum EnumPumpMode
    {
        ISO = 0,
        BGE = 1,
        TGE = 2,
        LPGE = 3,
    }

    public enum EnumSolventDeliveryMode
    {
        /// <summary>
        /// The first four members take their values from EnumPumpMode, so casting between the two
        /// keeps the meaning for 0 to 3. BGEx2 (4) and ConstantPressure (5) have no EnumPumpMode
        /// member, and casting them yields an unnamed value.
        /// </summary>
        ISO = (int)EnumPumpMode.ISO ,
        BGE = (int)EnumPumpMode.BGE ,
        TGE = (int)EnumPumpMode.TGE ,
        LPGE = (int)EnumPumpMode.LPGE ,
        BGEx2 = 4 ,
        ConstantPressure = 5,
    }

    /// <summary>
    /// Ports A to D are 0 to 3, so a port can index a four-element array directly.
    /// </summary>
    public enum EnumModulePort
    {
        A = 0,
        B = 1,
        C = 2,
        D = 3
    }

    /// <summary>
    /// Report is 0 and is therefore the default mode.
    /// </summary>
    public enum EnumReportMode
    {
        Report = 0,
        ShowHidden = 1
    }

    /// <summary>
    /// NonVisible is 0, so a tile whose state was never set is hidden.
    /// </summary>
    public enum EnumTileState
    {
        /// <summary>
        /// All Invisible.
        /// </summary>
        NonVisible = 0,
        /// <summary>
        /// Minimize.
        /// </summary>
        Minimize = 1,
        /// <summary>
        /// All Visible.
        /// </summary>
        Normal = 2,
        /// <summary>
        /// Only Basic Parameter Visible.
        /// </summary>
        Simple = 3,
        /// <summary>
        /// Show Options.
        /// </summary>
        Detail = 4,
    }

    /// <summary>
    /// Normal is 0, so an unset size is the standard size.
    /// </summary>
    public enum EnumTileSize
    {
        /// <summary>
        /// 標準
        /// </summary>
        Normal = 0,
        /// <summary>
        /// Large is the only size other than the standard one.
        /// </summary>
        Large = 1,
    }

    public enum EnumSystemCheckState
    {
        /// <summary>
        /// 待機中
        /// </summary>
        Idle = 0,
        /// <summary>
        /// 実施中
        /// </summary>
        Running = 1,
        /// <summary>
        /// 終了処理中
        /// </summary>
        Stopping = 2,
        /// <summary>
        /// エラー発生
        /// </summary>
        Error = 3
    }

    /// <summary>
    /// Report types are single bits, so one request can ask for several. Example: Consume | Log = 1
    /// | 8 = 9.
    /// </summary>
    [System.Flags()]
    public enum FlagSystemCheckReportType
    {
        None = 0,
        /// <summary>
        /// ｺﾝｻﾝﾌﾟｼｮﾝ点検
        /// </summary>
        Consume = 1,
        /// <summary>
        /// ﾕﾆｯﾄ点検
        /// </summary>
        UnitCheck = 2,
        /// <summary>
        /// 波形点検
        /// </summary>
        WaveCheck = 4,
        /// <summary>
        /// ﾛｸﾞ
        /// </summary>
        Log = 8,
        /// <summary>
        /// 点検詳細結果
        /// </summary>
        Detail = 16,
    }

    /// <summary>
    /// 組み込みLCコマンドID
    /// </summary>
    public enum EnumActionType
    {
        /// <summary>
        /// エラークリア
        /// </summary>
        ClearError = 0,
        /// <summary>
        /// 全機チェック無効
        /// </summary>
        ActivateOff = 1,
        /// <summary>
        /// 全機チェック有効
        /// </summary>
        ActivateOn = 2,
        /// <summary>
        /// LCシステムチェック
        /// </summary>
        SystemCheck = 3,
        /// <summary>
        /// 自動ﾊﾟｰｼﾞ
        /// </summary>
        Autopurge = 4,
        /// <summary>
        /// LC停止
        /// </summary>
        LCStop = 5,
        /// <summary>
        /// 接続
        /// </summary>
        Connect = 6,
        /// <summary>
        /// 切断
        /// </summary>
        Disconnect = 7,
        /// <summary>
        /// [積送ｺﾏﾝﾄﾞ]ﾎﾟﾝﾌﾟ起動
        /// </summary>
        PumpOn = 8,
        /// <summary>
        /// [積送ｺﾏﾝﾄﾞ]ﾎﾟﾝﾌﾟ停止
        /// </summary>
        PumpOff = 9,
        /// <summary>
        /// [積送ｺﾏﾝﾄﾞ]ｵｰﾌﾞﾝ起動
        /// </summary>
        OvenOn = 10,
        /// <summary>
        /// [積送ｺﾏﾝﾄﾞ]ｵｰﾌﾞﾝ停止
        /// </summary>
        OvenOff = 11,
        /// <summary>
        /// PDAｴﾗｰｸﾘｱ
        /// </summary>
        PdaClearError = 12,
        /// <summary>
        /// ﾊﾞｰｼﾞｮﾝ情報の取得
        /// </summary>
        AboutUI = 13,
        /// <summary>
        /// [積送ｺﾏﾝﾄﾞ]LCの電源On
        /// </summary>
        InstrumentOn = 14,
        /// <summary>
        /// [積送ｺﾏﾝﾄﾞ]LCの電源Off
        /// </summary>
        InstrumentOff = 15
    }


    #region LC2030C2

    /// <summary>
    /// Bit 16 (value 16) and bits 8 to 16 above it are not named. The three "range over" cautions
    /// sit apart in bits 17 to 19 (131072, 262144, 524288).
    /// </summary>
    [Flags]
    public enum RIDStatus
    {
        None = 0,
        /// <summary>
        /// RI検出器重故障エラー
        /// </summary>
        FatalError = 1,
        /// <summary>
        /// RI検出器アラーム
        /// </summary>
        Alarm = 2,
        /// <summary>
        /// ﾎｰﾑﾎﾟｼﾞｼｮﾝ中
        /// </summary>
        SeekingHome = 4,
        /// <summary>
        /// ﾗｲﾄ調整中
        /// </summary>
        ExecuteBalance = 8,
        /// <summary>
        /// 測定条件出力中
        /// </summary>
        CalcOptimumAmountLight = 32,
        /// <summary>
        /// 議医領域測定許可
        /// </summary>
        RunningMidEn = 64,
        /// <summary>
        /// 自動ﾊﾟｰｼﾞ実行中
        /// </summary>
        ExecutinAutopurge = 128,
        /// <summary>
        /// ﾗｲﾄ調整（範囲オーバー）注意メッセージに使用
        /// </summary>
        BalanceOver = 131072,
        /// <summary>
        /// ﾚｺｰﾀﾞ出力値（範囲オーバー）注意メッセージに使用
        /// </summary>
        RacorderRangeOver = 262144,
        /// <summary>
        /// 内蔵ﾊﾟｯｸ出力値（範囲オーバー）注意メッセージに使用
        /// </summary>
        PackRangeOver = 524288,
    }

    /// <summary>
    /// Values 4 to 64 are not named. Auto purge is bit 7 (128), so combined with both cell purges
    /// it gives 1 | 2 | 128 = 131.
    /// </summary>
    [Flags]
    public enum EnumStatusRID
    {
        None = 0,

        /// <summary>
        /// ｾﾙA内部でのﾊﾟｰｼﾞ機構が動作中
        /// </summary>
        RID_A_Purge = 1,
        /// <summary>
        /// ｾﾙB内部でのﾊﾟｰｼﾞ機構が動作中
        /// </summary>
        RID_B_Purge = 2,   

        /// <summary>
        /// 自動ﾊﾟｰｼﾞ実行中
        /// </summary>
        RID_AutoPurge = 1 << 7
    }

    /// <summary>
    /// Value 0x10 is not named, so ERROR is 0x20 and STOP is 0x40. Combined sampler states are read
    /// bit by bit.
    /// </summary>
    [Flags]
    /// <summary>
    /// サンプラーステータス（最新状態の格納）
    /// </summary>
    public enum EnumStatusSIL
    {
        /// <summary>
        /// SIL_INSTALLED is a bit like the others. A value of 0 reports no sampler and no activity.
        /// </summary>
        None = 0,
        /// <summary>
        /// オートサンプラ装着状態
        /// </summary>
        SIL_INSTALLED = 1,
        /// <summary>
        /// オートサンプラ：注入
        /// </summary>
        SIL_INJECT = 2,
        /// <summary>
        /// オートサンプラ：転送
        /// </summary>
        SIL_TRANSMIT = 4,
        /// <summary>
        /// オートサンプラ：リンス
        /// </summary>
        SIL_RINSE = 8,
        /// <summary>
        /// オートサンプラ：エラー発生
        /// </summary>
        SIL_ERROR = 0x20,
        /// <summary>
        /// オートサンプラ：停止
        /// </summary>
        SIL_STOP = 0x40
    }
    #endregion

    #endregion


    #region Event Define

    /// <summary>
    /// 操作コマンド送信の内、戻りがある場合
    /// </summary>
    public delegate void ReturnedRequestResponseEventHandler(string xmlResponse);

    #endregion
}
