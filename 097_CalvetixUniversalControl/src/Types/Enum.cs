namespace Calvetix.UniversalControl.Types
{
    /// <summary>
    /// eNotInitialized is zero, so an unset field reads as not initialised.
    /// </summary>
    public enum EDeviceConnectionStates
    {
        /// <summary>
        /// 未初期化
        /// </summary>
        eNotInitialized = 0,

        /// <summary>
        /// Onllion
        /// </summary>
        eOnline = 1,

        /// <summary>
        /// Offline
        /// </summary>
        eOffline = 2,

        /// <summary>
        /// モニタ
        /// </summary>
        eMonitor = 3,
    }

    /// <summary>
    /// eNotCompared is zero, the state before any comparison is made.
    /// </summary>
    public enum ESampleIdentifierCompareStates
    {
        eNotCompared = 0,
        eMatch,
        eMismatch
    }

    /// <summary>
    /// The middle value marks a device that is not ready yet can still take an injection.
    /// </summary>
    public enum EDeviceReadyForInjection
    {
        eDeviceNotReady = 0,
        eDeviceNotReadyButInjectable,
        eDeviceReady,
    }

    /// <summary>
    /// Values start at one, so zero is not a member of this enum.
    /// </summary>
    public enum E3DMonitorTraceDataType
    {
        eDiscrete = 1,
        eContinuous = 2,
    }

    /// <summary>
    /// 動作状態
    /// </summary>
    public enum EDeviceRunStates
    {
        /// <summary>
        /// 不明
        /// </summary>
        eUnknown = 0,
 
        /// <summary>
        /// スタンバイ
        /// </summary>
        eRStandby,

        /// <summary>
        /// プレラン前
        /// </summary>
        eRIdle,

        /// <summary>
        /// プレラン中
        /// </summary>
        eRPrerun,

        /// <summary>
        /// 注入中
        /// </summary>
        eRInjecting,

        /// <summary>
        /// ラン中
        /// </summary>
        eRRun,

        /// <summary>
        /// ポストラン中
        /// </summary>
        eRPostrun,
        
        /// <summary>
        /// チューニング中
        /// </summary>
        eTune,

        /// <summary>
        /// データ収集チューニング中
        /// </summary>
        eTuneWithData,
    }

    /// <summary>
    /// 装置Ready状態
    /// </summary>
    public enum EDeviceReadyStates
    {
        /// <summary>
        /// 不明
        /// </summary>
        eUnknown = 0,

        /// <summary>
        /// 装置Ready
        /// </summary>
        eReady,
            
        /// <summary>
        /// 装置NotReady
        /// </summary>
        eNotReady,
    }

    /// <summary>
    /// 装置Error状態
    /// </summary>
    public enum EDeviceErrorStates
    {
        /// <summary>
        /// 不明
        /// </summary>
        eUnknown = 0,

        /// <summary>
        /// ErrorState
        /// </summary>
        eError,

        /// <summary>
        /// NotErrorState
        /// </summary>
        eNoError,
    }
    
    /// <summary>
    /// System.Logコントロールのイベントを拡張
    /// </summary>
    public enum ELogErrorCodes
    {
        /// <summary>
        /// The codes below set the logging behaviour and how far a running sequence is aborted.
        /// </summary>
        eUnknown = 0,

        /// <summary>
        /// unchecked is needed because 0x8A001001 is larger than int.MaxValue and becomes a
        /// negative int.
        /// </summary>
        eLogAndAbortSequence = unchecked((int)0x8A001001),

        eLogAndAbortCurrentRunOnly = unchecked((int)0x8A001002),

        eLogAndAbortSequenceAfterRunCompletes = unchecked((int)0x8A001003),

        eLogWarningMessage = unchecked((int)0x8A001004),

        eLogInformationMessage = unchecked((int)0x8A001005),

        /// <summary>
        /// This code has to be followed by a call to one of the LogAndAbort methods.
        /// </summary>
        eLogDataAuditTrailEntry = unchecked((int)0x8A001006), // Requires follow-up call to LogAndAbort methods!
        
        eLogAndUserStoppedCurrentRun = unchecked((int)0x8A001007)
    }

    /// <summary>
    /// The value tells which kind of data changed: configuration, method or pretreatment.
    /// </summary>
    public enum EDeviceNotification
    {
        eConfigChanged = 0,
        eMethodChanged = 1,
        ePretreatChanged = 2
    }

    /// <summary>
    /// Activity state has only two values: inactive (0) and active (1).
    /// </summary>
    public enum ERCDeviceActivityState
    {
        /// <summary>
        /// 停止状態
        /// </summary>
        eInactive = 0,

        /// <summary>
        /// 動作状態
        /// </summary>
        eActive = 1
    }
}
