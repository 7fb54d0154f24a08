using System;
using System.Runtime.InteropServices;

namespace Calvetix.TalleDex.GUC.CalvetixGC2.Tool
{
    /// <summary>装置の能力情報を取得・設定するためのインターフェース</summary>
    [Guid("770A9DDA-B167-4E88-9AC5-769427672164"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGUC_DeviceCaps
    {
        /// <summary>能力情報を取得する</summary>
        /// <param name="dwID">該当する能力の識別ID</param>
        /// <param name="pvtValue">能力情報返却域</param>
        void GetDeviceCaps(uint dwID, out object pvtValue);

        /// <summary>能力情報を設定する</summary>
        /// <param name="dwID"></param>
        /// <param name="vtValue"></param>
        void SetDeviceCaps(uint dwID, object vtValue);
    }
}
