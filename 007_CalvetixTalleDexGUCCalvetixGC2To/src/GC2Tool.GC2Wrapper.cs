using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Assembly = System.Reflection.Assembly;
using Trace = System.Diagnostics.Trace;

namespace Calvetix.TalleDex.GUC.CalvetixGC2.Tool
{
    /// <summary>GC2 GUC 共通アプリケーションインターフェースクラス</summary>
    [Guid("222EF05B-3BD4-42d9-A8B1-5BE55914AAFE"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGC2Wrapper
    {
        #region 共用部共通メソッド

        /// <summary>
        /// GUC文字列をResource経由で取得する。
        /// </summary>
        /// <param name="pbstrBuff"></param>
        /// <param name="uiID"></param>
        void GC2Res_LoadString([MarshalAs(UnmanagedType.BStr)] out string pbstrBuff, uint uiID);

        /// <summary>
        /// GUC文字列をMessage経由で取得する。
        /// </summary>
        /// <param name="pbstrBuff"></param>
        /// <param name="uiID"></param>
        void GC2Msg_LoadMessageToString([MarshalAs(UnmanagedType.BStr)] out string pbstrBuff, uint uiID);
        
        /// <summary>
        /// The license count comes back through licCount.
        /// </summary>
        void GC2Tool_CheckLicence(uint License, out int licCount);

        /// <summary>ヘルプシステムを表示する</summary>
        void GC2ToolUI_ShowLSSHelpSystem(IntPtr licCount, uint data, int bShowIndex, short nKindOfHelp, [MarshalAs(UnmanagedType.BStr)] string regKey, int bShow);

        /// <summary>ACL固有の命令</summary>
        /// <param name="pIUnkChromGraph">Pointer to IUnknown of a ChromGraph class</param>
        /// <param name="pbstrBuf">Save data file name (or file path listing newline character (CRLF) separation)</param>
        /// <param name="pnChNum">Number of charts pasted</param>
        void GC2Tool_OpenDataChromatogram(IntPtr pIUnkChromGraph, [MarshalAs(UnmanagedType.BStr)] out string pbstrBuf, out short pnChNum);

        /// <summary>Target data with KIND: GC-RealTimeAnalysis, GC-RealTimeMonitor It is a GCMethod in which the device of is "used", with PrintWindow, ChromGraph, CloseData
        /// Set which detector chromatogram to pass to pnChNumber</summary>
        /// <param name="nChNumber">Chromatogram channel number</param>
        void GC2Tool_SwitchDrawChrom(short nChNumber);

        #endregion

    }
}
