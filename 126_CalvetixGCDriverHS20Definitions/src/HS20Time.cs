/*
 * Decodes a 16-byte device time block: a set flag, a reserved word, a base time in seconds from
 * the Unix epoch and an elapsed offset in seconds. GetDateTime adds the offset to the base and
 * returns the sum as local time.
 */
using System;
using System.Linq;

namespace Calvetix.GCDriver.HS20Definitions
{
    public class HS20Time
    {
        bool _isBaseTimeSet = false;
        UInt16 _reservedData = 0;
        DateTime _utcTime = DateTime.UtcNow;
        int _elaspedTime = 0;

        public HS20Time(byte[] bytes, int baseIndex)
        {
            // The length check covers the whole array, not the space after baseIndex. A shorter
            // array leaves the defaults in place, so GetDateTime returns the current time.
            if (bytes.Count() < 16)
            {
                return;
            }

             _isBaseTimeSet = (0 < BitConverter.ToUInt16(bytes, baseIndex));

            _reservedData = BitConverter.ToUInt16(bytes, 2 + baseIndex);
            DateTime baseDateTime = new DateTime(1970, 01, 01, 0, 0, 0, 0, DateTimeKind.Utc);

            _utcTime = baseDateTime.AddSeconds(
                Convert.ToDouble(BitConverter.ToInt64(bytes, 4 + baseIndex))
                );

            _elaspedTime = BitConverter.ToInt32(bytes, 12 + baseIndex);
        }

        /// <summary>
        /// 現在の装置内部時刻を取得する
        /// </summary>
        public DateTime GetDateTime()
        {
            // Base seconds plus elapsed seconds, then converted to local time, e.g. base 1000 and
            // elapsed 30 give 1030 seconds past the epoch.
            return _utcTime.AddSeconds(Convert.ToDouble(_elaspedTime)).ToLocalTime();
        }
    }
}
