namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// PDAは、追加でプロパティが必要になる
    /// </summary>
    public interface ICMPDAChannel : ICMChannel
    {
        /// <summary>
        /// 最小波長
        /// </summary>
        ICMProperty MinWavelengthProperty { get;  }

        /// <summary>
        /// 最大波長
        /// </summary>
        ICMProperty MaxWavelengthProperty { get; }

        /// <summary>
        /// 平均幅
        /// </summary>
        ICMProperty BunchWidthProperty { get; }
    }
}
