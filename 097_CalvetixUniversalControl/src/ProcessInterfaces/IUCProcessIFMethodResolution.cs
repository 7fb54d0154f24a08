using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;

namespace Calvetix.UniversalControl.ProcessInterfaces
{
    /// <summary>
    /// Method Resolution IF
    /// </summary>
    public interface IUCProcessIFMethodResolution : IUCProcessIFMethod
    {
        /// <summary>
        /// Is Consistent Method
        /// </summary>
        /// <param name="methodSettings">Method Settings</param>
        /// <returns>Consistent Method</returns>
        EConsistentMethod IsConsistentMethod(string methodSettings, out string inconsistencies);

        /// <summary>
        /// Automatically Resolve Method
        /// </summary>
        /// <param name="oldMethod">Old Method</param>
        /// <param name="resolvedMethod">Resolved Method</param>
        void AutomaticallyResolveMethod(string oldMethod, out string resolvedMethod);
    }
}
