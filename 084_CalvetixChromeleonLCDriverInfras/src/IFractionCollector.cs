namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    /// <summary>
    /// FractionCollector information
    /// </summary>
    public interface IFractionCollector
    {
        /// <summary>
        /// LC wellplate
        /// </summary>
        ILCWellplates LCWellplates { get; }
    }
}
