using System;
using System.Runtime.InteropServices;

namespace GC2030HwErr
{
    /// <summary>
    /// <para>Provides the facilities to retrieve the error information.</para>
    /// </summary>
    [ComVisible(true)]
    [Guid("650B382D-E0C9-411b-9FFB-A4CE4DE08BB3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGCHwErrInfo
    {
        /// <summary>
        /// Returns the error information of the specified code.
        /// </summary>
        /// <param name="errorCode">The error code.</param>
        /// <param name="useSystemLanguage">The value indicating whether to use the language set to the system.</param>
        /// <param name="ptrErrTbl">Pointer to an error table.</param>
        /// <param name="title">Returns the title of the error information.</param>
        /// <param name="desc">Returns the description of the error information.</param>
        void GetErrorInfo(short errorCode, int useSystemLanguage, IntPtr ptrErrTbl, [MarshalAs(UnmanagedType.BStr)] out string title, [MarshalAs(UnmanagedType.BStr)] out string desc);
    }
}
