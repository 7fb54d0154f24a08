/*
 * Wraps a raw integer window handle as an IWin32Window so WinForms dialogs can take a native
 * window as their owner.
 */
using System;
using System.Windows.Forms;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    class Wind32WindowImpl : IWin32Window
    {
        IntPtr _handle;

        public Wind32WindowImpl(int hWnd)
        {
            _handle = (IntPtr)hWnd;
        }

        public IntPtr Handle
        {
            get
            {
                return _handle;
            }
        }
    }
}
