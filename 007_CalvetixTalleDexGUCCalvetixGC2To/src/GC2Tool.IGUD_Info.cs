using System;
using System.Runtime.InteropServices;

namespace Calvetix.TalleDex.GUC.CalvetixGC2.Tool
{
    #region GUD data interfaces that the GC2 interfaces pass through (only the members their callers use)

    /// <summary>GUCの状態情報、装置モデル情報</summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGUD_ConfigInfo
    {
    }

    /// <summary>パラメータの設定値の集まり</summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGUD_SystemParameter
    {
    }

    /// <summary>表示するメッセージの情報</summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGUD_DisplayMessageInfo
    {
    }

    /// <summary>2Dデータの属性情報</summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGUD_2DDataItemInfo
    {
    }

    /// <summary>システムの情報</summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGUD_SystemInfo
    {
    }

    /// <summary>通知データ</summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGUD_NotifyData
    {
    }

    /// <summary>GUMM のコンフィグ一覧（GUM 名、ユニット番号ごとのシステムパラメータ）</summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGUD_GUMMConfigInfo
    {
        /// <summary>項目数</summary>
        [return: MarshalAs(UnmanagedType.I4)]
        int GetCount();

        /// <summary>1から始まる番号の項目を取得する</summary>
        void GetItem(int lIndex, [MarshalAs(UnmanagedType.BStr)] out string pbstrGumName, out short pnUnitNo, [MarshalAs(UnmanagedType.Interface)] out IGUD_SystemParameter ppIGUD_SystemParameter, [MarshalAs(UnmanagedType.BStr)] out string pbstrKeyItem);
    }

    /// <summary>GUMM のメソッド一覧</summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGUD_GUMMMethodInfo
    {
        /// <summary>1から始まる番号の項目を取得する</summary>
        void GetItem(int lIndex, [MarshalAs(UnmanagedType.BStr)] out string pbstrName, out short pnKind, [MarshalAs(UnmanagedType.Interface)] out IGUD_SystemParameter ppIGUD_SystemParameter);
    }

    /// <summary>GUD オブジェクトを作成する</summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGUD_Manager
    {
        /// <summary>riid のインタフェースを持つ新しい空のオブジェクトを作成し、そのポインタを返す（呼び出し元で Release する）</summary>
        void New(ref Guid riid, ref IntPtr ppvObject);
    }

    #endregion
}
