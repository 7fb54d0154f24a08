/*
 * Holds one PDA method record and converts it to and from a fixed 112-byte block in which every
 * field sits at a set offset. FromByteArray and SetByteArray both go through ConvertFromByteArray,
 * which fills fields only when at least 112 bytes remain from index and otherwise leaves the
 * instance as it was. ToByteArray goes through ConvertToByteArray, which checks its arguments,
 * zeroes the whole 112-byte region and then writes each field at its offset. Set, the protected
 * copy constructor and Clone copy every field and clone each per-channel array, so two instances
 * never share an array. The reader and the writer must agree on each offset and width, or a
 * written block will not read back the same.
 */
using System;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// [PdaMethod_BELRARO]メソッド情報（CBM-30A専用）
    /// </summary>
    public class PdaMethod_BELRARO : ICloneable
    {
        /// <summary>
        /// Length of the block in bytes and the minimum space both converters require from index.
        /// The data ends at offset 85, so bytes 85 to 111 are written as zero and ignored on
        /// reading.
        /// </summary>
        private const int BASIZE = 112;
        /// <summary>
        /// These initial values are what a new instance keeps, and what FromByteArray returns when
        /// the input is null or shorter than BASIZE.
        /// </summary>
        private int _measureMode = 0;
        private int _slitWidth = 1;
        private int _cellTemp = 40;
        private int _lampSwitch = 1;
        /// <summary>
        /// This is the only int field stored in four signed bytes (offsets 8 to 11), so it keeps
        /// its full int range through a round trip. The default 360000 is written as-is.
        /// </summary>
        private int _stopTime = 360000;
        /// <summary>
        /// Response and SamplingRate are stored as four-byte unsigned values at offsets 12 and 16,
        /// so any UInt32 value survives a round trip unchanged.
        /// </summary>
        private UInt32 _response = 2000;
        private UInt32 _samplingRate = 640;
        /// <summary>
        /// Each per-channel array has four entries, which the converters address as [0] to [3] at
        /// consecutive offsets, so the length must stay 4. Mode, polarity and range take one byte
        /// per entry (offsets 20 to 31); the wavelength and band arrays take two bytes per entry.
        /// </summary>
        private int[] _analogMode = new int[4];
        /// <summary>
        /// Polarity entries are read back through sbyte. A stored -1 is written as 0xFF and reads
        /// back as -1, but a value outside -128..127 does not survive a round trip.
        /// </summary>
        private int[] _analogPolarity = new int[] { 1, 1, 1, 1 };
        private int[] _analogRange = new int[] { 2, 2, 2, 2 };
        private int[] _analogWaveCenter = new int[] { 254, 254, 254, 254 };
        private int[] _analogBand = new int[] { 4, 4, 4, 4 };
        private int _analogRefSw = 0;
        private int _analogRefWave = 350;
        private int _analogRefBand = 20;
        private int[] _analogWaveStart = new int[] { 250, 250, 250, 250 };
        private int[] _analogWaveEnd = new int[] { 258, 258, 258, 258 };
        private int[] _analogMaxPlotBand = new int[] { 4, 4, 4, 4 };
        private int _digitalPolarity = 1;
        private int _straySw = 0;
        private int _pcWaveStart = 190;
        private int _pcWaveEnd = 700;
        private int _statusLog = 0;

        #region プロパティ
        /// <summary>
        /// [Spectrum Aquisition: Channel Number] 測定モード
        /// </summary>
        public int MeasureMode
        {
            get { return _measureMode; }
            set { _measureMode = value; }
        }

        /// <summary>
        /// [Slit Width: Channel Number] スリットサイズ
        /// </summary>
        public int SlitWidth
        {
            get { return _slitWidth; }
            set { _slitWidth = value; }
        }

        /// <summary>
        /// [Cell Temp: Channel Number] セル温度
        /// </summary>
        public int CellTemp
        {
            get { return _cellTemp; }
            set { _cellTemp = value; }
        }

        /// <summary>
        /// [D2-Lamp: Low] ランプスイッチ
        /// </summary>
        public int LampSwitch
        {
            get { return _lampSwitch; }
            set { _lampSwitch = value; }
        }

        /// <summary>
        /// [Run Time Control: min] ランタイム タイムオフ
        /// </summary>
        public int StopTime
        {
            get { return _stopTime; }
            set { _stopTime = value; }
        }

        /// <summary>
        /// [Analog Data: Response] フィルタ
        /// </summary>
        public UInt32 Response
        {
            get { return _response; }
            set { _response = value; }
        }

        /// <summary>
        /// [Analog Data: Sampling Rate] サンプリングレート
        /// </summary>
        public UInt32 SamplingRate
        {
            get { return _samplingRate; }
            set { _samplingRate = value; }
        }

        /// <summary>
        /// [Analog Data: Mode] Absorbance / Average / MaxPlot
        /// </summary>
        public int[] AnalogMode
        {
            // The array getters return the live array, so callers change channel values in place
            // through it. Set swaps in cloned arrays, so a reference obtained before calling Set
            // no longer belongs to this object.
            get { return _analogMode; }
        }

        /// <summary>
        /// [Analog Data: Polarity] Ch.1 + / -
        /// </summary>
        public int[] AnalogPolarity
        {
            get { return _analogPolarity; }
        }

        /// <summary>
        /// [Full Scale: Unit] Ch.1 Range mAU
        /// </summary>
        public int[] AnalogRange
        {
            get { return _analogRange; }
        }

        /// <summary>
        /// [Parameter: Wavelength] Ch.1 Center Wave
        /// </summary>
        public int[] AnalogWaveCenter
        {
            get { return _analogWaveCenter; }
        }

        /// <summary>
        /// [Parameter: Bandwidth] Ch.1 Band
        /// </summary>
        public int[] AnalogBand
        {
            get { return _analogBand; }
        }

        /// <summary>
        /// [Reference] 参照スペクトル
        /// </summary>
        public int AnalogRefSw
        {
            // Written as a single byte at offset 48. Offset 49 is left zero before AnalogRefWave
            // at offset 50.
            get { return _analogRefSw; }
            set { _analogRefSw = value; }
        }

        /// <summary>
        /// [Reference:  Wavelength] 参照波長
        /// </summary>
        public int AnalogRefWave
        {
            get { return _analogRefWave; }
            set { _analogRefWave = value; }
        }

        /// <summary>
        /// [Reference:  Bandwidth] 参照バンド幅
        /// </summary>
        public int AnalogRefBand
        {
            get { return _analogRefBand; }
            set { _analogRefBand = value; }
        }

        /// <summary>
        /// [MaxPlot:  Wavelength] 開始波長
        /// </summary>
        public int[] AnalogWaveStart
        {
            get { return _analogWaveStart; }
        }

        /// <summary>
        /// [MaxPlot:  Wavelength] 終了波長
        /// </summary>
        public int[] AnalogWaveEnd
        {
            get { return _analogWaveEnd; }
        }

        /// <summary>
        /// [MaxPlot:  Bandwidth] MaxPlot Bandwidth
        /// </summary>
        public int[] AnalogMaxPlotBand
        {
            get { return _analogMaxPlotBand; }
        }

        /// <summary>
        /// [Range Limit: Digital Output] ポラリティ
        /// </summary>
        public int DigitalPolarity
        {
            // One byte at offset 78, read back through sbyte in the same way as the analog
            // polarities.
            get { return _digitalPolarity; }
            set { _digitalPolarity = value; }
        }

        /// <summary>
        /// [Spectrum Collection: Stray Light Correction] 迷光補正
        /// </summary>
        public int StraySw
        {
            // One unsigned byte at offset 79.
            get { return _straySw; }
            set { _straySw = value; }
        }

        /// <summary>
        /// [Wavelength:  From] 測定開始 波長
        /// </summary>
        public int PCWaveStart
        {
            // PCWaveStart and PCWaveEnd take two unsigned bytes each, at offsets 80 and 82.
            get { return _pcWaveStart; }
            set { _pcWaveStart = value; }
        }

        /// <summary>
        /// [Wavelength:  To] 測定終了 波長
        /// </summary>
        public int PCWaveEnd
        {
            get { return _pcWaveEnd; }
            set { _pcWaveEnd = value; }
        }

        /// <summary>
        /// [Status Log] ログ
        /// </summary>
        public int StatusLog
        {
            // One byte at offset 84, the last field in the block.
            get { return _statusLog; }
            set { _statusLog = value; }
        }
        #endregion プロパティ

        #region バイト配列変換
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PdaMethod_BELRARO()
        {
        }

        /// <summary>
        /// バイト配列からインスタンスを生成
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <param name="index">配列の格納開始位置</param>
        public static PdaMethod_BELRARO FromByteArray(byte[] bytes, int index = 0)
        {
            // If the input is null or too short, the returned instance keeps its initial field
            // values and no exception is raised.
            PdaMethod_BELRARO ret = new PdaMethod_BELRARO();
            ConvertFromByteArray(ret, bytes, index);
            return ret;
        }

        /// <summary>
        /// インスタンスのセット
        /// </summary>
        public void Set(PdaMethod_BELRARO obj)
        {
            // Copies into this instance instead of creating a new one. obj must not be null,
            // because its fields are read directly.
            this._measureMode = obj._measureMode;
            this._slitWidth = obj._slitWidth;
            this._cellTemp = obj._cellTemp;
            this._lampSwitch = obj._lampSwitch;
            this._stopTime = obj._stopTime;
            this._response = obj._response;
            this._samplingRate = obj._samplingRate;
            // Cloning instead of assigning the reference keeps this instance and obj from sharing
            // arrays, so later edits to one do not appear in the other.
            _analogMode = (int[])obj._analogMode.Clone();
            _analogPolarity = (int[])obj._analogPolarity.Clone();
            _analogRange = (int[])obj._analogRange.Clone();
            _analogWaveCenter = (int[])obj._analogWaveCenter.Clone();
            _analogBand = (int[])obj._analogBand.Clone();
            this._analogRefSw = obj._analogRefSw;
            this._analogRefWave = obj._analogRefWave;
            this._analogRefBand = obj._analogRefBand;
            _analogWaveStart = (int[])obj._analogWaveStart.Clone();
            _analogWaveEnd = (int[])obj._analogWaveEnd.Clone();
            _analogMaxPlotBand = (int[])obj._analogMaxPlotBand.Clone();
            this._digitalPolarity = obj._digitalPolarity;
            this._straySw = obj._straySw;
            this._pcWaveStart = obj._pcWaveStart;
            this._pcWaveEnd = obj._pcWaveEnd;
            this._statusLog = obj._statusLog;
        }

        /// <summary>
        /// バイト配列からインスタンスのセット
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <param name="index">配列の格納開始位位置</param>
        /// <remarks>
        /// メソッド情報（BELRARO）を、バイト配列からセットする
        /// </remarks>
        public void SetByteArray(byte[] bytes, int index = 0)
        {
            // Overwrites this instance only when at least BASIZE bytes remain from index.
            // Otherwise the current values stay and the call returns without error.
            ConvertFromByteArray(this, bytes, index);
        }

        /// <summary>
        /// オブジェクトのコピー
        /// </summary>
        /// <returns>コピー（Obejct型）</returns>
        /// <remarks>
        /// ICloneableインターフェースからのオーバーライド
        /// </remarks>
        public object Clone()
        {
            // A deep copy made through the protected constructor below, with arrays cloned.
            return new PdaMethod_BELRARO(this);
        }

        /// <summary>
        /// Copies field by field in the same way as Set. When a field is added, update this, Set
        /// and both converters together.
        /// </summary>
        protected PdaMethod_BELRARO(PdaMethod_BELRARO obj)
        {
            _measureMode = obj._measureMode;
            _slitWidth = obj._slitWidth;
            _cellTemp = obj._cellTemp;
            _lampSwitch = obj._lampSwitch;
            _stopTime = obj._stopTime;
            _response = obj._response;
            _samplingRate = obj._samplingRate;
            _analogMode = (int[])obj._analogMode.Clone();
            _analogPolarity = (int[])obj._analogPolarity.Clone();
            _analogRange = (int[])obj._analogRange.Clone();
            _analogWaveCenter = (int[])obj._analogWaveCenter.Clone();
            _analogBand = (int[])obj._analogBand.Clone();
            _analogRefSw = obj._analogRefSw;
            _analogRefWave = obj._analogRefWave;
            _analogRefBand = obj._analogRefBand;
            _analogWaveStart = (int[])obj._analogWaveStart.Clone();
            _analogWaveEnd = (int[])obj._analogWaveEnd.Clone();
            _analogMaxPlotBand = (int[])obj._analogMaxPlotBand.Clone();
            _digitalPolarity = obj._digitalPolarity;
            _straySw = obj._straySw;
            _pcWaveStart = obj._pcWaveStart;
            _pcWaveEnd = obj._pcWaveEnd;
            _statusLog = obj._statusLog;
        }

        /// <summary>
        /// バイト配列に変換
        /// </summary>
        /// <returns>バイト配列</returns>
        public byte[] ToByteArray()
        {
            // Allocates exactly BASIZE bytes, so the size check in ConvertToByteArray passes at
            // index 0.
            byte[] ret = new byte[BASIZE];
            ConvertToByteArray(this, ret);
            return ret;
        }

        /// <summary>
        /// バイト配列に変換（指定されたバイト配列に格納）
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <param name="index">配列の格納開始位置</param>
        public void ToByteArray(byte[] bytes, int index = 0)
        {
            // Throws ArgumentNullException for a null buffer and ArgumentException when fewer than
            // 112 bytes remain from index. The whole 112-byte region from index is overwritten,
            // including unused bytes.
            ConvertToByteArray(this, bytes, index);
        }
        #endregion バイト配列変換

        /// <summary>
        /// バイト配列からインスタンスを生成
        /// </summary>
        /// <param name="obj">データを格納するインスタンス</param>
        /// <param name="bytes">バイト配列</param>
        /// <param name="index">配列の格納開始位置</param>
        private static void ConvertFromByteArray(PdaMethod_BELRARO obj, byte[] bytes, int index = 0)
        {
            // len stays 0 for null input, so the size check below fails instead of dereferencing
            // null.
            int len = 0;
            if (bytes != null)
            {
                len = bytes.Length - index;
            }
            // All or nothing: either every field is read or none is.
            if (len >= BASIZE)
            {   // 112バイト配列
                // Multi-byte values use BitConverter's machine byte order, the same order used for
                // writing. Two-byte fields come back as 0..65535, so an int written as -1 is
                // stored as 0xFFFF and reads back as 65535.
                obj._measureMode = BitConverter.ToUInt16(bytes, index + 0);
                obj._slitWidth = BitConverter.ToUInt16(bytes, index + 2);
                obj._cellTemp = BitConverter.ToUInt16(bytes, index + 4);
                obj._lampSwitch = BitConverter.ToUInt16(bytes, index + 6);
                obj._stopTime = BitConverter.ToInt32(bytes, index + 8);
                obj._response = BitConverter.ToUInt32(bytes, index + 12);
                obj._samplingRate = BitConverter.ToUInt32(bytes, index + 16);
                // Mode and range bytes are read unsigned, giving 0..255.
                obj._analogMode[0] = bytes[index + 20];
                obj._analogMode[1] = bytes[index + 21];
                obj._analogMode[2] = bytes[index + 22];
                obj._analogMode[3] = bytes[index + 23];
                // The sbyte cast restores the sign, so 0xFF becomes -1.
                obj._analogPolarity[0] = (sbyte)bytes[index + 24];
                obj._analogPolarity[1] = (sbyte)bytes[index + 25];
                obj._analogPolarity[2] = (sbyte)bytes[index + 26];
                obj._analogPolarity[3] = (sbyte)bytes[index + 27];
                obj._analogRange[0] = bytes[index + 28];
                obj._analogRange[1] = bytes[index + 29];
                obj._analogRange[2] = bytes[index + 30];
                obj._analogRange[3] = bytes[index + 31];
                obj._analogWaveCenter[0] = BitConverter.ToUInt16(bytes, index + 32);
                obj._analogWaveCenter[1] = BitConverter.ToUInt16(bytes, index + 34);
                obj._analogWaveCenter[2] = BitConverter.ToUInt16(bytes, index + 36);
                obj._analogWaveCenter[3] = BitConverter.ToUInt16(bytes, index + 38);
                obj._analogBand[0] = BitConverter.ToUInt16(bytes, index + 40);
                obj._analogBand[1] = BitConverter.ToUInt16(bytes, index + 42);
                obj._analogBand[2] = BitConverter.ToUInt16(bytes, index + 44);
                obj._analogBand[3] = BitConverter.ToUInt16(bytes, index + 46);
                // Offset 49 is skipped; AnalogRefWave starts at offset 50.
                obj._analogRefSw = bytes[index + 48];
                obj._analogRefWave = BitConverter.ToUInt16(bytes, index + 50);
                obj._analogRefBand = BitConverter.ToUInt16(bytes, index + 52);
                obj._analogWaveStart[0] = BitConverter.ToUInt16(bytes, index + 54);
                obj._analogWaveStart[1] = BitConverter.ToUInt16(bytes, index + 56);
                obj._analogWaveStart[2] = BitConverter.ToUInt16(bytes, index + 58);
                obj._analogWaveStart[3] = BitConverter.ToUInt16(bytes, index + 60);
                obj._analogWaveEnd[0] = BitConverter.ToUInt16(bytes, index + 62);
                obj._analogWaveEnd[1] = BitConverter.ToUInt16(bytes, index + 64);
                obj._analogWaveEnd[2] = BitConverter.ToUInt16(bytes, index + 66);
                obj._analogWaveEnd[3] = BitConverter.ToUInt16(bytes, index + 68);
                obj._analogMaxPlotBand[0] = BitConverter.ToUInt16(bytes, index + 70);
                obj._analogMaxPlotBand[1] = BitConverter.ToUInt16(bytes, index + 72);
                obj._analogMaxPlotBand[2] = BitConverter.ToUInt16(bytes, index + 74);
                obj._analogMaxPlotBand[3] = BitConverter.ToUInt16(bytes, index + 76);
                obj._digitalPolarity = (sbyte)bytes[index + 78];
                obj._straySw = bytes[index + 79];
                obj._pcWaveStart = BitConverter.ToUInt16(bytes, index + 80);
                obj._pcWaveEnd = BitConverter.ToUInt16(bytes, index + 82);
                // Nothing after offset 84 is read, so bytes 85 to 111 have no effect on the
                // instance.
                obj._statusLog = bytes[index + 84];
            }
        }

        /// <summary>
        /// インスタンスをバイト配列に変換
        /// </summary>
        /// <param name="obj">データを格納するインスタンス</param>
        /// <param name="bytes">バイト配列</param>
        /// <param name="index">配列の格納開始位置</param>
        /// <exception cref="ArgumentNullException">obj/またはbytesがnullのとき</exception>
        /// <exception cref="ArgumentException">byteのサイズ不足</exception>
        private static void ConvertToByteArray(PdaMethod_BELRARO obj, byte[] bytes, int index = 0)
        {
            // 引数のチェック
            if (obj == null || bytes == null)
            {
                // Checked before touching the buffer, so a bad call leaves it unchanged.
                throw new ArgumentNullException();
            }
            if (bytes.Length - index < BASIZE)
            {
                // The space check also comes before any write, so the caller's buffer is never
                // left partly filled.
                throw new ArgumentException();
            }
            // バッファのクリア
            Array.Clear(bytes, index, BASIZE);

            // The clear just before this zeroes the gaps (byte 49 and bytes 85 to 111), so they
            // carry no leftover bytes. A (UInt16) cast keeps only the low 16 bits: 70000 is
            // written as 4464.
            Array.Copy(BitConverter.GetBytes((UInt16)obj._measureMode), 0, bytes, index + 0, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._slitWidth), 0, bytes, index + 2, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._cellTemp), 0, bytes, index + 4, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._lampSwitch), 0, bytes, index + 6, 2);
            // The signed four-byte write keeps the full int range, unlike the two-byte fields.
            Array.Copy(BitConverter.GetBytes((Int32)obj._stopTime), 0, bytes, index + 8, 4);
            Array.Copy(BitConverter.GetBytes((UInt32)obj._response), 0, bytes, index + 12, 4);
            Array.Copy(BitConverter.GetBytes((UInt32)obj._samplingRate), 0, bytes, index + 16, 4);
            // A (byte) cast keeps only the low 8 bits: 300 is written as 44.
            bytes[index + 20] = (byte)obj._analogMode[0];
            bytes[index + 21] = (byte)obj._analogMode[1];
            bytes[index + 22] = (byte)obj._analogMode[2];
            bytes[index + 23] = (byte)obj._analogMode[3];
            // A polarity of -1 becomes 0xFF here and is restored to -1 by the sbyte read.
            bytes[index + 24] = (byte)obj._analogPolarity[0];
            bytes[index + 25] = (byte)obj._analogPolarity[1];
            bytes[index + 26] = (byte)obj._analogPolarity[2];
            bytes[index + 27] = (byte)obj._analogPolarity[3];
            bytes[index + 28] = (byte)obj._analogRange[0];
            bytes[index + 29] = (byte)obj._analogRange[1];
            bytes[index + 30] = (byte)obj._analogRange[2];
            bytes[index + 31] = (byte)obj._analogRange[3];
            Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveCenter[0]), 0, bytes, index + 32, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveCenter[1]), 0, bytes, index + 34, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveCenter[2]), 0, bytes, index + 36, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveCenter[3]), 0, bytes, index + 38, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._analogBand[0]), 0, bytes, index + 40, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._analogBand[1]), 0, bytes, index + 42, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._analogBand[2]), 0, bytes, index + 44, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._analogBand[3]), 0, bytes, index + 46, 2);
            // One byte at offset 48; byte 49 keeps the zero from the clear.
            bytes[index + 48] = (byte)obj._analogRefSw;
            Array.Copy(BitConverter.GetBytes((UInt16)obj._analogRefWave), 0, bytes, index + 50, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._analogRefBand), 0, bytes, index + 52, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveStart[0]), 0, bytes, index + 54, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveStart[1]), 0, bytes, index + 56, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveStart[2]), 0, bytes, index + 58, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveStart[3]), 0, bytes, index + 60, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveEnd[0]), 0, bytes, index + 62, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveEnd[1]), 0, bytes, index + 64, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveEnd[2]), 0, bytes, index + 66, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._analogWaveEnd[3]), 0, bytes, index + 68, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._analogMaxPlotBand[0]), 0, bytes, index + 70, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._analogMaxPlotBand[1]), 0, bytes, index + 72, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._analogMaxPlotBand[2]), 0, bytes, index + 74, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._analogMaxPlotBand[3]), 0, bytes, index + 76, 2);
            bytes[index + 78] = (byte)obj._digitalPolarity;
            bytes[index + 79] = (byte)obj._straySw;
            Array.Copy(BitConverter.GetBytes((UInt16)obj._pcWaveStart), 0, bytes, index + 80, 2);
            Array.Copy(BitConverter.GetBytes((UInt16)obj._pcWaveEnd), 0, bytes, index + 82, 2);
            // The last write. Bytes 85 to 111 stay zero.
            bytes[index + 84] = (byte)obj._statusLog;
        }
    }
}
