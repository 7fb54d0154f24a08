/*
 * Holds one PDA method as plain fields with defaults, and converts it to and from a fixed 112-byte
 * record using BitConverter's host byte order. ConvertToByteArray and ConvertFromByteArray walk
 * the same field order with the same widths, so a change to one must be mirrored in the other or
 * every later field shifts. Scalar values go through properties with setters. The four-channel
 * analog settings are exposed as arrays with no setter and are edited element by element. Set, the
 * copy constructor and Clone copy every field and clone each array, so a copy shares no array with
 * its source.
 */
using System;

#pragma warning disable 1591

namespace Calvetix.BELRARO.CBM20A.CbmNet {

    //
    // PDA法情報
    //   convert from PCS_LC(C#) Ver1.0^^[CbMExtension]#\CBM_Netlib\PdaMethod.cs  2014/08/20 Ver1.3
    //   Ver.1.0  2017.10.23  切りだしを少し間違ってたのを修正 
    //
    public class PdaMethod_BELRARO : ICloneable {	// PDA法情報クラス
        /// <summary>
        /// Record length: the fields use bytes 0 to 84, and the writer zero-fills the rest up to
        /// 111 while the reader ignores it, but both require all 112 bytes to be present after
        /// index.
        /// </summary>
        private const int BASIZE      = 112;				// PdaMethodデータサイズ

        private int _measureMode       = 0;				// メジャモード
        private int _slitWidth          = 1;				// 試料用スリット幅
        private int _cellTemp                    = 40;				// セル温度
        private int _lampSwitch                    = 1;
        /// <summary>
        /// The default of 360000 ms is six minutes.
        /// </summary>
        private int _stopTime     = 360000;				// ストップタイム (ms)
        private uint _response         = 2000;				// レスポンス (ms)
        private uint _samplingRate     = 640;				// サンプリングレート (0.01nm)
        /// <summary>
        /// Starts as four zeros; each per-channel array holds one value per channel, and the byte
        /// layout reads and writes exactly indices 0 to 3.
        /// </summary>
        private int[] _analogMode      = new int[4];		// アナログ出力モード (AD / MAX / AVG)
        private int[] _analogPolarity  = {1, 1, 1, 1};		// アナログ極性 (1 / -1 / 0)
        private int[] _analogRange     = {2, 2, 2, 2};		// アナログレンジ
        private int[] _analogWaveCenter = {254, 254, 254, 254};	// アナログ出力波長 (1.0nm)
        private int[] _analogBand       = {4, 4, 4, 4};		// アナログ出力バンドパス (1.0nm)
        private int _analogRefSw				  = 0;		// ADチャンネルの基準補正波長電流ＳＷ
        private int _analogRefWave     = 350;		// ADチャンネルの基準補正波長 (1.0nm)
        private int _analogRefBand     = 20;		// ADチャンネルの基準補正帯域 (1.0nm)
        /// <summary>
        /// The default range 250 to 258 is the default centre 254 minus and plus the default band
        /// 4.
        /// </summary>
        private int[] _analogWaveStart = {250, 250, 250, 250};	// MAX/AVG波長範囲-始 (1.0nm)
        private int[] _analogWaveEnd   = {258, 258, 258, 258};	// MAX/AVG波長範囲-終 (1.0nm)
        private int[] _analogMaxPlotBand = {4, 4, 4, 4};	// MAXプロットバンドパス (1.0nm)
        private int _digitalPolarity   = 1;				// デジタル出力極性 (1 / -1 / 0)
        private int _straySw           = 0;				// ｽﾄﾚｲ補正Sw
        private int _pcWaveStart       = 190;				// PCプロット波長範囲-始 (1.0nm)
        private int _pcWaveEnd         = 700;				// PCプロット波長範囲-終 (1.0nm)

		/// <summary>
		/// Stored in the record's last used byte, offset 84.
		/// </summary>
		private int _statusLog		   = 0;				// ログ出力Sw

