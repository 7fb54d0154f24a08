namespace Calvetix.TalleDex.GC2Def {
    /// <summary>
    ///  カラム流量計算用モード
    /// </summary>
    public enum CalculateMode {
        /// <summary>
        /// 制御モードに従う	(-1)
        /// </summary>
        AccordingToControlMode = -1,
        /// <summary>
        /// キャリアガス　フロー制御	(0)
        /// </summary>
        FlowCarrier,
        /// <summary>
        /// キャリアガス　線速度制御	(1)
        /// </summary>
        VelocityCarrier,
        /// <summary>
        /// キャリアガス　カラム圧制御	(2)
        /// </summary>
        PressCarrier,
        /// <summary>
        /// パージ流量			(3)
        /// </summary>
        FlowPurge,
        /// <summary>
        /// トータルフロー		(4)
        /// </summary>
        FlowTotal,
        /// <summary>
        /// スプリット比			(5)
        /// </summary>
        SplitRatio,
        /// <summary>
        /// 分析開始前の値		(6)
        /// </summary>
        ForInitialMethod
    };
}
