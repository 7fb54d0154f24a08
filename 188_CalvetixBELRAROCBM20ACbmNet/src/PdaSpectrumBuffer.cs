/*
 * Decodes a block of up to five spectra: a 16-bit count followed by that many 4104-byte
 * PdaSpectrum records, packed back to back. The five PdaSpectrum objects are created once in the
 * constructor and reused on every call, so a parse overwrites their previous contents.
 */
using System;

#pragma warning disable 1591

namespace Calvetix.BELRARO.CBM20A.CbmNet {

    //
    // convert from PCS_LC(C#) Ver1.0^^[CbMExtension]#\CBM_Netlib\PdaSpectrumBuffer.cs  2014/08/20 Ver1.0
    //
    public class PdaSpectrumBuffer {
    	private const int MAX_DATANUM   = 5;				// スペクトラム取得件数

        private int _dataNum              = 0;				// データ個数
        private PdaSpectrum[] _spectrum  = null;


        // プロパティ
        public int DataNum {
            get	{ return _dataNum; }
        }
        public PdaSpectrum[] Spectrum {
            get	{ return _spectrum; }
        }

        // コンストラクタ::
        public PdaSpectrumBuffer() : base() {
            _spectrum	= new PdaSpectrum[MAX_DATANUM];

            for (int i = 0; i < MAX_DATANUM; i++) {
                _spectrum[i] = new PdaSpectrum();
            }
   		}

        // ｱｸｾｽ::バイト列からのデータ転送
        public void SetByteArray(byte[] bytes, int index = 0) {
    		// Reset first, so a null or too-short buffer reports zero spectra.
    		_dataNum = 0;

    		// リードバイト列情報
			var bLen = 0;
			if (bytes != null) { bLen = bytes.Length - index; }
            if (bLen >= 2) {				// データ個数[2byte]
				_dataNum = BitConverter.ToUInt16(bytes, index);
			} else {
				return;
    		}
            // A count above five is clamped, so a header of 7 parses records 0 to 4 and ignores
            // the rest.
            if (_dataNum > MAX_DATANUM) {
                _dataNum = MAX_DATANUM;
            }
            if (_dataNum > 0) {
				index += 2;
            	for (int i = 0; i < _dataNum; i++) {
                	_spectrum[i].SetByteArray(bytes, index);
                	// Records start at index + 2, then index + 4106, index + 8210 and so on; a
                	// record with fewer than 4104 bytes left keeps its previous contents while
                	// still being counted in DataNum.
                	index += PdaSpectrum.BASIZE;
            	}
			}
		}
	}
}
#pragma warning restore 1591
