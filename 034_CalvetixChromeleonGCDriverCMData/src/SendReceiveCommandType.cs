namespace Calvetix.ChromeleonGCDriver.CMDataHelper
{
    /// <summary>
    /// SendReceiveCommand処理の識別子。
    /// </summary>
    public enum SendReceiveCommandType
    {
        /// <summary>
        /// 指定した情報の作成が可能か？
        /// </summary>
        CanCreate,

        /// <summary>
        /// 指定したChromeleon UC objectの情報の作成が可能か？
        /// </summary>
        CheckCanCreate,

        /// <summary>
        /// Project情報
        /// </summary>
        AutoConfig,

        /// <summary>
        /// UC(Chromeleon UC object)のcommandを送る
        /// </summary>
        UCCommand,
        
        /// <summary>
        /// UC(Chromeleon UC object)のRequestを送る。
        /// </summary>
        UCRequest,

    }
}
