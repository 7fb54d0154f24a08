namespace Calvetix.LCDriver.CBM20A.Pump
{
    #region 列挙型
    /// <summary>
    /// アクションコマンド列挙型
    /// </summary>
    enum EnumActionCommand
    {
        /// <summary>
        /// 未設定
        /// </summary>
        None = 0,
    }

    /// <summary>
    /// ボトルタイプ
    /// </summary>
    public enum EnumBottleType
    {
        /// <summary>
        /// A/C
        /// </summary>
        A,
        /// <summary>
        /// D/B
        /// </summary>
        B,
        /// <summary>
        /// C and D carry no comments; the comments on A and B name paired bottles, so the members
        /// do not map one-to-one onto single bottle letters.
        /// </summary>
        C,
        D
    }

    /// <summary>
    /// ボトル残量
    /// </summary>
    public enum EnumRemainingBottleAmount
    {
        /// <summary>
        /// 空
        /// </summary>
        Empty,
        /// <summary>
        /// ギリギリ
        /// </summary>
        VeryLittle,
        /// <summary>
        /// 少し
        /// </summary>
        Little,
        /// <summary>
        /// 十分
        /// </summary>
        Much,
        /// <summary>
        /// 満タン
        /// </summary>
        Full
    }
    #endregion
}
