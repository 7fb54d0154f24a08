/*
 * Turns a 16-bit hardware error ID into display text, and says whether an ID counts as a warning.
 * Get formats the ID as four uppercase hex digits and looks up a message template under "ID_" plus
 * those digits. It fills the template with a vial-number or row-number phrase built from the first
 * additional-info value, then appends the hex ID in brackets. The overload without a culture uses
 * the current UI culture.
 */
using System;
using System.Text;
using System.Globalization;

namespace Calvetix.GCDriver.HS20Status
{
    /// <summary>
    /// ハードウェアエラー用のリソース提供
    /// </summary>
    public class HS20HwErrorResourceProvider
    {
        /// <summary>
        /// Set once in the constructor; picks which phrase Get fills into the message: the
        /// vial-number format when true, the row-number format when false.
        /// </summary>
        bool _addInfoAsVial;

        public HS20HwErrorResourceProvider(bool addInfoAsVial)
        {
            _addInfoAsVial = addInfoAsVial;
        }

        public String Get(UInt16 errorID, UInt32[] addInfos, CultureInfo culture)
        {
            // "X4" pads to four uppercase hex digits, so ID 0x1A3 becomes "01A3" and the resource
            // key becomes "ID_01A3".
            var errorIDString = errorID.ToString("X4");

            var errorResourceKey = string.Format("ID_{0}", errorIDString);

            // エラー
            var errorText = HS20HwErrorResource.ResourceManager.GetString(errorResourceKey, culture);
            if (string.IsNullOrEmpty(errorText))
            {
                // The fallback text has no placeholder, so the vial phrase formatted in later is
                // dropped and only the bracketed ID is appended.
                errorText = "Undifined error ID.";
            }

            // 追加情報（0行目の情報のみ）
            UInt32 addInfo1stRow = 0;
            // Only the first element is used; a null or empty array leaves the value at 0.
            if ((addInfos!= null) && (addInfos.Length >0))
            {
                addInfo1stRow = addInfos[0];
            }

            // 追加情報はバイアル番号 or 注入行番号
            var addInfoFormatKey = _addInfoAsVial? "AddInfo_VialNumber_Format": "AddInfo_RowNumber_Format";

            // バイアル No.の接頭部
            var vialText = HS20HwErrorAddInfoResource.ResourceManager.GetString(addInfoFormatKey, culture);

            // バイアル No.
            var vialNoText = string.Format(vialText, addInfo1stRow);

            // エラーID側の ご戻り形式に合わせて、エラーID混ぜこぜしていい感じにしとく
            var errorID2 = string.Format(" [{0}]", errorIDString);

            // エラーの良い感じの表示 XX[xxxx] って見たいな
            var result = string.Format(errorText, vialNoText) + errorID2;

            return result;
        }

        /// <summary>
        /// ※ 現在のカルチャー情報による実装
        /// </summary>
        /// <param name="errorID"></param>
        /// <param name="addInfos"></param>
        /// <returns></returns>
        public String Get(UInt16 errorID, UInt32[] addInfos)
        {
            return Get(errorID, addInfos, CultureInfo.CurrentUICulture);
        }

        public bool IsWarning(UInt16 errorID)
        {
            // デフォルトは、 Warning
            var isWarning = true;

            // 第 13 bit が ON の場合は、装置コンフィグ未検出/適合時しない Error(Warning ではない)
            if ((errorID & 0x1000) != 0)
            {
                // 0x1000 is bit 12 counting from zero, so 0x1005 gives false and 0x0005 gives
                // true.
                isWarning = false;
            }

            return isWarning;
        }
    }


}
