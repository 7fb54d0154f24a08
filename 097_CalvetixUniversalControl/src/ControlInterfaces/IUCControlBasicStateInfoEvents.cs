namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Events to report changed basic state information
    /// </summary>
    public interface IUCControlBasicStateInfoEvents : IUCIFBase
    {
        /// <summary>
        /// Raised when the state information changes
        /// </summary>
        event StateInfoChangedEventHandler StateInfoChanged;
    }
}