        // プロパティ
        public int MeasureMode {
            get	{ return _measureMode; }
            set	{ _measureMode = value; }
        }
        public int SlitWidth {
            get	{ return _slitWidth; }
            set	{ _slitWidth = value; }
        }
        public int CellTemp {
            get	{ return _cellTemp; }
            set	{ _cellTemp = value; }
        }
        public int LampSwitch {
            get	{ return _lampSwitch; }
            set	{ _lampSwitch = value; }
        }
		public int StopTime {
            get	{ return _stopTime; }
            set	{ _stopTime = value; }
        }
        public uint Response {
            get	{ return _response; }
            set	{ _response = value; }
        }
        public uint SamplingRate {
            get	{ return _samplingRate; }
            set	{ _samplingRate = value; }
        }
        /// <summary>
        /// Returns the live array, not a copy, so writing an element changes this object and shows
        /// up in the next ToByteArray; after Set the object holds a fresh array, and a reference
        /// taken earlier no longer affects it.
        /// </summary>
        public int[] AnalogMode {
            get	{ return _analogMode; }
        }
        public int[] AnalogPolarity {
            get	{ return _analogPolarity; }
        }
        public int[] AnalogRange {
            get	{ return _analogRange; }
        }
        public int[] AnalogWaveCenter {
            get	{ return _analogWaveCenter; }
        }
        public int[] AnalogBand {
            get	{ return _analogBand; }
        }
        public int AnalogRefSw {
            get { return _analogRefSw; }
            set { _analogRefSw = value; }
        }
        public int AnalogRefWave {
            get	{ return _analogRefWave; }
            set	{ _analogRefWave = value; }
        }
        public int AnalogRefBand {
            get	{ return _analogRefBand; }
            set	{ _analogRefBand = value; }
        }
        public int[] AnalogWaveStart {
            get	{ return _analogWaveStart; }
        }
        public int[] AnalogWaveEnd {
            get	{ return _analogWaveEnd; }
        }
        public int[] AnalogMaxPlotBand {
            get	{ return _analogMaxPlotBand; }
        }
        public int DigitalPolarity {
            get	{ return _digitalPolarity; }
            set	{ _digitalPolarity = value; }
        }
        public int StraySw {
            get	{ return _straySw; }
            set	{ _straySw = value; }
        }
        public int PCWaveStart {
            get	{ return _pcWaveStart; }
            set	{ _pcWaveStart = value; }
        }
        public int PCWaveEnd {
            get	{ return _pcWaveEnd; }
            set	{ _pcWaveEnd = value; }
        }
        public int StatusLog {
            get	{ return _statusLog; }
            set	{ _statusLog = value; }
        }



        // コンストラクタ::
        public PdaMethod_BELRARO() : base() {
        }

        // コンストラクタ::コピー
        protected PdaMethod_BELRARO(PdaMethod_BELRARO obj) : base() {
            // Copies every scalar and clones each array, so later edits through the array
            // properties of either object do not reach the other.
            _measureMode    = obj._measureMode;
            _slitWidth      = obj._slitWidth;
            _cellTemp       = obj._cellTemp;
            _lampSwitch    	= obj._lampSwitch;
            _stopTime       = obj._stopTime;
            _response       = obj._response;
            _samplingRate   = obj._samplingRate;
            _analogMode     = (int[])obj._analogMode.Clone();
            _analogPolarity	= (int[])obj._analogPolarity.Clone();
            _analogRange    = (int[])obj._analogRange.Clone();
            _analogWaveCenter = (int[])obj._analogWaveCenter.Clone();
            _analogBand	    = (int[])obj._analogBand.Clone();
            _analogRefSw    = obj._analogRefSw;
            _analogRefWave  = obj._analogRefWave;
            _analogRefBand  = obj._analogRefBand;
            _analogWaveStart = (int[])obj._analogWaveStart.Clone();
            _analogWaveEnd  = (int[])obj._analogWaveEnd.Clone();
            _analogMaxPlotBand = (int[])obj._analogMaxPlotBand.Clone();;
            _digitalPolarity = obj._digitalPolarity;
            _straySw        = obj._straySw;
            _pcWaveStart    = obj._pcWaveStart;
            _pcWaveEnd      = obj._pcWaveEnd;
            _statusLog      = obj._statusLog;
        }

        // ｱｸｾｽ::バイト列からのコンストラクト
        public static PdaMethod_BELRARO FromByteArray(byte[] bytes, int index = 0) {
            // A null or short buffer leaves the new object with its field defaults rather than
            // throwing.
            PdaMethod_BELRARO ret = new PdaMethod_BELRARO();
            ConvertFromByteArray(ret, bytes, index);
            return ret;
        }

