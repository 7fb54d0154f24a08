/*
 * Declares two COM interfaces used for 2D data: IGUD_2DDataItem holds a set of data items, and
 * IGUD_2DData holds a numeric series with begin, end and step values plus an attached item
 * description. Because both are IUnknown-based interfaces, each method's declaration order fixes
 * its vtable slot, so reordering, inserting or removing members breaks calls into the native
 * objects.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Calvetix.TalleDex.GUC.CalvetixGC2.Tool
{
    #region GUMMが用意しているインタフェース。GUCが開発者に意識させないでいいデータ操作部で用いる

    /// <summary>2Dデータを導出するためのデータセットを管理する</summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("469418D7-B336-404e-BDBF-C270FD2050AB")]
    public interface IGUD_2DDataItem
    {
        /// <summary>
        /// PreserveSig makes interop return the native I4 value directly instead of treating it as
        /// an HRESULT, so GetCount cannot raise an exception from a failure code.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I4)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        int GetCount();

        /// <summary>
        /// The void members without PreserveSig follow the normal COM rule: a failing HRESULT is
        /// turned into a .NET exception for the caller.
        /// </summary>
        void Clear();

        void GetItem(int lIndex, [Out] out IGUD_2DDataItemInfo ppIGUD_2DDataItemInfo);

        void Add(IGUD_2DDataItemInfo pIGUD_2DDataItemInfo);

        void Append(IGUD_2DDataItem pIGUD_2DDataItem);

        void Merge(IGUD_2DDataItem pIGUD_2DDataItem);

        void RemoveAt(int lIndex);

        void GetItemLinkID(int lLinkID, [Out] out IGUD_2DDataItemInfo ppIGUD_2DDataItemInfo);

        void Serialize(ref string pbstrData);

        void Deserialize(string bstrData);
    }

    /// <summary>2Dデータクラス</summary>
    [Guid("126EF9A4-A936-4454-B883-BC83FB4D5E4D"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGUD_2DData
    {
        [return: MarshalAs(UnmanagedType.I4)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        int GetCount();

        void SetCount(int nNewCount);

        [return: MarshalAs(UnmanagedType.I4)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        int GetBegin();

        void SetBegin(int lBegin);

        [return: MarshalAs(UnmanagedType.I4)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        int GetEnd();

        void SetEnd(int lEnd);

        [return: MarshalAs(UnmanagedType.I4)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        int GetStep();

        void SetStep(int lStep);

        /// <summary>
        /// Also PreserveSig, so the R8 return arrives as a plain double and no failure status is
        /// checked.
        /// </summary>
        [return: MarshalAs(UnmanagedType.R8)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        double GetData(int lIndex);

        void SetData(int lIndex, double dData);

        void Clear();

        void Add(double dData);

        void GetBuffer(int nBufferCount, System.IntPtr ppdBuffer);

        void ReleaseBuffer(int bRequestToApplyChanges);

        void Get2DDataItem([Out] out IGUD_2DDataItemInfo ppIGUD_2DDataItemInfo);

        void Set2DDataItem(IGUD_2DDataItemInfo pIGUD_2DDataItemInfo);
    }

    #endregion
}
