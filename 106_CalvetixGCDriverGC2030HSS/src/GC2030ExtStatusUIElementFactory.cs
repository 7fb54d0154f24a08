/*
 * Builds the status display element for one module during extended status sync. It first checks
 * that the module ID is valid. It then returns an HS20 or HS10 status UI, chosen by the module's
 * DLL ID, or null when the ID is invalid or names any other DLL.
 */
using Calvetix.GCDriver.GC2030UI.Status;
using Calvetix.GCDriver.HS10;
using Calvetix.GCDriver.HS20;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GC2030HSS
{
    /// <summary>
    /// AutoStatusMonitor から拡張同期する時に使う、UIElementのFactoryクラス
    /// </summary>
    public class GC2030ExtStatusUIElementFactory : IStatusUIElementFactory
    {
        /// <summary>
        /// UIElementを作成します
        /// </summary>
        /// <param name="moduleID">時master_dllIDと、１台１台のモジュールを識別するモジュールIDのセットであるモジュールID</param>
        /// <returns>作成したUIElement。作成できない場合はnull。</returns>
        public IStatusUIElement Craete(ExtStatusModuleID moduleID)
        {
            if (!moduleID.IsValid())
            {
                return null;
            }

            if (moduleID.GetDllID() == EDllID.HS20)
            {
                return new HS20StatusUI();
            }
            else if (moduleID.GetDllID() == EDllID.HS10)
            {
                return new HS10StatusUI();
            }

            // Any DLL ID other than HS20 and HS10 falls through to null, so callers must handle a
            // missing element.
            return null;
        }
    }
}
