/*
 * Decodes a packed list of error records into HS10ErrorInfo objects. CreateFromBytes walks the
 * buffer in 16-byte steps, reading in machine byte order a uint ID, an int level and a 64-bit
 * count of seconds from the Unix epoch, and SetTime turns that count into a UTC DateTime. An
 * instance made any other way keeps the DateTime.Now value taken at construction.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.GCDriver.HS10Definitions
{
    // 生成時の注意：byte offset = 1, struct name = HS10Struct.ErrorInfoStruct を想定している
    public class HS10ErrorInfo
    {
        DateTime _dtUTC = DateTime.Now;
        uint _id;
        ErrorLevel _level;

        public uint ErrorID 
        { 
            get { return _id; } 
            set { _id = value; }
        }                           // エラーID
        public ErrorLevel Level
        {
            get { return _level; }
            set { _level = value; }
        }      // エラーレベル

        public DateTime ErrorTime
        { get { return _dtUTC; } }          // エラー発生時刻 UTC
        public bool IsWarning
        { get { return ((_level == ErrorLevel.Level4) ? true : false); } }

        private void SetTime(Int64 time64Value)
        {
            DateTime origin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            _dtUTC = origin.AddSeconds(time64Value);
        }

        public static List<HS10ErrorInfo> CreateFromBytes(int num, byte[] bytes) // struct : CommonBoundData.ErrorInfoStruct　バイト数 16を想定
        {
            var result = new List<HS10ErrorInfo>();
            if (num == 0) { return result; }
            if (bytes == null) { return result; }
            // Requires 16 bytes per record: with num = 3 the buffer needs at least 48 bytes,
            // otherwise the whole list comes back empty rather than partial; a negative num also
            // yields an empty list because the loop never runs.
            if (bytes.Length < 16 * num) { return result; }

            const int byteLen = 16;
            int origin = 0;
            int pos = 0;

            for (int i = 0; i < num; i++)
            {
                var item = new HS10ErrorInfo();

                origin = i * byteLen;
                pos = origin;
                item._id = BitConverter.ToUInt32(bytes, pos);
                pos += 4;

                item._level = (ErrorLevel)Enum.ToObject(typeof(ErrorLevel), BitConverter.ToInt32(bytes, pos));
                pos += 4;

                Int64 value = BitConverter.ToInt64(bytes, pos);
                item.SetTime(value);

                result.Add(item);
            }

            return result;
        }
    }
}
