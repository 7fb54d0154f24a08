/*
 * Turns GC2030 error codes into display text, log codes and a warning test. Get builds text from
 * the status resources for non-hardware errors and from a GC2030HwErrObj lookup for hardware
 * errors. The other methods use the error level from that same lookup, and all hardware lookups
 * share the one _hwErrObj field.
 */
using System;
using System.Text;
using System.Globalization;

using Calvetix.TalleDex.DALTENIX; // DALTENIX.dll
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;

using GC2030HwErr;
using Calvetix.UniversalControl.Types; // ELogErrorCodes

namespace Calvetix.GCDriver.GC2030Status
{
    /// <summary>
    /// GCZ 装置のハードウェアエラーコード対応表
    /// </summary>
    public class GCZHwErrorResourceProvider
    {
        // メンバ変数
        GC2030HwErrObj _hwErrObj = new GC2030HwErrObj();

        // メソッド
        public string Get(bool isHWCategory, UInt16 errorID, float errorVal, CultureInfo culture)
        {
            // The ID becomes four uppercase hex digits, zero-padded; for example, 418 becomes
            // 01A2, which is used both in resource keys and in the bracket suffix.
            String strErrorIDHex4 = errorID.ToString("X4");

            if (!isHWCategory)
            {
                // Non-hardware text comes from a resource key such as IDNonHW_01A2 in the
                // requested culture; a missing key gives an empty string instead of null.
                String nonHwErr = String.Format("IDNonHW_{0}", strErrorIDHex4);
                String rc3 = StatusResource.ResourceManager.GetString(nonHwErr, culture);

                return rc3 ?? String.Empty; // 【UC#5以降対応】
            }
            else
            {
                String hwErr = String.Format("ID_{0}", strErrorIDHex4);

                GC2030HwErr.ErrorInformation errorInformation = null;
                string deviceName = String.Empty;
                string mesage = String.Empty;

                // The UInt16 ID is cast to Int16, and in C#'s default unchecked context IDs above
                // 0x7FFF wrap; for example, 0x8001 arrives as -32767.
                _hwErrObj.GetErrorInfo(
                    (System.Int16)errorID,
                    culture,
                    out errorInformation,
                    out deviceName,
                    out mesage);

                String deviceName2 = mesage;
                String strData = String.Format(" [{0}]", strErrorIDHex4);
                // Hardware text is the message from the lookup followed by the hex ID, for example
                // the message then " [01A2]".
                String result = deviceName2 + strData;

                return result;
            }
        }

        /// <summary>
        /// Uses CurrentUICulture, so the text follows the UI language of the calling thread.
        /// </summary>
        public string Get(bool isHWCategory, UInt16 errorID, float errorVal)
        {
            return this.Get(isHWCategory, errorID, errorVal, CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// ログで使う ELogErrorCodes を返す。
        /// GC2030 のハードウェアエラーは明確で、errorID から一意に分かるので、この値を返すメソッドを作った。
        /// </summary>
        /// <param name="errorID"></param>
        /// <returns></returns>
        public ELogErrorCodes GetLogErrorCodes(UInt16 errorID)
        {
            GC2030HwErr.ErrorInformation errorInformation = null;
            string deviceName = String.Empty;
            string mesage = String.Empty;

            // ユーザーマニュアルにしたがい、Error[Message]に組み込むときは en-US にしておく　#E00357
            _hwErrObj.GetErrorInfo(
                (System.Int16)errorID,
                CultureInfo.InvariantCulture,
                out errorInformation,
                out deviceName,
                out mesage);

            // eUnknown is only a starting value, because every branch of the switch overwrites
            // it.
            ELogErrorCodes rc = ELogErrorCodes.eUnknown;

            switch (errorInformation.Level)
            {
                // The Message level is logged with the same code as Warning, not as a separate
                // code.
                case GC2030HwErr.eErrorLevel.Message:
                    rc = ELogErrorCodes.eLogWarningMessage;
                    break;

                // Any level not listed falls through to the Warning case, so only an explicit
                // Error level becomes eLogAndAbortSequence.
                default:
                case GC2030HwErr.eErrorLevel.Warning:
                    rc = ELogErrorCodes.eLogWarningMessage;
                    break;

                case GC2030HwErr.eErrorLevel.Error:
                    rc = ELogErrorCodes.eLogAndAbortSequence;
                    break;
            }

            return rc;
        }

        /// <summary>
        /// HWエラーが Warning かを返す
        /// </summary>
        /// <param name="isHWCategory"></param>
        /// <param name="errorCodeUInt16"></param>
        /// <returns></returns>
        public bool IsWarning(bool isHWCategory, UInt16 errorCodeUInt16)
        {
            // The threshold is decimal and applies to the raw ID, so 0x03E7 (999) counts as a
            // warning and 0x03E8 (1000) does not.
            if (!isHWCategory)
            {
                // HW以外なら、ID 番号で 1000 未満を警告とみなす。1000以上はエラーとみなすが、それもHW以外なので起こりえないはず。
                return errorCodeUInt16 < 1000;
            }
            else
            {
                GC2030HwErr.ErrorInformation errorInformation = null;
                string deviceName = String.Empty;
                string mesage = String.Empty;

                // Only errorInformation.Level is used from this lookup.
                _hwErrObj.GetErrorInfo(
                    (Int16)errorCodeUInt16,
                    CultureInfo.InvariantCulture,
                    out errorInformation,
                    out deviceName,
                    out mesage);

                // Both the Message and Warning levels count as a warning here, matching how
                // GetLogErrorCodes logs them.
                if (errorInformation.Level == GC2030HwErr.eErrorLevel.Message
                    || errorInformation.Level == GC2030HwErr.eErrorLevel.Warning)
                {
                    return true;
                }

                // Error and any other unlisted level return false here, whereas GetLogErrorCodes
                // logs unlisted levels as warnings.
                return false;
            }
        }
    }
}
