namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    ///     This interface is designed to let an instrument control module know that the run has been
    ///     extended by an increment of time.  This can be used to extend on-going acquisition's or
    ///     events etc until the run is extended by a given amount.  Note that there isn't an
    ///     unextend at this time.  Only an extend.
    /// </summary>
    public interface IUCControlExtendRun : IUCControlIFBase
    {
        /// <summary>
        ///     Function to extend the run by the provided time.  
        /// </summary>
        /// <param name="extendTime">The period to extend the run by.</param>
        void ExtendRun(double extendTime);
    }
}