        // データのコピー
        public void Set(PdaMethod_BELRARO obj) {
            // Same deep copy as the copy constructor but onto an existing instance; obj is
            // dereferenced directly, so it must not be null.
            _measureMode    = obj._measureMode;
            _slitWidth      = obj._slitWidth;
            _cellTemp       = obj._cellTemp;
            _lampSwitch    	= obj._lampSwitch;
            _stopTime       = obj._stopTime;
            _response       = obj._response;
            _samplingRate   = obj._samplingRate;
            _analogMode     = (int[])obj._analogMode.Clone();
            _analogPolarity	= (int[])obj._analogPolarity.Clone();
            _analogRange    = (int[])obj._analogRange.Clone();
            _analogWaveCenter = (int[])obj._analogWaveCenter.Clone();
            _analogBand	    = (int[])obj._analogBand.Clone();
            _analogRefSw    = obj._analogRefSw;
            _analogRefWave  = obj._analogRefWave;
            _analogRefBand  = obj._analogRefBand;
            _analogWaveStart = (int[])obj._analogWaveStart.Clone();
            _analogWaveEnd  = (int[])obj._analogWaveEnd.Clone();
            _analogMaxPlotBand = (int[])obj._analogMaxPlotBand.Clone();
            _digitalPolarity = obj._digitalPolarity;
            _straySw        = obj._straySw;
            _pcWaveStart    = obj._pcWaveStart;
            _pcWaveEnd      = obj._pcWaveEnd;
            _statusLog      = obj._statusLog;
        }

        // ｱｸｾｽ::バイト列からのデータ転送
        public void SetByteArray(byte[] bytes, int index = 0) {
            // Parses into this instance; if fewer than 112 bytes remain from index, every field
            // keeps its current value.
            ConvertFromByteArray(this, bytes, index);
        }

        // ｱｸｾｽ::バイト列への変換(リターンコード付き)
        public byte[] ToByteArray() {
            // Allocates exactly BASIZE bytes and fills them from offset 0.
            byte[] ba = new byte[BASIZE];
            ConvertToByteArray(this, ba, 0);
            return ba;
        }

        // ｱｸｾｽ::バイト列への変換
        public void ToByteArray(byte[] bytes, int index = 0) {
            // Writes into the caller's buffer at index; throws ArgumentNullException for a null
            // buffer and ArgumentException when fewer than 112 bytes remain.
            ConvertToByteArray(this, bytes, index);
        }

        // クローン
        public object Clone() {
            // Returns a deep copy typed as object, as ICloneable requires, so callers cast it
            // back.
            return new PdaMethod_BELRARO(this);
        }

