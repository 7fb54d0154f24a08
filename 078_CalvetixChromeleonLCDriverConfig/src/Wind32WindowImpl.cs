/*
 * Wraps an integer native window handle as an IWin32Window so WinForms dialogs can use it as their
 * owner.
 */
using System;
using System.Windows.Forms;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    class Wind32WindowImpl:IWin32Window
    {
        private IntPtr _handle;
        public Wind32WindowImpl(int hWnd) 
        {
            _handle = new IntPtr(hWnd);
        }
        public IntPtr Handle
        {
            get { return _handle; }
        }
    }
}
