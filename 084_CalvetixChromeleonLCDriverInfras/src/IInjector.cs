namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    /// <summary>
    /// Injector information
    /// </summary>
    public interface IInjector
    {
        /// <summary>
        /// LC wellplate
        /// </summary>
        ILCWellplates LCWellplates { get; }

        /// <summary>
        /// Pretreatment is available (true) or not (false).
        /// </summary>
        bool HasPretreatment { get; }
    }
}