        /// <summary>
        /// Reads the record field by field, advancing i by each field's width, and changes nothing
        /// unless at least 112 bytes follow index; with index past the end bLen is negative and the
        /// method also returns without change.
        /// </summary>
        private static void ConvertFromByteArray (PdaMethod_BELRARO obj, byte[] bytes, int index = 0) {
			var bLen = 0;
			if (bytes != null) { bLen = bytes.Length - index; }
			if (bLen >= BASIZE) {
           		int	i = index;
            	// Offsets from index: four 16-bit values at 0, 2, 4 and 6, read unsigned so each
            	// lands in 0 to 65535.
            	obj._measureMode = BitConverter.ToUInt16(bytes, i);
            	i += 2;
            	obj._slitWidth = BitConverter.ToUInt16(bytes, i);
            	i += 2;
            	obj._cellTemp = BitConverter.ToUInt16(bytes, i);
            	i += 2;
            	obj._lampSwitch = BitConverter.ToUInt16(bytes, i);
            	i += 2;
            	// Only the stop time is read as a signed 32-bit value; response and sampling rate
            	// at 12 and 16 are unsigned.
            	obj._stopTime = BitConverter.ToInt32(bytes, i);
            	i += 4;
            	obj._response = BitConverter.ToUInt32(bytes, i);
            	i += 4;
            	obj._samplingRate = BitConverter.ToUInt32(bytes, i);
            	i += 4;
            	// Mode, polarity and range take one byte per channel, at 20, 24 and 28.
            	obj._analogMode[0] = bytes[i];
            	obj._analogMode[1] = bytes[i + 1];
            	obj._analogMode[2] = bytes[i + 2];
            	obj._analogMode[3] = bytes[i + 3];
            	i += 4;
            	// Polarity is read through sbyte, so a stored 0xFF comes back as -1, matching the
            	// 1 / -1 / 0 values.
            	obj._analogPolarity[0] = (sbyte)bytes[i];
            	obj._analogPolarity[1] = (sbyte)bytes[i + 1];
            	obj._analogPolarity[2] = (sbyte)bytes[i + 2];
            	obj._analogPolarity[3] = (sbyte)bytes[i + 3];
            	i += 4;
            	obj._analogRange[0] = bytes[i];
            	obj._analogRange[1] = bytes[i + 1];
            	obj._analogRange[2] = bytes[i + 2];
            	obj._analogRange[3] = bytes[i + 3];
            	i += 4;
            	// Centre wavelength and band are four 16-bit values each, at 32 and 40.
            	obj._analogWaveCenter[0] = BitConverter.ToUInt16(bytes, i);
            	obj._analogWaveCenter[1] = BitConverter.ToUInt16(bytes, i + 2);
            	obj._analogWaveCenter[2] = BitConverter.ToUInt16(bytes, i + 4);
            	obj._analogWaveCenter[3] = BitConverter.ToUInt16(bytes, i + 6);
            	i += 8;
            	obj._analogBand[0] = BitConverter.ToUInt16(bytes, i);
            	obj._analogBand[1] = BitConverter.ToUInt16(bytes, i + 2);
            	obj._analogBand[2] = BitConverter.ToUInt16(bytes, i + 4);
            	obj._analogBand[3] = BitConverter.ToUInt16(bytes, i + 6);
            	i += 8;
            	// The reference switch is a single byte at 48; byte 49 is skipped, which is why i
            	// advances by 2.
            	obj._analogRefSw = bytes[i];
            	i += 2;
            	obj._analogRefWave = BitConverter.ToUInt16(bytes, i);
            	i += 2;
            	obj._analogRefBand = BitConverter.ToUInt16(bytes, i);
            	i += 2;
            	// The start, end and max-plot band tables follow at 54, 62 and 70, eight bytes
            	// each.
            	obj._analogWaveStart[0] = BitConverter.ToUInt16(bytes, i);
            	obj._analogWaveStart[1] = BitConverter.ToUInt16(bytes, i + 2);
            	obj._analogWaveStart[2] = BitConverter.ToUInt16(bytes, i + 4);
            	obj._analogWaveStart[3] = BitConverter.ToUInt16(bytes, i + 6);
            	i += 8;
            	obj._analogWaveEnd[0] = BitConverter.ToUInt16(bytes, i);
            	obj._analogWaveEnd[1] = BitConverter.ToUInt16(bytes, i + 2);
            	obj._analogWaveEnd[2] = BitConverter.ToUInt16(bytes, i + 4);
            	obj._analogWaveEnd[3] = BitConverter.ToUInt16(bytes, i + 6);
            	i += 8;
            	obj._analogMaxPlotBand[0] = BitConverter.ToUInt16(bytes, i);
            	obj._analogMaxPlotBand[1] = BitConverter.ToUInt16(bytes, i + 2);
            	obj._analogMaxPlotBand[2] = BitConverter.ToUInt16(bytes, i + 4);
            	obj._analogMaxPlotBand[3] = BitConverter.ToUInt16(bytes, i + 6);
            	i += 8;
            	// Digital polarity is a signed byte at 78 and the stray switch an unsigned byte at
            	// 79.
            	obj._digitalPolarity = (sbyte)bytes[i];
            	obj._straySw = bytes[i + 1];
            	i += 2;
	            obj._pcWaveStart = BitConverter.ToUInt16(bytes, i);
    	        i += 2;
        	    obj._pcWaveEnd = BitConverter.ToUInt16(bytes, i);
            	i += 2;
            	// Last field, at 84; bytes 85 to 111 are not read.
            	obj._statusLog = bytes[i];
			}
		}

