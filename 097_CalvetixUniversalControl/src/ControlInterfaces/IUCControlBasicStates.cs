using Calvetix.UniversalControl.DataInterfaces;


namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Provides the basic states of a device
    /// </summary>
    public interface IUCControlBasicStates : IUCControlBasicStateInfoEvents
    {
        /// <summary>
        /// Returns the basic states
        /// </summary>
        IUCBasicStates GetBasicStates();

        /// <summary>
        /// Returns the basic state information
        /// </summary>
        IUCBasicStateInfos GetBasicStateInfos();
    }
}
