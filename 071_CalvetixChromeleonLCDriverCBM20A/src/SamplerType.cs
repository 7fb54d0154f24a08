namespace Calvetix.ChromeleonLCDriver.CBM20A.Driver
{
    /// <summary>
    /// Type of sampler.
    /// </summary>
    public enum SamplerType : int
    {
        /// <summary>
        /// MP type.
        /// </summary>
        MP = 0,

        /// <summary>
        /// Changer type.
        /// </summary>
        Changer = 1,

        /// <summary>
        /// Normal type.
        /// </summary>
        Normal = 2,
    }
}
