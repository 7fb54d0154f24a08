/*
 * Turns a block of 32-byte error history records into a list of HS20ErrorInfo objects. Each record
 * gives an error ID, two extra UInt32 values and, when a flag word says so, a timestamp in seconds
 * from the Unix epoch. Records without that flag get the current UTC time. IsWarning classifies by
 * ID alone, and ErrorTime can only be changed inside this assembly, through SetTime or
 * CreateFromBytes.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.GCDriver.HS20Definitions
{
    public class HS20ErrorInfo
    {
        UInt16 _id = 0;
        UInt32[] _addInfo = new UInt32[2] { 0, 0 };
        /// <summary>
        /// ErrorTime reports this construction-time value until SetTime or CreateFromBytes replaces
        /// it.
        /// </summary>
        DateTime _dtUTC = DateTime.Now;

        /// <summary>
        /// エラー情報ID
        /// </summary>
        public UInt16 ErrorID
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 追加情報
        /// </summary>
        public UInt32[] AddInfo
        {
            get { return _addInfo; }
            set { _addInfo = value; }
        }
        /// <summary>
        /// エラー発生時刻
        /// </summary>
        public DateTime ErrorTime
        {
            get { return _dtUTC; }
        }
        /// <summary>
        /// 警告表示
        /// </summary>
        public bool IsWarning
         {
            // IDs below 0x1000 count as warnings, e.g. 0x0FFF is a warning and 0x1000 is not.
            get { return ( _id < 0x1000 ); }
        }
 
        /// <summary>
        /// Treats time64Value as seconds after midnight UTC at the Unix epoch, so the result has
        /// DateTimeKind.Utc; e.g. 60 is one minute after the epoch.
        /// </summary>
        internal void SetTime(Int64 time64Value)
        {
            DateTime baseTime = new DateTime(1970, 01, 01, 0, 0, 0, DateTimeKind.Utc);

            _dtUTC = baseTime.AddSeconds(
                Convert.ToDouble(time64Value)
                );
        }

        /// <summary>
        /// バイト配列からエラー情報の設定
        /// </summary>
        /// <param name="num">エラー履歴数</param>
        /// <param name="bytes">データ列</param>
        public static List<HS20ErrorInfo> CreateFromBytes(
            int num,
            byte[] bytes
            )
        {
            // An empty list is returned when num is zero, bytes is null, or bytes holds fewer than
            // 32 bytes per requested record; no partial list is built.
            List<HS20ErrorInfo> errInfos = new List<HS20ErrorInfo>();

            if (num == 0)
            {
                return errInfos;
            }
            else if (bytes == null)
            {
                return errInfos;
            }
            else if (bytes.Length < 32 * num)
            {
                return errInfos;
            }
            int stIdx = 0;
            int idx = 0;
            int add = 0;

            for (int cnt = 0; cnt < num; cnt++)
            {
                HS20ErrorInfo errinf = new HS20ErrorInfo();

                // Record layout from stIdx: 4 error ID (2 bytes read in a 4-byte slot), 8 and 12
                // extra info, 16 time-valid flag (2 bytes in a 4-byte slot), 20 and 24 time words,
                // 28 signed offset.
                stIdx = 32 * cnt;
                idx = stIdx + 4;
                errinf._id = (UInt16)BitConverter.ToUInt16(bytes, idx);
                idx += 4;

                errinf._addInfo[0] = BitConverter.ToUInt32(bytes, idx);
                errinf._addInfo[1] = BitConverter.ToUInt32(bytes, idx + 4);
                idx += 8;

                UInt16 ustmpValue16 = 0;
                UInt32 ustmpValue32 = 0;
                UInt32 ulstmpValue32 = 0;
                ustmpValue16 = BitConverter.ToUInt16(bytes, idx);
                idx += 4;
                ustmpValue32 = BitConverter.ToUInt32(bytes, idx);
                idx += 4;
                ulstmpValue32 = BitConverter.ToUInt32(bytes, idx);
                idx += 4;
                add = BitConverter.ToInt32(bytes, idx);

                // Only flag value 1 marks the stored time as usable; any other value falls to the
                // current UTC time.
                if (ustmpValue16 == 0x0001)
                {
                    // The two 32-bit words are combined with a bitwise OR and no shift, then the
                    // signed offset is added, e.g. words 100 and 0 with offset 3600 give 3700
                    // seconds for SetTime.
                    UInt64 uluTmpValue64 = ulstmpValue32 | ustmpValue32;
                    Int64 lutmp64 = (Int64)uluTmpValue64;
                    lutmp64 += add;
                    errinf.SetTime(lutmp64);
                }
                else
                {
                    errinf._dtUTC = DateTime.UtcNow;
                }
                errInfos.Add(errinf);
            }
            return errInfos;
        }
    }
}
