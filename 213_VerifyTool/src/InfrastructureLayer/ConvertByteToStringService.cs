using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace VerifyTool.InfrastructureLayer
{
    /// <summary>
    /// Reads the answer table format: a run of entries, each a 4-byte little-endian length followed
    /// by that many bytes; an entry holds either a nested run of entries or one value (UTF-8 text).
    /// </summary>
    public class ConvertByteToStringService
    {
        private readonly int LENGTH_SIZE = 4;

        /// <summary>
        /// Splits a run into its entries; reading stops at a length that runs past the end.
        /// </summary>
        public List<byte[]> GetValues(byte[] binary)
        {
            List<byte[]> values = new List<byte[]>();
            int position = 0;
            while (position + LENGTH_SIZE <= binary.Length)
            {
                int length = BitConverter.ToInt32(binary, position);
                position += LENGTH_SIZE;
                if (length < 0 || length > binary.Length - position)
                {
                    break;
                }
                byte[] value = new byte[length];
                Array.Copy(binary, position, value, 0, length);
                values.Add(value);
                position += length;
            }
            return values;
        }

        public string GetStringValue(byte[] value)
        {
            return Encoding.UTF8.GetString(value);
        }

        /// <summary>
        /// A number written as invariant text, e.g. "1024".
        /// </summary>
        public long GetLongValue(byte[] value)
        {
            return long.Parse(GetStringValue(value), CultureInfo.InvariantCulture);
        }
    }
}
