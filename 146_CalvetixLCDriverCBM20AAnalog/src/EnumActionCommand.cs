namespace Calvetix.LCDriver.CBM20A.Analog
{
    /// <summary>
    /// 装置内部で使用するコマンドの列挙体です。
    /// </summary>
    internal enum EnumActionCommand
    {
        /// <summary>なし</summary>
        None = 0,

        /// <summary>ゼロ合わせ</summary>
        Zero,

        /// <summary>フリー</summary>
        Free,
    }
}
