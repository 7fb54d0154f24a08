/*
 * Wraps an int native window handle as an IWin32Window so that a WinForms dialog can use it as its
 * owner.
 */
using System;
using System.Windows.Forms;

namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
    internal class Wind32WindowImpl : IWin32Window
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
