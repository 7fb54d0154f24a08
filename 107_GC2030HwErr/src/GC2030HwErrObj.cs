/*
 * Looks up an error code in ErrorInformationList, builds the resource keys "TITLE_" and "DESC_"
 * plus the entry's Code, and reads a title and a description from two resource managers. The
 * COM-facing overload picks the invariant or the current UI culture from an integer flag. It also
 * writes the entry's level and unit type into caller-supplied memory. The other overload takes an
 * explicit culture and returns the ErrorInformation object itself.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Globalization;

namespace GC2030HwErr
{
    /// <summary>
    /// GC2030Hardware error viewer class.
    /// </summary>
    [ComVisible(true)]
    [Guid("DFF22641-62B7-4946-B50D-606765272228")]
    public class GC2030HwErrObj : IGCHwErrInfo, IGCZHwError
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public GC2030HwErrObj()
        {
        }

        /// <summary>
        /// Hardware error details display (COMVisible identification)
        /// </summary>
        /// <param name="errorCode">The error code</param>
        /// <param name="useSystemLanguage">0: invariant culture, otherwise: current UI culture</param>
        /// <param name="ptrErrTbl">Address of external error information for reference</param>
        /// <param name="title">Error title</param>
        /// <param name="desc">Error details</param>
        public void GetErrorInfo(Int16 errorCode, Int32 useSystemLanguage,
                IntPtr ptrErrTbl, out string title, out string desc)
        {
            title = String.Empty;
            desc = String.Empty;

            ErrorInformation ei = ErrorInformationList.Get(errorCode);
            // The keys use the Code of the returned entry, so an entry with Code 12 yields
            // "TITLE_12" and "DESC_12".
            string key_title = string.Format("TITLE_{0}", ei.Code);
            string key_desc = string.Format("DESC_{0}", ei.Code);

            // Any nonzero flag, such as 1 or -1, selects the current UI culture.
            if (useSystemLanguage == 0)
            {
                // 使用固定语言(不变区域性)。
                title = ErrorResource_Title.ResourceManager.GetString(key_title, CultureInfo.InvariantCulture);
                desc = ErrorResource_Desc.ResourceManager.GetString(key_desc, CultureInfo.InvariantCulture);
            }else {
                // 使用系统语言。
                title = ErrorResource_Title.ResourceManager.GetString(key_title);
                desc = ErrorResource_Desc.ResourceManager.GetString(key_desc);
            }
            
            // The caller's buffer must hold at least 12 writable bytes: six Int16 slots at byte
            // offsets 0 to 10. Offset 6 gets the level, offset 10 gets the unit type, and the
            // other four slots are zeroed.
            Marshal.WriteInt16(ptrErrTbl, 0, (Int16)0);
            Marshal.WriteInt16(ptrErrTbl, 2, (Int16)0);
            Marshal.WriteInt16(ptrErrTbl, 4, (Int16)0);
            Marshal.WriteInt16(ptrErrTbl, 6, (Int16)ei.Level);
            Marshal.WriteInt16(ptrErrTbl, 8, (Int16)0);
            Marshal.WriteInt16(ptrErrTbl, 10, (Int16)ei.UnitType);

        }

        /// <summary>
        /// 错误详情显示(语言可以任意指定)。
        /// </summary>
        /// <param name="errorCode">错误代码</param>
        /// <param name="cultureInfo">语言</param>
        /// <param name="errorInfo">错误信息</param>
        /// <param name="title">错误标题</param>
        /// <param name="description">错误详情</param>
        public void GetErrorInfo(Int16 errorCode, CultureInfo cultureInfo,
                out ErrorInformation errorInfo, out String title, out String description)
        {
            title = String.Empty;
            description = String.Empty;

            // The entry goes back to the caller, who reads Level and UnitType from it instead of
            // from an unmanaged table.
            errorInfo = ErrorInformationList.Get(errorCode);
            string key_title = string.Format("TITLE_{0}", errorInfo.Code);
            string key_desc = string.Format("DESC_{0}", errorInfo.Code);

            // When cultureInfo is null, GetString falls back to the current UI culture.
            title = ErrorResource_Title.ResourceManager.GetString(key_title, cultureInfo);
            description = ErrorResource_Desc.ResourceManager.GetString(key_desc, cultureInfo);

        }
    }
}
