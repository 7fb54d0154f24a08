/*
 * Holds a wavelength check result (a code, nine 16-bit data values, a wavelength and a result) and
 * serializes it into a fixed 26-byte record. Both ToByteArray overloads go through
 * ConvertToByteArray: one writes into a new array, the other into a caller's buffer at index.
 */
using System;

namespace Calvetix.LCDriver.CbmNet
{

	/// <summary class="PdaWavelengthCheckResult" >
    /// Pdaアラインメントチェック結果を表す。
    /// [ByteArray | PdaWavelengthCheckResult]
	/// </summary>
    public class PdaWavelengthCheckResult
    {
        /// <summary>
        /// N1 is both the length of Data and the count written at offset 2. BASIZE works out as 2 +
        /// 2 + 9 × 2 + 2 + 2 = 26 bytes.
        /// </summary>
        private const int N1 = 9;
        private const int BASIZE = 26;

        private int _code;
        private ushort[] _data;
        private int _wavelength;
        private int _result;

        public int Code
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
            }
        }

        /// <summary>
        /// Only the array reference is read-only; callers fill the nine values in place.
        /// </summary>
        public ushort[] Data
        {
            get
            {
                return _data;
            }
        }

        public int Wavelength
        {
            get
            {
                return _wavelength;
            }
            set
            {
                _wavelength = value;
            }
        }

        public int Result
        {
            get
            {
                return _result;
            }
            set
            {
                _result = value;
            }
        }

        public PdaWavelengthCheckResult()
        {
            _data = new ushort[N1];
        }

        public byte[] ToByteArray()
        {
            var ba = new byte[PdaWavelengthCheckResult.BASIZE];
            ConvertToByteArray(this, ba, 0);
            return ba;
        }

        public void ToByteArray(byte[] bytes, int index = 0)
        {
            ConvertToByteArray(this, bytes, index);
        }
 
        private static void ConvertToByteArray(PdaWavelengthCheckResult obj, byte[] bytes, int index = 0)
        {
            // A null buffer gives ArgumentNullException, and fewer than 26 bytes after index gives
            // ArgumentException, both before anything is written.
            if (obj == null || bytes == null)
            {
                throw new ArgumentNullException();
            }
            else if (bytes.Length - index < PdaWavelengthCheckResult.BASIZE)
            {
                throw new ArgumentException();
            }

            Array.Clear(bytes, index, BASIZE);

            // Code, wavelength and result are cast to ushort, which keeps only the low 16 bits, so
            // 70000 is written as 4464. Byte order follows BitConverter on the running machine.
            Array.Copy(BitConverter.GetBytes((ushort)obj._code), 0, bytes, index, 2);
            Array.Copy(BitConverter.GetBytes((ushort)PdaWavelengthCheckResult.N1), 0, bytes, index + 2, 2);

            Array.Copy(BitConverter.GetBytes(obj._data[0]), 0, bytes, index + 4, 2);
            Array.Copy(BitConverter.GetBytes(obj._data[1]), 0, bytes, index + 6, 2);
            Array.Copy(BitConverter.GetBytes(obj._data[2]), 0, bytes, index + 8, 2);
            Array.Copy(BitConverter.GetBytes(obj._data[3]), 0, bytes, index + 10, 2);
            Array.Copy(BitConverter.GetBytes(obj._data[4]), 0, bytes, index + 12, 2);
            Array.Copy(BitConverter.GetBytes(obj._data[5]), 0, bytes, index + 14, 2);
            Array.Copy(BitConverter.GetBytes(obj._data[6]), 0, bytes, index + 16, 2);
            Array.Copy(BitConverter.GetBytes(obj._data[7]), 0, bytes, index + 18, 2);
            Array.Copy(BitConverter.GetBytes(obj._data[8]), 0, bytes, index + 20, 2);

            Array.Copy(BitConverter.GetBytes((ushort)obj._wavelength), 0, bytes, index + 22, 2);
            Array.Copy(BitConverter.GetBytes((ushort)obj._result), 0, bytes, index + 24, 2);
        }
    }
}
