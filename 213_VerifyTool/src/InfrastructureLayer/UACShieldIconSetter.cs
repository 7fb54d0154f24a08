using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VerifyTool.InfrastructureLayer
{
    /// <summary>
    /// class for giving shield icon to tool button. 
    /// </summary>
    public class UACShieldIconSetter
    {
        private const int BCM_SETSHIELD= 5644;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(HandleRef hWnd, UInt32 msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Enable and disable UAC shields
        /// </summary>
        /// <param name="target">target button control</param>
        /// <param name="enabled">enabled</param>
        public void Set(Button target, Boolean enabled)
        {
            if (target == null)
            {
                return;
            }

            OSInfomationService osInfomationService = new OSInfomationService();
            // The shield is applied only where the OS has UAC.
            if (!osInfomationService.HasUAC())
            {
                return;
            }            

            // The button must use the system style for the shield message to take effect.
            target.FlatStyle = FlatStyle.System;
            IntPtr wParam = enabled ? new IntPtr(1) : IntPtr.Zero;
            // Shows or hides the shield on the button, as chosen by the enabled flag.
            SendMessage(new HandleRef(target, target.Handle), BCM_SETSHIELD, IntPtr.Zero, wParam);
        }
    }
}
