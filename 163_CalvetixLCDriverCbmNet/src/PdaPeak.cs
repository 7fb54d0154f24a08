using System;

namespace Calvetix.LCDriver.CbmNet
{

    /// <summary>
    /// PDA peak information class. <para/>
    /// PDAピーク情報クラス.
    /// </summary>
    public class PdaPeak
    {
        #region private property

        /// <summary>
        /// Peak intensity. <para/>
        /// ピーク強度.
        /// </summary>
        private int _ele;

        /// <summary>
        /// Peak wavelength. <para/>
        /// ピーク波長.
        /// </summary>
        private int _wave;
        #endregion

        #region public property

        /// <summary>
        /// Peak strength acquisition. <para/>
        /// ピーク強度取得.
        /// </summary>
        public int Ele
        {
            get { return _ele; }
        }

        /// <summary>
        /// Peak wavelength acquisition. <para/>
        /// ピーク波長取得.
        /// </summary>
        public int Wave
        {
            get { return _wave; }
        }
        #endregion

        #region configuration method

        /// <summary>
        /// Generate PDA peak information from byte array. <para/>
        /// バイト配列からPDAピーク情報を生成します.
        /// </summary>
        /// <param name="bytes">
        /// Byte array. <para/>
        /// バイト配列.
        /// </param>
        /// <param name="index">
        /// Start point. <para/>
        /// 開始位置.
        /// </param>
        /// <returns>
        /// Generated information. <para/>生成した情報.
        /// </returns>
        public static PdaPeak FromByteArray(byte[] bytes, int index = 0)
        {
            // This record is 6 bytes: a 2-byte intensity, then a 4-byte wavelength.
            const int BASIZE = 0
                + 2 
                + 4 ;

            PdaPeak peak = new PdaPeak();
            int len = 0;
            // A null array counts as length 0. Either way, a peak with both values at 0 is
            // returned instead of an error.
            if (bytes != null)
            {
                len = bytes.Length - index;
            }
            
            if (len >= BASIZE)
            {
                // Intensity is read as unsigned 16-bit, so it is always between 0 and 65535.
                peak._ele = BitConverter.ToUInt16(bytes, index);
                // The wavelength starts at offset 2 and is read as signed 32-bit.
                peak._wave = BitConverter.ToInt32(bytes, index + 2);
            }

            return peak;
        }
        #endregion

    }

}
