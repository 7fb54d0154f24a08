/*
 * Decodes one 4104-byte spectrum record made of a time value, a data type and 1024 signed 32-bit
 * data points. The data array is allocated once in the constructor and overwritten in place on
 * each parse.
 */
using System;

#pragma warning disable 1591

namespace Calvetix.BELRARO.CBM20A.CbmNet {

    //
    // convert from PCS_LC(C#) Ver1.0^^[CbMExtension]#\CBM_Netlib\PdaSpectrum.cs  2014/08/20 Ver1.0
    //
    public class PdaSpectrum {
        private const int ELEMENT_NUM      = 1024;				// データギザミ個数
        /// <summary>
        /// 8 header bytes plus 4 × 1024 = 4104; PdaSpectrumBuffer steps through its records by this
        /// size.
        /// </summary>
        public const int BASIZE            = 8 + (4*ELEMENT_NUM);		// PdaSpectrumデータサイズ

        private int _time;
        private int _dataType;
        private int[] _data;

        // プロパティ
        public int Time {
            get	{ return _time; }
        }
        public int DataType {
            get	{ return _dataType; }
        }
        public int[] Data {
            get	{ return _data; }
        }

        // コンストラクタ::
        public PdaSpectrum() : base() {
            _data	= new int[ELEMENT_NUM];
        }

        // ｱｸｾｽ::バイト列からのデータ転送
        public void SetByteArray(byte[] bytes, int index = 0) {
			var bLen = 0;
			if (bytes != null) { bLen = bytes.Length - index; }
            // With fewer than 4104 bytes after index nothing changes, including the data array.
            if (bLen >= BASIZE) {
                _time	 = BitConverter.ToInt32(bytes, index);
                // Data type is a signed 16-bit value at offset 4; bytes 6 and 7 are skipped.
                _dataType = BitConverter.ToInt16(bytes, index + 4);
                ///	空	X86=matrix:4bytes,  x64=matrix:8bytes
                index += 8;
                for (int i = 0; i < ELEMENT_NUM; i++) {
                    // Point k is read from offset 8 + 4k relative to the original index.
                    _data[i] = BitConverter.ToInt32(bytes, index);	// 4bytes*1024
                    index += 4;
                }
            }
        }
    }
}
#pragma warning restore 1591
