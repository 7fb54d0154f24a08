using Calvetix.UniversalControl.Types;

namespace Calvetix.UniversalControl.UI.MethodInterfaces
{
    /// <summary>
    /// IUCUIMethodResolution IF
    /// </summary>
    public interface IUCUIMethodResolution : IUCUIMethodBase
    {
       
        /// <summary>
        /// Resolve Method
        /// </summary>
        /// <param name="xmlMethodSettings">Method Settings</param>
        void ResolveMethod(string xmlMethodSettings);
    }
}