        /// <summary>
        /// Mirror of ConvertFromByteArray: it validates the buffer, zero-fills the 112-byte window,
        /// then writes each field at the same offset and width the reader expects.
        /// </summary>
        private static void ConvertToByteArray (PdaMethod_BELRARO obj, byte[] bytes, int index = 0) {
            if (obj == null || bytes == null) {
                throw new ArgumentNullException();
            }
            // Checked before anything is written, so a too-small buffer is left untouched.
            if (bytes.Length - index < BASIZE) {
                throw new System.ArgumentException();
            }

            // Clearing first makes the pad byte at 49 and the unused tail 85 to 111 zero, since no
            // later step writes them.
            System.Array.Clear(bytes, index, BASIZE);
            int i = index;
            // Each 16-bit slot takes the int cast to UInt16, whose GetBytes result is exactly the
            // two bytes copied.
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._measureMode), 0, bytes, i, 2);
            i += 2;
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._slitWidth), 0, bytes, i, 2);
            i += 2;
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._cellTemp), 0, bytes, i, 2);
            i += 2;
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._lampSwitch), 0, bytes, i, 2);
            i += 2;
            // GetBytes on the int and uint fields yields four bytes each, filling offsets 8, 12
            // and 16.
            System.Array.Copy(BitConverter.GetBytes(obj._stopTime), 0, bytes, i, 4);
            i += 4;
            System.Array.Copy(BitConverter.GetBytes(obj._response), 0, bytes, i, 4);
            i += 4;
            System.Array.Copy(BitConverter.GetBytes(obj._samplingRate), 0, bytes, i, 4);
            i += 4;
            bytes[i] = (byte)obj._analogMode[0];
            bytes[i + 1] = (byte)obj._analogMode[1];
            bytes[i + 2] = (byte)obj._analogMode[2];
            bytes[i + 3] = (byte)obj._analogMode[3];
            i += 4;
            // Casting -1 to byte stores 0xFF, which the reader turns back into -1 through sbyte.
            bytes[i] = (byte)obj._analogPolarity[0];
            bytes[i + 1] = (byte)obj._analogPolarity[1];
            bytes[i + 2] = (byte)obj._analogPolarity[2];
            bytes[i + 3] = (byte)obj._analogPolarity[3];
            i += 4;
            bytes[i] = (byte)obj._analogRange[0];
            bytes[i + 1] = (byte)obj._analogRange[1];
            bytes[i + 2] = (byte)obj._analogRange[2];
            bytes[i + 3] = (byte)obj._analogRange[3];
            i += 4;
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveCenter[0]), 0, bytes, i, 2);
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveCenter[1]), 0, bytes, i + 2, 2);
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveCenter[2]), 0, bytes, i + 4, 2);
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveCenter[3]), 0, bytes, i + 6, 2);
            i += 8;
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._analogBand[0]), 0, bytes, i, 2);
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._analogBand[1]), 0, bytes, i + 2, 2);
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._analogBand[2]), 0, bytes, i + 4, 2);
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._analogBand[3]), 0, bytes, i + 6, 2);
            i += 8;
            // Only byte 48 is written; byte 49 keeps the zero from Array.Clear.
            bytes[i] = (byte)obj._analogRefSw;
            i += 2;
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._analogRefWave), 0, bytes, i, 2);
            i += 2;
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._analogRefBand), 0, bytes, i, 2);
            i += 2;
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveStart[0]), 0, bytes, i, 2);
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveStart[1]), 0, bytes, i + 2, 2);
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveStart[2]), 0, bytes, i + 4, 2);
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveStart[3]), 0, bytes, i + 6, 2);
            i += 8;
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveEnd[0]), 0, bytes, i, 2);
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveEnd[1]), 0, bytes, i + 2, 2);
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveEnd[2]), 0, bytes, i + 4, 2);
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveEnd[3]), 0, bytes, i + 6, 2);
            i += 8;
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._analogMaxPlotBand[0]), 0, bytes, i, 2);
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._analogMaxPlotBand[1]), 0, bytes, i + 2, 2);
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._analogMaxPlotBand[2]), 0, bytes, i + 4, 2);
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._analogMaxPlotBand[3]), 0, bytes, i + 6, 2);
            i += 8;
            bytes[i] = (byte)obj._digitalPolarity;
            bytes[i + 1] = (byte)obj._straySw;
            i += 2;
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._pcWaveStart), 0, bytes, i, 2);
            i += 2;
            System.Array.Copy(BitConverter.GetBytes((UInt16)obj._pcWaveEnd), 0, bytes, i, 2);
            i += 2;
            // Final byte, at offset 84; everything after it stays zero.
            bytes[i]      = (byte)obj._statusLog;
        }

    }
}
#pragma warning restore 1591
