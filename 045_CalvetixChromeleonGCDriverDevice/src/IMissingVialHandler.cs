/*
 * Declares the callback registered through SetMissingVialHandler, which receives an error message
 * as text.
 */
namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    public interface IMissingVialHandler
    {

        #region Methods

        void NotifyMissingVial(string errorMessage);

        #endregion Methods
    }
}
